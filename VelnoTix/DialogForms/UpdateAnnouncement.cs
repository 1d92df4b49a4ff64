/*
 * Shows a borderless update announcement dialog with a banner, a white content panel of labels, a
 * close image and an update button that starts hidden. The form is clipped to a rounded outline on
 * each Resize through SetWindowRegion, and the panel is clipped on each Paint with a stepped
 * polygon. On Load, a font file beside the executable is loaded into a private collection and
 * applied to the labels and the button. The collection stays in a field until OnFormClosed
 * disposes it. Closing through the close image returns DialogResult.OK to the caller.
 */
namespace VelnoTix.DialogForms
{
    using Vellevia.Forms;
    using VelnoTix.Utils;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;

    public class UpdateAnnouncement : Form
    {
        /// <summary>
        /// Held in a field rather than a local so the families behind the labels' fonts stay alive
        /// while the form is open. Set in Load and disposed in OnFormClosed.
        /// </summary>
        private System.Drawing.Text.PrivateFontCollection privateFonts;
        private PictureBox pbxBanner;
        private PictureBox pbxClose;
        private Panel pnlUpdateContent;
        private Label lblTitleSize;
        private Label lblTitleVn;
        private Label lblUpdateContent;
        /// <summary>
        /// These labels and the button are public so the caller can fill in version and content
        /// text, or show the button, before displaying the dialog.
        /// </summary>
        public Label lblContent;
        public Label lblVersionNo;
        public Label lblVersionN;
        private Label lblZipSize;
        public ShapeButton shapeButton1;

        public UpdateAnnouncement()
        {
            this.InitializeComponent();
        }

