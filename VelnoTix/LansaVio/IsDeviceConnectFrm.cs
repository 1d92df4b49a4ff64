/*
 * A 1000x758 dialog that asks the user to confirm the label printer is switched on and cabled,
 * then offers a connect button and an offline button. The constructor builds the controls, applies
 * language text, enables double-buffered user painting and hands the header label to the base
 * form's InitFormMove. labTitle2 is drawn by its own Paint handler instead of by the label itself.
 * Callers tell the connect choice apart from every other way of closing through DialogResult.
 */
using Vellevia.Forms.LansaVioUI.Forms;
using Vellevia.LibCore.Lansavio;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelnoTix.Properties;
using Vellevia.Forms.LansaVioUI;

namespace VelnoTix.LansaVio
{
    public class IsDeviceConnectFrm : FrmBase
    {
        private Label labelTop;
        private Label labClose;
        private Label labTitle1;
        private Label labTitle2;
        private Label labTlile3;
        private PictureBox pictureBox1;
        private UCSplitLine_H ucSplitLine_H1;
        private BtnExt btnConnect;
        private BtnExt btnNoConnect;
        private IContainer components = null;

        public IsDeviceConnectFrm()
        {
            this.InitializeComponent();
            string str;
            // Runs after InitializeComponent so the created controls get their language text;
            // labTitle2's text must still contain "（".
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out str);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            // Only labelTop, the strip docked across the top, is passed to the base form's
            // InitFormMove.
            InitFormMove(new Control[1] { labelTop });
        }

        /// <summary>
        /// Draws the text in two colours, both in labTlile3's font: everything before the last
        /// full-width "（" in black, the rest from there in the button blue.
        /// </summary>
        private void labTitle2_Paint(object sender, PaintEventArgs e)
        {
            // Takes labTlile3's 14px font, not labTitle2's own 15px one, so changing labTlile3's
            // font also changes how this text is drawn.
            Font font = labTlile3.Font;
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            // Fills the label with white first, matching the form's white background.
            graphics.Clear(Color.White);
            // The text must contain "（"; otherwise LastIndexOf returns -1 and Substring throws.
            string blackText = labTitle2.Text.Substring(0, labTitle2.Text.LastIndexOf("（"));
            // The length argument runs exactly to the end of the text: for "AB（C）" the index is 2,
            // black is "AB", and blue is Substring(2, 5 - 2) = "（C）".
            string blueText = labTitle2.Text.Substring(labTitle2.Text.LastIndexOf("（"), labTitle2.Text.Length - blackText.Length);
            graphics.DrawString(blackText, font, new SolidBrush(Color.Black), new PointF(0.0f, 0.0f));
            SizeF sizeF = graphics.MeasureString(blackText, font);
            // Starts where the measured black part ends.
            graphics.DrawString(blueText, font, new SolidBrush(Color.FromArgb(8, 102, 222)), new PointF(sizeF.Width, 0.0f));
        }

