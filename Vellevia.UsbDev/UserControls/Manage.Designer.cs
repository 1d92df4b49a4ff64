namespace Vellevia.UsbDev.UserControls
{
    partial class Manage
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
            this.grbPreferenceSet = new System.Windows.Forms.GroupBox();
            this.cmbTurnOffScreen = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbAutoLock = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkReprint = new System.Windows.Forms.CheckBox();
            this.chkAutoPrintSpeed = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grbLabelSpecsMan = new System.Windows.Forms.GroupBox();
            this.listView2 = new System.Windows.Forms.ListView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grbSn = new System.Windows.Forms.GroupBox();
            this.txtSn = new System.Windows.Forms.TextBox();
            this.btnReadSn = new System.Windows.Forms.Button();
            this.btnWriteSn = new System.Windows.Forms.Button();
            this.grbPreferenceSet.SuspendLayout();
            this.grbLabelSpecsMan.SuspendLayout();
            this.grbSn.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbPreferenceSet
            // 
            this.grbPreferenceSet.Controls.Add(this.cmbTurnOffScreen);
            this.grbPreferenceSet.Controls.Add(this.label3);
            this.grbPreferenceSet.Controls.Add(this.cmbAutoLock);
            this.grbPreferenceSet.Controls.Add(this.label2);
            this.grbPreferenceSet.Controls.Add(this.chkReprint);
            this.grbPreferenceSet.Controls.Add(this.chkAutoPrintSpeed);
            this.grbPreferenceSet.Controls.Add(this.label1);
            this.grbPreferenceSet.Location = new System.Drawing.Point(18, 19);
            this.grbPreferenceSet.Name = "grbPreferenceSet";
            this.grbPreferenceSet.Size = new System.Drawing.Size(247, 242);
            this.grbPreferenceSet.TabIndex = 12;
            this.grbPreferenceSet.TabStop = false;
            this.grbPreferenceSet.Text = "偏好设置";
            // 
            // cmbTurnOffScreen
            // 
            this.cmbTurnOffScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTurnOffScreen.FormattingEnabled = true;
            this.cmbTurnOffScreen.Items.AddRange(new object[] {
            "1分钟",
            "2分钟",
            "3分钟",
            "4分钟",
            "5分钟",
            "6分钟",
            "7分钟",
            "8分钟",
            "9分钟",
            "10分钟",
            "永不"});
            this.cmbTurnOffScreen.Location = new System.Drawing.Point(27, 211);
            this.cmbTurnOffScreen.Name = "cmbTurnOffScreen";
            this.cmbTurnOffScreen.Size = new System.Drawing.Size(121, 20);
            this.cmbTurnOffScreen.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 185);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(209, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "自动息屏（无打印任务且无屏幕操作）";
            // 
            // cmbAutoLock
            // 
            this.cmbAutoLock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoLock.FormattingEnabled = true;
            this.cmbAutoLock.Items.AddRange(new object[] {
            "永不",
            "10秒",
            "20秒",
            "30秒",
            "40秒",
            "50秒",
            "60秒",
            "永不"});
            this.cmbAutoLock.Location = new System.Drawing.Point(27, 147);
            this.cmbAutoLock.Name = "cmbAutoLock";
            this.cmbAutoLock.Size = new System.Drawing.Size(121, 20);
            this.cmbAutoLock.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "自动锁屏（返回主界面后）";
            // 
            // chkReprint
            // 
            this.chkReprint.AutoSize = true;
            this.chkReprint.Location = new System.Drawing.Point(27, 88);
            this.chkReprint.Name = "chkReprint";
            this.chkReprint.Size = new System.Drawing.Size(48, 16);
            this.chkReprint.TabIndex = 2;
            this.chkReprint.Text = "重打";
            this.chkReprint.UseVisualStyleBackColor = true;
            // 
            // chkAutoPrintSpeed
            // 
            this.chkAutoPrintSpeed.AutoSize = true;
            this.chkAutoPrintSpeed.Location = new System.Drawing.Point(27, 57);
            this.chkAutoPrintSpeed.Name = "chkAutoPrintSpeed";
            this.chkAutoPrintSpeed.Size = new System.Drawing.Size(120, 16);
            this.chkAutoPrintSpeed.TabIndex = 1;
            this.chkAutoPrintSpeed.Text = "自动调节打印速度";
            this.chkAutoPrintSpeed.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "提示信息";
            // 
            // grbLabelSpecsMan
            // 
            this.grbLabelSpecsMan.Controls.Add(this.listView2);
            this.grbLabelSpecsMan.Controls.Add(this.btnSave);
            this.grbLabelSpecsMan.Controls.Add(this.btnRefresh);
            this.grbLabelSpecsMan.Location = new System.Drawing.Point(287, 19);
            this.grbLabelSpecsMan.Name = "grbLabelSpecsMan";
            this.grbLabelSpecsMan.Size = new System.Drawing.Size(223, 354);
            this.grbLabelSpecsMan.TabIndex = 13;
            this.grbLabelSpecsMan.TabStop = false;
            this.grbLabelSpecsMan.Text = "标签规格管理";
            // 
            // listView2
            // 
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(6, 67);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(207, 281);
            this.listView2.TabIndex = 14;
            this.listView2.UseCompatibleStateImageBehavior = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(138, 27);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存规格";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(6, 27);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.button1_Click);
            // 
            // grbSn
            // 
            this.grbSn.Controls.Add(this.btnReadSn);
            this.grbSn.Controls.Add(this.btnWriteSn);
            this.grbSn.Controls.Add(this.txtSn);
            this.grbSn.Location = new System.Drawing.Point(18, 278);
            this.grbSn.Name = "grbSn";
            this.grbSn.Size = new System.Drawing.Size(247, 95);
            this.grbSn.TabIndex = 34;
            this.grbSn.TabStop = false;
            this.grbSn.Text = "序列号";
            // 
            // txtSn
            // 
            this.txtSn.Location = new System.Drawing.Point(24, 20);
            this.txtSn.MaxLength = 20;
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(175, 21);
            this.txtSn.TabIndex = 23;
            // 
            // btnReadSn
            // 
            this.btnReadSn.Location = new System.Drawing.Point(24, 57);
            this.btnReadSn.Name = "btnReadSn";
            this.btnReadSn.Size = new System.Drawing.Size(75, 23);
            this.btnReadSn.TabIndex = 34;
            this.btnReadSn.Text = "读取";
            this.btnReadSn.UseVisualStyleBackColor = true;
            this.btnReadSn.Click += new System.EventHandler(this.btnReadSn_Click);
            // 
            // btnWriteSn
            // 
            this.btnWriteSn.Location = new System.Drawing.Point(127, 57);
            this.btnWriteSn.Name = "btnWriteSn";
            this.btnWriteSn.Size = new System.Drawing.Size(75, 23);
            this.btnWriteSn.TabIndex = 33;
            this.btnWriteSn.Text = "写入";
            this.btnWriteSn.UseVisualStyleBackColor = true;
            this.btnWriteSn.Click += new System.EventHandler(this.btnWriteSn_Click);
            // 
            // Manage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbSn);
            this.Controls.Add(this.grbLabelSpecsMan);
            this.Controls.Add(this.grbPreferenceSet);
            this.Name = "Manage";
            this.Size = new System.Drawing.Size(528, 389);
            this.grbPreferenceSet.ResumeLayout(false);
            this.grbPreferenceSet.PerformLayout();
            this.grbLabelSpecsMan.ResumeLayout(false);
            this.grbSn.ResumeLayout(false);
            this.grbSn.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grbPreferenceSet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkAutoPrintSpeed;
        private System.Windows.Forms.CheckBox chkReprint;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbAutoLock;
        private System.Windows.Forms.ComboBox cmbTurnOffScreen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grbLabelSpecsMan;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.GroupBox grbSn;
        private System.Windows.Forms.TextBox txtSn;
        private System.Windows.Forms.Button btnReadSn;
        private System.Windows.Forms.Button btnWriteSn;
    }
}
