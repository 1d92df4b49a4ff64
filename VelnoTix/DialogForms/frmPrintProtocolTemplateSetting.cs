/*
 * Dialog for printer template storage settings: name, storage target, printer language (ZPL, TSPL
 * or CPCL), concentration, speed, copies, offsets, rotation and a test-print flag. The constructor
 * overrides the designer values with its own defaults, and the caller reads the public Template
 * properties after ShowDialog. Those properties are copied from the controls only in the
 * FormClosing handler, and only when the dialog closes with OK, so on cancel they keep whatever
 * values they held before.
 */
using System;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public class frmPrintProtocolTemplateSetting : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelTemplateName;
        private System.Windows.Forms.TextBox textBoxTemplateName;
        private System.Windows.Forms.Label labelConcentration;
        private System.Windows.Forms.NumericUpDown numericUpDownConcentration;
        private System.Windows.Forms.Label labelSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDownSpeed;
        private System.Windows.Forms.Label labelQuantity;
        private System.Windows.Forms.NumericUpDown numericUpDownQuantity;
        private System.Windows.Forms.Label labelStorageLocation;
        private System.Windows.Forms.ComboBox comboBoxStorageLocation;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.NumericUpDown numOffsetX;
        private System.Windows.Forms.Label lblOffsetX;
        private System.Windows.Forms.NumericUpDown numOffsetY;
        private System.Windows.Forms.Label lblOffsetY;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chk180Rotate;
        public string TemplateName { get; set; }

        public decimal TemplateDeepness { get; set; }

        public decimal TemplateSpeed { get; set; }

        public decimal TemplateCopy { get; set; }

        public string TemplateStorageLocation { get; set; }

        public bool TemplateTestPrint { get; set; }
        /// <summary>
        /// These defaults hold until an OK close overwrites them, so a cancelled dialog reports
        /// ZPL, zero offsets and no rotation unless they were set earlier.
        /// </summary>
        public string TemplateLanguage { get; set; } = "ZPL";
        public decimal TemplateOffsetX { get; set; } = 0;
        public decimal TemplateOffsetY { get; set; } = 0;
        public bool TemplateRotate { get; set; } = false;
        public String LocalPath { get; set; } = string.Empty;

        /// <summary>
        /// Reused for the local-file choice in the closing handler.
        /// </summary>
        private SaveFileDialog dialog = new SaveFileDialog();

        /// <summary>
        /// 表单对象打开文件
        /// </summary>
        private OpenFileDialog openFileDialog = new OpenFileDialog();
        public frmPrintProtocolTemplateSetting()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            // Replaces the designer values (concentration 5, speed 2), so a new dialog opens with
            // concentration 10, speed 5, one copy, DRAM and ZPL.
            numericUpDownConcentration.Value = 10;
            numericUpDownSpeed.Value = 5;
            numericUpDownQuantity.Value = 1;
            comboBoxStorageLocation.SelectedIndex = 0;
            cmbLanguage.SelectedIndex = 0;
            numOffsetX.Value = 0;
            numOffsetY.Value = 0;
            chk180Rotate.Checked = false;
        }

        private void frmPrintProtocolTemplateSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnOK sets DialogResult to OK, so pressing it reaches this branch; closing by Cancel
            // or by the window button leaves every property untouched.
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                TemplateName = textBoxTemplateName.Text;
                TemplateDeepness = numericUpDownConcentration.Value;
                TemplateSpeed = numericUpDownSpeed.Value;
                TemplateCopy = numericUpDownQuantity.Value;
                TemplateStorageLocation = string.Empty;
                // Index order matches the combo items: 1 (Internal Flash) gives E, 0 (DRAM) gives
                // R, and index 2 (the local option) asks for a .prn file path instead.
                if (comboBoxStorageLocation.SelectedIndex == 1)
                {
                    TemplateStorageLocation = "E";
                }
                else if (comboBoxStorageLocation.SelectedIndex == 0)
                {
                    TemplateStorageLocation = "R";
                }
                else
                {
                    dialog.RestoreDirectory = true;
                    dialog.Filter = "打印文件(*.prn)|*.prn";
                    if (!string.IsNullOrEmpty(TemplateName))
                    {
                        dialog.FileName = TemplateName;
                    }
                    // If the save dialog is cancelled, the location stays empty while the other
                    // settings are still stored, and the form still closes.
                    if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        TemplateStorageLocation = dialog.FileName;
                    }
                }
                TemplateTestPrint = chkPrint.Checked;
                // Indexes 0, 1 and 2 match the ZPL, TSPL and CPCL items; any other index,
                // including no selection, falls back to ZPL.
                if (cmbLanguage.SelectedIndex == 0)
                {
                    TemplateLanguage = "ZPL";
                }
                else if (cmbLanguage.SelectedIndex == 1)
                {
                    TemplateLanguage = "TSPL";
                }
                else if (cmbLanguage.SelectedIndex == 2)
                {
                    TemplateLanguage = "CPCL";
                }
                else
                {
                    TemplateLanguage = "ZPL";
                }
                // Offsets come from controls bounded to ±6 with one decimal place, for example 1.5
                // or -6.0.
                TemplateOffsetX = numOffsetX.Value;
                TemplateOffsetY = numOffsetY.Value;
                TemplateRotate = chk180Rotate.Checked;
            }

        }

        #region 自动生成

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls; quantity is limited to 1..1000, speed to 0..10 and the template
        /// name to 20 characters, and OK and Cancel carry the DialogResult values the closing
        /// handler checks.
        /// </summary>
        private void InitializeComponent()
        {
            labelTemplateName = new System.Windows.Forms.Label();
            textBoxTemplateName = new System.Windows.Forms.TextBox();
            labelConcentration = new System.Windows.Forms.Label();
            numericUpDownConcentration = new System.Windows.Forms.NumericUpDown();
            labelSpeed = new System.Windows.Forms.Label();
            numericUpDownSpeed = new System.Windows.Forms.NumericUpDown();
            labelQuantity = new System.Windows.Forms.Label();
            numericUpDownQuantity = new System.Windows.Forms.NumericUpDown();
            labelStorageLocation = new System.Windows.Forms.Label();
            comboBoxStorageLocation = new System.Windows.Forms.ComboBox();
            btnCancel = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            chkPrint = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            lblHint = new System.Windows.Forms.Label();
            lblLanguage = new System.Windows.Forms.Label();
            cmbLanguage = new System.Windows.Forms.ComboBox();
            numOffsetX = new System.Windows.Forms.NumericUpDown();
            lblOffsetX = new System.Windows.Forms.Label();
            numOffsetY = new System.Windows.Forms.NumericUpDown();
            lblOffsetY = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            chk180Rotate = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)numericUpDownConcentration).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownSpeed).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownQuantity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numOffsetX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numOffsetY).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // labelTemplateName
            //
            labelTemplateName.AutoSize = true;
            labelTemplateName.Location = new System.Drawing.Point(12, 15);
            labelTemplateName.Name = "labelTemplateName";
            labelTemplateName.Size = new System.Drawing.Size(65, 12);
            labelTemplateName.TabIndex = 0;
            labelTemplateName.Text = "模板名称：";
            //
            // textBoxTemplateName
            //
            textBoxTemplateName.Location = new System.Drawing.Point(83, 12);
            textBoxTemplateName.MaxLength = 20;
            textBoxTemplateName.Name = "textBoxTemplateName";
            textBoxTemplateName.Size = new System.Drawing.Size(134, 21);
            textBoxTemplateName.TabIndex = 1;
            //
            // labelConcentration
            //
            labelConcentration.AutoSize = true;
            labelConcentration.Location = new System.Drawing.Point(10, 32);
            labelConcentration.Name = "labelConcentration";
            labelConcentration.Size = new System.Drawing.Size(41, 12);
            labelConcentration.TabIndex = 2;
            labelConcentration.Text = "浓度：";
            //
            // numericUpDownConcentration
            //
            numericUpDownConcentration.Location = new System.Drawing.Point(57, 28);
            numericUpDownConcentration.Name = "numericUpDownConcentration";
            numericUpDownConcentration.Size = new System.Drawing.Size(70, 21);
            numericUpDownConcentration.TabIndex = 3;
            numericUpDownConcentration.Value = new decimal(new int[] { 5, 0, 0, 0 });
            //
            // labelSpeed
            //
            labelSpeed.AutoSize = true;
            labelSpeed.Location = new System.Drawing.Point(10, 59);
            labelSpeed.Name = "labelSpeed";
            labelSpeed.Size = new System.Drawing.Size(41, 12);
            labelSpeed.TabIndex = 4;
            labelSpeed.Text = "速度：";
            //
            // numericUpDownSpeed
            //
            numericUpDownSpeed.Location = new System.Drawing.Point(57, 55);
            numericUpDownSpeed.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDownSpeed.Name = "numericUpDownSpeed";
            numericUpDownSpeed.Size = new System.Drawing.Size(70, 21);
            numericUpDownSpeed.TabIndex = 5;
            numericUpDownSpeed.Value = new decimal(new int[] { 2, 0, 0, 0 });
            //
            // labelQuantity
            //
            labelQuantity.AutoSize = true;
            labelQuantity.Location = new System.Drawing.Point(10, 84);
            labelQuantity.Name = "labelQuantity";
            labelQuantity.Size = new System.Drawing.Size(41, 12);
            labelQuantity.TabIndex = 6;
            labelQuantity.Text = "份数：";
            //
            // numericUpDownQuantity
            //
            numericUpDownQuantity.Location = new System.Drawing.Point(57, 82);
            numericUpDownQuantity.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numericUpDownQuantity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownQuantity.Name = "numericUpDownQuantity";
            numericUpDownQuantity.Size = new System.Drawing.Size(70, 21);
            numericUpDownQuantity.TabIndex = 7;
            numericUpDownQuantity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // labelStorageLocation
            //
            labelStorageLocation.AutoSize = true;
            labelStorageLocation.Location = new System.Drawing.Point(12, 64);
            labelStorageLocation.Name = "labelStorageLocation";
            labelStorageLocation.Size = new System.Drawing.Size(65, 12);
            labelStorageLocation.TabIndex = 9;
            labelStorageLocation.Text = "存储位置：";
            //
            // comboBoxStorageLocation
            //
            comboBoxStorageLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxStorageLocation.Items.AddRange(new object[] { "DRAM", "Internal Flash", "本地" });
            comboBoxStorageLocation.Location = new System.Drawing.Point(83, 60);
            comboBoxStorageLocation.Name = "comboBoxStorageLocation";
            comboBoxStorageLocation.Size = new System.Drawing.Size(70, 20);
            comboBoxStorageLocation.TabIndex = 10;
            //
            // btnCancel
            //
            btnCancel.AccessibleName = "取消";
            btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(228, 257);
            btnCancel.Margin = new System.Windows.Forms.Padding(2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(68, 24);
            btnCancel.TabIndex = 15;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            //
            // btnOK
            //
            btnOK.AccessibleName = "确定";
            btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(149, 257);
            btnOK.Margin = new System.Windows.Forms.Padding(2);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(68, 24);
            btnOK.TabIndex = 14;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            //
            // chkPrint
            //
            chkPrint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            chkPrint.AutoSize = true;
            chkPrint.Checked = true;
            chkPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            chkPrint.Location = new System.Drawing.Point(5, 262);
            chkPrint.Name = "chkPrint";
            chkPrint.Size = new System.Drawing.Size(72, 16);
            chkPrint.TabIndex = 16;
            chkPrint.Text = "测试模板";
            chkPrint.UseVisualStyleBackColor = true;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.SystemColors.Control;
            label1.ForeColor = System.Drawing.Color.Gray;
            label1.Location = new System.Drawing.Point(159, 64);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(101, 12);
            label1.TabIndex = 13;
            label1.Text = "临时存储选择DRAM";
            //
            // lblHint
            //
            lblHint.AutoSize = true;
            lblHint.BackColor = System.Drawing.SystemColors.Control;
            lblHint.ForeColor = System.Drawing.Color.Gray;
            lblHint.Location = new System.Drawing.Point(159, 37);
            lblHint.Name = "lblHint";
            lblHint.Size = new System.Drawing.Size(137, 12);
            lblHint.TabIndex = 12;
            lblHint.Text = "字母数字不超过20个字符";
            //
            // lblLanguage
            //
            lblLanguage.AutoSize = true;
            lblLanguage.Location = new System.Drawing.Point(12, 93);
            lblLanguage.Name = "lblLanguage";
            lblLanguage.Size = new System.Drawing.Size(65, 12);
            lblLanguage.TabIndex = 17;
            lblLanguage.Text = "编程语言：";
            //
            // cmbLanguage
            //
            cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLanguage.Items.AddRange(new object[] { "ZPL", "TSPL", "CPCL" });
            cmbLanguage.Location = new System.Drawing.Point(83, 90);
            cmbLanguage.Name = "cmbLanguage";
            cmbLanguage.Size = new System.Drawing.Size(70, 20);
            cmbLanguage.TabIndex = 18;
            //
            // numOffsetX
            //
            numOffsetX.DecimalPlaces = 1;
            numOffsetX.Location = new System.Drawing.Point(207, 28);
            numOffsetX.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            numOffsetX.Minimum = new decimal(new int[] { 6, 0, 0, -2147483648 });
            numOffsetX.Name = "numOffsetX";
            numOffsetX.Size = new System.Drawing.Size(70, 21);
            numOffsetX.TabIndex = 20;
            //
            // lblOffsetX
            //
            lblOffsetX.AutoSize = true;
            lblOffsetX.Location = new System.Drawing.Point(136, 34);
            lblOffsetX.Name = "lblOffsetX";
            lblOffsetX.Size = new System.Drawing.Size(65, 12);
            lblOffsetX.TabIndex = 19;
            lblOffsetX.Text = "水平偏移：";
            //
            // numOffsetY
            //
            numOffsetY.DecimalPlaces = 1;
            numOffsetY.Location = new System.Drawing.Point(207, 55);
            numOffsetY.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            numOffsetY.Minimum = new decimal(new int[] { 6, 0, 0, -2147483648 });
            numOffsetY.Name = "numOffsetY";
            numOffsetY.Size = new System.Drawing.Size(70, 21);
            numOffsetY.TabIndex = 22;
            //
            // lblOffsetY
            //
            lblOffsetY.AutoSize = true;
            lblOffsetY.Location = new System.Drawing.Point(136, 61);
            lblOffsetY.Name = "lblOffsetY";
            lblOffsetY.Size = new System.Drawing.Size(65, 12);
            lblOffsetY.TabIndex = 21;
            lblOffsetY.Text = "垂直偏移：";
            //
            // groupBox1
            //
            groupBox1.Controls.Add(chk180Rotate);
            groupBox1.Controls.Add(numericUpDownConcentration);
            groupBox1.Controls.Add(numOffsetY);
            groupBox1.Controls.Add(labelConcentration);
            groupBox1.Controls.Add(lblOffsetY);
            groupBox1.Controls.Add(labelSpeed);
            groupBox1.Controls.Add(numOffsetX);
            groupBox1.Controls.Add(lblOffsetX);
            groupBox1.Controls.Add(numericUpDownSpeed);
            groupBox1.Controls.Add(numericUpDownQuantity);
            groupBox1.Controls.Add(labelQuantity);
            groupBox1.Location = new System.Drawing.Point(5, 127);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(291, 118);
            groupBox1.TabIndex = 23;
            groupBox1.TabStop = false;
            groupBox1.Text = "打印设置";
            //
            // chk180Rotate
            //
            chk180Rotate.AutoSize = true;
            chk180Rotate.Location = new System.Drawing.Point(199, 87);
            chk180Rotate.Name = "chk180Rotate";
            chk180Rotate.Size = new System.Drawing.Size(78, 16);
            chk180Rotate.TabIndex = 23;
            chk180Rotate.Text = "180度旋转";
            chk180Rotate.UseVisualStyleBackColor = true;
            //
            // frmPrintProtocolTemplateSetting
            //
            ClientSize = new System.Drawing.Size(308, 292);
            Controls.Add(groupBox1);
            Controls.Add(lblLanguage);
            Controls.Add(cmbLanguage);
            Controls.Add(chkPrint);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(label1);
            Controls.Add(lblHint);
            Controls.Add(textBoxTemplateName);
            Controls.Add(labelTemplateName);
            Controls.Add(labelStorageLocation);
            Controls.Add(comboBoxStorageLocation);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "frmPrintProtocolTemplateSetting";
            Text = "模板存储";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmPrintProtocolTemplateSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)numericUpDownConcentration).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownSpeed).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownQuantity).EndInit();
            ((System.ComponentModel.ISupportInitialize)numOffsetX).EndInit();
            ((System.ComponentModel.ISupportInitialize)numOffsetY).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
