namespace VelnoTix.LansaVio
{
    partial class ProjectOperationFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectOperationFrm));
            this.palstep = new System.Windows.Forms.Panel();
            this.setp = new Vellevia.Forms.LansaVioUI.Setp();
            this.palDevice = new System.Windows.Forms.Panel();
            this.listView = new Vellevia.Forms.LansaVioUI.ListView();
            this.btnExt1 = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.labTitle = new System.Windows.Forms.Label();
            this.hearder = new Vellevia.Forms.LansaVioUI.Hearder();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.palstep.SuspendLayout();
            this.palDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // palstep
            // 
            this.palstep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palstep.BackColor = System.Drawing.Color.WhiteSmoke;
            this.palstep.Controls.Add(this.setp);
            this.palstep.Location = new System.Drawing.Point(-1, 232);
            this.palstep.Name = "palstep";
            this.palstep.Size = new System.Drawing.Size(1111, 84);
            this.palstep.TabIndex = 3;
            // 
            // setp
            // 
            this.setp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setp.BackColor = System.Drawing.Color.Transparent;
            this.setp.Font = new System.Drawing.Font("Arial", 12F);
            this.setp.ImgCompleted = null;
            this.setp.LineWidth = 2;
            this.setp.Location = new System.Drawing.Point(313, 2);
            this.setp.Name = "setp";
            this.setp.Size = new System.Drawing.Size(467, 81);
            this.setp.StepBackColor = System.Drawing.Color.FromArgb(196, 221, 254);
            this.setp.StepFontColor = System.Drawing.Color.White;
            this.setp.StepForeColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.setp.StepIndex = 1;
            this.setp.Steps = new string[] {
        "选择设备",
        "选择耗材"};
            this.setp.StepWidth = 35;
            this.setp.TabIndex = 2;
            this.setp.IndexChecked += new System.EventHandler(this.setp_IndexChecked);
            // 
            // palDevice
            // 
            this.palDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palDevice.Controls.Add(this.listView);
            this.palDevice.Controls.Add(this.btnExt1);
            this.palDevice.Controls.Add(this.labTitle);
            this.palDevice.Location = new System.Drawing.Point(-1, 316);
            this.palDevice.Name = "palDevice";
            this.palDevice.Size = new System.Drawing.Size(1111, 485);
            this.palDevice.TabIndex = 8;
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.DataSources = null;
            this.listView.Font = new System.Drawing.Font("Arial", 9F);
            this.listView.IsMultiple = false;
            this.listView.IsSelect = true;
            this.listView.IsShowIcon = false;
            this.listView.ItemType = typeof(Vellevia.Forms.LansaVioUI.ListViewItem);
            this.listView.Location = new System.Drawing.Point(0, 69);
            this.listView.Name = "listView";
            this.listView.SelectedSource = ((System.Collections.Generic.List<string>)(resources.GetObject("listView.SelectedSource")));
            this.listView.SetHeight = 143;
            this.listView.SetLabelText = 37;
            this.listView.SetWidth = 150;
            this.listView.Size = new System.Drawing.Size(1108, 301);
            this.listView.TabIndex = 11;
            this.listView.SelectedItemEvent += new System.EventHandler(this.listView_SelectedItemEvent);
            // 
            // btnExt1
            // 
            this.btnExt1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnExt1.BackColor = System.Drawing.Color.White;
            this.btnExt1.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExt1.BtnBackColor = System.Drawing.Color.White;
            this.btnExt1.BtnFont = new System.Drawing.Font("Arial", 13F);
            this.btnExt1.BtnForeColor = System.Drawing.Color.White;
            this.btnExt1.BtnText = "下一步";
            this.btnExt1.ConerRadius = 5;
            this.btnExt1.EnabledMouseEffect = false;
            this.btnExt1.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnExt1.Font = new System.Drawing.Font("Arial", 13F);
            this.btnExt1.IsChecked = false;
            this.btnExt1.IsRadius = true;
            this.btnExt1.IsShowRect = false;
            this.btnExt1.IsShowTips = false;
            this.btnExt1.Location = new System.Drawing.Point(431, 373);
            this.btnExt1.Name = "btnExt1";
            this.btnExt1.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnExt1.RectWidth = 1;
            this.btnExt1.Size = new System.Drawing.Size(300, 45);
            this.btnExt1.TabIndex = 9;
            this.btnExt1.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnExt1.TipsText = "";
            this.btnExt1.BtnClick += new System.EventHandler(this.btnExt1_BtnClick);
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("Arial", 15F);
            this.labTitle.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labTitle.Location = new System.Drawing.Point(16, 25);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(110, 23);
            this.labTitle.TabIndex = 8;
            this.labTitle.Text = "热敏标签机";
            // 
            // hearder
            // 
            this.hearder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hearder.ConerRadius = 24;
            this.hearder.FillColor = System.Drawing.Color.Transparent;
            this.hearder.IsBtn = true;
            this.hearder.IsMaxBtn = true;
            this.hearder.IsRadius = false;
            this.hearder.IsShowRect = false;
            this.hearder.Location = new System.Drawing.Point(1, 2);
            this.hearder.Name = "hearder";
            this.hearder.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.hearder.RectWidth = 2;
            this.hearder.Size = new System.Drawing.Size(1106, 42);
            this.hearder.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImage = VelnoTix.Properties.Resources.banaer1;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(-1, 41);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1111, 196);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.banaer_Paint);
            // 
            // ProjectOperationFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1108, 800);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.hearder);
            this.Controls.Add(this.palDevice);
            this.Controls.Add(this.palstep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProjectOperationFrm";
            this.Text = "选择耗材";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectOperationFrm_FormClosing);
            this.Load += new System.EventHandler(this.ProjectOperationFrm_Load);
            this.palstep.ResumeLayout(false);
            this.palDevice.ResumeLayout(false);
            this.palDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Vellevia.Forms.LansaVioUI.Setp setp;
        private System.Windows.Forms.Panel palstep;
        private System.Windows.Forms.Panel palDevice;
        private Vellevia.Forms.LansaVioUI.BtnExt btnExt1;
        private System.Windows.Forms.Label labTitle;
        private Vellevia.Forms.LansaVioUI.Hearder hearder;
        private Vellevia.Forms.LansaVioUI.ListView listView;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
