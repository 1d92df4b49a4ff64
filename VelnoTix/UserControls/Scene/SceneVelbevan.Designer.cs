namespace VelnoTix.UserControls.Scene
{
    partial class SceneVelbevan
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
            this.lblCode = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblNextDate = new System.Windows.Forms.Label();
            this.lblStaff = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtYear = new System.Windows.Forms.TextBox();
            this.txtDay = new System.Windows.Forms.TextBox();
            this.txtMonth = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNextMonth = new System.Windows.Forms.TextBox();
            this.txtNextDay = new System.Windows.Forms.TextBox();
            this.txtNextYear = new System.Windows.Forms.TextBox();
            this.txtStaff = new System.Windows.Forms.TextBox();
            this.palDate = new System.Windows.Forms.Panel();
            this.palNextDate = new System.Windows.Forms.Panel();
            this.cmbNextInterval = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStaff2 = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnImport = new System.Windows.Forms.Button();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.loginName = new System.Windows.Forms.Label();
            this.btnOutLoginName = new System.Windows.Forms.LinkLabel();
            this.palDate.SuspendLayout();
            this.palNextDate.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCode.Location = new System.Drawing.Point(3, 9);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(65, 12);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "仪器编码：";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("宋体", 9F);
            this.lblDate.Location = new System.Drawing.Point(3, 7);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(65, 12);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "校准日期：";
            // 
            // lblNextDate
            // 
            this.lblNextDate.Font = new System.Drawing.Font("宋体", 9F);
            this.lblNextDate.Location = new System.Drawing.Point(3, 27);
            this.lblNextDate.Name = "lblNextDate";
            this.lblNextDate.Size = new System.Drawing.Size(54, 35);
            this.lblNextDate.TabIndex = 2;
            this.lblNextDate.Text = "下次校准日期：";
            // 
            // lblStaff
            // 
            this.lblStaff.AutoSize = true;
            this.lblStaff.Font = new System.Drawing.Font("宋体", 9F);
            this.lblStaff.Location = new System.Drawing.Point(4, 6);
            this.lblStaff.Name = "lblStaff";
            this.lblStaff.Size = new System.Drawing.Size(53, 12);
            this.lblStaff.TabIndex = 3;
            this.lblStaff.Text = "校准员：";
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCode.Location = new System.Drawing.Point(75, 4);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(130, 21);
            this.txtCode.TabIndex = 4;
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // txtYear
            // 
            this.txtYear.Font = new System.Drawing.Font("宋体", 9F);
            this.txtYear.Location = new System.Drawing.Point(2, 2);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(50, 21);
            this.txtYear.TabIndex = 5;
            this.txtYear.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // txtDay
            // 
            this.txtDay.Font = new System.Drawing.Font("宋体", 9F);
            this.txtDay.Location = new System.Drawing.Point(105, 2);
            this.txtDay.Name = "txtDay";
            this.txtDay.Size = new System.Drawing.Size(24, 21);
            this.txtDay.TabIndex = 6;
            this.txtDay.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // txtMonth
            // 
            this.txtMonth.Font = new System.Drawing.Font("宋体", 9F);
            this.txtMonth.Location = new System.Drawing.Point(66, 2);
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.Size = new System.Drawing.Size(24, 21);
            this.txtMonth.TabIndex = 7;
            this.txtMonth.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(53, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(92, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(91, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "-";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(54, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "-";
            // 
            // txtNextMonth
            // 
            this.txtNextMonth.Font = new System.Drawing.Font("宋体", 9F);
            this.txtNextMonth.Location = new System.Drawing.Point(65, 4);
            this.txtNextMonth.Name = "txtNextMonth";
            this.txtNextMonth.Size = new System.Drawing.Size(24, 21);
            this.txtNextMonth.TabIndex = 12;
            this.txtNextMonth.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // txtNextDay
            // 
            this.txtNextDay.Font = new System.Drawing.Font("宋体", 9F);
            this.txtNextDay.Location = new System.Drawing.Point(104, 4);
            this.txtNextDay.Name = "txtNextDay";
            this.txtNextDay.Size = new System.Drawing.Size(24, 21);
            this.txtNextDay.TabIndex = 11;
            this.txtNextDay.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // txtNextYear
            // 
            this.txtNextYear.Font = new System.Drawing.Font("宋体", 9F);
            this.txtNextYear.Location = new System.Drawing.Point(1, 4);
            this.txtNextYear.Name = "txtNextYear";
            this.txtNextYear.Size = new System.Drawing.Size(50, 21);
            this.txtNextYear.TabIndex = 10;
            this.txtNextYear.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // txtStaff
            // 
            this.txtStaff.Font = new System.Drawing.Font("宋体", 9F);
            this.txtStaff.Location = new System.Drawing.Point(74, 4);
            this.txtStaff.Name = "txtStaff";
            this.txtStaff.Size = new System.Drawing.Size(131, 21);
            this.txtStaff.TabIndex = 15;
            this.txtStaff.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // palDate
            // 
            this.palDate.Controls.Add(this.txtYear);
            this.palDate.Controls.Add(this.txtDay);
            this.palDate.Controls.Add(this.txtMonth);
            this.palDate.Controls.Add(this.label5);
            this.palDate.Controls.Add(this.label6);
            this.palDate.Location = new System.Drawing.Point(74, 1);
            this.palDate.Name = "palDate";
            this.palDate.Size = new System.Drawing.Size(131, 27);
            this.palDate.TabIndex = 17;
            // 
            // palNextDate
            // 
            this.palNextDate.Controls.Add(this.txtNextDay);
            this.palNextDate.Controls.Add(this.txtNextYear);
            this.palNextDate.Controls.Add(this.txtNextMonth);
            this.palNextDate.Controls.Add(this.label7);
            this.palNextDate.Controls.Add(this.label8);
            this.palNextDate.Location = new System.Drawing.Point(74, 28);
            this.palNextDate.Name = "palNextDate";
            this.palNextDate.Size = new System.Drawing.Size(131, 29);
            this.palNextDate.TabIndex = 17;
            // 
            // cmbNextInterval
            // 
            this.cmbNextInterval.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbNextInterval.FormattingEnabled = true;
            this.cmbNextInterval.Items.AddRange(new object[] {
            "默认",
            "三个月",
            "六个月",
            "九个月",
            "两年后"});
            this.cmbNextInterval.Location = new System.Drawing.Point(138, 2);
            this.cmbNextInterval.Name = "cmbNextInterval";
            this.cmbNextInterval.Size = new System.Drawing.Size(67, 20);
            this.cmbNextInterval.TabIndex = 18;
            this.cmbNextInterval.SelectedIndexChanged += new System.EventHandler(this.cmbNextInterval_SelectedIndexChanged);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSave.Location = new System.Drawing.Point(130, 3);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.flowLayoutPanel1.Controls.Add(this.panel5);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 32);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(228, 216);
            this.flowLayoutPanel1.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(222, 29);
            this.panel1.TabIndex = 21;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.palDate);
            this.panel2.Controls.Add(this.lblDate);
            this.panel2.Location = new System.Drawing.Point(0, 29);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(222, 30);
            this.panel2.TabIndex = 22;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.palNextDate);
            this.panel3.Controls.Add(this.lblNextDate);
            this.panel3.Controls.Add(this.cmbNextInterval);
            this.panel3.Location = new System.Drawing.Point(0, 59);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(222, 60);
            this.panel3.TabIndex = 23;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblStaff);
            this.panel4.Controls.Add(this.txtStaff);
            this.panel4.Location = new System.Drawing.Point(0, 119);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(222, 28);
            this.panel4.TabIndex = 24;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.txtStaff2);
            this.panel6.Location = new System.Drawing.Point(0, 147);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(222, 36);
            this.panel6.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "校准员2：";
            // 
            // txtStaff2
            // 
            this.txtStaff2.Font = new System.Drawing.Font("宋体", 9F);
            this.txtStaff2.Location = new System.Drawing.Point(74, 5);
            this.txtStaff2.Name = "txtStaff2";
            this.txtStaff2.Size = new System.Drawing.Size(131, 21);
            this.txtStaff2.TabIndex = 15;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnImport);
            this.panel5.Controls.Add(this.btnSave);
            this.panel5.Location = new System.Drawing.Point(0, 183);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(222, 28);
            this.panel5.TabIndex = 21;
            // 
            // btnImport
            // 
            this.btnImport.Font = new System.Drawing.Font("宋体", 9F);
            this.btnImport.Location = new System.Drawing.Point(3, 3);
            this.btnImport.Margin = new System.Windows.Forms.Padding(0);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "Excel";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Location = new System.Drawing.Point(8, 15);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(65, 12);
            this.lblLoginName.TabIndex = 21;
            this.lblLoginName.Text = "当前登录：";
            // 
            // loginName
            // 
            this.loginName.AutoSize = true;
            this.loginName.Location = new System.Drawing.Point(80, 15);
            this.loginName.Name = "loginName";
            this.loginName.Size = new System.Drawing.Size(41, 12);
            this.loginName.TabIndex = 22;
            this.loginName.Text = "登录人";
            // 
            // btnOutLoginName
            // 
            this.btnOutLoginName.AutoSize = true;
            this.btnOutLoginName.Location = new System.Drawing.Point(181, 15);
            this.btnOutLoginName.Name = "btnOutLoginName";
            this.btnOutLoginName.Size = new System.Drawing.Size(29, 12);
            this.btnOutLoginName.TabIndex = 23;
            this.btnOutLoginName.TabStop = true;
            this.btnOutLoginName.Text = "切换";
            this.btnOutLoginName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnOutLoginName_LinkClicked);
            // 
            // SceneVelbevan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOutLoginName);
            this.Controls.Add(this.loginName);
            this.Controls.Add(this.lblLoginName);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "SceneVelbevan";
            this.Size = new System.Drawing.Size(237, 270);
            this.palDate.ResumeLayout(false);
            this.palDate.PerformLayout();
            this.palNextDate.ResumeLayout(false);
            this.palNextDate.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblNextDate;
        private System.Windows.Forms.Label lblStaff;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.TextBox txtDay;
        private System.Windows.Forms.TextBox txtMonth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtNextMonth;
        private System.Windows.Forms.TextBox txtNextDay;
        private System.Windows.Forms.TextBox txtNextYear;
        private System.Windows.Forms.TextBox txtStaff;
        private System.Windows.Forms.Panel palNextDate;
        private System.Windows.Forms.Panel palDate;
        private System.Windows.Forms.ComboBox cmbNextInterval;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtStaff2;
        private System.Windows.Forms.Label lblLoginName;
        private System.Windows.Forms.Label loginName;
        private System.Windows.Forms.LinkLabel btnOutLoginName;
    }
}
