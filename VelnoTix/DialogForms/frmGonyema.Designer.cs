using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    /// <summary>
    ///
    /// 工业码生成
    /// </summary>
    public partial class frmGonyema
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblorgname = new System.Windows.Forms.Label();
            this.txtorgname = new System.Windows.Forms.TextBox();
            this.cmbtemplates = new System.Windows.Forms.ComboBox();
            this.lbltemplate = new System.Windows.Forms.Label();
            this.lblprefix = new System.Windows.Forms.Label();
            this.btnrefresh = new System.Windows.Forms.Button();
            this.txtprefix = new System.Windows.Forms.TextBox();
            this.linkweburl = new System.Windows.Forms.LinkLabel();
            this.grbCol = new System.Windows.Forms.GroupBox();
            this.chklstCol = new System.Windows.Forms.CheckedListBox();
            this.lblproduct = new System.Windows.Forms.Label();
            this.cmbproduct = new System.Windows.Forms.ComboBox();
            this.grbrule = new System.Windows.Forms.GroupBox();
            this.radFixcontent = new System.Windows.Forms.RadioButton();
            this.radRandom = new System.Windows.Forms.RadioButton();
            this.radrefSn = new System.Windows.Forms.RadioButton();
            this.grbCol.SuspendLayout();
            this.grbrule.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "确定";
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(270, 406);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 24);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(349, 406);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblorgname
            // 
            this.lblorgname.AccessibleName = "头像文件夹:";
            this.lblorgname.AutoSize = true;
            this.lblorgname.Location = new System.Drawing.Point(22, 31);
            this.lblorgname.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblorgname.Name = "lblorgname";
            this.lblorgname.Size = new System.Drawing.Size(59, 12);
            this.lblorgname.TabIndex = 11;
            this.lblorgname.Text = "企业名称:";
            // 
            // txtorgname
            // 
            this.txtorgname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtorgname.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtorgname.Location = new System.Drawing.Point(86, 23);
            this.txtorgname.Margin = new System.Windows.Forms.Padding(2);
            this.txtorgname.Name = "txtorgname";
            this.txtorgname.Size = new System.Drawing.Size(196, 25);
            this.txtorgname.TabIndex = 12;
            // 
            // cmbtemplates
            // 
            this.cmbtemplates.BackColor = System.Drawing.SystemColors.Window;
            this.cmbtemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbtemplates.FormattingEnabled = true;
            this.cmbtemplates.Items.AddRange(new object[] {
            "无",
            "点“.”",
            "横“-”",
            "空格“ ”",
            "换行"});
            this.cmbtemplates.Location = new System.Drawing.Point(86, 109);
            this.cmbtemplates.Name = "cmbtemplates";
            this.cmbtemplates.Size = new System.Drawing.Size(128, 20);
            this.cmbtemplates.TabIndex = 6;
            this.cmbtemplates.SelectedValueChanged += new System.EventHandler(this.cmbtemplates_SelectedValueChanged);
            // 
            // lbltemplate
            // 
            this.lbltemplate.AccessibleName = "数据模板";
            this.lbltemplate.AutoSize = true;
            this.lbltemplate.Location = new System.Drawing.Point(22, 112);
            this.lbltemplate.Name = "lbltemplate";
            this.lbltemplate.Size = new System.Drawing.Size(59, 12);
            this.lbltemplate.TabIndex = 4;
            this.lbltemplate.Text = "数据模板:";
            // 
            // lblprefix
            // 
            this.lblprefix.AccessibleName = "输入姓名:";
            this.lblprefix.AutoSize = true;
            this.lblprefix.Location = new System.Drawing.Point(22, 65);
            this.lblprefix.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblprefix.Name = "lblprefix";
            this.lblprefix.Size = new System.Drawing.Size(59, 12);
            this.lblprefix.TabIndex = 17;
            this.lblprefix.Text = "企业节点:";
            // 
            // btnrefresh
            // 
            this.btnrefresh.AccessibleName = "选择文件(&S)";
            this.btnrefresh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnrefresh.Location = new System.Drawing.Point(341, 23);
            this.btnrefresh.Margin = new System.Windows.Forms.Padding(2);
            this.btnrefresh.Name = "btnrefresh";
            this.btnrefresh.Size = new System.Drawing.Size(90, 24);
            this.btnrefresh.TabIndex = 19;
            this.btnrefresh.Text = "更新";
            this.btnrefresh.UseVisualStyleBackColor = true;
            this.btnrefresh.Click += new System.EventHandler(this.btnrefresh_Click);
            // 
            // txtprefix
            // 
            this.txtprefix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtprefix.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtprefix.Location = new System.Drawing.Point(86, 57);
            this.txtprefix.Margin = new System.Windows.Forms.Padding(2);
            this.txtprefix.Name = "txtprefix";
            this.txtprefix.ReadOnly = true;
            this.txtprefix.Size = new System.Drawing.Size(196, 25);
            this.txtprefix.TabIndex = 20;
            // 
            // linkweburl
            // 
            this.linkweburl.AutoSize = true;
            this.linkweburl.Location = new System.Drawing.Point(317, 65);
            this.linkweburl.Name = "linkweburl";
            this.linkweburl.Size = new System.Drawing.Size(113, 12);
            this.linkweburl.TabIndex = 21;
            this.linkweburl.TabStop = true;
            this.linkweburl.Text = "如何注册企业节点？";
            this.linkweburl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkweburl_LinkClicked);
            // 
            // grbCol
            // 
            this.grbCol.AccessibleName = "选择属性";
            this.grbCol.Controls.Add(this.chklstCol);
            this.grbCol.Location = new System.Drawing.Point(20, 151);
            this.grbCol.Name = "grbCol";
            this.grbCol.Size = new System.Drawing.Size(194, 240);
            this.grbCol.TabIndex = 22;
            this.grbCol.TabStop = false;
            this.grbCol.Text = "选择属性";
            // 
            // chklstCol
            // 
            this.chklstCol.CheckOnClick = true;
            this.chklstCol.FormattingEnabled = true;
            this.chklstCol.Location = new System.Drawing.Point(6, 17);
            this.chklstCol.Name = "chklstCol";
            this.chklstCol.Size = new System.Drawing.Size(182, 212);
            this.chklstCol.TabIndex = 0;
            // 
            // lblproduct
            // 
            this.lblproduct.AccessibleName = "选择产品:";
            this.lblproduct.AutoSize = true;
            this.lblproduct.Location = new System.Drawing.Point(235, 112);
            this.lblproduct.Name = "lblproduct";
            this.lblproduct.Size = new System.Drawing.Size(59, 12);
            this.lblproduct.TabIndex = 23;
            this.lblproduct.Text = "选择产品:";
            // 
            // cmbproduct
            // 
            this.cmbproduct.BackColor = System.Drawing.SystemColors.Window;
            this.cmbproduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbproduct.FormattingEnabled = true;
            this.cmbproduct.Items.AddRange(new object[] {
            "无",
            "点“.”",
            "横“-”",
            "空格“ ”",
            "换行"});
            this.cmbproduct.Location = new System.Drawing.Point(300, 109);
            this.cmbproduct.Name = "cmbproduct";
            this.cmbproduct.Size = new System.Drawing.Size(128, 20);
            this.cmbproduct.TabIndex = 24;
            // 
            // grbrule
            // 
            this.grbrule.AccessibleName = "生码规则";
            this.grbrule.Controls.Add(this.radFixcontent);
            this.grbrule.Controls.Add(this.radRandom);
            this.grbrule.Controls.Add(this.radrefSn);
            this.grbrule.Location = new System.Drawing.Point(234, 151);
            this.grbrule.Name = "grbrule";
            this.grbrule.Size = new System.Drawing.Size(194, 240);
            this.grbrule.TabIndex = 25;
            this.grbrule.TabStop = false;
            this.grbrule.Text = "生码规则";
            // 
            // radFixcontent
            // 
            this.radFixcontent.AutoSize = true;
            this.radFixcontent.Location = new System.Drawing.Point(16, 113);
            this.radFixcontent.Name = "radFixcontent";
            this.radFixcontent.Size = new System.Drawing.Size(83, 16);
            this.radFixcontent.TabIndex = 4;
            this.radFixcontent.TabStop = true;
            this.radFixcontent.Text = "使用固定值";
            this.radFixcontent.UseVisualStyleBackColor = true;
            // 
            // radRandom
            // 
            this.radRandom.AutoSize = true;
            this.radRandom.Location = new System.Drawing.Point(16, 73);
            this.radRandom.Name = "radRandom";
            this.radRandom.Size = new System.Drawing.Size(83, 16);
            this.radRandom.TabIndex = 3;
            this.radRandom.TabStop = true;
            this.radRandom.Text = "使用随机数";
            this.radRandom.UseVisualStyleBackColor = true;
            // 
            // radrefSn
            // 
            this.radrefSn.AutoSize = true;
            this.radrefSn.Checked = true;
            this.radrefSn.Location = new System.Drawing.Point(16, 34);
            this.radrefSn.Name = "radrefSn";
            this.radrefSn.Size = new System.Drawing.Size(71, 16);
            this.radrefSn.TabIndex = 2;
            this.radrefSn.TabStop = true;
            this.radrefSn.Text = "关联编号";
            this.radrefSn.UseVisualStyleBackColor = true;
            // 
            // frmGonyema
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleName = "导入";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(440, 435);
            this.Controls.Add(this.grbrule);
            this.Controls.Add(this.cmbproduct);
            this.Controls.Add(this.lblproduct);
            this.Controls.Add(this.grbCol);
            this.Controls.Add(this.linkweburl);
            this.Controls.Add(this.txtprefix);
            this.Controls.Add(this.btnrefresh);
            this.Controls.Add(this.lbltemplate);
            this.Controls.Add(this.cmbtemplates);
            this.Controls.Add(this.lblprefix);
            this.Controls.Add(this.txtorgname);
            this.Controls.Add(this.lblorgname);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmGonyema";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "工业码";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNameDataForm_FormClosing);
            this.Load += new System.EventHandler(this.frmGonyema_Load);
            this.grbCol.ResumeLayout(false);
            this.grbrule.ResumeLayout(false);
            this.grbrule.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
