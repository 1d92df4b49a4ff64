/*
 * Property dialog for creating or editing a cable label, offering four label styles picked in a
 * combo box whose index is cast straight to CableStyle. The form keeps one private working copy
 * per style: the Init*Layout methods push a copy's values into the shared controls, and the Build*
 * methods read the controls back into that copy and return a clone. Every watched control change
 * invalidates the preview, whose Paint handler builds a fresh clone, fits it to the picture box
 * and draws it. On save, Done builds once more, lays the clone out on the paper bounds and either
 * adds it to the active DrawArea or replaces the edited object with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using VelnoTix.Properties;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix.DrawObjectPropertyForms
{
    public partial class CableForm : BasePropertyForm
    {
        /// <summary>
        /// Working copies, one per style, kept across style switches while the form is open; both
        /// InitStatics and InitViewByDrawObject assign them.
        /// </summary>
        private DrawCableFolded _drawCableFolded;
        private DrawCableWrap _drawCableWrap;
        private DrawCableFacePlate _drawCableFacePlate;
        private DrawCablePanel _drawCablePanel;
        public DrawCable EditDrawCable { get; set; }

        public DrawArea DrawArea { get; set; }

        /// <summary>
        /// Declared with new, so code reaching the form through a BasePropertyForm reference sees
        /// the base member, not this one.
        /// </summary>
        public new FormMode FormMode { get; set; } = FormMode.New;

        /// <summary>
        /// Static, so the index Done saves in New mode is shared by every later CableForm in the
        /// process; it starts at 0, the first combo item.
        /// </summary>
        public static int LastUsedStyle { get; private set; }

        public CableForm()
        {
            InitializeComponent();

            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out result);
        }

        /// <summary>
        /// Switches to Edit mode; the cast throws InvalidCastException unless drawObject is a
        /// DrawCable.
        /// </summary>
        public CableForm(DrawObject drawObject) : base(drawObject)
        {
            InitializeComponent();

            FormMode = FormMode.Edit;
            EditDrawCable = (DrawCable)drawObject;

            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out result);
        }

        protected override void InitializeComponent2()
        {
            // Taken from the active document first because InitStatics reads this area's DPI and
            // paper width.
            this.DrawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            this.InitComponentsStatics();

            // Clearing Parent removes each page from tabControlMain; only tpCable is put back, at
            // index 0, so the cable page is first and selected.
            this.tpText.Parent = null;
            this.tpFont.Parent = null;
            this.tpColor.Parent = null;
            this.tpFill.Parent = null;
            this.tpCable.Parent = null;
            this.tpDataSource.Parent = null;

            this.tabControlMain.TabPages.Insert(0, this.tpCable);
            this.tabControlMain.SelectedIndex = 0;
            // Replaces all four working copies with fresh defaults carrying the area's DPI.
            this.InitStatics();
        }

        protected override void InitViewByDrawObject()
        {
            base.InitViewByDrawObject();

            // Exact type comparison, so only the copy whose type equals the edited object's
            // runtime type becomes a clone of it; the other three are left as they are.
            if (this.DrawObject.GetType() == typeof(DrawCableFolded))
            {
                _drawCableFolded = this.DrawObject.Clone() as DrawCableFolded;
            }
            if (this.DrawObject.GetType() == typeof(DrawCableWrap))
            {
                _drawCableWrap = this.DrawObject.Clone() as DrawCableWrap;
            }
            if (this.DrawObject.GetType() == typeof(DrawCableFacePlate))
            {
                _drawCableFacePlate = this.DrawObject.Clone() as DrawCableFacePlate;
            }
            if (this.DrawObject.GetType() == typeof(DrawCablePanel))
            {
                _drawCablePanel = this.DrawObject.Clone() as DrawCablePanel;
            }

            // Resets the edited object's own font, fill and colour to the area defaults and its
            // bounds to the paper.
            this.InitDrawCable((DrawCable)this.DrawObject);
        }

        protected override void CreateNewDrawObject()
        {
            this.DrawObject = new DrawCableFolded();
            // For these two printers the new folded cable starts with no split line and size 1;
            // this object is DrawObject, separate from the _drawCableFolded copy that the controls
            // use.
            if (MainForm.Instance._currentPrinter == PrinterSeries.A4 || MainForm.Instance._currentPrinter == PrinterSeries.PT5100)
            {
                ((DrawCableFolded)this.DrawObject).SplitStyle = SplitStyle.None;
                ((DrawCableFolded)this.DrawObject).CableSize = 1;
            }
            this.InitDrawCable((DrawCable)this.DrawObject);
        }

        protected override void SaveDrawObjectProperty()
        {
            // Done adds or replaces the cable on the area before the base save runs.
            this.Done();

            base.SaveDrawObjectProperty();
        }

        private void InitStatics()
        {
            _drawCableFolded = new DrawCableFolded();
            _drawCableWrap = new DrawCableWrap();
            // Wrap size starts as paper width divided by π, then by DPI; e.g. width 1000 at DPI
            // 100 gives 1000 / 3.1416 ≈ 318.3, then / 100 ≈ 3.18.
            _drawCableWrap.CableSize = (float)(DrawArea.PaperAvailableBounds.Width / Math.PI / DrawArea.DPI);
            _drawCableFacePlate = new DrawCableFacePlate();
            _drawCablePanel = new DrawCablePanel();

            _drawCableFolded.DPI = this.DrawArea.DPI;
            _drawCableWrap.DPI = this.DrawArea.DPI;
            _drawCableFacePlate.DPI = this.DrawArea.DPI;
            _drawCablePanel.DPI = this.DrawArea.DPI;
        }

        private void InitDrawCable(DrawCable drawCable)
        {
            // Formats are cloned from the active area's defaults so the cable gets its own format
            // objects rather than the area's instances; whatever formats drawCable held before are
            // dropped.
            DrawArea drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            drawCable.FontFormat = drawArea.DefaultFontFormat.Clone();
            drawCable.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
            // Wrap text is vertically centred; every other style is bottom-aligned.
            if (drawCable is DrawCableWrap) drawCable.FontFormat.VerticalAlignment = Vellevia.LibCore.VerticalAlignment.Center;
            else drawCable.FontFormat.VerticalAlignment = Vellevia.LibCore.VerticalAlignment.Bottom;

            drawCable.FillFormat = drawArea.DefaultFillFormat.Clone();
            drawCable.FillFormat.LineStyle = LineStyle.Transparent;
            drawCable.ColorFormat = drawArea.DefaultColorFormat.Clone();
            // Bounds are set to the paper before InitDrawTexts runs; the preview later overrides
            // them with its own rectangle.
            drawCable.SetBounds(drawArea.PaperAvailableBounds);

            drawCable.InitDrawTexts();
        }

        private void DrawCableForm_Load(object sender, EventArgs e)
        {
            // InitPage sets SelectedIndex before AddEvents, so the first style selection runs only
            // the designer's layout handler, not Controls_Modified.
            this.InitPage();

            this.AddEvents();

            // Each item string is replaced by its translation; only the text changes, so the
            // index-to-CableStyle mapping is kept.
            for (int i = 0; i < this.cbbCableStyles.Items.Count; i++)
            {
                this.cbbCableStyles.Items[i] = MultiLanguage.GetContorlText(this.cbbCableStyles.Items[i].ToString());
            }
        }
        private void InitPage()
        {
            if (this.FormMode == FormMode.New)
            {
                // New forms reopen on the style last saved in New mode.
                this.cbbCableStyles.SelectedIndex = LastUsedStyle;
            }
            if (this.FormMode == FormMode.Edit)
            {
                // Relies on CableStyle values matching combo positions 0 to 3, the same mapping
                // used when SelectedIndex is cast back.
                this.cbbCableStyles.SelectedIndex = (int)this.EditDrawCable.CableStyle;
            }
        }

        private void cbbCableStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both containers sit at the same spot on tpCable, so everything is hidden first and
            // only the chosen style's parts are shown.
            this.cableContainer1.Visible = false;
            this.cableContainer2.Visible = false;
            this.gbCableLayout.Visible = false;
            this.cbRepeatText.Visible = false;

            CableStyle cableStyle = (CableStyle)this.cbbCableStyles.SelectedIndex;

            switch (cableStyle)
            {
                case CableStyle.Folded:
                    this.cableContainer1.Visible = true;
                    this.gbCableLayout.Visible = true;
                    this.label6.Visible = false;
                    panel2.Visible = false;
                    this.InitFoldedLayout();
                    break;
                case CableStyle.Wrap:
                    this.cableContainer1.Visible = true;
                    this.cbRepeatText.Visible = true;
                    panel2.Visible = true;
                    this.InitWrapLayout();
                    break;
                case CableStyle.FacePlate:
                    this.cableContainer2.Visible = true;
                    this.InitFacePlateLayout();
                    break;
                case CableStyle.Panel:
                    this.cableContainer2.Visible = true;
                    this.InitPanelLayout();
                    break;
            }

            // The returned clone is discarded; the call only writes the freshly loaded control
            // values back into the style's working copy.
            this.BuildDrawCable();
        }
        private void InitFoldedLayout()
        {
            // Unit buttons are set before nudCableSize.Value, so any π conversion
            // btnPerimeter_CheckedChanged applies while they change is overwritten by the stored
            // size.
            this.btnPerimeter.Checked = _drawCableFolded.CableUnit == CableUnit.Perimeter;
            this.btnDiameter.Checked = _drawCableFolded.CableUnit == CableUnit.Diameter;

            this.btnStyleHalf.Enabled = this.btnStyleFull.Enabled = false;

            // Minimum is lowered before Value is assigned because the Wrap layout raises it to 5;
            // a NumericUpDown Value below Minimum throws ArgumentOutOfRangeException.
            this.nudCableSize.Minimum = 0;
            this.nudCableSize.Value = (decimal)_drawCableFolded.CableSize;

            // Only the matching layout button is set checked; the others are left as they are.
            switch (this._drawCableFolded.CableLayout)
            {
                case CableLayout.TwoRow:
                    this.btnAAAA.Checked = true;
                    break;
                case CableLayout.TwoRowIncline:
                    this.btnAABB.Checked = true;
                    break;
                case CableLayout.ThreeRow:
                    this.btnAAAAV.Checked = true;
                    break;
                case CableLayout.ThreeRowIncline:
                    this.btnAABBV.Checked = true;
                    break;
            }
        }
        private void InitWrapLayout()
        {
            this.btnPerimeter.Checked = _drawCableWrap.CableUnit == CableUnit.Perimeter;
            this.btnDiameter.Checked = _drawCableWrap.CableUnit == CableUnit.Diameter;

            this.btnStyleHalf.Enabled = this.btnStyleFull.Enabled = true;
            // Setting btnStyleFull.Checked, when it changes, runs btnStyleFull_CheckedChanged,
            // which also sets btnStyleHalf and writes SytleFull back to the copy.
            this.btnStyleFull.Checked = _drawCableWrap.SytleFull; ;
            this.btnStyleHalf.Checked = !_drawCableWrap.SytleFull;

            // Raising Minimum to 5 first lifts a smaller current Value up to 5; the stored size
            // must then lie within 5 to 200 or the assignment throws.
            this.nudCableSize.Minimum = 5;
            this.nudCableSize.Value = (decimal)_drawCableWrap.CableSize;

            this.cbRepeatText.Checked = _drawCableWrap.RepeatText;
        }

        private void InitFacePlateLayout()
        {
            this.rbDirectionHorizontal.Checked = _drawCableFacePlate.Orientation == Orientation.Horizontal;
            this.rbDirectionVertical.Checked = _drawCableFacePlate.Orientation == Orientation.Vertical;

            // Each split button comes from an equality test, so exactly one is checked when
            // SplitStyle is one of these four values.
            this.btnSplitNone.Checked = _drawCableFacePlate.SplitStyle == SplitStyle.None;
            this.btnSplitDot.Checked = _drawCableFacePlate.SplitStyle == SplitStyle.Dot;
            this.btnSplitDash.Checked = _drawCableFacePlate.SplitStyle == SplitStyle.Dash;
            this.btnSplitSolid.Checked = _drawCableFacePlate.SplitStyle == SplitStyle.Solid;

            // Stored values must fall inside the designer ranges, block count 1 to 50 and block
            // width 2 to 200, or the assignment throws.
            this.nudBlockCount.Value = _drawCableFacePlate.BlockCount;
            this.nudBlockWidth.Value = (decimal)_drawCableFacePlate.BlockWidth;
        }

        private void InitPanelLayout()
        {
            this.rbDirectionHorizontal.Checked = _drawCablePanel.Orientation == Orientation.Horizontal;
            this.rbDirectionVertical.Checked = _drawCablePanel.Orientation == Orientation.Vertical;

            this.btnSplitNone.Checked = _drawCablePanel.SplitStyle == SplitStyle.None;
            this.btnSplitDot.Checked = _drawCablePanel.SplitStyle == SplitStyle.Dot;
            this.btnSplitDash.Checked = _drawCablePanel.SplitStyle == SplitStyle.Dash;
            this.btnSplitSolid.Checked = _drawCablePanel.SplitStyle == SplitStyle.Solid;

            this.nudBlockCount.Value = _drawCablePanel.BlockCount;
            this.nudBlockWidth.Value = (decimal)_drawCablePanel.BlockWidth;
        }

        private DrawCable BuildCableFolded()
        {
            // If btnPerimeter is unchecked the unit becomes Diameter, even when btnDiameter is
            // unchecked too.
            _drawCableFolded.CableUnit = this.btnPerimeter.Checked ? CableUnit.Perimeter : CableUnit.Diameter;
            _drawCableFolded.CableSize = (float)this.nudCableSize.Value;
            // The ifs run in order, so if several layout buttons are checked the last one wins; if
            // none is, the previous layout stays.
            if (this.btnAAAA.Checked) this._drawCableFolded.CableLayout = CableLayout.TwoRow;
            if (this.btnAABB.Checked) this._drawCableFolded.CableLayout = CableLayout.TwoRowIncline;
            if (this.btnAAAAV.Checked) this._drawCableFolded.CableLayout = CableLayout.ThreeRow;
            if (this.btnAABBV.Checked) this._drawCableFolded.CableLayout = CableLayout.ThreeRowIncline;
            // Returns a clone so the caller can change bounds and layout without altering the
            // working copy the controls are tied to.
            return (DrawCable)this._drawCableFolded.Clone();
        }

        private DrawCable BuildCableWrap()
        {
            _drawCableWrap.CableUnit = this.btnPerimeter.Checked ? CableUnit.Perimeter : CableUnit.Diameter;
            _drawCableWrap.CableSize = (float)this.nudCableSize.Value;

            // SytleFull is not read here; btnStyleFull_CheckedChanged writes it straight into the
            // copy.
            _drawCableWrap.RepeatText = this.cbRepeatText.Checked;

            return (DrawCable)this._drawCableWrap.Clone();
        }

        private DrawCable BuildCableFacePlate()
        {
            this._drawCableFacePlate.Orientation = rbDirectionHorizontal.Checked ? Orientation.Horizontal : Orientation.Vertical;

            // Same last-wins rule as the layout buttons; with none checked the previous split
            // style stays.
            if (this.btnSplitNone.Checked) this._drawCableFacePlate.SplitStyle = SplitStyle.None;
            if (this.btnSplitDot.Checked) this._drawCableFacePlate.SplitStyle = SplitStyle.Dot;
            if (this.btnSplitDash.Checked) this._drawCableFacePlate.SplitStyle = SplitStyle.Dash;
            if (this.btnSplitSolid.Checked) this._drawCableFacePlate.SplitStyle = SplitStyle.Solid;

            this._drawCableFacePlate.BlockCount = (int)this.nudBlockCount.Value;
            this._drawCableFacePlate.BlockWidth = (float)this.nudBlockWidth.Value;

            return (DrawCable)this._drawCableFacePlate.Clone();
        }

        /// <summary>
        /// Same steps as BuildCableFacePlate, applied to the panel copy; both styles share the
        /// controls in cableContainer2.
        /// </summary>
        private DrawCable BuildCablePanel()
        {
            this._drawCablePanel.Orientation = rbDirectionHorizontal.Checked ? Orientation.Horizontal : Orientation.Vertical;

            if (this.btnSplitNone.Checked) this._drawCablePanel.SplitStyle = SplitStyle.None;
            if (this.btnSplitDot.Checked) this._drawCablePanel.SplitStyle = SplitStyle.Dot;
            if (this.btnSplitDash.Checked) this._drawCablePanel.SplitStyle = SplitStyle.Dash;
            if (this.btnSplitSolid.Checked) this._drawCablePanel.SplitStyle = SplitStyle.Solid;

            this._drawCablePanel.BlockCount = (int)this.nudBlockCount.Value;
            this._drawCablePanel.BlockWidth = (float)this.nudBlockWidth.Value;

            return (DrawCable)this._drawCablePanel.Clone();
        }

        private DrawCable BuildDrawCable()
        {
            DrawCable drawCableDrawing = null;
            // The matching Build method also writes the current control values into that style's
            // working copy.
            switch ((CableStyle)this.cbbCableStyles.SelectedIndex)
            {
                case CableStyle.Folded:
                    drawCableDrawing = this.BuildCableFolded();
                    break;
                case CableStyle.Wrap:
                    drawCableDrawing = this.BuildCableWrap();
                    break;
                case CableStyle.FacePlate:
                    drawCableDrawing = this.BuildCableFacePlate();
                    break;
                case CableStyle.Panel:
                    drawCableDrawing = this.BuildCablePanel();
                    break;
            }
            // Re-applies default formats and paper bounds to the clone, replacing whatever formats
            // the working copy held.
            this.InitDrawCable(drawCableDrawing);
            return drawCableDrawing;
        }

        private void Done()
        {
            if (this.FormMode == FormMode.New)
            {
                // Only new cables update LastUsedStyle; editing never changes it.
                LastUsedStyle = this.cbbCableStyles.SelectedIndex;
            }

            DrawCable drawCableDrawing = this.BuildDrawCable();
            // Unlike the preview, the saved cable keeps the paper bounds from InitDrawCable;
            // ReBuildBounds runs on them before BuildCableLayouts.
            drawCableDrawing.ReBuildBounds();
            drawCableDrawing.BuildCableLayouts();
            DrawArea drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (this.FormMode == FormMode.New)
            {
                drawArea.AddNewObject(drawCableDrawing, false, true);
            }
            else
            {
                // Edit mode swaps the original object for the newly built clone rather than
                // changing it in place.
                drawArea.ReplaceDrawObject(this.EditDrawCable, drawCableDrawing);
                this.DrawObject.Selected = true;
            }
        }


        private void pbPreview_Paint(object sender, PaintEventArgs e)
        {
            // Each repaint builds a fresh clone, which also syncs the working copy with the
            // controls; its bounds are then narrowed to the picture box client area before layout
            // and drawing.
            DrawCable drawCableDrawing = this.BuildDrawCable();
            drawCableDrawing.SetBounds(this.pbPreview.ClientRectangle);
            drawCableDrawing.BuildCableLayouts();
            drawCableDrawing.Draw(e.Graphics);
        }

        private void AddEvents()
        {
            // The combo already has the designer handler; this second subscription runs after it,
            // so the preview is invalidated once the new layout is loaded.
            this.cbbCableStyles.SelectedIndexChanged += Controls_Modified;
            this.nudBlockCount.ValueChanged += Controls_Modified;
            this.nudBlockWidth.ValueChanged += Controls_Modified;
            this.cbRepeatText.CheckedChanged += Controls_Modified;
            this.nudCableSize.ValueChanged += Controls_Modified;
            this.btnDiameter.CheckedChanged += Controls_Modified;
            // btnPerimeter and btnStyleHalf use Click, so only user clicks on them repaint; the
            // others also react to Checked changes made in code.
            this.btnPerimeter.Click += Controls_Modified;
            this.btnStyleHalf.Click += Controls_Modified;
            this.btnStyleFull.CheckedChanged += Controls_Modified;
            this.btnAABBV.CheckedChanged += Controls_Modified;
            this.btnAAAAV.CheckedChanged += Controls_Modified;
            this.btnAABB.CheckedChanged += Controls_Modified;
            this.btnAAAA.CheckedChanged += Controls_Modified;
            this.rbDirectionVertical.CheckedChanged += Controls_Modified;
            this.rbDirectionHorizontal.CheckedChanged += Controls_Modified;
            this.btnSplitDash.CheckedChanged += Controls_Modified;
            this.btnSplitSolid.CheckedChanged += Controls_Modified;
            this.btnSplitDot.CheckedChanged += Controls_Modified;
            this.btnSplitNone.CheckedChanged += Controls_Modified;
        }
        private void Controls_Modified(object sender, EventArgs e)
        {
            // Invalidate only schedules a repaint; pbPreview_Paint does the rebuild.
            this.pbPreview.Invalidate();
        }

        private void btnPerimeter_CheckedChanged(object sender, EventArgs e)
        {
            // Converts between diameter and perimeter: diameter 10 becomes 10 × π ≈ 31.42 on
            // checking, and 31.42 / π ≈ 10 on unchecking; the float cast can shift the last
            // digits.
            if (this.btnPerimeter.Checked) this.nudCableSize.Value = (decimal)((float)this.nudCableSize.Value * Math.PI);
            else this.nudCableSize.Value = (decimal)((float)this.nudCableSize.Value / Math.PI);
        }

        private void btnStyleFull_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two style buttons opposite and writes the choice straight into the wrap
            // copy, since BuildCableWrap does not set it.
            this.btnStyleHalf.Checked = !this.btnStyleFull.Checked;
            this._drawCableWrap.SytleFull = this.btnStyleFull.Checked;
        }

    }
}
