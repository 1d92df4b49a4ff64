namespace VelnoTix.DialogForms
{
    partial class OpenDBForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenDBForm));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nav_title = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.Panel();
            this.nav_layer1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBox_cc = new System.Windows.Forms.CheckBox();
            this.checkBox_tcn = new System.Windows.Forms.CheckBox();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.textBox_dbFileName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButton_sql = new System.Windows.Forms.RadioButton();
            this.radioButton_dbfile = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButton_edSource = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton_readonly = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnCancle = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.nav_dbFileChoice = new System.Windows.Forms.FlowLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.treeView_tableSelect = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.butTableSelect_cancle = new System.Windows.Forms.Button();
            this.btnTableSelect_next = new System.Windows.Forms.Button();
            this.btnTableSelect_prev = new System.Windows.Forms.Button();
            this.nav_dbConfig = new System.Windows.Forms.FlowLayoutPanel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btn_db_cancle = new System.Windows.Forms.Button();
            this.btn_db_next = new System.Windows.Forms.Button();
            this.btn_db_prev = new System.Windows.Forms.Button();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnGetDBNames = new System.Windows.Forms.Button();
            this.comboBox_dbName = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.checkBox_SaveInPlan = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_db_UserName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_db_Pwd = new System.Windows.Forms.TextBox();
            this.checkBox_w = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.container.SuspendLayout();
            this.nav_layer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.nav_dbFileChoice.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel11.SuspendLayout();
            this.nav_dbConfig.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.container);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::VelnoTix.Properties.Resources.toolbar_background;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.nav_title);
            this.panel1.Name = "panel1";
            // 
            // nav_title
            // 
            resources.ApplyResources(this.nav_title, "nav_title");
            this.nav_title.BackColor = System.Drawing.Color.Transparent;
            this.nav_title.Name = "nav_title";
            // 
            // container
            // 
            this.container.Controls.Add(this.nav_dbConfig);
            this.container.Controls.Add(this.nav_layer1);
            this.container.Controls.Add(this.nav_dbFileChoice);
            resources.ApplyResources(this.container, "container");
            this.container.Name = "container";
            // 
            // nav_layer1
            // 
            this.nav_layer1.Controls.Add(this.panel2);
            this.nav_layer1.Controls.Add(this.panel3);
            this.nav_layer1.Controls.Add(this.panel4);
            this.nav_layer1.Controls.Add(this.panel5);
            this.nav_layer1.Controls.Add(this.panel6);
            resources.ApplyResources(this.nav_layer1, "nav_layer1");
            this.nav_layer1.Name = "nav_layer1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkBox_cc);
            this.panel2.Controls.Add(this.checkBox_tcn);
            this.panel2.Controls.Add(this.btnOpenFile);
            this.panel2.Controls.Add(this.textBox_dbFileName);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.radioButton_sql);
            this.panel2.Controls.Add(this.radioButton_dbfile);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // checkBox_cc
            // 
            resources.ApplyResources(this.checkBox_cc, "checkBox_cc");
            this.checkBox_cc.Name = "checkBox_cc";
            this.checkBox_cc.UseVisualStyleBackColor = true;
            // 
            // checkBox_tcn
            // 
            resources.ApplyResources(this.checkBox_tcn, "checkBox_tcn");
            this.checkBox_tcn.Name = "checkBox_tcn";
            this.checkBox_tcn.UseVisualStyleBackColor = true;
            // 
            // btnOpenFile
            // 
            resources.ApplyResources(this.btnOpenFile, "btnOpenFile");
            this.btnOpenFile.Image = global::VelnoTix.Properties.Resources._20x20_打开;
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // textBox_dbFileName
            // 
            resources.ApplyResources(this.textBox_dbFileName, "textBox_dbFileName");
            this.textBox_dbFileName.Name = "textBox_dbFileName";
            this.textBox_dbFileName.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // radioButton_sql
            // 
            resources.ApplyResources(this.radioButton_sql, "radioButton_sql");
            this.radioButton_sql.Name = "radioButton_sql";
            this.radioButton_sql.UseVisualStyleBackColor = true;
            this.radioButton_sql.CheckedChanged += new System.EventHandler(this.radioButton_sql_CheckedChanged);
            // 
            // radioButton_dbfile
            // 
            resources.ApplyResources(this.radioButton_dbfile, "radioButton_dbfile");
            this.radioButton_dbfile.Checked = true;
            this.radioButton_dbfile.Name = "radioButton_dbfile";
            this.radioButton_dbfile.TabStop = true;
            this.radioButton_dbfile.UseVisualStyleBackColor = true;
            this.radioButton_dbfile.CheckedChanged += new System.EventHandler(this.radioButton_dbfile_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioButton_edSource);
            this.panel4.Controls.Add(this.radioButton4);
            this.panel4.Controls.Add(this.radioButton_readonly);
            this.panel4.Controls.Add(this.label2);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // radioButton_edSource
            // 
            resources.ApplyResources(this.radioButton_edSource, "radioButton_edSource");
            this.radioButton_edSource.Name = "radioButton_edSource";
            this.radioButton_edSource.TabStop = true;
            this.radioButton_edSource.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabStop = true;
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton_readonly
            // 
            resources.ApplyResources(this.radioButton_readonly, "radioButton_readonly");
            this.radioButton_readonly.Name = "radioButton_readonly";
            this.radioButton_readonly.TabStop = true;
            this.radioButton_readonly.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnCancle);
            this.panel6.Controls.Add(this.btnNext);
            this.panel6.Controls.Add(this.btnPrev);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // btnCancle
            // 
            resources.ApplyResources(this.btnCancle, "btnCancle");
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.UseVisualStyleBackColor = true;
            // 
            // nav_dbFileChoice
            // 
            this.nav_dbFileChoice.Controls.Add(this.panel7);
            this.nav_dbFileChoice.Controls.Add(this.panel8);
            this.nav_dbFileChoice.Controls.Add(this.panel11);
            resources.ApplyResources(this.nav_dbFileChoice, "nav_dbFileChoice");
            this.nav_dbFileChoice.Name = "nav_dbFileChoice";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.treeView_tableSelect);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // treeView_tableSelect
            // 
            resources.ApplyResources(this.treeView_tableSelect, "treeView_tableSelect");
            this.treeView_tableSelect.ImageList = this.imageList1;
            this.treeView_tableSelect.Name = "treeView_tableSelect";
            this.treeView_tableSelect.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView_tableSelect.Nodes")))});
            this.treeView_tableSelect.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_tableSelect_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ClassView16.png");
            this.imageList1.Images.SetKeyName(1, "SolutionExplorer16.png");
            this.imageList1.Images.SetKeyName(2, "TextDocument16.png");
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.butTableSelect_cancle);
            this.panel11.Controls.Add(this.btnTableSelect_next);
            this.panel11.Controls.Add(this.btnTableSelect_prev);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // butTableSelect_cancle
            // 
            resources.ApplyResources(this.butTableSelect_cancle, "butTableSelect_cancle");
            this.butTableSelect_cancle.Name = "butTableSelect_cancle";
            this.butTableSelect_cancle.UseVisualStyleBackColor = true;
            this.butTableSelect_cancle.Click += new System.EventHandler(this.butTableSelect_cancle_Click);
            // 
            // btnTableSelect_next
            // 
            resources.ApplyResources(this.btnTableSelect_next, "btnTableSelect_next");
            this.btnTableSelect_next.Name = "btnTableSelect_next";
            this.btnTableSelect_next.UseVisualStyleBackColor = true;
            this.btnTableSelect_next.Click += new System.EventHandler(this.btnTableSelect_next_Click);
            // 
            // btnTableSelect_prev
            // 
            resources.ApplyResources(this.btnTableSelect_prev, "btnTableSelect_prev");
            this.btnTableSelect_prev.Name = "btnTableSelect_prev";
            this.btnTableSelect_prev.UseVisualStyleBackColor = true;
            this.btnTableSelect_prev.Click += new System.EventHandler(this.btnTableSelect_prev_Click);
            // 
            // nav_dbConfig
            // 
            this.nav_dbConfig.Controls.Add(this.panel13);
            this.nav_dbConfig.Controls.Add(this.panel15);
            this.nav_dbConfig.Controls.Add(this.panel18);
            this.nav_dbConfig.Controls.Add(this.panel16);
            this.nav_dbConfig.Controls.Add(this.panel17);
            this.nav_dbConfig.Controls.Add(this.panel12);
            this.nav_dbConfig.Controls.Add(this.panel14);
            resources.ApplyResources(this.nav_dbConfig, "nav_dbConfig");
            this.nav_dbConfig.Name = "nav_dbConfig";
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.progressBar1);
            this.panel16.Controls.Add(this.btn_db_cancle);
            this.panel16.Controls.Add(this.btn_db_next);
            this.panel16.Controls.Add(this.btn_db_prev);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 5;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // btn_db_cancle
            // 
            this.btn_db_cancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_db_cancle, "btn_db_cancle");
            this.btn_db_cancle.Name = "btn_db_cancle";
            this.btn_db_cancle.UseVisualStyleBackColor = true;
            this.btn_db_cancle.Click += new System.EventHandler(this.btn_db_cancle_Click);
            // 
            // btn_db_next
            // 
            resources.ApplyResources(this.btn_db_next, "btn_db_next");
            this.btn_db_next.Name = "btn_db_next";
            this.btn_db_next.UseVisualStyleBackColor = true;
            this.btn_db_next.Click += new System.EventHandler(this.btn_db_next_Click);
            // 
            // btn_db_prev
            // 
            this.btn_db_prev.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.btn_db_prev, "btn_db_prev");
            this.btn_db_prev.Name = "btn_db_prev";
            this.btn_db_prev.UseVisualStyleBackColor = true;
            this.btn_db_prev.Click += new System.EventHandler(this.btn_db_prev_Click);
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnGetDBNames);
            this.panel17.Controls.Add(this.comboBox_dbName);
            this.panel17.Controls.Add(this.label10);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // btnGetDBNames
            // 
            resources.ApplyResources(this.btnGetDBNames, "btnGetDBNames");
            this.btnGetDBNames.Name = "btnGetDBNames";
            this.btnGetDBNames.UseVisualStyleBackColor = true;
            this.btnGetDBNames.Click += new System.EventHandler(this.BtnGetDBNames_Click);
            // 
            // comboBox_dbName
            // 
            this.comboBox_dbName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_dbName.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_dbName, "comboBox_dbName");
            this.comboBox_dbName.Name = "comboBox_dbName";
            this.comboBox_dbName.SelectionChangeCommitted += new System.EventHandler(this.comboBox_dbName_SelectionChangeCommitted);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.txtServerName);
            this.panel12.Controls.Add(this.checkBox_SaveInPlan);
            this.panel12.Controls.Add(this.label1);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // txtServerName
            // 
            resources.ApplyResources(this.txtServerName, "txtServerName");
            this.txtServerName.Name = "txtServerName";
            // 
            // checkBox_SaveInPlan
            // 
            resources.ApplyResources(this.checkBox_SaveInPlan, "checkBox_SaveInPlan");
            this.checkBox_SaveInPlan.Name = "checkBox_SaveInPlan";
            this.checkBox_SaveInPlan.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label9);
            this.panel14.Controls.Add(this.textBox_db_UserName);
            this.panel14.Controls.Add(this.label8);
            this.panel14.Controls.Add(this.textBox_db_Pwd);
            this.panel14.Controls.Add(this.checkBox_w);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBox_db_UserName
            // 
            resources.ApplyResources(this.textBox_db_UserName, "textBox_db_UserName");
            this.textBox_db_UserName.Name = "textBox_db_UserName";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBox_db_Pwd
            // 
            resources.ApplyResources(this.textBox_db_Pwd, "textBox_db_Pwd");
            this.textBox_db_Pwd.Name = "textBox_db_Pwd";
            // 
            // checkBox_w
            // 
            resources.ApplyResources(this.checkBox_w, "checkBox_w");
            this.checkBox_w.Name = "checkBox_w";
            this.checkBox_w.UseVisualStyleBackColor = true;
            this.checkBox_w.CheckedChanged += new System.EventHandler(this.checkBox_w_CheckedChanged);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // OpenDBForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.flowLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenDBForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OpenDBForm_FormClosed);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.container.ResumeLayout(false);
            this.nav_layer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.nav_dbFileChoice.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.nav_dbConfig.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label nav_title;
        private System.Windows.Forms.Panel container;
        private System.Windows.Forms.FlowLayoutPanel nav_layer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBox_tcn;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.TextBox textBox_dbFileName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButton_sql;
        private System.Windows.Forms.RadioButton radioButton_dbfile;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioButton_edSource;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton_readonly;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnCancle;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.FlowLayoutPanel nav_dbConfig;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.CheckBox checkBox_SaveInPlan;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.FlowLayoutPanel nav_dbFileChoice;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Button butTableSelect_cancle;
        private System.Windows.Forms.Button btnTableSelect_next;
        private System.Windows.Forms.Button btnTableSelect_prev;
        private System.Windows.Forms.CheckBox checkBox_cc;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Button btn_db_cancle;
        private System.Windows.Forms.Button btn_db_next;
        private System.Windows.Forms.Button btn_db_prev;
        private System.Windows.Forms.CheckBox checkBox_w;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_db_UserName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_db_Pwd;
        private System.Windows.Forms.ComboBox comboBox_dbName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TreeView treeView_tableSelect;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnGetDBNames;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox txtServerName;
    }
}
