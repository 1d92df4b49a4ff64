/*
 * Shows a borderless update notice with rounded outlines. The form's designer layout makes its
 * background color transparent. Each Resize calls SetWindowRegion, which clips the whole form to a
 * rounded rectangle built by GetRoundedRectPath. The content panel clips itself to a
 * stepped-corner polygon while it paints. Load moves every text label and the button onto a font
 * read from a file beside the executable; the close picture returns OK, and the update button
 * opens a web page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace VelnoTix.DialogForms
{
    public partial class UpdateAnnouncement : Form
    {
        public UpdateAnnouncement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the clip from the control's own width and height starting at 0,0, so it matches
        /// the form only when the form itself is passed, as the Resize handler does.
        /// </summary>
        public void SetWindowRegion(Control control)
        {
            GraphicsPath FormPath;
            Rectangle rect = new Rectangle(0, 0, control.Width, control.Height);
            FormPath = GetRoundedRectPath(rect, 50);
            this.Region = new Region(FormPath);
        }
        /// <summary>
        /// Traces four quarter arcs clockwise from the top-left corner, moving one square box to
        /// each corner in turn, and CloseFigure joins them with straight edges. The radius value
        /// becomes the box's side, so 50 gives 50-by-50 corner boxes.
        /// </summary>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter,diameter));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(arcRect, 180, 90);
            // Shifting X, then Y, then X back reaches the top-right, bottom-right and bottom-left
            // corners by reusing one rectangle.
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();
            return path;
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            SetWindowRegion(this);
        }

        private void pbxClose_Click(object sender, EventArgs e)
        {
            // Lets a caller waiting on ShowDialog see OK before the form closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void pnlUpdateContent_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, this.pnlUpdateContent.Width, this.pnlUpdateContent.Height);
            LinearGradientBrush bkgBrush = new LinearGradientBrush(
                   rect, Color.White,
                   Color.White, LinearGradientMode.Vertical);
            Graphics g = e.Graphics;
            g.FillRectangle(bkgBrush, rect);

            // Outline points run clockwise, and each corner is cut as a four-pixel staircase; on a
            // 356-wide panel, for example, the top edge runs from x=4 to x=352.
            List<Point> lst = new List<Point>();
            int w = this.pnlUpdateContent.Width;
            int h = this.pnlUpdateContent.Height;
            lst.Add(new Point(0, 4));
            lst.Add(new Point(1, 4));
            lst.Add(new Point(1, 3));
            lst.Add(new Point(2, 2));
            lst.Add(new Point(3, 1));
            lst.Add(new Point(4, 1));
            lst.Add(new Point(4, 0));

            lst.Add(new Point(w - 4, 0));
            lst.Add(new Point(w - 4, 1));
            lst.Add(new Point(w - 3, 1));
            lst.Add(new Point(w - 2, 2));
            lst.Add(new Point(w - 1, 3));
            lst.Add(new Point(w - 1, 4));
            lst.Add(new Point(w, 4));

            lst.Add(new Point(w, h - 4));
            lst.Add(new Point(w - 1, h - 4));
            lst.Add(new Point(w - 1, h - 3));
            lst.Add(new Point(w - 2, h - 2));
            lst.Add(new Point(w - 3, h - 1));
            lst.Add(new Point(w - 4, h - 1));
            lst.Add(new Point(w - 4, h));

            lst.Add(new Point(4, h));
            lst.Add(new Point(4, h - 1));
            lst.Add(new Point(3, h - 1));
            lst.Add(new Point(2, h - 2));
            lst.Add(new Point(1, h - 3));
            lst.Add(new Point(1, h - 4));
            lst.Add(new Point(0, h - 4));

            Point[] points = lst.ToArray();
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(points);
            // The clip is rebuilt from the current size on every paint, so it follows any change
            // to the panel's size.
            this.pnlUpdateContent.Region = new Region(gp);
        }

        private void pbxClose_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pbxClose_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void UpdateAnnouncement_Load(object sender, EventArgs e)
        {
            // The font file is looked up next to the executable, and the first family it registers
            // is used for every control below.
            string fontSimkai = Application.StartupPath + "\\fzjhjt.TTF";
            PrivateFontCollection pfc = new PrivateFontCollection();
            pfc.AddFontFile(fontSimkai);
            // Replaces the Gold background set in the designer with a custom yellow.
            lblVersionNo.BackColor = Color.FromArgb(244,227,77);
            lblVersionNo.Font = new Font(pfc.Families[0], 11);
            lblTitleVn.Font = new Font(pfc.Families[0], 14);
            lblTitleSize.Font = new Font(pfc.Families[0], 14);
            lblUpdateContent.Font = new Font(pfc.Families[0], 16, FontStyle.Bold);
            lblContent.Font = new Font(pfc.Families[0], 14);
            lblVersionN.Font = new Font(pfc.Families[0], 14);
            lblZipSize.Font = new Font(pfc.Families[0], 14);
            this.shapeButton1.Font = new Font(pfc.Families[0], 14);
        }

        private void shapeButton1_Click(object sender, EventArgs e)
        {
            // Opens the announcement page through the system when the update button is clicked.
            System.Diagnostics.Process.Start("http://api.vendor.example:8888/upload/Resource/labeleditor.html");
        }
    }
}
