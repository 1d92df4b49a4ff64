namespace VelnoTix.DialogForms
{
    partial class DateTimeForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tpDatetime = new System.Windows.Forms.TabPage();
            this.cbUseSystemTime = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.nudcCycle = new System.Windows.Forms.NumericUpDown();
            this.cbbUnit = new System.Windows.Forms.ComboBox();
            this.dateTimePreview = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.cbbSplit = new System.Windows.Forms.ComboBox();
            this.cbbFormat = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbTime = new System.Windows.Forms.RadioButton();
            this.rbDate = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.mtbTime = new System.Windows.Forms.MaskedTextBox();
            this.cbbDay = new System.Windows.Forms.ComboBox();
            this.cbbMonth = new System.Windows.Forms.ComboBox();
            this.cbbYear = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.imageListTagMark = new System.Windows.Forms.ImageList(this.components);
            this.tabControlMain.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.tpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            this.tpDatetime.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudcCycle)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpDatetime);
            this.tabControlMain.Size = new System.Drawing.Size(457, 447);
            this.tabControlMain.Controls.SetChildIndex(this.tpColor, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFill, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFont, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpText, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpDatetime, 0);
            // 
            // tpFont
            // 
            this.tpFont.Size = new System.Drawing.Size(449, 421);
            // 
            // tpFill
            // 
            this.tpFill.Size = new System.Drawing.Size(449, 421);
            // 
            // tpColor
            // 
            this.tpColor.Size = new System.Drawing.Size(449, 421);
            // 
            // tpLocation
            // 
            this.tpLocation.Size = new System.Drawing.Size(449, 421);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(388, 462);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(309, 462);
            // 
            // tpText
            // 
            this.tpText.Size = new System.Drawing.Size(449, 421);
            // 
            // tpDatetime
            // 
            this.tpDatetime.AccessibleName = "设置";
            this.tpDatetime.Controls.Add(this.cbUseSystemTime);
            this.tpDatetime.Controls.Add(this.groupBox4);
            this.tpDatetime.Controls.Add(this.dateTimePreview);
            this.tpDatetime.Controls.Add(this.groupBox3);
            this.tpDatetime.Controls.Add(this.groupBox1);
            this.tpDatetime.Controls.Add(this.groupBox2);
            this.tpDatetime.Location = new System.Drawing.Point(4, 22);
            this.tpDatetime.Margin = new System.Windows.Forms.Padding(2);
            this.tpDatetime.Name = "tpDatetime";
            this.tpDatetime.Padding = new System.Windows.Forms.Padding(2);
            this.tpDatetime.Size = new System.Drawing.Size(449, 421);
            this.tpDatetime.TabIndex = 0;
            this.tpDatetime.Text = "设置";
            this.tpDatetime.UseVisualStyleBackColor = true;
            // 
            // cbUseSystemTime
            // 
            this.cbUseSystemTime.AccessibleName = "使用系统时间(&A)";
            this.cbUseSystemTime.AutoSize = true;
            this.cbUseSystemTime.Location = new System.Drawing.Point(187, 158);
            this.cbUseSystemTime.Margin = new System.Windows.Forms.Padding(2);
            this.cbUseSystemTime.Name = "cbUseSystemTime";
            this.cbUseSystemTime.Size = new System.Drawing.Size(114, 16);
            this.cbUseSystemTime.TabIndex = 1;
            this.cbUseSystemTime.Text = "使用系统时间(&A)";
            this.cbUseSystemTime.UseVisualStyleBackColor = true;
            this.cbUseSystemTime.CheckedChanged += new System.EventHandler(this.cbUseSystemTime_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleName = "加减";
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.nudcCycle);
            this.groupBox4.Controls.Add(this.cbbUnit);
            this.groupBox4.Location = new System.Drawing.Point(187, 178);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox4.Size = new System.Drawing.Size(245, 77);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "加减";
            this.groupBox4.Visible = false;
            // 
            // label33
            // 
            this.label33.AccessibleName = "周期";
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(26, 51);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(29, 12);
            this.label33.TabIndex = 10;
            this.label33.Text = "周期";
            this.label33.Visible = false;
            // 
            // label32
            // 
            this.label32.AccessibleName = "单位";
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(26, 19);
            this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(29, 12);
            this.label32.TabIndex = 9;
            this.label32.Text = "单位";
            this.label32.Visible = false;
            // 
            // nudcCycle
            // 
            this.nudcCycle.Font = new System.Drawing.Font("宋体", 12F);
            this.nudcCycle.Location = new System.Drawing.Point(106, 44);
            this.nudcCycle.Margin = new System.Windows.Forms.Padding(2);
            this.nudcCycle.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudcCycle.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudcCycle.Name = "nudcCycle";
            this.nudcCycle.Size = new System.Drawing.Size(87, 26);
            this.nudcCycle.TabIndex = 11;
            this.nudcCycle.Visible = false;
            this.nudcCycle.ValueChanged += new System.EventHandler(this.nudcCycle_ValueChanged);
            // 
            // cbbUnit
            // 
            this.cbbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbUnit.FormattingEnabled = true;
            this.cbbUnit.Items.AddRange(new object[] {
            "分",
            "时",
            "天",
            "周",
            "月",
            "年"});
            this.cbbUnit.Location = new System.Drawing.Point(106, 17);
            this.cbbUnit.Margin = new System.Windows.Forms.Padding(2);
            this.cbbUnit.Name = "cbbUnit";
            this.cbbUnit.Size = new System.Drawing.Size(88, 20);
            this.cbbUnit.TabIndex = 9;
            this.cbbUnit.Visible = false;
            this.cbbUnit.SelectedIndexChanged += new System.EventHandler(this.cbbUnit_SelectedIndexChanged);
            // 
            // dateTimePreview
            // 
            this.dateTimePreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dateTimePreview.Location = new System.Drawing.Point(4, 195);
            this.dateTimePreview.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePreview.Name = "dateTimePreview";
            this.dateTimePreview.Size = new System.Drawing.Size(428, 212);
            this.dateTimePreview.TabIndex = 4;
            this.dateTimePreview.Paint += new System.Windows.Forms.PaintEventHandler(this.dateTimePreview_Paint);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleName = "样式";
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.cbbSplit);
            this.groupBox3.Controls.Add(this.cbbFormat);
            this.groupBox3.Location = new System.Drawing.Point(4, 73);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(169, 101);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "样式";
            // 
            // label31
            // 
            this.label31.AccessibleName = "分隔符(&S):";
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(4, 66);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(65, 12);
            this.label31.TabIndex = 6;
            this.label31.Text = "分隔符(&S):";
            // 
            // label30
            // 
            this.label30.AccessibleName = "格式(&F):";
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(4, 30);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 4;
            this.label30.Text = "格式(&F):";
            // 
            // cbbSplit
            // 
            this.cbbSplit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSplit.FormattingEnabled = true;
            this.cbbSplit.Location = new System.Drawing.Point(92, 64);
            this.cbbSplit.Margin = new System.Windows.Forms.Padding(2);
            this.cbbSplit.Name = "cbbSplit";
            this.cbbSplit.Size = new System.Drawing.Size(69, 20);
            this.cbbSplit.TabIndex = 7;
            this.cbbSplit.SelectedIndexChanged += new System.EventHandler(this.cbbSplit_SelectedIndexChanged);
            // 
            // cbbFormat
            // 
            this.cbbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFormat.FormattingEnabled = true;
            this.cbbFormat.Location = new System.Drawing.Point(92, 28);
            this.cbbFormat.Margin = new System.Windows.Forms.Padding(2);
            this.cbbFormat.Name = "cbbFormat";
            this.cbbFormat.Size = new System.Drawing.Size(69, 20);
            this.cbbFormat.TabIndex = 5;
            this.cbbFormat.SelectedIndexChanged += new System.EventHandler(this.cbbFormat_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleName = "类型";
            this.groupBox1.Controls.Add(this.rbTime);
            this.groupBox1.Controls.Add(this.rbDate);
            this.groupBox1.Location = new System.Drawing.Point(4, 5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(169, 63);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "类型";
            // 
            // rbTime
            // 
            this.rbTime.AccessibleName = "时间(&T)";
            this.rbTime.AutoSize = true;
            this.rbTime.Location = new System.Drawing.Point(92, 27);
            this.rbTime.Margin = new System.Windows.Forms.Padding(2);
            this.rbTime.Name = "rbTime";
            this.rbTime.Size = new System.Drawing.Size(65, 16);
            this.rbTime.TabIndex = 1;
            this.rbTime.Text = "时间(&T)";
            this.rbTime.UseVisualStyleBackColor = true;
            this.rbTime.CheckedChanged += new System.EventHandler(this.rbTime_CheckedChanged);
            // 
            // rbDate
            // 
            this.rbDate.AccessibleName = "日期(&I)";
            this.rbDate.AutoSize = true;
            this.rbDate.Location = new System.Drawing.Point(16, 27);
            this.rbDate.Margin = new System.Windows.Forms.Padding(2);
            this.rbDate.Name = "rbDate";
            this.rbDate.Size = new System.Drawing.Size(65, 16);
            this.rbDate.TabIndex = 0;
            this.rbDate.Text = "日期(&I)";
            this.rbDate.UseVisualStyleBackColor = true;
            this.rbDate.CheckedChanged += new System.EventHandler(this.rbDate_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleName = "值";
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.mtbTime);
            this.groupBox2.Controls.Add(this.cbbDay);
            this.groupBox2.Controls.Add(this.cbbMonth);
            this.groupBox2.Controls.Add(this.cbbYear);
            this.groupBox2.Location = new System.Drawing.Point(187, 5);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(245, 146);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "值";
            // 
            // label29
            // 
            this.label29.AccessibleName = "时间";
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(26, 121);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(29, 12);
            this.label29.TabIndex = 12;
            this.label29.Text = "时间";
            // 
            // label28
            // 
            this.label28.AccessibleName = "日";
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(26, 86);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(17, 12);
            this.label28.TabIndex = 10;
            this.label28.Text = "日";
            // 
            // label27
            // 
            this.label27.AccessibleName = "月";
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(26, 56);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(17, 12);
            this.label27.TabIndex = 8;
            this.label27.Text = "月";
            // 
            // label26
            // 
            this.label26.AccessibleName = "年";
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(26, 27);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(17, 12);
            this.label26.TabIndex = 6;
            this.label26.Text = "年";
            // 
            // mtbTime
            // 
            this.mtbTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mtbTime.Location = new System.Drawing.Point(106, 112);
            this.mtbTime.Margin = new System.Windows.Forms.Padding(2);
            this.mtbTime.Mask = "90:90";
            this.mtbTime.Name = "mtbTime";
            this.mtbTime.Size = new System.Drawing.Size(88, 26);
            this.mtbTime.TabIndex = 13;
            this.mtbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbTime.ValidatingType = typeof(System.DateTime);
            this.mtbTime.TextChanged += new System.EventHandler(this.mtbTime_TextChanged);
            // 
            // cbbDay
            // 
            this.cbbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDay.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbbDay.FormattingEnabled = true;
            this.cbbDay.Location = new System.Drawing.Point(106, 83);
            this.cbbDay.Margin = new System.Windows.Forms.Padding(2);
            this.cbbDay.Name = "cbbDay";
            this.cbbDay.Size = new System.Drawing.Size(88, 20);
            this.cbbDay.TabIndex = 11;
            this.cbbDay.SelectedIndexChanged += new System.EventHandler(this.cbbDay_SelectedIndexChanged);
            // 
            // cbbMonth
            // 
            this.cbbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMonth.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbbMonth.FormattingEnabled = true;
            this.cbbMonth.Location = new System.Drawing.Point(106, 53);
            this.cbbMonth.Margin = new System.Windows.Forms.Padding(2);
            this.cbbMonth.Name = "cbbMonth";
            this.cbbMonth.Size = new System.Drawing.Size(88, 20);
            this.cbbMonth.TabIndex = 9;
            this.cbbMonth.SelectedIndexChanged += new System.EventHandler(this.cbbMonth_SelectedIndexChanged);
            // 
            // cbbYear
            // 
            this.cbbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbYear.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbbYear.FormattingEnabled = true;
            this.cbbYear.Location = new System.Drawing.Point(106, 22);
            this.cbbYear.Margin = new System.Windows.Forms.Padding(2);
            this.cbbYear.Name = "cbbYear";
            this.cbbYear.Size = new System.Drawing.Size(88, 20);
            this.cbbYear.TabIndex = 7;
            this.cbbYear.SelectedIndexChanged += new System.EventHandler(this.cbbYear_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AccessibleName = "周期(&C):";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(50, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 15);
            this.label8.TabIndex = 10;
            this.label8.Text = "周期(&C):";
            // 
            // label9
            // 
            this.label9.AccessibleName = "单位(&U):";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(50, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 15);
            this.label9.TabIndex = 8;
            this.label9.Text = "单位(&U):";
            // 
            // label1
            // 
            this.label1.AccessibleName = "预览";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 313);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "预览";
            // 
            // label3
            // 
            this.label3.AccessibleName = "分隔符(&I):";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "分隔符(&I):";
            // 
            // label2
            // 
            this.label2.AccessibleName = "格式(&F):";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "格式(&F):";
            // 
            // label7
            // 
            this.label7.AccessibleName = "时间(&E):";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(50, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 15);
            this.label7.TabIndex = 12;
            this.label7.Text = "时间(&E):";
            // 
            // label6
            // 
            this.label6.AccessibleName = "日(&D):";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(50, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 15);
            this.label6.TabIndex = 10;
            this.label6.Text = "日(&D):";
            // 
            // label5
            // 
            this.label5.AccessibleName = "月(&M):";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(50, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "月(&M):";
            // 
            // label4
            // 
            this.label4.AccessibleName = "年(&Y):";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "年(&Y):";
            // 
            // imageListTagMark
            // 
            this.imageListTagMark.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTagMark.ImageSize = new System.Drawing.Size(90, 90);
            this.imageListTagMark.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DateTimeForm
            // 
            this.AccessibleName = "日期和时间";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(468, 495);
            this.MinimumSize = new System.Drawing.Size(367, 406);
            this.Name = "DateTimeForm";
            this.Text = "日期和时间";
            this.Load += new System.EventHandler(this.DateTimeForm_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.tpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            this.tpDatetime.ResumeLayout(false);
            this.tpDatetime.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudcCycle)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabPage tpDatetime;
        private System.Windows.Forms.ImageList imageListTagMark;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbTime;
        private System.Windows.Forms.RadioButton rbDate;
        private System.Windows.Forms.Panel dateTimePreview;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbbSplit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbbFormat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbbDay;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbbMonth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbbYear;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox mtbTime;
        private System.Windows.Forms.CheckBox cbUseSystemTime;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbbUnit;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudcCycle;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
    }
}
