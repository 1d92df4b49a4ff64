/*
 * Lays out the font tool: a settings group on the left and a 430x430 preview panel on the right.
 * It also connects the buttons, the anti-alias checkbox and the form's Shown event to their
 * handlers. The combo box has two items, so its index is either 0 (single-byte) or 1
 * (double-byte).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.UsbDev
{
    public partial class frmBPFont : Form
    {
        private System.ComponentModel.IContainer components = null;

        private GroupBox GroupBoxFontSelect;
        private ComboBox ComboBoxFontEncode;
        private Label LabelFontEncode;
        private CheckBox checkBox_AntiAlias;
        private TextBox EditCodePage;
        private Label LabelCodePage;
        private TextBox EditItalicWidth;
        private Label LabelItalicWidth;
        private TextBox EditFontHeight;
        private Label LabelFontHeight;
        private TextBox EditFontWidth;
        private Label LabelFontWidth;
        private TextBox EditPrinterFontName;
        private Label LabelPrinterFontName;
        private Button ButtonSelectFont;
        private PictureBox ImageSmaple;
        private TextBox EditWinFontSize;
        private Label LabelFontSize;
        private TextBox EditWinFontName;
        private Label LabelWindowsFontName;
        private Button ButtonSaveFont;
        private Button ButtonPreview;
        private Label label1;
        private TextBox EditChar;
        private Panel pnlpreview;


        private void InitializeComponent()
        {
            this.GroupBoxFontSelect = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.EditChar = new System.Windows.Forms.TextBox();
            this.ButtonPreview = new System.Windows.Forms.Button();
            this.checkBox_AntiAlias = new System.Windows.Forms.CheckBox();
            this.EditCodePage = new System.Windows.Forms.TextBox();
            this.LabelCodePage = new System.Windows.Forms.Label();
            this.EditItalicWidth = new System.Windows.Forms.TextBox();
            this.LabelItalicWidth = new System.Windows.Forms.Label();
            this.EditFontHeight = new System.Windows.Forms.TextBox();
            this.LabelFontHeight = new System.Windows.Forms.Label();
            this.EditFontWidth = new System.Windows.Forms.TextBox();
            this.LabelFontWidth = new System.Windows.Forms.Label();
            this.EditPrinterFontName = new System.Windows.Forms.TextBox();
            this.LabelPrinterFontName = new System.Windows.Forms.Label();
            this.ButtonSelectFont = new System.Windows.Forms.Button();
            this.ImageSmaple = new System.Windows.Forms.PictureBox();
            this.EditWinFontSize = new System.Windows.Forms.TextBox();
            this.LabelFontSize = new System.Windows.Forms.Label();
            this.EditWinFontName = new System.Windows.Forms.TextBox();
            this.LabelWindowsFontName = new System.Windows.Forms.Label();
            this.ComboBoxFontEncode = new System.Windows.Forms.ComboBox();
            this.LabelFontEncode = new System.Windows.Forms.Label();
            this.ButtonSaveFont = new System.Windows.Forms.Button();
            this.pnlpreview = new System.Windows.Forms.Panel();
            this.GroupBoxFontSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImageSmaple)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBoxFontSelect
            // 
            this.GroupBoxFontSelect.Controls.Add(this.label1);
            this.GroupBoxFontSelect.Controls.Add(this.ButtonSaveFont);
            this.GroupBoxFontSelect.Controls.Add(this.EditChar);
            this.GroupBoxFontSelect.Controls.Add(this.ButtonPreview);
            this.GroupBoxFontSelect.Controls.Add(this.checkBox_AntiAlias);
            this.GroupBoxFontSelect.Controls.Add(this.EditCodePage);
            this.GroupBoxFontSelect.Controls.Add(this.LabelCodePage);
            this.GroupBoxFontSelect.Controls.Add(this.EditItalicWidth);
            this.GroupBoxFontSelect.Controls.Add(this.LabelItalicWidth);
            this.GroupBoxFontSelect.Controls.Add(this.EditFontHeight);
            this.GroupBoxFontSelect.Controls.Add(this.LabelFontHeight);
            this.GroupBoxFontSelect.Controls.Add(this.EditFontWidth);
            this.GroupBoxFontSelect.Controls.Add(this.LabelFontWidth);
            this.GroupBoxFontSelect.Controls.Add(this.EditPrinterFontName);
            this.GroupBoxFontSelect.Controls.Add(this.LabelPrinterFontName);
            this.GroupBoxFontSelect.Controls.Add(this.ButtonSelectFont);
            this.GroupBoxFontSelect.Controls.Add(this.ImageSmaple);
            this.GroupBoxFontSelect.Controls.Add(this.EditWinFontSize);
            this.GroupBoxFontSelect.Controls.Add(this.LabelFontSize);
            this.GroupBoxFontSelect.Controls.Add(this.EditWinFontName);
            this.GroupBoxFontSelect.Controls.Add(this.LabelWindowsFontName);
            this.GroupBoxFontSelect.Controls.Add(this.ComboBoxFontEncode);
            this.GroupBoxFontSelect.Controls.Add(this.LabelFontEncode);
            this.GroupBoxFontSelect.Location = new System.Drawing.Point(13, 13);
            this.GroupBoxFontSelect.Name = "GroupBoxFontSelect";
            this.GroupBoxFontSelect.Size = new System.Drawing.Size(226, 425);
            this.GroupBoxFontSelect.TabIndex = 0;
            this.GroupBoxFontSelect.TabStop = false;
            this.GroupBoxFontSelect.Text = "字形选择";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 378);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 26;
            this.label1.Text = "预览字符";
            // 
            // EditChar
            // 
            this.EditChar.Location = new System.Drawing.Point(65, 373);
            this.EditChar.MaxLength = 1;
            this.EditChar.Name = "EditChar";
            this.EditChar.Size = new System.Drawing.Size(60, 21);
            this.EditChar.TabIndex = 25;
            // 
            // ButtonPreview
            // 
            this.ButtonPreview.Location = new System.Drawing.Point(131, 373);
            this.ButtonPreview.Name = "ButtonPreview";
            this.ButtonPreview.Size = new System.Drawing.Size(75, 23);
            this.ButtonPreview.TabIndex = 24;
            this.ButtonPreview.Text = "预览字形";
            this.ButtonPreview.UseVisualStyleBackColor = true;
            this.ButtonPreview.Click += new System.EventHandler(this.ButtonPreview_Click);
            // 
            // checkBox_AntiAlias
            // 
            this.checkBox_AntiAlias.AutoSize = true;
            this.checkBox_AntiAlias.Location = new System.Drawing.Point(9, 335);
            this.checkBox_AntiAlias.Name = "checkBox_AntiAlias";
            this.checkBox_AntiAlias.Size = new System.Drawing.Size(60, 16);
            this.checkBox_AntiAlias.TabIndex = 21;
            this.checkBox_AntiAlias.Text = "抗锯齿";
            this.checkBox_AntiAlias.UseVisualStyleBackColor = true;
            this.checkBox_AntiAlias.CheckedChanged += new System.EventHandler(this.checkBox_AntiAlias_CheckedChanged);
            // 
            // EditCodePage
            // 
            this.EditCodePage.Location = new System.Drawing.Point(108, 290);
            this.EditCodePage.Name = "EditCodePage";
            this.EditCodePage.Size = new System.Drawing.Size(98, 21);
            this.EditCodePage.TabIndex = 20;
            // 
            // LabelCodePage
            // 
            this.LabelCodePage.AutoSize = true;
            this.LabelCodePage.Location = new System.Drawing.Point(7, 293);
            this.LabelCodePage.Name = "LabelCodePage";
            this.LabelCodePage.Size = new System.Drawing.Size(41, 12);
            this.LabelCodePage.TabIndex = 19;
            this.LabelCodePage.Text = "字符集";
            // 
            // EditItalicWidth
            // 
            this.EditItalicWidth.Location = new System.Drawing.Point(108, 263);
            this.EditItalicWidth.Name = "EditItalicWidth";
            this.EditItalicWidth.Size = new System.Drawing.Size(98, 21);
            this.EditItalicWidth.TabIndex = 18;
            // 
            // LabelItalicWidth
            // 
            this.LabelItalicWidth.AutoSize = true;
            this.LabelItalicWidth.Location = new System.Drawing.Point(7, 266);
            this.LabelItalicWidth.Name = "LabelItalicWidth";
            this.LabelItalicWidth.Size = new System.Drawing.Size(65, 12);
            this.LabelItalicWidth.TabIndex = 17;
            this.LabelItalicWidth.Text = "斜体字宽度";
            // 
            // EditFontHeight
            // 
            this.EditFontHeight.Location = new System.Drawing.Point(108, 236);
            this.EditFontHeight.Name = "EditFontHeight";
            this.EditFontHeight.Size = new System.Drawing.Size(98, 21);
            this.EditFontHeight.TabIndex = 16;
            // 
            // LabelFontHeight
            // 
            this.LabelFontHeight.AutoSize = true;
            this.LabelFontHeight.Location = new System.Drawing.Point(7, 239);
            this.LabelFontHeight.Name = "LabelFontHeight";
            this.LabelFontHeight.Size = new System.Drawing.Size(53, 12);
            this.LabelFontHeight.TabIndex = 15;
            this.LabelFontHeight.Text = "字形高度";
            // 
            // EditFontWidth
            // 
            this.EditFontWidth.Location = new System.Drawing.Point(108, 209);
            this.EditFontWidth.Name = "EditFontWidth";
            this.EditFontWidth.Size = new System.Drawing.Size(98, 21);
            this.EditFontWidth.TabIndex = 14;
            // 
            // LabelFontWidth
            // 
            this.LabelFontWidth.AutoSize = true;
            this.LabelFontWidth.Location = new System.Drawing.Point(7, 212);
            this.LabelFontWidth.Name = "LabelFontWidth";
            this.LabelFontWidth.Size = new System.Drawing.Size(53, 12);
            this.LabelFontWidth.TabIndex = 13;
            this.LabelFontWidth.Text = "字形宽度";
            // 
            // EditPrinterFontName
            // 
            this.EditPrinterFontName.Location = new System.Drawing.Point(108, 182);
            this.EditPrinterFontName.Name = "EditPrinterFontName";
            this.EditPrinterFontName.Size = new System.Drawing.Size(98, 21);
            this.EditPrinterFontName.TabIndex = 12;
            // 
            // LabelPrinterFontName
            // 
            this.LabelPrinterFontName.AutoSize = true;
            this.LabelPrinterFontName.Location = new System.Drawing.Point(7, 185);
            this.LabelPrinterFontName.Name = "LabelPrinterFontName";
            this.LabelPrinterFontName.Size = new System.Drawing.Size(89, 12);
            this.LabelPrinterFontName.TabIndex = 11;
            this.LabelPrinterFontName.Text = "打印机字形名称";
            // 
            // ButtonSelectFont
            // 
            this.ButtonSelectFont.Location = new System.Drawing.Point(131, 98);
            this.ButtonSelectFont.Name = "ButtonSelectFont";
            this.ButtonSelectFont.Size = new System.Drawing.Size(75, 23);
            this.ButtonSelectFont.TabIndex = 9;
            this.ButtonSelectFont.Text = "选择字形";
            this.ButtonSelectFont.UseVisualStyleBackColor = true;
            this.ButtonSelectFont.Click += new System.EventHandler(this.ButtonSelectFont_Click);
            // 
            // ImageSmaple
            // 
            this.ImageSmaple.Location = new System.Drawing.Point(6, 98);
            this.ImageSmaple.Name = "ImageSmaple";
            this.ImageSmaple.Size = new System.Drawing.Size(117, 66);
            this.ImageSmaple.TabIndex = 8;
            this.ImageSmaple.TabStop = false;
            // 
            // EditWinFontSize
            // 
            this.EditWinFontSize.Location = new System.Drawing.Point(108, 71);
            this.EditWinFontSize.Name = "EditWinFontSize";
            this.EditWinFontSize.ReadOnly = true;
            this.EditWinFontSize.Size = new System.Drawing.Size(98, 21);
            this.EditWinFontSize.TabIndex = 7;
            // 
            // LabelFontSize
            // 
            this.LabelFontSize.AutoSize = true;
            this.LabelFontSize.Location = new System.Drawing.Point(7, 74);
            this.LabelFontSize.Name = "LabelFontSize";
            this.LabelFontSize.Size = new System.Drawing.Size(53, 12);
            this.LabelFontSize.TabIndex = 6;
            this.LabelFontSize.Text = "字形大小";
            // 
            // EditWinFontName
            // 
            this.EditWinFontName.Location = new System.Drawing.Point(108, 44);
            this.EditWinFontName.Name = "EditWinFontName";
            this.EditWinFontName.ReadOnly = true;
            this.EditWinFontName.Size = new System.Drawing.Size(98, 21);
            this.EditWinFontName.TabIndex = 5;
            // 
            // LabelWindowsFontName
            // 
            this.LabelWindowsFontName.AutoSize = true;
            this.LabelWindowsFontName.Location = new System.Drawing.Point(7, 47);
            this.LabelWindowsFontName.Name = "LabelWindowsFontName";
            this.LabelWindowsFontName.Size = new System.Drawing.Size(95, 12);
            this.LabelWindowsFontName.TabIndex = 4;
            this.LabelWindowsFontName.Text = "Windows字形名称";
            // 
            // ComboBoxFontEncode
            // 
            this.ComboBoxFontEncode.FormattingEnabled = true;
            this.ComboBoxFontEncode.Items.AddRange(new object[] {
            "英文",
            "中文"});
            this.ComboBoxFontEncode.Location = new System.Drawing.Point(108, 18);
            this.ComboBoxFontEncode.Name = "ComboBoxFontEncode";
            this.ComboBoxFontEncode.Size = new System.Drawing.Size(98, 20);
            this.ComboBoxFontEncode.TabIndex = 1;
            // 
            // LabelFontEncode
            // 
            this.LabelFontEncode.AutoSize = true;
            this.LabelFontEncode.Location = new System.Drawing.Point(7, 21);
            this.LabelFontEncode.Name = "LabelFontEncode";
            this.LabelFontEncode.Size = new System.Drawing.Size(53, 12);
            this.LabelFontEncode.TabIndex = 0;
            this.LabelFontEncode.Text = "字形编码";
            // 
            // ButtonSaveFont
            // 
            this.ButtonSaveFont.Location = new System.Drawing.Point(131, 331);
            this.ButtonSaveFont.Name = "ButtonSaveFont";
            this.ButtonSaveFont.Size = new System.Drawing.Size(75, 23);
            this.ButtonSaveFont.TabIndex = 3;
            this.ButtonSaveFont.Text = "保存字形";
            this.ButtonSaveFont.UseVisualStyleBackColor = true;
            this.ButtonSaveFont.Click += new System.EventHandler(this.ButtonSaveFont_Click);
            // 
            // pnlpreview
            // 
            this.pnlpreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlpreview.Location = new System.Drawing.Point(245, 12);
            this.pnlpreview.Name = "pnlpreview";
            this.pnlpreview.Size = new System.Drawing.Size(430, 430);
            this.pnlpreview.TabIndex = 31;
            // 
            // frmBPFont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 451);
            this.Controls.Add(this.pnlpreview);
            this.Controls.Add(this.GroupBoxFontSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmBPFont";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "点阵字工具";
            this.Load += new System.EventHandler(this.frmBPFont_Load);
            this.Shown += new System.EventHandler(this.frmBPFont_Shown);
            this.GroupBoxFontSelect.ResumeLayout(false);
            this.GroupBoxFontSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImageSmaple)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
