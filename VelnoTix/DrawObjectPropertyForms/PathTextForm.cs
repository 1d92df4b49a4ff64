/*
 * Edits a DrawPathText in place, either the one passed in or a new one placed on the active
 * document. On Load, the object's text, direction, free-scale flag and bounds fill the controls,
 * with bounds divided by the draw area's DPI. On OK, the values are written back, multiplying by
 * DPI and rounding. Callers read the result through DrawObject.
 */
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace VelnoTix.DrawObjectPropertyForms
{
    public partial class PathTextForm : Form
    {
        /// <summary>
        /// Holds the passed-in object or the one created in the constructor, edited once OK is
        /// clicked.
        /// </summary>
        public DrawPathText DrawObject
        {
            get
            {
                return _drawObject;
            }
        }

        private DrawPathText _drawObject = null;

        /// <summary>
        /// A null argument creates a new object; otherwise the given object is edited directly.
        /// </summary>
        public PathTextForm(DrawPathText drawPathText = null)
        {
            InitializeComponent();
            if (drawPathText == null)
            {
                RectangleF rect = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.GetDrawObjectsBounds();
                // Places new text below the existing objects' bounds but not above the usable
                // paper area, e.g. bounds Y=100, Height=50 and paper Y=20 give y=150.
                float y = Math.Max(rect.Y + rect.Height, MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PaperAvailableBounds.Y);
                float x = Math.Max(rect.X, MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PaperAvailableBounds.X);

                // These three series get a default-sized object with FreeScale on; the others span
                // the paper's available width with height 72.
                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrinterSer_Series6 || MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrinterSer_Series10 || MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrinterSer_Series11)
                {
                    _drawObject = new DrawPathText((int)x, (int)y);
                    _drawObject.FreeScale = true;
                }
                else
                {
                    _drawObject = new DrawPathText((int)x, (int)y, MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PaperAvailableBounds.Width, 72);
                }
                // New objects start from the draw area's default color and font formats, taken via
                // Clone.
                _drawObject.ColorFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
                _drawObject.FontFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultFontFormat.Clone();
            }
            else
            {
                _drawObject = drawPathText;
            }

        }

        private void PathTextForm_Load(object sender, EventArgs e)
        {
            txtInput.Text = _drawObject.Text;
            // A Direction other than 0 or 1 leaves both radio buttons unchecked.
            if (_drawObject.Direction == 0)
            {
                rdDirection0.Checked = true;
            }
            else if (_drawObject.Direction == 1)
            {
                rdDirection1.Checked = true;

            }
            // Each value must lie within the control's designer Minimum and Maximum, or the Value
            // setter throws ArgumentOutOfRangeException.
            nudWidth.Value =(decimal) (_drawObject.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            numHeight.Value = (decimal)(_drawObject.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            numX.Value = (decimal)(_drawObject.Bounds.X / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            numY.Value = (decimal)(_drawObject.Bounds.Y / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            chkfreescale.Checked = _drawObject.FreeScale;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _drawObject.Text = txtInput.Text;
            // If neither button is checked, Direction keeps its old value.
            if (rdDirection0.Checked)
            {
                _drawObject.Direction = 0;
            }
            else if (rdDirection1.Checked)
            {
                _drawObject.Direction = 1;
            }

            _drawObject.FreeScale = chkfreescale.Checked;

            float width = (float)nudWidth.Value;
            float height = (float)numHeight.Value;
            float x = (float)numX.Value;
            float y = (float)numY.Value;
            // Adding 0.5 before the int cast rounds non-negative values to the nearest pixel, e.g.
            // x=10.2 and DPI=8 give 81.6+0.5=82.1, which becomes 82.
            PointF startPoint = new PointF((int)(x * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI + 0.5f), (int)(y * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI + 0.5f));
            Size size = new Size((int)(width * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI + 0.5f), (int)(height * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI + 0.5f));
            RectangleF rect = new RectangleF(startPoint.X, startPoint.Y, size.Width, size.Height);
            _drawObject.ChangeBounds(rect);
            this.DialogResult = DialogResult.OK;
        }
    }
}
