/*
 * Shows a small captionless-button tool window whose single centered label carries status text,
 * which callers change through SetProgressInfo.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public class ProgressDialog : Form
    {
        private Label labelInfo;
        private IContainer components = null;

        public ProgressDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores progressPercentage and casts userState to string, so passing a non-string throws
        /// InvalidCastException.
        /// </summary>
        internal void SetProgressInfo(int progressPercentage, object userState)
        {
            this.labelInfo.Text = (string)userState;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelInfo = new Label();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelInfo.Location = new Point(85, 60);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(241, 49);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = "label1";
            this.labelInfo.AccessibleName = "label1";
            this.labelInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ProgressDialog
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(413, 175);
            this.ControlBox = false;
            this.Controls.Add(this.labelInfo);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "正在加载";
            this.AccessibleName = "正在加载";
            this.ResumeLayout(false);
        }
    }
}
