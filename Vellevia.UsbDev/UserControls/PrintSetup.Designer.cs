namespace Vellevia.UsbDev.UserControls {
    partial class PrintSetup {

        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.pnlPrinterSet = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.button25 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.btnRFID = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.btn = new System.Windows.Forms.Button();
            this.pnlPrinterSet.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPrinterSet
            // 
            this.pnlPrinterSet.Controls.Add(this.label5);
            this.pnlPrinterSet.Controls.Add(this.pnlControl);
            this.pnlPrinterSet.Controls.Add(this.panel8);
            this.pnlPrinterSet.Location = new System.Drawing.Point(0, 0);
            this.pnlPrinterSet.Name = "pnlPrinterSet";
            this.pnlPrinterSet.Size = new System.Drawing.Size(890, 721);
            this.pnlPrinterSet.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "打印机设置";
            // 
            // pnlControl
            // 
            this.pnlControl.Location = new System.Drawing.Point(132, 47);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(755, 671);
            this.pnlControl.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.button25);
            this.panel8.Controls.Add(this.button20);
            this.panel8.Controls.Add(this.button21);
            this.panel8.Controls.Add(this.btnRFID);
            this.panel8.Controls.Add(this.button23);
            this.panel8.Controls.Add(this.btn);
            this.panel8.Location = new System.Drawing.Point(3, 47);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(123, 671);
            this.panel8.TabIndex = 0;
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(3, 164);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(117, 23);
            this.button25.TabIndex = 5;
            this.button25.Text = "指令";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Visible = false;
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(3, 132);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(117, 23);
            this.button20.TabIndex = 4;
            this.button20.Text = "管理";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(3, 103);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(117, 23);
            this.button21.TabIndex = 3;
            this.button21.Text = "高级";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // btnRFID
            // 
            this.btnRFID.Location = new System.Drawing.Point(3, 74);
            this.btnRFID.Name = "btnRFID";
            this.btnRFID.Size = new System.Drawing.Size(117, 23);
            this.btnRFID.TabIndex = 2;
            this.btnRFID.Text = "RFID";
            this.btnRFID.UseVisualStyleBackColor = true;
            this.btnRFID.Click += new System.EventHandler(this.btnRFID_Click);
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(3, 45);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(117, 23);
            this.button23.TabIndex = 1;
            this.button23.Text = "通讯";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // btn
            // 
            this.btn.Location = new System.Drawing.Point(3, 16);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(117, 23);
            this.btn.TabIndex = 0;
            this.btn.Text = "通用";
            this.btn.UseVisualStyleBackColor = true;
            this.btn.Click += new System.EventHandler(this.btn_Click);
            // 
            // PrintSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPrinterSet);
            this.Name = "PrintSetup";
            this.Size = new System.Drawing.Size(893, 724);
            this.pnlPrinterSet.ResumeLayout(false);
            this.pnlPrinterSet.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public const int INVALID_HANDLE_VALUE = -1;
        System.IntPtr hdev = (System.IntPtr)INVALID_HANDLE_VALUE;
        string strDevPath = "";
        byte[] answer = new byte[20];
        System.Windows.Forms.Panel pnlPrinterSet;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.Panel pnlControl;
        System.Windows.Forms.Panel panel8;
        System.Windows.Forms.Button button25;
        System.Windows.Forms.Button button20;
        System.Windows.Forms.Button button21;
        System.Windows.Forms.Button btnRFID;
        System.Windows.Forms.Button button23;
        System.Windows.Forms.Button btn;
    }
}
