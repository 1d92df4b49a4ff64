namespace Vellevia.UsbDev
{
    partial class ktfrmPrintCrt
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ktfrmPrintCrt));
            this.labelTop = new System.Windows.Forms.Label();
            this.labClose = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblmsg = new System.Windows.Forms.Label();
            this.timerStart = new System.Windows.Forms.Timer(this.components);
            this.btnAssStop = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.picReDo = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.lblerror = new System.Windows.Forms.Label();
            this.PrtContIn = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.PrtCntEdit = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.SuspendLayout();
            // 
            // labelTop
            // 
            this.labelTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTop.Font = new System.Drawing.Font("Arial", 18F);
            this.labelTop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.labelTop.Location = new System.Drawing.Point(0, 0);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(428, 44);
            this.labelTop.TabIndex = 37;
            this.labelTop.Text = "打印";
            this.labelTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labClose
            // 
            this.labClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labClose.Image = global::Vellevia.UsbDev.Properties.Resources.close;
            this.labClose.Location = new System.Drawing.Point(378, 4);
            this.labClose.Name = "labClose";
            this.labClose.Size = new System.Drawing.Size(38, 35);
            this.labClose.TabIndex = 38;
            this.labClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAssStop_Click);
            // 
            // label2
            // 
            this.label2.AccessibleName = "已打印数量：";
            this.label2.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(212, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 17);
            this.label2.TabIndex = 43;
            this.label2.Text = "已打印数量：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AccessibleName = "总共页数：";
            this.label11.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(5, 150);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(122, 17);
            this.label11.TabIndex = 41;
            this.label11.Text = "总共页数：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblmsg
            // 
            this.lblmsg.AccessibleName = "准备就绪";
            this.lblmsg.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblmsg.ForeColor = System.Drawing.Color.Black;
            this.lblmsg.Location = new System.Drawing.Point(3, 91);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(423, 45);
            this.lblmsg.TabIndex = 39;
            this.lblmsg.Text = "准备就绪";
            this.lblmsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerStart
            // 
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // btnAssStop
            // 
            this.btnAssStop.AccessibleName = "暂停打印";
            this.btnAssStop.BackColor = System.Drawing.Color.White;
            this.btnAssStop.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAssStop.BtnBackColor = System.Drawing.Color.White;
            this.btnAssStop.BtnFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAssStop.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnAssStop.BtnText = "暂停打印";
            this.btnAssStop.ConerRadius = 20;
            this.btnAssStop.EnabledMouseEffect = false;
            this.btnAssStop.FillColor = System.Drawing.Color.White;
            this.btnAssStop.IsChecked = false;
            this.btnAssStop.IsRadius = true;
            this.btnAssStop.IsShowRect = true;
            this.btnAssStop.IsShowTips = false;
            this.btnAssStop.Location = new System.Drawing.Point(101, 189);
            this.btnAssStop.Name = "btnAssStop";
            this.btnAssStop.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnAssStop.RectWidth = 1;
            this.btnAssStop.Size = new System.Drawing.Size(213, 38);
            this.btnAssStop.TabIndex = 46;
            this.btnAssStop.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnAssStop.TipsText = "";
            this.btnAssStop.BtnClick += new System.EventHandler(this.btnAssStop_Click);
            // 
            // picReDo
            // 
            this.picReDo.AccessibleName = "继续打印";
            this.picReDo.BackColor = System.Drawing.Color.White;
            this.picReDo.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.picReDo.BtnBackColor = System.Drawing.Color.White;
            this.picReDo.BtnFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.picReDo.BtnForeColor = System.Drawing.Color.White;
            this.picReDo.BtnText = "继续打印";
            this.picReDo.ConerRadius = 20;
            this.picReDo.EnabledMouseEffect = false;
            this.picReDo.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.picReDo.IsChecked = false;
            this.picReDo.IsRadius = true;
            this.picReDo.IsShowRect = false;
            this.picReDo.IsShowTips = false;
            this.picReDo.Location = new System.Drawing.Point(317, 189);
            this.picReDo.Name = "picReDo";
            this.picReDo.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.picReDo.RectWidth = 1;
            this.picReDo.Size = new System.Drawing.Size(92, 38);
            this.picReDo.TabIndex = 47;
            this.picReDo.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.picReDo.TipsText = "";
            this.picReDo.Visible = false;
            this.picReDo.BtnClick += new System.EventHandler(this.picReDo_Click);
            // 
            // lblerror
            // 
            this.lblerror.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblerror.ForeColor = System.Drawing.Color.Red;
            this.lblerror.Location = new System.Drawing.Point(12, 52);
            this.lblerror.Name = "lblerror";
            this.lblerror.Size = new System.Drawing.Size(404, 39);
            this.lblerror.TabIndex = 48;
            this.lblerror.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PrtContIn
            // 
            this.PrtContIn.BackColor = System.Drawing.Color.Transparent;
            this.PrtContIn.ConerRadius = 8;
            this.PrtContIn.DecLength = 2;
            this.PrtContIn.FillColor = System.Drawing.Color.WhiteSmoke;
            this.PrtContIn.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.PrtContIn.Font1 = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PrtContIn.InputText = "1";
            this.PrtContIn.InputType = ((Vellevia.Forms.LansaVioUI.TextInputType)(1));
            this.PrtContIn.IsFocusColor = true;
            this.PrtContIn.IsRadius = true;
            this.PrtContIn.IsShowRect = true;
            this.PrtContIn.IsShowSearchBtn = false;
            this.PrtContIn.Location = new System.Drawing.Point(133, 144);
            this.PrtContIn.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.PrtContIn.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.PrtContIn.Name = "PrtContIn";
            this.PrtContIn.PasswordChar = '\0';
            this.PrtContIn.PromptColor = System.Drawing.Color.Gray;
            this.PrtContIn.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PrtContIn.PromptText = "";
            this.PrtContIn.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.PrtContIn.RectWidth = 1;
            this.PrtContIn.RegexPattern = "";
            this.PrtContIn.Size = new System.Drawing.Size(66, 26);
            this.PrtContIn.TabIndex = 49;
            // 
            // PrtCntEdit
            // 
            this.PrtCntEdit.BackColor = System.Drawing.Color.Transparent;
            this.PrtCntEdit.ConerRadius = 8;
            this.PrtCntEdit.DecLength = 2;
            this.PrtCntEdit.FillColor = System.Drawing.Color.WhiteSmoke;
            this.PrtCntEdit.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.PrtCntEdit.Font1 = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PrtCntEdit.InputText = "";
            this.PrtCntEdit.InputType = ((Vellevia.Forms.LansaVioUI.TextInputType)(1));
            this.PrtCntEdit.IsFocusColor = true;
            this.PrtCntEdit.IsRadius = true;
            this.PrtCntEdit.IsShowRect = false;
            this.PrtCntEdit.IsShowSearchBtn = false;
            this.PrtCntEdit.Location = new System.Drawing.Point(334, 144);
            this.PrtCntEdit.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.PrtCntEdit.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.PrtCntEdit.Name = "PrtCntEdit";
            this.PrtCntEdit.PasswordChar = '\0';
            this.PrtCntEdit.PromptColor = System.Drawing.Color.Gray;
            this.PrtCntEdit.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PrtCntEdit.PromptText = "";
            this.PrtCntEdit.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.PrtCntEdit.RectWidth = 1;
            this.PrtCntEdit.RegexPattern = "";
            this.PrtCntEdit.Size = new System.Drawing.Size(66, 26);
            this.PrtCntEdit.TabIndex = 50;
            // 
            // ktfrmPrintCrt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(428, 245);
            this.Controls.Add(this.PrtCntEdit);
            this.Controls.Add(this.PrtContIn);
            this.Controls.Add(this.lblerror);
            this.Controls.Add(this.picReDo);
            this.Controls.Add(this.btnAssStop);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblmsg);
            this.Controls.Add(this.labClose);
            this.Controls.Add(this.labelTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsShowRegion = true;
            this.Name = "ktfrmPrintCrt";
            this.Redraw = true;
            this.RegionRadius = 25;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "kt";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintCrt_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTop;
        private System.Windows.Forms.Label labClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.Timer timerStart;
        private Vellevia.Forms.LansaVioUI.BtnExt btnAssStop;
        private Vellevia.Forms.LansaVioUI.BtnExt picReDo;
        private System.Windows.Forms.Label lblerror;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch PrtContIn;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch PrtCntEdit;
    }
}
