/*
 * Edits a DrawArrangeText element, which lays text along one of seven path styles with optional
 * start and end angles, and previews it in panelPreview. When an existing element is passed in,
 * the constructor saves its text, angles, style, show-path flag and bounds, then gives it a 360 by
 * 360 box while editing. FormClosing restores the saved values on any result other than OK, and
 * puts the saved bounds back whenever an element exists. With no element, Load builds one from the
 * document defaults. Each control handler writes its value into the element, then calls
 * TestTextOnPath, which renders an offscreen bitmap that panelPreview_Paint copies to the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace VelnoTix.DialogForms
{
    using Vellevia.Forms;
    using Vellevia.LibCore;
    using Vellevia.LibCore.DrawObjects;
    using System.Diagnostics;

    public partial class ArrangeTextForm : Form
    {
        private DrawArrangeText _drawArrangeText;

        /// <summary>
        /// Load fills this when it is still null, so after Load it holds either the element passed
        /// in or a newly created one.
        /// </summary>
        public DrawArrangeText DrawArrangeText
        {
            get { return _drawArrangeText; }
            set { _drawArrangeText = value; }
        }
        /// <summary>
        /// Owned by the form. TestTextOnPath disposes the previous bitmap before creating the next
        /// one, and panelPreview_Paint draws nothing while this is null.
        /// </summary>
        Bitmap _bmpPreview = null;
        RectangleF _rfClient = RectangleF.Empty;
        /// <summary>
        /// Both constructors first fill this from the document's paper area. The element's own
        /// bounds replace it when an element is passed in.
        /// </summary>
        RectangleF _bounds = RectangleF.Empty;//文本对象的bounds，取消对话框时需要还原为原来的bounds

        /// <summary>
        /// Filled only by the constructor that receives an element. Because FormClosing restores
        /// only when this flag is true, an element created in Load keeps its edits even on Cancel.
        /// </summary>
        bool _hasBackup = false;
        string _backupText = null;
        int _backupPathStyle = 1;
        int _backupStart = 0;
        int _backupEnd = 180;
        bool _backupShowPath = true;

        private Dictionary<string, FontFamily> _fontFamilyDic = new Dictionary<string, FontFamily>();

        string[] fonySyleArrary = new string[] {"正常", "加粗", "斜体", "粗斜体" };


        public ArrangeTextForm()
        {
            this.InitializeComponent();
            InitBoundsFromDocument();
            string str;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out str);
        }

        /// <summary>
        /// Initializes _bounds from the current document's DrawArea.
        /// </summary>
        private void InitBoundsFromDocument()
        {
            try
            {
                var doc = MainForm.Instance?.CurrentActivatedPaintDocument;
                if (doc != null && doc.DrawArea != null)
                {
                    _bounds = doc.DrawArea.PaperAvailableBounds;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the document is only written to debug output and
                // leaves _bounds as RectangleF.Empty, the same result as having no active
                // document.
                System.Diagnostics.Debug.WriteLine($"ArrangeTextForm.InitBoundsFromDocument: {ex.Message}");
            }
            _bounds = RectangleF.Empty;
        }
        public ArrangeTextForm(DrawArrangeText drawArrangeText)
        {
            this.InitializeComponent();
            InitBoundsFromDocument();
            this._drawArrangeText = drawArrangeText;
            if (drawArrangeText != null)
            {
                this._bounds = drawArrangeText.Bounds;
                // While the dialog is open, the element is drawn into a fixed 360 by 360 box at
                // the origin. Its real bounds wait in _bounds until FormClosing puts them back.
                drawArrangeText.Bounds = new Rectangle(new Point(), new Size(360, 360));
                // Setting the text box fires tbContent_TextChanged, which renders the first
                // preview; _drawArrangeText is already assigned, so the handler has an element to
                // draw.
                this.tbContent.Text = this._drawArrangeText.Text;
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside its range, which
                // the designer sets to 0 through 360.
                this.numEnd.Value = this._drawArrangeText.EndAngle;
                this.numStart.Value = this._drawArrangeText.StartAngle;

                // The backup is taken after the controls are filled. Their change handlers only
                // write the same text and angles back into the element, so these values still
                // match what the element held on entry.
                _backupText = _drawArrangeText.Text;
                _backupPathStyle = _drawArrangeText.PathStyle;
                _backupStart = _drawArrangeText.StartAngle;
                _backupEnd = _drawArrangeText.EndAngle;
                _backupShowPath = _drawArrangeText.ShowPath;
                _hasBackup = true;
            }
            string str;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out str);
        }

        private void ArrangeTextForm_Load(object sender, EventArgs e)
        {
            if (this._drawArrangeText == null)
            {

                // This branch needs an active document with a drawing area. It clones that area's
                // default font and color formats and starts on path style 1 with the text box's
                // current text.
                var drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
                this._drawArrangeText = new DrawArrangeText();
                this._drawArrangeText.FontFormat = drawArea.DefaultFontFormat.Clone();
                this._drawArrangeText.ColorFormat = drawArea.DefaultColorFormat.Clone();
                this._drawArrangeText.FillFormat.LineStyle = LineStyle.Stratchy;
                this._drawArrangeText.Text = tbContent.Text;
                this._drawArrangeText.PathStyle = 1;
            }


            this.chkShowBaseline.Checked = _drawArrangeText.ShowPath;
            this.numEnd.Value = this._drawArrangeText.EndAngle;
            this.numStart.Value = this._drawArrangeText.StartAngle;

            // InitPath checks the button that matches the stored style. The
            // PathBtns_CheckedChanged call this triggers keeps the stored angles, because
            // _reflectingPath is set during it.
            this.InitPath();


            string str;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out str);
        }

        private void ArrangeTextForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result keeps the edits. Cancel, the close box or any other result
            // restores the backup when one exists.
            if (DialogResult == DialogResult.OK)
            {
                // OK: keep the modified text and path settings
            }
            else if (_hasBackup && _drawArrangeText != null)
            {
                // Cancel or X button: restore backup
                _drawArrangeText.Text = _backupText;
                _drawArrangeText.StartAngle = _backupStart;
                _drawArrangeText.EndAngle = _backupEnd;
                _drawArrangeText.PathStyle = _backupPathStyle;
                _drawArrangeText.ShowPath = _backupShowPath;
            }
            if (_drawArrangeText != null)
            {
                // The bounds are put back for every result, because editing replaced them with the
                // 360 by 360 preview box. ApplyChanged then runs, and the drawing area is
                // invalidated so the canvas repaints.
                _drawArrangeText.Bounds = _bounds;
                _drawArrangeText.ApplyChanged();
                MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea?.Invalidate();
            }
        }

        /// <summary>
        /// Set only while InitPath checks a button. It tells PathBtns_CheckedChanged not to
        /// overwrite the element's angles with the style's defaults.
        /// </summary>
        private bool _reflectingPath = false;
        private void InitPath()
        {
            _reflectingPath = true;//防止值改变的时候反射修改pathstyle
            try
            {
                // Styles 1 to 4 disable the angle boxes and styles 5 to 7 enable them, matching
                // PathBtns_CheckedChanged.
                switch (_drawArrangeText.PathStyle)
                {
                    case 1:
                        btnPath1.Checked = true;
                        numStart.Enabled = false;
                        numEnd.Enabled = false;
                        break;
                    case 2:
                        btnPath2.Checked = true;
                        numStart.Enabled = false;
                        numEnd.Enabled = false;
                        break;
                    case 3:
                        btnPath3.Checked = true;
                        numStart.Enabled = false;
                        numEnd.Enabled = false;
                        break;
                    case 4:
                        btnPath4.Checked = true;
                        numStart.Enabled = false;
                        numEnd.Enabled = false;
                        break;
                    case 5:
                        btnPath5.Checked = true;
                        numStart.Enabled = true;
                        numEnd.Enabled = true;

                        break;
                    case 6:
                        btnPath6.Checked = true;
                        numStart.Enabled = true;
                        numEnd.Enabled = true;
                        break;
                    case 7:
                        btnPath7.Checked = true;
                        numStart.Enabled = true;
                        numEnd.Enabled = true;
                        break;
                    // Any other value falls back to btnPath1. If that changes its check state,
                    // PathBtns_CheckedChanged writes style 1 into the element.
                    default:        // 未知的路径样式值，默认使用路径1
                        btnPath1.Checked = true;
                        break;
                }
            }
            finally
            {
                // The finally clears the flag even if a checked-changed handler throws, so later
                // user clicks still reset the angles.
                _reflectingPath = false;
            }
        }

        /// <summary>
        /// Copies the text box into the element and renders the element into a new panel-sized
        /// bitmap, inset by 8 pixels on each side. With the designer's 370 by 340 panel, the
        /// preview area is (8, 8, 354, 324). Invalidating the panel afterwards lets
        /// panelPreview_Paint show the bitmap.
        /// </summary>
        private void TestTextOnPath()
        {
            this.DrawArrangeText.Text = this.tbContent.Text;

            Point pp = new Point(0, 0);

            if (_bmpPreview != null)
            {
                // A new bitmap is made on every edit, so the old one is disposed here to release
                // its GDI+ memory.
                _bmpPreview.Dispose();
            }
            _bmpPreview = new Bitmap(panelPreview.Width, panelPreview.Height);
            Graphics gph = Graphics.FromImage(_bmpPreview);
            this.DrawArrangeText.DrawPreview(gph, new RectangleF(8, 8, panelPreview.Width - 16, panelPreview.Height - 16));
            gph.Dispose();

            panelPreview.Invalidate();
        }

        /// <summary>
        /// 进行缩放变换
        /// </summary>
        /// <param name="g">Graphics</param>
        public void ScaleTransform(float scale, Graphics g)
        {
            // Scales about the panel's centre. With the default prepend order, a point x maps to x
            // * scale + movex. For a 370 pixel wide panel and a scale of 0.5, movex is 92.5, so
            // the centre 185 maps to 92.5 + 92.5 = 185.
            float movex = this.panelPreview.Width * (1 - scale) / 2;
            float movey = this.panelPreview.Height * (1 - scale) / 2;
            g.TranslateTransform(movex, movey);
            g.ScaleTransform(scale, scale);
        }

        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
            if (_bmpPreview != null)
            {
                // The bitmap is drawn unscaled at the top-left, so it matches the panel only while
                // the panel keeps the size it had when TestTextOnPath last ran.
                e.Graphics.DrawImage(_bmpPreview, 0, 0);
            }
        }

        private void tbContent_TextChanged(object sender, EventArgs e)
        {
            this.TestTextOnPath();
        }



        /// <summary>
        /// Handles all seven path buttons. The first checked button, in order 1 to 7, decides the
        /// style. If none is checked, the style is left unchanged and only the preview is redrawn.
        /// </summary>
        private void PathBtns_CheckedChanged(object sender, EventArgs e)
        {
            if (btnPath1.Checked)
            {
                this._drawArrangeText.PathStyle = 1;
                numStart.Enabled = false;
                numEnd.Enabled = false;
            }
            else if (btnPath2.Checked)
            {
                this._drawArrangeText.PathStyle = 2;
                numStart.Enabled = false;
                numEnd.Enabled = false;
            }
            else if (btnPath3.Checked)
            {
                this._drawArrangeText.PathStyle = 3;
                numStart.Enabled = false;
                numEnd.Enabled = false;
            }
            else if (btnPath4.Checked)
            {
                this._drawArrangeText.PathStyle = 4;
                numStart.Enabled = false;
                numEnd.Enabled = false;
            }
            else if (btnPath5.Checked)
            {

                numStart.Enabled = true;
                numEnd.Enabled = true;
                if (!_reflectingPath)
                {
                    // A user click on styles 5 to 7 loads that style's default angles: 0 to 180
                    // here, 0 to 360 for style 6, and 180 to 360 for style 7. The ValueChanged
                    // handlers are detached while the boxes update, so they do not each rebuild
                    // the path and preview, and are reattached afterwards.
                    this.numEnd.ValueChanged -= numEnd_ValueChanged;
                    this.numStart.ValueChanged -= numStart_ValueChanged;
                    this._drawArrangeText.StartAngle = 0;
                    this._drawArrangeText.EndAngle = 180;
                    this.numEnd.Value = this._drawArrangeText.EndAngle;
                    this.numStart.Value = this._drawArrangeText.StartAngle;
                    this.numEnd.ValueChanged += numEnd_ValueChanged;
                    this.numStart.ValueChanged += numStart_ValueChanged;
                }
                // PathStyle is assigned after the angles so that the element's path is rebuilt
                // with the new ones.
                this._drawArrangeText.PathStyle = 5;
            }
            else if (btnPath6.Checked)
            {
                numStart.Enabled = true;
                numEnd.Enabled = true;
                if (!_reflectingPath)
                {
                    this.numEnd.ValueChanged -= numEnd_ValueChanged;
                    this.numStart.ValueChanged -= numStart_ValueChanged;
                    this._drawArrangeText.StartAngle = 0;
                    this._drawArrangeText.EndAngle = 360;
                    this.numEnd.Value = this._drawArrangeText.EndAngle;
                    this.numStart.Value = this._drawArrangeText.StartAngle;
                    this.numEnd.ValueChanged += numEnd_ValueChanged;
                    this.numStart.ValueChanged += numStart_ValueChanged;
                }
                this._drawArrangeText.PathStyle = 6;
            }
            else if (btnPath7.Checked)
            {

                numStart.Enabled = true;
                numEnd.Enabled = true;
                if (!_reflectingPath)
                {
                    this.numEnd.ValueChanged -= numEnd_ValueChanged;
                    this.numStart.ValueChanged -= numStart_ValueChanged;
                    this._drawArrangeText.StartAngle = 180;
                    this._drawArrangeText.EndAngle = 360;
                    this.numEnd.Value = this._drawArrangeText.EndAngle;
                    this.numStart.Value = this._drawArrangeText.StartAngle;
                    this.numEnd.ValueChanged += numEnd_ValueChanged;
                    this.numStart.ValueChanged += numStart_ValueChanged;
                }
                this._drawArrangeText.PathStyle = 7;
            }
            this.TestTextOnPath();
        }


        private void chkShowBaseline_CheckedChanged(object sender, EventArgs e)
        {
            // The show-path flag only affects drawing, so the preview is redrawn at once.
            this.DrawArrangeText.ShowPath = this.chkShowBaseline.Checked;
            this.TestTextOnPath();
        }

        private void numStart_ValueChanged(object sender, EventArgs e)
        {
            // The box value is cast to int and stays within the box's 0 to 360 range. It is
            // written before PathStyle is reassigned, so the rebuilt path uses it.
            this._drawArrangeText.StartAngle = (int)numStart.Value;
            this._drawArrangeText.PathStyle = _drawArrangeText.PathStyle;//强制更新元素中的路径
            this.TestTextOnPath();
        }

        private void numEnd_ValueChanged(object sender, EventArgs e)
        {
            // Follows the same steps for the end angle. The two boxes are not linked, so an end
            // angle below the start angle reaches the element unchanged.
            this._drawArrangeText.EndAngle = (int)numEnd.Value;
            this._drawArrangeText.PathStyle = _drawArrangeText.PathStyle;//强制更新元素中的路径
            this.TestTextOnPath();
        }
    }
}
