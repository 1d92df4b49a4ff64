/*
 * Binds a collapsible material toolbar to one DrawArea and keeps its controls and the area's page
 * model in step in both directions. Assigning DrawArea hooks three area events and calls
 * UpdateInfoByDrawArea, which fills cbbKinds. Choosing a kind refills cbbModels and selects a
 * model, and choosing a model writes the kind, model, length and orientation back to the area. The
 * length, height and spacing boxes write their values straight into the page model and page, and
 * the area's own events flow back through AdjustPageBackground, which sets _initing so the
 * orientation handlers do not write back. Device reads and the custom-template dialog end by
 * selecting a model through SetSelectedPageModel, and much of the shared state lives on
 * MainForm.Instance and the static PCUserAction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using VelnoTix.Properties;
using VelnoTix.Utils;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix.UserControls
{
    public partial class PaintToolbarGroupPage : UserControl, IDisposable
    {
        /// <summary>
        /// Width of the control when folded: up to the right edge of the toggle button, less one
        /// pixel. It is taken once from the designer layout in the constructor; with the designer's
        /// 62-pixel button at x 0 this is 61.
        /// </summary>
        private int _foldWidth;
        /// <summary>
        /// Width when open: the right edge of the toolbar panel plus its right margin, which with
        /// the designer values is 62 + 193 + 0 = 255. UpdateWidthByToggleState switches between the
        /// two widths.
        /// </summary>
        private int _openWidth;
        /// <summary>
        /// toolbar伸缩按钮文字
        /// </summary>
        private string _title = "材料";
        /// <summary>
        /// True only while AdjustPageBackground copies the area's orientation into tsbVertical and
        /// tsbHorizontal. The two CheckedChanged handlers and cbbModels_SelectedIndexChanged return
        /// early while it is set, so syncing the buttons neither writes the orientation back nor
        /// reapplies the model.
        /// </summary>
        private bool _initing = false;
        /// <summary>
        /// Drawn over the gradient in toggleButton_Paint, stretched to the button's client
        /// rectangle; a null image is skipped.
        /// </summary>
        private Image _toggleButtonImage = Resources._62x94_材料;
        private DrawArea _drawArea;
        /// <summary>
        /// The draw area this toolbar edits. The control is enabled exactly when a non-null area is
        /// assigned.
        /// </summary>
        public DrawArea DrawArea
        {
            get => _drawArea;
            set
            {
                // Clearing the property with null detaches the three handlers from the area that
                // was attached, so that area stops driving this toolbar.
                if (value == null && _drawArea != null)
                {
                    _drawArea.ItemsChanged -= DrawArea_ItemsChanged;
                    _drawArea.PageBackgroundModified -= DrawArea_PageBackgroundModified;
                    _drawArea.DrawAreaInitialized -= DrawArea_DrawAreaInitialized;
                }
                _drawArea = value;

                Enabled = value != null;
                if (value != null)
                {
                    // The handlers are added to the new area before UpdateInfoByDrawArea runs.
                    // That call fills both combo boxes for the area's printer series and selects a
                    // kind, which in turn applies a model to the area.
                    _drawArea.ItemsChanged += DrawArea_ItemsChanged;
                    _drawArea.PageBackgroundModified += DrawArea_PageBackgroundModified;
                    _drawArea.DrawAreaInitialized += DrawArea_DrawAreaInitialized;
                    UpdateInfoByDrawArea();
                }
            }
        }

        /// <summary>
        /// Read-only view of the auto-length checkbox; the checkbox itself decides whether nudWidth
        /// is editable.
        /// </summary>
        public bool AutoSizeFlag
        {
            get { return cbAutoSize.Checked; }
        }


        /// <summary>
        /// Kind list built by UpdateInfoByDrawArea. The objects in cbbKinds.Items are these same
        /// instances, and their KindName is replaced by its translated text while they are loaded.
        /// </summary>
        private List<LabelKindVO> _labelKinds;
        public PaintToolbarGroupPage()
        {
            InitializeComponent();
            toggleButton.OnToggled += ToggleButton_OnToggled;
            // Both widths are measured here from the designer layout, before Load applies DPI
            // scaling.
            _foldWidth = toggleButton.Left + toggleButton.Width - 1;
            _openWidth = toolbarContainer1.Left + toolbarContainer1.Width + toolbarContainer1.Margin.Right;
            toolStrip1.Renderer = RendererHelper.ToolStripBorderRenderer;
            toolStrip2.Renderer = RendererHelper.ToolStripBorderRenderer;
            // Stays disabled until a non-null DrawArea is assigned.
            Enabled = false;
        }

        /// <summary>
        /// Detaches the toggle handler added in the constructor. Because IDisposable is implemented
        /// again explicitly, a call made through an IDisposable reference, such as a using block,
        /// runs this method.
        /// </summary>
        void IDisposable.Dispose()
        {
            toggleButton.OnToggled -= ToggleButton_OnToggled;
        }
        #region Init

        /// <summary>
        /// Sets the initial width from the toggle button's state, then scales the child controls
        /// for high DPI. The helper is handed every instance field of this type so it can reach the
        /// designer-created controls.
        /// </summary>
        private void PaintToolbarGroup_Load(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();

            //处理高DPI缩放(放大)
            ControlDpiHelper controlDpiHelper = new ControlDpiHelper(Controls,
                GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public));
            controlDpiHelper.EditControl();
        }

        /// <summary>
        /// Runs when the area finishes initializing. With qualifying material and auto page size,
        /// the width becomes the length of the drawn objects' bounds, clamped to nudWidth's range,
        /// plus the right padding, capped at Maximum. Otherwise the width is the model's tape
        /// length.
        /// </summary>
        private void DrawArea_DrawAreaInitialized(object sender, EventArgs e)
        {
            if (CheckMaterial() && DrawArea.PageAutoSize)
            {
                var tempWidth = (decimal)DrawArea.GetByDrawObjectsBoundsLength();
                // Example with a range of 6 to 1000: a bounds length of 3 becomes 6, and with a
                // right padding of 2 the box shows 8. A length of 1200 becomes 1000, plus 2 is
                // 1002, and the Math.Min below brings it back to 1000.
                if (tempWidth < nudWidth.Minimum) tempWidth = (int)nudWidth.Minimum;
                if (tempWidth > nudWidth.Maximum) tempWidth = (int)nudWidth.Maximum;
                nudWidth.Value = Math.Min(nudWidth.Maximum, tempWidth + (decimal)DrawArea.PageBackground.Padding.Right); // 取实际长度
            }
            else if (DrawArea?.PageBackground?.Model != null)
            {
                // Setting Value raises nudWidth_ValueChanged, which writes the value back as both
                // tape length and page length.
                nudWidth.Value = (decimal)DrawArea.PageBackground.Model.TapeLength;
            }
        }

        /// <summary>
        /// The page-background and item events both funnel into AdjustPageBackground, so either
        /// kind of change refreshes the auto length and the orientation buttons.
        /// </summary>
        private void DrawArea_PageBackgroundModified(object sender, EventArgs e)
        {
            AdjustPageBackground();
        }

        private void DrawArea_ItemsChanged(object sender, EventArgs e)
        {
            AdjustPageBackground();
        }

        #endregion Init

        #region UI event handler

        /// <summary>
        /// Toggle and Click both resize the control; Click also invalidates the button so its paint
        /// handler redraws the new state.
        /// </summary>
        private void ToggleButton_OnToggled(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
        }

        private void toolbarContainer_Paint(object sender, PaintEventArgs e)
        {
            // Only the right edge gets a one-pixel line: the four width arguments are left 0, top
            // 0, right 1, bottom 0.
            ControlPaint.DrawBorder(e.Graphics, toolbarContainer1.ClientRectangle,
                Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 1,
                ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid);
        }

        private void toggleButton_Click(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
            toggleButton.Invalidate();
        }

        /// <summary>
        /// Owner-drawn look of the toggle button: a vertical gradient chosen from two sets of three
        /// colour pairs, the toolbar image, a translated caption and side borders. Any exception
        /// while painting is swallowed, so a failing resource leaves the button partly drawn
        /// instead of throwing from Paint.
        /// </summary>
        private void toggleButton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics graphics = e.Graphics;
                Color topColor = Color.White;
                Color bottomColor = Color.White;
                Rectangle rect = toggleButton.ClientRectangle;
                // The button sits at (0, 0) inside this control, so mapping its client rectangle
                // with this control's RectangleToScreen gives the button's own screen rectangle.
                bool isHover = RectangleToScreen(rect).Contains(Control.MousePosition);
                // Read from the global mouse state; the equality holds only while the left button
                // alone is held.
                bool isDown = Control.MouseButtons == MouseButtons.Left;

                // Checked picks the colour set. Within each set the pair depends on three cases:
                // not hovered, hovered with the left button down, or hovered without it.
                if (toggleButton.Checked)
                {
                    if (!isHover)
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL;
                    }
                    else if (isDown)
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_DOWN;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_DOWN;
                    }
                    else
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_OVER;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_OVER;
                    }
                }
                else
                {
                    if (!isHover)
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED;
                    }
                    else if (isDown)
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_DOWN;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_DOWN;
                    }
                    else
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_OVER;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_OVER;
                    }
                }

                using (var backBrush = new LinearGradientBrush(rect, topColor, bottomColor, LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(backBrush, rect);
                }

                if (_toggleButtonImage != null)
                    graphics.DrawImage(_toggleButtonImage, rect);

                graphics.SmoothingMode = SmoothingMode.HighQuality;
                // The caption is looked up through MultiLanguage on every paint, so a language
                // change shows on the next repaint.
                string title = MultiLanguage.GetContorlText(_title);
                using (var font = new Font("宋体", 10f, FontStyle.Regular))
                using (var textBrush = new SolidBrush(ColorTranslator.FromHtml("#333333")))
                using (var format = new StringFormat { Alignment = StringAlignment.Center })
                {
                    // A 22-pixel strip at the bottom of the button; for the designer's 94-pixel
                    // height it spans y 72 to 94, and the text is centred horizontally in it.
                    var textRect = new RectangleF(0, toggleButton.Height - 22, toggleButton.Width, 22);
                    graphics.DrawString(title, font, textBrush, textRect, format);
                }

                // Left and right edges only: the widths are left 1, top 0, right 1, bottom 0.
                ControlPaint.DrawBorder(graphics, rect,
                    Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 1,
                    ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid);
                // The tooltip is refreshed with the same translated caption on each paint.
                toggleButton.TipText = MultiLanguage.GetContorlText(_title);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The two orientation buttons act as a pair only through these handlers. Checking one
        /// unchecks the other, whose handler then returns because that button is no longer checked,
        /// and unchecking a button does nothing. The guard also skips the write while _initing is
        /// set or no area is attached.
        /// </summary>
        private void tsbHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            if (tsbHorizontal.Checked && !_initing && DrawArea != null)
            {
                tsbVertical.Checked = false;
                // The orientation is written to the page background, then the background is
                // refreshed and the area repainted.
                DrawArea.PageBackground.Orientation = Orientation.HORIZONTAL;
                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();
            }
        }

        /// <summary>
        /// Mirror of tsbHorizontal_CheckedChanged for the vertical orientation.
        /// </summary>
        private void tsbVertical_CheckedChanged(object sender, EventArgs e)
        {
            if (tsbVertical.Checked && !_initing && DrawArea != null)
            {
                tsbHorizontal.Checked = false;
                DrawArea.PageBackground.Orientation = Orientation.VERTICAL;
                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();
            }
        }

        /// <summary>
        /// Refills cbbModels with the chosen kind's non-null page models. A kind that is missing or
        /// has no model list returns before the clear, so the old models stay listed.
        /// </summary>
        private void cbbKinds_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var labelKind = cbbKinds.SelectedItem as LabelKindVO;
                if (labelKind == null || labelKind.PageModels == null) return;
                cbbModels.Items.Clear();
                foreach (PageModelData pageModelData in labelKind.PageModels)
                {
                    if (pageModelData != null)
                        cbbModels.Items.Add(pageModelData);
                }
                // Items.Clear resets SelectedIndex to -1, so any non-empty list gets its first
                // model selected here. That raises cbbModels_SelectedIndexChanged and applies the
                // model to the area.
                if (cbbModels.SelectedIndex == -1 && cbbModels.Items.Count > 0)
                    cbbModels.SelectedIndex = 0;

                // KindName here holds the text set by UpdateInfoByDrawArea from
                // MultiLanguage.GetContorlText, so the comparison is against that text. For R16 or
                // R18, these two kinds get a default length of 25.
                if ((labelKind.KindName.Equals("连续标签") || labelKind.KindName.Equals("热缩管")) &&
                    (MainForm.Instance._currentPrinter == PrinterSeries.Code_R16 ||
                    MainForm.Instance._currentPrinter == PrinterSeries.Code_R18))
                {
                    // Only an empty canvas gets the default, so an existing layout keeps its
                    // length. Setting Value raises nudWidth_ValueChanged.
                    if (DrawArea.items.Count == 0)
                        nudWidth.Value = 25; //默认长度25mm
                }
            }
            catch { }
        }

        /// <summary>
        /// Applies the chosen model to the area and brings the length, height, orientation and
        /// related toolbars in line with it. The order matters: the model is assigned, its padding
        /// adjusted for some devices, the background built and page lengths propagated. Only after
        /// the length box is set are the orientation taken from the buttons and the page refreshed.
        /// Any exception silently ends the remaining steps.
        /// </summary>
        private void cbbModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while AdjustPageBackground is syncing the orientation buttons.
            if (_initing) return;
            try
            {
                var kind = cbbKinds.SelectedItem as LabelKindVO;
                var pageModel = cbbModels.SelectedItem as PageModelData;
                if (kind == null || pageModel == null) return;

                // The kind object from the combo is itself assigned to the area, so later changes
                // to it, such as a re-translated KindName, are seen there too.
                DrawArea.LabelKind = kind;

                // When the program was started with a file, the model's own orientation is
                // replaced by the page's current orientation before the model is applied.
                // ModelClass must name a type in the Vellevia.LibCore assembly, otherwise
                // Type.GetType returns null.
                if (!string.IsNullOrEmpty(MainForm.Instance.StartFile))
                {
                    Type t = Type.GetType(pageModel.ModelClass + ",Vellevia.LibCore");
                    // The round trip rewrites ModelJson on the PageModelData that is also the
                    // combo item, so the replaced orientation stays with that item for later
                    // selections.
                    GeneralModel modeltemp = (GeneralModel)JsonConvert.DeserializeObject(pageModel.ModelJson, t);
                    modeltemp.Orientation = DrawArea.PageBackground.Orientation;
                    pageModel.ModelJson = JsonConvert.SerializeObject(modeltemp);
                }

                // AdjustGMarginPadding reads and rewrites DrawArea.PageModel.ModelJson, so the
                // model is assigned first and the background is built only after the rewrite.
                DrawArea.PageModel = pageModel;

                AdjustGMarginPadding();

                DrawArea.BuildPageBackground(false);

                // Except on S5, every page of the active document takes the current page's length,
                // or 0 when there is no current page. After a model change all pages therefore
                // share one length.
                if (MainForm.Instance._currentPrinter != PrinterSeries.Code_S5 && MainForm.Instance.CurrentActivatedPaintDocument?.ProjectVO?.Pages != null)
                {
                    foreach (var tem in MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages)
                    {
                        tem.PageLength = DrawArea.CurrentPageVO?.PageLength ?? 0;
                    }
                }

                if (CheckMaterial())
                {
                    PrinterSeries printerSeries = DrawArea.PrinterSerie.PrinterSerie ;
                    // The length is the current page length when positive, otherwise the model's
                    // tape length, clamped to the box's range. Example with a range of 20 to 120:
                    // page length 0 and tape length 150 give 120, and the Value setter then writes
                    // 120 back as both tape length and page length.
                    decimal width = DrawArea.CurrentPageVO?.PageLength > 0 ? (decimal)DrawArea.CurrentPageVO.PageLength : (decimal)DrawArea.PageBackground.Model.TapeLength;
                    nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, width));
                    if (printerSeries == PrinterSeries.Code_R14)
                    {
                        // R14 also loads the height box from the model. That raises
                        // numHeight_ValueChanged, which writes the same height back as tape width.
                        numHeight.Value = (decimal)DrawArea.PageBackground.Model.Height;
                    }

                    // When the box already held this value no ValueChanged is raised, so the page
                    // length is also set here directly.
                    if (DrawArea.CurrentPageVO != null) DrawArea.CurrentPageVO.PageLength = (float)nudWidth.Value;

                    // Length is editable only while auto sizing is off; the auto checkbox itself
                    // is available for qualifying material.
                    cbAutoSize.Enabled = true;
                    nudWidth.Enabled = !cbAutoSize.Checked;
                }
                else
                {
                    // Other material still shows the clamped length, but both controls are locked.
                    nudWidth.Enabled = false;
                    cbAutoSize.Enabled = false;
                    decimal width = DrawArea.CurrentPageVO?.PageLength > 0 ? (decimal)DrawArea.CurrentPageVO.PageLength : (decimal)DrawArea.PageBackground.Model.TapeLength;
                    nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, width));

                }

                // The orientation comes from the buttons, not from the model, so the user's
                // orientation survives a model change; the refresh below shows it.
                DrawArea.PageBackground.Orientation = tsbHorizontal.Checked
                    ? Orientation.HORIZONTAL
                    : Orientation.VERTICAL;
                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();

                if (MainForm.Instance?.paintToolbarGroupText != null)
                {
                    // The text toolbar gets a throwaway project describing the new kind, model and
                    // printer series, from which it sets its font sizes.
                    MainForm.Instance.paintToolbarGroupText.InitFontSize(new ProjectVO() { LabelKindName = kind.KindName, PageModel = pageModel, PrinterSerie = DrawArea.PrinterSerie });
                }

                // Re-applies the enabled rule for nudWidth after the steps above.
                UpdateNudWidthState();

                // Repaints the page thumbnails in the side panel after the model change.
                MainForm.Instance?.m_rightsideToolForm?.listViewPagesPreview?.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rounds to one decimal, as the box displays, and writes the result as both the model's
        /// tape length and the page length. Decimal Math.Round rounds halves to even, so 12.25
        /// becomes 12.2 and 12.35 becomes 12.4. Nothing changes when the area, model or current
        /// page is missing.
        /// </summary>
        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (DrawArea?.PageBackground?.Model == null || DrawArea.CurrentPageVO == null) return;
                var width = (float)Math.Round(nudWidth.Value, 1);
                DrawArea.PageBackground.Model.TapeLength = width;
                DrawArea.CurrentPageVO.PageLength = width;
                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();
            }
            catch { }
        } 

        /// <summary>
        /// Switches auto length. With qualifying material it locks or unlocks nudWidth and sets the
        /// area's PageAutoSize; turning it on also recomputes the length at once.
        /// PCUserAction.IsAuto follows the checkbox even when the material does not qualify. Public
        /// callers replay this handler through InitAuto.
        /// </summary>
        private void cbAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (DrawArea == null) return;
                if (CheckMaterial())
                {
                    nudWidth.Enabled = !cbAutoSize.Checked;
                    DrawArea.PageAutoSize = cbAutoSize.Checked;

                    if (cbAutoSize.Checked)
                    {
                        // Runs the Click of the text toolbar's tsbTextLeft button before the
                        // length is recomputed.
                        MainForm.Instance?.paintToolbarGroupText?.tsbTextLeft?.PerformClick();
                        AdjustPageBackground();

                        // On S5 each page listed in the side panel is visited in turn: all its
                        // objects are selected and the text flags are set on every non-cell text
                        // object.
                        if (MainForm.Instance._currentPrinter == PrinterSeries.Code_S5)
                        {
                            // The current page is remembered because the loop below makes each
                            // page current in turn and would leave the last one active.
                            var currentPage = MainForm.Instance.CurrentActivatedPaintDocument?.GetCurrentPage();

                            var listView = MainForm.Instance.m_rightsideToolForm?.listViewPagesPreview;
                            if (listView != null && listView.Items.Count > 0)
                            {
                                for (var i = 0; i < listView.Items.Count; i++)
                                {
                                    // Only list items whose Tag is a PageVO are visited; other
                                    // items are skipped.
                                    if (listView.Items[i].Tag is PageVO pageVo)
                                    {
                                        MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPage(pageVo);
                                        DrawArea.CommandSelectAll();
                                        foreach (var item in DrawArea.SelectionObjects)
                                        {
                                            if (item is DrawText drawText && !drawText.IsCell)
                                            {
                                                drawText.FitBounds = false;
                                                drawText.FitFontSize = true;
                                                drawText.IsCenterX = false;
                                            }
                                        }
                                    }
                                }

                                // After the loop the remembered page is made current again, the
                                // combos are reloaded and the length is recomputed for that page.
                                if (currentPage != null)
                                    MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPage(currentPage);
                                UpdateInfoByDrawArea();
                                AdjustPageBackground();
                                DrawArea.Invalidate();
                            }
                        }
                    }
                }
                PCUserAction.IsAuto = cbAutoSize.Checked;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the loaded material from the connected printer and applies it. The device path
        /// picks one of four branches: HID over libusb, OEM, standard USB, or a network port for
        /// T26Plus only. Each branch shows the device's message on failure, and depending on series
        /// a success applies a page model, the device's colours, or both. The ribbon label is
        /// updated afterwards whichever branch ran.
        /// </summary>
        private void tsbRead_Click(object sender, EventArgs e)
        {
            // With no device path the user is warned and nothing else runs, not even the ribbon
            // label update.
            if (string.IsNullOrEmpty(MainForm.Instance.DevPath))
            {
                MessageBox.Show(MultiLanguage.GetContorlText("无可用设备！"), MultiLanguage.GetContorlText("信息"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // These are filled in by the device calls below through ref or out parameters.
            string message = "";  // 读取失败时的提示信息
            string partNo = "";  // 设备材料编号
            string labelStyleNoStr = "";  // 标签样式编号
            bool IsDoubleRibbon = false; // 定制双层色带
            float usedLength = 0; // 设备已使用长度
            // The series is taken from the active document's draw area, which need not be this
            // control's DrawArea.
            var printer = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie;
            if (HidUsbCtrlFunc.IsEnabled &&
                HidUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
            {
                using (frmLibUsbPrintCrt libUsbPrintCrt = new frmLibUsbPrintCrt(MainForm.Instance.DevPath))
                {
                    var res = libUsbPrintCrt.GetMatSpecail(printer, ref partNo, ref labelStyleNoStr, ref IsDoubleRibbon,
                        ref usedLength, ref message);

                    if (res)
                    {
                        // The device's part number is matched against kind names and its label
                        // style number against model names.
                        SetSelectedPageModel(partNo, labelStyleNoStr);
                    }
                    else
                    {
                        MessageBox.Show(message, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
            }
            /*OEM程控设备*/
            else if (OEMUsbCtrlFunc.IsEnabled &&
                     OEMUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
            {
                using (frmOEMPrintCrt oemPrintCrt = new frmOEMPrintCrt(MainForm.Instance.DevPath))
                {
                    // T16 only sets the document's front and background colours; no model is
                    // selected.
                    if (printer == PrinterSeries.RFID_T16)
                    {
                        System.Drawing.Color colorBackGround = System.Drawing.Color.White;
                        Color colorFront = Color.Black;
                        var res = oemPrintCrt.GetMatColor(printer, ref colorBackGround, ref colorFront, ref partNo,
                            ref labelStyleNoStr, ref message);

                        if (!res)
                        {
                            MessageBox.Show(message, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MainForm.Instance.CurrentActivatedPaintDocument.SetFrontColor(colorFront);
                            MainForm.Instance.CurrentActivatedPaintDocument.SetBackgroundColor(colorBackGround);
                        }
                    }
                    else if (printer == PrinterSeries.RFID_T26Plus)
                    {
                        // T26Plus applies both the model and the colours from a single reply.
                        System.Drawing.Color colorBackGround = System.Drawing.Color.White;
                        Color colorFront = Color.Black;
                        var res = oemPrintCrt.GetMatColor(printer, ref colorBackGround, ref colorFront, ref partNo,
                            ref labelStyleNoStr, ref message);

                        if (!res)
                        {
                            MessageBox.Show(message, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        else
                        {
                            SetSelectedPageModel(partNo, labelStyleNoStr);
                            MainForm.Instance.CurrentActivatedPaintDocument.SetFrontColor(colorFront);
                            MainForm.Instance.CurrentActivatedPaintDocument.SetBackgroundColor(colorBackGround);
                        }
                    }
                    else
                    {
                        // Other OEM series use the out overload and select a model from the part
                        // and style numbers.
                        var res = oemPrintCrt.GetMatSpecail(printer, out partNo, out labelStyleNoStr, out IsDoubleRibbon,
                            out message);

                        if (!res)
                        {
                            MessageBox.Show(message, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        else SetSelectedPageModel(partNo, labelStyleNoStr);
                    }
                }
            }
            /*标准HID设备（非RFID）*/
            else if (UsbCtrlFunc.IsEnabled &&
                     UsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
            {
                using (frmPrintCrt printCrt = new frmPrintCrt())
                {
                    // This dialog takes the device path through a property rather than its
                    // constructor.
                    printCrt.DevPath = MainForm.Instance.DevPath;
                    // On T16 only colours come back, so partNo and labelStyleNoStr stay empty and
                    // no model is selected.
                    if (printer == PrinterSeries.RFID_T16)
                    {
                        Color color = Color.White;
                        Color colorFront = Color.Black;
                        var res = printCrt.GetMatColor(printer, out color, out colorFront, out message);
                        if (!res)
                        {
                            MessageBox.Show(message, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MainForm.Instance.CurrentActivatedPaintDocument.SetFrontColor(colorFront);
                            MainForm.Instance.CurrentActivatedPaintDocument.SetBackgroundColor(color);
                        }
                    }
                    else
                    {
                        var res = printCrt.GetMatSpecail(printer, out partNo, out labelStyleNoStr, out IsDoubleRibbon,
                            out message);

                        if (!res)
                        {
                            MessageBox.Show(message, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        else SetSelectedPageModel(partNo, labelStyleNoStr);
                    }
                }
            }
            // 设备是网口
            else if (ValidationUtil.IsNetPort(MainForm.Instance.DevPath) && printer == PrinterSeries.RFID_T26Plus)
            {
                using (frmOEMPrintCrt frmOemPrintCrt = new frmOEMPrintCrt(MainForm.Instance.DevPath))
                {
                    // The printer series is set on the dialog's settings before the query.
                    frmOemPrintCrt.CurrentSetting.CurrentPrinter = printer;
                    System.Drawing.Color colorBackGround = System.Drawing.Color.White;
                    Color colorFront = Color.Black;

                    bool res = frmOemPrintCrt.GetMatColor(printer, ref colorBackGround, ref colorFront, ref partNo,
                        ref labelStyleNoStr, ref message);
                    if (!res)
                    {
                        MessageBox.Show(message, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                    else
                    {
                        SetSelectedPageModel(partNo, labelStyleNoStr);
                        MainForm.Instance.CurrentActivatedPaintDocument.SetFrontColor(colorFront);
                        MainForm.Instance.CurrentActivatedPaintDocument.SetBackgroundColor(colorBackGround);
                    }
                }
            }

            // RibSurplus is a static read after whichever branch ran, or after none. A non-zero
            // value is shown on the main form's ribbon label, and zero hides the label.
            if (PCUserAction.RibSurplus != 0)
            {
                MainForm.Instance.tsbRibSurplus.Text = "色带剩余：" + PCUserAction.RibSurplus.ToString();
                MainForm.Instance.tsbRibSurplus.Visible = true;
            }
            else
            {
                MainForm.Instance.tsbRibSurplus.Visible = false;
            }
        }

        /// <summary>
        /// The height box drives the tape width: its value is written, unrounded, to the model's
        /// TapeWidth and the page's PageWidth, and then the page is redrawn.
        /// </summary>
        private void numHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (DrawArea?.PageBackground?.Model == null || DrawArea.CurrentPageVO == null) return;
                var height = (float)numHeight.Value;
                DrawArea.PageBackground.Model.TapeWidth = height;
                DrawArea.CurrentPageVO.PageWidth = height;
                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Edits the vertical spacing inside the page model's JSON: the JSON is read as a
        /// GeneralModel, VSpace is replaced and the result is written back before the page is
        /// refreshed. Nothing happens when no model is assigned.
        /// </summary>
        private void numVSpace_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (DrawArea?.PageModel == null)
                    return;
                var vSpace = (float)numVSpace.Value;
                var tempModel = JsonConvert.DeserializeObject<GeneralModel>(DrawArea.PageModel.ModelJson);
                tempModel.VSpace = vSpace;
                DrawArea.PageModel.ModelJson = JsonConvert.SerializeObject(tempModel);
                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 对标签纸的编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tsbdiy_Click(object sender, EventArgs e)
        {
            // The model to edit is the selected one. When none is selected or MainForm's isNewDIY
            // is set, the first model of the first kind is used instead, while kind stays the
            // selected kind. If either is null the click ends.
            var kind = cbbKinds.SelectedItem as LabelKindVO;
            var pageModel = cbbModels.SelectedItem as PageModelData;
            bool NewcrtDIY = MainForm.Instance.isNewDIY;
            if (pageModel == null || NewcrtDIY)
            {
                if (cbbKinds.Items.Count > 0)
                {
                    var firstKind = cbbKinds.Items[0] as LabelKindVO;
                    if (firstKind != null && firstKind.PageModels != null && firstKind.PageModels.Count > 0)
                    {
                        pageModel = firstKind.PageModels[0];
                    }
                }
            }
            if (pageModel == null || kind == null) return;

            PlateModel platemodel = null;
            GeneralModel generalmodel = null;
            // A class name containing PlateModel is read as a PlateModel and anything else as a
            // GeneralModel; exactly one of the two is set below.
            if (pageModel.ModelClass.Contains("PlateModel"))
            {
                platemodel = JsonConvert.DeserializeObject<PlateModel>(pageModel.ModelJson);
            }
            else generalmodel = JsonConvert.DeserializeObject<GeneralModel>(pageModel.ModelJson);

            //是否是标签
            bool isTape = cbbKinds.SelectedItem.ToString().Equals(MultiLanguage.GetContorlText("标签")) &&
                          MainForm.Instance._currentPrinter == PrinterSeries.Code_R3;

            #region 模板名称
            // isTape above is true only for R3 when the selected kind's text matches the
            // translated label entry. The default file name is the model name with invalid
            // file-name characters removed; a failure, such as a null name, falls back to diy.
            string filename = "";
            try
            {
                filename = pageModel.Name;
                //过滤非法字符
                var invalidChars = System.IO.Path.GetInvalidFileNameChars();
                foreach (var ch in invalidChars) filename = filename.Replace(ch.ToString(), "");
                filename = filename.Trim();
            }
            catch
            {
                filename = "diy";
            }
            #endregion

            #region 界面默认变量
            // height carries the template ID as a string. It stays 30000 unless a free ID is found
            // further down for the series that number their templates.
            string height = "30000";   // 设置默认材料目录号给底板赋值
            decimal length = 0;
            decimal width = 0;
            decimal holewidth = 0;
            decimal holehight = 0;
            // Defaults for the dialog's fields, replaced below by values from the parsed model.
            decimal papertop = 2;
            decimal paperbottom = 2;
            decimal paperleft = 2;
            decimal paperright = 2;
            decimal blackmark = 0;
            decimal paperhigh = 3;
            decimal papergap = 3;
            int diyholetype = 0;
            int diyTempcol = 1;
            int diydirection = 1;
            decimal diyGap = 0;
            string diybackgroundimg = "";
            PaperType diypapertype = PaperType.LabelPaper;
            string diyName = "DIY";

            if (platemodel != null)
            {
                length = (decimal)platemodel.TapeLength;
                width = (decimal)platemodel.TapeWidth;
                holewidth = (decimal)platemodel.HoleWidth;
                holehight = (decimal)platemodel.HoleHeight;
                papertop = (decimal)platemodel.Padding.Top;
                paperbottom = (decimal)platemodel.Padding.Bottom;
                paperleft = (decimal)platemodel.Padding.Left;
                paperright = (decimal)platemodel.Padding.Right;
                diypapertype = (PaperType)platemodel.PaperType;
                diybackgroundimg = platemodel.BackgroundImg;
                // A column count of 0 is shown as 1.
                diyTempcol = (int)platemodel.ColumnCount == 0 ? 1 : (int)platemodel.ColumnCount;
                diyGap = (decimal)platemodel.ColumnGap;
                diydirection = platemodel.PaperDirection;
                diyholetype = (int)platemodel.HoleStyle;
                // A hole with only one non-zero dimension is treated as no hole, and both sizes
                // become 0.
                if (holewidth == 0 || holehight == 0)
                {
                    holehight = holewidth = 0;
                }
            }
            else if (generalmodel != null)
            {
                length = (decimal)generalmodel.TapeLength;
                // When auto length is available for the current material, the dialog starts from
                // the length box rather than the model's stored tape length.
                if (cbAutoSize.Enabled) length = nudWidth.Value;
                width = (decimal)generalmodel.TapeWidth;
                papertop = (decimal)generalmodel.Padding.Top;
                paperbottom = (decimal)generalmodel.Padding.Bottom;
                paperleft = (decimal)generalmodel.Padding.Left;
                paperright = (decimal)generalmodel.Padding.Right;
                blackmark = (decimal)generalmodel.BlackMarkLength;
                paperhigh = (decimal)generalmodel.BlackMarkHigh;
                papergap = (decimal)generalmodel.DieCutGap;
                diybackgroundimg = generalmodel.BackgroundImg;
                diyTempcol = (int)generalmodel.ColumnCount == 0 ? 1 : (int)generalmodel.ColumnCount;
                diyGap = (decimal)generalmodel.ColumnGap;
                diydirection = generalmodel.PaperDirection;
                diypapertype = generalmodel.PaperType;
            }
            #endregion

            // The dialog is owned by the form hosting this control, or by the main form when no
            // hosting form is found.
            Form parentForm = this.FindForm();
            if (parentForm == null)
                parentForm = MainForm.Instance;

            NewCreateDIY creatediyfrm = null;
            try
            {
                creatediyfrm = new NewCreateDIY(filename, length, width, holewidth, holehight, papertop, paperbottom,
                       paperleft, paperright, paperhigh, blackmark, diypapertype, diyholetype, papergap
                       , height, diybackgroundimg, diyGap, diyTempcol, diydirection, isTape);

                // Any result but OK ends the click without saving.
                if (creatediyfrm.ShowDialog(parentForm) != DialogResult.OK)
                    return;
            }
            finally
            {
                creatediyfrm?.Dispose();
            }

            //清理非法字符
            string pageModelName = diyName + creatediyfrm.diyName.Replace(diyName, "").Trim();
            // Before this loop the name gets a single DIY prefix: every DIY in the dialog's name
            // is removed and the rest trimmed. A dialog name of DIY Tag thus becomes DIY + Tag =
            // DIYTag.
            foreach (var ch in Path.GetInvalidFileNameChars())
            {
                pageModelName = pageModelName.Replace(ch.ToString(), "");
            }

            string templatesFile = "";
            string filePath = "";
            // A printer series without a case leaves both paths empty. Path.GetDirectoryName then
            // throws on the empty path, and the catch below says so and returns without saving
            // anything.
            switch (MainForm.Instance._currentPrinter)
            {
                // Each case points at one folder per series: templates.json holds the kind list,
                // and the custom subfolder holds one .set project file per template. The R5, R9
                // and TP32D cases also give the page model a fixed image key and a zero back
                // colour.
                case PrinterSeries.Code_R5:
                {
                    templatesFile = Path.Combine(Application.StartupPath, @"templates\DIY\BP_DPI_200\templates.json");
                    filePath = Path.Combine(Application.StartupPath, "templates\\DIY\\BP_DPI_200\\custom",
                        pageModelName + ".set");
                    pageModel.ImageKey = "bp05003.png";
                    pageModel.BackColor = 0;
                }
                    break;
                case PrinterSeries.Code_R9:
                {
                    templatesFile = Path.Combine(Application.StartupPath, @"templates\DIY\BP_DPI_300\templates.json");
                    filePath = Path.Combine(Application.StartupPath, "templates\\DIY\\BP_DPI_300\\custom",
                        pageModelName + ".set");
                    pageModel.ImageKey = "bp05003.png";
                    pageModel.BackColor = 0;
                }
                    break;
                case PrinterSeries.RFID_TP32D:
                {
                    templatesFile = Path.Combine(Application.StartupPath, @"templates\DIY\BP_DPI_600\templates.json");
                    filePath = Path.Combine(Application.StartupPath, "templates\\DIY\\BP_DPI_600\\custom",
                        pageModelName + ".set");
                    pageModel.ImageKey = "bp05003.png";
                    pageModel.BackColor = 0;
                }
                    break;
                #region 切纸
                // R3 and the OEM series below set only the two paths.
                case PrinterSeries.Code_R3:
                {
                    templatesFile = Path.Combine(Application.StartupPath, @"templates\DIY\SP\templates.json");
                    filePath = Path.Combine(Application.StartupPath, "templates\\DIY\\SP\\custom",
                        pageModelName + ".set");
                }
                    break;
                #endregion
                #region OEM
                // T50Plus and T50Pro share one template folder.
                case PrinterSeries.RFID_T50Plus:
                case PrinterSeries.RFID_T50Pro:
                {
                    templatesFile = Path.Combine(Application.StartupPath,
                        @"templates\DIY\T50Plus\templates.json");
                    filePath = Path.Combine(Application.StartupPath, "templates\\DIY\\T50Plus\\custom",
                        pageModelName + ".set");
                }
                    break;
                case PrinterSeries.RFID_T50S:
                {
                    templatesFile = Path.Combine(Application.StartupPath, @"templates\DIY\T50S\templates.json");
                    filePath = Path.Combine(Application.StartupPath, "templates\\DIY\\T50S\\custom",
                        pageModelName + ".set");
                }
                    break;
                case PrinterSeries.RFID_T80Pro:
                {
                        templatesFile = Path.Combine(Application.StartupPath, @"templates\DIY\T80Pro\templates.json");
                        filePath = Path.Combine(Application.StartupPath, "templates\\DIY\\T80Pro\\custom",
                        pageModelName + ".set");
                }
                    break;
                case PrinterSeries.RFID_T50:
                {
                    templatesFile = Path.Combine(Application.StartupPath, @"templates\DIY\T50\templates.json");
                    filePath = Path.Combine(Application.StartupPath, "templates\\DIY\\T50\\custom",
                        pageModelName + ".set");
                }
                    break;
                #endregion
            }

            try
            {
                // Both folders are created when missing; a failure is reported and nothing is
                // saved.
                string dir1 = Path.GetDirectoryName(templatesFile);
                string dir2 = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(dir1)) Directory.CreateDirectory(dir1);
                if (!Directory.Exists(dir2)) Directory.CreateDirectory(dir2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The name ends with one of three column suffixes: the first for one column or fewer,
            // the second for two, the third for more. Any old suffix is removed first. A name that
            // already ends with the two-column suffix and is saved with three columns therefore
            // ends with the three-column suffix alone.
            string pageModelName1 = " 单排";
            if (creatediyfrm.diyColumnCount == 2)
                pageModelName1 = " 双排";
            else if (creatediyfrm.diyColumnCount > 2)
                pageModelName1 = " 多排";
            pageModelName = pageModelName.Replace("单排", "").Replace("双排", "").Replace("多排", "").Trim() + pageModelName1;
            // The template file takes the suffixed name too, so a one-column and a two-column
            // template of the same name do not share one file.
            filePath = Path.Combine(Path.GetDirectoryName(filePath), pageModelName + ".set");

            try
            {
                try
                {
                    #region 赋值长度模板
                    // For plate models the dialog's values are copied back, including hole size
                    // and style, padding, columns, background and paper direction.
                    if (platemodel != null)
                    {
                        platemodel.TapeLength = (float)creatediyfrm.diyLength;
                        platemodel.TapeWidth = (float)creatediyfrm.diyWidth;
                        platemodel.HoleHeight = (float)creatediyfrm.diyHoleHeight;
                        platemodel.HoleWidth = (float)creatediyfrm.diyHoleWidth;
                        platemodel.HoleStyle = (HoleStyle)creatediyfrm.diyHoleStyle;
                        platemodel.Padding.Top = (float)creatediyfrm.diyPaddingTop;
                        platemodel.Padding.Bottom = (float)creatediyfrm.diyPaddingBottom;
                        platemodel.Padding.Left = (float)creatediyfrm.diyPaddingLeft;
                        platemodel.Padding.Right = (float)creatediyfrm.diyPaddingRight;
                        platemodel.ColumnCount = creatediyfrm.diyColumnCount;
                        platemodel.ColumnGap = (float)creatediyfrm.diyColumnGap;
                        platemodel.BackgroundImg = creatediyfrm.diyBackgroundImage;
                        platemodel.PaperDirection = creatediyfrm.diyDirection;

                        #region 宽度调整
                        // Equal paddings on both sides hold the printable extent across the paper
                        // direction between 2 and 56. Direction 1 uses the length with left and
                        // right padding, any other direction the width with top and bottom.
                        // Example: length 80 with paddings 2 and 2 leaves 76, above 56, so both
                        // become (80 - 56) / 2 = 12. Length 10 with 5 and 4 leaves 1, below 2, so
                        // both become (10 - 2) / 2 = 4.
                        const int min = 56, mingap=2;
                        float gap;
                        if (platemodel.PaperDirection == 1)
                        {
                            gap = platemodel.TapeLength - platemodel.Padding.Left - platemodel.Padding.Right;
                            if (gap > min)
                                platemodel.Padding.Left = platemodel.Padding.Right = gap = (platemodel.TapeLength - min) / 2;
                            else if(gap < mingap)
                                platemodel.Padding.Left = platemodel.Padding.Right = gap = (platemodel.TapeLength - mingap) / 2;
                        }
                        else
                        {
                            gap = platemodel.TapeWidth - platemodel.Padding.Top - platemodel.Padding.Bottom;
                            if (gap > min)
                                platemodel.Padding.Top = platemodel.Padding.Bottom = gap = (platemodel.TapeWidth - min) / 2;
                            else if(gap < mingap)
                                platemodel.Padding.Top = platemodel.Padding.Bottom = gap = (platemodel.TapeWidth - mingap) / 2;
                        }
                        #endregion

                        #region 用户自定义背景底图
                        // A user image chosen in the dialog, with its Base64 data, replaces the
                        // background set above.
                        if (creatediyfrm.diyUserImage && !string.IsNullOrEmpty(creatediyfrm.diyUserImageBase64))
                        {
                            platemodel.BackgroundImg = creatediyfrm.diyBackgroundImage;
                            platemodel.BackgroundImgBase64 = creatediyfrm.diyUserImageBase64;
                        }
                        #endregion

                        // 保存修改后的模型数据
                        pageModel.ModelJson = JsonConvert.SerializeObject(platemodel);                      
                    }
                    else if (generalmodel != null)
                    {
                        //计算可用的ID
                        if ((MainForm.Instance._currentPrinter == PrinterSeries.RFID_T50S ||
                             MainForm.Instance._currentPrinter == PrinterSeries.RFID_T50Plus ||
                             MainForm.Instance._currentPrinter == PrinterSeries.RFID_T50Pro ||
                             MainForm.Instance._currentPrinter == PrinterSeries.RFID_T80Pro ||
                             MainForm.Instance._currentPrinter == PrinterSeries.Code_R5 ||
                             MainForm.Instance._currentPrinter == PrinterSeries.Code_R9 ||
                             MainForm.Instance._currentPrinter == PrinterSeries.RFID_TP32D) &&
                            File.Exists(templatesFile))
                        {
                            // For the numbered series with an existing templates.json, the ID
                            // becomes the first of 30001 to 30100 not used by the first kind's
                            // models. Example: with 30001 and 30002 taken, the new ID is 30003. If
                            // all hundred are taken, or the first kind has no models, the ID stays
                            // 30000, and a missing file also leaves the default.
                            string json = File.ReadAllText(templatesFile);
                            List<LabelKindVO> kinds = JsonConvert.DeserializeObject<List<LabelKindVO>>(json);
                            if (kinds != null && kinds.Count > 0)
                            {
                                if (kinds[0].PageModels != null && kinds[0].PageModels.Count > 0)
                                {
                                    for (int i = 1; i <= 100; i++)
                                    {
                                        var labelSn = (30000 + i).ToString();
                                        if (!kinds[0].PageModels.Exists(g => labelSn.Equals(g.ID)))
                                        {
                                            height = labelSn;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    height = "30000";
                                }
                            }
                        }

                        // The same ID goes into the model's JSON and onto the page model entry.
                        generalmodel.ID = height;
                        pageModel.ID = height;

                        #region 自定义背景底图
                        generalmodel.TapeLength = (float)creatediyfrm.diyLength;
                        generalmodel.TapeWidth = (float)creatediyfrm.diyWidth;
                        // Continuous paper swaps the entered length and width and turns the page
                        // vertical; the length box update further down relies on this swap.
                        if (creatediyfrm.PaperType == PaperType.ContinuousPaper)//横向连续纸
                        {
                            generalmodel.TapeLength = (float)creatediyfrm.diyWidth;
                            generalmodel.TapeWidth = (float)creatediyfrm.diyLength;
                            generalmodel.Orientation = Orientation.VERTICAL;
                        }
                        generalmodel.Padding.Top = (float)creatediyfrm.diyPaddingTop;
                        // Black mark sizes and the die-cut gap are stored as whole numbers, so
                        // fractions from the dialog are dropped.
                        generalmodel.BlackMarkHigh = (int)creatediyfrm.diyBlackMarkHigh;
                        generalmodel.BlackMarkLength = (int)creatediyfrm.diyBlackMarkLength;
                        generalmodel.Padding.Bottom = (float)creatediyfrm.diyPaddingBottom;
                        generalmodel.Padding.Left = (float)creatediyfrm.diyPaddingLeft;
                        generalmodel.Padding.Right = (float)creatediyfrm.diyPaddingRight;
                        generalmodel.PaperType = creatediyfrm.PaperType;
                        generalmodel.DieCutGap = (int)creatediyfrm.diyGap;

                        // R5, R9 and TP32D get no stock background image, though a user image
                        // below can still set one.
                        generalmodel.BackgroundImg = MainForm.Instance._currentPrinter == PrinterSeries.Code_R5 ||
                                                     MainForm.Instance._currentPrinter == PrinterSeries.Code_R9 ||
                                                     MainForm.Instance._currentPrinter == PrinterSeries.RFID_TP32D
                            ? ""
                            : creatediyfrm.diyBackgroundImage;

                        generalmodel.ColumnCount = creatediyfrm.diyColumnCount;
                        generalmodel.ColumnGap = (float)creatediyfrm.diyColumnGap;
                        generalmodel.PaperDirection = creatediyfrm.diyDirection;

                        #region 设置用户模板底图
                        if (creatediyfrm.diyUserImage && !string.IsNullOrEmpty(creatediyfrm.diyUserImageBase64))
                        {
                            generalmodel.BackgroundImg = creatediyfrm.diyBackgroundImage;
                            generalmodel.BackgroundImgBase64 = creatediyfrm.diyUserImageBase64;
                        }
                        #endregion

                        // For the T50 family the new template is also sent to a device connected
                        // over HID libusb. Whatever the device, PCUserAction.LableSn then becomes
                        // the new ID, which SetSelectedPageModel requires for these series when it
                        // picks the model later.
                        if (MainForm.Instance._currentPrinter == PrinterSeries.RFID_T50S ||
                            MainForm.Instance._currentPrinter == PrinterSeries.RFID_T50Plus ||
                            MainForm.Instance._currentPrinter == PrinterSeries.RFID_T50Pro ||
                            MainForm.Instance._currentPrinter == PrinterSeries.RFID_T80Pro)
                        {
                            if (HidUsbCtrlFunc.IsEnabled &&
                                HidUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
                            {
                                frmLibUsbPrintCrt libUsbPrintCrt = new frmLibUsbPrintCrt(MainForm.Instance.DevPath);
                                // Paper type code sent with the data: 5 for RFID continuous and
                                // continuous interval, 2 for end continuous, 0 for continuous, and
                                // 1 for every other type.
                                int pType = 1;

                                switch (creatediyfrm.PaperType)
                                {
                                    case PaperType.RFIDContinuous:
                                        pType = 5;
                                        break;
                                    case PaperType.EndContinuousPaper:
                                        pType = 2;
                                        break;
                                    case PaperType.ContinuousIntervalPaper:
                                        pType = 5;
                                        break;
                                    case PaperType.ContinuousPaper:
                                        pType = 0;
                                        break;
                                }

                                // Width, length and gap are truncated to whole numbers for the
                                // device; a null result sends nothing.
                                byte[] buff = libUsbPrintCrt.GetRFIDData((int)creatediyfrm.diyWidth,
                                    (int)creatediyfrm.diyLength, creatediyfrm.diyDirection, pType,
                                    (int)creatediyfrm.diyGap, 0, height, false);
                                if (buff != null)
                                    libUsbPrintCrt.SetRFIDData(buff);
                            }

                            PCUserAction.LableSn = height;
                        }

                        // The stock image 5327.png is given the t5327.png image key.
                        if ("5327.png".Equals(generalmodel.BackgroundImg))
                            pageModel.ImageKey = "t5327.png";
                        // 保存修改后的模型数据
                        pageModel.ModelJson = JsonConvert.SerializeObject(generalmodel);

                        // After the swap above, TapeLength holds the width entered in the dialog; the
                        // box keeps it within its range.
                        if (generalmodel.PaperType == PaperType.ContinuousPaper)//横向连续纸
                        {
                            nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, (decimal)generalmodel.TapeLength));
                        }
                        #endregion
                    }
                    #endregion

                    // Loads the existing kind list; a missing or unreadable file starts a new
                    // list.
                    var modelList = new List<LabelKindVO>();
                    if (File.Exists(templatesFile))
                    {
                        try
                        {
                            string json = File.ReadAllText(templatesFile);
                            modelList = JsonConvert.DeserializeObject<List<LabelKindVO>>(json);
                        }
                        catch { }
                    }

                    #region 赋值其他
                    // The first kind is created, or given an empty model list, as needed; every
                    // custom template goes into this first kind.
                    if (modelList == null) modelList = new List<LabelKindVO> { };
                    if (modelList.Count == 0) modelList.Add(new LabelKindVO { PageModels = new List<PageModelData>() });
                    if (modelList[0].PageModels == null) modelList[0].PageModels = new List<PageModelData>();
                    pageModel.Name = pageModelName;
                    pageModel.TemplateFilePath = filePath;
                    // A template with the same name is replaced, so saving again under one name
                    // overwrites it rather than adding a duplicate.
                    modelList[0].PageModels.RemoveAll(g => g.Name == pageModel.Name);
                    modelList[0].PageModels.Add(pageModel);
                    // A new project for the model is written to the .set file before the kind list
                    // is saved.
                    var projectVO = ProjectManager.CreateNewProject(DrawArea?.PrinterSerie, null, pageModel, "自定义");
                    File.WriteAllText(filePath, JsonConvert.SerializeObject(projectVO));
                    File.WriteAllText(templatesFile, JsonConvert.SerializeObject(modelList));
                    #endregion

                    #region 应用显示效果
                    try
                    {
                        // The combo handlers are detached while the lists are rebuilt and the new
                        // model located, so no intermediate selection is applied to the area. The
                        // model handler is then run once by hand.
                        cbbKinds.SelectedIndexChanged -= cbbKinds_SelectedIndexChanged;
                        cbbModels.SelectedIndexChanged -= cbbModels_SelectedIndexChanged;
                        //加载所有模板数据
                        UpdateInfoByDrawArea();
                        //应用画布的样式
                        SetSelectedPageModel("自定义", pageModelName);
                        cbbKinds.SelectedIndexChanged += cbbKinds_SelectedIndexChanged;
                        cbbModels.SelectedIndexChanged += cbbModels_SelectedIndexChanged;
                        cbbModels_SelectedIndexChanged(null, null);
                        // The edited page model is assigned to the area again and the background
                        // rebuilt, so the area shows the edited model whichever combo entry ended
                        // up selected.
                        if (_drawArea != null && _drawArea.PageBackground != null && _drawArea.PageModel != null)
                        {
                            _drawArea.PageModel = pageModel;
                            _drawArea.BuildPageBackground(false);
                            _drawArea.RefreshPageBackground();
                            _drawArea.Invalidate();
                        }
                    }
                    catch { }
                    #endregion
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // The owner form is reactivated after the dialog, whether the save succeeded or
                // not.
                creatediyfrm?.Dispose();
                parentForm?.Activate();
            }
        }

        #endregion UI event handler

        #region Methods

        /// <summary>
        /// nudWidth is editable only for qualifying material with auto length off.
        /// </summary>
        private void UpdateNudWidthState()
        {
            try
            {
                if (CheckMaterial())
                {
                    nudWidth.Enabled = !cbAutoSize.Checked;
                }
                else
                {
                    nudWidth.Enabled = false;
                }
            }
            catch
            {
            }
        }

        private void UpdateWidthByToggleState()
        {
            // The toggle's Checked state decides the width: checked means open.
            Width = toggleButton.Checked ? _openWidth : _foldWidth;
        }

        /// <summary>
        /// Rewrites the selected model's paddings for devices whose type is one of the three listed
        /// codes. Other types, an empty device path or a missing page model leave it unchanged. The
        /// rules are tried in order: the two IDs, then tape widths 20, 27 and 15, then the ids1
        /// list, and finally every ID outside the ids list, so IDs in that list keep their padding.
        /// Example: ID 118116 with tape width 20 gets top and bottom 2 and keeps its sides, because
        /// the width test comes first.
        /// </summary>
        private void AdjustGMarginPadding()
        {
            try
            {
                if (string.IsNullOrEmpty(MainForm.Instance.DevPath)) return;
                var type = UsbCtrlFunc.GetDevType(MainForm.Instance.DevPath);
                switch (type)
                {
                    case 8340:
                    case 8344:
                    case 8341:
                        break;
                    default:
                        return;
                }

                if (DrawArea?.PageModel == null) return;
                var id = DrawArea.PageModel.ID;
                // The JSON is read as a GeneralModel whatever its class, and written back as one
                // at the end.
                var model = JsonConvert.DeserializeObject<GeneralModel>(DrawArea.PageModel.ModelJson);
                var ids = new List<string>
                {
                    "118030",
                    "118031",
                    "118074",
                    "118075",
                    "118076"
                };

                var ids1 = new List<string>
                {
                    "118116"
                };
                if (id.Equals("118064") || id.Equals("118163"))//交通
                {
                    model.Padding.Top = 1;
                    model.Padding.Bottom = 1;
                }
                else if (model.TapeWidth == 20)//线缆管
                {
                    model.Padding.Top = 2;
                    model.Padding.Bottom = 2;
                }
                else if (model.TapeWidth == 27)//T型
                {
                    model.Padding.Top = 3;
                    model.Padding.Bottom = 3;
                }
                else if (model.TapeWidth == 15)//吊牌
                {
                    model.Padding.Top = 1.5f;
                    model.Padding.Bottom = 1.5f;
                }
                else if (ids1.Contains(id))
                {
                    model.Padding.Top = 1;
                    model.Padding.Bottom = 1;
                    model.Padding.Left = 1;
                    model.Padding.Right = 1;
                }
                else if (!ids.Contains(id))
                {
                    model.Padding.Top = 1;
                    model.Padding.Bottom = 1;
                }

                DrawArea.PageModel.ModelJson = JsonConvert.SerializeObject(model);
            }
            catch
            {
            }
        }

        /// <summary>
        /// With qualifying material and auto length, sets the length box from the drawn objects,
        /// then copies the area's orientation into the two buttons while _initing is set. Example
        /// with a range of 3 to 3000: bounds 40.5 and a right padding of 2 give 42.5.
        /// </summary>
        private void AdjustPageBackground()
        {
            try
            {
                if (CheckMaterial() && DrawArea != null && DrawArea.PageAutoSize)
                {
                    var tempWidth = (decimal)DrawArea.GetByDrawObjectsBoundsLength();
                    // The clamp applies to the bounds length alone; the right padding is added
                    // after it.
                    tempWidth = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, tempWidth));
                    nudWidth.Value = tempWidth + (decimal)DrawArea.PageBackground.Padding.Right; // 取实际长度
                }
                // While _initing is set, setting Checked below still raises the CheckedChanged
                // handlers, but they return without writing the orientation back.
                _initing = true;
                if (DrawArea != null)
                {
                    tsbVertical.Checked = DrawArea.PageBackground.Orientation == Orientation.VERTICAL;
                    tsbHorizontal.Checked = DrawArea.PageBackground.Orientation == Orientation.HORIZONTAL;
                }

                _initing = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides both tool buttons, then shows the read or DIY button and sets nudWidth's range
        /// according to the printer series. Series not listed keep the previous range. R14 instead
        /// hides the button strip and shows the height box with a maximum of 105. When a new
        /// Minimum is above the current Value, NumericUpDown raises the value to it, so the caller
        /// detaches nudWidth_ValueChanged around this call.
        /// </summary>
        private void UpdateWidthMaxAndMin()
        {
            try
            {
                if (DrawArea?.PrinterSerie == null) return;
                var printerSeries = DrawArea.PrinterSerie.PrinterSerie;
                tsbRead.Visible = false;
                tsbdiy.Visible = false;
                if (printerSeries == PrinterSeries.Code_S1)
                {
                    tsbRead.Visible = true;
                    nudWidth.Minimum = 6;
                    nudWidth.Maximum = 1000;
                }
                else if (printerSeries == PrinterSeries.Code_S5)
                {
                    tsbRead.Visible = true;
                    nudWidth.Minimum = 6;
                    nudWidth.Maximum = 2200;
                }
                else if (printerSeries == PrinterSeries.RFID_S0)
                {
                    tsbRead.Visible = true;
                    nudWidth.Minimum = 6;
                    nudWidth.Maximum = 1000;
                }
                else if (printerSeries == PrinterSeries.RFID_T16)
                {
                    tsbRead.Visible = true;
                    nudWidth.Minimum = 30;
                    nudWidth.Maximum = 2200;
                }
                else if (printerSeries == PrinterSeries.RFID_T26Plus)
                {
                    tsbRead.Visible = true;
                    nudWidth.Minimum = 30;
                    nudWidth.Maximum = 3000;
                }
                else if (printerSeries == PrinterSeries.Code_R3)
                {
                    tsbdiy.Visible = true;
                    nudWidth.Minimum = 6;
                    nudWidth.Maximum = 1200;
                }
                else if (printerSeries == PrinterSeries.Code_R5 || printerSeries == PrinterSeries.Code_R9 ||
                         printerSeries == PrinterSeries.RFID_TP32D)
                {
                    tsbdiy.Visible = true;
                    nudWidth.Minimum = 3; //标签纸最小3mm
                    nudWidth.Maximum = 3000;
                }
                else if (printerSeries == PrinterSeries.RFID_T50S   ||
                         printerSeries == PrinterSeries.RFID_T50Plus||
                         printerSeries == PrinterSeries.RFID_T50Pro ||
                         printerSeries == PrinterSeries.RFID_T80Pro ||
                         printerSeries == PrinterSeries.RFID_T50)
                {
                    tsbdiy.Visible = true;
                    nudWidth.Minimum = 20;
                    nudWidth.Maximum = 120;
                }
                else if (printerSeries == PrinterSeries.Code_R16 || printerSeries == PrinterSeries.Code_R18)
                {
                    nudWidth.Minimum = 12;
                    nudWidth.Maximum = 200;
                }
                else if (printerSeries == PrinterSeries.Code_R6)
                {
                    nudWidth.Minimum = 6;
                    nudWidth.Maximum = 1000;
                }
                else if (printerSeries == PrinterSeries.Code_R14)
                {
                    // R14 keeps nudWidth's previous range; only the height box is set up.
                    toolStrip1.Visible = false;
                    numHeight.Visible = true;
                    lblHeightIcon.Visible = true;
                    numHeight.Maximum = 105;
                    if (DrawArea.PageBackground?.Model != null)
                        numHeight.Value = (decimal)DrawArea.PageBackground.Model.Height;
                }
                else if (printerSeries == PrinterSeries.Code_R15 || printerSeries == PrinterSeries.Code_R17)
                {
                    nudWidth.Minimum = 20;
                    nudWidth.Maximum = 1000;
                }
                else if (printerSeries == PrinterSeries.RFID_T18)
                {
                    nudWidth.Minimum = 20;
                    nudWidth.Maximum = 300;
                }
            }
            catch
            {
            }
        }

        #region Public Methods

        /// <summary>
        /// Restores saved toolbar state: auto flag, length, orientation, then model index. Each
        /// assignment raises its own handler. Because the model index goes last,
        /// cbbModels_SelectedIndexChanged then recomputes the length from the page. An exception,
        /// such as a length outside the range, leaves the later values unset.
        /// </summary>
        public void AttributeValue(bool cbAuto, int length, bool isDirection, int index)
        {
            try
            {
                cbAutoSize.Checked = cbAuto;
                nudWidth.Value = length;
                // isDirection true selects horizontal and false vertical; the handler unchecks the
                // other button.
                if (isDirection) tsbHorizontal.Checked = true;
                else tsbVertical.Checked = true;
                cbbModels.SelectedIndex = index;
            }
            catch
            {
            }
        }

        /// <summary>
        /// A length outside nudWidth's range throws and is swallowed, leaving the value unchanged.
        /// </summary>
        public void AttributeValue(int length)
        {
            try
            {
                nudWidth.Value = length;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disabling also clears auto length first; the checkbox and the length box both follow
        /// isEnabled.
        /// </summary>
        public void AutoLength(bool isAuto, bool isEnabled)
        {
            try
            {
                if (!isEnabled)
                {
                    cbAutoSize.Checked = false;
                }
                else
                {
                    cbAutoSize.Checked = isAuto;
                }

                cbAutoSize.Enabled = isEnabled;
                nudWidth.Enabled = isEnabled;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds cbbKinds for the area's printer series and selects a kind, which cascades into
        /// cbbModels and the model applied to the area. The list joins the printer's label kinds,
        /// queried with filterWithDevice false plus the device details, with the template kinds,
        /// and nulls are dropped. A null kind list returns before the combo is touched.
        /// </summary>
        public void UpdateInfoByDrawArea()
        {
            // The button strip is shown again before anything else, even when no area is attached,
            // so an earlier R14 hide does not persist.
            toolStrip1.Visible = true;
            if (_drawArea == null) return;
            try
            {
                string labelSerial = "";
                string devDetails = "";
                System.Collections.Generic.List<string> partNos = new System.Collections.Generic.List<string>();
                // Device details for the current device path are collected first and passed to the
                // kind lookup.
                UsbCtrlFunc.IsXMJX(MainForm.Instance.DevPath, ref labelSerial, ref devDetails, ref partNos);
                _labelKinds = PrinterManager.GetLabelKinds(_drawArea?.PrinterSerie, filterWithDevice: false, deviceInfo: labelSerial, pesn: devDetails, partNos: partNos);
                if (_labelKinds == null)
                    return;
                var templatekinds = TemplateManager.GetTemplateKinds(_drawArea?.PrinterSerie);
                if (templatekinds != null && templatekinds.Count > 0)
                {
                    _labelKinds.AddRange(templatekinds);
                }
                _labelKinds = _labelKinds?.Where(g => g != null).ToList();

                // For the T50 family, the common templates are added to the kind whose name
                // matches the common-label entry. Each is placed at the front, and only when its
                // ID is not already listed.
                if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.RFID_T50S ||
                    DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.RFID_T50Plus ||
                    DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.RFID_T50Pro ||
                    DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.RFID_T80Pro)
                {
                    foreach (LabelKindVO item in _labelKinds)
                    {
                        if (item.KindName.Equals("常用标签"))
                        {
                            List<string> commonTemplates;
                            string commonModelFilePath;
                            commonTemplates = TemplateManager.GetCommonTemplate(
                                new PrinterSerieVO()
                                {
                                    PrinterSerie = DrawArea.PrinterSerie.PrinterSerie
                                }, out commonModelFilePath);
                            if (commonTemplates != null)
                            {
                                foreach (var pm in commonTemplates)
                                {
                                    var pageModelData = PrinterManager.GetLabelKind(pm, new PrinterSerieVO() { PrinterSerie = DrawArea.PrinterSerie.PrinterSerie });
                                    if (pageModelData != null &&
                                        !item.PageModels.Exists(x => x.ID.Equals(pageModelData.ID)))
                                    {
                                        // Insert(0) for each template puts later templates before
                                        // earlier ones.
                                        item.PageModels.Insert(0, pageModelData);
                                    }
                                }
                            }
                        }
                    }
                }


                cbbKinds.Items.Clear();
                foreach (var labelKind in _labelKinds)
                {
                    if (labelKind == null)
                        continue;
                    // LanguageKey keeps the untranslated name, so each reload translates from the
                    // key instead of from text translated on an earlier call.
                    if (string.IsNullOrEmpty(labelKind.LanguageKey)) labelKind.LanguageKey = labelKind.KindName;

                    labelKind.KindName = MultiLanguage.GetContorlText(labelKind.LanguageKey);
                    cbbKinds.Items.Add(labelKind);
                }

                #region 设置标签类型

                var index = -1;
                if (DrawArea.LabelKind != null)
                {
                    // The area's current kind is found by language key or by name; with no match
                    // the last kind is chosen.
                    index = _labelKinds.FindIndex(g =>
                        g.LanguageKey == DrawArea.LabelKind.LanguageKey ||
                        g.KindName == DrawArea.LabelKind.KindName);
                }

                tsbdiy.Visible = false;
                // Detached so the range changes in UpdateWidthMaxAndMin do not write a forced
                // value into the model.
                nudWidth.ValueChanged -= nudWidth_ValueChanged;
                UpdateWidthMaxAndMin();
                nudWidth.ValueChanged += nudWidth_ValueChanged;
                if (index < 0 && cbbKinds.Items.Count > 0) index = cbbKinds.Items.Count - 1;
                if (index < 0) index = 0;
                // Setting the index raises cbbKinds_SelectedIndexChanged, which refills the models
                // and applies the first one, unless that index is already selected.
                cbbKinds.SelectedIndex = index;

                #endregion

                UpdateNudWidthState();

                // The height and spacing boxes end every reload hidden.
                numHeight.Visible = false;//设备吊牌高度
                lblHeightIcon.Visible = false;
                numVSpace.Visible = false;//垂直方向间距
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects the kind, then the model, by name. Under Chinese only KindName is compared with
        /// kind; under other languages either LanguageKey or KindName may match. Selecting the kind
        /// refills cbbModels through its handler, so the inner loop searches the new list. For the
        /// T50 family a model must also carry the ID held in PCUserAction.LableSn, and only the
        /// first matching kind is used.
        /// </summary>
        public void SetSelectedPageModel(string kind, string model)
        {
            string partNo = null, labelStyleNo = null;
            try
            {
                var printer = MainForm.Instance._currentPrinter;

                for (int i = 0; i < cbbKinds.Items.Count; i++)
                {
                    var labelKind = cbbKinds.Items[i] as LabelKindVO;
                    if (labelKind == null)
                        continue;

                    if (MultiLanguage.DefaultLanguage == "Chinese"
                        ? labelKind.KindName == kind
                        : labelKind.LanguageKey == kind || labelKind.KindName == kind)
                    {
                        cbbKinds.SelectedIndex = i;
                        bool flag = false;
                        for (int j = 0; j < cbbModels.Items.Count; j++)
                        {
                            var pageModelData = cbbModels.Items[j] as PageModelData;
                            if (pageModelData == null)
                                continue;
                            var isNeedSN = true;
                            switch (printer)
                            {
                                case PrinterSeries.RFID_T50S:
                                case PrinterSeries.RFID_T50Plus:
                                case PrinterSeries.RFID_T50Pro:
                                case PrinterSeries.RFID_T80Pro:
                                case PrinterSeries.RFID_T50:
                                    isNeedSN = pageModelData.ID == PCUserAction.LableSn;
                                    break;
                            }

                            if (pageModelData.Name == model & isNeedSN)
                            {
                                cbbModels.SelectedIndex = j;
                                flag = true;
                                break;
                            }
                        }
                        // With no match, the label kind for LableSn is looked up and a model with
                        // that ID and name is appended to cbbModels; it is added but not selected.
                        if (!flag)
                        {
                            LabelKindVO item = null;
                            string _labelSn = PCUserAction.LableSn;
                            switch (printer)
                            {
                                case PrinterSeries.RFID_T50S:
                                case PrinterSeries.RFID_T50Plus:
                                case PrinterSeries.RFID_T50Pro:
                                case PrinterSeries.RFID_T80Pro:
                                    // The T50S, T50Plus, T50Pro and T80Pro series look it up under
                                    // RFID_T50, and RFID_T50 looks it up under RFID_T50Plus; other
                                    // series look nothing up.
                                    item = PrinterManager.GetLabelKind(_labelSn,
                                        new PrinterSerieVO() { PrinterSerie = PrinterSeries.RFID_T50 }, ref partNo, ref labelStyleNo);
                                    break;
                                default:
                                    if (MainForm.Instance._currentPrinter == PrinterSeries.RFID_T50)
                                        item = PrinterManager.GetLabelKind(_labelSn,
                                            new PrinterSerieVO() { PrinterSerie = PrinterSeries.RFID_T50Plus }, ref labelStyleNo, ref partNo);
                                    break;
                            }

                            if (item?.PageModels != null)
                            {
                                var pageModelData = item.PageModels.FirstOrDefault(x => x.ID == _labelSn && x.Name == model);
                                if (pageModelData != null)
                                {
                                    cbbModels.Items.Add(pageModelData);
                                }
                            }
                        }

                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 是否为切纸或只支持热敏纸的机型
        /// </summary>
        /// <returns></returns>
        public bool CheckMaterial()
        {
            // False when there is no model; otherwise true exactly for the nine paper types
            // listed.
            if (DrawArea?.PageBackground?.Model == null) return false;
            return (DrawArea.PageBackground.Model.PaperType == PaperType.ContinuousPaper ||
                    DrawArea.PageBackground.Model.PaperType == PaperType.ContinuousLabelPaper ||
                    DrawArea.PageBackground.Model.PaperType == PaperType.CutLabelPaper ||
                    DrawArea.PageBackground.Model.PaperType == PaperType.CustomSpecialMetal ||
                    DrawArea.PageBackground.Model.PaperType == PaperType.CustomSpecialTrafficSignsMetal ||
                    DrawArea.PageBackground.Model.PaperType == PaperType.WristPaper ||
                    DrawArea.PageBackground.Model.PaperType == PaperType.WireTube ||
                    DrawArea.PageBackground.Model.PaperType == PaperType.HifenheimUtility) ||
                   DrawArea.PageBackground.Model.PaperType == PaperType.SimulateCutLabel;
        }

        public void InitAuto()
        {
            // Replays the auto-length handler with the checkbox's current state, so the area and
            // PCUserAction.IsAuto match it.
            cbAutoSize_CheckedChanged(null, null);
        }

        public void InitDirection(ProjectVO projectVO)
        {
            // Replays both orientation handlers; only the checked button's handler writes its
            // orientation to the area.
            tsbVertical_CheckedChanged(null, null);
            tsbHorizontal_CheckedChanged(null, null);
        }


        #endregion Public Methods

        #endregion Methods
    }
}
