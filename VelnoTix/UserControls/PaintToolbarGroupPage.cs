/*
 * A collapsible toolbar panel that binds to one DrawArea canvas and edits its label material: kind
 * and model combo boxes, page length, auto length, print orientation, a read-from-printer button
 * and a DIY template editor. Assigning DrawArea hooks the canvas events and calls
 * UpdateInfoByDrawArea, which reloads the lists while _initing is set so that the change handlers
 * do not write back. User changes go through those handlers into DrawArea.PageModel, the page
 * background model and CurrentPageVO, followed by a background refresh and repaint. Before a
 * background is built, AdjustMarginPadding rewrites the model's padding JSON from static ID tables
 * and the connected device type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System.IO;
using Newtonsoft.Json;
using VelnoTix.Utils;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.DialogForms;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using System.Drawing.Drawing2D;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using VelnoTix.Properties;

namespace VelnoTix.UserControls
{
    public class PaintToolbarGroupPage : UserControl, IDisposable
    {
        /// <summary>
        /// 不再把本页宽度同步到全部页（由各页自行保存）。
        /// </summary>
        public bool SuppressApplyLengthToAllPages { get; set; }

        /// <summary>
        /// 为 true 时不再写回 DrawArea（例如标签页激活时由调用方填下拉框）。
        /// </summary>
        public bool SuppressDrawAreaSync { get; set; }
        /// <summary>
        /// Control widths for the folded state (toggle button only) and the open state (toolbar
        /// panel shown). Both are measured from the designer layout in the constructor and applied
        /// by UpdateWidthByToggleState.
        /// </summary>
        private int _foldWidth;
        private int _openWidth;
        /// <summary>
        /// The canvas this toolbar edits. It is assigned only through the DrawArea property, so its
        /// event handlers are attached together with it.
        /// </summary>
        DrawArea _drawArea = null;
        /// <summary>
        /// Kinds loaded by UpdateInfoByDrawArea, with device kinds first and template kinds
        /// appended. The same objects fill cbbKinds, so edits to their KindName show in the combo
        /// box.
        /// </summary>
        List<LabelKindVO> _labelKinds;

        //G 机型保留自身留白的模型 ID。
        private static readonly System.Collections.Generic.HashSet<string> GKeepOwnMarginIds = new System.Collections.Generic.HashSet<string>()
        {
            "118030", "118031", "118074", "118075", "118076",
            "118284", "118285", "118286", "118312", "118313"
        };

        //G 模型：上下左右留白均为 1mm。
        private static readonly System.Collections.Generic.HashSet<string> GWrapIds = new System.Collections.Generic.HashSet<string>()
        {
            "118116"
        };

        //G 模型：固定上下留白 1mm。
        private static readonly System.Collections.Generic.HashSet<string> GFixedMarginIds = new System.Collections.Generic.HashSet<string>()
        {
            "118064", "118163"
        };

        //全机型材料留白（左、上、右、下），任意机型出现该模型均生效。
        private static readonly System.Collections.Generic.Dictionary<string, float[]> MaterialMarginMap = BuildMaterialMarginMap();

        /// <summary>
        /// Every ID named in one AddMaterialMargin call maps to the same array instance. The map is
        /// built once by the static initializer. A zero entry tells ApplyMaterialMargin to leave
        /// that side of the padding as it is.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, float[]> BuildMaterialMarginMap()
        {
            var map = new System.Collections.Generic.Dictionary<string, float[]>();
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 28f }, "7019", "7087");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 22f }, "7088");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 39f }, "7089");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 26f }, "7090");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 29f }, "7389", "7390");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 109f }, "7392");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 53f }, "7463", "7464", "7465");
            AddMaterialMargin(map, new float[] { 2f, 2f, 77f, 2f }, "11041");
            AddMaterialMargin(map, new float[] { 2f, 2f, 116f, 2f }, "11042");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 23f }, "11043");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 28f }, "11044");
            AddMaterialMargin(map, new float[] { 9f, 2f, 9f, 2f }, "7077");
            AddMaterialMargin(map, new float[] { 10f, 2f, 10f, 2f }, "7388");
            AddMaterialMargin(map, new float[] { 1f, 9f, 1f, 9f }, "7158", "7159");
            AddMaterialMargin(map, new float[] { 0f, 13f, 0f, 1.5f }, "7278", "7279", "7284", "7170", "7171", "7176");
            AddMaterialMargin(map, new float[] { 0f, 8f, 0f, 1f }, "7280", "7281", "7172", "7173");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 30f }, "118030", "118284");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 9f }, "118312");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 15f }, "118313");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 27f }, "118031", "118074");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 23f }, "118075", "118076");
            AddMaterialMargin(map, new float[] { 2f, 2f, 2f, 37f }, "118285", "118286");
            AddMaterialMargin(map, new float[] { 7f, 0f, 7f, 0f }, "118104");
            AddMaterialMargin(map, new float[] { 2f, 0f, 13f, 0f }, "118150");
            AddMaterialMargin(map, new float[] { 11f, 0f, 11f, 0f },
                "118063", "118064", "118163", "118164", "118165",
                "118084", "118085", "118086", "118087", "118088", "118089",
                "118090", "118091", "118092", "118093",
                "11832769", "11832770", "11832771", "11832772", "11832773",
                "118264", "118306");
            AddMaterialMargin(map, new float[] { 10f, 0f, 10f, 0f }, "118290", "118291");
            AddMaterialMargin(map, new float[] { 2f, 0f, 2f, 0f }, "118281", "118292", "118293");
            // 118150 was already added above with {2, 0, 13, 0}. AddMaterialMargin writes by key,
            // so this later call wins and the map holds {13, 1.5, 1, 1.5} for that ID.
            AddMaterialMargin(map, new float[] { 13f, 1.5f, 1f, 1.5f }, "118150");
            return map;
        }

        /// <summary>
        /// Writes through the indexer rather than Add, so a repeated ID replaces its earlier entry
        /// instead of throwing ArgumentException.
        /// </summary>
        private static void AddMaterialMargin(System.Collections.Generic.Dictionary<string, float[]> map, float[] margin, params string[] ids)
        {
            foreach (var id in ids) map[id] = margin;
        }

        /// <summary>
        /// 应用 MaterialMarginMap 的全局留白；命中时返回 true。
        /// </summary>
        private static bool ApplyMaterialMargin(GeneralModel model, string id, float printableWidth, bool acrossTapeWidth)
        {
            float[] margin;
            // A null or empty ID, or one not in the table, returns false, so this step does not
            // raise the caller's modified flag.
            if (string.IsNullOrEmpty(id) || !MaterialMarginMap.TryGetValue(id, out margin)) return false;

            // pageLen is the model side that runs across the print head, chosen the same way as in
            // RaiseToPrintableWidth.
            var pageLen = acrossTapeWidth ? model.TapeWidth : model.TapeLength;
            // rsBinding is the centring inset needed when that side is longer than the printable
            // width, and 0 otherwise. Example: acrossTapeWidth true, TapeWidth 80 and
            // printableWidth 70 give (80 - 70) / 2 = 5. With printableWidth 0, which is the case
            // with no device or no limit, it stays 0.
            var rsBinding = (printableWidth > 0 && pageLen > printableWidth)
                ? (pageLen - printableWidth) / 2f : 0f;
            // The inset goes to top and bottom when the head runs across TapeWidth, and to left
            // and right otherwise. The other pair gets 0.
            var rsTop = acrossTapeWidth ? rsBinding : 0f;
            var rsLeft = acrossTapeWidth ? 0f : rsBinding;

            // Nonzero table entries are raised to at least the centring inset. Example: ID 7088
            // {2, 2, 2, 22} with rsTop 5 gives Left 2, Top max(2, 5) = 5, Right 2 and Bottom
            // max(22, 5) = 22.
            if (margin[0] != 0f) model.Padding.Left = Math.Max(margin[0], rsLeft);
            if (margin[1] != 0f) model.Padding.Top = Math.Max(margin[1], rsTop);
            if (margin[2] != 0f) model.Padding.Right = Math.Max(margin[2], rsLeft);
            if (margin[3] != 0f) model.Padding.Bottom = Math.Max(margin[3], rsTop);
            return true;
        }

        private void UpdateDiyThumbnailImageKey(PageModelData pageModel, string backgroundImg)
        {
            if (pageModel == null || string.IsNullOrEmpty(backgroundImg)) return;
            // A null model or an empty image name leaves ImageKey as it was. One specific
            // background name is swapped for a different key, matched case-insensitively. Every
            // other name is used as the key unchanged.
            pageModel.ImageKey = "5327.png".Equals(backgroundImg, StringComparison.OrdinalIgnoreCase)
                ? "t5327.png"
                : backgroundImg;
        }

        public DrawArea DrawArea
        {
            get { return _drawArea; }
            set
            {
                // Handlers are detached when the area is cleared to null. The check on the old
                // value skips detaching when nothing was attached.
                if (value == null && _drawArea != null)
                {
                    _drawArea.ItemsChanged -= DrawArea_ItemsChanged;
                    _drawArea.PageBackgroundModified -= DrawArea_PageBackgroundModified;
                    _drawArea.DrawAreaInitialized -= DrawArea_DrawAreaInitialized;
                }

                _drawArea = value;
                // The whole toolbar stays disabled while no canvas is bound.
                Enabled = value != null;
                if (value != null)
                {
                    _drawArea.ItemsChanged += DrawArea_ItemsChanged;
                    _drawArea.PageBackgroundModified += DrawArea_PageBackgroundModified;
                    _drawArea.DrawAreaInitialized += DrawArea_DrawAreaInitialized;

                    // Reloads kinds, models and length controls from the new canvas.
                    // UpdateInfoByDrawArea explains why its handlers stay silent during that
                    // reload.
                    UpdateInfoByDrawArea();
                }
            }
        }

        /// <summary>
        /// Reads the checkbox itself, not DrawArea.PageAutoSize, and the two can differ. For
        /// example, the non-adjustable branch of cbbModels_SelectedIndexChanged forces PageAutoSize
        /// to false whatever the box shows.
        /// </summary>
        public bool AutoSizeFlag
        {
            get { return cbAutoSize.Checked; }
        }

        #region 视图
        /// <summary>
        /// Caption drawn on the toggle button and used as its tooltip. It is passed through
        /// MultiLanguage at paint time.
        /// </summary>
        private string _title = "材料";
        /// <summary>
        /// Set while this control fills its own widgets from the canvas. The orientation, model,
        /// width, height and spacing handlers return early while it is set, so those programmatic
        /// updates do not write back into the canvas.
        /// </summary>
        private bool _initing = false;
        /// <summary>
        /// Re-entrancy guard for AdjustPageBackground.
        /// </summary>
        private bool _adjustingPageBackground = false;
        /// <summary>
        /// Image drawn stretched over the toggle button by its Paint handler.
        /// </summary>
        private Image _toggleButtonImage = Resources._62x94_材料;

        public PaintToolbarGroupPage()
        {
            InitializeComponent();
            this.toggleButton.OnToggled += ToggleButton_OnToggled;
            // Example from the designer layout: the toggle button at x 0 and 62 wide gives a
            // folded width of 61. The panel at x 62, 193 wide, with no right margin gives an open
            // width of 255. Both are measured here, before the Load handler runs ControlDpiHelper.
            this._foldWidth = this.toggleButton.Left + this.toggleButton.Width - 1;
            this._openWidth = this.toolbarContainer1.Left + this.toolbarContainer1.Width + this.toolbarContainer1.Margin.Right;
            this.toolStrip1.Renderer = RendererHelper.ToolStripBorderRenderer;
            this.toolStrip2.Renderer = RendererHelper.ToolStripBorderRenderer;
            // Stays disabled until a non-null DrawArea is assigned.
            this.Enabled = false;
            HidePageHeightControls();
        }

        /// <summary>
        /// 页宽（上下尺寸）数字框及图标隐藏，统一使用页宽控制。
        /// </summary>
        private void HidePageHeightControls()
        {
            // This method is also run in the finally block of UpdateInfoByDrawArea, so a reload
            // leaves these controls hidden.
            numHeight.Visible = false;
            lblHeightIcon.Visible = false;
            numVSpace.Visible = false;
        }

        /// <summary>
        /// This explicit interface implementation is reached through an IDisposable reference. All
        /// it does is detach the toggle handler; the components container is released by the
        /// Dispose(bool) override further down.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.toggleButton.OnToggled -= ToggleButton_OnToggled;
        }

        private void PaintToolbarGroup_Load(object sender, EventArgs e)
        {
            // Applies the width for the toggle's initial state. The designer leaves the toggle
            // checked, so the control starts open.
            UpdateWidthByToggleState();
            // ControlDpiHelper receives the child controls and the instance fields found by
            // reflection, public and non-public. That set includes the designer fields such as the
            // combo boxes and number boxes.
            ControlDpiHelper dpiHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
            dpiHelper.EditControl();
        }
        private void DrawArea_DrawAreaInitialized(object sender, EventArgs e)
        {
            // With adjustable material and auto length on, the box takes the drawn objects' extent
            // plus the right padding. Example: extent 30, Padding.Right 2 and range 6..1200 give
            // 32. Unlike AdjustPageBackground, no extra 1 is added here.
            if (CheckMaterial() && DrawArea.PageAutoSize)
            {
                decimal dLength = (decimal)DrawArea.GetByDrawObjectsBoundsLength();
                if (dLength < nudWidth.Minimum) dLength = (int)nudWidth.Minimum;
                if (dLength > nudWidth.Maximum) dLength = (int)nudWidth.Maximum;
                // Clamped again after adding the padding, since the sum can pass Maximum.
                nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, dLength + (decimal)DrawArea.PageBackground.Padding.Right));
            }
            else if (DrawArea?.PageBackground?.Model != null)
            {
                // Otherwise the box mirrors the model's TapeLength, clamped to the current range.
                nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, (decimal)DrawArea.PageBackground.Model.TapeLength));
            }
        }

        /// <summary>
        /// Both canvas events lead to AdjustPageBackground, which recomputes the auto length and
        /// re-syncs the orientation buttons.
        /// </summary>
        private void DrawArea_PageBackgroundModified(object sender, EventArgs e)
        {
            AdjustPageBackground();
        }

        private void DrawArea_ItemsChanged(object sender, EventArgs e)
        {
            AdjustPageBackground();
        }

        private void ToggleButton_OnToggled(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
        }

        private void toolbarContainer_Paint(object sender, PaintEventArgs e)
        {
            // DrawBorder takes the left, top, right and bottom edges in turn. Only the right edge
            // gets width 1, which draws one divider line down the panel's right side.
            ControlPaint.DrawBorder(e.Graphics, this.toolbarContainer1.ClientRectangle, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid,
            Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid);
        }

        private void toggleButton_Click(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
            this.toggleButton.Invalidate();
        }

        private void toggleButton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                System.Drawing.Graphics g = e.Graphics;
                System.Drawing.Color toggleTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL;
                System.Drawing.Color toggleBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL;
                Rectangle rc = this.toggleButton.ClientRectangle;
                // A checked button uses the NORMAL colour set and an unchecked one uses the
                // CHECKED set. Each set has an OVER variant while the cursor is inside and a DOWN
                // variant while the left mouse button is also held.
                if (this.toggleButton.Checked)
                {
                    // The hit test converts rc through this control, not through the toggle
                    // button. The button sits at 0,0 in this control, so both give the same screen
                    // rectangle.
                    if (!this.RectangleToScreen(rc).Contains(System.Windows.Forms.Cursor.Position))
                    {
                        toggleTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL;
                        toggleBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL;
                    }
                    else
                    {
                        if (MouseButtons == MouseButtons.Left)
                        {
                            toggleTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_DOWN;
                            toggleBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_DOWN;
                        }
                        else
                        {
                            toggleTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_OVER;
                            toggleBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_OVER;
                        }
                    }
                }
                else
                {
                    if (!this.RectangleToScreen(rc).Contains(System.Windows.Forms.Cursor.Position))
                    {
                        toggleTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED;
                        toggleBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED;
                    }
                    else
                    {
                        if (MouseButtons == MouseButtons.Left)
                        {
                            toggleTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_DOWN;
                            toggleBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_DOWN;
                        }
                        else
                        {
                            toggleTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_OVER;
                            toggleBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_OVER;
                        }
                    }
                }
                // The background is a vertical gradient between the chosen top and bottom colours.
                // The resource image is then drawn stretched over the whole button.
                using (System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(rc, toggleTop, toggleBottom, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(b, rc);
                }
                if (this._toggleButtonImage != null)
                {
                    g.DrawImage(this._toggleButtonImage, rc);
                }
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                using (System.Drawing.Font f = new System.Drawing.Font("宋体", 10, FontStyle.Regular))
                {
                    using (SolidBrush b = new SolidBrush(ColorTranslator.FromHtml("#333333")))
                    {
                        // The caption sits in a 22-pixel strip along the bottom edge, centred
                        // horizontally.
                        var rect = new RectangleF(0, this.toggleButton.Height - 22, this.toggleButton.Width, 22);
                        var sf = new StringFormat()
                        {
                            Alignment = StringAlignment.Center,
                        };

                        g.DrawString(MultiLanguage.GetContorlText(this._title), f, b, rect, sf);
                        sf.Dispose();
                    }
                }
                // Only the left and right edges get a 1-pixel border.
                ControlPaint.DrawBorder(g, rc, Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid,
                    Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid);
                // The tooltip is reset on each paint, so a language change shows after the next
                // repaint.
                this.toggleButton.TipText = MultiLanguage.GetContorlText(this._title);
            }
            catch { }
        }

        private void tsbHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button that became checked acts. Clearing its partner below raises the
            // partner's CheckedChanged, but that handler fails its Checked test and does nothing.
            // Nothing is written while _initing or SuppressDrawAreaSync is set, or while no canvas
            // is bound.
            if (tsbHorizontal.Checked && !_initing && !SuppressDrawAreaSync && DrawArea != null)
            {
                tsbVertical.Checked = false;
                DrawArea.PageBackground.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
                DrawArea.RefreshPageBackground();
                this.DrawArea.Invalidate();
                // The side form's preview is refreshed last, after the background has been rebuilt
                // with the new orientation.
                RightSideToolForm.Instance?.RefreshExcelPreviewAfterPageSwitch();
            }
        }

        private void tsbVertical_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of tsbHorizontal_CheckedChanged with the roles of the two buttons swapped.
            if (tsbVertical.Checked && !_initing && !SuppressDrawAreaSync && DrawArea != null)
            {
                tsbHorizontal.Checked = false;
                DrawArea.PageBackground.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                DrawArea.RefreshPageBackground();
                this.DrawArea.Invalidate();
                RightSideToolForm.Instance?.RefreshExcelPreviewAfterPageSwitch();
            }
        }

        private void cbbKinds_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Fills cbbModels from the chosen kind and picks the entry that matches the
                // canvas's current model.
                var dLabelKind = this.cbbKinds.SelectedItem as LabelKindVO;
                if (dLabelKind == null || dLabelKind.PageModels == null) return;
                if (DrawArea == null || DrawArea.PageModel == null) return;
                this.cbbModels.Items.Clear();
                foreach (var pModel in dLabelKind.PageModels)
                {
                    if (pModel != null) this.cbbModels.Items.Add(pModel);
                }
                // The match uses EndsWith, so a list ID that ends with the current ID also
                // matches. Example: current ID 30012 matches 30012 and also 130012. The first hit
                // wins, and no hit falls back to index 0.
                int i = dLabelKind.PageModels.FindIndex(g => g.ID.EndsWith(DrawArea.PageModel.ID));
                if (i == -1)
                {
                    i = 0;
                }
                // Setting the index raises cbbModels_SelectedIndexChanged, which applies the model
                // to the canvas unless _initing or SuppressDrawAreaSync is set. If no model was
                // added to the list, index 0 throws and the catch ends the handler.
                this.cbbModels.SelectedIndex = i;
                if (SuppressDrawAreaSync)
                    return;
                // For these two kind names on V5W2 or V5H with an empty canvas, the length is set
                // to 25 after the model has been applied. KindName here is the text that
                // UpdateInfoByDrawArea set from the language key.
                if ((dLabelKind.KindName.Equals("连续标签") || dLabelKind.KindName.Equals("热缩管"))
                    && (MainForm.Instance._currentPrinter == PrinterSeries.V5W2 || MainForm.Instance._currentPrinter == PrinterSeries.V5H))
                {
                    if (DrawArea.items.Count == 0)
                        nudWidth.Value = 25;
                }
            }
            catch { }
        }

        private void cbbModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns at once during initialization, with no canvas, or while SuppressDrawAreaSync
            // is set. UpdateInfoByDrawArea and SetSelectedPageModel rely on this to select items
            // without rewriting the canvas.
            if (_initing) return;
            if (DrawArea == null) return;
            if (SuppressDrawAreaSync)
                return;
            try
            {
                var dLabelKind = this.cbbKinds.SelectedItem as LabelKindVO;
                var dPageModelData = this.cbbModels.SelectedItem as PageModelData;
                if (dLabelKind == null || dPageModelData == null) return;
                // When the canvas already uses the selected model, the canvas's JSON is copied
                // into the list item. Padding already rewritten by AdjustMarginPadding, and other
                // edits, are then kept rather than reloaded from the list.
                if (DrawArea.PageModel != null && !string.IsNullOrEmpty(dPageModelData.ID) && !string.IsNullOrEmpty(DrawArea.PageModel.ID) && !string.IsNullOrEmpty(DrawArea.PageModel.ModelJson) && dPageModelData.ID == DrawArea.PageModel.ID)
                {
                    dPageModelData.ModelJson = DrawArea.PageModel.ModelJson;
                }
                // When the canvas has objects, the current background's VCount is carried into the
                // new model's JSON. The model type is resolved from ModelClass in the
                // Vellevia.LibCore assembly.
                if (DrawArea.items.Count > 0)
                {
                    System.Type t = System.Type.GetType(dPageModelData.ModelClass + ",Vellevia.LibCore");
                    var obj = JsonConvert.DeserializeObject(dPageModelData.ModelJson, t) as GeneralModel;
                    obj.VCount = DrawArea.PageBackground.Model.VCount;

                    dPageModelData.ModelJson = JsonConvert.SerializeObject(obj);
                }


                DrawArea.LabelKind = dLabelKind;
                // prevColor is read before PageModel changes, so ApplyRibbonColor can map colours
                // from the old ribbon to the new one. That mapping runs only when the active
                // document owns this canvas.
                var prevColor = DrawArea.EffectiveRibbonColor;
                DrawArea.PageModel = dPageModelData;
                var doc = MainForm.Instance.CurrentActivatedPaintDocument;
                if (doc != null && doc.DrawArea == DrawArea)
                    doc.ApplyRibbonColor(prevColor, DrawArea.EffectiveRibbonColor);
                // The padding rules run on the newly assigned model JSON before
                // BuildPageBackground reads it, so the built background already has the adjusted
                // margins.
                AdjustGMarginPadding();
                DrawArea.BuildPageBackground(false);
                // Every page of the active project takes this page's length. This is skipped while
                // suppressed during a reload and on V5Plus, where pages keep their own lengths. A
                // missing CurrentPageVO writes 0.
                if (!SuppressApplyLengthToAllPages && MainForm.Instance._currentPrinter != PrinterSeries.V5Plus
                    && MainForm.Instance.CurrentActivatedPaintDocument?.ProjectVO?.Pages != null)
                {
                    foreach (var page in MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages)
                    {
                        page.PageLength = DrawArea.CurrentPageVO?.PageLength ?? 0;
                    }
                }
                if (CheckMaterial())
                {
                    PrinterSeries ps = DrawArea.PrinterSerie.PrinterSerie;
                    // The length comes from the page's own length when it is positive, otherwise
                    // from the model's TapeLength, and is then clamped to the box range. Example:
                    // PageLength 0, TapeLength 50 and range 6..1200 give 50. PageLength 1500 with
                    // range 6..1000 gives 1000, which is then written back to the page.
                    decimal lenValue = (DrawArea.CurrentPageVO?.PageLength > 0)
                        ? (decimal)DrawArea.CurrentPageVO.PageLength
                        : (decimal)DrawArea.PageBackground.Model.TapeLength;
                    // Assigning a different value raises nudWidth_ValueChanged, which writes the
                    // rounded length into TapeLength and PageLength.
                    nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, lenValue));
                    // T70 also loads the height box from the model's Height.
                    if (ps == PrinterSeries.T70)
                    {
                        numHeight.Value = (decimal)DrawArea.PageBackground.Model.Height;
                    }
                    if (DrawArea.CurrentPageVO != null) DrawArea.CurrentPageVO.PageLength = (float)nudWidth.Value;
                    // Auto length becomes available and the canvas follows the checkbox. The
                    // length box can be edited only while auto length is off.
                    cbAutoSize.Enabled = true;
                    nudWidth.Enabled = !cbAutoSize.Checked;
                    DrawArea.PageAutoSize = cbAutoSize.Checked;
                }
                else
                {
                    // For material that cannot be adjusted, both controls are disabled and auto
                    // length is forced off on the canvas. The box still shows the clamped length.
                    nudWidth.Enabled = false;
                    cbAutoSize.Enabled = false;
                    DrawArea.PageAutoSize = false;
                    decimal lenValue = (DrawArea.CurrentPageVO?.PageLength > 0)
                        ? (decimal)DrawArea.CurrentPageVO.PageLength
                        : (decimal)DrawArea.PageBackground.Model.TapeLength;
                    nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, lenValue));
                }
                //如果是横向打印的话将打印方向设置横向
                if (tsbHorizontal.Checked)
                {
                    DrawArea.PageBackground.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
                }
                else
                {
                    DrawArea.PageBackground.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                }
                // Orientation is taken from the buttons rather than from the new model, so the
                // user's choice survives a model change. The background is rebuilt after it is
                // set.
                DrawArea.RefreshPageBackground();
                this.DrawArea.Invalidate();
                // The auto length is recomputed from the drawn objects once the new background is
                // in place.
                if (cbAutoSize.Checked && CheckMaterial())
                {
                    AdjustPageBackground();
                }
                DrawArea.AdaptiveDecorativeFramesToPage();
                this.DrawArea.Invalidate();
                // Text toolbar font sizes are reinitialized from a temporary ProjectVO that holds
                // the chosen kind name, model and printer.
                if (MainForm.Instance?.paintToolbarGroupText != null)
                {
                    MainForm.Instance.paintToolbarGroupText.InitFontSize(
                        new ProjectVO { LabelKindName = dLabelKind.KindName, PageModel = dPageModelData, PrinterSerie = DrawArea.PrinterSerie });
                }
                // The length box's enabled state is applied once more at the end.
                UpdateNudWidthState();
                MainForm.Instance?.m_rightsideToolForm?.listViewPagesPreview?.Invalidate();

            }
            catch { }
        }

        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            // Programmatic updates during initialization or suppressed sync are ignored.
            if (_initing || SuppressDrawAreaSync) return;
            try
            {
                if (DrawArea?.PageBackground?.Model == null || DrawArea.CurrentPageVO == null) return;
                // Rounded to one decimal with Math.Round's default banker's rounding: 43.25
                // becomes 43.2 and 43.35 becomes 43.4. The same value goes to the background model
                // and to the current page.
                float len = (float)Math.Round(nudWidth.Value, 1);
                DrawArea.PageBackground.Model.TapeLength = len;
                DrawArea.CurrentPageVO.PageLength = len;
                DrawArea.RefreshPageBackground();
                // Decorative frames are refitted to the new length before the repaint.
                DrawArea.AdaptiveDecorativeFramesToPage();
                DrawArea.Invalidate();
            }
            catch { }
        }

        private void cbAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With no canvas nothing changes, including ShareMemery's IsAuto flag.
                if (DrawArea == null) return;
                // While sync is suppressed, the length box's enabled state follows the checkbox
                // and nothing else happens. The canvas and ShareMemery are left untouched.
                if (SuppressDrawAreaSync)
                {
                    nudWidth.Enabled = CheckMaterial() && !cbAutoSize.Checked;
                    return;
                }
                // For material that cannot be adjusted, the canvas flag is not changed here, but
                // IsAuto below still records the checkbox state.
                if (CheckMaterial())
                {
                    nudWidth.Enabled = !cbAutoSize.Checked;
                    DrawArea.PageAutoSize = cbAutoSize.Checked;

                    if (cbAutoSize.Checked)
                    {
                        // Turning auto length on first clicks the text toolbar's left-align
                        // button, then recomputes the length from the drawn objects.
                        MainForm.Instance?.paintToolbarGroupText?.tsbTextLeft?.PerformClick();
                        AdjustPageBackground();
                        // On V5Plus, each preview item whose tag is a PageVO is visited in turn.
                        // Its tab is selected and all objects are selected. Plain text objects,
                        // not cells, are switched to fit their font size, with bounds fitting and
                        // horizontal centring off. The page that was current is selected again
                        // afterwards.
                        if (MainForm.Instance._currentPrinter == PrinterSeries.V5Plus)
                        {
                            var currentPage = MainForm.Instance.CurrentActivatedPaintDocument?.GetCurrentPage();
                            var lv = MainForm.Instance.m_rightsideToolForm?.listViewPagesPreview;
                            if (lv != null && lv.Items.Count > 0)
                            {
                                foreach (ListViewItem li in lv.Items)
                                {
                                    var page = li.Tag as PageVO;
                                    if (page != null)
                                    {
                                        MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPage(page);
                                        DrawArea.CommandSelectAll();
                                        foreach (var obj in DrawArea.SelectionObjects)
                                        {
                                            var dt = obj as DrawText;
                                            if (dt != null && !dt.IsCell)
                                            {
                                                dt.FitBounds = false;
                                                dt.FitFontSize = true;
                                                dt.IsCenterX = false;
                                            }
                                        }
                                    }
                                }
                                if (currentPage != null)
                                    MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPage(currentPage);
                                // After the page loop, the toolbar is reloaded from the canvas and
                                // the length is recomputed once more.
                                UpdateInfoByDrawArea();
                                AdjustPageBackground();
                                DrawArea.Invalidate();
                            }
                        }
                    }
                }
                // Runs whenever a canvas is bound and sync is not suppressed, for both the checked
                // and the unchecked state.
                ShareMemery.PCUserAction.IsAuto = cbAutoSize.Checked;
            }
            catch { }
        }

        private void tsbRead_Click(object sender, EventArgs e)
        {
            // With no selected device path, a warning is shown and the handler stops before
            // disabling the button.
            if (string.IsNullOrEmpty(MainForm.Instance.DevPath))
            {
                MessageBox.Show(MultiLanguage.GetContorlText("无可用设备！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The button stays disabled and the main form's label-read timer stays paused for the
            // whole retry loop. The finally block restores both even if a read throws.
            tsbRead.Enabled = false;
            MainForm.Instance.PauseLabelReadTimer();
            try
            {
                int elapsed = 0;
                string errorMsg;
                // TryReadMaterialOnce returns null on success, an error text on failure, or an
                // empty string (the busy case). Only the empty result retries, every 250 ms. The
                // elapsed check runs after each attempt, so attempts happen at 0, 250, ..., 5000
                // ms, 21 in total.
                while (true)
                {
                    errorMsg = TryReadMaterialOnce();
                    if (errorMsg != "")
                        break;
                    if (elapsed >= 5000)
                        break;
                    System.Threading.Thread.Sleep(250);
                    elapsed += 250;
                }
                // A device that stays busy for the whole window ends with an empty string, and no
                // message is shown. A null result after success shows nothing either.
                if (!string.IsNullOrEmpty(errorMsg))
                    MessageBox.Show(errorMsg, MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                MainForm.Instance.ResumeLabelReadTimer();
                Application.DoEvents();
                tsbRead.Enabled = true;
            }
        }

        private string TryReadMaterialOnce()
        {
            // Picks one transport by which enabled driver lists the current device path: HID
            // first, then OEM USB, then plain USB, then OEM over a network port. It returns null
            // when no failure was reported, including when no transport matches. It returns an
            // empty string when the HID device is busy, and the reader's error text on failure.
            string strError = "";
            string sType = "";
            string sID = "";
            bool isDieCut = false;
            float dpi = 0;
            // The printer series comes from the active document's canvas, not from this control's
            // DrawArea.
            var printerSeries = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie;
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
            {
                if (frmLibUsbPrintCrt.IsDeviceBusy(MainForm.Instance.DevPath)) return "";
                using (frmLibUsbPrintCrt frmusbprint = new frmLibUsbPrintCrt(MainForm.Instance.DevPath))
                {
                    bool gotMaterial = frmusbprint.GetMatSpecail(printerSeries, out sType, out sID, out isDieCut, out dpi, out strError);  //调用并获取打印机的材料
                    if (gotMaterial)
                    {
                        // A successful read selects the reported kind and model in the combo
                        // boxes. The model handler then applies that model to the canvas.
                        SetSelectedPageModel(sType, sID);
                    }
                    else
                    {
                       return strError;
                    }
                }
            }
            else if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
            {
                using (frmOEMPrintCrt frmoem = new frmOEMPrintCrt(MainForm.Instance.DevPath))
                {
                    // On the OEM USB path, T70S reads colours and applies them to the active
                    // document as the front and background colours.
                    if (printerSeries == Vellevia.LibCore.Utils.PrinterSeries.T70S)
                    {
                        Color colBack = Color.White;
                        Color colFore = Color.Black;
						int custom = 0;
                        if (!frmoem.GetMatColor(printerSeries, ref colBack, ref colFore, ref sType, ref sID, ref custom, ref strError))  //调用并获取打印机的材料
                        {
                            return strError;
                        }
                            MainForm.Instance.CurrentActivatedPaintDocument.SetFrontColor(colFore);
                            MainForm.Instance.CurrentActivatedPaintDocument.SetBackgroundColor(colBack);
                    }
                    // T70Max and T70Max2 read colours plus a padding value. That value is passed
                    // by ref in custom, which starts at 300 on this path. After the model is
                    // selected, the returned value is applied as the document's paper padding.
                    if (printerSeries == PrinterSeries.T70Max || printerSeries == PrinterSeries.T70Max2)
                    {
                        Color colBack = Color.White;
                        Color colFore = Color.Black;
                        int custom = 300;
                        if (!frmoem.GetMatColor(printerSeries, ref colBack, ref colFore, ref sType, ref sID, ref custom, ref strError))  //调用并获取打印机的材料
                        {
							return strError;
                        }
						SetSelectedPageModel(sType, sID);
                            MainForm.Instance.CurrentActivatedPaintDocument.SetFrontColor(colFore);
                            MainForm.Instance.CurrentActivatedPaintDocument.SetBackgroundColor(colBack);
                        MainForm.Instance.CurrentActivatedPaintDocument.SetPaperPadding(custom);
                    }
                    else
                    {
                        bool gotMaterial = frmoem.GetMatSpecail(printerSeries, out sType, out sID, out isDieCut, out strError);  //调用并获取打印机的材料
                        if (gotMaterial)
                        {
                            SetSelectedPageModel(sType, sID);
                        }
                        else
                        {
                            return strError;
                        }
                    }
                }
            }
            else if (UsbCtrlFunc.IsEnabled && UsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
            {
                // On plain USB, T70S reads colours only. Other series read the material and select
                // it.
                using (frmPrintCrt frmusbprint = new frmPrintCrt())
                {
                    frmusbprint.DevPath = MainForm.Instance.DevPath;
                    if (printerSeries == PrinterSeries.T70S)
                    {
                        Color colBack = Color.White;
                        Color colFore = Color.Black;
                        if (!frmusbprint.GetMatColor(printerSeries, out colBack, out colFore, out strError))  //调用并获取打印机的材料
                        {
                            return strError;
                        }
                        MainForm.Instance.CurrentActivatedPaintDocument.SetFrontColor(colFore);
                        MainForm.Instance.CurrentActivatedPaintDocument.SetBackgroundColor(colBack);
                    }
                    else
                    {
                        if (!frmusbprint.GetMatSpecail(printerSeries, out sType, out sID, out isDieCut, out strError))
                        {
                            return strError;
                        }
                        else
                        {
                            SetSelectedPageModel(sType, sID);
                        }
                    }
                }
            }
            else if (OEMUsbCtrlFunc.IsEnabled && ValidationUtil.IsNetPort(MainForm.Instance.DevPath))
            {
                // Over a network port, only T70Max and T70Max2 read anything. Here custom starts
                // at 0, and the printer series is set on CurrentSetting before the read.
                if (printerSeries == PrinterSeries.T70Max || printerSeries == PrinterSeries.T70Max2)
                {
                    using (var frm = new frmOEMPrintCrt(MainForm.Instance.DevPath))
                    {
                        frm.CurrentSetting.CurrentPrinter = printerSeries;

                        Color colBack = Color.White;
                        Color colFore = Color.Black;
                        int custom = 0;
                        if (!frm.GetMatColor(printerSeries, ref colBack, ref colFore, ref sType, ref sID, ref custom, ref strError))
                        {
                            return strError;
                        }
                        SetSelectedPageModel(sType, sID);
                        MainForm.Instance.CurrentActivatedPaintDocument.SetFrontColor(colFore);
                        MainForm.Instance.CurrentActivatedPaintDocument.SetBackgroundColor(colBack);
                        MainForm.Instance.CurrentActivatedPaintDocument.SetPaperPadding(custom);
                    }
                }
            }
            // A nonzero remaining-ribbon value from ShareMemery is shown on the main form's status
            // item; otherwise the item is hidden. This runs after every read path that did not
            // return early.
            if (ShareMemery.PCUserAction.RibSurplus != 0)
            {
                MainForm.Instance.tsbRibSurplus.Text = "色带剩余：" + ShareMemery.PCUserAction.RibSurplus.ToString();
                MainForm.Instance.tsbRibSurplus.Visible = true;

            }
            else
            {
                MainForm.Instance.tsbRibSurplus.Visible = false;
            }

            return null;
        }

        /// <summary>
        /// 用户手输入页宽时保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numHeight_ValueChanged(object sender, EventArgs e)
        {
            if (_initing) return;
            try
            {
                // Writes the value, unrounded, to the model's TapeWidth and to the page's
                // PageWidth. This differs from nudWidth_ValueChanged, which rounds. The designer
                // gives this box 0.5 steps from 2 to 48.
                if (DrawArea?.PageBackground?.Model == null || DrawArea.CurrentPageVO == null) return;
                float len = (float)numHeight.Value;
                DrawArea.PageBackground.Model.TapeWidth = len;
                DrawArea.CurrentPageVO.PageWidth = len;
                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();
            }
            catch { }
        }

        private void numVSpace_ValueChanged(object sender, EventArgs e)
        {
            if (_initing) return;
            try
            {
                if (DrawArea?.PageModel == null) return;
                float em = (float)numVSpace.Value;
                // Parses the JSON as the base GeneralModel whatever ModelClass says. It sets
                // VSpace and stores the re-serialized JSON back on the page model before the
                // refresh.
                var obj = JsonConvert.DeserializeObject<GeneralModel>(DrawArea.PageModel.ModelJson);
                obj.VSpace = em;
                DrawArea.PageModel.ModelJson = JsonConvert.SerializeObject(obj);
                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();
            }
            catch { }
        }


        /// <summary>
        /// 保存DIY信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tsbdiy_Click(object sender, EventArgs e)
        {

            // Opens the DIY dialog on a starting model and saves the result as a .set page file
            // plus an entry in the series' templates.json index. It then selects the saved
            // template.
            var dLabelKind = this.cbbKinds.SelectedItem as LabelKindVO;
            var dPageModelData = this.cbbModels.SelectedItem as PageModelData;
            // When a new DIY is requested but the canvas model already has its own
            // TemplateFilePath, that model is edited in place and no new file is started.
            bool createDiyFile = MainForm.Instance.isNewDIY;
            //新建 DIY：优先用当前页盘标签（已写入独立路径）；否则用种子普通 DIY 兜底
            if (createDiyFile)
            {
                var drawAreaModel = DrawArea?.PageModel;
                if (drawAreaModel != null && !string.IsNullOrEmpty(drawAreaModel.TemplateFilePath))
                {
                    dPageModelData = drawAreaModel;
                    createDiyFile = false;
                }
            }
            // When there is no model, or a new file is still being created, the first model of the
            // first kind seeds the dialog values.
            if (dPageModelData == null || createDiyFile)
            {
                if (cbbKinds.Items.Count > 0)
                {
                    var seedLabelKind = cbbKinds.Items[0] as LabelKindVO;
                    if (seedLabelKind != null && seedLabelKind.PageModels != null && seedLabelKind.PageModels.Count > 0)
                    {
                        dPageModelData = seedLabelKind.PageModels[0];
                    }
                }
            }
            // A null kind selection also stops here, even when a seed model was found.
            if (dPageModelData == null || dLabelKind == null) return;
            // An empty oldIndexPath marks a new template. It also decides the default name and,
            // later, which index entry is replaced.
            string oldIndexPath = dPageModelData.TemplateFilePath ?? "";

            PlateModel ms = null;
            GeneralModel mg = null;
            // ModelClass decides which of ms or mg is filled. The other one stays null, and its
            // branches are skipped throughout the method.
            bool isPlateModel = dPageModelData.ModelClass.Contains("PlateModel");
            if (isPlateModel)
            {
                ms = JsonConvert.DeserializeObject<PlateModel>(dPageModelData.ModelJson);
            }
            else
            {
                mg = JsonConvert.DeserializeObject<GeneralModel>(dPageModelData.ModelJson);
            }

            // isPlate is true only on T50 when the selected kind's text equals the localized kind
            // named in the call. It is passed on to the dialog.
            bool isPlate = cbbKinds.SelectedItem.ToString().Equals(MultiLanguage.GetContorlText("标签")) && MainForm.Instance._currentPrinter == PrinterSeries.T50;

            // 1. 初始化变量（保持安全，防止弹窗异常退出后变量残留）
            string name = "";
            try
            {
                // 使用 DIY 库中当前选中模型的名称，而不是材料库模型名（此时 cbbModels 已切到 DIY）
                name = string.IsNullOrEmpty(oldIndexPath) ? "DIY" : dPageModelData.Name;
                // Characters that are invalid in file names are removed from the candidate name.
                // If anything here throws, the candidate becomes diy.
                char[] invalidChars = Path.GetInvalidFileNameChars();
                foreach (char c in invalidChars) name = name.Replace(c.ToString(), "");
                name = name.Trim();
                // 这里只是生成一个候选文件名，后面用户点击确定后还会再处理文件名冲突
            }
            catch { name = "diy"; }

            // Default label ID. Some series replace it with a generated ID below.
            string lbleid = "30000";

            decimal tapelength = 0;
            decimal tapewidth = 0;
            decimal holewidth = 0;
            decimal holeheight = 0;
            // Dialog defaults used when neither model was parsed: 2 on each padding side, black
            // mark height 3, gap 3 and one column.
            decimal paddingTop = 2;
            decimal paddingBottom = 2;
            decimal paddingLeft =  2;
            decimal paddingRight =  2;
            decimal blackMarkLength = 0;
            decimal blackMarkHigh = 3;
            decimal gap = 3;
            int holeStyle = 0;
            string BackgroundImg = "";
            decimal diyColumnGap = 0;
            int diyColumnCount = 1;
            int diyDirection = 1;
            PaperType papType = PaperType.DieCut;
            string diyStr = "DIY";
            if (isPlateModel && ms != null)
            {
                tapelength = (decimal)ms.TapeLength;
                tapewidth = (decimal)ms.TapeWidth;
                holewidth = (decimal)ms.HoleWidth;
                holeheight = (decimal)ms.HoleHeight;
                paddingTop = (decimal)ms.Padding.Top;
                paddingBottom = (decimal)ms.Padding.Bottom;
                paddingLeft = (decimal)ms.Padding.Left;
                paddingRight = (decimal)ms.Padding.Right;
                papType = ms.PaperType;
                BackgroundImg = ms.BackgroundImg;
                // A stored ColumnCount of 0 is shown as 1.
                diyColumnCount = (int)ms.ColumnCount == 0 ? 1 : (int)ms.ColumnCount;
                diyColumnGap = (decimal)ms.ColumnGap;
                diyDirection = ms.PaperDirection;
                holeStyle = (int)ms.HoleStyle;
                // A hole needs both sizes, so if either is 0 both are passed as 0. Example: 5 by 0
                // becomes 0 by 0.
                if (holewidth == 0 || holeheight == 0)
                {
                    holeheight = 0;
                    holewidth = 0;
                }

            }
            else if (mg != null)
            {
                tapelength = (decimal)mg.TapeLength;
                // When the auto-length checkbox is enabled, which means the material can be
                // adjusted, the dialog starts from the length box rather than the stored
                // TapeLength.
                if (cbAutoSize.Enabled) tapelength = nudWidth.Value;
                tapewidth = (decimal)mg.TapeWidth;
                paddingTop = (decimal)mg.Padding.Top;
                paddingBottom = (decimal)mg.Padding.Bottom;
                paddingLeft = (decimal)mg.Padding.Left;
                paddingRight = (decimal)mg.Padding.Right;
                blackMarkLength = (decimal)mg.BlackMarkLength;
                blackMarkHigh = (decimal)mg.BlackMarkHigh;
                gap = (decimal)mg.DieCutGap;
                BackgroundImg = mg.BackgroundImg;
                diyColumnCount = (int)mg.ColumnCount == 0 ? 1 : (int)mg.ColumnCount;
                diyColumnGap = (decimal)mg.ColumnGap;
                diyDirection = mg.PaperDirection;
                papType = mg.PaperType;   //2022年7月3日 紙張類型

            }


            // The dialog's owner is the containing form, or the main form when this control is not
            // on a form.
            Form fwin = this.FindForm();
            if (fwin == null) fwin = MainForm.Instance;
            NewCreateDIY dlg = null;
            try
            {
                dlg = new NewCreateDIY(name, tapelength, tapewidth, holewidth, holeheight,
                    paddingTop, paddingBottom, paddingLeft, paddingRight, blackMarkHigh, blackMarkLength, papType, holeStyle, gap, lbleid, BackgroundImg, diyColumnGap, diyColumnCount, diyDirection, isPlate);

                // Cancelling a new DIY also discards the document that was created for it.
                // Cancelling an edit simply abandons it.
                if (!(dlg.ShowDialog(fwin) == DialogResult.OK))
                {
                    if (createDiyFile) MainForm.Instance.DiscardDocumentForCancelledNewDiy();
                    return;
                }
            }
            finally
            {
                dlg?.Dispose();
            }
            // The typed name is trimmed, and a null name becomes empty.
            string typedName = (dlg.diyName ?? "").Trim();

            // 3. 重算文件名（因为 dlg 返回了用户输入的新名字）
            string fileName = string.IsNullOrEmpty(oldIndexPath)
                ? diyStr + typedName.Replace(diyStr, "").Trim() // 新建
                : typedName; // 修改

            // 再次清理文件名非法字符
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                // For a new template the name is DIY plus the typed name with DIY removed, so
                // typing DIY Box gives DIYBox. An edit keeps the typed name. Invalid file-name
                // characters are stripped again because the typed text is new input.
                fileName = fileName.Replace(c.ToString(), "");
            }

            string diyIndexPath = "";
            string diyPagePath = "";
            // Only these series get paths. For any other printer both stay empty, the directory
            // step below throws, and the method says so and returns without saving.
            switch (MainForm.Instance._currentPrinter)
            {
                case PrinterSeries.V5L:
                case PrinterSeries.V5LPlus:
                case PrinterSeries.V5LMax:
                    diyIndexPath = Path.Combine(Application.StartupPath, "templates\\DIY\\BP_DPI_200\\templates.json");
                    diyPagePath = Path.Combine(Application.StartupPath, "templates\\DIY\\BP_DPI_200\\custom", fileName + ".set");
                    // The V5L series also resets the model's thumbnail key and BackColor. A later
                    // UpdateDiyThumbnailImageKey call replaces the key whenever a background image
                    // name is set.
                    dPageModelData.ImageKey = "bp05003.png";
                    dPageModelData.BackColor = 0;
                    break;
                case PrinterSeries.T50:
                    diyIndexPath = Path.Combine(Application.StartupPath, "templates\\DIY\\SP\\templates.json");
                    diyPagePath = Path.Combine(Application.StartupPath, "templates\\DIY\\SP\\custom", fileName + ".set");
                    break;
                case PrinterSeries.T50Plus:
                case PrinterSeries.T50Plus600:
                case PrinterSeries.T50od:
                case PrinterSeries.T50Plus80:
                case PrinterSeries.T50Pro:
                case PrinterSeries.T50M:
                    diyIndexPath = Path.Combine(Application.StartupPath, "templates\\DIY\\T50Plus\\templates.json");
                    diyPagePath = Path.Combine(Application.StartupPath, "templates\\DIY\\T50Plus\\custom", fileName + ".set");
                    break;
                case PrinterSeries.T50Plus2:
                    diyIndexPath = Path.Combine(Application.StartupPath, "templates\\DIY\\T50\\templates.json");
                    diyPagePath = Path.Combine(Application.StartupPath, "templates\\DIY\\T50\\custom", fileName + ".set");
                    break;
            }

            // 5. 写文件前准备目录
            try
            {
                string DIY_Folder = Path.GetDirectoryName(diyIndexPath);
                string Dir_Folder = Path.GetDirectoryName(diyPagePath);
                if (!Directory.Exists(DIY_Folder)) Directory.CreateDirectory(DIY_Folder);
                if (!Directory.Exists(Dir_Folder)) Directory.CreateDirectory(Dir_Folder);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 6. 文件名贴标签（用于区分单列/多列）
            string columnLabel = " 单排";
            // One column is tagged 单排, two columns 双排, and more than two 多排. Any earlier tag is
            // stripped before the new one is appended, so saving again does not stack tags.
            // Example: DIYBox 单排 saved with two columns becomes DIYBox 双排.
            if (dlg.diyColumnCount == 2) columnLabel = " 双排";
            else if (dlg.diyColumnCount > 2) columnLabel = " 多排";
            fileName = fileName.Replace("单排", "").Replace("双排", "").Replace("多排", "").Trim();
            fileName = fileName + columnLabel;
            // The page file takes the tagged name too, so a one-column and a two-column template of
            // the same name do not share one file.
            diyPagePath = Path.Combine(Path.GetDirectoryName(diyPagePath), fileName + ".set");
            bool DiyWriteSucceeded = false;

            // --- 核心业务逻辑开始 ---
            try
            {
                // Plate models take the dialog values directly. A user image replaces the
                // background name and brings its base64 data.
                if (isPlateModel && ms != null)
                {
                    // A. 更新内存中的 PageModelData (BasicLabel)
                    ms.TapeLength = (float)dlg.diyLength;
                    ms.TapeWidth = (float)dlg.diyWidth;

                    ms.HoleHeight = (float)dlg.diyHoleHeight;
                    ms.HoleWidth = (float)dlg.diyHoleWidth;
                    ms.HoleStyle = (HoleStyle)dlg.diyHoleStyle;
                    ms.Padding.Top = (float)dlg.diyPaddingTop;
                    ms.Padding.Bottom = (float)dlg.diyPaddingBottom;
                    ms.Padding.Left = (float)dlg.diyPaddingLeft;
                    ms.Padding.Right = (float)dlg.diyPaddingRight;
                    ms.ColumnCount = dlg.diyColumnCount;
                    ms.ColumnGap = (float)dlg.diyColumnGap;
                    ms.BackgroundImg = dlg.diyBackgroundImage;
                    ms.PaperDirection = dlg.diyDirection;
                    // 可打印区域限制在 2mm～56mm 之间，超出时对称调整留白
                    if (ms.PaperDirection == 1)
                    {
                        // With PaperDirection 1 the left and right pair is adjusted. Example:
                        // TapeLength 70 with padding 2 and 2 leaves 66, which is over 56, so both
                        // sides become (70 - 56) / 2 = 7. TapeLength 10 with padding 5 and 4
                        // leaves 1, which is under 2, so both become 4.
                        float minLayout = 56f, minEqual = 2f;
                        float tape = ms.TapeLength - ms.Padding.Left - ms.Padding.Right;
                        if (tape > minLayout) { ms.Padding.Left = ms.Padding.Right = (ms.TapeLength - minLayout) / 2f; }
                        else if (tape < minEqual) { ms.Padding.Left = ms.Padding.Right = (ms.TapeLength - minEqual) / 2f; }
                    }
                    else
                    {
                        // The same rule applied to TapeWidth with the top and bottom pair.
                        float minLayout = 56f, minEqual = 2f;
                        float tape = ms.TapeWidth - ms.Padding.Top - ms.Padding.Bottom;
                        if (tape > minLayout) { ms.Padding.Bottom = ms.Padding.Top = (ms.TapeWidth - minLayout) / 2f; }
                        else if (tape < minEqual) { ms.Padding.Bottom = ms.Padding.Top = (ms.TapeWidth - minEqual) / 2f; }
                    }
                    // 用户图片背景
                    if (dlg.diyUserImage && !string.IsNullOrEmpty(dlg.diyUserImageBase64))
                    {
                        ms.BackgroundImg = dlg.diyBackgroundImage;
                        ms.BackgroundImgBase64 = dlg.diyUserImageBase64;
                    }

                    // The thumbnail key follows the final background name before the model JSON is
                    // stored.
                    UpdateDiyThumbnailImageKey(dPageModelData, ms.BackgroundImg);
                    dPageModelData.ModelJson = JsonConvert.SerializeObject(ms);
                }
                else if (mg != null)
                {
                    // These series draw a fresh label ID from the DIY index. Other series keep
                    // 30000.
                    if (MainForm.Instance._currentPrinter == PrinterSeries.T50Plus80 || MainForm.Instance._currentPrinter == PrinterSeries.T50Plus ||
                        MainForm.Instance._currentPrinter == PrinterSeries.T50Plus600 || MainForm.Instance._currentPrinter == PrinterSeries.T50od ||
                        MainForm.Instance._currentPrinter == PrinterSeries.T50Pro ||
                        MainForm.Instance._currentPrinter == PrinterSeries.T50M ||
                        MainForm.Instance._currentPrinter == PrinterSeries.V5L || MainForm.Instance._currentPrinter == PrinterSeries.V5LPlus ||
                        MainForm.Instance._currentPrinter == PrinterSeries.V5LMax || MainForm.Instance._currentPrinter == PrinterSeries.T50Plus2)//这些机型生成新的 id
                    {
                        // A missing index reads as an empty string, which Json.NET turns into
                        // null, so the ID stays 30000.
                        string jsonstr = File.Exists(diyIndexPath) ? File.ReadAllText(diyIndexPath) : "";
                        List<LabelKindVO> indexKinds = JsonConvert.DeserializeObject<List<LabelKindVO>>(jsonstr);
                        if (indexKinds != null && indexKinds.Count > 0)
                        {
                            List<PageModelData> indexModels = new List<PageModelData>();
                            foreach (var indexKind in indexKinds)
                            {
                                if (indexKind != null && indexKind.PageModels != null)
                                    indexModels.AddRange(indexKind.PageModels);
                            }
                            if (indexModels != null && indexModels.Count > 0)
                            {
                                var usedIds = new HashSet<string>();
                                foreach (var lbl in indexModels)
                                    if (!string.IsNullOrEmpty(lbl.ID)) usedIds.Add(lbl.ID);
                                // Up to 1000 random picks from 30000 to 39999 are tried against
                                // the IDs already in the index. The upper bound of Next is
                                // exclusive.
                                var rnd = new Random();
                                string newId = null;
                                for (int attempt = 0; attempt < 1000; attempt++)
                                {
                                    string c = rnd.Next(30000, 40000).ToString();
                                    if (!usedIds.Contains(c)) { newId = c; break; }
                                }
                                // If every pick collides, the largest numeric ID plus one is used,
                                // and the result is never below 30000. Example: IDs 30001 and
                                // 35000 give 35001. With no numeric IDs the result is 30000.
                                if (newId == null)
                                {
                                    int maxId = 29999;
                                    foreach (var lbl in indexModels)
                                        if (int.TryParse(lbl.ID, out int n) && n > maxId) maxId = n;
                                    newId = (maxId + 1).ToString();
                                }
                                lbleid = newId;
                            }
                            else
                            {
                                lbleid = "30000";
                            }
                        }
                    }
                    // The same ID goes into the model JSON and into the index entry.
                    mg.ID = lbleid;
                    dPageModelData.ID = lbleid;
                    mg.TapeLength = (float)dlg.diyLength;
                    mg.TapeWidth = (float)dlg.diyWidth;
                    // Continuous tape swaps the dialog's length and width and is stored with
                    // vertical orientation.
                    if (dlg.PaperType == PaperType.ContinuousTape)
                    {
                        mg.TapeLength = (float)dlg.diyWidth;
                        mg.TapeWidth = (float)dlg.diyLength;
                        mg.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                    }
                    mg.Padding.Top = (float)dlg.diyPaddingTop;
                    // Black mark sizes and the die-cut gap are cast to int, which drops fractions.
                    // Example: a gap of 2.5 is stored as 2.
                    mg.BlackMarkHigh = (int)dlg.diyBlackMarkHigh;
                    mg.BlackMarkLength = (int)dlg.diyBlackMarkLength;
                    mg.Padding.Bottom = (float)dlg.diyPaddingBottom;
                    mg.Padding.Left = (float)dlg.diyPaddingLeft;
                    mg.Padding.Right = (float)dlg.diyPaddingRight;
                    mg.PaperType = dlg.PaperType;
                    mg.DieCutGap = (int)dlg.diyGap;
                    // On the V5L series the background image name is cleared, with two exceptions.
                    // A user image sets the name and its data. If the dialog kept the old image
                    // name and old base64 data exists, the old image is restored.
                    bool skipBgImg = MainForm.Instance._currentPrinter == PrinterSeries.V5L || MainForm.Instance._currentPrinter == PrinterSeries.V5LPlus ||
                        MainForm.Instance._currentPrinter == PrinterSeries.V5LMax;
                    string oldBgImg = mg.BackgroundImg;
                    string oldBgB64 = mg.BackgroundImgBase64;
                    mg.BackgroundImg = skipBgImg ? "" : dlg.diyBackgroundImage;
                    mg.ColumnCount = dlg.diyColumnCount;
                    mg.ColumnGap = (float)dlg.diyColumnGap;
                    mg.PaperDirection = dlg.diyDirection;
                    if (dlg.diyUserImage && !string.IsNullOrEmpty(dlg.diyUserImageBase64))
                    {
                        mg.BackgroundImg = dlg.diyBackgroundImage;
                        mg.BackgroundImgBase64 = dlg.diyUserImageBase64;
                    }
                    else if (skipBgImg && !string.IsNullOrEmpty(oldBgB64)
                        && !string.IsNullOrEmpty(dlg.diyBackgroundImage)
                        && string.Equals(dlg.diyBackgroundImage, oldBgImg, StringComparison.OrdinalIgnoreCase))
                    {
                        mg.BackgroundImg = oldBgImg;
                        mg.BackgroundImgBase64 = oldBgB64;
                    }
                    // 将色带信息写入当前选中的设备
                    if (MainForm.Instance._currentPrinter == PrinterSeries.T50Plus || MainForm.Instance._currentPrinter == PrinterSeries.T50Plus80 ||
                        MainForm.Instance._currentPrinter == PrinterSeries.T50Plus600 ||
                        MainForm.Instance._currentPrinter == PrinterSeries.T50od ||
                        MainForm.Instance._currentPrinter == PrinterSeries.T50Pro ||
                        MainForm.Instance._currentPrinter == PrinterSeries.T50M)
                    {
                        // When the device uses the HID driver, GetRFIDData encodes the dialog's
                        // sizes, direction, ribbon type, gap and ID. The data is written to the
                        // device only when it comes back non-null.
                        if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
                        {
                            var printCrt = new frmLibUsbPrintCrt(MainForm.Instance.DevPath);
                            // The ribbon type defaults to 1. Pattern ribbons and continuous colour
                            // ribbons map to 5, cleaning tape maps to 2 and continuous tape maps
                            // to 0.
                            int rbnType = 1;
                            switch (dlg.PaperType)
                            {
                                case PaperType.PatternRibbon: rbnType = 5; break;      //圖案色帶
                                case PaperType.CleaningTape: rbnType = 2; break;  //清潔帶 
                                case PaperType.ContinuousColorRibbon: rbnType = 5; break;   //连续式彩色色带
                                case PaperType.ContinuousTape: rbnType = 0; break;      //直接健值量產用的nLBLparam = 0

                            }
                            byte[] data = printCrt.GetRFIDData((int)dlg.diyWidth, (int)dlg.diyLength, dlg.diyDirection, rbnType, (int)dlg.diyGap, 0, lbleid, false);
                            if (data != null)
                                printCrt.SetRFIDData(data);


                        }
                        // LableSn is set for these series even without a HID device, so the SN
                        // match in SetSelectedPageModel uses the new ID.
                        ShareMemery.PCUserAction.LableSn = lbleid;
                    }
                    // When the stored name was cleared on the V5L series, the dialog's image name
                    // still sets the thumbnail key.
                    string imgForList = string.IsNullOrEmpty(mg.BackgroundImg) ? dlg.diyBackgroundImage : mg.BackgroundImg;
                    UpdateDiyThumbnailImageKey(dPageModelData, imgForList);
                    dPageModelData.ModelJson = JsonConvert.SerializeObject(mg);
                    // Continuous tape swapped its sides above, so the length box is set to the
                    // stored TapeLength, kept within the box's range.
                    if (mg.PaperType == PaperType.ContinuousTape)
                        nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, (decimal)mg.TapeLength));
                }

                // B. 更新索引 (templates.json)
                var labelKinds = new List<LabelKindVO>();
                // A missing or unreadable index starts as an empty list. Parse errors are
                // swallowed here so that the save continues.
                if (File.Exists(diyIndexPath))
                {
                    try
                    {
                        labelKinds = JsonConvert.DeserializeObject<List<LabelKindVO>>(File.ReadAllText(diyIndexPath));
                    }
                    catch { }
                }
                if (labelKinds == null) labelKinds = new List<LabelKindVO>();

                // Ensures there is a first kind with a model list to fall back on.
                if (labelKinds.Count == 0)
                    labelKinds.Add(new LabelKindVO { PageModels = new List<PageModelData>() });

                if (labelKinds[0].PageModels == null)
                    labelKinds[0].PageModels = new List<PageModelData>();

                // 关键：在这里把用户输入的名字覆盖到内存对象上
                // 这样 templates.json 里存的就是新名字！
                dPageModelData.Name = fileName;

                // 关键：赋予新的路径
                dPageModelData.TemplateFilePath = diyPagePath;

                // The target kind is the one that already holds the old file, found by path
                // comparison in IsSameDiyFile. A new template has no old path and matches none.
                LabelKindVO targetLabelKind = null;
                for (int i = 0; i < labelKinds.Count && targetLabelKind == null; i++)
                {
                    if (labelKinds[i] == null || labelKinds[i].PageModels == null) continue;
                    if (labelKinds[i].PageModels.Any(g => IsSameDiyFile(g, oldIndexPath))) targetLabelKind = labelKinds[i];
                }

                // Entries with the new name or with the old path are removed from all kinds.
                // Renaming therefore replaces the old entry, and a template with the same name in
                // another kind is dropped.
                for (int i = 0; i < labelKinds.Count; i++)
                {
                    if (labelKinds[i] == null || labelKinds[i].PageModels == null) continue;
                    // 删除同路径或同名旧文件
                    labelKinds[i].PageModels.RemoveAll(g => g != null &&
                        (g.Name == fileName || IsSameDiyFile(g, oldIndexPath)));
                }

                // With no earlier entry, the new model goes into the first kind.
                if (targetLabelKind == null)
                {
                    targetLabelKind = labelKinds[0];
                }

                if (targetLabelKind.PageModels == null)
                    targetLabelKind.PageModels = new List<PageModelData>();

                targetLabelKind.PageModels.Add(dPageModelData);

                // D. 创建 .set 文件
                ProjectVO pageSet = ProjectManager.CreateNewProject(_drawArea?.PrinterSerie, null, dPageModelData, "自定义");

                // E. 写入文件 (DIY页面文件 + 索引文件)
                File.WriteAllText(diyPagePath, JsonConvert.SerializeObject(pageSet));
                // The page file is written before the index. If that first write throws, the index
                // is not written and the save-failed message is shown.
                File.WriteAllText(diyIndexPath, JsonConvert.SerializeObject(labelKinds));
                try
                {
                    // The model handler is detached while UpdateInfoByDrawArea rebuilds the lists
                    // and SetSelectedPageModel picks the saved template. It is then reattached and
                    // called once directly, so the canvas takes the new model in a single pass.
                    cbbModels.SelectedIndexChanged -= cbbModels_SelectedIndexChanged;
                    UpdateInfoByDrawArea();
                    SetSelectedPageModel("自定义", fileName);
                    cbbModels.SelectedIndexChanged += cbbModels_SelectedIndexChanged;
                    // 强制更新画布和 Excel 管理器
                    cbbModels_SelectedIndexChanged(null, null);
                    // 显式刷新画布背景，防止 SelectedIndexChanged 沒有觸發或沒刷新
                    if (_drawArea != null && _drawArea.PageBackground != null && _drawArea.PageModel != null)
                    {
                        // The saved model is then assigned and rebuilt explicitly, whether or not
                        // the handler call above applied it.
                        _drawArea.PageModel = dPageModelData;
                        _drawArea.BuildPageBackground(false);
                        _drawArea.RefreshPageBackground(); // 这一行会重新计算布局和安全区，必须在最后调用
                        _drawArea.AdaptiveDecorativeFramesToPage();
                        _drawArea.Invalidate();
                    }
                }
                catch { }
                DiyWriteSucceeded = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // fwin is activated again whether the save succeeded or failed.
                dlg?.Dispose();
                fwin?.Activate();
            }
        }
        /// <summary>
        /// 跟随打印位置自动设置
        /// </summary>
        private void UpdateNudWidthState()
        {
            try
            {
                // The length box can be edited only for adjustable material with auto length off.
                if (CheckMaterial())
                {
                    nudWidth.Enabled = !cbAutoSize.Checked;
                }
                else
                {
                    nudWidth.Enabled = false;
                }
            }
            catch { }
        }
        #endregion
        #region Function
        /// <summary>
        /// 根据开关状态调整控件宽度
        /// </summary>
        private void UpdateWidthByToggleState()
        {
            // With the designer layout this gives 255 when open and 61 when folded, as measured in
            // the constructor.
            this.Width = this.toggleButton.Checked ? _openWidth : _foldWidth;
        }

        /// <summary>
        /// 按当前设备调整页面模型的留白
        /// </summary>
        private void AdjustGMarginPadding()
        {
            // With no canvas or no model there is nothing to adjust.
            if (DrawArea?.PageModel == null) return;
            AdjustMarginPadding(DrawArea.PageModel);
        }

        /// <summary>
        /// Rewrites pageModel.ModelJson in place with adjusted padding. The method is public and
        /// static, so it also works on models outside this toolbar. Any exception is swallowed and
        /// leaves the JSON unchanged, because the model is only serialized back at the end.
        /// </summary>
        public static void AdjustMarginPadding(PageModelData pageModel)
        {
            try
            {
                if (pageModel == null || string.IsNullOrEmpty(pageModel.ModelJson)) return;
                // ModelClass is resolved in the Vellevia.LibCore assembly. A missing class, or one
                // not derived from GeneralModel, falls back to parsing as GeneralModel.
                System.Type t = string.IsNullOrEmpty(pageModel.ModelClass) ? null : System.Type.GetType(pageModel.ModelClass + ",Vellevia.LibCore");
                var model = t != null && typeof(GeneralModel).IsAssignableFrom(t)
                    ? JsonConvert.DeserializeObject(pageModel.ModelJson, t) as GeneralModel
                    : JsonConvert.DeserializeObject<GeneralModel>(pageModel.ModelJson);
                if (model == null || model.Padding == null) return;

                // Without a device path, devType stays 0, printableWidth stays 0 and neither
                // device rule runs. Only the material table can still change the padding.
                bool hasDevice = !string.IsNullOrEmpty(MainForm.Instance.DevPath);
                int devType = hasDevice ? Vellevia.UsbDev.UsbCtrlFunc.GetDevType(MainForm.Instance.DevPath) : 0;

                float printableWidth = hasDevice ? GetPrintableWidth(devType) : 0;
                bool acrossTapeWidth = IsHeadAcrossTapeWidth(model, devType);
                // modified starts true, so the G-wide branch keeps it true. The other branches set
                // it from their own result.
                bool modified = true;
                if (printableWidth > 0)
                {
                    // Devices with a printable width get their padding raised to centre the head,
                    // and G-wide devices get fixed rules instead. The two branches are exclusive.
                    modified = RaiseToPrintableWidth(model, printableWidth, acrossTapeWidth);
                }
                else if (hasDevice && IsGWideModel(devType))
                {
                    ApplyGWideMargin(model, pageModel.ID);
                }
                else
                {
                    modified = false;
                }
                // Material margins run after either device rule and can override it, using the
                // same centring inset as a floor. Example: ID 118064 on a G-wide device gets top
                // and bottom 1 from ApplyGWideMargin, then left and right 11 from the table. The
                // table's zero top and bottom leave the 1 in place.
                if (ApplyMaterialMargin(model, pageModel.ID, printableWidth, acrossTapeWidth)) modified = true;
                // 设备类型 8001 且为该材料时：留白固定 3.5mm
                if (hasDevice && devType == 8001
                    && model.PaperType == PaperType.PatternRibbon)
                {
                    // For device 8001 with this paper type, the fixed 3.5 goes on left and right
                    // when the head runs across TapeWidth, and on top and bottom otherwise. It
                    // replaces whatever was set above.
                    if (acrossTapeWidth) { model.Padding.Left = 3.5f; model.Padding.Right = 3.5f; }
                    else { model.Padding.Top = 3.5f; model.Padding.Bottom = 3.5f; }
                    modified = true;
                }
                // Unchanged models are not re-serialized, so the stored JSON text stays exactly as
                // it was.
                if (!modified) return;
                pageModel.ModelJson = JsonConvert.SerializeObject(model);
            }
            catch { }
        }

        /// <summary>
        /// 有效打印宽度（mm），0 表示该机型不限制。
        /// </summary>
        private static float GetPrintableWidth(int devType)
        {
            // Example: devType 8293 gives 47 and 8550 gives 80. A type not listed here falls
            // through to the IsT5080 check, and otherwise the result is 0.
            switch (devType)
            {
                case 80:
                case 8001:
                case 8002:
                case 8003:
                    return 70f;
                case 8292:
                case 8293:
                    return 47f;
                case 8336:
                case 8337:
                case 8338:
                case 8339:
                    return 10f;
                case 8550:
                    return 80f;
            }
            if (Vellevia.UsbDev.UsbCtrlFunc.IsT5080(devType)) return 47f;
            return 0f;
        }

        /// <summary>
        /// 色带/打印头横跨材料宽度（TapeWidth）的情况。
        /// G 系机型按长宽比较；其余机型 PaperDirection 不为 1 时横跨。
        /// </summary>
        private static bool IsHeadAcrossTapeWidth(GeneralModel model, int devType)
        {
            // On G devices the head runs across TapeWidth when TapeWidth is no larger than
            // TapeLength: 12 wide by 50 long gives true, and 50 by 12 gives false. Other devices
            // decide by PaperDirection alone.
            if (Vellevia.UsbDev.UsbCtrlFunc.IsG(devType)) return model.TapeWidth <= model.TapeLength;
            return model.PaperDirection != 1;
        }

        /// <summary>
        /// 将色带宽度方向的 Padding 抬高到 printableWidth 让色带对称居中；返回是否有改动。
        /// 既有 Padding 已覆盖有效宽度时不动（手动调过的尊重）。
        /// </summary>
        private static bool RaiseToPrintableWidth(GeneralModel model, float printableWidth, bool acrossTapeWidth)
        {
            float pageLen = acrossTapeWidth ? model.TapeWidth : model.TapeLength;
            // A page side no longer than the printable width needs no inset, and the method
            // returns false.
            if (pageLen <= printableWidth) return false;
            // Example: TapeWidth 80 and printableWidth 70 give rs 5. With top 2 and bottom 6, top
            // becomes 5, bottom stays 6, and the method returns true. Padding is only raised,
            // never lowered.
            float rs = (pageLen - printableWidth) / 2f;
            bool changed = false;
            if (acrossTapeWidth)
            {
                if (model.Padding.Top < rs) { model.Padding.Top = rs; changed = true; }
                if (model.Padding.Bottom < rs) { model.Padding.Bottom = rs; changed = true; }
            }
            else
            {
                if (model.Padding.Left < rs) { model.Padding.Left = rs; changed = true; }
                if (model.Padding.Right < rs) { model.Padding.Right = rs; changed = true; }
            }
            return changed;
        }

        private static bool IsGWideModel(int devType)
        {
            // Device types that use ApplyGWideMargin when no printable width applies.
            return devType == 8340
                || devType == 8344
                || devType == 8341;
        }

        /// <summary>
        /// G 系宽幅机型的留白：20mm 材料 2mm、27mm 材料 3mm、15mm 材料 1.5mm，其余 1mm。
        /// </summary>
        private static void ApplyGWideMargin(GeneralModel model, string id)
        {
            // A null ID is compared as empty, so it matches none of the sets.
            if (id == null) id = string.Empty;
            // IDs in the keep-own set return here untouched, but AdjustMarginPadding still applies
            // MaterialMarginMap to them afterwards. On a G-wide device, 118030 ends with 2, 2, 2,
            // 30.
            if (GKeepOwnMarginIds.Contains(id)) return;

            //四边留白 1mm
            if (GWrapIds.Contains(id))
            {
                model.Padding.Top = 1f;
                model.Padding.Bottom = 1f;
                model.Padding.Left = 1f;
                model.Padding.Right = 1f;
                return;
            }

            //上下留白按材料宽度设置
            float v = 1f;
            // IDs in the fixed set keep 1. For the other IDs the width comparison is exact, so a
            // width of 20.5 also gets 1. Left and right padding are not touched.
            if (!GFixedMarginIds.Contains(id))
            {
                if (model.TapeWidth == 20) v = 2f;
                else if (model.TapeWidth == 27) v = 3f;
                else if (model.TapeWidth == 15) v = 1.5f;
            }
            model.Padding.Top = v;
            model.Padding.Bottom = v;
        }
        /// <summary>
        /// 根据DrawArea信息调整界面上的信息
        /// </summary>
        private void AdjustPageBackground()
        {
            // A call that arrives while this one is running returns at once. The flag is cleared
            // in finally, even after an error.
            if (_adjustingPageBackground) return;
            _adjustingPageBackground = true;
            try
            {
                if (CheckMaterial() && DrawArea != null && DrawArea.PageAutoSize)
                {
                    decimal dLength = (decimal)DrawArea.GetByDrawObjectsBoundsLength();
                    dLength = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, dLength));
                    // The page length is the objects' extent plus the right padding plus 1,
                    // clamped twice. Example: extent 40 with Padding.Right 2 gives 43. Extent 1300
                    // with range 6..1200 clamps first to 1200, then 1203 is clamped back to 1200.
                    decimal dPageLength = dLength + (decimal)DrawArea.PageBackground.Padding.Right + 1;
                    if (dPageLength < nudWidth.Minimum) dPageLength = nudWidth.Minimum;
                    if (dPageLength > nudWidth.Maximum) dPageLength = nudWidth.Maximum;

                    // NumericUpDown raises ValueChanged only on a real change. An unchanged value
                    // therefore calls the handler directly, to push the length into the model and
                    // the page.
                    if (nudWidth.Value == dPageLength)
                    {
                        nudWidth_ValueChanged(nudWidth, EventArgs.Empty);
                    }
                    else
                    {
                        nudWidth.Value = dPageLength;
                    }
                }

                // The buttons are synced under _initing so that their CheckedChanged handlers do
                // not write the orientation back.
                _initing = true;
                if (DrawArea != null)
                {
                    tsbVertical.Checked = DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                    tsbHorizontal.Checked = DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
                }
                _initing = false;
            }
            catch { }
            finally { _adjustingPageBackground = false; }
        }

        /// <summary>
        /// 登录/切换任务后按当前画布刷新顶栏（不写回画布）。
        /// </summary>
        private void SyncPageControlsByDrawArea()
        {
            try
            {
                if (DrawArea == null || DrawArea.PageBackground == null || DrawArea.PageBackground.Model == null) return;
                // This runs inside UpdateInfoByDrawArea while _initing is set, so setting nudWidth
                // here does not reach the canvas.
                bool canInput = CheckMaterial();
                cbAutoSize.Enabled = canInput;
                nudWidth.Enabled = canInput && !cbAutoSize.Checked;

                // The length comes from the same source as in the model handler: a positive
                // PageLength, else TapeLength, then clamped.
                decimal lenValue = (DrawArea.CurrentPageVO != null && DrawArea.CurrentPageVO.PageLength > 0)
                    ? (decimal)DrawArea.CurrentPageVO.PageLength
                    : (decimal)DrawArea.PageBackground.Model.TapeLength;
                nudWidth.Value = Math.Max(nudWidth.Minimum, Math.Min(nudWidth.Maximum, lenValue));

                // T70 also loads the height box, clamped to its range.
                if (DrawArea.PrinterSerie != null && DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.T70)
                {
                    decimal hVal = (decimal)DrawArea.PageBackground.Model.Height;
                    numHeight.Value = Math.Max(numHeight.Minimum, Math.Min(numHeight.Maximum, hVal));
                }
            }
            catch { }
        }

        /// <summary>
        /// 根据机型显示/隐藏工具按钮（读取/DIY）。
        /// </summary>
        private void UpdateToolButtonsVisible()
        {
            try
            {
                // The series comes from the canvas, then from the main form. With neither
                // available, -1 matches no case and both buttons are hidden.
                var ps = DrawArea?.PrinterSerie?.PrinterSerie
                         ?? MainForm.Instance?._currentPrinter
                         ?? (PrinterSeries)(-1);

                // 读取
                tsbRead.Visible = ps == PrinterSeries.T80
                               || ps == PrinterSeries.V5Plus
                               || ps == PrinterSeries.T80Plus
                               || ps == PrinterSeries.T70S
                               || ps == PrinterSeries.T70Max
                               || ps == PrinterSeries.T70Max2;

                // DIY
                tsbdiy.Visible = ps == PrinterSeries.T50
                              || ps == PrinterSeries.V5L
                              || ps == PrinterSeries.V5LPlus
                              || ps == PrinterSeries.V5LMax
                              || ps == PrinterSeries.T50Plus2
                              || ps == PrinterSeries.T50Plus80
                              || ps == PrinterSeries.T50Plus
                              || ps == PrinterSeries.T50M
                              || ps == PrinterSeries.T50Plus600
                              || ps == PrinterSeries.T50od
                              || ps == PrinterSeries.T50Pro;
            }
            catch { }
        }

        private void UpdateWidthMaxAndMin()
        {
            try
            {
                // The tool buttons are refreshed even when the range is left alone.
                UpdateToolButtonsVisible();
                if (DrawArea?.PrinterSerie == null) return;

                var ps = DrawArea.PrinterSerie.PrinterSerie;
                // Material that cannot be adjusted keeps the previous range.
                if (!CheckMaterial())
                {
                    return;
                }
                // Length-box range for each series. Series not listed keep the last range, which
                // starts as the designer's 6 to 1200. NumericUpDown moves Value into a new range,
                // and that can raise ValueChanged, so UpdateInfoByDrawArea detaches the handler
                // around this call.
                if (ps == PrinterSeries.T80)
                {
                    nudWidth.Minimum = 6;
                    nudWidth.Maximum = 1000;
                }
                else if (ps == PrinterSeries.V5Plus)
                {
                    nudWidth.Minimum = 6;
                    nudWidth.Maximum = 2200;
                }
                else if (ps == PrinterSeries.T80Plus)
                {
                    nudWidth.Minimum = 6;
                    nudWidth.Maximum = 1000;
                }
                else if (ps == PrinterSeries.T70S)
                {
                    nudWidth.Minimum = 30;
                    nudWidth.Maximum = 2200;
                }
                else if (ps == PrinterSeries.T70Max || ps == PrinterSeries.T70Max2)
                {
                    nudWidth.Minimum = 30;
                    nudWidth.Maximum = 3000;
                }
                else if (ps == PrinterSeries.T50)
                {
                    nudWidth.Minimum = 6;
                    nudWidth.Maximum = 1200;
                }
                else if (ps == PrinterSeries.V5L || ps == PrinterSeries.V5LPlus || ps == PrinterSeries.V5LMax)
                {
                    nudWidth.Minimum = 3;
                    nudWidth.Maximum = 3000;
                }
                else if (ps == PrinterSeries.T50Plus2
                      || ps == PrinterSeries.T50Plus80 || ps == PrinterSeries.T50Plus || ps == PrinterSeries.T50Plus600 || ps == PrinterSeries.T50od || ps == PrinterSeries.T50Pro || ps == PrinterSeries.T50M)
                {
                    nudWidth.Minimum = 20;
                    nudWidth.Maximum = 120;
                }
                else if (ps == PrinterSeries.V5W2 || ps == PrinterSeries.V5H)
                {
                    nudWidth.Minimum = 12;
                    nudWidth.Maximum = 200;
                }
                else if (ps == PrinterSeries.V5)
                {
                    nudWidth.Minimum = 6;
                    nudWidth.Maximum = 1000;
                }
                else if (ps == PrinterSeries.T70)
                {
                    // T70 gets no range change. Instead it hides the read/DIY strip, shows the
                    // height box with maximum 105 and loads the model's Height into it.
                    toolStrip1.Visible = false;
                    numHeight.Visible = true;
                    lblHeightIcon.Visible = true;
                    numHeight.Maximum = 105;
                    if (DrawArea.PageBackground?.Model != null) numHeight.Value = (decimal)DrawArea.PageBackground.Model.Height;
                }
                else if (ps == PrinterSeries.T70Pro || ps == PrinterSeries.T70Pro2)
                {
                    nudWidth.Minimum = 20;
                    nudWidth.Maximum = 1000;
                }
                else if (ps == PrinterSeries.V3)
                {
                    nudWidth.Minimum = 20;
                    nudWidth.Maximum = 300;
                }
            }
            catch { }
        }

        /// <summary>
        /// 读取存储位置要打印的数据进行核对(T50)
        /// </summary>
        /// <param name="cbAuto"></param>
        /// <param name="length"></param>
        /// <param name="isDirection"></param>
        /// <param name="index"></param>
        public void AttributeValue(bool cbAuto, int length, bool isDirection, int index)
        {
            try
            {
                // Each assignment raises the matching change handler, and checking one orientation
                // button clears the other through its handler. A length outside nudWidth's range
                // makes the setter throw ArgumentOutOfRangeException. The catch swallows it, and
                // the direction and model steps are skipped.
                cbAutoSize.Checked = cbAuto;
                nudWidth.Value = length;
                if (isDirection)
                    tsbHorizontal.Checked = true;
                else
                    tsbVertical.Checked = true;
                // Selecting the model runs cbbModels_SelectedIndexChanged, which applies it to the
                // canvas unless initializing or suppressed.
                cbbModels.SelectedIndex = index;
            }
            catch { }
        }

        /// <summary>
        /// 读取打印设备之前的打印数据
        /// </summary>
        /// <param name="length"></param>
        public void AttributeValue(int length)
        {
            try
            {
                // A length outside the range throws and is swallowed, leaving the value unchanged.
                nudWidth.Value = length;
            }
            catch { }
        }

        /// <summary>
        /// 设置是否自动延展及是否可用
        /// </summary>
        /// <param name="isAuto"></param>
        /// <param name="isEnabled"></param>
        public void AutoLength(bool isAuto, bool isEnabled)
        {
            try
            {
                // Disabling also unchecks auto length. Here both controls share one enabled state,
                // unlike UpdateNudWidthState.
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
            catch { }
        }

        /// <summary>
        /// 初始化PaintToolbarGroup控件信息
        /// </summary>
        public void UpdateInfoByDrawArea()
        {
            // The strip is shown before the canvas check. UpdateWidthMaxAndMin hides it again for
            // T70.
            toolStrip1.Visible = true;
            if (_drawArea == null) return;
            // Both flags stay set for the whole reload and are cleared in finally, including after
            // the early returns below. The combo and length handlers fired by these updates
            // therefore neither write back nor spread lengths to other pages.
            SuppressApplyLengthToAllPages = true;
            _initing = true;
            try
            {
                string strHostName = "";
                string strHostTime = "";
                List<string> listModels = new List<string>();
                // The host name, host time and model list from IsXMJX are passed on to
                // GetLabelKinds.
                UsbCtrlFunc.IsXMJX(MainForm.Instance.DevPath, out strHostName, out strHostTime, out listModels);
                _labelKinds = PrinterManager.GetLabelKinds(_drawArea?.PrinterSerie, false, strHostName, strHostTime, listModels);
                if (_labelKinds == null) return;
                //导入当前设备的模版数据
                List<LabelKindVO> templateLabelKinds = TemplateManager.GetTemplateKinds(_drawArea?.PrinterSerie);
                if (templateLabelKinds != null && templateLabelKinds.Count > 0)
                {
                    _labelKinds.AddRange(templateLabelKinds);
                }
                // Null kinds are removed. Template kinds come after the device kinds.
                _labelKinds = _labelKinds != null ? _labelKinds.Where(g => (g != null)).ToList() : _labelKinds;
                // Except on T50Plus2, T50 and T50Plus, the kind with this name gets the series'
                // common template models inserted at the front, skipping IDs it already holds.
                // Inserting each ID at 0 reverses their order: IDs a then b end up as b, a,
                // followed by the kind's own models.
                if (DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.T50Plus2 && DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.T50 && DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.T50Plus)
                {
                    foreach (var g in _labelKinds)
                    {
                        if (g.KindName.Equals("常用标签"))
                        {
                            string commonTemplateName;
                            List<string> commonTemplate = TemplateManager.GetCommonTemplate(new PrinterSerieVO { PrinterSerie = DrawArea.PrinterSerie.PrinterSerie }, out commonTemplateName);
                            if (commonTemplate != null)
                            {
                                foreach (var id in commonTemplate)
                                {
                                    var pageModelData = PrinterManager.GetLabelKind(id, new PrinterSerieVO { PrinterSerie = DrawArea.PrinterSerie.PrinterSerie });
                                    if (pageModelData != null)
                                    {
                                        if (!g.PageModels.Exists(x => x.ID.Equals(pageModelData.ID)))
                                        {
                                            g.PageModels.Insert(0, pageModelData);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                cbbKinds.Items.Clear();
                foreach (var kind in _labelKinds)
                {
                    if (kind == null) continue;
                    // LanguageKey keeps the untranslated name, and KindName is translated again
                    // from it. Repeated reloads therefore translate from the key rather than from
                    // already translated text.
                    if (string.IsNullOrEmpty(kind.LanguageKey)) kind.LanguageKey = kind.KindName;
                    kind.KindName = MultiLanguage.GetContorlText(kind.LanguageKey);
                    cbbKinds.Items.Add(kind);
                }
                int i = -1;
                if (DrawArea.LabelKind != null)
                {
                    // The canvas's kind is found by key or by displayed name. With no match the
                    // last kind is chosen. An empty list leaves index 0, and assigning it throws
                    // and ends the reload through the catch.
                    i = _labelKinds.FindIndex(g => (g.LanguageKey == DrawArea.LabelKind.LanguageKey || g.KindName == DrawArea.LabelKind.KindName));
                }
                // The handler is detached while the range changes, so a value clamped into the new
                // range raises nothing.
                nudWidth.ValueChanged -= nudWidth_ValueChanged;
                UpdateWidthMaxAndMin();
                nudWidth.ValueChanged += nudWidth_ValueChanged;
                if (i < 0 && cbbKinds.Items.Count > 0) i = cbbKinds.Items.Count - 1;//new项目默认选择自定义
                if (i < 0) i = 0;
                // Selecting the kind runs cbbKinds_SelectedIndexChanged, which fills cbbModels and
                // picks the canvas's model. cbbModels_SelectedIndexChanged then returns early
                // because _initing is set.
                cbbKinds.SelectedIndex = i;
                UpdateNudWidthState();
                SyncPageControlsByDrawArea();
            }
            catch { }
            finally
            {
                HidePageHeightControls();
                _initing = false;
                SuppressApplyLengthToAllPages = false;
            }
        }

        private static bool IsSameDiyFile(PageModelData g, string oldPath)
        {
            // Empty paths never match, so a new template without an old path matches nothing.
            if (g == null || string.IsNullOrEmpty(oldPath) || string.IsNullOrEmpty(g.TemplateFilePath)) return false;
            try
            {
                // Paths are normalized with GetFullPath and compared case-insensitively. If
                // normalization throws, the raw strings are compared the same way.
                return string.Equals(Path.GetFullPath(g.TemplateFilePath), Path.GetFullPath(oldPath), StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return string.Equals(g.TemplateFilePath, oldPath, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// 按分类名与模型名选中下拉框中的材料。
        /// </summary>
        /// <param name="kind">一般传 "自定义"</param>
        /// <param name="model">模型名称</param>
        public void SetSelectedPageModel(string kind, string model)
        {
            string firstText = null;
            string secondText = null;
            try
            {
                // Searches cbbKinds for the kind, selects it, then selects the model by name
                // within it. The first matching kind ends the search.
                PrinterSeries curPs = MainForm.Instance._currentPrinter;
                for (int i = 0; i < this.cbbKinds.Items.Count; i++)
                {
                    var dLabelKind = this.cbbKinds.Items[i] as LabelKindVO;
                    if (dLabelKind == null) continue;
                    // With the Chinese UI the displayed name must equal kind. Otherwise either the
                    // language key or the displayed name may match.
                    bool matched = MultiLanguage.DefaultLanguage == "Chinese"
                        ? dLabelKind.KindName == kind : (dLabelKind.LanguageKey == kind || dLabelKind.KindName == kind);
                    if (!matched) continue;
                    // When the index changes, cbbKinds_SelectedIndexChanged refills cbbModels
                    // before the name search below.
                    this.cbbKinds.SelectedIndex = i;

                    //先在当前分类的 cbbModels 里找出同名的（优先选 sn 匹配的）
                    bool selected = false;
                    for (int j = 0; j < cbbModels.Items.Count; j++)
                    {
                        var pageModelData = cbbModels.Items[j] as PageModelData;
                        if (pageModelData == null) continue;
                        //指定机型的内置材料需匹配 SN
                        bool matchSn = true;
                        // Built-in models on these T50 series must also have an ID equal to
                        // ShareMemery.PCUserAction.LableSn. Models with a template file match by name alone.
                        bool needSnMatch = string.IsNullOrEmpty(pageModelData.TemplateFilePath)
                            && (curPs == PrinterSeries.T50Plus80 || curPs == PrinterSeries.T50Plus
                                || curPs == PrinterSeries.T50Plus600 || curPs == PrinterSeries.T50od
                                || curPs == PrinterSeries.T50Plus2);
                        if (needSnMatch)
                        {
                            matchSn = pageModelData.ID == ShareMemery.PCUserAction.LableSn;
                        }

                        if (pageModelData.Name == model && matchSn)
                        {
                            // Selecting a model raises cbbModels_SelectedIndexChanged, which
                            // applies it to the canvas unless initializing or suppressed.
                            cbbModels.SelectedIndex = j;
                            selected = true;
                            break;
                        }
                    }

                    //未找到：通过 Manager 拉到跨分类的完整 pageModelData 并追加到当前分类
                    if (!selected)
                    {
                        // When no model matches by name, the SN from ShareMemery is looked up
                        // through the partner series: T50Plus2 for the T50Plus group, and T50Plus
                        // for T50Plus2. The result must match both the SN and the name. The two
                        // ref text arguments are passed in opposite order for the two directions.
                        LabelKindVO tmpLabelKind = null;
                        string sn = ShareMemery.PCUserAction.LableSn;
                        if (curPs == PrinterSeries.T50Plus80 || curPs == PrinterSeries.T50Plus
                            || curPs == PrinterSeries.T50Plus600 || curPs == PrinterSeries.T50od)
                        {
                            //经 T50Plus2 反查
                            tmpLabelKind = PrinterManager.GetLabelKind(sn, new PrinterSerieVO { PrinterSerie = PrinterSeries.T50Plus2 }, ref firstText, ref secondText, string.Empty, string.Empty, null);
                        }
                        else if (MainForm.Instance._currentPrinter == PrinterSeries.T50Plus2)
                        {
                            //经 T50Plus 反查
                            tmpLabelKind = PrinterManager.GetLabelKind(sn, new PrinterSerieVO { PrinterSerie = PrinterSeries.T50Plus }, ref secondText, ref firstText, string.Empty, string.Empty, null);
                        }

                        PageModelData findPageModel = null;
                        if (tmpLabelKind != null && tmpLabelKind.PageModels != null)
                        {
                            findPageModel = tmpLabelKind.PageModels
                                .FirstOrDefault(x => x.ID == sn && x.Name == model);
                        }
                        // The fallback looks up the SN for the current series and does not check
                        // the name.
                        if (findPageModel == null)
                        {
                            //兜底：当前设备自身也找一次
                            findPageModel = PrinterManager.GetLabelKind(sn, new PrinterSerieVO { PrinterSerie = curPs });
                        }

                        if (findPageModel != null)
                        {
                            // A found model is appended to the combo box's items and selected. The
                            // kind's PageModels list and _labelKinds are left as they are.
                            int newIndex = cbbModels.Items.Add(findPageModel);
                            cbbModels.SelectedIndex = newIndex;
                        }
                    }
                    break;
                }
            }
            catch { }
        }

        /// <summary>
        /// 判断是否可以设置材料数据
        /// </summary>
        /// <returns></returns>
        public bool CheckMaterial()
        {
            if (DrawArea?.PageBackground?.Model == null) return false;
            // Returns true when the paper type is any of the eight types listed or Header. It
            // returns false for other types and when no model is loaded. Example: DieCut gives
            // false and ContinuousTape gives true.
            return !(DrawArea.PageBackground.Model.PaperType != PaperType.ContinuousTape &&
                    DrawArea.PageBackground.Model.PaperType != PaperType.ContinuousTablets &&
                    DrawArea.PageBackground.Model.PaperType != PaperType.InBlackRibbon &&
                    DrawArea.PageBackground.Model.PaperType != PaperType.InColorRibbon &&
                    DrawArea.PageBackground.Model.PaperType != PaperType.CleanStripColorRibbon &&
                    DrawArea.PageBackground.Model.PaperType != PaperType.CleanStripBlackRibbon &&
                    DrawArea.PageBackground.Model.PaperType != PaperType.CleanStripBlackRibbon2 &&
                    DrawArea.PageBackground.Model.PaperType != PaperType.CleanStripColorRibbon2) || DrawArea.PageBackground.Model.PaperType == PaperType.Header;
        }

        /// <summary>
        /// 初始化界面的跟随打印位置
        /// </summary>
        public void InitAuto()
        {
            // Runs the auto-length handler with the current checkbox state, so the canvas flag and
            // ShareMemery follow it.
            cbAutoSize_CheckedChanged(null, null);
        }


        /// <summary>
        /// 初始化界面的打印方向
        /// </summary>
        public void InitDirection(ProjectVO projectVO)
        {
            // Both handlers run, but only the one whose button is checked acts.
            tsbVertical_CheckedChanged(null, null);
            tsbHorizontal_CheckedChanged(null, null);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer disposal of the components container, followed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private ToggleButton toggleButton;
        private Panel toolbarContainer1;
        /// <summary>
        /// These controls are public. Assigning to them from outside raises the same handlers as
        /// user input.
        /// </summary>
        public ComboBox cbbModels;
        public NumericUpDown nudWidth;
        public ComboBox cbbKinds;
        public CheckBox cbAutoSize;
        private Label label1;
        private ToolStrip toolStrip1;
        public ToolStripButton tsbRead;
        private ToolStripButton tsbdiy;
        private ToolStrip toolStrip2;
        public ToolStripButton tsbHorizontal;
        public ToolStripButton tsbVertical;
        private NumericUpDown numHeight;
        private Label lblHeightIcon;
        private NumericUpDown numVSpace;
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            toolbarContainer1 = new Panel();
            lblHeightIcon = new Label();
            numHeight = new NumericUpDown();
            nudWidth = new NumericUpDown();
            toolStrip2 = new ToolStrip();
            tsbHorizontal = new ToolStripButton();
            tsbVertical = new ToolStripButton();
            toolStrip1 = new ToolStrip();
            tsbRead = new ToolStripButton();
            tsbdiy = new ToolStripButton();
            cbAutoSize = new CheckBox();
            cbbModels = new ComboBox();
            label1 = new Label();
            cbbKinds = new ComboBox();
            toggleButton = new ToggleButton();
            numVSpace = new NumericUpDown();
            toolbarContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numHeight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWidth).BeginInit();
            toolStrip2.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numVSpace).BeginInit();
            SuspendLayout();
            // 
            // toolbarContainer
            // 
            toolbarContainer1.BackColor = Color.FromArgb(238, 238, 238);
            toolbarContainer1.Controls.Add(numVSpace);
            toolbarContainer1.Controls.Add(lblHeightIcon);
            toolbarContainer1.Controls.Add(numHeight);
            toolbarContainer1.Controls.Add(nudWidth);
            toolbarContainer1.Controls.Add(toolStrip2);
            toolbarContainer1.Controls.Add(toolStrip1);
            toolbarContainer1.Controls.Add(cbAutoSize);
            toolbarContainer1.Controls.Add(cbbModels);
            toolbarContainer1.Controls.Add(label1);
            toolbarContainer1.Controls.Add(cbbKinds);
            toolbarContainer1.Location = new System.Drawing.Point(62, 0);
            toolbarContainer1.Margin = new Padding(0);
            toolbarContainer1.Name = "toolbarContainer1";
            toolbarContainer1.Size = new System.Drawing.Size(193, 94);
            toolbarContainer1.TabIndex = 5;
            // 
            // lblHeightIcon
            // 
            lblHeightIcon.Image = Resources._20x20_material_列宽;
            lblHeightIcon.Location = new System.Drawing.Point(112, 62);
            lblHeightIcon.Name = "lblHeightIcon";
            lblHeightIcon.Size = new System.Drawing.Size(20, 20);
            lblHeightIcon.TabIndex = 8;
            // 
            // numHeight
            // 
            numHeight.DecimalPlaces = 1;
            numHeight.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            numHeight.Location = new System.Drawing.Point(138, 63);
            numHeight.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numHeight.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            numHeight.Name = "numHeight";
            numHeight.Size = new System.Drawing.Size(51, 21);
            numHeight.TabIndex = 7;
            numHeight.Value = new decimal(new int[] { 2, 0, 0, 0 });
            numHeight.ValueChanged += numHeight_ValueChanged;
            // 
            // nudWidth
            // 
            nudWidth.DecimalPlaces = 1;
            nudWidth.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            nudWidth.Location = new System.Drawing.Point(25, 32);
            nudWidth.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
            nudWidth.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            nudWidth.Name = "nudWidth";
            nudWidth.Size = new System.Drawing.Size(87, 23);
            nudWidth.TabIndex = 2;
            nudWidth.Value = new decimal(new int[] { 50, 0, 0, 0 });
            nudWidth.ValueChanged += nudWidth_ValueChanged;
            // 
            // toolStrip2
            // 
            toolStrip2.AccessibleName = "toolStrip2";
            toolStrip2.Dock = DockStyle.None;
            toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip2.Items.AddRange(new ToolStripItem[] { tsbHorizontal, tsbVertical });
            toolStrip2.Location = new System.Drawing.Point(113, 2);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.RenderMode = ToolStripRenderMode.System;
            toolStrip2.Size = new System.Drawing.Size(53, 27);
            toolStrip2.TabIndex = 5;
            toolStrip2.Text = "toolStrip2";
            // 
            // tsbHorizontal
            // 
            tsbHorizontal.AccessibleName = "纸张水平（横向）";
            tsbHorizontal.Checked = true;
            tsbHorizontal.CheckOnClick = true;
            tsbHorizontal.CheckState = CheckState.Checked;
            tsbHorizontal.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbHorizontal.Image = Resources._20x20_material_横向;
            tsbHorizontal.ImageTransparentColor = Color.Magenta;
            tsbHorizontal.Margin = new Padding(0, 1, 2, 2);
            tsbHorizontal.Name = "tsbHorizontal";
            tsbHorizontal.Size = new System.Drawing.Size(24, 24);
            tsbHorizontal.Text = "纸张水平（横向）";
            tsbHorizontal.CheckedChanged += tsbHorizontal_CheckedChanged;
            // 
            // tsbVertical
            // 
            tsbVertical.AccessibleName = "纸张垂直（纵向）";
            tsbVertical.CheckOnClick = true;
            tsbVertical.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbVertical.Image = Resources._20x20_material_纵向;
            tsbVertical.ImageTransparentColor = Color.Magenta;
            tsbVertical.Name = "tsbVertical";
            tsbVertical.Size = new System.Drawing.Size(24, 24);
            tsbVertical.Text = "纸张垂直（纵向）";
            tsbVertical.CheckedChanged += tsbVertical_CheckedChanged;
            // 
            // toolStrip1
            // 
            toolStrip1.AccessibleName = "toolStrip1";
            toolStrip1.Dock = DockStyle.None;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsbRead, tsbdiy });
            toolStrip1.Location = new System.Drawing.Point(167, 3);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = ToolStripRenderMode.System;
            toolStrip1.Size = new System.Drawing.Size(51, 27);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // tsbRead
            // 
            tsbRead.AccessibleName = "读取";
            tsbRead.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbRead.Image = Resources._20x20_刷新;
            tsbRead.ImageScaling = ToolStripItemImageScaling.None;
            tsbRead.ImageTransparentColor = Color.Magenta;
            tsbRead.Name = "tsbRead";
            tsbRead.Size = new System.Drawing.Size(24, 24);
            tsbRead.Text = "读取";
            tsbRead.Click += tsbRead_Click;
            // 
            // tsbdiy
            // 
            tsbdiy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbdiy.Image = Resources.自定义编辑2icon_01;
            tsbdiy.ImageTransparentColor = Color.Magenta;
            tsbdiy.Name = "tsbdiy";
            tsbdiy.Size = new System.Drawing.Size(24, 24);
            tsbdiy.Text = "DIY";
            tsbdiy.Click += tsbdiy_Click;
            // 
            // cbAutoSize
            // 
            cbAutoSize.AccessibleName = "自动";
            cbAutoSize.AutoSize = true;
            cbAutoSize.Location = new System.Drawing.Point(115, 36);
            cbAutoSize.Name = "cbAutoSize";
            cbAutoSize.Size = new System.Drawing.Size(48, 16);
            cbAutoSize.TabIndex = 3;
            cbAutoSize.Text = "自动";
            cbAutoSize.UseVisualStyleBackColor = true;
            cbAutoSize.CheckedChanged += cbAutoSize_CheckedChanged;
            // 
            // cbbModels
            // 
            cbbModels.BackColor = SystemColors.Window;
            cbbModels.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbModels.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            cbbModels.FormattingEnabled = true;
            cbbModels.Items.AddRange(new object[] { "6mm", "9mm", "12mm", "18mm", "24mm" });
            cbbModels.Location = new System.Drawing.Point(5, 62);
            cbbModels.Name = "cbbModels";
            cbbModels.Size = new System.Drawing.Size(107, 20);
            cbbModels.TabIndex = 4;
            cbbModels.SelectedIndexChanged += cbbModels_SelectedIndexChanged;
            // 
            // label1
            // 
            label1.Image = Resources._20x20_material_列宽;
            label1.Location = new System.Drawing.Point(2, 32);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(20, 20);
            label1.TabIndex = 6;
            // 
            // cbbKinds
            // 
            cbbKinds.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbKinds.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            cbbKinds.FormattingEnabled = true;
            cbbKinds.Items.AddRange(new object[] { "标签带" });
            cbbKinds.Location = new System.Drawing.Point(3, 3);
            cbbKinds.Name = "cbbKinds";
            cbbKinds.Size = new System.Drawing.Size(109, 20);
            cbbKinds.TabIndex = 0;
            cbbKinds.SelectedIndexChanged += cbbKinds_SelectedIndexChanged;
            // 
            // toggleButton
            // 
            toggleButton.BackColor = SystemColors.ControlDark;
            toggleButton.BackColorOff = SystemColors.ControlDark;
            toggleButton.BackColorOn = SystemColors.ControlDark;
            toggleButton.BackgroundImageLayout = ImageLayout.Center;
            toggleButton.BackgroundImageOff = null;
            toggleButton.BackgroundImageOn = null;
            toggleButton.Checked = true;
            toggleButton.FlatAppearance.BorderSize = 0;
            toggleButton.FlatAppearance.MouseDownBackColor = Color.Gray;
            toggleButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
            toggleButton.FlatStyle = FlatStyle.Flat;
            toggleButton.Location = new System.Drawing.Point(0, 0);
            toggleButton.Margin = new Padding(0);
            toggleButton.Name = "toggleButton";
            toggleButton.Size = new System.Drawing.Size(62, 94);
            toggleButton.TabIndex = 4;
            toggleButton.TipText = null;
            toggleButton.UseVisualStyleBackColor = false;
            toggleButton.Click += toggleButton_Click;
            toggleButton.Paint += toggleButton_Paint;
            // 
            // numVSpace
            // 
            numVSpace.DecimalPlaces = 1;
            numVSpace.Location = new System.Drawing.Point(167, 30);
            numVSpace.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numVSpace.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            numVSpace.Name = "numVSpace";
            numVSpace.Size = new System.Drawing.Size(26, 21);
            numVSpace.TabIndex = 9;
            numVSpace.Value = new decimal(new int[] { 5, 0, 0, 0 });
            numVSpace.ValueChanged += numVSpace_ValueChanged;
            // 
            // PaintToolbarGroup
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(toolbarContainer1);
            Controls.Add(toggleButton);
            Margin = new Padding(2);
            Name = "PaintToolbarGroupPage";
            Padding = new Padding(1);
            Size = new System.Drawing.Size(290, 107);
            Load += PaintToolbarGroup_Load;
            toolbarContainer1.ResumeLayout(false);
            toolbarContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numHeight).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWidth).EndInit();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numVSpace).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
