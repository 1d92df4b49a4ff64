/*
 * Borderless, topmost splash form centred on the screen that shows a resource image. Its
 * background colour is also its TransparencyKey, so pixels of that colour are see-through. It has
 * no taskbar entry, icon or control box.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace VelnoTix
{
    public class SplashScreen : Form
    {
        private System.ComponentModel.IContainer components = null;

        public SplashScreen()
        {
            AutoScaleMode = AutoScaleMode.Dpi;
            InitializeComponent();
          
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SplashScreen
            // 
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

        #endregion
    }
}
