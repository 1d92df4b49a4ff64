/*
 * Dialog that corrects a printer DPI from a test print: the user enters the length that was set
 * and the length measured, and every change of either NumericUpDown recomputes dpi from ConfigDPI
 * and shows it in lblDPI. The form computes once on Load, range-checks the result only when closed
 * with OK, and the caller reads it afterwards through GetDPI.
 */
namespace Vellevia.UsbDev
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmCalDPI : Form
    {
        private Button btnCancel;
        private Button btnOK;
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label7;
        /// <summary>
        /// Holds the last computed value; 1180 stands only until Load runs CalDpI.
        /// </summary>
        private float dpi = 1180f;
        private Label lblDPI;
        private Label lblExcelCopy;
        private Label lblLength;
        private Label lblLengthMM;
        private Label lblWidth;
        private NumericUpDown nudLength;
        private NumericUpDown nudRealLength;
        private float ConfigDPI = 1180f;

        /// <summary>
        /// configdpi is the DPI the printer is currently set to; the dialog scales it by the set
        /// length over the measured length.
        /// </summary>
        public frmCalDPI(int configdpi)
        {
            this.InitializeComponent();
            this.ConfigDPI = configdpi;
        }

        private void CalDpI()
        {
            float setLength = (float)this.nudLength.Value;
            float measuredLength = (float)this.nudRealLength.Value;
            // Truncated to a whole number. Example: 1180 with 100 mm set and 98 mm measured gives
            // 1204. Both inputs have a minimum of 10, so the divisor is never zero.
            this.dpi = (int)( ConfigDPI * ( setLength / measuredLength ) );
            this.lblDPI.Text = this.dpi.ToString();
        }

        private void CreateDIY_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (base.DialogResult == DialogResult.OK)
            {
                // Only on OK, a result outside 1000 to 1400 is replaced by 1180, whatever
                // configdpi was.
                if ((this.dpi < 1000f) || (this.dpi > 1400f))
                {
                    this.dpi = 1180f;
                }
            }
        }

        private void CreateDIY_Load(object sender, EventArgs e)
        {
            // ConfigDPI is set only after InitializeComponent, so this recalculates with the
            // passed value.
            this.CalDpI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the last computed value also after Cancel, when the range check in FormClosing
        /// has not run.
        /// </summary>
        public float GetDPI()
        {
            return this.dpi;
        }

        /// <summary>
        /// Both NumericUpDown values are set before their ValueChanged handlers are attached, so no
        /// calculation runs during layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new Button();
            this.lblLength = new Label();
            this.lblWidth = new Label();
            this.nudLength = new NumericUpDown();
            this.nudRealLength = new NumericUpDown();
            this.lblLengthMM = new Label();
            this.btnCancel = new Button();
            this.label1 = new Label();
            this.label7 = new Label();
            this.label2 = new Label();
            this.lblDPI = new Label();
            this.lblExcelCopy = new Label();
            this.nudLength.BeginInit();
            this.nudRealLength.BeginInit();
            this.SuspendLayout();
            this.btnOK.AccessibleName = "确定";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(0xd1, 0x7d);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(60, 0x17);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.lblLength.AccessibleName = "设置长度";
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new Point(11, 0x23);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new Size(0x41, 12);
            this.lblLength.TabIndex = 3;
            this.lblLength.Text = "设置长度：";
            this.lblWidth.AccessibleName = "测量长度";
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new Point(11, 70);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new Size(0x41, 12);
            this.lblWidth.TabIndex = 4;
            this.lblWidth.Text = "测量长度：";
            this.nudLength.DecimalPlaces = 1;
            this.nudLength.Location = new Point(0x4e, 0x21);
            this.nudLength.Maximum = new decimal(new int[] { 0x898, 0, 0, 0 });
            this.nudLength.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudLength.Name = "nudLength";
            this.nudLength.Size = new Size(120, 0x15);
            this.nudLength.TabIndex = 6;
            this.nudLength.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudLength.ValueChanged += new EventHandler(this.nudLength_ValueChanged);
            this.nudRealLength.DecimalPlaces = 1;
            this.nudRealLength.Location = new Point(0x4e, 0x42);
            this.nudRealLength.Maximum = new decimal(new int[] { 0x898, 0, 0, 0 });
            this.nudRealLength.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudRealLength.Name = "nudRealLength";
            this.nudRealLength.Size = new Size(120, 0x15);
            this.nudRealLength.TabIndex = 8;
            this.nudRealLength.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudRealLength.ValueChanged += new EventHandler(this.nudRealLength_ValueChanged);
            this.lblLengthMM.AccessibleName = "mm";
            this.lblLengthMM.AutoSize = true;
            this.lblLengthMM.Location = new Point(0xcf, 0x46);
            this.lblLengthMM.Name = "lblLengthMM";
            this.lblLengthMM.Size = new Size(0x11, 12);
            this.lblLengthMM.TabIndex = 10;
            this.lblLengthMM.Text = "mm";
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x118, 0x7d);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(60, 0x17);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.label1.AccessibleName = "mm";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0xcf, 0x23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x11, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "mm";
            this.label7.AccessibleName = "1";
            this.label7.BorderStyle = BorderStyle.Fixed3D;
            this.label7.Location = new Point(13, 0x73);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x147, 1);
            this.label7.TabIndex = 12;
            this.label7.Text = "1";
            this.label2.AccessibleName = "计算DPI值";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 130);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x47, 12);
            this.label2.TabIndex = 0x10;
            this.label2.Text = "当前DPI值：";
            this.lblDPI.AccessibleName = "11.606";
            this.lblDPI.AutoSize = true;
            this.lblDPI.Location = new Point(0x59, 130);
            this.lblDPI.Name = "lblDPI";
            this.lblDPI.Size = new Size(0x1d, 12);
            this.lblDPI.TabIndex = 0x11;
            this.lblDPI.Text = "1180";
            this.lblExcelCopy.AccessibleName = "";
            this.lblExcelCopy.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblExcelCopy.ForeColor = SystemColors.AppWorkspace;
            this.lblExcelCopy.Location = new Point(10, 9);
            this.lblExcelCopy.Name = "lblExcelCopy";
            this.lblExcelCopy.Size = new Size(0x161, 0x15);
            this.lblExcelCopy.TabIndex = 0x17;
            this.lblExcelCopy.Text = "说明：仅适用于打印机为TP线号机";
            base.AccessibleName = "";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new Size(0x16b, 160);
            base.Controls.Add(this.lblExcelCopy);
            base.Controls.Add(this.lblDPI);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.lblLengthMM);
            base.Controls.Add(this.nudRealLength);
            base.Controls.Add(this.nudLength);
            base.Controls.Add(this.lblWidth);
            base.Controls.Add(this.lblLength);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "frmCalDPI";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "计算DPI";
            base.FormClosing += new FormClosingEventHandler(this.CreateDIY_FormClosing);
            base.Load += new EventHandler(this.CreateDIY_Load);
            this.nudLength.EndInit();
            this.nudRealLength.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Both handlers recompute, so lblDPI follows each edit of either field.
        /// </summary>
        private void nudLength_ValueChanged(object sender, EventArgs e)
        {
            this.CalDpI();
        }

        private void nudRealLength_ValueChanged(object sender, EventArgs e)
        {
            this.CalDpI();
        }
    }
}
