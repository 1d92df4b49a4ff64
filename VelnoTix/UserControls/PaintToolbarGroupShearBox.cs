/*
 * Hosts a foldable toolbar group whose buttons pick shear-box drawing tools on a DrawArea and
 * build DrawShearBox objects from the current selection. Assigning DrawArea moves the
 * ActiveToolChanged subscription to the new area, so the four shape buttons stay checked to match
 * the area's active tool. The toggle button switches the control's width between two widths
 * computed once in the constructor, and it paints its own background, icon and caption. The
 * convert, add and edging actions each walk the selection, derive one GraphicsPath per object, and
 * then replace that object with a DrawShearBox or add a new one beside it. Edging first tries an
 * exact geometric offset and falls back to ImgToPath.Widen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.Forms;
using VelnoTix.DrawObjectPropertyForms;
using Vellevia.Utils;
namespace VelnoTix.UserControls
{
    public class PaintToolbarGroupShearBox : UserControl, IDisposable
    {
        /// <summary>
        /// Width when folded, so only the toggle button shows; set in the constructor from the
        /// designer layout.
        /// </summary>
        int _foldWidth;
        /// <summary>
        /// Width when open, covering the toggle button and the tool container up to its right
        /// margin.
        /// </summary>
        int _openWidth;

        /// <summary>
        /// Setting this unhooks the old area before hooking the new one, so a handler is never left
        /// on a replaced area or added twice. A null value disables the whole control, which keeps
        /// the tool buttons from reaching a missing area.
        /// </summary>
        public DrawArea DrawArea
        {
            get => _drawArea;
            set
            {
                RemoveDrawAreaEvents();
                _drawArea = value;
                AddDrawAreaEvents();
                Enabled = value != null;
            }
        }

        /// <summary>
        /// Caption drawn under the toggle icon and used as tooltip; it passes through
        /// MultiLanguage.GetContorlText before display, and DisplayName returns it as stored.
        /// </summary>
        string _title = "剪切框";

        /// <summary>
        /// Icon drawn over the toggle button's gradient at the button's full size in
        /// toggleButton_Paint.
        /// </summary>
        private Image _toggleButtonImage = Properties.Resources._62x94_剪切框_20;
        private DrawArea _drawArea;
        private DrawTable _drawTable;

        public PaintToolbarGroupShearBox()
        {
            InitializeComponent();
            toggleButton.OnToggled += new ToggleButton.ToggledEventHandler(ToggleButton_OnToggled);
            // With the designer sizes (button at 0, width 62) this gives 0 + 62 - 1 = 61 pixels.
            _foldWidth = toggleButton.Left + toggleButton.Width - 1 + 0;
            // With the designer sizes (container at 62, width 106, right margin 0) this gives 168
            // pixels.
            _openWidth = toolbarContainer1.Left + toolbarContainer1.Width + toolbarContainer1.Margin.Right;
            toolStrip1.Renderer = RendererHelper.ToolStripRenderer;
            toolStrip2.Renderer = RendererHelper.ToolStripRenderer;
        }

        /// <summary>
        /// Only unhooks the toggle handler; the DrawArea subscription is removed by assigning
        /// DrawArea again, for example to null.
        /// </summary>
        void IDisposable.Dispose()
        {
            toggleButton.OnToggled -= new ToggleButton.ToggledEventHandler(ToggleButton_OnToggled);
        }

        private void AddDrawAreaEvents()
        {
            if (_drawArea == null)
                return;
            _drawArea.ActiveToolChanged += new DrawArea.ActiveToolChangedEventHandler(_drawArea_ActiveToolChanged);
        }

        private void RemoveDrawAreaEvents()
        {
            if (_drawArea == null)
                return;
            _drawArea.ActiveToolChanged -= new DrawArea.ActiveToolChangedEventHandler(_drawArea_ActiveToolChanged);
        }

        private void _drawArea_ActiveToolChanged(object sender, EventArgs e)
        {
            // Each button is checked by a type test on the active tool, so switching tools from
            // anywhere else also updates these buttons.
            tsbRectangle.Checked = _drawArea.ActiveTool is ToolRectangleShear;
            tsbRoundRectangle.Checked = _drawArea.ActiveTool is ToolRoundRectangleShear;
            tsbEllipse.Checked = _drawArea.ActiveTool is ToolEllipseShear;
            tsbTriangle.Checked = _drawArea.ActiveTool is ToolTriangleShear;
        }

        private void ToggleButton_OnToggled(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
        }

        /// <summary>
        /// Toggle state read straight from the button; it starts true in the designer, so the group
        /// first loads open.
        /// </summary>
        public bool Opened
        {
            get
            {
                return toggleButton.Checked;
            }
        }

        public string DisplayName
        {
            get
            {
                return _title;
            }
        }

        private void toolbarContainer_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(
                e.Graphics,
                toolbarContainer1.ClientRectangle,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// The width is applied on both Click and OnToggled, and the button is then repainted so
        /// its gradient matches the new state.
        /// </summary>
        private void toggleButton_Click(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
            toggleButton.Invalidate();
        }

        private void UpdateWidthByToggleState()
        {
            // Setting this.Width is the only folding step; the container is not hidden but is
            // clipped by the narrower control.
            this.Width = Opened ? _openWidth : _foldWidth;
        }

        /// <summary>
        /// Applies the initial toggle state once the control loads, because the designer size (232)
        /// matches neither width.
        /// </summary>
        private void PaintToolbarGroup_Load(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
        }

        /// <summary>
        /// The background gradient is chosen from three inputs: the toggle state, whether the mouse
        /// is inside the button's screen rectangle, and whether the left button is down. That makes
        /// six colour pairs from ColorSettings. The icon, the caption and a border then go on top
        /// in that order.
        /// </summary>
        private void toggleButton_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Color linearGradientModeColor1 = Color.White;
            Color linearGradientModeColor2 = Color.White;

            if (toggleButton.Checked)
            {
                // The button's client rectangle is turned into screen coordinates so it can be
                // compared with Control.MousePosition, which is in screen coordinates.
                if (!RectangleToScreen(toggleButton.ClientRectangle).Contains(Control.MousePosition))
                {
                    linearGradientModeColor1 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL;
                    linearGradientModeColor2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL;
                }
                else
                {
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        linearGradientModeColor1 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_DOWN;
                        linearGradientModeColor2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_DOWN;
                    }
                    else
                    {
                        linearGradientModeColor1 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_OVER;
                        linearGradientModeColor2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_OVER;
                    }
                }

                using (LinearGradientBrush brush = new LinearGradientBrush(toggleButton.ClientRectangle, linearGradientModeColor1, linearGradientModeColor2, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, this.ClientRectangle);
                }
            }
            else
            {
                if (!RectangleToScreen(toggleButton.ClientRectangle).Contains(Control.MousePosition))
                {
                    linearGradientModeColor1 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED;
                    linearGradientModeColor2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED;
                }
                else
                {
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        linearGradientModeColor1 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_DOWN;
                        linearGradientModeColor2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_DOWN;
                    }
                    else
                    {
                        linearGradientModeColor1 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_OVER;
                        linearGradientModeColor2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_OVER;
                    }
                }

                using (LinearGradientBrush brush = new LinearGradientBrush(toggleButton.ClientRectangle, linearGradientModeColor1, linearGradientModeColor2, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, this.ClientRectangle);
                }
            }

            Rectangle rectangle = new System.Drawing.Rectangle(0, 0, toggleButton.Size.Width, toggleButton.Size.Height);
            g.DrawImage(_toggleButtonImage, rectangle);

            // The caption is centred in a 22-pixel band along the button's bottom edge; for a
            // 94-pixel button that band starts at y = 72.
            g.SmoothingMode = SmoothingMode.HighQuality;
            Font f = new Font("宋体", 10, FontStyle.Regular);
            RectangleF rectf = new RectangleF(toggleButton.Location.X, toggleButton.Location.Y + toggleButton.Height - 22, toggleButton.Size.Width, 22);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            Color toggleButtonDisplayTextColor = ColorTranslator.FromHtml("#333333");
            using (Brush b = new SolidBrush(toggleButtonDisplayTextColor))
            {
                g.DrawString(MultiLanguage.GetContorlText(_title), f, b, rectf, sf);
            }

            f.Dispose();
            sf.Dispose();

            // The widths are given in left, top, right, bottom order, so only the left and right
            // edges get a 1-pixel line.
            ControlPaint.DrawBorder(
                e.Graphics,
                toggleButton.ClientRectangle,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid);

            // The tooltip is reassigned on each paint, so it follows any change to the localized
            // caption text.
            toggleButton.TipText = MultiLanguage.GetContorlText(_title);
        }

        private void tsbRectange_Click(object sender, EventArgs e)
        {
            // The tool handlers do not check _drawArea for null; they rely on the control being
            // disabled while DrawArea is null.
            _drawArea.ActiveTool = _drawArea.ToolRectangleShear;
        }

        private void tsbRoundRectangle_Click(object sender, EventArgs e)
        {
            _drawArea.ActiveTool = _drawArea.ToolRoundRectangleShear;
        }

        private void tsbEllipse_Click(object sender, EventArgs e)
        {
            _drawArea.ActiveTool = _drawArea.ToolEllipseShear;
        }

        private void tsbTriangle_Click(object sender, EventArgs e)
        {
            _drawArea.ActiveTool = _drawArea.ToolTriangleShear;
        }

        private void tsbFillPie_Click(object sender, EventArgs e)
        {
            _drawArea.ActiveTool = _drawArea.ToolFillPieShear;
        }

        /// <summary>
        /// Each selected object, except the listed types, is swapped in place for a DrawShearBox
        /// built from its outline and given its fill format. An object whose path comes back null
        /// is left unchanged. Afterwards the area repaints once.
        /// </summary>
        private void tsbConvert2Shear_Click(object sender, EventArgs e)
        {
            foreach (DrawObject drawObject in DrawArea.SelectionObjects)
            {
                if (drawObject is DrawArrangeText || drawObject is DrawPowerIdentification || drawObject is DrawPolygon || drawObject is DrawOleObject || drawObject is DrawImage || drawObject is DrawBarCode || drawObject is DrawCable)
                    continue;
                var gp = GetShearGraphicsPath(drawObject);
                if (gp != null)
                {
                    DrawShearBox shear = new DrawShearBox(gp);
                    shear.FillFormat = drawObject.FillFormat;
                    DrawArea.ReplaceDrawObject(drawObject, shear);
                }

            }
            DrawArea.Invalidate();
        }

        /// <summary>
        /// The originals are kept and a new DrawShearBox is added for each selected object. A
        /// DrawText gets a rectangle grown 12 units on every side, so 40x20 bounds become 64x44.
        /// Other objects use GetShearGraphicsPath. An empty selection shows a localized warning
        /// instead.
        /// </summary>
        private void tsbAddShear_Click(object sender, EventArgs e)
        {
            if (DrawArea.SelectionObjects.Count > 0)
            {
                foreach (DrawObject item in DrawArea.SelectionObjects)
                {
                    GraphicsPath gp = null;

                    if (item is DrawText)
                    {
                        gp = new GraphicsPath();
                        RectangleF r = item.Bounds;
                        r.Inflate(12, 12);
                        gp.AddRectangle(r);
                    }
                    else
                    {
                        gp = GetShearGraphicsPath(item);
                    }

                    if (gp != null)
                    {
                        DrawShearBox shearBox = new DrawShearBox(gp);
                        DrawArea.AddNewObject(shearBox, false, true);
                    }
                }
                DrawArea.Invalidate();
            }
            else
            {
                MessageBox.Show(MultiLanguage.GetContorlText("请选择需要添加的对象"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 获取对象的剪切框路径
        /// </summary>
        /// <param name="drawObject"></param>
        /// <returns></returns>
        private static GraphicsPath GetShearGraphicsPath(DrawObject drawObject)
        {
            // Ellipses and objects whose exact type is DrawRectangle supply their own shear
            // outline. A subclass of DrawRectangle that is not an ellipse falls through to its
            // plain GetGraphicsPath.
            if (drawObject is DrawEllipse ellipse)
            {
                return ellipse.GetShearGraphicsPath();
            }
            else if (drawObject.GetType() == typeof(DrawRectangle))
            {
                return ((DrawRectangle)drawObject).GetShearGraphicsPath();
            }

            return drawObject.GetGraphicsPath();

        }
        /// <summary>
        /// After the edging dialog returns OK, each selected object that is not already a shear box
        /// gets an outline grown by form.Widen, and that outline is added as a new DrawShearBox.
        /// Objects whose path is null, or whose result has no points, are skipped.
        /// </summary>
        private void tsbEdging_Click(object sender, EventArgs e)
        {
            EdgingForm form = new EdgingForm();
            if (form.ShowDialog(this.Parent) == DialogResult.OK)
            {
                // 复制一份列表，避免在循环中修改DrawArea.SelectionObjects导致问题
                var selectionObjects = DrawArea.SelectionObjects
                                          .Where(item => !(item is DrawShearBox))
                                          .Distinct()
                                          .ToList();
                foreach (var selectedItem in selectionObjects)
                {
                    if (selectedItem is DrawShearBox)
                        continue;

                    GraphicsPath vectorResult = CreatePreciseEdgingPath(selectedItem, form.Widen);
                    if (vectorResult == null)
                    {
                        GraphicsPath originalPath = selectedItem.GetGraphicsPath();
                        if (originalPath == null)
                            continue;

                        // A DrawTable in Normal mode keeps its own outline unchanged; every other
                        // fallback goes through ImgToPath.Widen, and the source path is disposed
                        // once it is widened.
                        if (selectedItem is DrawTable && form.Mode == DrawingObjectMode.Normal)
                        {
                            vectorResult = originalPath;
                        }
                        else
                        {
                            vectorResult = ImgToPath.Widen(originalPath, form.Widen, form.Mode);
                            originalPath.Dispose();
                        }
                    }

                    // The result path is disposed as soon as the shear box has been added,
                    // whichever branch produced it.
                    using (GraphicsPath gp = vectorResult)
                    {
                        if (gp == null || gp.PointCount <= 0)
                            continue;

                        DrawShearBox drawShearBox = new DrawShearBox(gp);
                        DrawArea.AddNewObject(drawShearBox, false, true);
                    }
                }
                DrawArea.Invalidate();
            }
        }

        /// <summary>
        /// Returns null, which makes the caller fall back to ImgToPath.Widen, for objects that are
        /// not DrawRectangle, for empty paths and for bounds that collapse. Bounds grow by widen on
        /// each side: 100x50 with widen 5 becomes 110x60 shifted by (-5,-5). A negative widen
        /// shrinks them. The subtype tests run before the exact DrawRectangle test, so ellipses,
        /// pies, rounded rectangles, triangles and arrows get their own shapes, and any other
        /// subclass returns null.
        /// </summary>
        private static GraphicsPath CreatePreciseEdgingPath(DrawObject drawObject, float widen)
        {
            if (!(drawObject is DrawRectangle))
                return null;

            using (GraphicsPath basePath = drawObject.GetGraphicsPath())
            {
                if (basePath == null || basePath.PointCount <= 0)
                    return null;

                RectangleF bounds = basePath.GetBounds();
                bounds.Inflate(widen, widen);
                if (bounds.Width <= 0 || bounds.Height <= 0)
                    return null;

                GraphicsPath result = new GraphicsPath();

                if (drawObject is DrawEllipse || drawObject is DrawFillPie)
                {
                    result.AddEllipse(bounds);
                    return result;
                }

                if (drawObject is DrawRoundRectangle roundRectangle)
                {
                    // The corner radius grows by the same amount as the sides, and it is clamped
                    // at zero when a negative widen would push it below.
                    float radius = Math.Max(0, roundRectangle.Radius + widen);
                    GraphicsPath roundedPath = DrawHelper.CreateRoundedRectanglePath(bounds, radius);
                    // The preallocated path is disposed in each branch that returns a different
                    // path, so exactly one path leaves this method.
                    result.Dispose();
                    return roundedPath;
                }

                if (drawObject is DrawTriangle triangle)
                {
                    result.Dispose();
                    return CreateOffsetPolygon(triangle.GetPoints(), widen);
                }

                if (drawObject is DrawArrow arrow)
                {
                    result.Dispose();
                    return CreateOffsetPolygon(arrow.GetPoints(), widen);
                }

                if (drawObject.GetType() == typeof(DrawRectangle))
                {
                    result.AddRectangle(bounds);
                    return result;
                }

                result.Dispose();
                return null;
            }
        }

        /// <summary>
        /// Moves every edge of a closed polygon by distance along its normal, then intersects
        /// adjacent moved edges to get the new vertices. The signed shoelace sum picks the normal
        /// side so that a positive distance grows the shape whichever way the points wind. For the
        /// triangle (0,0),(10,0),(0,10) the sum is 100, orientation is 1, and distance 2 moves the
        /// vertex (0,0) to (-2,-2).
        /// </summary>
        private static GraphicsPath CreateOffsetPolygon(PointF[] points, float distance)
        {
            // Fewer than three points cannot form an area, so null sends the caller to the raster
            // fallback.
            if (points == null || points.Length < 3)
                return null;

            double area = 0;
            for (int i = 0; i < points.Length; i++)
            {
                PointF p1 = points[i];
                PointF p2 = points[(i + 1) % points.Length];
                area += p1.X * p2.Y - p2.X * p1.Y;
            }

            float orientation = area >= 0 ? 1 : -1;
            PointF[] offsetPoints = new PointF[points.Length];

            for (int i = 0; i < points.Length; i++)
            {
                PointF prevPoint = points[(i + points.Length - 1) % points.Length];
                PointF currentPoint = points[i];
                PointF nextPoint = points[(i + 1) % points.Length];

                OffsetLine(prevPoint, currentPoint, distance, orientation, out PointF prevA, out PointF prevB);
                OffsetLine(currentPoint, nextPoint, distance, orientation, out PointF nextA, out PointF nextB);

                offsetPoints[i] = IntersectLines(prevA, prevB, nextA, nextB, currentPoint);
            }

            GraphicsPath result = new GraphicsPath();
            result.AddPolygon(offsetPoints);
            return result;
        }

        /// <summary>
        /// Shifts segment a-b by distance along the unit normal (dy, -dx)/length, multiplied by
        /// orientation. The edge (0,0)-&gt;(10,0) with orientation 1 and distance 2 moves to y =
        /// -2. A segment shorter than 0.0001 has no usable normal and is returned unmoved.
        /// </summary>
        private static void OffsetLine(PointF a, PointF b, float distance, float orientation, out PointF offsetA, out PointF offsetB)
        {
            float dx = b.X - a.X;
            float dy = b.Y - a.Y;
            float length = (float)Math.Sqrt(dx * dx + dy * dy);
            if (length < 0.0001f)
            {
                offsetA = a;
                offsetB = b;
                return;
            }

            float normalX = orientation * dy / length * distance;
            float normalY = -orientation * dx / length * distance;
            offsetA = new PointF(a.X + normalX, a.Y + normalY);
            offsetB = new PointF(b.X + normalX, b.Y + normalY);
        }

        /// <summary>
        /// Intersects the infinite lines p1-p2 and q1-q2 using a parameter t along p. When the
        /// cross product of their directions is nearly zero the lines are parallel or degenerate,
        /// so the unmoved vertex passed as fallback is used instead. With the moved edges x = -2
        /// and y = -2, t lands the result at (-2,-2).
        /// </summary>
        private static PointF IntersectLines(PointF p1, PointF p2, PointF q1, PointF q2, PointF fallback)
        {
            float a1 = p2.X - p1.X;
            float b1 = p2.Y - p1.Y;
            float a2 = q2.X - q1.X;
            float b2 = q2.Y - q1.Y;
            float denominator = a1 * b2 - b1 * a2;
            if (Math.Abs(denominator) < 0.0001f)
                return fallback;

            float t = ((q1.X - p1.X) * b2 - (q1.Y - p1.Y) * a2) / denominator;
            return new PointF(p1.X + t * a1, p1.Y + t * b1);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer component container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 62x94 toggle button at the left and a 106x108 flow panel beside it,
        /// holding two toolstrips of four 24x24 buttons each. These sizes set the folded and open
        /// widths in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaintToolbarGroupShearBox));
            this.toggleButton = new Vellevia.Forms.ToggleButton();
            this.toolbarContainer1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbRectangle = new System.Windows.Forms.ToolStripButton();
            this.tsbRoundRectangle = new System.Windows.Forms.ToolStripButton();
            this.tsbEllipse = new System.Windows.Forms.ToolStripButton();
            this.tsbTriangle = new System.Windows.Forms.ToolStripButton();
            this.tsbFillPie = new System.Windows.Forms.ToolStripButton();
            this.tsbConvert2Shear = new System.Windows.Forms.ToolStripButton();
            this.tsbAddShear = new System.Windows.Forms.ToolStripButton();
            this.tsbEdging = new System.Windows.Forms.ToolStripButton();
            this.toolbarContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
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
            // toolbarContainer1
            // 
            this.toolbarContainer1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.toolbarContainer1.Controls.Add(this.toolStrip1);
            this.toolbarContainer1.Controls.Add(this.toolStrip2);
            this.toolbarContainer1.Location = new System.Drawing.Point(62, 0);
            this.toolbarContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.toolbarContainer1.Name = "toolbarContainer1";
            this.toolbarContainer1.Padding = new System.Windows.Forms.Padding(4, 10, 4, 4);
            this.toolbarContainer1.Size = new System.Drawing.Size(106, 108);
            this.toolbarContainer1.TabIndex = 8;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRectangle,
            this.tsbRoundRectangle,
            this.tsbEllipse,
            this.tsbTriangle});
            this.toolStrip1.Location = new System.Drawing.Point(4, 10);
            this.toolStrip1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(98, 27);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip3";
            this.toolStrip1.AccessibleName = "toolStrip3";
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFillPie,
            this.tsbConvert2Shear,
            this.tsbAddShear,
            this.tsbEdging});
            this.toolStrip2.Location = new System.Drawing.Point(4, 47);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(98, 27);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip3";
            this.toolStrip2.AccessibleName = "toolStrip3";
            // 
            // tsbRectangle
            // 
            this.tsbRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRectangle.Image = Properties.Resources._20x20_2_剪切框01;
            this.tsbRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRectangle.Name = "tsbRectangle";
            this.tsbRectangle.Size = new System.Drawing.Size(24, 24);
            this.tsbRectangle.Text = "矩形剪切框";
            this.tsbRectangle.AccessibleName = "矩形剪切框";
            this.tsbRectangle.Click += new System.EventHandler(this.tsbRectange_Click);
            // 
            // tsbRoundRectangle
            // 
            this.tsbRoundRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRoundRectangle.Image = Properties.Resources._20x20_2_剪切框02;
            this.tsbRoundRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRoundRectangle.Name = "tsbRoundRectangle";
            this.tsbRoundRectangle.Size = new System.Drawing.Size(24, 24);
            this.tsbRoundRectangle.Text = "圆角矩形剪切框";
            this.tsbRoundRectangle.AccessibleName = "圆角矩形剪切框";
            this.tsbRoundRectangle.Click += new System.EventHandler(this.tsbRoundRectangle_Click);
            // 
            // tsbEllipse
            // 
            this.tsbEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEllipse.Image = Properties.Resources._20x20_2_剪切框03;
            this.tsbEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEllipse.Name = "tsbEllipse";
            this.tsbEllipse.Size = new System.Drawing.Size(24, 24);
            this.tsbEllipse.Text = "椭圆剪切框";
            this.tsbEllipse.AccessibleName = "椭圆剪切框";
            this.tsbEllipse.Click += new System.EventHandler(this.tsbEllipse_Click);
            // 
            // tsbTriangle
            // 
            this.tsbTriangle.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.tsbTriangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTriangle.Image = Properties.Resources._20x20_2_剪切框04;
            this.tsbTriangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTriangle.Name = "tsbTriangle";
            this.tsbTriangle.Size = new System.Drawing.Size(24, 24);
            this.tsbTriangle.Text = "三角剪切框";
            this.tsbTriangle.AccessibleName = "三角剪切框";
            this.tsbTriangle.Click += new System.EventHandler(this.tsbTriangle_Click);
            // 
            // tsbFillPie
            // 
            this.tsbFillPie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFillPie.Image = Properties.Resources._20x20_2_剪切框07;
            this.tsbFillPie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFillPie.Name = "tsbFillPie";
            this.tsbFillPie.Size = new System.Drawing.Size(24, 24);
            this.tsbFillPie.Text = "圆形剪切框";
            this.tsbFillPie.AccessibleName = "圆形剪切框";
            this.tsbFillPie.Click += new System.EventHandler(this.tsbFillPie_Click);
            // 
            // tsbConvert2Shear
            // 
            this.tsbConvert2Shear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbConvert2Shear.Image = Properties.Resources._20x20_2_剪切框05;
            this.tsbConvert2Shear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConvert2Shear.Name = "tsbConvert2Shear";
            this.tsbConvert2Shear.Size = new System.Drawing.Size(24, 24);
            this.tsbConvert2Shear.Text = "转换成剪切框";
            this.tsbConvert2Shear.AccessibleName = "转换成剪切框";
            this.tsbConvert2Shear.Click += new System.EventHandler(this.tsbConvert2Shear_Click);
            // 
            // tsbAddShear
            // 
            this.tsbAddShear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddShear.Image = Properties.Resources._20x20_2_剪切框06;
            this.tsbAddShear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddShear.Name = "tsbAddShear";
            this.tsbAddShear.Size = new System.Drawing.Size(24, 24);
            this.tsbAddShear.Text = "添加剪切框";
            this.tsbAddShear.AccessibleName = "添加剪切框";
            this.tsbAddShear.Click += new System.EventHandler(this.tsbAddShear_Click);
            // 
            // tsbEdging
            // 
            this.tsbEdging.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEdging.Image = ((System.Drawing.Image)(resources.GetObject("tsbEdging.Image")));
            this.tsbEdging.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdging.Name = "tsbEdging";
            this.tsbEdging.Size = new System.Drawing.Size(24, 24);
            this.tsbEdging.Text = "边饰";
            this.tsbEdging.AccessibleName = "边饰";
            this.tsbEdging.Visible = true;
            this.tsbEdging.Click += new System.EventHandler(this.tsbEdging_Click);
            // 
            // PaintToolbarGroupShearBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.toggleButton);
            this.Controls.Add(this.toolbarContainer1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PaintToolbarGroupShearBox";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(232, 110);
            this.Load += new System.EventHandler(this.PaintToolbarGroup_Load);
            this.toolbarContainer1.ResumeLayout(false);
            this.toolbarContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
        }

        private Vellevia.Forms.ToggleButton toggleButton;
        private System.Windows.Forms.FlowLayoutPanel toolbarContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// The shape-tool buttons are public, and their Checked state is driven by
        /// _drawArea_ActiveToolChanged.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tsbRectangle;
        public System.Windows.Forms.ToolStripButton tsbRoundRectangle;
        public System.Windows.Forms.ToolStripButton tsbEllipse;
        public System.Windows.Forms.ToolStripButton tsbTriangle;
        private System.Windows.Forms.ToolStrip toolStrip2;
        public System.Windows.Forms.ToolStripButton tsbConvert2Shear;
        public System.Windows.Forms.ToolStripButton tsbAddShear;
        public System.Windows.Forms.ToolStripButton tsbEdging;
        /// <summary>
        /// The pie tool button sets ToolFillPieShear when clicked but is not among the buttons
        /// synced from the active tool.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbFillPie;
    }
}
