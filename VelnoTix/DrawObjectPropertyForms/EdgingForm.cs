using System.Windows.Forms;
using VelnoTix.DialogForms;
using Vellevia.Utils;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// Edging (cut frame) settings: margin in mm around the selected objects (Widen, in drawing units) and the outline mode.
    /// </summary>
    public class EdgingForm : Form
    {
        private NumericUpDown nudMargin;
        private ComboBox cbMode;

        /// <summary>Margin in drawing units (mm × DPI of the current page).</summary>
        public float Widen
        {
            get
            {
                float dpi = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea?.DPI ?? 8;
                return (float)nudMargin.Value * dpi;
            }
        }

        public DrawingObjectMode Mode { get { return (DrawingObjectMode)cbMode.SelectedIndex; } }

        public EdgingForm()
        {
            SimpleDialog.Setup(this, "描边", 300);
            nudMargin = SimpleDialog.Row(this, "边距(mm)", SimpleDialog.Number(-50, 50, 1, 1));
            cbMode = SimpleDialog.Row(this, "方式", SimpleDialog.Combo("常规", "轮廓"));
            SimpleDialog.OkCancel(this);
        }
    }
}