        private void labClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnNoConnect_BtnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnConnect_BtnClick(object sender, EventArgs e)
        {
            // Only this path returns OK; the other close paths give Cancel under ShowDialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the header, three text rows, image, split line and two buttons; the texts set
        /// here can be replaced by the constructor's language load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(IsDeviceConnectFrm));
            this.labelTop = new Label();
            this.labTitle1 = new Label();
            this.labTitle2 = new Label();
            this.labTlile3 = new Label();
            this.ucSplitLine_H1 = new UCSplitLine_H();
            this.btnConnect = new BtnExt();
            this.btnNoConnect = new BtnExt();
            this.pictureBox1 = new PictureBox();
            this.labClose = new Label();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.labelTop.BackColor = Color.WhiteSmoke;
            this.labelTop.Dock = DockStyle.Top;
            this.labelTop.Font = new Font("Arial", 22f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelTop.ForeColor = Color.Black;
            this.labelTop.Location = new Point(0, 0);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new Size(1000, 60);
            this.labelTop.TabIndex = 41;
            this.labelTop.Text = "提示";
            this.labelTop.TextAlign = ContentAlignment.MiddleCenter;
            this.labTitle1.AutoSize = true;
            this.labTitle1.FlatStyle = FlatStyle.Flat;
            this.labTitle1.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labTitle1.ForeColor = Color.Black;
            this.labTitle1.Location = new Point(49, 87);
            this.labTitle1.Name = "labTitle1";
            this.labTitle1.Size = new Size(316, 21);
            this.labTitle1.TabIndex = 43;
            this.labTitle1.Text = "如果想成功打印标签，请确认以下信息";
            this.labTitle2.Font = new Font("Arial", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labTitle2.ForeColor = Color.Black;
            this.labTitle2.Location = new Point(49, 127);
            this.labTitle2.Name = "labTitle2";
            this.labTitle2.Size = new Size(939, 42);
            this.labTitle2.TabIndex = 44;
            this.labTitle2.Text = "标签打印机已开机（根据图示按下开关按钮，指示灯为绿色机器已开机）";
            this.labTitle2.Paint += new PaintEventHandler(this.labTitle2_Paint);
            this.labTlile3.AutoSize = true;
            this.labTlile3.Font = new Font("Arial", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labTlile3.ForeColor = Color.Black;
            this.labTlile3.Location = new Point(49, 169);
            this.labTlile3.Name = "labTlile3";
            this.labTlile3.Size = new Size(288, 16);
            this.labTlile3.TabIndex = 45;
            this.labTlile3.Text = "使用包装盒里的数据线连接标签打印机和电脑";
            this.ucSplitLine_H1.BackColor = Color.FromArgb(227, 228, 231);
            this.ucSplitLine_H1.Location = new Point(0, 655);
            this.ucSplitLine_H1.Name = "ucSplitLine_H1";
            this.ucSplitLine_H1.Size = new Size(1000, 1);
            this.ucSplitLine_H1.TabIndex = 47;
            this.ucSplitLine_H1.TabStop = false;
            this.btnConnect.AccessibleName = "";
            this.btnConnect.BackColor = Color.White;
            this.btnConnect.BackTextAlign = ContentAlignment.MiddleCenter;
            this.btnConnect.BtnBackColor = Color.White;
            this.btnConnect.BtnFont = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnConnect.BtnForeColor = Color.White;
            this.btnConnect.BtnText = "已开机连接";
            this.btnConnect.ConerRadius = 5;
            this.btnConnect.EnabledMouseEffect = false;
            this.btnConnect.FillColor = Color.FromArgb(8, 102, 222);
            this.btnConnect.IsChecked = false;
            this.btnConnect.IsRadius = true;
            this.btnConnect.IsShowRect = false;
            this.btnConnect.IsShowTips = false;
            this.btnConnect.Location = new Point(524, 683);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.RectColor = Color.FromArgb(byte.MaxValue, 77, 59);
            this.btnConnect.RectWidth = 2;
            this.btnConnect.Size = new Size(200, 45);
            this.btnConnect.TabIndex = 49;
            this.btnConnect.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnConnect.TipsText = "";
            this.btnConnect.BtnClick += new EventHandler(this.btnConnect_BtnClick);
            this.btnNoConnect.AccessibleName = "";
            this.btnNoConnect.BackColor = Color.White;
            this.btnNoConnect.BackTextAlign = ContentAlignment.MiddleCenter;
            this.btnNoConnect.BtnBackColor = Color.White;
            this.btnNoConnect.BtnFont = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnNoConnect.BtnForeColor = Color.FromArgb(8, 102, 222);
            this.btnNoConnect.BtnText = "脱机体验";
            this.btnNoConnect.ConerRadius = 5;
            this.btnNoConnect.EnabledMouseEffect = false;
            this.btnNoConnect.FillColor = Color.White;
            this.btnNoConnect.IsChecked = false;
            this.btnNoConnect.IsRadius = true;
            this.btnNoConnect.IsShowRect = true;
            this.btnNoConnect.IsShowTips = false;
            this.btnNoConnect.Location = new Point(277, 683);
            this.btnNoConnect.Name = "btnNoConnect";
            this.btnNoConnect.RectColor = Color.FromArgb(8, 102, 222);
            this.btnNoConnect.RectWidth = 2;
            this.btnNoConnect.Size = new Size(200, 45);
            this.btnNoConnect.TabIndex = 48;
            this.btnNoConnect.TipsColor = Color.FromArgb(232, 30, 99);
            this.btnNoConnect.TipsText = "";
            this.btnNoConnect.BtnClick += new EventHandler(this.btnNoConnect_BtnClick);
            this.pictureBox1.BackColor = Color.FromArgb(248, 249, 251);
            this.pictureBox1.Image = Resources.OpenDevice;
            this.pictureBox1.Location = new Point(285, 222);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(430, 390);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 46;
            this.pictureBox1.TabStop = false;
            this.labClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labClose.BackColor = Color.WhiteSmoke;
            this.labClose.Image = (Image)componentResourceManager.GetObject("labClose.Image");
            this.labClose.Location = new Point(950, 12);
            this.labClose.Name = "labClose";
            this.labClose.Size = new Size(38, 35);
            this.labClose.TabIndex = 42;
            this.labClose.Click += new EventHandler(this.labClose_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 758);
            this.Controls.Add(btnConnect);
            this.Controls.Add(btnNoConnect);
            this.Controls.Add(ucSplitLine_H1);
            this.Controls.Add(pictureBox1);
            this.Controls.Add(labTlile3);
            this.Controls.Add(labTitle2);
            this.Controls.Add(labTitle1);
            this.Controls.Add(labClose);
            this.Controls.Add(labelTop);
            this.IsFullSize = false;
            this.IsShowRegion = true;
            this.Name = "IsDeviceConnectFrm";
            this.Redraw = true;
            this.RegionRadius = 25;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "IsDeviceConnectFrm";
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