        public void SetWindowRegion(Control control)
        {
            Rectangle rect = new Rectangle(0, 0, control.Width, control.Height);
            // The 50 passed here becomes each corner arc's bounding box. On a 356x523 form the
            // boxes sit at x 0 or 306 and y 0 or 473, so each corner curve has a radius of 25
            // pixels.
            using (GraphicsPath path = this.GetRoundedRectPath(rect, 50))
            {
                Region oldRegion = control.Region;
                control.Region = new Region(path);
                if (oldRegion != null)
                {
                    oldRegion.Dispose();
                }
            }
        }

        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The value is used as the arc box size, so the corner curve's radius is half of it.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            // The arcs go clockwise from the top-left: start angles 180, 270, 0 and 90, each
            // sweeping 90 degrees. Moving arcRect between calls places one arc per corner, and
            // CloseFigure joins the last arc back to the first.
            path.AddArc(arcRect, 180f, 90f);
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270f, 90f);
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0f, 90f);
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90f, 90f);
            path.CloseFigure();
            return path;
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            this.SetWindowRegion(this);
        }

        private void pbxClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets a ShowDialog caller read OK.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void pnlUpdateContent_Paint(object sender, PaintEventArgs e)
        {
            Rectangle viewRect = new Rectangle(0, 0, this.pnlUpdateContent.Width, this.pnlUpdateContent.Height);
            using (LinearGradientBrush brush = new LinearGradientBrush(viewRect, Color.White, Color.White, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, viewRect);
            }
            // The polygon cuts each corner with a small pixel staircase four pixels deep. With
            // w=356, the top edge runs from (4,0) to (352,0) and the right edge from (356,4) to
            // (356,h-4).
            List<Point> points = new List<Point>();
            int w = this.pnlUpdateContent.Width;
            int h = this.pnlUpdateContent.Height;
            points.Add(new Point(0, 4));
            points.Add(new Point(1, 4));
            points.Add(new Point(1, 3));
            points.Add(new Point(2, 2));
            points.Add(new Point(3, 1));
            points.Add(new Point(4, 1));
            points.Add(new Point(4, 0));
            points.Add(new Point(w - 4, 0));
            points.Add(new Point(w - 4, 1));
            points.Add(new Point(w - 3, 1));
            points.Add(new Point(w - 2, 2));
            points.Add(new Point(w - 1, 3));
            points.Add(new Point(w - 1, 4));
            points.Add(new Point(w, 4));
            points.Add(new Point(w, h - 4));
            points.Add(new Point(w - 1, h - 4));
            points.Add(new Point(w - 1, h - 3));
            points.Add(new Point(w - 2, h - 2));
            points.Add(new Point(w - 3, h - 1));
            points.Add(new Point(w - 4, h - 1));
            points.Add(new Point(w - 4, h));
            points.Add(new Point(4, h));
            points.Add(new Point(4, h - 1));
            points.Add(new Point(3, h - 1));
            points.Add(new Point(2, h - 2));
            points.Add(new Point(1, h - 3));
            points.Add(new Point(1, h - 4));
            points.Add(new Point(0, h - 4));
            Point[] pints = points.ToArray();
            using (GraphicsPath pathRoundRect = new GraphicsPath())
            {
                pathRoundRect.AddPolygon(pints);
                Region oldRegion = this.pnlUpdateContent.Region;
                this.pnlUpdateContent.Region = new Region(pathRoundRect);
                if (oldRegion != null)
                {
                    oldRegion.Dispose();
                }
            }
        }

        private void pbxClose_MouseEnter(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Hand;
        }

        private void pbxClose_MouseLeave(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Default;
        }

        private void UpdateAnnouncement_Load(object sender, EventArgs e)
        {
            string fontFilePath = Application.StartupPath + @"\fzjhjt.TTF";
            //填入我们自定义字体路径
            this.privateFonts = new PrivateFontCollection();
            // Families[0] below assumes the file yields at least one family.
            this.privateFonts.AddFontFile(fontFilePath);
            // This replaces the Gold colour set in InitializeComponent.
            this.lblVersionNo.BackColor = Color.FromArgb(244, 227, 77);
            ControlFontDisposer.ReplaceFont(this.lblVersionNo, new Font(this.privateFonts.Families[0], 11f));
            ControlFontDisposer.ReplaceFont(this.lblTitleVn, new Font(this.privateFonts.Families[0], 14f));
            ControlFontDisposer.ReplaceFont(this.lblTitleSize, new Font(this.privateFonts.Families[0], 14f));
            ControlFontDisposer.ReplaceFont(this.lblUpdateContent, new Font(this.privateFonts.Families[0], 16f, FontStyle.Bold));
            ControlFontDisposer.ReplaceFont(this.lblContent, new Font(this.privateFonts.Families[0], 14f));
            ControlFontDisposer.ReplaceFont(this.lblVersionN, new Font(this.privateFonts.Families[0], 14f));
            ControlFontDisposer.ReplaceFont(this.lblZipSize, new Font(this.privateFonts.Families[0], 14f));
            ControlFontDisposer.ReplaceFont(this.shapeButton1, new Font(this.privateFonts.Families[0], 14f));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (this.privateFonts != null)
            {
                // Set to null afterwards so a second close does not dispose it twice.
                this.privateFonts.Dispose();
                this.privateFonts = null;
            }
        }

        private void shapeButton1_Click(object sender, EventArgs e)
        {
            // Opens the page through the shell. The button stays hidden unless a caller sets
            // Visible.
            System.Diagnostics.Process.Start("http://api.vendor.example:8888/upload/Resource/labeleditor.html");
        }

        #region 窗体代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls added to Controls first sit on top, so lblVersionNo at (255,95) stays above the
        /// banner. Because TransparencyKey equals BackColor, bare form background, including the
        /// close image's backing, shows through.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbxBanner = new System.Windows.Forms.PictureBox();
            this.pbxClose = new System.Windows.Forms.PictureBox();
            this.pnlUpdateContent = new System.Windows.Forms.Panel();
            this.shapeButton1 = new Vellevia.Forms.ShapeButton();
            this.lblZipSize = new System.Windows.Forms.Label();
            this.lblVersionN = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.lblUpdateContent = new System.Windows.Forms.Label();
            this.lblTitleSize = new System.Windows.Forms.Label();
            this.lblTitleVn = new System.Windows.Forms.Label();
            this.lblVersionNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            this.pnlUpdateContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxBanner
            // 
            this.pbxBanner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxBanner.Image = global::VelnoTix.Properties.Resources.update_banner;
            this.pbxBanner.Location = new System.Drawing.Point(0, -1);
            this.pbxBanner.Name = "pbxBanner";
            this.pbxBanner.Size = new System.Drawing.Size(356, 143);
            this.pbxBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxBanner.TabIndex = 1;
            this.pbxBanner.TabStop = false;
            // 
            // pbxClose
            // 
            this.pbxClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxClose.BackColor = System.Drawing.SystemColors.Control;
            this.pbxClose.Image = global::VelnoTix.Properties.Resources.up_close;
            this.pbxClose.Location = new System.Drawing.Point(162, 482);
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new System.Drawing.Size(33, 33);
            this.pbxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxClose.TabIndex = 2;
            this.pbxClose.TabStop = false;
            this.pbxClose.Click += new System.EventHandler(this.pbxClose_Click);
            this.pbxClose.MouseEnter += new System.EventHandler(this.pbxClose_MouseEnter);
            this.pbxClose.MouseLeave += new System.EventHandler(this.pbxClose_MouseLeave);
            // 
            // pnlUpdateContent
            // 
            this.pnlUpdateContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUpdateContent.BackColor = System.Drawing.Color.White;
            this.pnlUpdateContent.Controls.Add(this.shapeButton1);
            this.pnlUpdateContent.Controls.Add(this.lblZipSize);
            this.pnlUpdateContent.Controls.Add(this.lblVersionN);
            this.pnlUpdateContent.Controls.Add(this.lblContent);
            this.pnlUpdateContent.Controls.Add(this.lblUpdateContent);
            this.pnlUpdateContent.Controls.Add(this.lblTitleSize);
            this.pnlUpdateContent.Controls.Add(this.lblTitleVn);
            this.pnlUpdateContent.Location = new System.Drawing.Point(0, 117);
            this.pnlUpdateContent.Name = "pnlUpdateContent";
            this.pnlUpdateContent.Size = new System.Drawing.Size(356, 339);
            this.pnlUpdateContent.TabIndex = 3;
            this.pnlUpdateContent.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlUpdateContent_Paint);
            // 
            // shapeButton1
            // 
            this.shapeButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.shapeButton1.BackgroundImage = global::VelnoTix.Properties.Resources.update_button;
            this.shapeButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.shapeButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.shapeButton1.CustomClickColor = System.Drawing.Color.Empty;
            this.shapeButton1.CustomClickTextColor = System.Drawing.Color.Empty;
            this.shapeButton1.CustomDefaultColor = System.Drawing.Color.Empty;
            this.shapeButton1.CustomDefaultTextColor = System.Drawing.Color.Empty;
            this.shapeButton1.CustomDisabledColor = System.Drawing.Color.Empty;
            this.shapeButton1.CustomDisabledTextColor = System.Drawing.Color.Empty;
            this.shapeButton1.Fillet = 0;
            this.shapeButton1.FlatAppearance.BorderSize = 0;
            this.shapeButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.shapeButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.shapeButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shapeButton1.Font = new System.Drawing.Font("宋体", 12F);
            this.shapeButton1.Location = new System.Drawing.Point(118, 297);
            this.shapeButton1.Name = "shapeButton1";
            this.shapeButton1.Size = new System.Drawing.Size(129, 26);
            this.shapeButton1.TabIndex = 6;
            this.shapeButton1.Text = "立即更新";
            this.shapeButton1.UseVisualStyleBackColor = true;
            this.shapeButton1.Visible = false;
            this.shapeButton1.Click += new System.EventHandler(this.shapeButton1_Click);
            // 
            // lblZipSize
            // 
            this.lblZipSize.AutoSize = true;
            this.lblZipSize.Font = new System.Drawing.Font("宋体", 14F);
            this.lblZipSize.Location = new System.Drawing.Point(158, 74);
            this.lblZipSize.Name = "lblZipSize";
            this.lblZipSize.Size = new System.Drawing.Size(39, 19);
            this.lblZipSize.TabIndex = 5;
            this.lblZipSize.Text = "47M";
            // 
            // lblVersionN
            // 
            this.lblVersionN.AutoSize = true;
            this.lblVersionN.Font = new System.Drawing.Font("宋体", 14F);
            this.lblVersionN.Location = new System.Drawing.Point(118, 39);
            this.lblVersionN.Name = "lblVersionN";
            this.lblVersionN.Size = new System.Drawing.Size(59, 19);
            this.lblVersionN.TabIndex = 4;
            this.lblVersionN.Text = "11111";
            // 
            // lblContent
            // 
            this.lblContent.Location = new System.Drawing.Point(28, 163);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(294, 120);
            this.lblContent.TabIndex = 3;
            this.lblContent.Text = "label1";
            // 
            // lblUpdateContent
            // 
            this.lblUpdateContent.AutoSize = true;
            this.lblUpdateContent.Font = new System.Drawing.Font("宋体", 16F);
            this.lblUpdateContent.Location = new System.Drawing.Point(25, 120);
            this.lblUpdateContent.Name = "lblUpdateContent";
            this.lblUpdateContent.Size = new System.Drawing.Size(120, 22);
            this.lblUpdateContent.TabIndex = 2;
            this.lblUpdateContent.Text = "更新内容：";
            // 
            // lblTitleSize
            // 
            this.lblTitleSize.AutoSize = true;
            this.lblTitleSize.Font = new System.Drawing.Font("宋体", 14F);
            this.lblTitleSize.Location = new System.Drawing.Point(26, 74);
            this.lblTitleSize.Name = "lblTitleSize";
            this.lblTitleSize.Size = new System.Drawing.Size(142, 19);
            this.lblTitleSize.TabIndex = 1;
            this.lblTitleSize.Text = "最新版本大小：";
            // 
            // lblTitleVn
            // 
            this.lblTitleVn.Font = new System.Drawing.Font("宋体", 14F);
            this.lblTitleVn.Location = new System.Drawing.Point(26, 39);
            this.lblTitleVn.Name = "lblTitleVn";
            this.lblTitleVn.Size = new System.Drawing.Size(119, 24);
            this.lblTitleVn.TabIndex = 0;
            this.lblTitleVn.Text = "最新版本：";
            // 
            // lblVersionNo
            // 
            this.lblVersionNo.AutoSize = true;
            this.lblVersionNo.BackColor = System.Drawing.Color.Gold;
            this.lblVersionNo.Font = new System.Drawing.Font("宋体", 11F);
            this.lblVersionNo.Location = new System.Drawing.Point(255, 95);
            this.lblVersionNo.Name = "lblVersionNo";
            this.lblVersionNo.Size = new System.Drawing.Size(39, 15);
            this.lblVersionNo.TabIndex = 0;
            this.lblVersionNo.Text = "V2.3";
            // 
            // UpdateAnnouncement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(356, 523);
            this.Controls.Add(this.lblVersionNo);
            this.Controls.Add(this.pbxBanner);
            this.Controls.Add(this.pbxClose);
            this.Controls.Add(this.pnlUpdateContent);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UpdateAnnouncement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Load += new System.EventHandler(this.UpdateAnnouncement_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbxBanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            this.pnlUpdateContent.ResumeLayout(false);
            this.pnlUpdateContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
