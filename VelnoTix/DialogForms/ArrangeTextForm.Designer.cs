namespace VelnoTix.DialogForms
{
    partial class ArrangeTextForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblend = new System.Windows.Forms.Label();
            this.lblstart = new System.Windows.Forms.Label();
            this.numEnd = new System.Windows.Forms.NumericUpDown();
            this.numStart = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPath6 = new Vellevia.Forms.ButtonEx();
            this.btnPath5 = new Vellevia.Forms.ButtonEx();
            this.btnPath4 = new Vellevia.Forms.ButtonEx();
            this.btnPath3 = new Vellevia.Forms.ButtonEx();
            this.btnPath2 = new Vellevia.Forms.ButtonEx();
            this.btnPath1 = new Vellevia.Forms.ButtonEx();
            this.grbtext = new System.Windows.Forms.GroupBox();
            this.tbContent = new System.Windows.Forms.TextBox();
            this.chkShowBaseline = new System.Windows.Forms.CheckBox();
            this.imageListTagMark = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
            this.grbtext.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(385, 8);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(261, 323);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleName = "设置";
            this.tabPage1.Controls.Add(this.lblend);
            this.tabPage1.Controls.Add(this.lblstart);
            this.tabPage1.Controls.Add(this.numEnd);
            this.tabPage1.Controls.Add(this.numStart);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btnPath6);
            this.tabPage1.Controls.Add(this.btnPath5);
            this.tabPage1.Controls.Add(this.btnPath7);
            this.tabPage1.Controls.Add(this.btnPath4);
            this.tabPage1.Controls.Add(this.btnPath3);
            this.tabPage1.Controls.Add(this.btnPath2);
            this.tabPage1.Controls.Add(this.btnPath1);
            this.tabPage1.Controls.Add(this.grbtext);
            this.tabPage1.Controls.Add(this.chkShowBaseline);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(253, 297);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblend
            // 
            this.lblend.AccessibleName = "结束";
            this.lblend.AutoSize = true;
            this.lblend.Location = new System.Drawing.Point(138, 222);
            this.lblend.Name = "lblend";
            this.lblend.Size = new System.Drawing.Size(29, 12);
            this.lblend.TabIndex = 30;
            this.lblend.Text = "结束";
            // 
            // lblstart
            // 
            this.lblstart.AccessibleName = "开始";
            this.lblstart.AutoSize = true;
            this.lblstart.Location = new System.Drawing.Point(8, 222);
            this.lblstart.Name = "lblstart";
            this.lblstart.Size = new System.Drawing.Size(29, 12);
            this.lblstart.TabIndex = 29;
            this.lblstart.Text = "开始";
            // 
            // numEnd
            // 
            this.numEnd.Location = new System.Drawing.Point(181, 219);
            this.numEnd.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numEnd.Name = "numEnd";
            this.numEnd.Size = new System.Drawing.Size(64, 21);
            this.numEnd.TabIndex = 28;
            this.numEnd.ValueChanged += new System.EventHandler(this.numEnd_ValueChanged);
            // 
            // numStart
            // 
            this.numStart.Location = new System.Drawing.Point(51, 220);
            this.numStart.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numStart.Name = "numStart";
            this.numStart.Size = new System.Drawing.Size(68, 21);
            this.numStart.TabIndex = 27;
            this.numStart.ValueChanged += new System.EventHandler(this.numStart_ValueChanged);
            // 
            // label1
            // 
            this.label1.AccessibleName = "类型(&T):";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "类型(&T):";
            // 
            // btnPath7
            // 
            this.btnPath7 = new Vellevia.Forms.ButtonEx();
            this.btnPath7.BackColor = System.Drawing.SystemColors.Control;
            this.btnPath7.Checkable = true;
            this.btnPath7.Checked = false;
            this.btnPath7.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnPath7.DrawBorderOnChecked = true;
            this.btnPath7.FlatAppearance.BorderSize = 0;
            this.btnPath7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPath7.GroupId = 0;
            this.btnPath7.Location = new System.Drawing.Point(246, 41);
            this.btnPath7.Margin = new System.Windows.Forms.Padding(0);
            this.btnPath7.Name = "btnPath7";
            this.btnPath7.Size = new System.Drawing.Size(38, 40);
            this.btnPath7.TabIndex = 32;
            this.btnPath7.Text = "下";
            this.btnPath7.UseVisualStyleBackColor = false;
            this.btnPath7.CheckedChanged += new Vellevia.Forms.ButtonEx.CheckedChangedEventHandler(this.PathBtns_CheckedChanged);
            // 
            // btnPath6
            // 
            this.btnPath6.BackColor = System.Drawing.SystemColors.Control;
            this.btnPath6.Checkable = true;
            this.btnPath6.Checked = false;
            this.btnPath6.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnPath6.DrawBorderOnChecked = true;
            this.btnPath6.FlatAppearance.BorderSize = 0;
            this.btnPath6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPath6.GroupId = 1;
            this.btnPath6.Image = global::VelnoTix.Properties.Resources._40x40_路径类型_46;
            this.btnPath6.Location = new System.Drawing.Point(207, 41);
            this.btnPath6.Margin = new System.Windows.Forms.Padding(0);
            this.btnPath6.Name = "btnPath6";
            this.btnPath6.Size = new System.Drawing.Size(38, 40);
            this.btnPath6.TabIndex = 26;
            this.btnPath6.UseVisualStyleBackColor = false;
            this.btnPath6.CheckedChanged += new Vellevia.Forms.ButtonEx.CheckedChangedEventHandler(this.PathBtns_CheckedChanged);
            // 
            // btnPath5
            // 
            this.btnPath5.BackColor = System.Drawing.SystemColors.Control;
            this.btnPath5.Checkable = true;
            this.btnPath5.Checked = false;
            this.btnPath5.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnPath5.DrawBorderOnChecked = true;
            this.btnPath5.FlatAppearance.BorderSize = 0;
            this.btnPath5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPath5.GroupId = 1;
            this.btnPath5.Image = global::VelnoTix.Properties.Resources._40x40_路径类型_45;
            this.btnPath5.Location = new System.Drawing.Point(168, 41);
            this.btnPath5.Margin = new System.Windows.Forms.Padding(0);
            this.btnPath5.Name = "btnPath5";
            this.btnPath5.Size = new System.Drawing.Size(38, 40);
            this.btnPath5.TabIndex = 25;
            this.btnPath5.UseVisualStyleBackColor = false;
            this.btnPath5.CheckedChanged += new Vellevia.Forms.ButtonEx.CheckedChangedEventHandler(this.PathBtns_CheckedChanged);
            // 
            // btnPath4
            // 
            this.btnPath4.BackColor = System.Drawing.SystemColors.Control;
            this.btnPath4.Checkable = true;
            this.btnPath4.Checked = false;
            this.btnPath4.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnPath4.DrawBorderOnChecked = true;
            this.btnPath4.FlatAppearance.BorderSize = 0;
            this.btnPath4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPath4.GroupId = 1;
            this.btnPath4.Image = global::VelnoTix.Properties.Resources._40x40_路径类型_44;
            this.btnPath4.Location = new System.Drawing.Point(129, 41);
            this.btnPath4.Margin = new System.Windows.Forms.Padding(0);
            this.btnPath4.Name = "btnPath4";
            this.btnPath4.Size = new System.Drawing.Size(38, 40);
            this.btnPath4.TabIndex = 24;
            this.btnPath4.UseVisualStyleBackColor = false;
            this.btnPath4.CheckedChanged += new Vellevia.Forms.ButtonEx.CheckedChangedEventHandler(this.PathBtns_CheckedChanged);
            // 
            // btnPath3
            // 
            this.btnPath3.BackColor = System.Drawing.SystemColors.Control;
            this.btnPath3.Checkable = true;
            this.btnPath3.Checked = false;
            this.btnPath3.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnPath3.DrawBorderOnChecked = true;
            this.btnPath3.FlatAppearance.BorderSize = 0;
            this.btnPath3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPath3.GroupId = 1;
            this.btnPath3.Image = global::VelnoTix.Properties.Resources._40x40_路径类型_43;
            this.btnPath3.Location = new System.Drawing.Point(90, 41);
            this.btnPath3.Margin = new System.Windows.Forms.Padding(0);
            this.btnPath3.Name = "btnPath3";
            this.btnPath3.Size = new System.Drawing.Size(38, 40);
            this.btnPath3.TabIndex = 23;
            this.btnPath3.UseVisualStyleBackColor = false;
            this.btnPath3.CheckedChanged += new Vellevia.Forms.ButtonEx.CheckedChangedEventHandler(this.PathBtns_CheckedChanged);
            // 
            // btnPath2
            // 
            this.btnPath2.BackColor = System.Drawing.SystemColors.Control;
            this.btnPath2.Checkable = true;
            this.btnPath2.Checked = false;
            this.btnPath2.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnPath2.DrawBorderOnChecked = true;
            this.btnPath2.FlatAppearance.BorderSize = 0;
            this.btnPath2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPath2.GroupId = 1;
            this.btnPath2.Image = global::VelnoTix.Properties.Resources._40x40_路径类型_42;
            this.btnPath2.Location = new System.Drawing.Point(51, 41);
            this.btnPath2.Margin = new System.Windows.Forms.Padding(0);
            this.btnPath2.Name = "btnPath2";
            this.btnPath2.Size = new System.Drawing.Size(38, 40);
            this.btnPath2.TabIndex = 22;
            this.btnPath2.UseVisualStyleBackColor = false;
            this.btnPath2.CheckedChanged += new Vellevia.Forms.ButtonEx.CheckedChangedEventHandler(this.PathBtns_CheckedChanged);
            // 
            // btnPath1
            // 
            this.btnPath1.BackColor = System.Drawing.SystemColors.Control;
            this.btnPath1.Checkable = true;
            this.btnPath1.Checked = false;
            this.btnPath1.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.btnPath1.DrawBorderOnChecked = true;
            this.btnPath1.FlatAppearance.BorderSize = 0;
            this.btnPath1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPath1.GroupId = 1;
            this.btnPath1.Image = global::VelnoTix.Properties.Resources._40x40_路径类型_41;
            this.btnPath1.Location = new System.Drawing.Point(12, 41);
            this.btnPath1.Margin = new System.Windows.Forms.Padding(0);
            this.btnPath1.Name = "btnPath1";
            this.btnPath1.Size = new System.Drawing.Size(38, 40);
            this.btnPath1.TabIndex = 21;
            this.btnPath1.UseVisualStyleBackColor = false;
            this.btnPath1.CheckedChanged += new Vellevia.Forms.ButtonEx.CheckedChangedEventHandler(this.PathBtns_CheckedChanged);
            // 
            // grbtext
            // 
            this.grbtext.AccessibleName = "文本";
            this.grbtext.Controls.Add(this.tbContent);
            this.grbtext.Location = new System.Drawing.Point(7, 103);
            this.grbtext.Name = "grbtext";
            this.grbtext.Size = new System.Drawing.Size(242, 110);
            this.grbtext.TabIndex = 5;
            this.grbtext.TabStop = false;
            this.grbtext.Text = "文本";
            // 
            // tbContent
            // 
            this.tbContent.AccessibleName = "Vellevia";
            this.tbContent.Font = new System.Drawing.Font("宋体", 16F);
            this.tbContent.Location = new System.Drawing.Point(5, 19);
            this.tbContent.Margin = new System.Windows.Forms.Padding(2);
            this.tbContent.MaxLength = 60;
            this.tbContent.Multiline = true;
            this.tbContent.Name = "tbContent";
            this.tbContent.Size = new System.Drawing.Size(232, 78);
            this.tbContent.TabIndex = 2;
            this.tbContent.Text = "ABCD1234";
            this.tbContent.TextChanged += new System.EventHandler(this.tbContent_TextChanged);
            // 
            // chkShowBaseline
            // 
            this.chkShowBaseline.AccessibleName = "显示基准线(&G)";
            this.chkShowBaseline.AutoSize = true;
            this.chkShowBaseline.Checked = true;
            this.chkShowBaseline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowBaseline.Location = new System.Drawing.Point(7, 262);
            this.chkShowBaseline.Margin = new System.Windows.Forms.Padding(2);
            this.chkShowBaseline.Name = "chkShowBaseline";
            this.chkShowBaseline.Size = new System.Drawing.Size(102, 16);
            this.chkShowBaseline.TabIndex = 3;
            this.chkShowBaseline.Text = "显示基准线(&G)";
            this.chkShowBaseline.UseVisualStyleBackColor = true;
            this.chkShowBaseline.CheckedChanged += new System.EventHandler(this.chkShowBaseline_CheckedChanged);
            // 
            // imageListTagMark
            // 
            this.imageListTagMark.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTagMark.ImageSize = new System.Drawing.Size(90, 90);
            this.imageListTagMark.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "确定";
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(499, 338);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(580, 338);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panelPreview
            // 
            this.panelPreview.BackColor = System.Drawing.SystemColors.Window;
            this.panelPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPreview.Location = new System.Drawing.Point(8, 22);
            this.panelPreview.Margin = new System.Windows.Forms.Padding(5);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(370, 340);
            this.panelPreview.TabIndex = 3;
            this.panelPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPreview_Paint);
            // 
            // label8
            // 
            this.label8.AccessibleName = "预览";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 8);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "预览";
            // 
            // ArrangeTextForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleName = "排列文本";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(655, 371);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.panelPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ArrangeTextForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "排列文本";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArrangeTextForm_FormClosing);
            this.Load += new System.EventHandler(this.ArrangeTextForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
            this.grbtext.ResumeLayout(false);
            this.grbtext.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imageListTagMark;
        private System.Windows.Forms.TextBox tbContent;
        private System.Windows.Forms.CheckBox chkShowBaseline;
        private System.Windows.Forms.Panel panelPreview;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox grbtext;
        private System.Windows.Forms.Label label1;
        private Vellevia.Forms.ButtonEx btnPath6;
        private Vellevia.Forms.ButtonEx btnPath5;
        private Vellevia.Forms.ButtonEx btnPath4;
        private Vellevia.Forms.ButtonEx btnPath3;
        private Vellevia.Forms.ButtonEx btnPath2;
        private Vellevia.Forms.ButtonEx btnPath1;
        private Vellevia.Forms.ButtonEx btnPath7;
        private System.Windows.Forms.Label lblend;
        private System.Windows.Forms.Label lblstart;
        private System.Windows.Forms.NumericUpDown numEnd;
        private System.Windows.Forms.NumericUpDown numStart;
    }
}
