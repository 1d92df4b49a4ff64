/*
 * A settings panel where the left column of buttons swaps the page shown in pnlControl. The RFID
 * page is created once, shown at construction and reused. Every other page is built fresh on each
 * click.
 */
using System;
using System.Windows.Forms;

namespace Vellevia.UsbDev.UserControls {
    public partial class PrintSetup : UserControl {
        /// <summary>
        /// Kept for the control's lifetime. Dispose sets it to null, so a second Dispose skips it.
        /// </summary>
        RFID rfid = new RFID();

        public PrintSetup() {
            InitializeComponent();
            ShowPage(rfid);
        }

        private void btnRFID_Click( object sender, EventArgs e ) {
            ShowPage( rfid );
        }
        /// <summary>
        /// Only Controls[0] counts as the current page. The old page is disposed unless it is the
        /// page being shown again or the shared RFID page, which must stay alive for reuse.
        /// </summary>
        private void ShowPage(UserControl page) {
            // 1. 获取当前显示的控件并移除
            var current = pnlControl.Controls.Count == 0 ? null : pnlControl.Controls[0];
            pnlControl.Controls.Clear();
            if (current != null && current != page && current != rfid) {
                Vellevia.Forms.LansaVioUI.DynamicControlFontDisposer.DisposeControl(current);
            }

            // 2. 配置滚动条
            pnlControl.AutoScroll = true;
            // With no docking and GrowAndShrink, the page keeps its natural size. The AutoScroll
            // panel then scrolls whenever the page is larger than the panel.
            page.Dock = DockStyle.None;
            page.Location = new System.Drawing.Point(0, 0);
            page.AutoSize = true;
            page.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // 3. 添加新页面
            pnlControl.Controls.Add(page);
        }

        private void btn_Click( object sender, EventArgs e ) {
            ShowPage(new General());
        }

        private void button23_Click( object sender, EventArgs e ) {
            ShowPage( new Communication() );
        }

        private void button21_Click( object sender, EventArgs e ) {
            ShowPage( new Senior() );
        }

        private void button20_Click( object sender, EventArgs e ) {
            ShowPage( new Manage() );
        }

        /// <summary>
        /// The RFID page is disposed here explicitly because, while another page is shown, it is
        /// not a child control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (rfid != null)) {
                Vellevia.Forms.LansaVioUI.DynamicControlFontDisposer.DisposeControl(rfid);
                rfid = null;
            }
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
