/*
 * A property dialog for a placed picture that hides the base form's text, font, colour and fill
 * pages and edits the clip shape, transparency key colour, effect preset, brightness and contrast.
 * InitImageTable copies DrawImage's settings into the controls under the _bInit guard and sets the
 * scale and offset that painting, hit testing and dragging share. It ends with BuildImage, which
 * remakes the preview bitmap. The paint handler draws that bitmap, hatches everything outside
 * _tmpPath and draws the handles listed by CreateControlPoints, which must run after _fScale and
 * _pfZero are set. Mouse down picks a handle or samples a key colour, and mouse move drags a
 * handle by rebuilding _tmpPath through ClippingModle. The clip checkbox and shape combo write
 * Clipping and ClippingModleJson back to DrawImage, while the drag, effect, slider and
 * transparency handlers change only the preview state.
 */
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Linq;
using DrawObject = Vellevia.LibCore.DrawObjects.DrawObject;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// Property dialog for a placed picture. The preview maps image pixels to panel pixels as p *
    /// _fScale + _pfZero, and every clip path here is kept in image pixels.
    /// </summary>
    public class ImageForm : BasePropertyForm
    {
        /// <summary>
        /// Panel position of the image's top-left corner. It stays (0,0) until InitImageTable
        /// centres the image, and the paint, control-point and mouse code all add it after scaling.
        /// </summary>
        PointF _pfZero;
        protected TabPage tabImage;
        private CheckBox chkTransparent;
        private GroupBox groupBox3;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private Vellevia.Forms.TrackBar.GMTrackBar trbContrast;
        private Vellevia.Forms.TrackBar.GMTrackBar trbBrightness;
        private ComboBox cmbEffects;
        private Button btnDetail;
        private Label lblContrast;
        private Label label7;
        private Label lblBrightness;
        private Label label9;
        private GroupBox groupBox4;
        private Panel pnlColor;
        private Label label10;
        private CheckBox chkCut;
        private GroupBox gbxCut;
        private ComboBox cmbCutShape;
        private Label label11;
        private Button btnReset;
        private Panel pnlPreview;
        private Label label12;
        /// <summary>
        /// Reads the base form's object through an as cast, so it is null when DrawObject is some
        /// other type. Every handler below goes through this property.
        /// </summary>
        public DrawImage DrawImage
        {
            get { return DrawObject as DrawImage; }
        }

        /// <summary>
        /// Both constructors build the controls first and then apply the default language strings
        /// to them. The out value from LoadLanguage is discarded.
        /// </summary>
        public ImageForm()
        {
            InitializeComponent();
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
        }

        /// <summary>
        /// Passes the object being edited to the base form before the controls are built.
        /// </summary>
        public ImageForm(DrawObject drawObject)
            :base(drawObject)
        {
            InitializeComponent();
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
        }
        /// <summary>
        /// Setting Parent to null takes a page out of the tab control, so this dialog doesn't show
        /// the text, font, colour and fill pages.
        /// </summary>
        protected override void InitializeComponent2()
        {
            InitComponentsStatics();
            //调整特有的
            if (KeepRatioCheckBox != null)
                KeepRatioCheckBox.Visible = false;
            tpText.Parent = null;
            tpFont.Parent = null;
            tpColor.Parent = null;
            tpFill.Parent = null;
            tabImage.Parent = null;
        }

        private void ImageForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// True while controls are set from code, so their change handlers return early instead of
        /// writing back to DrawImage or rebuilding the preview.
        /// </summary>
        bool _bInit = false;
        private void InitImageTable()
        {
            // chkTransparent's handler has no _bInit check. If the assignment to
            // chkTransparent.Checked below changes the box, that handler rebuilds the control
            // points and the image while this method is still running.
            _bInit = true;
            // Both combos start at index 0, so a drawing without a stored clip or effect still
            // shows a valid choice.
            cmbCutShape.SelectedIndex = 0;
			cmbEffects.SelectedIndex = 0;
            // Fit the whole image inside the panel with one scale for both axes, then centre it.
            // Example: a 200x100 image in a 216x314 panel gives scales 1.08 and 3.14, so _fScale =
            // 1.08, drawn size 216x108 and _pfZero = (0, 103).
            float fScale_X = pnlPreview.Width * 1f / DrawImage.Image.Width;
            float fScale_Y = pnlPreview.Height * 1f / DrawImage.Image.Height;
            _fScale = Math.Min(fScale_X, fScale_Y);
            _pfZero = new PointF((pnlPreview.Width - DrawImage.Image.Width * _fScale) / 2, (pnlPreview.Height - DrawImage.Image.Height * _fScale) / 2);
            // This is set while guarded, so chkCut_CheckedChanged does not build a default shape
            // over the stored one.
            chkCut.Checked = DrawImage.Clipping;
            gbxCut.Enabled = chkCut.Checked;
            // Clipping stays on only if a stored model exists; otherwise the flag on DrawImage is
            // cleared so it matches the checkbox.
            if (DrawImage.Clipping && DrawImage.ClippingModleJson != "")
            {
                // The stored PathData is in image pixels, the same space as _tmpPath.
                ClippingModle cm = ClippingModle.ToClippingModle(DrawImage.ClippingModleJson);
                var path = cm.PathData;
                _tmpPath = new GraphicsPath(path.Points, path.Types);
                // Runs after _fScale and _pfZero are set above, so the handles land on the scaled
                // and centred clip.
                CreateControlPoints(_tmpPath);
                // The shape's enum value is used as the combo index, so the combo items must stay
                // in the enum's order. The guard keeps cmbCutShape_SelectedIndexChanged from
                // regenerating the path.
                cmbCutShape.SelectedIndex = (int)cm.Shape;
            }
            else
            {
                DrawImage.Clipping = false;
                chkCut.Checked = DrawImage.Clipping;
                gbxCut.Enabled = chkCut.Checked;
            }
            chkTransparent.Checked = DrawImage.Transparent;
            pnlColor.BackColor = DrawImage.TransparentColor;
            // The effect enum is mapped to the combo by position, the same way BuildImage maps it
            // back.
            cmbEffects.SelectedIndex = (int)DrawImage.Effect;
            // DrawImage keeps brightness and contrast as offsets from 0, but the sliders run
            // 0..100 with 50 as neutral. Example: Brightness -20 puts the slider at 30.
            trbBrightness.Value = DrawImage.Brightness + 50;
            trbContrast.Value = DrawImage.Contrast + 50;
            lblBrightness.Text = trbBrightness.Value.ToString() + "%";
            lblContrast.Text = trbContrast.Value.ToString() + "%";
            // Runs once before the guard is cleared, because the slider handlers skipped their own
            // rebuilds.
            BuildImage();
            _bInit = false;
        }

        /// <summary>
        /// Always starts again from DrawImage.Image, so repeated calls never stack effects.
        /// Transparency is applied after the effect, so the key colour must match an effected
        /// pixel, which is where the picker samples.
        /// </summary>
        private void BuildImage()
        {
            // The cast needs DrawImage.Image to be a Bitmap.
            _tmpImage = (Bitmap)DrawImage.Image;
            // Both branches give Value - 50, which is a signed offset in -50..50. For example, a
            // slider at 80 gives +30.
            int nBright = 0;
            if (trbBrightness.Value == 50)
            {
                nBright = 0;
            }
            else
            {
                nBright = trbBrightness.Value - 50;
            }
            int nContrast = 0;
            if (trbContrast.Value == 50)
            {
                nContrast = 0;
            }
            else
            {
                nContrast = trbContrast.Value - 50;
            }
            // The combo index is cast straight to ImageEffects, so the order of cmbEffects items
            // decides which effect is applied.
            _tmpImage = (Bitmap)DrawImageHelper.GetEffectedImage((ImageEffects)cmbEffects.SelectedIndex, _tmpImage, nBright, nContrast);
            if (chkTransparent.Checked)
            {
                // Every pixel that exactly equals the key colour becomes fully transparent. Near
                // matches keep their colour.
                _tmpImage.MakeTransparent(pnlColor.BackColor);
            }
        }

        private void chkCut_CheckedChanged(object sender, EventArgs e)
        {
            if (_bInit)
                return;
            gbxCut.Enabled = chkCut.Checked;
            // Clipping is written to DrawImage at once, not when the dialog closes.
            DrawImage.Clipping = chkCut.Checked;
            if (chkCut.Checked)
            {
                ClippingModle cm;
                // Build a fresh shape when nothing is stored or the stored shape differs from the
                // combo; otherwise reuse the stored path.
                if (DrawImage.ClippingModleJson == "" || ((int)ClippingModle.ToClippingModle(DrawImage.ClippingModleJson).Shape != cmbCutShape.SelectedIndex))//从头生成
                {
                    // Default clip is the middle half of a box the size of Bounds at the origin: a
                    // quarter in from each edge, half the width and height.
                    RectangleF rt = DrawImage.Bounds;
                    // Example: Bounds 400x200 gives the rectangle (100, 50, 200, 100).
                    rt.X = rt.Width / 4;
                    rt.Y = rt.Height / 4;
                    rt.Width /= 2;
                    rt.Height /= 2;
                    cm = ClippingModle.GetClippingModle((ClippingShape)cmbCutShape.SelectedIndex, rt);
                    _tmpPath = new GraphicsPath(cm.PathData.Points, cm.PathData.Types);
                    // The new shape is stored at once, so unchecking and checking the box again
                    // reuses it through the else branch.
                    DrawImage.ClippingModleJson = cm.GetJson();
                }
                else
                {
                    cm = ClippingModle.ToClippingModle(DrawImage.ClippingModleJson);
                    _tmpPath = new GraphicsPath(cm.PathData.Points, cm.PathData.Types);
                }
                // The hit list must follow every change to _tmpPath, or the handles stop matching
                // the outline.
                CreateControlPoints(_tmpPath);
            }
            // When the box is unchecked, the paint handler skips the hatching and handles and
            // draws only the image.
            pnlPreview.Invalidate();
        }

        private void cmbCutShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bInit)
                return;
            RectangleF rt = DrawImage.Bounds;
            rt.X = rt.Width / 4;
            rt.Y = rt.Height / 4;
            rt.Width /= 2;
            rt.Height /= 2;
            // Keep the current clip's extent when switching shape, so only the outline changes.
            if (_tmpPath != null)
            {
                // Example: a clip spanning (20, 30) to (120, 90) passes the rectangle (20, 30,
                // 100, 60), so a new shape fills the same box.
                rt = _tmpPath.GetBounds();
            }
            ClippingModle cm;
            cm = ClippingModle.GetClippingModle((ClippingShape)cmbCutShape.SelectedIndex, rt);
            _tmpPath = new GraphicsPath(cm.PathData.Points, cm.PathData.Types);
            // This overwrites the stored model, so the previous shape is no longer kept.
            DrawImage.ClippingModleJson = cm.GetJson();
            CreateControlPoints(_tmpPath);
            pnlPreview.Invalidate();
        }

        /// <summary>
        /// Builds the selected shape over the whole source image, from (0,0) to its pixel size. It
        /// returns an empty model when there is no image.
        /// </summary>
        private ClippingModle GetClippingModle()
        {
            Image img = DrawImage.Image;
            if (img == null)
            {
                return new ClippingModle();
            }
            return ClippingModle.GetClippingModle((ClippingShape)cmbCutShape.SelectedIndex, new RectangleF(PointF.Empty, img.Size));
        }

        /// <summary>
        /// Hit rectangles in panel pixels. HitTest reads indices 0 to 2 directly, so all three
        /// entries must exist before the mouse reaches the panel.
        /// </summary>
        List<RectangleF> _lsControlPoints = new List<RectangleF>();
        /// <summary>
        /// Rebuilds the hit list in panel coordinates: [0] top-left handle, [1] bottom-right
        /// handle, [2] clip bounds when cutting, else the whole drawn image. Handles are 10-pixel
        /// squares centred on the corners.
        /// </summary>
        void CreateControlPoints(GraphicsPath gp)
        {
            Image img = DrawImage.Image;
            if (img == null)
                return;
            // Size of the whole image as drawn, in panel pixels.
            SizeF sf内边框_像素 = new SizeF(img.Width * _fScale, img.Height * _fScale);

            _lsControlPoints.Clear();
            RectangleF rtControl = new RectangleF();
            RectangleF rt_内边框 = new RectangleF();
            // If anything in this block throws, no handles are added and the list holds only the
            // third entry. ShowSelectedPoint's count check then draws no handles.
            try
            {
                // Scale first, then translate, both appended, so a point maps to p * _fScale +
                // _pfZero.
                Matrix mtx = new Matrix();
                mtx.Scale(_fScale, _fScale, MatrixOrder.Append);
                mtx.Translate(_pfZero.X, _pfZero.Y, MatrixOrder.Append);
                // The transform runs on a copy, so the caller's path stays in image pixels.
                GraphicsPath path = new GraphicsPath(gp.PathPoints, gp.PathTypes);
                path.Transform(mtx);
                rt_内边框 = path.GetBounds();

                // Example: a clip corner at panel point (50, 40) gives the handle rectangle (45,
                // 35, 10, 10).
                float handleSize = 10;
                rtControl.X = rt_内边框.X - handleSize / 2;
                rtControl.Y = rt_内边框.Y - handleSize / 2;
                rtControl.Width = rtControl.Height = handleSize;
                _lsControlPoints.Add(rtControl);

                rtControl.X = rt_内边框.Right - handleSize / 2;
                rtControl.Y = rt_内边框.Bottom - handleSize / 2;
                _lsControlPoints.Add(rtControl);
            }
            catch { }

            // While cutting, the colour-pick area is just the clip's bounds, so colours can only
            // be sampled inside the kept region.
            if (chkCut.Checked)
            {
                _lsControlPoints.Add(rt_内边框);
            }
            else
            {
                // Without a clip, the pick area is the whole drawn image.
                rtControl = new RectangleF(_pfZero, sf内边框_像素);
                _lsControlPoints.Add(rtControl);
            }
        }
        /// <summary>
        /// Needs both handle entries; with fewer it draws nothing.
        /// </summary>
        void ShowSelectedPoint(Graphics g)
        {
            if (_lsControlPoints == null)
                return;
            if (_lsControlPoints.Count < 2)
                return;
            RectangleF rt = _lsControlPoints[0];
            g.FillRectangle(Brushes.White, rt);
            g.DrawRectangle(Pens.Black, rt.X, rt.Y, rt.Width, rt.Height);
            rt = _lsControlPoints[1];
            g.FillRectangle(Brushes.White, rt);
            g.DrawRectangle(Pens.Black, rt.X, rt.Y, rt.Width, rt.Height);
        }
        /// <summary>
        /// The clip outline in image pixels. It starts as an empty path, and the handlers replace
        /// it instead of changing it in place.
        /// </summary>
        GraphicsPath _tmpPath = new GraphicsPath();
        private void pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            // Until BuildImage has run, the raw picture is painted.
            if (_tmpImage == null)
            {
                _tmpImage = (Bitmap)DrawImage.Image;
            }
            Graphics graphics = e.Graphics;
            // The whole source rectangle is drawn into a rectangle scaled by _fScale at _pfZero,
            // so the preview shares the mapping used for hit testing.
            SizeF sfDraw = new SizeF(_tmpImage.Width * _fScale, _tmpImage.Height * _fScale);
            graphics.DrawImage(_tmpImage, new RectangleF(_pfZero, sfDraw), new RectangleF(PointF.Empty, _tmpImage.Size), GraphicsUnit.Pixel);

            if (chkCut.Checked)
            {
                // Hatch the drawn image minus the clip path, so only the kept area looks clear.
                Region orgRegion = new Region(new RectangleF(_pfZero, sfDraw));
                Matrix mtx = new Matrix();
                mtx.Scale(_fScale, _fScale, MatrixOrder.Append);
                mtx.Translate(_pfZero.X, _pfZero.Y, MatrixOrder.Append);
                GraphicsPath path = new GraphicsPath(_tmpPath.PathPoints, _tmpPath.PathTypes);
                path.Transform(mtx);
                orgRegion.Exclude(path);
                // The black 10% hatch on a transparent background dims the trimmed area but lets
                // the image show through.
                HatchBrush hatchBrush = new HatchBrush(HatchStyle.Percent10, Color.Black, Color.Transparent);
                graphics.FillRegion(hatchBrush, orgRegion);
                // The outline uses the same transformed path as the excluded region, so it sits
                // exactly on the hatch edge.
                graphics.DrawPath(Pens.Red, path);
                ShowSelectedPoint(graphics);
            }
        }

        /// <summary>
        /// The area found at the last mouse down: 0 or 1 for a handle, 2 for the colour pick, -1
        /// for none. MouseMove uses it to pick the drag behaviour.
        /// </summary>
        int _nHitTest = 0;
        /// <summary>
        /// The offset between the mouse and the grabbed handle's top-left corner, in panel pixels.
        /// </summary>
        SizeF _sfDis = new SizeF();

        /// <summary>
        /// Returns 0 or 1 for a handle, 2 for the colour-pick area, -1 for none. Handles only count
        /// while cutting; index 2 needs the transparency box checked.
        /// </summary>
        int HitTest(PointF pt)
        {
            if (chkCut.Checked)
            {
                for (int i = 0; i < 2; i++)
                {
                    if (_lsControlPoints[i].Contains(pt))
                        return i;
                }
                if (chkTransparent.Checked)
                {
                    if (_lsControlPoints[2].Contains(pt))
                        return 2;
                }
            }
            else
            {
                if (chkTransparent.Checked)
                {
                    if (_lsControlPoints[2].Contains(pt))
                        return 2;
                }
            }
            return -1;
        }
        /// <summary>
        /// Panel pixels per image pixel. It stays 1 until InitImageTable fits the image into the
        /// panel.
        /// </summary>
        float _fScale = 1;
        private void pnlPreview_MouseMove(object sender, MouseEventArgs e)
        {
            PointF pt = new PointF(e.X, e.Y);
            // With no button held, this only sets the cursor for whatever area is under the mouse.
            if (e.Button == MouseButtons.None)
            {
                int nCursor = HitTest(pt);
                if (nCursor == 0 || nCursor == 1)
                {
                    pnlPreview.Cursor = System.Windows.Forms.Cursors.SizeAll;
                }
                else if (nCursor == 2)
                {
                    pnlPreview.Cursor = System.Windows.Forms.Cursors.Cross;
                }
                else
                {
                    pnlPreview.Cursor = System.Windows.Forms.Cursors.Arrow;
                }
            }
            else if ((e.Button == MouseButtons.Left && _nHitTest == 0) || _nHitTest == 1)
            {
                pnlPreview.Cursor = System.Windows.Forms.Cursors.SizeAll;
                // Source image size in pixels. It limits how far the bottom-right handle can go
                // down.
                SizeF sfImg = (SizeF)DrawImage.Image.Size;
                PointF ptZero = this._pfZero;
                RectangleF rt = _lsControlPoints[_nHitTest];
                //取得除了内边框后的矩形
                RectangleF rt裁剪 = _tmpPath.GetBounds();
                PointF pf裁剪右下角 = new PointF(rt裁剪.Right, rt裁剪.Bottom);
                // _sfDis is the grab offset taken on mouse down, so the handle keeps its place
                // under the cursor and doesn't jump to it.
                float x = pt.X - _sfDis.Width;
                float y = pt.Y - _sfDis.Height;
                if (_nHitTest == 0)
                {
                    // The lower limit of ptZero - 5 puts the handle's centre on the image's left
                    // or top edge at most, since the handle is 10 pixels wide.
                    rt.X = Math.Min(pf裁剪右下角.X * _fScale - 10 / _fScale, Math.Max(ptZero.X - 5, x));
                    rt.Y = Math.Min(ptZero.Y + pf裁剪右下角.Y * _fScale - 10 / _fScale, Math.Max(ptZero.Y - 5, y));
                    _lsControlPoints[_nHitTest] = rt;

                    // New top-left in image pixels: not below 0, and at least 15 panel pixels left
                    // of and above the bottom-right. Example: _fScale 0.5 and right edge 200 cap X
                    // at 170.
                    rt裁剪.X = Math.Min(pf裁剪右下角.X - 15 / _fScale, Math.Max(0, (x - ptZero.X + 5) / _fScale));
                    rt裁剪.Y = Math.Min(pf裁剪右下角.Y - 15 / _fScale, Math.Max(0, (y - ptZero.Y + 5) / _fScale));
                    // Width and height never drop below 10 image pixels.
                    rt裁剪.Width = Math.Max(10, pf裁剪右下角.X - rt裁剪.X);
                    rt裁剪.Height = Math.Max(10, pf裁剪右下角.Y - rt裁剪.Y);
                    // The new path is kept only in _tmpPath. ClippingModleJson is left unchanged
                    // by the drag.
                    var cm = ClippingModle.GetClippingModle((ClippingShape)cmbCutShape.SelectedIndex, rt裁剪);
                    _tmpPath = new GraphicsPath(cm.PathData.Points, cm.PathData.Types);
                }
                else if (_nHitTest == 1)
                {
                    // Bottom-right handle stays inside the panel's client width and above the
                    // image's bottom edge, less 5.
                    rt.X = Math.Max(rt裁剪.X * _fScale + 10, Math.Min(pnlPreview.ClientSize.Width - 5, x));
                    rt.Y = Math.Max(ptZero.Y + rt裁剪.Y * _fScale + 10, Math.Min(ptZero.Y + sfImg.Height * _fScale - 5, y));
                    _lsControlPoints[_nHitTest] = rt;
                    // Adding 5, half the handle size, turns the handle's corner back into the clip
                    // corner.
                    rt裁剪.Width = Math.Max(10, (rt.X + 5 - ptZero.X) / _fScale - rt裁剪.X);
                    rt裁剪.Height = Math.Max(10, (rt.Y + 5 - ptZero.Y) / _fScale - rt裁剪.Y);
                    var cm = ClippingModle.GetClippingModle((ClippingShape)cmbCutShape.SelectedIndex, rt裁剪);
                    _tmpPath = new GraphicsPath(cm.PathData.Points, cm.PathData.Types);
                }
                // Rebuild the clip from the dragged rectangle with the chosen shape, then redraw.
                BuildImage();
                pnlPreview.Invalidate();
            }
            else if (e.Button == MouseButtons.Left && _nHitTest == 2)
            {

            }
        }

        private void pnlPreview_MouseDown(object sender, MouseEventArgs e)
        {
            PointF pt = new PointF(e.X, e.Y);
            // The result is kept so that later MouseMove events know which handle, if any, is
            // being dragged.
            _nHitTest = HitTest(pt);
            if (_nHitTest == 0 || _nHitTest == 1)
            {
                RectangleF rt = _lsControlPoints[_nHitTest];
                // Example: a click at (52, 47) on a handle at (45, 35) stores the offset (7, 12).
                _sfDis.Width = (pt.X - rt.X);
                _sfDis.Height = (pt.Y - rt.Y);
            }
            else if (_nHitTest == 2)
            {
                // Panel point to image pixel: (e - _pfZero) / _fScale. Example: _fScale 0.5,
                // _pfZero.X 8, click at 58 gives column 100. The sample comes from the effected
                // image, matching what BuildImage makes transparent.
                this.pnlColor.BackColor = _tmpImage.GetPixel((int)((e.X - _pfZero.X) / _fScale), (int)((e.Y - _pfZero.Y) / _fScale));
                // The new key colour takes effect through a full rebuild from the source image.
                BuildImage();
                pnlPreview.Invalidate();
            }
        }

        private void pnlPreview_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void ImageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
            }
        }

        private void chkTransparent_CheckedChanged(object sender, EventArgs e)
        {
            // The picker area depends on the transparency box, so the hit list is rebuilt first.
            CreateControlPoints(_tmpPath);
            BuildImage();
            pnlPreview.Invalidate();
        }

        private void cmbEffects_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bInit)
                return;
            // Hold the guard while presets move the sliders, so their handlers don't rebuild the
            // image for each value. Clear it before the one BuildImage at the end.
            _bInit = true;
            // The cases follow the order of the items in cmbEffects.
            switch (cmbEffects.SelectedIndex)
            {
                // This preset and the one at index 6 lock both sliders at neutral.
                case 2: //单色
                    trbBrightness.Value = 50;
                    this.trbBrightness.Enabled = false;
                    this.trbBrightness.ForeColor = Color.Gray;
                    trbContrast.Value = 50;
                    this.trbContrast.Enabled = false;
                    break;
                case 5://水印
                    // 90 and 10 mean brightness +40 and contrast -40.
                    trbBrightness.Value = 90;
                    this.trbBrightness.Enabled = true;
                    trbContrast.Value = 10;
                    this.trbContrast.Enabled = true;
                    break;
                case 6://底片
                    trbBrightness.Value = 50;
                    this.trbBrightness.Enabled = false;
                    trbContrast.Value = 50;
                    this.trbContrast.Enabled = false;
                    break;
                default:
                    // Every other preset returns both sliders to neutral and enables them.
                    trbBrightness.Value = 50;
                    this.trbBrightness.Enabled = true;
                    trbContrast.Value = 50;
                    this.trbContrast.Enabled = true;
                    break;
            }
            lblBrightness.Text = trbBrightness.Value.ToString() + "%";
            lblContrast.Text = trbContrast.Value.ToString() + "%";
            _bInit = false;
            BuildImage();
            pnlPreview.Invalidate();
        }

        /// <summary>
        /// The label shows the raw slider value 0..100, so neutral reads 50%, not 0%. The same
        /// holds for contrast below.
        /// </summary>
        private void trbBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (_bInit)
                return;
            lblBrightness.Text = trbBrightness.Value.ToString() + "%";
            BuildImage();
            pnlPreview.Invalidate();
        }

        private void trbContrast_ValueChanged(object sender, EventArgs e)
        {
            if (_bInit)
                return;
            lblContrast.Text = trbContrast.Value.ToString() + "%";
            BuildImage();
            pnlPreview.Invalidate();
        }

        /// <summary>
        /// Stays null until BuildImage runs; the paint handler falls back to the source image.
        /// </summary>
        private Bitmap _tmpImage = null;

        #region Windows窗体设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on an explicit dispose, and the
            // base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageForm));
            this.tabImage = new System.Windows.Forms.TabPage();
            this.chkTransparent = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.trbContrast = new Vellevia.Forms.TrackBar.GMTrackBar();
            this.trbBrightness = new Vellevia.Forms.TrackBar.GMTrackBar();
            this.cmbEffects = new System.Windows.Forms.ComboBox();
            this.btnDetail = new System.Windows.Forms.Button();
            this.lblContrast = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblBrightness = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.chkCut = new System.Windows.Forms.CheckBox();
            this.gbxCut = new System.Windows.Forms.GroupBox();
            this.cmbCutShape = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.tpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            this.tabImage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.gbxCut.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabImage);
            this.tabControlMain.Size = new System.Drawing.Size(455, 414);
            this.tabControlMain.Controls.SetChildIndex(this.tpColor, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFill, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFont, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpText, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tabImage, 0);
            // 
            // tpFont
            // 
            this.tpFont.Size = new System.Drawing.Size(447, 388);
            // 
            // tpFill
            // 
            this.tpFill.Size = new System.Drawing.Size(447, 388);
            // 
            // tpColor
            // 
            this.tpColor.Size = new System.Drawing.Size(447, 388);
            // 
            // tpLocation
            // 
            this.tpLocation.Size = new System.Drawing.Size(447, 388);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(386, 429);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(307, 429);
            // 
            // tpText
            // 
            this.tpText.Size = new System.Drawing.Size(447, 388);
            // 
            // tabImage
            // 
            this.tabImage.AccessibleName = "图像";
            this.tabImage.Controls.Add(this.chkTransparent);
            this.tabImage.Controls.Add(this.groupBox3);
            this.tabImage.Controls.Add(this.groupBox4);
            this.tabImage.Controls.Add(this.chkCut);
            this.tabImage.Controls.Add(this.gbxCut);
            this.tabImage.Controls.Add(this.btnReset);
            this.tabImage.Controls.Add(this.pnlPreview);
            this.tabImage.Controls.Add(this.label12);
            this.tabImage.Location = new System.Drawing.Point(4, 22);
            this.tabImage.Name = "tabImage";
            this.tabImage.Padding = new System.Windows.Forms.Padding(3);
            this.tabImage.Size = new System.Drawing.Size(447, 388);
            this.tabImage.TabIndex = 8;
            this.tabImage.Text = "图像";
            this.tabImage.UseVisualStyleBackColor = true;
            // 
            // chkTransparent
            // 
            this.chkTransparent.AccessibleName = "使透明(&M)";
            this.chkTransparent.AutoSize = true;
            this.chkTransparent.Location = new System.Drawing.Point(234, 99);
            this.chkTransparent.Name = "chkTransparent";
            this.chkTransparent.Size = new System.Drawing.Size(78, 16);
            this.chkTransparent.TabIndex = 4;
            this.chkTransparent.Text = "使透明(&M)";
            this.chkTransparent.UseVisualStyleBackColor = true;
            this.chkTransparent.CheckedChanged += new System.EventHandler(this.chkTransparent_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleName = "效果(&E)";
            this.groupBox3.Controls.Add(this.pictureBox5);
            this.groupBox3.Controls.Add(this.pictureBox6);
            this.groupBox3.Controls.Add(this.pictureBox7);
            this.groupBox3.Controls.Add(this.pictureBox8);
            this.groupBox3.Controls.Add(this.trbContrast);
            this.groupBox3.Controls.Add(this.trbBrightness);
            this.groupBox3.Controls.Add(this.cmbEffects);
            this.groupBox3.Controls.Add(this.btnDetail);
            this.groupBox3.Controls.Add(this.lblContrast);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.lblBrightness);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(230, 177);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(211, 188);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "效果(&E)";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox5.BackgroundImage")));
            this.pictureBox5.Location = new System.Drawing.Point(189, 152);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox5.TabIndex = 5;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox6.BackgroundImage")));
            this.pictureBox6.Location = new System.Drawing.Point(189, 105);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(16, 16);
            this.pictureBox6.TabIndex = 5;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox7.BackgroundImage")));
            this.pictureBox7.Location = new System.Drawing.Point(8, 152);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(16, 16);
            this.pictureBox7.TabIndex = 5;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox8.BackgroundImage")));
            this.pictureBox8.Location = new System.Drawing.Point(8, 105);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(16, 16);
            this.pictureBox8.TabIndex = 5;
            this.pictureBox8.TabStop = false;
            // 
            // trbContrast
            // 
            this.trbContrast.Location = new System.Drawing.Point(30, 148);
            this.trbContrast.Maximum = 100;
            this.trbContrast.Name = "trbContrast";
            this.trbContrast.Size = new System.Drawing.Size(153, 24);
            this.trbContrast.TabIndex = 3;
            this.trbContrast.Value = 1;
            this.trbContrast.XTheme = null;
            this.trbContrast.ValueChanged += new System.EventHandler(this.trbContrast_ValueChanged);
            // 
            // trbBrightness
            // 
            this.trbBrightness.Location = new System.Drawing.Point(30, 101);
            this.trbBrightness.Maximum = 100;
            this.trbBrightness.Name = "trbBrightness";
            this.trbBrightness.Size = new System.Drawing.Size(153, 24);
            this.trbBrightness.TabIndex = 3;
            this.trbBrightness.Value = 1;
            this.trbBrightness.XTheme = null;
            this.trbBrightness.ValueChanged += new System.EventHandler(this.trbBrightness_ValueChanged);
            // 
            // cmbEffects
            // 
            this.cmbEffects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEffects.FormattingEnabled = true;
            this.cmbEffects.Items.AddRange(new object[] {
            "(无)",
            "灰度",
            "单色",
            "反色",
            "褐色",
            "水印",
            "底片"});
            this.cmbEffects.Location = new System.Drawing.Point(6, 20);
            this.cmbEffects.Name = "cmbEffects";
            this.cmbEffects.Size = new System.Drawing.Size(199, 20);
            this.cmbEffects.TabIndex = 0;
            this.cmbEffects.SelectedIndexChanged += new System.EventHandler(this.cmbEffects_SelectedIndexChanged);
            // 
            // btnDetail
            // 
            this.btnDetail.AccessibleName = "详细资料(&D)...";
            this.btnDetail.Location = new System.Drawing.Point(98, 46);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(107, 23);
            this.btnDetail.TabIndex = 2;
            this.btnDetail.Text = "详细资料(&D)...";
            this.btnDetail.UseVisualStyleBackColor = true;
            this.btnDetail.Visible = false;
            // 
            // lblContrast
            // 
            this.lblContrast.AccessibleName = "0%";
            this.lblContrast.Location = new System.Drawing.Point(119, 128);
            this.lblContrast.Name = "lblContrast";
            this.lblContrast.Size = new System.Drawing.Size(64, 16);
            this.lblContrast.TabIndex = 0;
            this.lblContrast.Text = "0%";
            this.lblContrast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AccessibleName = "对比度(&B)：";
            this.label7.Location = new System.Drawing.Point(6, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "对比度(&B)：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBrightness
            // 
            this.lblBrightness.AccessibleName = "0%";
            this.lblBrightness.Location = new System.Drawing.Point(119, 81);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Size = new System.Drawing.Size(64, 16);
            this.lblBrightness.TabIndex = 0;
            this.lblBrightness.Text = "0%";
            this.lblBrightness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AccessibleName = "亮度(&B)：";
            this.label9.Location = new System.Drawing.Point(6, 81);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "亮度(&B)：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pnlColor);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Location = new System.Drawing.Point(230, 100);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(211, 71);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            // 
            // pnlColor
            // 
            this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor.Location = new System.Drawing.Point(173, 20);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(32, 32);
            this.pnlColor.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AccessibleName = "在“预览”区的某个颜色";
            this.label10.Location = new System.Drawing.Point(6, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(161, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "在“预览”区的某个颜色";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkCut
            // 
            this.chkCut.AccessibleName = "剪裁(&T)";
            this.chkCut.AutoSize = true;
            this.chkCut.Location = new System.Drawing.Point(234, 21);
            this.chkCut.Name = "chkCut";
            this.chkCut.Size = new System.Drawing.Size(66, 16);
            this.chkCut.TabIndex = 4;
            this.chkCut.Text = "剪裁(&T)";
            this.chkCut.UseVisualStyleBackColor = true;
            this.chkCut.CheckedChanged += new System.EventHandler(this.chkCut_CheckedChanged);
            // 
            // gbxCut
            // 
            this.gbxCut.Controls.Add(this.cmbCutShape);
            this.gbxCut.Controls.Add(this.label11);
            this.gbxCut.Enabled = false;
            this.gbxCut.Location = new System.Drawing.Point(230, 22);
            this.gbxCut.Name = "gbxCut";
            this.gbxCut.Size = new System.Drawing.Size(211, 71);
            this.gbxCut.TabIndex = 3;
            this.gbxCut.TabStop = false;
            // 
            // cmbCutShape
            // 
            this.cmbCutShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCutShape.FormattingEnabled = true;
            this.cmbCutShape.Items.AddRange(new object[] {
            "矩形",
            "椭圆",
            "锯齿",
            "扇形",
            "横幅",
            "爆炸形",
            "星形",
            "心形"});
            this.cmbCutShape.Location = new System.Drawing.Point(76, 25);
            this.cmbCutShape.Name = "cmbCutShape";
            this.cmbCutShape.Size = new System.Drawing.Size(129, 20);
            this.cmbCutShape.TabIndex = 0;
            this.cmbCutShape.SelectedIndexChanged += new System.EventHandler(this.cmbCutShape_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AccessibleName = "形状(&H)：";
            this.label11.Location = new System.Drawing.Point(6, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 16);
            this.label11.TabIndex = 0;
            this.label11.Text = "形状(&H)：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReset
            // 
            this.btnReset.AccessibleName = "重设(&R)";
            this.btnReset.Location = new System.Drawing.Point(8, 342);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = "重设(&R)";
            this.btnReset.UseVisualStyleBackColor = true;
            // 
            // pnlPreview
            // 
            this.pnlPreview.BackColor = System.Drawing.SystemColors.Control;
            this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlPreview.Location = new System.Drawing.Point(8, 22);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(216, 314);
            this.pnlPreview.TabIndex = 1;
            this.pnlPreview.Tag = "1";
            this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
            this.pnlPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlPreview_MouseDown);
            this.pnlPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlPreview_MouseMove);
            this.pnlPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlPreview_MouseUp);
            // 
            // label12
            // 
            this.label12.AccessibleName = "预览：";
            this.label12.Location = new System.Drawing.Point(6, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 16);
            this.label12.TabIndex = 0;
            this.label12.Text = "预览：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ImageForm
            // 
            this.AccessibleName = "图像";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 462);
            this.Name = "ImageForm";
            this.Text = "图像";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImageForm_FormClosed);
            this.Load += new System.EventHandler(this.ImageForm_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.tpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            this.tabImage.ResumeLayout(false);
            this.tabImage.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.gbxCut.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
