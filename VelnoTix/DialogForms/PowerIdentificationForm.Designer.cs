namespace VelnoTix.DialogForms
{
    partial class PowerIdentificationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerIdentificationForm));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grbcolor = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbBlack = new System.Windows.Forms.ToolStripButton();
            this.tsbRed = new System.Windows.Forms.ToolStripButton();
            this.tsbBlue = new System.Windows.Forms.ToolStripButton();
            this.tsbWhite = new System.Windows.Forms.ToolStripButton();
            this.tsbGreen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbExchange = new System.Windows.Forms.ToolStripButton();
            this.btntype3 = new Vellevia.Forms.FlatButton();
            this.btntype2 = new Vellevia.Forms.FlatButton();
            this.btntype1 = new Vellevia.Forms.FlatButton();
            this.listBox_item = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlOK = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.grbcolor.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlOK.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel5);
            this.flowLayoutPanel1.Controls.Add(this.pnlOK);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Window;
            this.panel4.Controls.Add(this.grbcolor);
            this.panel4.Controls.Add(this.btntype3);
            this.panel4.Controls.Add(this.btntype2);
            this.panel4.Controls.Add(this.btntype1);
            this.panel4.Controls.Add(this.listBox_item);
            this.panel4.Controls.Add(this.panel1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // grbcolor
            // 
            this.grbcolor.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.grbcolor, "grbcolor");
            this.grbcolor.Name = "grbcolor";
            this.grbcolor.TabStop = false;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBlack,
            this.tsbRed,
            this.tsbBlue,
            this.tsbWhite,
            this.tsbGreen,
            this.toolStripSeparator1,
            this.tsbImage,
            this.toolStripSeparator2,
            this.tsbDelete,
            this.tsbExchange});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbBlack
            // 
            this.tsbBlack.CheckOnClick = true;
            this.tsbBlack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbBlack, "tsbBlack");
            this.tsbBlack.Name = "tsbBlack";
            this.tsbBlack.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbRed
            // 
            this.tsbRed.CheckOnClick = true;
            this.tsbRed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbRed, "tsbRed");
            this.tsbRed.Name = "tsbRed";
            this.tsbRed.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbBlue
            // 
            this.tsbBlue.CheckOnClick = true;
            this.tsbBlue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbBlue, "tsbBlue");
            this.tsbBlue.Name = "tsbBlue";
            this.tsbBlue.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbWhite
            // 
            this.tsbWhite.CheckOnClick = true;
            this.tsbWhite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbWhite, "tsbWhite");
            this.tsbWhite.Name = "tsbWhite";
            this.tsbWhite.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbGreen
            // 
            this.tsbGreen.CheckOnClick = true;
            this.tsbGreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbGreen, "tsbGreen");
            this.tsbGreen.Name = "tsbGreen";
            this.tsbGreen.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbImage
            // 
            this.tsbImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbImage, "tsbImage");
            this.tsbImage.Name = "tsbImage";
            this.tsbImage.Click += new System.EventHandler(this.tsbImage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDelete, "tsbDelete");
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbExchange
            // 
            this.tsbExchange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbExchange, "tsbExchange");
            this.tsbExchange.Name = "tsbExchange";
            this.tsbExchange.Click += new System.EventHandler(this.tsbExchange_Click);
            // 
            // btntype3
            // 
            this.btntype3.BackColor = System.Drawing.Color.LightGray;
            this.btntype3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btntype3, "btntype3");
            this.btntype3.Name = "btntype3";
            this.btntype3.Tag = "2";
            this.btntype3.UseVisualStyleBackColor = false;
            this.btntype3.Click += new System.EventHandler(this.btntype_click);
            // 
            // btntype2
            // 
            this.btntype2.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btntype2, "btntype2");
            this.btntype2.Name = "btntype2";
            this.btntype2.Tag = "1";
            this.btntype2.UseVisualStyleBackColor = false;
            this.btntype2.Click += new System.EventHandler(this.btntype_click);
            // 
            // btntype1
            // 
            resources.ApplyResources(this.btntype1, "btntype1");
            this.btntype1.Name = "btntype1";
            this.btntype1.Tag = "0";
            this.btntype1.UseVisualStyleBackColor = true;
            this.btntype1.Click += new System.EventHandler(this.btntype_click);
            // 
            // listBox_item
            // 
            this.listBox_item.FormattingEnabled = true;
            resources.ApplyResources(this.listBox_item, "listBox_item");
            this.listBox_item.Name = "listBox_item";
            this.listBox_item.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_item.Click += new System.EventHandler(this.listBox_item_Click);
            this.listBox_item.SelectedIndexChanged += new System.EventHandler(this.listBox_item_SelectedIndexChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // pnlOK
            // 
            this.pnlOK.Controls.Add(this.btnCancel);
            this.pnlOK.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlOK, "pnlOK");
            this.pnlOK.Name = "pnlOK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // PowerIdentificationForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.flowLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PowerIdentificationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PowerIdentificationForm_FormClosed);
            this.Load += new System.EventHandler(this.PowerIdentificationForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.grbcolor.ResumeLayout(false);
            this.grbcolor.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlOK.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ListBox listBox_item;
        private System.Windows.Forms.Panel pnlOK;
        private Vellevia.Forms.FlatButton btntype1;
        private Vellevia.Forms.FlatButton btntype3;
        private Vellevia.Forms.FlatButton btntype2;
        private System.Windows.Forms.GroupBox grbcolor;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbBlack;
        private System.Windows.Forms.ToolStripButton tsbRed;
        private System.Windows.Forms.ToolStripButton tsbBlue;
        private System.Windows.Forms.ToolStripButton tsbWhite;
        private System.Windows.Forms.ToolStripButton tsbGreen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbExchange;
        private System.Windows.Forms.Panel panel1;
    }
}
