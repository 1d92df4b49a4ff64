/*
 * A ToolStrip split button with a Checked state that, while checked, paints a filled background
 * and a highlight border under both the button part and the drop-down part, then lets the normal
 * rendering draw on top. Setting Checked raises OnCheckedChanged each time.
 */
namespace Vellevia.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.ComponentModel;

    public class ToolStripSplitCheckableButton : ToolStripSplitButton
    {
        public delegate void CheckedChangedEventHandler(object sender, EventArgs e);

        private bool _checked = false;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                // Fires on every assignment, including one that leaves the value unchanged.
                if (OnCheckedChanged != null)
                    OnCheckedChanged(this, new EventArgs());
            }
        }

        private System.ComponentModel.IContainer components = null;

        public event CheckedChangedEventHandler OnCheckedChanged;

        public ToolStripSplitCheckableButton()
        {
            InitializeComponent();
        }

        public ToolStripSplitCheckableButton(IContainer container)
        {
            // Adding to the container lets the container dispose this item along with its other
            // components.
            container.Add(this);

            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Checked)
            {
                Rectangle region = this.ButtonBounds;
                Rectangle ddRegion = this.DropDownButtonBounds;
                // Both gradient ends use the same colour, so the fill is uniform.
                using (Brush brush = new LinearGradientBrush(region, ToolStripRenderer.BUTTON_BACKGROUND_COLOR,
                    ToolStripRenderer.BUTTON_BACKGROUND_COLOR, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, region);
                    e.Graphics.FillRectangle(brush, ddRegion);
                }

                // Height drops by one because DrawRectangle paints one pixel beyond the given
                // height; e.g. a 22-pixel region gets a 21-pixel outline ending on its last row.
                Rectangle buttonBorderRegion = new Rectangle(region.X, region.Y, region.Width, region.Height - 1);
                e.Graphics.DrawRectangle(new System.Drawing.Pen(System.Windows.Forms.ProfessionalColors.ButtonSelectedHighlightBorder),
                    buttonBorderRegion);

                // The drop-down border is shifted one pixel left so its left edge overlaps the
                // button border's right edge.
                Rectangle ddBorderRegion = new Rectangle(ddRegion.X - 1, ddRegion.Y, ddRegion.Width, ddRegion.Height - 1);
                e.Graphics.DrawRectangle(new System.Drawing.Pen(System.Windows.Forms.ProfessionalColors.ButtonSelectedHighlightBorder),
                    ddBorderRegion);

            }

            // The highlight is painted first and base rendering afterwards, so text and image
            // appear over it.
            base.OnPaint(e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
