/*
 * A borderless, topmost splash form centered on screen that shows the SplashScreen resource image.
 * Pixels in the system Control color turn transparent because TransparencyKey equals BackColor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace VelnoTix
{
    public class SplashScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public SplashScreen()
        {
            this.AutoScaleMode = AutoScaleMode.Dpi;
            InitializeComponent();
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::VelnoTix.Properties.Resources.SplashScreen;
            this.ClientSize = new System.Drawing.Size(458, 598);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.ResumeLayout(false);

        }
    }
}
