/*
 * Modal picker that lists the given kinds in a read-only drop-down and preselects the first. It
 * exposes the chosen kind through NewKind once the form closes, while OK and Cancel only set the
 * dialog result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public class ChangeTemplateFolderDialog : Form
    {
        private Label label1;
        private ComboBox cbbKindList;
        private Button buttonCancel;
        private Button buttonOK;

        private IContainer components = null;

        public string NewKind { get; private set; }

        public ChangeTemplateFolderDialog(List<string> kindList)
        {
            InitializeComponent();
            cbbKindList.Items.AddRange(kindList.ToArray());
            // Precondition: kindList must hold at least one item, otherwise selecting index 0
            // throws ArgumentOutOfRangeException.
            cbbKindList.SelectedIndex = 0;
        }

        private void ChangeTemplateFolderDialog_Load(object sender, EventArgs e)
        {
            
        }

        private void ChangeTemplateFolderDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, OK or Cancel alike, so callers must check DialogResult before
            // using NewKind.
            NewKind = cbbKindList.SelectedItem.ToString();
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
            this.label1 = new Label();
            this.cbbKindList = new ComboBox();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 15);
            this.label1.TabIndex = 24;
            this.label1.Text = "分类(&T):";
            this.label1.AccessibleName = "分类(&T):";
            // 
            // cbbKindList
            // 
            this.cbbKindList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbKindList.FormattingEnabled = true;
            this.cbbKindList.Location = new Point(115, 28);
            this.cbbKindList.Name = "cbbKindList";
            this.cbbKindList.Size = new Size(230, 23);
            this.cbbKindList.TabIndex = 23;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(320, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(80, 30);
            this.buttonCancel.TabIndex = 26;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.AccessibleName = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(225, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(80, 30);
            this.buttonOK.TabIndex = 25;
            this.buttonOK.Text = "确定";
            this.buttonOK.AccessibleName = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // ChangeTemplateFolderDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(417, 122);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbbKindList);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "ChangeTemplateFolderDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "切换分类";
            this.AccessibleName = "切换分类";
            this.FormClosed += new FormClosedEventHandler(this.ChangeTemplateFolderDialog_FormClosed);
            this.Load += new EventHandler(this.ChangeTemplateFolderDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
