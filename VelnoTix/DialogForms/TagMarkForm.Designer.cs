namespace VelnoTix.DialogForms
{
    partial class TagMarkForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageListTagMark = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbbTagMarkList = new System.Windows.Forms.ComboBox();
            this.tpTagMark = new System.Windows.Forms.Panel();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.chkFillMode = new System.Windows.Forms.CheckBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.pcbRight = new System.Windows.Forms.PictureBox();
            this.pcbLeft = new System.Windows.Forms.PictureBox();
            this.listViewTagMark = new System.Windows.Forms.ListView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.tpTagMark.SuspendLayout();
            this.pnlPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListTagMark
            // 
            this.imageListTagMark.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTagMark.ImageSize = new System.Drawing.Size(90, 90);
            this.imageListTagMark.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.AccessibleName = "类型(&T):";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "类型(&T):";
            // 
            // label2
            // 
            this.label2.AccessibleName = "标志列表(&L):";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "标志列表(&L):";
            // 
            // cbbTagMarkList
            // 
            this.cbbTagMarkList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTagMarkList.FormattingEnabled = true;
            this.cbbTagMarkList.Location = new System.Drawing.Point(102, 8);
            this.cbbTagMarkList.Margin = new System.Windows.Forms.Padding(2);
            this.cbbTagMarkList.Name = "cbbTagMarkList";
            this.cbbTagMarkList.Size = new System.Drawing.Size(191, 20);
            this.cbbTagMarkList.TabIndex = 1;
            // 
            // tpTagMark
            // 
            this.tpTagMark.AccessibleName = "标识";
            this.tpTagMark.Controls.Add(this.cbbTagMarkList);
            this.tpTagMark.Location = new System.Drawing.Point(4, 22);
            this.tpTagMark.Margin = new System.Windows.Forms.Padding(2);
            this.tpTagMark.Name = "tpTagMark";
            this.tpTagMark.Padding = new System.Windows.Forms.Padding(2);
            this.tpTagMark.Size = new System.Drawing.Size(565, 437);
            this.tpTagMark.TabIndex = 0;
            // 
            // pnlPage
            // 
            this.pnlPage.BackColor = System.Drawing.SystemColors.Window;
            this.pnlPage.Controls.Add(this.chkFillMode);
            this.pnlPage.Controls.Add(this.panelButtons);
            this.pnlPage.Controls.Add(this.pcbRight);
            this.pnlPage.Controls.Add(this.pcbLeft);
            this.pnlPage.Controls.Add(this.listViewTagMark);
            this.pnlPage.Location = new System.Drawing.Point(1, 1);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(589, 471);
            this.pnlPage.TabIndex = 2;
            // 
            // chkFillMode
            // 
            this.chkFillMode.AutoSize = true;
            this.chkFillMode.Location = new System.Drawing.Point(8, 433);
            this.chkFillMode.Name = "chkFillMode";
            this.chkFillMode.Size = new System.Drawing.Size(72, 16);
            this.chkFillMode.TabIndex = 14;
            this.chkFillMode.Text = "空心填充";
            this.chkFillMode.UseVisualStyleBackColor = true;
            // 
            // panelButtons
            // 
            this.panelButtons.Location = new System.Drawing.Point(8, 13);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(531, 29);
            this.panelButtons.TabIndex = 10;
            // 
            // pcbRight
            // 
            this.pcbRight.Image = global::VelnoTix.Properties.Resources._20x20_前进;
            this.pcbRight.Location = new System.Drawing.Point(564, 18);
            this.pcbRight.Name = "pcbRight";
            this.pcbRight.Size = new System.Drawing.Size(20, 20);
            this.pcbRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbRight.TabIndex = 9;
            this.pcbRight.TabStop = false;
            this.pcbRight.Click += new System.EventHandler(this.pcbRight_Click);
            this.pcbRight.MouseEnter += new System.EventHandler(this.pcbLeft_MouseEnter);
            this.pcbRight.MouseLeave += new System.EventHandler(this.pcbLeft_MouseLeave);
            // 
            // pcbLeft
            // 
            this.pcbLeft.Image = global::VelnoTix.Properties.Resources._20x20_后退;
            this.pcbLeft.Location = new System.Drawing.Point(540, 18);
            this.pcbLeft.Name = "pcbLeft";
            this.pcbLeft.Size = new System.Drawing.Size(20, 20);
            this.pcbLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbLeft.TabIndex = 8;
            this.pcbLeft.TabStop = false;
            this.pcbLeft.Click += new System.EventHandler(this.pcbLeft_Click);
            this.pcbLeft.MouseEnter += new System.EventHandler(this.pcbLeft_MouseEnter);
            this.pcbLeft.MouseLeave += new System.EventHandler(this.pcbLeft_MouseLeave);
            // 
            // listViewTagMark
            // 
            this.listViewTagMark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewTagMark.HideSelection = false;
            this.listViewTagMark.LargeImageList = this.imageListTagMark;
            this.listViewTagMark.Location = new System.Drawing.Point(7, 47);
            this.listViewTagMark.Margin = new System.Windows.Forms.Padding(2);
            this.listViewTagMark.MultiSelect = false;
            this.listViewTagMark.Name = "listViewTagMark";
            this.listViewTagMark.Size = new System.Drawing.Size(574, 380);
            this.listViewTagMark.TabIndex = 4;
            this.listViewTagMark.UseCompatibleStateImageBehavior = false;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleName = "完成";
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(514, 477);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(68, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "完成";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.AccessibleName = "插入(&I)";
            this.btnInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInsert.Location = new System.Drawing.Point(442, 477);
            this.btnInsert.Margin = new System.Windows.Forms.Padding(2);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(68, 24);
            this.btnInsert.TabIndex = 3;
            this.btnInsert.Text = "插入(&I)";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // TagMarkForm
            // 
            this.AccessibleName = "标识";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 512);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.tpTagMark);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(367, 406);
            this.Name = "TagMarkForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "标识";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TagMarkForm_FormClosing);
            this.Load += new System.EventHandler(this.TagMarkForm_Load);
            this.tpTagMark.ResumeLayout(false);
            this.pnlPage.ResumeLayout(false);
            this.pnlPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageListTagMark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel tpTagMark;
        private System.Windows.Forms.ComboBox cbbTagMarkList;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.ListView listViewTagMark;
        private System.Windows.Forms.PictureBox pcbRight;
        private System.Windows.Forms.PictureBox pcbLeft;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.CheckBox chkFillMode;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnInsert;
    }
}
