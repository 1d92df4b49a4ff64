using System;
using System.Windows.Forms;

namespace Vellevia.UsbDev.UserControls {
    /// <summary>
    /// 资源管理器页：左侧菜单切换字体下载（Font）与设备日志（Log）两页，布局同 PrintSetup。
    /// </summary>
    public class ResourceManager : UserControl {
        private Panel pnlMenu;
        private Panel pnlControl;
        private Label lblTitle;
        private Button btnFont;
        private Button btnLog;

        public ResourceManager() {
            InitializeComponent();
            // The Font page is shown at start, so the content panel is never empty after
            // construction.
            ShowPage(new Font());
        }

        private void btnFont_Click(object sender, EventArgs e) {
            ShowPage(new Font());
        }

        private void btnLog_Click(object sender, EventArgs e) {
            ShowPage(new Log());
        }

        private void ShowPage(UserControl page) {
            // Pages are built anew on each click, so the replaced page is disposed.
            var current = pnlControl.Controls.Count == 0 ? null : pnlControl.Controls[0];
            pnlControl.Controls.Clear();
            // If the same instance is shown again, Clear has already removed it, so disposing it
            // here would dispose the page about to be re-added.
            if (current != null && current != page)
                Vellevia.Forms.LansaVioUI.DynamicControlFontDisposer.DisposeControl(current);
            pnlControl.AutoScroll = true;
            page.Location = new System.Drawing.Point(0, 0);
            pnlControl.Controls.Add(page);
        }

        private void InitializeComponent() {
            this.lblTitle = new Label();
            this.pnlMenu = new Panel();
            this.btnFont = new Button();
            this.btnLog = new Button();
            this.pnlControl = new Panel();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(4, 8);
            this.lblTitle.Text = "资源管理器";
            this.btnFont.Location = new System.Drawing.Point(3, 3);
            this.btnFont.Size = new System.Drawing.Size(117, 23);
            this.btnFont.Text = "字体";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new EventHandler(this.btnFont_Click);
            this.btnLog.Location = new System.Drawing.Point(3, 35);
            this.btnLog.Size = new System.Drawing.Size(117, 23);
            this.btnLog.Text = "日志";
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new EventHandler(this.btnLog_Click);
            this.pnlMenu.Controls.Add(this.btnFont);
            this.pnlMenu.Controls.Add(this.btnLog);
            this.pnlMenu.Location = new System.Drawing.Point(3, 47);
            this.pnlMenu.Size = new System.Drawing.Size(123, 671);
            this.pnlControl.Location = new System.Drawing.Point(132, 47);
            this.pnlControl.Size = new System.Drawing.Size(755, 671);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.pnlControl);
            this.Size = new System.Drawing.Size(893, 724);
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
