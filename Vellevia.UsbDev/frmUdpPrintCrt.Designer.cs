namespace Vellevia.UsbDev
{
    partial class frmUdpPrintCrt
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblmsg = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PrtCntEdit = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.PrtContIn = new System.Windows.Forms.TextBox();
            this.btnAssStop = new System.Windows.Forms.Button();
            this.timerStart = new System.Windows.Forms.Timer(this.components);
            this.lblerror = new System.Windows.Forms.Label();
            this.picReDo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblmsg
            // 
            this.lblmsg.AccessibleName = "准备就绪";
            this.lblmsg.Location = new System.Drawing.Point(28, 48);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(250, 15);
            this.lblmsg.TabIndex = 11;
            this.lblmsg.Text = "准备就绪";
            this.lblmsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AccessibleName = "已打印数量：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(174, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 30;
            this.label2.Text = "已打印数量：";
            // 
            // PrtCntEdit
            // 
            this.PrtCntEdit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.PrtCntEdit.Location = new System.Drawing.Point(257, 109);
            this.PrtCntEdit.Name = "PrtCntEdit";
            this.PrtCntEdit.ReadOnly = true;
            this.PrtCntEdit.Size = new System.Drawing.Size(46, 21);
            this.PrtCntEdit.TabIndex = 29;
            this.PrtCntEdit.Text = "0";
            // 
            // label11
            // 
            this.label11.AccessibleName = "总共页数：";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 112);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 28;
            this.label11.Text = "总共页数：";
            // 
            // PrtContIn
            // 
            this.PrtContIn.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.PrtContIn.Location = new System.Drawing.Point(99, 108);
            this.PrtContIn.Name = "PrtContIn";
            this.PrtContIn.ReadOnly = true;
            this.PrtContIn.Size = new System.Drawing.Size(39, 21);
            this.PrtContIn.TabIndex = 27;
            this.PrtContIn.Text = "1";
            // 
            // btnAssStop
            // 
            this.btnAssStop.AccessibleName = "暂停打印";
            this.btnAssStop.Location = new System.Drawing.Point(115, 79);
            this.btnAssStop.Name = "btnAssStop";
            this.btnAssStop.Size = new System.Drawing.Size(76, 23);
            this.btnAssStop.TabIndex = 31;
            this.btnAssStop.Text = "暂停打印";
            this.btnAssStop.UseVisualStyleBackColor = true;
            this.btnAssStop.Click += new System.EventHandler(this.btnAssStop_Click);
            // 
            // timerStart
            // 
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // lblerror
            // 
            this.lblerror.ForeColor = System.Drawing.Color.Red;
            this.lblerror.Location = new System.Drawing.Point(28, 20);
            this.lblerror.Name = "lblerror";
            this.lblerror.Size = new System.Drawing.Size(250, 15);
            this.lblerror.TabIndex = 32;
            this.lblerror.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picReDo
            // 
            this.picReDo.AccessibleName = "继续打印";
            this.picReDo.Location = new System.Drawing.Point(227, 79);
            this.picReDo.Name = "picReDo";
            this.picReDo.Size = new System.Drawing.Size(76, 23);
            this.picReDo.TabIndex = 36;
            this.picReDo.Text = "继续打印";
            this.picReDo.UseVisualStyleBackColor = true;
            this.picReDo.Visible = false;
            this.picReDo.Click += new System.EventHandler(this.picReDo_Click);
            // 
            // frmOEMPrintCrt
            // 
            this.AccessibleName = "打印";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 152);
            this.Controls.Add(this.picReDo);
            this.Controls.Add(this.lblerror);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PrtCntEdit);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.PrtContIn);
            this.Controls.Add(this.lblmsg);
            this.Controls.Add(this.btnAssStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOEMPrintCrt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintCrt_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox PrtCntEdit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox PrtContIn;
        private System.Windows.Forms.Button btnAssStop;
        private System.Windows.Forms.Timer timerStart;
        private System.Windows.Forms.Label lblerror;
        private System.Windows.Forms.Button picReDo;
    }
}
