/*
 * Borderless yes/no prompt that asks whether to adjust the half-cut depth. The buttons carry
 * DialogResult OK and Cancel, so the caller reads the choice from the dialog result and the click
 * handlers do no work. When the default language is not Chinese, the constructor switches the
 * texts to English and repositions the controls for the wider form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VelnoTix.Utils;
using Vellevia.LibCore;
using Vellevia.UsbDev;

namespace VelnoTix.DialogForms
{
    public class CuttorSet2 : Form
    {
        private Button btnOK;
        private Label lbltitle;
        private Button btnCancel;
        private Panel pnlback;
        private Label lbltip;

        private IContainer components = null;

        public CuttorSet2()
        {
            InitializeComponent();
            if (MultiLanguage.DefaultLanguage == "Chinese")
                lbltitle.Location = new Point((this.Width - lbltitle.Width) / 2, lbltitle.Location.Y);
            else
            {
               lbltitle.Text = "Adjust the Half-cut Depth?";
               lbltip.Text = "Attention:Only adjust when the half-cutdepth is inappropriate";
               btnOK.Text = "OK";
               btnCancel.Text = "Cancel";

               this.Width = 400;
                lbltitle.Location = new Point((this.Width - lbltitle.Width) / 2, lbltitle.Location.Y);  

               // The buttons sit 50 pixels in from each edge of the 400-wide form: OK at x = 400 -
               // 90 - 50 = 260, Cancel at x = 50.
               btnOK.Location = new Point(this.Width  - btnOK.Width-50, btnOK.Location.Y);
               btnCancel.Location = new Point(50, btnOK.Location.Y);
            }
        }

        

        private void btnOK_Click(object sender, EventArgs e)
        {


        }

        private void btnOK_Click_1(object sender, EventArgs e)
        {
            
        }

        private void CuttorSet2_Load(object sender, EventArgs e)
        {
            var editHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance));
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
            this.btnCancel = new Button();
            this.pnlback = new Panel();
            this.lbltip = new Label();
            this.pnlback.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "确定";
            this.btnOK.Anchor = AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(122, 126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click_1);
            // 
            // lbltitle
            // 
            this.lbltitle.AccessibleName = "是否要调整半切深度？";
            this.lbltitle.AutoSize = true;
            this.lbltitle.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbltitle.Location = new Point(14, 33);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new Size(178, 16);
            this.lbltitle.TabIndex = 4;
            this.lbltitle.Text = "是否要调整半切深度？";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.Anchor = AnchorStyles.Left;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(12, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlback
            // 
            this.pnlback.BackColor = Color.White;
            this.pnlback.Controls.Add(this.lbltip);
            this.pnlback.Controls.Add(this.lbltitle);
            this.pnlback.Dock = DockStyle.Top;
            this.pnlback.Location = new Point(0, 0);
            this.pnlback.Name = "pnlback";
            this.pnlback.Size = new Size(224, 120);
            this.pnlback.TabIndex = 14;
            // 
            // lbltip
            // 
            this.lbltip.AccessibleName = "注意：在半切不断时，才需要调整。";
            this.lbltip.AutoSize = true;
            this.lbltip.ForeColor = Color.Red;
            this.lbltip.Location = new Point(15, 74);
            this.lbltip.Name = "lbltip";
            this.lbltip.Size = new Size(197, 12);
            this.lbltip.TabIndex = 5;
            this.lbltip.Text = "注意：在半切不断时，才需要调整。";
            // 
            // CuttorSet2
            // 
            this.AccessibleName = "半切深度调整";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(224, 160);
            this.Controls.Add(this.pnlback);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CuttorSet2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "半切深度调整";
            this.Load += new EventHandler(this.CuttorSet2_Load);
            this.pnlback.ResumeLayout(false);
            this.pnlback.PerformLayout();
            this.ResumeLayout(false);
        }

    }



}
