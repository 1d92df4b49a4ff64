namespace VelnoTix.DrawObjectPropertyForms
{
    partial class TableForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tpTable = new System.Windows.Forms.TabPage();
            this.cmbLineStyle = new System.Windows.Forms.ComboBox();
            this.cbPrint = new System.Windows.Forms.CheckBox();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.nudLineWidht = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabGroupBox = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabHeight = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.tabWidth = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.cbKeepSize = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.nudColumnNum = new System.Windows.Forms.NumericUpDown();
            this.nudRowNum = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.tpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            this.tpTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineWidht)).BeginInit();
            this.tabGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumnNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowNum)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpTable);
            this.tabControlMain.Size = new System.Drawing.Size(457, 447);
            this.tabControlMain.Controls.SetChildIndex(this.tpTable, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpColor, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFill, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFont, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpText, 0);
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
            // tpTable
            // 
            this.tpTable.AccessibleName = "表格";
            this.tpTable.Controls.Add(this.cmbLineStyle);
            this.tpTable.Controls.Add(this.cbPrint);
            this.tpTable.Controls.Add(this.lblLineWidth);
            this.tpTable.Controls.Add(this.nudLineWidht);
            this.tpTable.Controls.Add(this.label8);
            this.tpTable.Controls.Add(this.label7);
            this.tpTable.Controls.Add(this.tabGroupBox);
            this.tpTable.Controls.Add(this.cbKeepSize);
            this.tpTable.Controls.Add(this.pictureBox2);
            this.tpTable.Controls.Add(this.pictureBox1);
            this.tpTable.Controls.Add(this.nudColumnNum);
            this.tpTable.Controls.Add(this.nudRowNum);
            this.tpTable.Location = new System.Drawing.Point(4, 22);
            this.tpTable.Margin = new System.Windows.Forms.Padding(2);
            this.tpTable.Name = "tpTable";
            this.tpTable.Padding = new System.Windows.Forms.Padding(2);
            this.tpTable.Size = new System.Drawing.Size(449, 421);
            this.tpTable.TabIndex = 7;
            this.tpTable.Text = "表格";
            this.tpTable.UseVisualStyleBackColor = true;
            // 
            // cmbLineStyle
            // 
            this.cmbLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineStyle.DropDownWidth = 150;
            this.cmbLineStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbLineStyle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbLineStyle.FormattingEnabled = true;
            this.cmbLineStyle.ItemHeight = 20;
            this.cmbLineStyle.Location = new System.Drawing.Point(219, 156);
            this.cmbLineStyle.Margin = new System.Windows.Forms.Padding(2);
            this.cmbLineStyle.Name = "cmbLineStyle";
            this.cmbLineStyle.Size = new System.Drawing.Size(98, 26);
            this.cmbLineStyle.TabIndex = 35;
            this.cmbLineStyle.Visible = false;
            this.cmbLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbbLineStyle_DrawItem);
            // 
            // cbPrint
            // 
            this.cbPrint.AccessibleName = "打印";
            this.cbPrint.Checked = true;
            this.cbPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrint.Location = new System.Drawing.Point(375, 150);
            this.cbPrint.Margin = new System.Windows.Forms.Padding(2);
            this.cbPrint.Name = "cbPrint";
            this.cbPrint.Size = new System.Drawing.Size(60, 38);
            this.cbPrint.TabIndex = 34;
            this.cbPrint.Text = "打印";
            this.cbPrint.UseVisualStyleBackColor = true;
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.AccessibleName = "线框粗细";
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.Location = new System.Drawing.Point(25, 162);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(53, 12);
            this.lblLineWidth.TabIndex = 33;
            this.lblLineWidth.Text = "线框粗细";
            // 
            // nudLineWidht
            // 
            this.nudLineWidht.Location = new System.Drawing.Point(117, 158);
            this.nudLineWidht.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudLineWidht.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLineWidht.Name = "nudLineWidht";
            this.nudLineWidht.Size = new System.Drawing.Size(84, 21);
            this.nudLineWidht.TabIndex = 32;
            this.nudLineWidht.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AccessibleName = "列数:";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 85);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 31;
            this.label8.Text = "列数:";
            // 
            // label7
            // 
            this.label7.AccessibleName = "行数:";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 38);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 30;
            this.label7.Text = "行数:";
            // 
            // tabGroupBox
            // 
            this.tabGroupBox.AccessibleName = "尺寸";
            this.tabGroupBox.Controls.Add(this.label3);
            this.tabGroupBox.Controls.Add(this.label4);
            this.tabGroupBox.Controls.Add(this.tabHeight);
            this.tabGroupBox.Controls.Add(this.label5);
            this.tabGroupBox.Controls.Add(this.tabWidth);
            this.tabGroupBox.Controls.Add(this.label6);
            this.tabGroupBox.Location = new System.Drawing.Point(11, 186);
            this.tabGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.tabGroupBox.Name = "tabGroupBox";
            this.tabGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.tabGroupBox.Size = new System.Drawing.Size(424, 82);
            this.tabGroupBox.TabIndex = 29;
            this.tabGroupBox.TabStop = false;
            this.tabGroupBox.Text = "尺寸";
            this.tabGroupBox.Visible = false;
            // 
            // label3
            // 
            this.label3.AccessibleName = "mm";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(374, 35);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "mm";
            // 
            // label4
            // 
            this.label4.AccessibleName = "mm";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(164, 35);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 27;
            this.label4.Text = "mm";
            // 
            // tabHeight
            // 
            this.tabHeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tabHeight.Location = new System.Drawing.Point(281, 31);
            this.tabHeight.Margin = new System.Windows.Forms.Padding(2);
            this.tabHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.tabHeight.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.tabHeight.Name = "tabHeight";
            this.tabHeight.Size = new System.Drawing.Size(90, 23);
            this.tabHeight.TabIndex = 25;
            this.tabHeight.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AccessibleName = "高度(&H):";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(225, 35);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 24;
            this.label5.Text = "高度(&H):";
            // 
            // tabWidth
            // 
            this.tabWidth.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tabWidth.Location = new System.Drawing.Point(70, 31);
            this.tabWidth.Margin = new System.Windows.Forms.Padding(2);
            this.tabWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.tabWidth.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.tabWidth.Name = "tabWidth";
            this.tabWidth.Size = new System.Drawing.Size(90, 23);
            this.tabWidth.TabIndex = 23;
            this.tabWidth.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AccessibleName = "宽度(&W):";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 35);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "宽度(&W):";
            // 
            // cbKeepSize
            // 
            this.cbKeepSize.AccessibleName = "当行数列数改变时保持表格尺寸不变(&K)";
            this.cbKeepSize.Checked = true;
            this.cbKeepSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKeepSize.Location = new System.Drawing.Point(27, 121);
            this.cbKeepSize.Margin = new System.Windows.Forms.Padding(2);
            this.cbKeepSize.Name = "cbKeepSize";
            this.cbKeepSize.Size = new System.Drawing.Size(348, 38);
            this.cbKeepSize.TabIndex = 6;
            this.cbKeepSize.Text = "当行数列数改变时保持表格尺寸不变(&K)";
            this.cbKeepSize.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::VelnoTix.Properties.Resources._32x32_列数;
            this.pictureBox2.Location = new System.Drawing.Point(219, 30);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 26);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::VelnoTix.Properties.Resources._32x32_行数;
            this.pictureBox1.Location = new System.Drawing.Point(219, 77);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 26);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // nudColumnNum
            // 
            this.nudColumnNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudColumnNum.Location = new System.Drawing.Point(117, 78);
            this.nudColumnNum.Margin = new System.Windows.Forms.Padding(2);
            this.nudColumnNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudColumnNum.Name = "nudColumnNum";
            this.nudColumnNum.ReadOnly = false;
            this.nudColumnNum.Size = new System.Drawing.Size(90, 25);
            this.nudColumnNum.TabIndex = 3;
            this.nudColumnNum.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // nudRowNum
            // 
            this.nudRowNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudRowNum.Location = new System.Drawing.Point(117, 31);
            this.nudRowNum.Margin = new System.Windows.Forms.Padding(2);
            this.nudRowNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRowNum.Name = "nudRowNum";
            this.nudRowNum.ReadOnly = false;
            this.nudRowNum.Size = new System.Drawing.Size(90, 25);
            this.nudRowNum.TabIndex = 1;
            this.nudRowNum.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AccessibleName = "列数(&C):";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "列数(&C):";
            // 
            // label1
            // 
            this.label1.AccessibleName = "行数(&R):";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "行数(&R):";
            // 
            // TableForm
            // 
            this.AccessibleName = "表格";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(468, 495);
            this.MinimumSize = new System.Drawing.Size(367, 406);
            this.Name = "TableForm";
            this.Text = "表格";
            this.Load += new System.EventHandler(this.TableForm_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.tpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            this.tpTable.ResumeLayout(false);
            this.tpTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineWidht)).EndInit();
            this.tabGroupBox.ResumeLayout(false);
            this.tabGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumnNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowNum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabPage tpTable;
        private System.Windows.Forms.NumericUpDown nudRowNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudColumnNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox cbKeepSize;
        private System.Windows.Forms.GroupBox tabGroupBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown tabHeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown tabWidth;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblLineWidth;
        private System.Windows.Forms.NumericUpDown nudLineWidht;
        private System.Windows.Forms.CheckBox cbPrint;
        private System.Windows.Forms.ComboBox cmbLineStyle;
    }
}
