namespace Vellevia.UsbDev.UserControls
{
    partial class Font
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdFontId = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDotFont = new System.Windows.Forms.Button();
            this.btnDownloadTTF = new System.Windows.Forms.Button();
            this.txtAvalidSize = new System.Windows.Forms.TextBox();
            this.lblAvalidSize = new System.Windows.Forms.Label();
            this.cmdStorage = new System.Windows.Forms.ComboBox();
            this.lblStorage = new System.Windows.Forms.Label();
            this.txtFontSize = new System.Windows.Forms.TextBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.txtFontName = new System.Windows.Forms.TextBox();
            this.lblfontName = new System.Windows.Forms.Label();
            this.btnOpenFont = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.listView2 = new System.Windows.Forms.ListView();
            this.label3 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdFontId);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnDotFont);
            this.groupBox1.Controls.Add(this.btnDownloadTTF);
            this.groupBox1.Controls.Add(this.txtAvalidSize);
            this.groupBox1.Controls.Add(this.lblAvalidSize);
            this.groupBox1.Controls.Add(this.cmdStorage);
            this.groupBox1.Controls.Add(this.lblStorage);
            this.groupBox1.Controls.Add(this.txtFontSize);
            this.groupBox1.Controls.Add(this.lblFontSize);
            this.groupBox1.Controls.Add(this.txtFontName);
            this.groupBox1.Controls.Add(this.lblfontName);
            this.groupBox1.Controls.Add(this.btnOpenFont);
            this.groupBox1.Location = new System.Drawing.Point(291, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(195, 265);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "下载字体";
            // 
            // cmdFontId
            // 
            this.cmdFontId.FormattingEnabled = true;
            this.cmdFontId.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "101",
            "201"});
            this.cmdFontId.Location = new System.Drawing.Point(63, 116);
            this.cmdFontId.Name = "cmdFontId";
            this.cmdFontId.Size = new System.Drawing.Size(126, 20);
            this.cmdFontId.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "字体编号";
            // 
            // btnDotFont
            // 
            this.btnDotFont.Location = new System.Drawing.Point(9, 236);
            this.btnDotFont.Name = "btnDotFont";
            this.btnDotFont.Size = new System.Drawing.Size(75, 23);
            this.btnDotFont.TabIndex = 10;
            this.btnDotFont.Text = "点阵字工具";
            this.btnDotFont.UseVisualStyleBackColor = true;
            this.btnDotFont.Click += new System.EventHandler(this.btnDotFont_Click);
            // 
            // btnDownloadTTF
            // 
            this.btnDownloadTTF.Location = new System.Drawing.Point(114, 236);
            this.btnDownloadTTF.Name = "btnDownloadTTF";
            this.btnDownloadTTF.Size = new System.Drawing.Size(75, 23);
            this.btnDownloadTTF.TabIndex = 9;
            this.btnDownloadTTF.Text = "下载";
            this.btnDownloadTTF.UseVisualStyleBackColor = true;
            this.btnDownloadTTF.Click += new System.EventHandler(this.btnDownloadTTF_Click);
            // 
            // txtAvalidSize
            // 
            this.txtAvalidSize.Location = new System.Drawing.Point(63, 186);
            this.txtAvalidSize.Name = "txtAvalidSize";
            this.txtAvalidSize.ReadOnly = true;
            this.txtAvalidSize.Size = new System.Drawing.Size(126, 21);
            this.txtAvalidSize.TabIndex = 8;
            this.txtAvalidSize.Text = "10485760";
            // 
            // lblAvalidSize
            // 
            this.lblAvalidSize.AutoSize = true;
            this.lblAvalidSize.Location = new System.Drawing.Point(7, 189);
            this.lblAvalidSize.Name = "lblAvalidSize";
            this.lblAvalidSize.Size = new System.Drawing.Size(53, 12);
            this.lblAvalidSize.TabIndex = 7;
            this.lblAvalidSize.Text = "可用大小";
            // 
            // cmdStorage
            // 
            this.cmdStorage.Enabled = false;
            this.cmdStorage.FormattingEnabled = true;
            this.cmdStorage.Items.AddRange(new object[] {
            "Flash",
            "Ram"});
            this.cmdStorage.Location = new System.Drawing.Point(63, 152);
            this.cmdStorage.Name = "cmdStorage";
            this.cmdStorage.Size = new System.Drawing.Size(126, 20);
            this.cmdStorage.TabIndex = 6;
            // 
            // lblStorage
            // 
            this.lblStorage.AutoSize = true;
            this.lblStorage.Location = new System.Drawing.Point(7, 155);
            this.lblStorage.Name = "lblStorage";
            this.lblStorage.Size = new System.Drawing.Size(53, 12);
            this.lblStorage.TabIndex = 5;
            this.lblStorage.Text = "存储区域";
            // 
            // txtFontSize
            // 
            this.txtFontSize.Location = new System.Drawing.Point(63, 80);
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.ReadOnly = true;
            this.txtFontSize.Size = new System.Drawing.Size(126, 21);
            this.txtFontSize.TabIndex = 4;
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(7, 83);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(53, 12);
            this.lblFontSize.TabIndex = 3;
            this.lblFontSize.Text = "字体大小";
            // 
            // txtFontName
            // 
            this.txtFontName.Location = new System.Drawing.Point(63, 48);
            this.txtFontName.Name = "txtFontName";
            this.txtFontName.Size = new System.Drawing.Size(126, 21);
            this.txtFontName.TabIndex = 2;
            // 
            // lblfontName
            // 
            this.lblfontName.AutoSize = true;
            this.lblfontName.Location = new System.Drawing.Point(7, 51);
            this.lblfontName.Name = "lblfontName";
            this.lblfontName.Size = new System.Drawing.Size(41, 12);
            this.lblfontName.TabIndex = 1;
            this.lblfontName.Text = "字体名";
            // 
            // btnOpenFont
            // 
            this.btnOpenFont.Location = new System.Drawing.Point(114, 14);
            this.btnOpenFont.Name = "btnOpenFont";
            this.btnOpenFont.Size = new System.Drawing.Size(75, 23);
            this.btnOpenFont.TabIndex = 0;
            this.btnOpenFont.Text = "浏览";
            this.btnOpenFont.UseVisualStyleBackColor = true;
            this.btnOpenFont.Click += new System.EventHandler(this.btnOpenFont_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(291, 60);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(85, 23);
            this.button13.TabIndex = 14;
            this.button13.Text = "重命名";
            this.button13.UseVisualStyleBackColor = true;
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(291, 31);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(85, 23);
            this.button12.TabIndex = 13;
            this.button12.Text = "删除";
            this.button12.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(149, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "用户字体";
            // 
            // listView2
            // 
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(151, 31);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(133, 338);
            this.listView2.TabIndex = 11;
            this.listView2.UseCompatibleStateImageBehavior = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "内置字体";
            // 
            // listView1
            // 
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 31);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(133, 338);
            this.listView1.TabIndex = 9;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // Font
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.listView1);
            this.Name = "Font";
            this.Size = new System.Drawing.Size(496, 377);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.BackgroundWorker bw;
        public const int INVALID_HANDLE_VALUE = -1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmdFontId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDotFont;
        private System.Windows.Forms.Button btnDownloadTTF;
        private System.Windows.Forms.TextBox txtAvalidSize;
        private System.Windows.Forms.Label lblAvalidSize;
        private System.Windows.Forms.ComboBox cmdStorage;
        private System.Windows.Forms.Label lblStorage;
        private System.Windows.Forms.TextBox txtFontSize;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.TextBox txtFontName;
        private System.Windows.Forms.Label lblfontName;
        private System.Windows.Forms.Button btnOpenFont;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView listView1;
        private System.IntPtr hdev = (System.IntPtr)(INVALID_HANDLE_VALUE);
        private System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
        private byte[] ttfFontbytes = null;
        private string strDevPath = "";
        private int fontId = 0;

        private byte[] answer = new byte[20];
    }
}
