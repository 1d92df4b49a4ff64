/*
 * Borderless dialog that walks the user through adjusting a cutter's half-cut depth and, on Start,
 * sends the adjustment command to the printer at MainForm.Instance.DevPath. The constructor
 * relabels the controls in English when the default language is not Chinese and centres the
 * button, and Load runs the DPI helper over the form's controls. The button finds the USB driver
 * family that currently lists that device path and hands the command to that family's
 * print-control form, closing only on success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.UsbDev;

namespace VelnoTix.DialogForms
{
    public class CuttorSet : Form
    {
        private Button btnOK;
        private Label lbltitle;
        private Panel pnlback;
        private Label lblstep1;
        private Label lblstep3next;
        private Label lblstep3;
        private Label lblstep2;
        private Label lblstep2next;
        private LinkLabel linklbl;
        private PictureBox picClose;

        private IContainer components = null;

        public CuttorSet()
        {
            InitializeComponent();            
            // Chinese keeps the designer text, so only the button is centred: a form width of 280
            // and a button width of 90 give x = 95.
            if(MultiLanguage.DefaultLanguage=="Chinese")
                btnOK.Location = new Point((this.Width - btnOK.Width) / 2, btnOK.Location.Y);
            else
            {
                this.lbltitle.Text = "Half-cut Depth Adjustment";

                this.lblstep1.Text = "1.Put the test paper under the cutter!";
                this.lblstep2.Text = "2.Please click\"";
                this.lblstep2next.Text = "\" to get more operating detail!";
                this.lblstep3.Text = "3.After adjusting,turn on the power,take out the test";
                this.lblstep3next.Text = "  paper,and re-check the depth of half-cut!";

                this.linklbl.Text = "Instruction";

                this.btnOK.Text = "Start";

                // The English strings are wider, so the tail of step 2 is moved to start where the
                // link label ends, keeping the sentence joined around the link.
                this.lblstep2next.Location = new Point(this.linklbl.Width + this.linklbl.Location.X, lblstep2next.Location.Y);


                this.Width = 380;
                // With a width of 380 and a 90-pixel button this gives x = 145.
                this.btnOK.Location = new Point((this.Width - btnOK.Width) / 2, btnOK.Location.Y);
            }
        }

        private void linklbl_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the instruction page in iexplore.exe and picks the page by language; any
                // failure to launch is swallowed.
                System.Diagnostics.Process.Start("iexplore.exe", MultiLanguage.DefaultLanguage=="Chinese"?"https://www.labelmaker.example/productsdetail/56":"https://www.labelmaker.example/en/productsdetail/76");
            }
            catch { }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The standard driver is checked first; if neither driver lists the device path, the
            // click does nothing.
            if (UsbCtrlFunc.IsEnabled && UsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
            {
                using (frmPrintCrt oPrintCrt = new frmPrintCrt())
                {
                    string strErrMsg = "";
                    // The helper form exists only to send the command and is disposed by the using
                    // block; on failure the dialog stays open behind the error message.
                    if (!oPrintCrt.SetTP2000Cutor(out strErrMsg, MainForm.Instance.DevPath))
                    {
                        MessageBox.Show(strErrMsg);
                    }
                    else this.Close();
                }
            }
            else if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
            {
                using (frmOEMPrintCrt oPrintCrt = new frmOEMPrintCrt())
                {
                    string strErrMsg = "";
                    if (!oPrintCrt.SetTP2000Cutor(out strErrMsg, MainForm.Instance.DevPath))
                    {
                        MessageBox.Show(strErrMsg);
                    }
                    else this.Close();
                }
            }
        }

        private void CuttorSet_Load(object sender, EventArgs e)
        {
            // Passes the control tree and every private instance field, which includes each
            // control declared above, to the DPI helper.
            var editHelper = new Utils.ControlDpiHelper(this.Controls, this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance));
            editHelper.EditControl();
        }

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
            this.btnOK = new Button();
            this.lbltitle = new Label();
            this.pnlback = new Panel();
            this.picClose = new PictureBox();
            this.lblstep2next = new Label();
            this.linklbl = new LinkLabel();
            this.lblstep3next = new Label();
            this.lblstep3 = new Label();
            this.lblstep2 = new Label();
            this.lblstep1 = new Label();
            this.pnlback.SuspendLayout();
            ((ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "确定";
            this.btnOK.Location = new Point(95, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lbltitle
            // 
            this.lbltitle.AccessibleName = "半切深度调整提示";
            this.lbltitle.AutoSize = true;
            this.lbltitle.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbltitle.Location = new Point(67, 24);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new Size(144, 16);
            this.lbltitle.TabIndex = 4;
            this.lbltitle.Text = "半切深度调整提示";
            this.lbltitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlback
            // 
            this.pnlback.BackColor = Color.White;
            this.pnlback.Controls.Add(this.picClose);
            this.pnlback.Controls.Add(this.lblstep2next);
            this.pnlback.Controls.Add(this.linklbl);
            this.pnlback.Controls.Add(this.lblstep3next);
            this.pnlback.Controls.Add(this.lblstep3);
            this.pnlback.Controls.Add(this.lblstep2);
            this.pnlback.Controls.Add(this.lblstep1);
            this.pnlback.Controls.Add(this.lbltitle);
            this.pnlback.Dock = DockStyle.Top;
            this.pnlback.Location = new Point(0, 0);
            this.pnlback.Name = "pnlback";
            this.pnlback.Size = new Size(280, 196);
            this.pnlback.TabIndex = 14;
            // 
            // picClose
            // 
            this.picClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picClose.Image = Properties.Resources._30x30_关闭;
            this.picClose.Location = new Point(250, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(30, 30);
            this.picClose.TabIndex = 11;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.picClose_Click);
            // 
            // lblstep2next
            // 
            this.lblstep2next.AccessibleName = "！";
            this.lblstep2next.AutoSize = true;
            this.lblstep2next.ForeColor = Color.Black;
            this.lblstep2next.Location = new Point(164, 113);
            this.lblstep2next.Name = "lblstep2next";
            this.lblstep2next.Size = new Size(17, 12);
            this.lblstep2next.TabIndex = 10;
            this.lblstep2next.Text = "！";
            // 
            // linklbl
            // 
            this.linklbl.AccessibleName = "查看教程";
            this.linklbl.ActiveLinkColor = Color.Red;
            this.linklbl.AutoSize = true;
            this.linklbl.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linklbl.Location = new Point(112, 113);
            this.linklbl.Name = "linklbl";
            this.linklbl.Size = new Size(53, 12);
            this.linklbl.TabIndex = 9;
            this.linklbl.TabStop = true;
            this.linklbl.Text = "查看教程";
            this.linklbl.Click += new EventHandler(this.linklbl_Click);
            // 
            // lblstep3next
            // 
            this.lblstep3next.AccessibleName = "调刀效果！";
            this.lblstep3next.AutoSize = true;
            this.lblstep3next.ForeColor = Color.Black;
            this.lblstep3next.Location = new Point(15, 172);
            this.lblstep3next.Name = "lblstep3next";
            this.lblstep3next.Size = new Size(65, 12);
            this.lblstep3next.TabIndex = 8;
            this.lblstep3next.Text = "调刀效果！";
            // 
            // lblstep3
            // 
            this.lblstep3.AccessibleName = "3.完成调刀后，开启电源，取出底纸，重新测试";
            this.lblstep3.AutoSize = true;
            this.lblstep3.ForeColor = Color.Black;
            this.lblstep3.Location = new Point(15, 150);
            this.lblstep3.Name = "lblstep3";
            this.lblstep3.Size = new Size(257, 12);
            this.lblstep3.TabIndex = 7;
            this.lblstep3.Text = "3.完成调刀后，开启电源，取出底纸，重新测试";
            // 
            // lblstep2
            // 
            this.lblstep2.AccessibleName = "2.具体操作请点击";
            this.lblstep2.AutoSize = true;
            this.lblstep2.ForeColor = Color.Black;
            this.lblstep2.Location = new Point(15, 113);
            this.lblstep2.Name = "lblstep2";
            this.lblstep2.Size = new Size(101, 12);
            this.lblstep2.TabIndex = 6;
            this.lblstep2.Text = "2.具体操作请点击";
            // 
            // lblstep1
            // 
            this.lblstep1.AccessibleName = "1.将底纸放置在待切位置！";
            this.lblstep1.AutoSize = true;
            this.lblstep1.ForeColor = Color.Black;
            this.lblstep1.Location = new Point(15, 74);
            this.lblstep1.Name = "lblstep1";
            this.lblstep1.Size = new Size(149, 12);
            this.lblstep1.TabIndex = 5;
            this.lblstep1.Text = "1.将底纸放置在待切位置！";
            // 
            // CuttorSet
            // 
            this.AccessibleName = "半切深度调整";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(280, 238);
            this.Controls.Add(this.pnlback);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CuttorSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "半切深度调整";
            this.Load += new EventHandler(this.CuttorSet_Load);
            this.pnlback.ResumeLayout(false);
            this.pnlback.PerformLayout();
            ((ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
