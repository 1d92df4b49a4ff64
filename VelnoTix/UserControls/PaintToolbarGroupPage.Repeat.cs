/*
 * Shows a foldable toolbar page for picking the material kind and model of the attached DrawArea,
 * setting the tape length by hand or automatically, choosing page orientation, reading the loaded
 * material from a connected device, and creating custom templates saved as JSON files. Assigning
 * DrawArea hooks its events and calls UpdateInfoByDrawArea. That fills cbbKinds, and setting its
 * index runs cbbKinds_SelectedIndexChanged, which fills cbbModels; cbbModels_SelectedIndexChanged
 * then pushes the chosen model into the area. The shared _initing flag is raised during these
 * programmatic fills so the handlers only mirror the area's state instead of writing back into it.
 * Most handlers dereference DrawArea, so it must be assigned before the combos, width field or
 * checkboxes are changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VelnoTix.Properties;
using VelnoTix.Utils;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using System.IO;
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using Vellevia.UsbDev;
using Vellevia.LibCore.CloudModels.ShareMemery;
using System.Drawing;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix.UserControls
{
    /// <summary>
    /// A UserControl whose left toggle button folds the page down to the button alone or opens it
    /// to show toolbarContainer1. It also lists IDisposable and implements it explicitly, so calls
    /// through an IDisposable reference run the explicit method, while the base class's
    /// Dispose(bool) override frees the designer components.
    /// </summary>
    public class PaintToolbarGroupPage : UserControl, IDisposable
    {
        /// <summary>
        /// Width when folded. The constructor computes it from the designer layout as
        /// toggleButton.Left + Width - 1, which is 0 + 62 - 1 = 61.
        /// </summary>
        private int _foldWidth;
        /// <summary>
        /// Width when open: the container's right edge plus its right margin, which is 62 + 193 + 0
        /// = 255 with the designer values.
        /// </summary>
        private int _openWidth;
        /// <summary>
        /// Returned by DisplayName, and not changed anywhere in this class.
        /// </summary>
        private string _title = "材料";

        public PaintToolbarGroupPage()
        {
            // The controls must exist before the widths below are read from their positions and
            // sizes.
            InitializeComponent();
            // Detached again in the explicit IDisposable.Dispose.
            toggleButton.OnToggled += ToggleButton_OnToggled;
            // Both widths are taken once, here. The DPI adjustment in the Load handler runs later
            // and does not update them.
            _foldWidth = toggleButton.Left + toggleButton.Width - 1;
            _openWidth = toolbarContainer1.Left + toolbarContainer1.Width + toolbarContainer1.Margin.Right;
            toolStrip1.Renderer = RendererHelper.ToolStripBorderRenderer;
            toolStrip2.Renderer = RendererHelper.ToolStripBorderRenderer;

            // Kept disabled until a DrawArea is assigned, because the handlers behind these
            // controls dereference it.
            this.Enabled = false;
        }

        /// <summary>
        /// Only removes the OnToggled subscription made in the constructor. The designer container
        /// is disposed separately, in the Dispose(bool) override.
        /// </summary>
        void IDisposable.Dispose()
        {
            toggleButton.OnToggled -= ToggleButton_OnToggled;
        }

        /// <summary>
        /// The area this page edits. Its setter wires ItemsChanged, PageBackgroundModified and
        /// DrawAreaInitialized to this page.
        /// </summary>
        private DrawArea _drawArea;
        /// <summary>
        /// Kinds loaded for the area's printer series plus any template kinds, with null entries
        /// dropped. The same objects are placed into cbbKinds.
        /// </summary>
        private List<LabelKindVO> _labelKinds;

        public DrawArea DrawArea
        {
            get => _drawArea;
            set
            {
                // Assigning null detaches the three handlers from the current area before the
                // field is cleared.
                if (value == null && _drawArea != null) //解除关联
                {
                    _drawArea.ItemsChanged -= DrawArea_ItemsChanged;
                    _drawArea.PageBackgroundModified -= DrawArea_PageBackgroundModified;
                    _drawArea.DrawAreaInitialized -= DrawArea_DrawAreaInitialized;
                }
                _drawArea = value;
                // The page is enabled exactly when an area is attached.
                this.Enabled = (_drawArea != null);
                if (value != null) //设置关联
                {
                    _drawArea.ItemsChanged += DrawArea_ItemsChanged;
                    _drawArea.PageBackgroundModified += DrawArea_PageBackgroundModified;
                    _drawArea.DrawAreaInitialized += DrawArea_DrawAreaInitialized;
                    // Reloads the kinds, models, width range and button visibility for the new
                    // area's printer series.
                    UpdateInfoByDrawArea();
                }
            }
        }

        /// <summary>
        /// After the area initializes, sets the length field. With auto size on and a paper type
        /// accepted by CheckMaterial, it uses the objects' bounds length, clamped to the field's
        /// range, plus the right padding, capped at Maximum. Example with a range of 20 to 120 and
        /// right padding 2: bounds 15 become 20 and then 22; bounds 130 become 120, and
        /// Math.Min(122, 120) gives 120.
        /// </summary>
        private void DrawArea_DrawAreaInitialized(object sender, EventArgs e)
        {
            if (CheckMaterial() && DrawArea.PageAutoSize)
            {
                // The bounds length comes from the area; it is converted to decimal so it can be
                // compared with the NumericUpDown limits.
                decimal result = (decimal)DrawArea.GetByDrawObjectsBoundsLength();
                if (result < nudWidth.Minimum)
                    result = (int)nudWidth.Minimum;
                if (result > nudWidth.Maximum)
                    result = (int)nudWidth.Maximum;
                nudWidth.Value = Math.Min(result + (decimal)DrawArea.PageBackground.Padding.Right, nudWidth.Maximum);
            }
            else
            {
                // Otherwise the model's TapeLength is shown. It must lie inside nudWidth's
                // Minimum..Maximum, because NumericUpDown throws on out-of-range values and this
                // handler has no try.
                nudWidth.Value = (decimal)DrawArea.PageBackground.Model.TapeLength;
            }
        }

        private void DrawArea_PageBackgroundModified(object sender, EventArgs e)
        {
            // Any background change re-runs the auto-length and orientation sync.
            AdjustPageBackground();
        }

        private void DrawArea_ItemsChanged(object sender, EventArgs e)
        {
            // Adding, removing or moving items can change the bounds length, so auto length is
            // recomputed.
            AdjustPageBackground();
        }

        /// <summary>
        /// 纸带自适应
        /// </summary>
        private void AdjustPageBackground()
        {
            // Covers failures such as a null DrawArea, where CheckMaterial throws, or a value the
            // NumericUpDown rejects. Any exception leaves the field unchanged.
            try
            {
                // This is the same clamp as in DrawArea_DrawAreaInitialized, written as an if/else
                // instead of Math.Min. Setting nudWidth.Value fires nudWidth_ValueChanged, which
                // writes the length into the model and the current page.
                if (CheckMaterial() && DrawArea.PageAutoSize)
                {
                    decimal result = (decimal)DrawArea.GetByDrawObjectsBoundsLength();
                    if (result < nudWidth.Minimum)
                        result = (int)nudWidth.Minimum;
                    if (result > nudWidth.Maximum)
                        result = (int)nudWidth.Maximum;
                    // Example with Maximum 120 and right padding 2: a clamped 119 would give 121,
                    // so the field is set to 120 instead.
                    if ((result + (decimal)DrawArea.PageBackground.Padding.Right) > nudWidth.Maximum)
                    {
                        nudWidth.Value = nudWidth.Maximum;
                    }
                    else
                    {
                        nudWidth.Value = result + (decimal)DrawArea.PageBackground.Padding.Right;
                    }

                }
                // Raised so the orientation buttons' CheckedChanged handlers skip writing the
                // orientation back and redrawing while they are only being synced.
                _initing = true;
                if (DrawArea != null)
                {
                    // Both buttons mirror the area's orientation. An orientation other than
                    // Portrait or Landscape leaves both unchecked.
                    tsbVertical.Checked = DrawArea.PageBackground.Orientation == Orientation.Portrait;
                    tsbHorizontal.Checked = DrawArea.PageBackground.Orientation == Orientation.Landscape;
                }
                _initing = false;
            }
            catch { }
        }

        /// <summary>
        /// Models of the first template kind, set in UpdateInfoByDrawArea.
        /// cbbModels_SelectedIndexChanged searches them by name when the selected index lies past
        /// the kind's own models and no extra model was appended.
        /// </summary>
        List<PageModelData> pageModelDatas = new List<PageModelData>();
        /// <summary>
        /// The extra model that SetSelectedPageModel appends to cbbModels after finding it under
        /// another printer series. When it is set, a selection past the kind's own models is used
        /// directly.
        /// </summary>
        private PageModelData PageModelDataLabel = null;

        /// <summary>
        /// Drawn stretched over the whole toggle button on every paint.
        /// </summary>
        Image _toggleButtonImage = Resources._62x94_材料;

        private void toolbarContainer_Paint(object sender, PaintEventArgs e)
        {
            // Draws only a 1-pixel dim gray line on the right edge of the container; the other
            // three widths are 0.
            ControlPaint.DrawBorder(e.Graphics, toolbarContainer1.ClientRectangle,
                Color.DimGray, 0, ButtonBorderStyle.Solid, //Left
                Color.DimGray, 0, ButtonBorderStyle.Solid, //Top
                Color.DimGray, 1, ButtonBorderStyle.Solid, //Right
                Color.DimGray, 0, ButtonBorderStyle.Solid); //Bottom
        }

        private void toggleButton_Click(object sender, EventArgs e)
        {
            // The width follows the button's Checked state, and Invalidate repaints the gradient
            // for the new state.
            UpdateWidthByToggleState();
            toggleButton.Invalidate();
        }

        private void ToggleButton_OnToggled(object sender, EventArgs e)
        {
            // Handles the toggle event raised by the button itself, applying the same width rule
            // as a click.
            UpdateWidthByToggleState();
        }

        private void UpdateWidthByToggleState()
        {
            // With the designer layout, open gives 255 and folded gives 61.
            Width = Opened ? _openWidth : _foldWidth;
        }

        public bool Opened
        {
            get
            {
                // The designer sets the button Checked, so the page starts open.
                return toggleButton.Checked;
            }
        }

        public string DisplayName
        {
            // Always the fixed title stored in _title.
            get => _title;
        }

        #region 事件处理函数

        private void PaintToolbarGroup_Load(object sender, EventArgs e)
        {
            // Applies the fold/open width before the DPI helper rescales the controls.
            UpdateWidthByToggleState();
            // The helper receives the child controls and, through reflection, every instance field
            // of this type, public and non-public, so it can reach controls that are not direct
            // children, such as the ones inside toolbarContainer1.
            ControlDpiHelper controlDpiHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
            controlDpiHelper.EditControl();
        }
        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="cbAuto"></param>
        /// <param name="length"></param>
        /// <param name="isDirection">纸张水平方向，false则垂直方向</param>
        public void AttributeValue(bool cbAuto, int length, bool isDirection, int index)
        {
            // Each assignment fires the matching handler: auto-size, length, orientation and model
            // selection all write into DrawArea as they change. Any exception, such as a length
            // outside nudWidth's range or an index outside cbbModels, is swallowed and stops the
            // remaining assignments.
            try
            {
                cbAutoSize.Checked = cbAuto;
                nudWidth.Value = length;
                // Only the requested button is set. Its CheckedChanged handler unchecks the other
                // one unless _initing is raised.
                if (isDirection)
                    tsbHorizontal.Checked = true;
                else
                    tsbVertical.Checked = true;
                // A valid index fires cbbModels_SelectedIndexChanged, which rebuilds the page
                // background for that model.
                cbbModels.SelectedIndex = index;
            }
            catch { }
        }

        public void AttributeValue(int length)
        {
            try
            {
                // A length outside the current Minimum..Maximum throws inside NumericUpDown and is
                // ignored here.
                nudWidth.Value = length;
            }
            catch { }
        }

        public void AutoLength(bool isAuto, bool isEnabled)
        {
            try
            {
                // When disabled, auto size is forced off whatever isAuto says, so both controls
                // end up unchecked and locked.
                if (!isEnabled)
                {
                    cbAutoSize.Checked = false;
                }
                else
                {
                    cbAutoSize.Checked = isAuto;
                }
                // Both controls share the same enabled state here; a later UpdateNudWidthState
                // call can still lock nudWidth when auto size is on.
                cbAutoSize.Enabled = isEnabled;
                nudWidth.Enabled = isEnabled;
            }
            catch { }
        }

        private void toggleButton_Paint(object sender, PaintEventArgs e)
        {

            // Picks a gradient pair from three conditions: open or folded, cursor over the button
            // or not, and left mouse button held or not. Six pairs in all come from ColorSettings.
            var g = e.Graphics;
            Color startColor = Color.White;
            Color endColor = Color.White;
            if (toggleButton.Checked)//展开
            {
                // The button's client rectangle is converted with this control's
                // RectangleToScreen. That matches the button's screen area only while the button
                // sits at this control's origin, as the designer places it.
                if (!RectangleToScreen(toggleButton.ClientRectangle).Contains(Control.MousePosition))
                {
                    startColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL;
                    endColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL;
                }
                else
                {
                    // Control.MouseButtons is read at paint time, so the pressed look appears only
                    // while the left button is held over the control.
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        startColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_DOWN;
                        endColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_DOWN;
                    }
                    else
                    {
                        startColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_OVER;
                        endColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_OVER;
                    }
                }
                System.Drawing.Drawing2D.LinearGradientBrush lgbBackSelected;
                // The gradient is defined over the button's rectangle but fills this control's
                // client rectangle, on the button's Graphics.
                lgbBackSelected = new System.Drawing.Drawing2D.LinearGradientBrush(
                        toggleButton.ClientRectangle,
                        startColor,
                        endColor,
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                // Filling clears the face before the image and border are drawn on top.
                g.FillRectangle(lgbBackSelected, this.ClientRectangle);
            }
            else//隐藏
            {
                // Folded state, using the CHECKED color set, with the same hover and pressed rules
                // as the open state.
                if (!RectangleToScreen(toggleButton.ClientRectangle).Contains(Control.MousePosition))
                {
                    startColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED;
                    endColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED;
                }
                else
                {
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        startColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_DOWN;
                        endColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_DOWN;
                    }
                    else
                    {
                        startColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_OVER;
                        endColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_OVER;
                    }
                }
                System.Drawing.Drawing2D.LinearGradientBrush lgbBackSelected;
                lgbBackSelected = new System.Drawing.Drawing2D.LinearGradientBrush(
                        toggleButton.ClientRectangle,
                        startColor,
                        endColor,
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                g.FillRectangle(lgbBackSelected, this.ClientRectangle);
            }
            // The image is stretched to the button's full current size, so it follows any DPI
            // resizing.
            var arrowRect = new Rectangle(0, 0, toggleButton.Size.Width, toggleButton.Size.Height);
            g.DrawImage(_toggleButtonImage, arrowRect);
            // Draws 1-pixel left and right borders only; top and bottom widths are 0.
            ControlPaint.DrawBorder(e.Graphics, toggleButton.ClientRectangle,
                Color.DimGray, 1, ButtonBorderStyle.Solid, //Left
                Color.DimGray, 0, ButtonBorderStyle.Solid, //Top
                Color.DimGray, 1, ButtonBorderStyle.Solid, //Right
                Color.DimGray, 0, ButtonBorderStyle.Solid); //Bottom
            //添加提示
            toggleButton.TipText=MultiLanguage.GetContorlText("材料");
        }

        public void UpdateInfoByDrawArea()
        {
            // Reset first because the SpPrint branch below hides this strip. Setting it before the
            // null check means it is shown even when no area is attached.
            toolStrip1.Visible = true;
            // With no area only the strip visibility changes. The combos and ranges keep their
            // previous contents.
            if (_drawArea == null) return;
            //加载材料种类及型号
            var vendorId = "";
            var productId = "";
            UsbCtrlFunc.IsXMJX(MainForm.Instance.DevPath, ref vendorId, ref productId);
            _labelKinds = PrinterManager.GetLabelKinds(_drawArea?.PrinterSerie, false, vendorId, productId);
            // With no kinds the combos keep their old items and the width range is not updated.
            if (_labelKinds == null)
                return;
            // Template kinds are appended after the printer's own kinds. Their first entry's
            // models become pageModelDatas for the name lookup in cbbModels_SelectedIndexChanged.
            var templateVOs = TemplateManager.GetTemplateKinds(_drawArea?.PrinterSerie);
            if (templateVOs != null && templateVOs.Count > 0)
            {
                _labelKinds.AddRange(templateVOs);
                pageModelDatas = templateVOs[0].PageModels;
            }
            // Drops null entries so the loops below can read KindName and LanguageKey.
            _labelKinds = _labelKinds?.Where(g => g != null).ToList();
            #region 常用标签数据
            // Only for T50S, T50Plus, Vellevia_OEM11 and T80Pro: each common template ID is looked
            // up and inserted at the front of the kind named 常用标签, skipping IDs already present.
            // Because every insert goes to position 0, IDs A then B end up in the order B, A. The
            // name is matched here, before the loop below replaces KindName with translated text.
            if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T50S || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T50Plus || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Vellevia_OEM11 || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T80Pro)
            {
                foreach (var kind in _labelKinds)
                {
                    if (kind.KindName.Equals("常用标签"))
                    {
                        var commonModels = TemplateManager.GetCommonTemplate(new PrinterSerieVO { PrinterSerie = DrawArea.PrinterSerie.PrinterSerie }, out string errorMsg);
                        if (commonModels != null)
                        {
                            foreach (var idstr in commonModels)
                            {
                                var kindT = PrinterManager.GetLabelKind(idstr, new PrinterSerieVO { PrinterSerie = DrawArea.PrinterSerie.PrinterSerie });
                                if (kindT != null && !kind.PageModels.Exists(x => x.ID.Equals(kindT.ID)))
                                {
                                    kind.PageModels.Insert(0, kindT);
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            // Raised while filling the combos. cbbKinds_SelectedIndexChanged then selects the
            // area's current model and sets the length from the area, and
            // cbbModels_SelectedIndexChanged returns without touching the area.
            _initing = true;
            cbbKinds.Items.Clear();
            for (int i = 0; i < _labelKinds.Count; i++)
            {
                var labelKind = _labelKinds[i];
                // LanguageKey keeps the untranslated name as a stable key. KindName is overwritten
                // with the display text, which SetSelectedPageModel and the kind lookup below
                // match against.
                if (string.IsNullOrEmpty(labelKind.LanguageKey))
                    labelKind.LanguageKey = labelKind.KindName;
                labelKind.KindName = MultiLanguage.GetContorlText(labelKind.LanguageKey);
                cbbKinds.Items.Add(labelKind);
            }
            // Selection order: the kind matching the area's LabelKind by key or display name;
            // otherwise the last entry when template kinds were appended; otherwise the first.
            // Example: 5 printer kinds plus 2 template kinds give 7 entries, and with no match
            // index 6 is chosen.
            var index = -1;
            if (DrawArea.LabelKind != null)
            {
                index = _labelKinds.FindIndex(g => g.LanguageKey.Equals(DrawArea.LabelKind.LanguageKey) || g.KindName.Equals(DrawArea.LabelKind.KindName));
            }

            if (index == -1 && templateVOs != null && templateVOs.Count > 0)
            {
                index = _labelKinds.Count - 1;
            }
            if (index == -1)
                index = 0;
            // After Items.Clear the selected index is -1, so this assignment always fires
            // cbbKinds_SelectedIndexChanged. An empty kind list makes index 0 invalid, and the
            // assignment throws.
            cbbKinds.SelectedIndex = index;

            // Locks or unlocks the length field for the paper type and auto-size state now in
            // effect.
            UpdateNudWidthState();

            // DIY, height and height icon start hidden and are shown only by the series branches
            // below. The vertical-space field is shown for SpPrint alone.
            tsbdiy.Visible = false;
            numHeight.Visible = false;
            lblHeightIcon.Visible = false;
            numVSpace.Visible = DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.SpPrint;
            // Sets the allowed length range and read/DIY buttons per printer series. These limits
            // are applied after the kind was selected above, so the length set by the selection
            // handler is checked against the previous range. Raising Minimum above the current
            // value or lowering Maximum below it moves the value, which fires
            // nudWidth_ValueChanged and writes the new length into the area.
            if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Vellevia)
            {
                tsbRead.Visible = true;
                nudWidth.Minimum = 6;
                nudWidth.Maximum = 1000;
            }
            else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.X6)
            {
                tsbRead.Visible = true;
                nudWidth.Minimum = 6;
                nudWidth.Maximum = 2200;
            }
            else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T6)
            {
                tsbRead.Visible = true;
                nudWidth.Minimum = 6;
                nudWidth.Maximum = 1000;
            }
            else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Vellevia_18)
            {
                tsbRead.Visible = true;
                nudWidth.Minimum = 30;
                nudWidth.Maximum = 1000;
            }
            else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.SPPrinter)
            {
                tsbRead.Visible = false;
                tsbdiy.Visible = true;
                nudWidth.Minimum = 6;
                nudWidth.Maximum = 1200;
            }
            else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.BP106 || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.BP108)
            {
                tsbRead.Visible = false;
                tsbdiy.Visible = true;
                nudWidth.Minimum = 6;
                nudWidth.Maximum = 1000;
            }
            else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T50S || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T50Plus || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Vellevia_OEM11 || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T80Pro || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T50)
            {
                tsbRead.Visible = false;
                tsbdiy.Visible = true;
                nudWidth.Minimum = 20;
                nudWidth.Maximum = 120;
            }
            else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.BP222 || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.BBURNER320PC)
            {
                tsbRead.Visible = false;
                tsbdiy.Visible = false;
                nudWidth.Minimum = 12;
                nudWidth.Maximum = 200;
            }
            else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Vellevia_T6SX)
            {
                tsbRead.Visible = false;
                nudWidth.Minimum = 6;
                nudWidth.Maximum = 1000;
            }
            else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.SpPrint)
            {
                toolStrip1.Visible = false;
                numHeight.Visible = true;
                lblHeightIcon.Visible = true;
                numHeight.Value = (decimal)DrawArea.PageBackground.Model.Height;
            }
            else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.ReadOnly || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.ReadOnly_160DPI)
            {
                nudWidth.Minimum = 20;
                nudWidth.Maximum = 1000;
            }
            _initing = false;
        }

        /// <summary>
        /// Guard shared by the orientation handlers, the kind handler and the model handler. It is
        /// true only while UpdateInfoByDrawArea or AdjustPageBackground is writing to the controls.
        /// </summary>
        private bool _initing = false;

        private void tsbHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the button becomes checked outside initialization. Unchecking the
            // other button fires its handler, which returns at once because that button is no
            // longer checked.
            if (tsbHorizontal.Checked && !_initing)
            {
                tsbVertical.Checked = false;
                if (DrawArea != null)
                {
                    // The orientation is written to the background, which is then rebuilt and
                    // repainted.
                    DrawArea.PageBackground.Orientation = Orientation.Landscape;
                    DrawArea.RefreshPageBackground();
                    DrawArea.Invalidate();
                }
            }
        }

        /// <summary>
        /// Mirror of tsbHorizontal_CheckedChanged for portrait.
        /// </summary>
        private void tsbVertical_CheckedChanged(object sender, EventArgs e)
        {
            if (tsbVertical.Checked && !_initing)
            {
                tsbHorizontal.Checked = false;
                if (DrawArea != null)
                {
                    DrawArea.PageBackground.Orientation = Orientation.Portrait;
                    DrawArea.RefreshPageBackground();
                    DrawArea.Invalidate();
                }
            }
        }

        /// <summary>
        /// Refills cbbModels from the selected kind. It expects a LabelKindVO to be selected, and
        /// SetSelectedPageModel calls it directly with null arguments to reuse the current
        /// selection.
        /// </summary>
        private void cbbKinds_SelectedIndexChanged(object sender, EventArgs e)
        {
            var labelKind = cbbKinds.SelectedItem as LabelKindVO;
            // Clearing resets the model selection to -1, so the fallback below can fire the model
            // handler again.
            cbbModels.Items.Clear();

            for (int i = 0; i < labelKind.PageModels.Count; i++)
            {
                var pageModel = labelKind.PageModels[i];
                cbbModels.Items.Add(pageModel);
                // Only during initialization is the area's current model reselected by name. Since
                // _initing is raised, that selection does not fire a rebuild through
                // cbbModels_SelectedIndexChanged.
                if (_initing && pageModel.Name.Equals(DrawArea.PageModel.Name))
                {
                    cbbModels.SelectedIndex = i;
                    try
                    {
                        if (CheckMaterial())
                        {
                            cbAutoSize.Enabled = true;
                            nudWidth.Enabled = (!cbAutoSize.Checked);

                            // The page's own length wins unless it is 0, in which case the model's
                            // TapeLength is shown. Example: PageLength 0 and TapeLength 40 give
                            // 40; PageLength 55 gives 55.
                            nudWidth.Value = (DrawArea.CurrentPageVO.PageLength == 0 ? (decimal)DrawArea.PageBackground.Model.TapeLength : (decimal)DrawArea.CurrentPageVO.PageLength);
                        }
                        else
                        {
                            // For paper types rejected by CheckMaterial the length is
                            // display-only: both controls are locked and still show the stored
                            // length.
                            nudWidth.Enabled = false;
                            cbAutoSize.Enabled = false;
                            nudWidth.Value = DrawArea.CurrentPageVO.PageLength == 0 ? (decimal)DrawArea.PageBackground.Model.TapeLength : (decimal)DrawArea.CurrentPageVO.PageLength;
                        }
                    }
                    catch (Exception) { }
                }
                // This assignment sits inside the loop, so the area's kind is recorded only when
                // the kind has at least one model.
                DrawArea.LabelKind = labelKind;
            }
            // If nothing matched, the first model is selected. Outside initialization this fires
            // cbbModels_SelectedIndexChanged and applies that model to the area.
            if (cbbModels.SelectedIndex == -1 && cbbModels.Items.Count > 0)
            {
                cbbModels.SelectedIndex = 0;
            }

            // For BP222 or BBURNER320PC with the translated continuous-label or heat-shrink-tube
            // kind, the length is forced to 25, inside the 12 to 200 range these series receive.
            if ((labelKind.KindName.Equals(MultiLanguage.GetContorlText("连续标签")) || labelKind.KindName.Equals(MultiLanguage.GetContorlText("热缩管"))) && (MainForm.Instance._currentPrinter == PrinterSeries.BP222 || MainForm.Instance._currentPrinter == PrinterSeries.BBURNER320PC))
            {
                nudWidth.Value = 25;
            }
        }

        private void cbbModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while initializing, so filling the combos never rebuilds the area's
            // background.
            if (!_initing)
            {
                var labelKind = cbbKinds.SelectedItem as LabelKindVO;
                if (labelKind == null)
                    return;
                // An index within the kind's own models takes the selected item. A higher index
                // comes from a model appended later, either the remembered PageModelDataLabel or a
                // name match in pageModelDatas. Example: a kind with 3 models plus one appended
                // entry gives index 3, which is not below 3, so the next branch is used.
                if (cbbModels.SelectedIndex < labelKind.PageModels.Count)
                    DrawArea.PageModel = cbbModels.SelectedItem as PageModelData;
                else if (PageModelDataLabel != null)
                    DrawArea.PageModel = cbbModels.SelectedItem as PageModelData;
                else
                {
                    if (pageModelDatas != null && pageModelDatas.Count > 0)
                    {
                        var pageModelData = cbbModels.SelectedItem;
                        for (int i = 0; i < pageModelDatas.Count; i++)
                        {
                            if (pageModelDatas[i].Name.Equals((pageModelData as PageModelData).Name))
                            {
                                DrawArea.PageModel = pageModelDatas[i];
                                break;
                            }
                        }

                    }
                }
                // The background is rebuilt from the newly chosen model before its length is read
                // back below.
                DrawArea.BuildPageBackground(false);
                // On every series except X6 each page of the active document gets the current
                // page's length, so all pages share one length.
                if (!(MainForm.Instance._currentPrinter == PrinterSeries.X6))
                {
                    for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Count; i++)
                    {
                        MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages[i].PageLength = DrawArea.CurrentPageVO.PageLength;
                    }
                }
                #region 种类改变之后的判断处理
                if (CheckMaterial())
                {
                    // For T50S, T50Plus, Vellevia_OEM11 and T80Pro the field takes the page
                    // length, or the model's TapeLength when that is 0. This fires
                    // nudWidth_ValueChanged.
                    if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Vellevia_OEM11 || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T50Plus || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T50S || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T80Pro)
                        nudWidth.Value = DrawArea.CurrentPageVO.PageLength == 0 ? (decimal)DrawArea.PageBackground.Model.TapeLength : (decimal)DrawArea.CurrentPageVO.PageLength;
                    else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.SpPrint)
                    {
                        // SpPrint shows the model's height and resets the document to single
                        // channel. Dual channel is offered only when the height is 25 or less.
                        numHeight.Value = (decimal)DrawArea.PageBackground.Model.Height;
                        MainForm.Instance.CurrentActivatedPaintDocument.tsbDualChannel.Checked = false;
                        MainForm.Instance.CurrentActivatedPaintDocument.tsbSingleChannel.Checked = true;
                        if (numHeight.Value > 25)
                        {
                            MainForm.Instance.CurrentActivatedPaintDocument.tsbDualChannel.Visible = false;
                        }
                        else
                        {
                            MainForm.Instance.CurrentActivatedPaintDocument.tsbDualChannel.Visible = true;
                        }
                    }
                    // The field's value is written back unrounded. The ValueChanged handler stores
                    // the value rounded to one decimal, so a value with more decimals is
                    // overwritten here with the exact figure.
                    DrawArea.PageBackground.Model.TapeLength = (float)nudWidth.Value;
                    DrawArea.CurrentPageVO.PageLength = (float)nudWidth.Value;
                    nudWidth.Enabled = !cbAutoSize.Checked;
                    cbAutoSize.Enabled = true;
                }
                else
                {
                    // For paper types rejected by CheckMaterial the controls are locked and only
                    // show the stored length.
                    nudWidth.Enabled = false;
                    cbAutoSize.Enabled = false;
                    nudWidth.Value = DrawArea.CurrentPageVO.PageLength == 0 ? (decimal)DrawArea.PageBackground.Model.TapeLength : (decimal)DrawArea.CurrentPageVO.PageLength;
                }
                #endregion

                // The orientation follows tsbHorizontal alone: unchecked means portrait.
                DrawArea.PageBackground.Orientation = tsbHorizontal.Checked ? Orientation.Landscape : Orientation.Portrait;

                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();

                // The text toolbar rebuilds its font sizes from a throwaway ProjectVO carrying the
                // kind name, model and series.
                MainForm.Instance.paintToolbarGroupText.InitFontSize(new ProjectVO { LabelKindName = labelKind.KindName, PageModel = DrawArea.PageModel, PrinterSerie = DrawArea.PrinterSerie });

                UpdateNudWidthState();
                // The page preview list is repainted only when the minimal UI mode is off.
                if (!MultiLanguage.IsMinimal)
                {
                    MainForm.Instance.m_rightsideToolForm.listViewPagesPreview.Invalidate();
                }
            }
        }

        /// <summary>
        /// The length field is editable only for paper types accepted by CheckMaterial and only
        /// while auto size is off.
        /// </summary>
        private void UpdateNudWidthState()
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

        /// <summary>
        /// Writes the field's value into both the model's TapeLength and the current page's
        /// PageLength, rounded to one decimal with Math.Round's default to-even rule, so 40.25
        /// becomes 40.2 and 40.35 becomes 40.4. It requires DrawArea to be assigned.
        /// </summary>
        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            DrawArea.PageBackground.Model.TapeLength = (float)Math.Round(nudWidth.Value, 1);
            DrawArea.CurrentPageVO.PageLength = (float)Math.Round(nudWidth.Value, 1);
            DrawArea.RefreshPageBackground();
            DrawArea.Invalidate();
        }

        public bool AutoSizeFlag
        {
            get
            {
                // Reflects the checkbox directly; the area's own PageAutoSize is only set by the
                // CheckedChanged handler.
                return cbAutoSize.Checked;
            }
        }

        /// <summary>
        /// 自动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing without an area, and then PCUserAction.IsAuto is not updated either.
            // With a rejected paper type only IsAuto is updated.
            if (DrawArea == null)
                return;
            if (CheckMaterial())
            {
                nudWidth.Enabled = !cbAutoSize.Checked;
                // PageAutoSize is what AdjustPageBackground and DrawArea_DrawAreaInitialized test
                // before sizing from the objects' bounds.
                DrawArea.PageAutoSize = cbAutoSize.Checked;
                if (cbAutoSize.Checked)  //选中自适应，将居左，将适应字体属性变好
                {
                    #region MainForm.Instance.paintToolbarGroupText.tsbTextLeft.PerformClick();
                    // Clicks the text toolbar's left-align button before auto sizing, then
                    // recomputes the length.
                    MainForm.Instance.paintToolbarGroupText.tsbTextLeft.PerformClick();
                    AdjustPageBackground();
                    // X6 only: every preview item tagged with a PageVO is opened in turn, all of
                    // its objects are selected, and each text that is not a cell is set to fit its
                    // font size, not fit its bounds and not center horizontally. The combos and
                    // length are then reloaded for that page. Afterwards the page that was current
                    // before the loop is reselected.
                    if (cbAutoSize.Checked && MainForm.Instance._currentPrinter == PrinterSeries.X6)
                    {
                        var curPage = MainForm.Instance.CurrentActivatedPaintDocument.GetCurrentPage();
                        for (int i = 0; i < MainForm.Instance.m_rightsideToolForm.listViewPagesPreview.Items.Count; i++)
                        {
                            if (MainForm.Instance.m_rightsideToolForm.listViewPagesPreview.Items[i].Tag != null)
                            {
                                MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPage(MainForm.Instance.m_rightsideToolForm.listViewPagesPreview.Items[i].Tag as PageVO);
                                DrawArea.CommandSelectAll();
                                foreach (var drawobject in DrawArea.SelectionObjects)
                                {
                                    if (drawobject is DrawText)
                                    {
                                        if (!(drawobject as DrawText).IsCell)
                                        {
                                            (drawobject as DrawText).FitBounds = false;
                                            (drawobject as DrawText).FitFontSize = true;
                                            (drawobject as DrawText).IsCenterX = false;
                                        }
                                    }
                                }
                                // Runs once per visited page and refills cbbKinds, which fires the
                                // kind handler with _initing raised.
                                UpdateInfoByDrawArea();
                                AdjustPageBackground();
                                DrawArea.Invalidate();
                            }
                        }
                        if (curPage !=null)
                        {
                            MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPage(curPage);
                        }
                    }
                    #endregion
                }
            }
            // The global flag mirrors the checkbox even when the paper type is not accepted.
            PCUserAction.IsAuto = cbAutoSize.Checked;
        }

        private bool CheckMaterial()
        {
            // True only for the eight listed paper types, from NormalLabel through
            // HeatShrinkableTube_RFID, and false for BlankCodeBelt and every other type. It
            // dereferences DrawArea, so it throws when no area is attached.
            return !((DrawArea.PageBackground.Model.PaperType != PaperType.NormalLabel
            && DrawArea.PageBackground.Model.PaperType != PaperType.NormalLabel_RFID
            && DrawArea.PageBackground.Model.PaperType != PaperType.HeatShrinkableTube
            && DrawArea.PageBackground.Model.PaperType != PaperType.HeatShrinkableSign
            && DrawArea.PageBackground.Model.PaperType != PaperType.ContinuousLabel
            && DrawArea.PageBackground.Model.PaperType != PaperType.ContinuousLabel_RFID
            && DrawArea.PageBackground.Model.PaperType != PaperType.Ribbon
            && DrawArea.PageBackground.Model.PaperType != PaperType.HeatShrinkableTube_RFID) ||
            DrawArea.PageBackground.Model.PaperType == PaperType.BlankCodeBelt);
        }

        public void tsbRead_Click(object sender, EventArgs e)
        {
            // Without a device path only a warning is shown and nothing else changes.
            if (String.IsNullOrEmpty(MainForm.Instance.DevPath))
            {
                MessageBox.Show(MultiLanguage.GetContorlText("无可用设备！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                var message = "";
                var outKind = "";
                var outModel = "";
                var hasMaterial = false;
                // The series comes from the active document's area, not from this page's own
                // DrawArea field.
                var printerSeries = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie;
                #region HID-USB
                // Picks the transport by which device list contains the current path, tried in the
                // order HID, OEM, then plain USB. Each reads the loaded material's kind and model
                // name and selects them through SetSelectedPageModel, or shows the returned
                // message on failure.
                if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
                {
                    var ff = new frmLibUsbPrintCrt(MainForm.Instance.DevPath);
                    var flag = ff.GetMatSpecail(printerSeries, out outKind, out outModel, out hasMaterial, out message);
                    if (flag)
                    {
                        SetSelectedPageModel(outKind, outModel);
                    }
                    else
                    {
                        MessageBox.Show(message, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                #endregion
                #region OEM-USB
                else if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
                {
                    var ff = new frmOEMPrintCrt(MainForm.Instance.DevPath);
                    var flag = ff.GetMatSpecail(printerSeries, out outKind, out outModel, out hasMaterial, out message);
                    if (flag)
                    {
                        SetSelectedPageModel(outKind, outModel);
                    }
                    else
                    {
                        MessageBox.Show(message, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                #endregion
                else if (UsbCtrlFunc.IsEnabled && UsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
                {
                    var ff = new frmPrintCrt();
                    ff.DevPath = MainForm.Instance.DevPath;
                    // On plain USB, Vellevia_18 reads the material's colors instead of kind and
                    // model and applies them as the document's front and background colors.
                    if (printerSeries == PrinterSeries.Vellevia_18)
                    {
                        var outColor = Color.White;
                        var outZiColor = Color.Black;
                        if (!ff.GetMatColor(printerSeries, out outColor, out outZiColor, out message))
                        {
                            MessageBox.Show(message, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MainForm.Instance.CurrentActivatedPaintDocument.SetFrontColor(outZiColor);
                            MainForm.Instance.CurrentActivatedPaintDocument.SetBackgroundColor(outColor);
                        }
                    }
                    else
                    {
                        if (!ff.GetMatSpecail(printerSeries, out outKind, out outModel, out hasMaterial,out message))
                        {
                            MessageBox.Show(message, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            SetSelectedPageModel(outKind, outModel);
                        }
                    }
                    // The plain USB dialog object is disposed once its reading is done.
                    ff.Dispose();
                }

                //获取一次色带余量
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
        }

        public void SetSelectedPageModel(string kind, string model)
        {
            // Selects the kind, then the model, from names such as those read from a device, and
            // stops after the first matching kind. With the Chinese default language the kind must
            // equal the display KindName. Otherwise it may equal either the LanguageKey or the
            // KindName, and the model is matched by name alone.
            for (int i = 0; i < cbbKinds.Items.Count; i++)
            {
                var labelKind = (LabelKindVO)cbbKinds.Items[i];
                if (MultiLanguage.DefaultLanguage == "Chinese")
                {
                    if (labelKind.KindName.Equals(kind))
                    {
                        // Setting the index fires cbbKinds_SelectedIndexChanged, which refills
                        // cbbModels for this kind.
                        cbbKinds.SelectedIndex = i;
                        if (MainForm.Instance._currentPrinter == PrinterSeries.T50S || MainForm.Instance._currentPrinter == PrinterSeries.T50Plus || MainForm.Instance._currentPrinter == PrinterSeries.Vellevia_OEM11 || MainForm.Instance._currentPrinter == PrinterSeries.T80Pro || MainForm.Instance._currentPrinter == PrinterSeries.T50)
                        {
                            // For the T50 family, checks whether any listed model matches both the
                            // name and the ID in PCUserAction.LableSn.
                            var isFirst = false;
                            for (int j = 0; j < cbbModels.Items.Count; j++)
                            {
                                var pageModel = cbbModels.Items[j] as PageModelData;
                                if (pageModel.Name.Equals(model) && pageModel.ID.Equals(PCUserAction.LableSn))
                                {
                                    isFirst = true;
                                }
                            }
                            if (!isFirst)
                            {
                                var labelKindSerieCode = "";
                                var ChangeSerieCode = "";
                                LabelKindVO kindVO = null;
                                // The two conditions reduce to this: T50S, T50Plus, Vellevia_OEM11
                                // and T80Pro search the T50 catalog, while T50 searches the
                                // T50Plus catalog, both by the LableSn ID.
                                if (MainForm.Instance._currentPrinter != PrinterSeries.T50 && (MainForm.Instance._currentPrinter == PrinterSeries.T50S || MainForm.Instance._currentPrinter == PrinterSeries.T50Plus || MainForm.Instance._currentPrinter == PrinterSeries.Vellevia_OEM11 || MainForm.Instance._currentPrinter == PrinterSeries.T80Pro))
                                {
                                    kindVO = PrinterManager.GetLabelKind(PCUserAction.LableSn.ToString(), new PrinterSerieVO { PrinterSerie = PrinterSeries.T50 }, ref labelKindSerieCode, ref ChangeSerieCode, "", "");
                                }
                                else if (!(MainForm.Instance._currentPrinter == PrinterSeries.T50S || MainForm.Instance._currentPrinter == PrinterSeries.T50Plus || MainForm.Instance._currentPrinter == PrinterSeries.Vellevia_OEM11 || MainForm.Instance._currentPrinter == PrinterSeries.T80Pro) && MainForm.Instance._currentPrinter == PrinterSeries.T50)
                                {
                                    kindVO = PrinterManager.GetLabelKind(PCUserAction.LableSn.ToString(), new PrinterSerieVO { PrinterSerie = PrinterSeries.T50Plus }, ref labelKindSerieCode, ref ChangeSerieCode, "", "");
                                }
                                if (kindVO != null)
                                {
                                    if (kindVO.PageModels != null)
                                    {
                                        // A model matching both ID and name is appended to
                                        // cbbModels and remembered in PageModelDataLabel, so the
                                        // model handler accepts its index beyond the kind's own
                                        // list.
                                        var pageModelData = kindVO.PageModels.Where(x => x.ID.Equals(PCUserAction.LableSn) && x.Name.Equals(model)).FirstOrDefault();
                                        if (pageModelData != null)
                                        {
                                            PageModelDataLabel = pageModelData;
                                            cbbModels.Items.Add(pageModelData);
                                        }
                                    }
                                }
                            }
                        }
                        // For the 自定义 kind the kind handler runs again, which rebuilds cbbModels
                        // from that kind's own models and so drops an entry appended just above.
                        if (kind.Equals("自定义"))
                        {
                            cbbKinds_SelectedIndexChanged(null, null);
                        }
                        for (int j = 0; j < cbbModels.Items.Count; j++)
                        {
                            var pageModel = cbbModels.Items[j] as PageModelData;
                            // For these four series a model must match the name and also the
                            // LableSn ID, unless LableSn is empty. Every other series, T50
                            // included, matches the name only.
                            if (MainForm.Instance._currentPrinter == PrinterSeries.T50S || MainForm.Instance._currentPrinter == PrinterSeries.T50Plus || MainForm.Instance._currentPrinter == PrinterSeries.Vellevia_OEM11 || MainForm.Instance._currentPrinter == PrinterSeries.T80Pro)
                            {
                                if (pageModel.Name.Equals(model) && (string.IsNullOrEmpty(PCUserAction.LableSn) || pageModel.ID.Equals(PCUserAction.LableSn)))
                                {
                                    // Fires cbbModels_SelectedIndexChanged, which applies the
                                    // model to the area unless _initing is raised.
                                    cbbModels.SelectedIndex = j;
                                    break;
                                }
                            }
                            else
                            {
                                if (pageModel.Name.Equals(model))
                                {
                                    cbbModels.SelectedIndex = j;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
                else
                {
                    // Non-Chinese UI: the kind may match either the untranslated key or the
                    // translated display name.
                    if (kind.Equals(labelKind.LanguageKey) || kind.Equals(labelKind.KindName))
                    {
                        cbbKinds.SelectedIndex = i;
                        for (int j = 0; j < cbbModels.Items.Count; j++)
                        {
                            var pageModel = cbbModels.Items[j] as PageModelData;
                            if (pageModel.Name.Equals(model))
                            {
                                cbbModels.SelectedIndex = j;
                                break;
                            }
                        }
                        break;
                    }
                }
            }
        }

        private void tsbInfo_Click(object sender, EventArgs e)
        {
            // Opens a device handle by path, shows frmInfo modally with the device type and that
            // handle, and closes the handle once the dialog returns.
            if (String.IsNullOrEmpty(MainForm.Instance.DevPath))
            {
                MessageBox.Show(MultiLanguage.GetContorlText("无可用设备！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                var devPath = MainForm.Instance.DevPath;
                IntPtr hDev = UsbCtrlFunc.OpenByPath(devPath);
                var devType = UsbCtrlFunc.GetDevType(devPath);
                var infoForm = new frmInfo(devType, hDev);
                infoForm.ShowDialog();
                UsbCtrlFunc.CloseDev(ref hDev);
            }
        }

        private void numHeight_ValueChanged(object sender, EventArgs e)
        {
            // The height field drives the tape's width: both the model's TapeWidth and the page's
            // PageWidth, without rounding. Its designer range is 2 to 48 in steps of 0.5.
            DrawArea.PageBackground.Model.TapeWidth = (float)numHeight.Value;
            DrawArea.CurrentPageVO.PageWidth = (float)numHeight.Value;
            DrawArea.RefreshPageBackground();
            DrawArea.Invalidate();
        }

        private void numVSpace_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The live model gets the new spacing first. The page model's JSON is then read as
                // a GeneralModel, given the same value and saved again, so a background rebuilt
                // from that JSON keeps it. If that round trip fails, the live value stays set, the
                // exception is swallowed and no redraw happens.
                DrawArea.PageBackground.Model.VSpace = (float)numVSpace.Value;
                GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(DrawArea.PageModel.ModelJson.Clone().ToString());
                generalModel.VSpace = (float)numVSpace.Value;
                DrawArea.PageModel.ModelJson = JsonConvert.SerializeObject(generalModel);
                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();
            }
            catch { }
        }

        public void tsbdiy_Click(object sender, EventArgs e)
        {
            // Opens the custom template dialog prefilled from the selected model. When no model is
            // selected, the first model of the first kind is used. Returns when the model or the
            // selected kind is missing.
            var labelKind = cbbKinds.SelectedItem as LabelKindVO;
            var pageModel = cbbModels.SelectedItem as PageModelData;
            if (pageModel == null)
            {
                var kindT = cbbKinds.Items[0] as LabelKindVO;
                pageModel = kindT.PageModels[0];
            }
            if (pageModel == null || labelKind == null)
                return;
            var title = "";
            var blackMark = false;
            // A black mark is offered only for SPPrinter with the translated 标签 kind selected.
            if (cbbKinds.SelectedItem.ToString().Equals(MultiLanguage.GetContorlText("标签")) && MainForm.Instance._currentPrinter == PrinterSeries.SPPrinter)
            {
                blackMark = true;
            }
            // Defaults used when the source model does not set a field. The GeneralModel branch
            // always sets both hole sizes to 0, and only the plate branch reads a hole style.
            var PENName = "30000";
            var length = 0M;//长度
            var width = 0M;//宽度
            var hole_width = 0M;//孔宽度
            var hole_height = 0M;//孔高度
            var padding_top = 2M;//上边距
            var padding_bottom = 2M;//下边距
            var padding_left = 2M;//左边距
            var padding_right = 2M;//右边距
            var blackMarkWidth = 3M;//黑标宽度 
            var blackMarkLength = 0M;//黑标长度
            var DieCutGap = 3M;//间隙
            var pageStyle = PaperType.BlackMarkLabel;//材料类型
            var hole_style = 0;//孔类型
            var backgroundImage = "";//背景
            var columnGap = 0M;//列宽
            var columnCount = 1;//排数
            var direction = 1;//方向--横向
            var namePrefix = "DIY";
            #region 参数赋值
            // The model's class name decides how its JSON is read: as a PlateModel when it
            // contains PlateModel, otherwise as a GeneralModel.
            if (pageModel.ModelClass.Contains("PlateModel"))
            {
                Vellevia.LibCore.DrawObjects.PageBackgrounds.PlateModel plateModel = JsonConvert.DeserializeObject<Vellevia.LibCore.DrawObjects.PageBackgrounds.PlateModel>(pageModel.ModelJson);
                // Strips characters that Windows does not allow in file names, since the dialog's
                // name later becomes part of a file name.
                title = pageModel.Name.Replace("*", "").Replace("?", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Trim();
                length = (decimal)plateModel.TapeLength;//长度
                width = (decimal)plateModel.TapeWidth;//宽度
                hole_width = (decimal)plateModel.HoleWidth;//孔宽度
                hole_height = (decimal)plateModel.HoleHeight;//孔高度
                padding_top = (decimal)plateModel.Padding.Top;//上边距
                padding_bottom = (decimal)plateModel.Padding.Bottom;//下边距
                padding_left = (decimal)plateModel.Padding.Left;//左边距
                padding_right = (decimal)plateModel.Padding.Right;//右边距
                pageStyle = plateModel.PaperType;//材料类型
                backgroundImage = plateModel.BackgroundImg;//背景
                // A column count of 0 is treated as 1.
                columnCount = plateModel.ColumnCount == 0 ? 1 : (int)plateModel.ColumnCount;//排数
                columnGap = (decimal)plateModel.ColumnGap;//列宽
                direction = plateModel.PaperDirection;//方向--横向
                // If either hole size is 0, both become 0.
                if (hole_width == 0 || hole_height == 0)
                {
                    hole_height = 0;
                    hole_width = hole_height;
                }
                hole_style = (int)plateModel.HoleStyle;//孔类型
            }
            else
            {
                Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel generalModel = JsonConvert.DeserializeObject<Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel>(pageModel.ModelJson);
                title = pageModel.Name.Replace("*", "").Replace("?", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Trim();
                length = (decimal)generalModel.TapeLength;//长度
                width = (decimal)generalModel.TapeWidth;//宽度  
                hole_width = 0;//孔宽度
                hole_height = 0;//孔高度
                padding_top = (decimal)generalModel.Padding.Top;//上边距
                padding_bottom = (decimal)generalModel.Padding.Bottom;//下边距
                padding_left = (decimal)generalModel.Padding.Left;//左边距
                padding_right = (decimal)generalModel.Padding.Right;//右边距
                blackMarkLength = (decimal)generalModel.BlackMarkLength;//黑标长度
                blackMarkWidth = (decimal)generalModel.BlackMarkHigh;//黑标宽度 
                DieCutGap = (decimal)generalModel.DieCutGap;//间隙
                backgroundImage = generalModel.BackgroundImg;//背景
                columnCount = generalModel.ColumnCount == 0 ? 1 : (int)generalModel.ColumnCount;//排数
                columnGap = (decimal)generalModel.ColumnGap;//列宽
                direction = generalModel.PaperDirection;//方向--横向
                pageStyle = generalModel.PaperType;//材料类型
            }
            #endregion
            // The dialog is owned by the form that hosts this page, or by the main form when the
            // page is not on one.
            var form = FindForm();
            if (form == null)
            {
                form = MainForm.Instance;
            }
            NewCreateDIY frmDIY = new NewCreateDIY(title, length, width, hole_width, hole_height, padding_top, padding_bottom, padding_left, padding_right, blackMarkWidth, blackMarkLength, pageStyle, hole_style, DieCutGap, PENName, backgroundImage, columnGap, columnCount, direction, blackMark);
            if (frmDIY.ShowDialog(form) == DialogResult.OK)
            {
                //生成新文件
                var newFileName = namePrefix + frmDIY.diyName.Replace(namePrefix, "");
                var templateFile = "";
                var templateListFile="";
                // Each series has its own list file and custom folder under the startup path.
                // Series not listed leave both paths empty, so the later file writes inside the
                // try fail and are ignored.
                if (MainForm.Instance._currentPrinter == PrinterSeries.BP106)
                {
                    templateListFile = Application.StartupPath + "\\templates\\DIY\\BP106\\templates.json";
                    // The .set path is built before the column suffix is added. Example: the name
                    // Tag with 2 columns gives the file DIYTag.set, while the model name becomes
                    // DIYTag 双排.
                    templateFile = Application.StartupPath + "\\templates\\DIY\\BP106\\custom\\" + newFileName + ".set";
                    // BP106 and BP108 models get a fixed image key and BackColor 1.
                    pageModel.ImageKey = "bp05003.png";
                    pageModel.BackColor = 1;
                    if (frmDIY.diyColumnCount == 1)
                    {
                        newFileName = newFileName.Replace("多排", "").Replace("双排", "").Replace("单排", "") + " 单排";
                    }
                    else if (frmDIY.diyColumnCount == 2)
                    {
                        newFileName = newFileName.Replace("多排", "").Replace("双排", "").Replace("单排", "") + " 双排";
                    }
                    else
                    {
                        newFileName = newFileName.Replace("多排", "").Replace("双排", "").Replace("单排", "") + " 多排";
                    }
                }
                else if (MainForm.Instance._currentPrinter == PrinterSeries.BP108)
                {
                    templateListFile = Application.StartupPath + "\\templates\\DIY\\BP108\\templates.json";
                    templateFile = Application.StartupPath + "\\templates\\DIY\\BP108\\custom\\" + newFileName + ".set";
                    pageModel.BackColor = 1;
                    pageModel.ImageKey = "bp05003.png";
                    if (frmDIY.diyColumnCount == 1)
                    {
                        newFileName = newFileName.Replace("多排", "").Replace("双排", "").Replace("单排", "") + " 单排";
                    }
                    else if (frmDIY.diyColumnCount == 2)
                    {
                        newFileName = newFileName.Replace("多排", "").Replace("双排", "").Replace("单排", "") + " 双排";
                    }
                    else
                    {
                        newFileName = newFileName.Replace("多排", "").Replace("双排", "").Replace("单排", "") + " 多排";
                    }
                }
                else if (MainForm.Instance._currentPrinter == PrinterSeries.SPPrinter)
                {
                    templateListFile = Application.StartupPath + "\\templates\\DIY\\SP\\templates.json";
                    templateFile = Application.StartupPath + "\\templates\\DIY\\SP\\custom\\" + newFileName + ".set";
                }
                else if (MainForm.Instance._currentPrinter == PrinterSeries.T50Plus || MainForm.Instance._currentPrinter == PrinterSeries.Vellevia_OEM11)
                {
                    templateListFile = Application.StartupPath + "\\templates\\DIY\\T50Plus\\templates.json";
                    templateFile = Application.StartupPath + "\\templates\\DIY\\T50Plus\\custom\\" + newFileName + ".set";
                }
                else if (MainForm.Instance._currentPrinter == PrinterSeries.T50S)
                {
                    templateListFile = Application.StartupPath + "\\templates\\DIY\\T50S\\templates.json";
                    templateFile = Application.StartupPath + "\\templates\\DIY\\T50S\\custom\\" + newFileName + ".set";
                }
                else if (MainForm.Instance._currentPrinter == PrinterSeries.T80Pro)
                {
                    templateListFile = Application.StartupPath + "\\templates\\DIY\\T80Pro\\templates.json";
                    templateFile = Application.StartupPath + "\\templates\\DIY\\T80Pro\\custom\\" + newFileName + ".set";
                }
                else if (MainForm.Instance._currentPrinter == PrinterSeries.T50)
                {
                    templateListFile = Application.StartupPath + "\\templates\\DIY\\T50\\templates.json";
                    templateFile = Application.StartupPath + "\\templates\\DIY\\T50\\custom\\" + newFileName + ".set";
                }

                if (pageModel.ModelClass.Contains("PlateModel"))
                {
                    // Plate models copy the dialog's sizes, holes, padding, columns, background
                    // and direction back into the JSON. Their ID is not changed.
                    Vellevia.LibCore.DrawObjects.PageBackgrounds.PlateModel plateModel = JsonConvert.DeserializeObject<Vellevia.LibCore.DrawObjects.PageBackgrounds.PlateModel>(pageModel.ModelJson);
                    plateModel.TapeLength = (float)frmDIY.diyLength;
                    plateModel.TapeWidth = (float)frmDIY.diyWidth;
                    plateModel.HoleHeight = (float)frmDIY.diyHoleHeight;
                    plateModel.HoleWidth = (float)frmDIY.diyHoleWidth;
                    plateModel.HoleStyle = (HoleStyle)frmDIY.diyHoleStyle;
                    plateModel.Padding.Top = (float)frmDIY.diyPaddingTop;
                    plateModel.Padding.Bottom = (float)frmDIY.diyPaddingBottom;
                    plateModel.Padding.Left = (float)frmDIY.diyPaddingLeft;
                    plateModel.Padding.Right = (float)frmDIY.diyPaddingRight;
                    plateModel.ColumnCount = frmDIY.diyColumnCount;
                    plateModel.ColumnGap = (float)frmDIY.diyColumnGap;
                    plateModel.BackgroundImg = frmDIY.diyBackgroundImage;
                    plateModel.PaperDirection = frmDIY.diyDirection;
                    pageModel.ModelJson = JsonConvert.SerializeObject(plateModel);
                }
                else
                {
                    GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(pageModel.ModelJson);
                    // For T50S, T50Plus, Vellevia_OEM11, T80Pro, BP106 and BP108, the first free
                    // ID from 30001 to 30100 among the list file's first kind is taken. Example:
                    // 30001 and 30002 already used gives 30003. If all 100 are used the ID is left
                    // unchanged. The list file must already exist, because this read sits outside
                    // the try block further down.
                    if (MainForm.Instance._currentPrinter == PrinterSeries.T50S || MainForm.Instance._currentPrinter == PrinterSeries.T50Plus || MainForm.Instance._currentPrinter == PrinterSeries.Vellevia_OEM11 || MainForm.Instance._currentPrinter == PrinterSeries.T80Pro || MainForm.Instance._currentPrinter == PrinterSeries.BP106 || MainForm.Instance._currentPrinter == PrinterSeries.BP108)
                    {
                        string json = File.ReadAllText(templateListFile);
                        List<LabelKindVO> labelKindVOs = JsonConvert.DeserializeObject<List<LabelKindVO>>(json);
                        if (labelKindVOs != null && labelKindVOs.Count > 0)
                        {
                            if (labelKindVOs[0].PageModels!=null && labelKindVOs[0].PageModels.Count>0)
                            {
                                for (int k = 1; k <= 100; k++)
                                {
                                    var newID = (30000 + k).ToString();
                                    if (!labelKindVOs[0].PageModels.Exists(g => newID.Equals(g.ID)))
                                    {
                                        pageModel.ID = newID;
                                        PENName = newID;
                                        generalModel.ID = newID;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // If the first kind has no models, the ID starts at 30000.
                                pageModel.ID = "30000";
                                PENName = "30000";
                                generalModel.ID = "30000";
                            }
                        }
                    }
                    generalModel.TapeLength = (float)frmDIY.diyLength;
                    generalModel.TapeWidth = (float)frmDIY.diyWidth;
                    generalModel.Padding.Top = (float)frmDIY.diyPaddingTop;
                    // Black mark sizes and the die-cut gap are stored as integers, so a dialog
                    // value of 3.7 becomes 3.
                    generalModel.BlackMarkHigh = (int)frmDIY.diyBlackMarkHigh;
                    generalModel.BlackMarkLength = (int)frmDIY.diyBlackMarkLength;
                    generalModel.Padding.Bottom = (float)frmDIY.diyPaddingBottom;
                    generalModel.Padding.Left = (float)frmDIY.diyPaddingLeft;
                    generalModel.Padding.Right = (float)frmDIY.diyPaddingRight;
                    generalModel.PaperType = frmDIY.PaperType;
                    generalModel.DieCutGap = (int)frmDIY.diyGap;
                    // BP106 and BP108 get no stock background; the user image below can still set
                    // one.
                    generalModel.BackgroundImg = (MainForm.Instance._currentPrinter == PrinterSeries.BP106 || MainForm.Instance._currentPrinter == PrinterSeries.BP108) ? "" : frmDIY.diyBackgroundImage;
                    generalModel.ColumnCount = frmDIY.diyColumnCount;
                    generalModel.ColumnGap = (float)frmDIY.diyColumnGap;
                    generalModel.PaperDirection = frmDIY.diyDirection;
                    // A user-supplied image replaces the background and carries its data as
                    // base64.
                    if (frmDIY.diyUserImage && !string.IsNullOrEmpty(frmDIY.diyUserImageBase64))
                    {
                        generalModel.BackgroundImg = frmDIY.diyBackgroundImage;
                        generalModel.BackgroundImgBase64 = frmDIY.diyUserImageBase64;
                    }
                    // For T50S, T50Plus, Vellevia_OEM11 and T80Pro, when the device is on HID,
                    // RFID data built from width, length, direction, a page code chosen by paper
                    // type, gap and the new ID is written to the device. The page codes are
                    // CableCodeBelt 5, ContinuousCableLabel 2, CableSign 5, NormalLabel 0 and 1
                    // for any other type. LableSn takes the new ID even when no HID device is
                    // present.
                    if (MainForm.Instance._currentPrinter == PrinterSeries.T50Plus || MainForm.Instance._currentPrinter == PrinterSeries.T50S || MainForm.Instance._currentPrinter == PrinterSeries.Vellevia_OEM11 || MainForm.Instance._currentPrinter == PrinterSeries.T80Pro)
                    {
                        if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
                        {
                            var ff = new frmLibUsbPrintCrt(MainForm.Instance.DevPath);
                            var cusPage = 1;
                            if (frmDIY.PaperType == PaperType.CableCodeBelt)
                            {
                                cusPage = 5;
                            }
                            else if (frmDIY.PaperType == PaperType.ContinuousCableLabel)
                            {
                                cusPage = 2;
                            }
                            else if (frmDIY.PaperType == PaperType.CableSign)
                            {
                                cusPage = 5;
                            }
                            else if (frmDIY.PaperType == PaperType.NormalLabel)
                            {
                                cusPage = 0;
                            }
                            var cbuf = ff.GetRFIDData((int)frmDIY.diyWidth, (int)frmDIY.diyLength, frmDIY.diyDirection, cusPage, (int)frmDIY.diyGap, 0, PENName, false);
                            if (cbuf != null)
                            {
                                ff.SetRFIDData(cbuf);
                            }
                        }
                        PCUserAction.LableSn = PENName;
                    }
                    // The 5327.png background is listed under the image key t5327.png.
                    if ("5327.png".Equals(generalModel.BackgroundImg))
                    {
                        pageModel.ImageKey = "t5327.png";
                    }
                    pageModel.ModelJson = JsonConvert.SerializeObject(generalModel);
                    // For normal labels the length field shows the new length, which fires
                    // nudWidth_ValueChanged and updates the current area.
                    if (generalModel.PaperType == PaperType.NormalLabel)
                    {
                        nudWidth.Value = (decimal)generalModel.TapeLength;
                    }

                }

                try
                {
                    // The model is saved as a project file. In the list file's first kind, entries
                    // with the same name are removed, the model is appended, and the list is
                    // written back. Any failure in these steps is swallowed.
                    pageModel.Name = newFileName;
                    pageModel.TemplateFilePath = templateFile;
                    var projectVO = ProjectManager.CreateNewProject(_drawArea?.PrinterSerie, null, pageModel, "自定义");
                    File.WriteAllText(templateFile, JsonConvert.SerializeObject(projectVO));

                    string json = File.ReadAllText(templateListFile);
                    List<LabelKindVO> labelKindVOs = JsonConvert.DeserializeObject<List<LabelKindVO>>(json);
                    // Assumes the list file's first kind is the one that holds custom models, and
                    // that its model list is not null.
                    labelKindVOs[0].PageModels.RemoveAll(g => g.Name.Equals(pageModel.Name));
                    labelKindVOs[0].PageModels.Add(pageModel);
                    File.WriteAllText(templateListFile, JsonConvert.SerializeObject(labelKindVOs));

                    //刷新种类信息
                    var str = File.ReadAllText(templateFile);
                    var oj = JsonConvert.DeserializeObject<ProjectVO>(str);
                    // Both selection handlers are detached while the combos are reloaded and the
                    // new model is selected, so the intermediate selections are not applied to the
                    // area.
                    cbbKinds.SelectedIndexChanged -= cbbKinds_SelectedIndexChanged;
                    cbbModels.SelectedIndexChanged -= cbbModels_SelectedIndexChanged;
                    UpdateInfoByDrawArea();
                    // The Chinese-language path calls the kind handler directly for 自定义, so
                    // cbbModels is refilled even with the event detached.
                    SetSelectedPageModel("自定义", newFileName);
                    cbbKinds.SelectedIndexChanged += cbbKinds_SelectedIndexChanged;
                    cbbModels.SelectedIndexChanged += cbbModels_SelectedIndexChanged;
                    // With the handlers reattached, the selected model is applied once. _initing
                    // is false here, so the background is rebuilt.
                    cbbModels_SelectedIndexChanged(null, null);
                }
                catch (Exception)
                {
                }

            }
            // Focus returns to the owner and the dialog is disposed, whether or not it was
            // confirmed.
            form.Activate();
            frmDIY.Dispose();
        }

        public void InitAuto()
        {
            // Reapplies the checkbox's current state to the area, as if it had just been toggled.
            cbAutoSize_CheckedChanged(null, null);
        }

        public void InitDirection(ProjectVO projectVO)
        {
            // Runs both orientation handlers; the one whose button is checked writes its
            // orientation to the area, unless _initing is raised.
            tsbVertical_CheckedChanged(null, null);
            tsbHorizontal_CheckedChanged(null, null);
        }

        public void SetKindModel()
        {
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer container; the Dispose(bool) override disposes it.
        /// </summary>
        private IContainer components = null;

        private Vellevia.Forms.ToggleButton toggleButton;
        private System.Windows.Forms.Panel toolbarContainer1;
        /// <summary>
        /// Holds PageModelData items once a kind has been selected. The designer's size strings are
        /// only placeholders, and the handlers cast selections with as, which yields null for those
        /// strings.
        /// </summary>
        public System.Windows.Forms.ComboBox cbbModels;
        /// <summary>
        /// Designer range 6 to 1200 with one decimal place. UpdateInfoByDrawArea replaces the range
        /// per printer series.
        /// </summary>
        public System.Windows.Forms.NumericUpDown nudWidth;
        /// <summary>
        /// Holds LabelKindVO items after UpdateInfoByDrawArea, which replaces the designer's
        /// placeholder string.
        /// </summary>
        public System.Windows.Forms.ComboBox cbbKinds;
        public System.Windows.Forms.CheckBox cbAutoSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton tsbRead;
        private System.Windows.Forms.ToolStripButton tsbdiy;
        private System.Windows.Forms.ToolStrip toolStrip2;
        public System.Windows.Forms.ToolStripButton tsbHorizontal;
        public System.Windows.Forms.ToolStripButton tsbVertical;
        /// <summary>
        /// Visible only for SpPrint, where it sets the tape width.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.Label lblHeightIcon;
        /// <summary>
        /// Visible only for SpPrint. It edits the model's vertical spacing.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numVSpace;

        protected override void Dispose(bool disposing)
        {
            // Frees the designer components, then lets the base class release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each initial Value or Checked is assigned before its event handler is
        /// attached, so building the control never runs handlers that dereference DrawArea while it
        /// is still null.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolbarContainer1 = new System.Windows.Forms.Panel();
            this.lblHeightIcon = new System.Windows.Forms.Label();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbHorizontal = new System.Windows.Forms.ToolStripButton();
            this.tsbVertical = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbRead = new System.Windows.Forms.ToolStripButton();
            this.tsbdiy = new System.Windows.Forms.ToolStripButton();
            this.cbAutoSize = new System.Windows.Forms.CheckBox();
            this.cbbModels = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbbKinds = new System.Windows.Forms.ComboBox();
            this.toggleButton = new Vellevia.Forms.ToggleButton();
            this.numVSpace = new System.Windows.Forms.NumericUpDown();
            this.toolbarContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarContainer1
            // 
            this.toolbarContainer1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.toolbarContainer1.Controls.Add(this.numVSpace);
            this.toolbarContainer1.Controls.Add(this.lblHeightIcon);
            this.toolbarContainer1.Controls.Add(this.numHeight);
            this.toolbarContainer1.Controls.Add(this.nudWidth);
            this.toolbarContainer1.Controls.Add(this.toolStrip2);
            this.toolbarContainer1.Controls.Add(this.toolStrip1);
            this.toolbarContainer1.Controls.Add(this.cbAutoSize);
            this.toolbarContainer1.Controls.Add(this.cbbModels);
            this.toolbarContainer1.Controls.Add(this.label1);
            this.toolbarContainer1.Controls.Add(this.cbbKinds);
            this.toolbarContainer1.Location = new System.Drawing.Point(62, 0);
            this.toolbarContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.toolbarContainer1.Name = "toolbarContainer1";
            this.toolbarContainer1.Size = new System.Drawing.Size(193, 94);
            this.toolbarContainer1.TabIndex = 5;
            // 
            // lblHeightIcon
            // 
            this.lblHeightIcon.Image = Resources._20x20_material_列宽;
            this.lblHeightIcon.Location = new System.Drawing.Point(112, 62);
            this.lblHeightIcon.Name = "lblHeightIcon";
            this.lblHeightIcon.Size = new System.Drawing.Size(20, 20);
            this.lblHeightIcon.TabIndex = 8;
            // 
            // numHeight
            // 
            this.numHeight.DecimalPlaces = 1;
            this.numHeight.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numHeight.Location = new System.Drawing.Point(138, 63);
            this.numHeight.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            this.numHeight.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(51, 21);
            this.numHeight.TabIndex = 7;
            this.numHeight.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numHeight.ValueChanged += new System.EventHandler(this.numHeight_ValueChanged);
            // 
            // nudWidth
            // 
            this.nudWidth.DecimalPlaces = 1;
            this.nudWidth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudWidth.Location = new System.Drawing.Point(25, 32);
            this.nudWidth.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
            this.nudWidth.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(87, 23);
            this.nudWidth.TabIndex = 2;
            this.nudWidth.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudWidth.ValueChanged += new System.EventHandler(this.nudWidth_ValueChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.AccessibleName = "toolStrip2";
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHorizontal,
            this.tsbVertical});
            this.toolStrip2.Location = new System.Drawing.Point(113, 2);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(53, 27);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbHorizontal
            // 
            this.tsbHorizontal.AccessibleName = "纸张水平（横向）";
            this.tsbHorizontal.Checked = true;
            this.tsbHorizontal.CheckOnClick = true;
            this.tsbHorizontal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbHorizontal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHorizontal.Image = Resources._20x20_material_横向;
            this.tsbHorizontal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHorizontal.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.tsbHorizontal.Name = "tsbHorizontal";
            this.tsbHorizontal.Size = new System.Drawing.Size(24, 24);
            this.tsbHorizontal.Text = "纸张水平（横向）";
            this.tsbHorizontal.CheckedChanged += new System.EventHandler(this.tsbHorizontal_CheckedChanged);
            // 
            // tsbVertical
            // 
            this.tsbVertical.AccessibleName = "纸张垂直（纵向）";
            this.tsbVertical.CheckOnClick = true;
            this.tsbVertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVertical.Image = Resources._20x20_material_纵向;
            this.tsbVertical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVertical.Name = "tsbVertical";
            this.tsbVertical.Size = new System.Drawing.Size(24, 24);
            this.tsbVertical.Text = "纸张垂直（纵向）";
            this.tsbVertical.CheckedChanged += new System.EventHandler(this.tsbVertical_CheckedChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AccessibleName = "toolStrip1";
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRead,
            this.tsbdiy});
            this.toolStrip1.Location = new System.Drawing.Point(167, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(51, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbRead
            // 
            this.tsbRead.AccessibleName = "读取";
            this.tsbRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRead.Image = Resources._20x20_刷新;
            this.tsbRead.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRead.Name = "tsbRead";
            this.tsbRead.Size = new System.Drawing.Size(24, 24);
            this.tsbRead.Text = "读取";
            this.tsbRead.Click += new System.EventHandler(this.tsbRead_Click);
            // 
            // tsbdiy
            // 
            this.tsbdiy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbdiy.Image = Resources.自定义编辑2icon_01;
            this.tsbdiy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbdiy.Name = "tsbdiy";
            this.tsbdiy.Size = new System.Drawing.Size(24, 24);
            this.tsbdiy.Text = "DIY";
            this.tsbdiy.Click += new System.EventHandler(this.tsbdiy_Click);
            // 
            // cbAutoSize
            // 
            this.cbAutoSize.AccessibleName = "自动";
            this.cbAutoSize.AutoSize = true;
            this.cbAutoSize.Location = new System.Drawing.Point(115, 36);
            this.cbAutoSize.Name = "cbAutoSize";
            this.cbAutoSize.Size = new System.Drawing.Size(48, 16);
            this.cbAutoSize.TabIndex = 3;
            this.cbAutoSize.Text = "自动";
            this.cbAutoSize.UseVisualStyleBackColor = true;
            this.cbAutoSize.CheckedChanged += new System.EventHandler(this.cbAutoSize_CheckedChanged);
            // 
            // cbbModels
            // 
            this.cbbModels.BackColor = System.Drawing.SystemColors.Window;
            this.cbbModels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbModels.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbModels.FormattingEnabled = true;
            this.cbbModels.Items.AddRange(new object[] {
            "6mm",
            "9mm",
            "12mm",
            "18mm",
            "24mm"});
            this.cbbModels.Location = new System.Drawing.Point(5, 62);
            this.cbbModels.Name = "cbbModels";
            this.cbbModels.Size = new System.Drawing.Size(107, 20);
            this.cbbModels.TabIndex = 4;
            this.cbbModels.SelectedIndexChanged += new System.EventHandler(this.cbbModels_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Image = Resources._20x20_material_列宽;
            this.label1.Location = new System.Drawing.Point(2, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 20);
            this.label1.TabIndex = 6;
            // 
            // cbbKinds
            // 
            this.cbbKinds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbKinds.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbKinds.FormattingEnabled = true;
            this.cbbKinds.Items.AddRange(new object[] {
            "标签带"});
            this.cbbKinds.Location = new System.Drawing.Point(3, 3);
            this.cbbKinds.Name = "cbbKinds";
            this.cbbKinds.Size = new System.Drawing.Size(109, 20);
            this.cbbKinds.TabIndex = 0;
            this.cbbKinds.SelectedIndexChanged += new System.EventHandler(this.cbbKinds_SelectedIndexChanged);
            // 
            // toggleButton
            // 
            this.toggleButton.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackColorOff = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackColorOn = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toggleButton.BackgroundImageOff = null;
            this.toggleButton.BackgroundImageOn = null;
            this.toggleButton.Checked = true;
            this.toggleButton.FlatAppearance.BorderSize = 0;
            this.toggleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.toggleButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleButton.Location = new System.Drawing.Point(0, 0);
            this.toggleButton.Margin = new System.Windows.Forms.Padding(0);
            this.toggleButton.Name = "toggleButton";
            this.toggleButton.Size = new System.Drawing.Size(62, 94);
            this.toggleButton.TabIndex = 4;
            this.toggleButton.TipText = null;
            this.toggleButton.UseVisualStyleBackColor = false;
            this.toggleButton.Click += new System.EventHandler(this.toggleButton_Click);
            this.toggleButton.Paint += new System.Windows.Forms.PaintEventHandler(this.toggleButton_Paint);
            // 
            // numVSpace
            // 
            this.numVSpace.DecimalPlaces = 1;
            this.numVSpace.Location = new System.Drawing.Point(167, 30);
            this.numVSpace.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            this.numVSpace.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numVSpace.Name = "numVSpace";
            this.numVSpace.Size = new System.Drawing.Size(26, 21);
            this.numVSpace.TabIndex = 9;
            this.numVSpace.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numVSpace.ValueChanged += new System.EventHandler(this.numVSpace_ValueChanged);
            // 
            // PaintToolbarGroupPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.toolbarContainer1);
            this.Controls.Add(this.toggleButton);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PaintToolbarGroupPage";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(290, 107);
            this.Load += new System.EventHandler(this.PaintToolbarGroup_Load);
            this.toolbarContainer1.ResumeLayout(false);
            this.toolbarContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVSpace)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
