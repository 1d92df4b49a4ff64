using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.Forms;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore;
using Vellevia.UsbDev;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;
using RadioButton = Vellevia.Forms.LansaVioUI.RadioButton;

namespace VelnoTix.LansaVio
{
    public class CreateQuavitixDIY : FrmBase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateQuavitixDIY));
            this.labPaperType = new System.Windows.Forms.Label();
            this.labName = new System.Windows.Forms.Label();
            this.labMargins = new System.Windows.Forms.Label();
            this.labWidth = new System.Windows.Forms.Label();
            this.labHeight = new System.Windows.Forms.Label();
            this.labDirection = new System.Windows.Forms.Label();
            this.palPrintExample = new System.Windows.Forms.Panel();
            this.btnBackGround = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelWidth = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lableHeight = new Vellevia.Forms.LansaVioUI.LableRotate();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.labPrintExample = new System.Windows.Forms.Label();
            this.labWidthMM = new System.Windows.Forms.Label();
            this.labHeightMM = new System.Windows.Forms.Label();
            this.palTop = new System.Windows.Forms.Label();
            this.labelBottom = new System.Windows.Forms.Label();
            this.labelRight = new System.Windows.Forms.Label();
            this.labelLeft = new System.Windows.Forms.Label();
            this.labelMarginsMM = new System.Windows.Forms.Label();
            this.labelGap = new System.Windows.Forms.Label();
            this.labelGapMM = new System.Windows.Forms.Label();
            this.labelBlackLengthMM = new System.Windows.Forms.Label();
            this.labelBlackLength = new System.Windows.Forms.Label();
            this.numBlackLength = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numGap = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numMarginsRight = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numMarginsLeft = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numMarginsBottom = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numMarginsTop = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.textName = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.comboxPaperType = new Vellevia.Forms.LansaVioUI.Combox();
            this.btnAdd = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.btnClose = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.radioDicX180 = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.radioDicY180 = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.radioDicY = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.radioDicX = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.numHeight = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numWidth = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.labelTop = new System.Windows.Forms.Label();
            this.openBackgroundImageFile = new System.Windows.Forms.OpenFileDialog();
            this.labPaperType1 = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboxShare = new Vellevia.Forms.LansaVioUI.Combox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labClose = new System.Windows.Forms.Label();
            this.palDeviceExample = new System.Windows.Forms.Panel();
            this.palPrintExample.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labPaperType
            // 
            this.labPaperType.AutoSize = true;
            this.labPaperType.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPaperType.ForeColor = System.Drawing.Color.Black;
            this.labPaperType.Location = new System.Drawing.Point(32, 98);
            this.labPaperType.Name = "labPaperType";
            this.labPaperType.Size = new System.Drawing.Size(76, 17);
            this.labPaperType.TabIndex = 1;
            this.labPaperType.Text = "走纸类型:";
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labName.ForeColor = System.Drawing.Color.Black;
            this.labName.Location = new System.Drawing.Point(32, 146);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(44, 17);
            this.labName.TabIndex = 2;
            this.labName.Text = "名称:";
            // 
            // labMargins
            // 
            this.labMargins.AutoSize = true;
            this.labMargins.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labMargins.ForeColor = System.Drawing.Color.Black;
            this.labMargins.Location = new System.Drawing.Point(33, 16);
            this.labMargins.Name = "labMargins";
            this.labMargins.Size = new System.Drawing.Size(60, 17);
            this.labMargins.TabIndex = 3;
            this.labMargins.Text = "页边距:";
            this.labMargins.Visible = false;
            // 
            // labWidth
            // 
            this.labWidth.AutoSize = true;
            this.labWidth.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labWidth.ForeColor = System.Drawing.Color.Black;
            this.labWidth.Location = new System.Drawing.Point(32, 263);
            this.labWidth.Name = "labWidth";
            this.labWidth.Size = new System.Drawing.Size(44, 17);
            this.labWidth.TabIndex = 4;
            this.labWidth.Text = "宽度:";
            // 
            // labHeight
            // 
            this.labHeight.AutoSize = true;
            this.labHeight.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeight.ForeColor = System.Drawing.Color.Black;
            this.labHeight.Location = new System.Drawing.Point(32, 320);
            this.labHeight.Name = "labHeight";
            this.labHeight.Size = new System.Drawing.Size(44, 17);
            this.labHeight.TabIndex = 5;
            this.labHeight.Text = "高度:";
            // 
            // labDirection
            // 
            this.labDirection.AutoSize = true;
            this.labDirection.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDirection.ForeColor = System.Drawing.Color.Black;
            this.labDirection.Location = new System.Drawing.Point(32, 432);
            this.labDirection.Name = "labDirection";
            this.labDirection.Size = new System.Drawing.Size(44, 17);
            this.labDirection.TabIndex = 6;
            this.labDirection.Text = "方向:";
            // 
            // palPrintExample
            // 
            this.palPrintExample.BackColor = System.Drawing.Color.WhiteSmoke;
            this.palPrintExample.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.palPrintExample.Controls.Add(this.btnBackGround);
            this.palPrintExample.Controls.Add(this.panel1);
            this.palPrintExample.Location = new System.Drawing.Point(569, 70);
            this.palPrintExample.Name = "palPrintExample";
            this.palPrintExample.Size = new System.Drawing.Size(495, 539);
            this.palPrintExample.TabIndex = 15;
            // 
            // btnBackGround
            // 
            this.btnBackGround.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnBackGround.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBackGround.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnBackGround.BtnFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBackGround.BtnForeColor = System.Drawing.Color.White;
            this.btnBackGround.BtnText = "设置背景";
            this.btnBackGround.ConerRadius = 5;
            this.btnBackGround.EnabledMouseEffect = false;
            this.btnBackGround.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnBackGround.IsChecked = false;
            this.btnBackGround.IsRadius = true;
            this.btnBackGround.IsShowRect = true;
            this.btnBackGround.IsShowTips = false;
            this.btnBackGround.Location = new System.Drawing.Point(184, 499);
            this.btnBackGround.Name = "btnBackGround";
            this.btnBackGround.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnBackGround.RectWidth = 1;
            this.btnBackGround.Size = new System.Drawing.Size(147, 29);
            this.btnBackGround.TabIndex = 19;
            this.btnBackGround.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnBackGround.TipsText = "";
            this.btnBackGround.BtnClick += new System.EventHandler(this.btnBackGround_BtnClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelWidth);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lableHeight);
            this.panel1.Controls.Add(this.pictureBox);
            this.panel1.Font = new System.Drawing.Font("宋体", 9F);
            this.panel1.Location = new System.Drawing.Point(34, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(433, 459);
            this.panel1.TabIndex = 0;
            // 
            // labelWidth
            // 
            this.labelWidth.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.labelWidth.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelWidth.Location = new System.Drawing.Point(147, 409);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(120, 23);
            this.labelWidth.TabIndex = 13;
            this.labelWidth.Text = "1";
            this.labelWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label4.Image = global::VelnoTix.Properties.Resources.ktDIYRight;
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Location = new System.Drawing.Point(282, 407);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 27);
            this.label4.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label3.Image = global::VelnoTix.Properties.Resources.ktDIYLeft;
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(14, 407);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 27);
            this.label3.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.label2.Image = global::VelnoTix.Properties.Resources.ktDIYBottom;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2.Location = new System.Drawing.Point(395, 250);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 151);
            this.label2.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.label1.Image = global::VelnoTix.Properties.Resources.ktDIYTop;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Location = new System.Drawing.Point(395, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 144);
            this.label1.TabIndex = 9;
            // 
            // lableHeight
            // 
            this.lableHeight.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.lableHeight.BtnFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lableHeight.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lableHeight.Location = new System.Drawing.Point(391, 171);
            this.lableHeight.Name = "lableHeight";
            this.lableHeight.Size = new System.Drawing.Size(24, 83);
            this.lableHeight.TabIndex = 8;
            this.lableHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lableHeight.TextContent = "789789";
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pictureBox.Location = new System.Drawing.Point(16, 11);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(373, 393);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 7;
            this.pictureBox.TabStop = false;
            // 
            // labPrintExample
            // 
            this.labPrintExample.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPrintExample.Location = new System.Drawing.Point(569, 620);
            this.labPrintExample.Name = "labPrintExample";
            this.labPrintExample.Size = new System.Drawing.Size(495, 23);
            this.labPrintExample.TabIndex = 16;
            this.labPrintExample.Text = "标签规格:";
            this.labPrintExample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labWidthMM
            // 
            this.labWidthMM.AutoSize = true;
            this.labWidthMM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labWidthMM.ForeColor = System.Drawing.Color.DarkGray;
            this.labWidthMM.Location = new System.Drawing.Point(375, 266);
            this.labWidthMM.Name = "labWidthMM";
            this.labWidthMM.Size = new System.Drawing.Size(92, 15);
            this.labWidthMM.TabIndex = 19;
            this.labWidthMM.Text = "（10-100）mm";
            // 
            // labHeightMM
            // 
            this.labHeightMM.AutoSize = true;
            this.labHeightMM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeightMM.ForeColor = System.Drawing.Color.DarkGray;
            this.labHeightMM.Location = new System.Drawing.Point(376, 322);
            this.labHeightMM.Name = "labHeightMM";
            this.labHeightMM.Size = new System.Drawing.Size(92, 15);
            this.labHeightMM.TabIndex = 20;
            this.labHeightMM.Text = "（10-200）mm";
            // 
            // palTop
            // 
            this.palTop.AutoSize = true;
            this.palTop.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.palTop.ForeColor = System.Drawing.Color.DarkGray;
            this.palTop.Location = new System.Drawing.Point(142, 42);
            this.palTop.Name = "palTop";
            this.palTop.Size = new System.Drawing.Size(19, 15);
            this.palTop.TabIndex = 24;
            this.palTop.Text = "上";
            this.palTop.Visible = false;
            // 
            // labelBottom
            // 
            this.labelBottom.AutoSize = true;
            this.labelBottom.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelBottom.ForeColor = System.Drawing.Color.DarkGray;
            this.labelBottom.Location = new System.Drawing.Point(232, 42);
            this.labelBottom.Name = "labelBottom";
            this.labelBottom.Size = new System.Drawing.Size(19, 15);
            this.labelBottom.TabIndex = 26;
            this.labelBottom.Text = "下";
            this.labelBottom.Visible = false;
            // 
            // labelRight
            // 
            this.labelRight.AutoSize = true;
            this.labelRight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRight.ForeColor = System.Drawing.Color.DarkGray;
            this.labelRight.Location = new System.Drawing.Point(411, 42);
            this.labelRight.Name = "labelRight";
            this.labelRight.Size = new System.Drawing.Size(19, 15);
            this.labelRight.TabIndex = 30;
            this.labelRight.Text = "右";
            this.labelRight.Visible = false;
            // 
            // labelLeft
            // 
            this.labelLeft.AutoSize = true;
            this.labelLeft.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelLeft.ForeColor = System.Drawing.Color.DarkGray;
            this.labelLeft.Location = new System.Drawing.Point(321, 42);
            this.labelLeft.Name = "labelLeft";
            this.labelLeft.Size = new System.Drawing.Size(19, 15);
            this.labelLeft.TabIndex = 28;
            this.labelLeft.Text = "左";
            this.labelLeft.Visible = false;
            // 
            // labelMarginsMM
            // 
            this.labelMarginsMM.AutoSize = true;
            this.labelMarginsMM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMarginsMM.ForeColor = System.Drawing.Color.DarkGray;
            this.labelMarginsMM.Location = new System.Drawing.Point(466, 16);
            this.labelMarginsMM.Name = "labelMarginsMM";
            this.labelMarginsMM.Size = new System.Drawing.Size(78, 15);
            this.labelMarginsMM.TabIndex = 31;
            this.labelMarginsMM.Text = "（1-20）mm";
            this.labelMarginsMM.Visible = false;
            // 
            // labelGap
            // 
            this.labelGap.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelGap.ForeColor = System.Drawing.Color.Black;
            this.labelGap.Location = new System.Drawing.Point(32, 363);
            this.labelGap.Name = "labelGap";
            this.labelGap.Size = new System.Drawing.Size(85, 44);
            this.labelGap.TabIndex = 32;
            this.labelGap.Text = "间隙:";
            this.labelGap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGapMM
            // 
            this.labelGapMM.AutoSize = true;
            this.labelGapMM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelGapMM.ForeColor = System.Drawing.Color.DarkGray;
            this.labelGapMM.Location = new System.Drawing.Point(201, 379);
            this.labelGapMM.Name = "labelGapMM";
            this.labelGapMM.Size = new System.Drawing.Size(78, 15);
            this.labelGapMM.TabIndex = 34;
            this.labelGapMM.Text = "（1-10）mm";
            // 
            // labelBlackLengthMM
            // 
            this.labelBlackLengthMM.AutoSize = true;
            this.labelBlackLengthMM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelBlackLengthMM.ForeColor = System.Drawing.Color.DarkGray;
            this.labelBlackLengthMM.Location = new System.Drawing.Point(491, 358);
            this.labelBlackLengthMM.Name = "labelBlackLengthMM";
            this.labelBlackLengthMM.Size = new System.Drawing.Size(92, 15);
            this.labelBlackLengthMM.TabIndex = 37;
            this.labelBlackLengthMM.Text = "（10-100）mm";
            // 
            // labelBlackLength
            // 
            this.labelBlackLength.AutoSize = true;
            this.labelBlackLength.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelBlackLength.ForeColor = System.Drawing.Color.Black;
            this.labelBlackLength.Location = new System.Drawing.Point(323, 379);
            this.labelBlackLength.Name = "labelBlackLength";
            this.labelBlackLength.Size = new System.Drawing.Size(76, 17);
            this.labelBlackLength.TabIndex = 35;
            this.labelBlackLength.Text = "黑标长度:";
            // 
            // numBlackLength
            // 
            this.numBlackLength.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numBlackLength.BackColorText = System.Drawing.Color.WhiteSmoke;
            this.numBlackLength.ForeColor = System.Drawing.Color.Black;
            this.numBlackLength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBlackLength.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumAndZimu;
            this.numBlackLength.IsNumCanInput = true;
            this.numBlackLength.Location = new System.Drawing.Point(414, 351);
            this.numBlackLength.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numBlackLength.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numBlackLength.Name = "numBlackLength";
            this.numBlackLength.Num = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numBlackLength.Padding = new System.Windows.Forms.Padding(2);
            this.numBlackLength.Size = new System.Drawing.Size(70, 31);
            this.numBlackLength.TabIndex = 36;
            // 
            // numGap
            // 
            this.numGap.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numGap.BackColorText = System.Drawing.Color.WhiteSmoke;
            this.numGap.ForeColor = System.Drawing.Color.Black;
            this.numGap.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGap.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumAndZimu;
            this.numGap.IsNumCanInput = true;
            this.numGap.Location = new System.Drawing.Point(123, 371);
            this.numGap.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numGap.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGap.Name = "numGap";
            this.numGap.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGap.Padding = new System.Windows.Forms.Padding(2);
            this.numGap.Size = new System.Drawing.Size(70, 31);
            this.numGap.TabIndex = 33;
            // 
            // numMarginsRight
            // 
            this.numMarginsRight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numMarginsRight.BackColorText = System.Drawing.Color.WhiteSmoke;
            this.numMarginsRight.ForeColor = System.Drawing.Color.Black;
            this.numMarginsRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsRight.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumAndZimu;
            this.numMarginsRight.IsNumCanInput = true;
            this.numMarginsRight.Location = new System.Drawing.Point(392, 8);
            this.numMarginsRight.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numMarginsRight.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsRight.Name = "numMarginsRight";
            this.numMarginsRight.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsRight.Padding = new System.Windows.Forms.Padding(2);
            this.numMarginsRight.Size = new System.Drawing.Size(70, 31);
            this.numMarginsRight.TabIndex = 29;
            this.numMarginsRight.Visible = false;
            // 
            // numMarginsLeft
            // 
            this.numMarginsLeft.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numMarginsLeft.BackColorText = System.Drawing.Color.WhiteSmoke;
            this.numMarginsLeft.ForeColor = System.Drawing.Color.Black;
            this.numMarginsLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsLeft.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumAndZimu;
            this.numMarginsLeft.IsNumCanInput = true;
            this.numMarginsLeft.Location = new System.Drawing.Point(302, 8);
            this.numMarginsLeft.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numMarginsLeft.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsLeft.Name = "numMarginsLeft";
            this.numMarginsLeft.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsLeft.Padding = new System.Windows.Forms.Padding(2);
            this.numMarginsLeft.Size = new System.Drawing.Size(70, 31);
            this.numMarginsLeft.TabIndex = 27;
            this.numMarginsLeft.Visible = false;
            // 
            // numMarginsBottom
            // 
            this.numMarginsBottom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numMarginsBottom.BackColorText = System.Drawing.Color.WhiteSmoke;
            this.numMarginsBottom.ForeColor = System.Drawing.Color.Black;
            this.numMarginsBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsBottom.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumAndZimu;
            this.numMarginsBottom.IsNumCanInput = true;
            this.numMarginsBottom.Location = new System.Drawing.Point(213, 8);
            this.numMarginsBottom.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numMarginsBottom.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsBottom.Name = "numMarginsBottom";
            this.numMarginsBottom.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsBottom.Padding = new System.Windows.Forms.Padding(2);
            this.numMarginsBottom.Size = new System.Drawing.Size(70, 31);
            this.numMarginsBottom.TabIndex = 25;
            this.numMarginsBottom.Visible = false;
            // 
            // numMarginsTop
            // 
            this.numMarginsTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numMarginsTop.BackColorText = System.Drawing.Color.WhiteSmoke;
            this.numMarginsTop.ForeColor = System.Drawing.Color.Black;
            this.numMarginsTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsTop.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumAndZimu;
            this.numMarginsTop.IsNumCanInput = true;
            this.numMarginsTop.Location = new System.Drawing.Point(123, 8);
            this.numMarginsTop.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numMarginsTop.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsTop.Name = "numMarginsTop";
            this.numMarginsTop.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginsTop.Padding = new System.Windows.Forms.Padding(2);
            this.numMarginsTop.Size = new System.Drawing.Size(70, 31);
            this.numMarginsTop.TabIndex = 23;
            this.numMarginsTop.Visible = false;
            // 
            // textName
            // 
            this.textName.BackColor = System.Drawing.Color.White;
            this.textName.ConerRadius = 5;
            this.textName.DecLength = 2;
            this.textName.FillColor = System.Drawing.Color.Empty;
            this.textName.FocusBorderColor = System.Drawing.Color.Gray;
            this.textName.Font1 = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textName.InputText = "";
            this.textName.InputType = Vellevia.Forms.LansaVioUI.TextInputType.OnlyZimu;
            this.textName.IsFocusColor = true;
            this.textName.IsRadius = true;
            this.textName.IsShowRect = true;
            this.textName.IsShowSearchBtn = false;
            this.textName.Location = new System.Drawing.Point(291, 127);
            this.textName.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textName.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.textName.Name = "textName";
            this.textName.PasswordChar = '\0';
            this.textName.PromptColor = System.Drawing.Color.Gray;
            this.textName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textName.PromptText = "";
            this.textName.RectColor = System.Drawing.Color.Gainsboro;
            this.textName.RectWidth = 1;
            this.textName.RegexPattern = "";
            this.textName.Size = new System.Drawing.Size(249, 31);
            this.textName.TabIndex = 22;
            this.textName.Visible = false;
            // 
            // comboxPaperType
            // 
            this.comboxPaperType.BackColor = System.Drawing.Color.Transparent;
            this.comboxPaperType.BackColorDIY = System.Drawing.Color.White;
            this.comboxPaperType.BackColorExt = System.Drawing.Color.White;
            this.comboxPaperType.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxPaperType.ConerRadius = 5;
            this.comboxPaperType.DropPanelHeight = -1;
            this.comboxPaperType.FillColor = System.Drawing.Color.White;
            this.comboxPaperType.IsFontStyle = false;
            this.comboxPaperType.IsRadius = true;
            this.comboxPaperType.IsShowRect = true;
            this.comboxPaperType.ItemWidth = 70;
            this.comboxPaperType.Location = new System.Drawing.Point(291, 56);
            this.comboxPaperType.Name = "comboxPaperType";
            this.comboxPaperType.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxPaperType.RectWidth = 1;
            this.comboxPaperType.SelectedIndex = -1;
            this.comboxPaperType.SelectedValue = "";
            this.comboxPaperType.Size = new System.Drawing.Size(249, 31);
            this.comboxPaperType.Source = null;
            this.comboxPaperType.TabIndex = 21;
            this.comboxPaperType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxPaperType.TextValue = null;
            this.comboxPaperType.TriangleColor = System.Drawing.Color.Black;
            this.comboxPaperType.Visible = false;
            this.comboxPaperType.SelectedChangedEvent += new System.EventHandler(this.comboxPaperType_SelectedChangedEvent);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAdd.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAdd.BtnFont = new System.Drawing.Font("Arial", 13F);
            this.btnAdd.BtnForeColor = System.Drawing.Color.White;
            this.btnAdd.BtnText = "确定";
            this.btnAdd.ConerRadius = 5;
            this.btnAdd.EnabledMouseEffect = false;
            this.btnAdd.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnAdd.IsChecked = false;
            this.btnAdd.IsRadius = true;
            this.btnAdd.IsShowRect = true;
            this.btnAdd.IsShowTips = false;
            this.btnAdd.Location = new System.Drawing.Point(578, 680);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnAdd.RectWidth = 1;
            this.btnAdd.Size = new System.Drawing.Size(200, 45);
            this.btnAdd.TabIndex = 18;
            this.btnAdd.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnAdd.TipsText = "";
            this.btnAdd.BtnClick += new System.EventHandler(this.btnAdd_BtnClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.BtnBackColor = System.Drawing.Color.White;
            this.btnClose.BtnFont = new System.Drawing.Font("Arial", 13F);
            this.btnClose.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnClose.BtnText = "取消";
            this.btnClose.ConerRadius = 5;
            this.btnClose.EnabledMouseEffect = false;
            this.btnClose.FillColor = System.Drawing.Color.White;
            this.btnClose.IsChecked = false;
            this.btnClose.IsRadius = true;
            this.btnClose.IsShowRect = true;
            this.btnClose.IsShowTips = false;
            this.btnClose.Location = new System.Drawing.Point(352, 680);
            this.btnClose.Name = "btnClose";
            this.btnClose.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnClose.RectWidth = 1;
            this.btnClose.Size = new System.Drawing.Size(200, 45);
            this.btnClose.TabIndex = 17;
            this.btnClose.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnClose.TipsText = "";
            this.btnClose.BtnClick += new System.EventHandler(this.btnClose_BtnClick);
            // 
            // radioDicX180
            // 
            this.radioDicX180.Checked = false;
            this.radioDicX180.GroupName = null;
            this.radioDicX180.Location = new System.Drawing.Point(123, 608);
            this.radioDicX180.Name = "radioDicX180";
            this.radioDicX180.Size = new System.Drawing.Size(139, 30);
            this.radioDicX180.TabIndex = 13;
            this.radioDicX180.TextValue = "横向翻转180°";
            this.radioDicX180.Visible = false;
            // 
            // radioDicY180
            // 
            this.radioDicY180.Checked = false;
            this.radioDicY180.GroupName = null;
            this.radioDicY180.Location = new System.Drawing.Point(123, 550);
            this.radioDicY180.Name = "radioDicY180";
            this.radioDicY180.Size = new System.Drawing.Size(139, 30);
            this.radioDicY180.TabIndex = 12;
            this.radioDicY180.TextValue = "竖向翻转180°";
            this.radioDicY180.Visible = false;
            // 
            // radioDicY
            // 
            this.radioDicY.Checked = false;
            this.radioDicY.GroupName = null;
            this.radioDicY.Location = new System.Drawing.Point(123, 490);
            this.radioDicY.Name = "radioDicY";
            this.radioDicY.Size = new System.Drawing.Size(156, 30);
            this.radioDicY.TabIndex = 11;
            this.radioDicY.TextValue = "竖向";
            this.radioDicY.CheckedChangeEvent += new System.EventHandler(this.radioDicY_CheckedChangeEvent);
            // 
            // radioDicX
            // 
            this.radioDicX.Checked = true;
            this.radioDicX.GroupName = null;
            this.radioDicX.Location = new System.Drawing.Point(123, 432);
            this.radioDicX.Name = "radioDicX";
            this.radioDicX.Size = new System.Drawing.Size(156, 30);
            this.radioDicX.TabIndex = 10;
            this.radioDicX.TextValue = "横向";
            this.radioDicX.CheckedChangeEvent += new System.EventHandler(this.radioDicX_CheckedChangeEvent);
            // 
            // numHeight
            // 
            this.numHeight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numHeight.BackColorText = System.Drawing.Color.WhiteSmoke;
            this.numHeight.ForeColor = System.Drawing.Color.Black;
            this.numHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHeight.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumAndZimu;
            this.numHeight.IsNumCanInput = true;
            this.numHeight.Location = new System.Drawing.Point(122, 314);
            this.numHeight.MaxValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numHeight.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numHeight.Name = "numHeight";
            this.numHeight.Num = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numHeight.Padding = new System.Windows.Forms.Padding(2);
            this.numHeight.Size = new System.Drawing.Size(249, 31);
            this.numHeight.TabIndex = 9;
            this.numHeight.NumChanged += new System.EventHandler(this.numHeight_NumChanged);
            // 
            // numWidth
            // 
            this.numWidth.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numWidth.BackColorText = System.Drawing.Color.WhiteSmoke;
            this.numWidth.ForeColor = System.Drawing.Color.Black;
            this.numWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWidth.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumAndZimu;
            this.numWidth.IsNumCanInput = true;
            this.numWidth.Location = new System.Drawing.Point(122, 258);
            this.numWidth.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numWidth.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numWidth.Name = "numWidth";
            this.numWidth.Num = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numWidth.Padding = new System.Windows.Forms.Padding(2);
            this.numWidth.Size = new System.Drawing.Size(249, 31);
            this.numWidth.TabIndex = 8;
            this.numWidth.NumChanged += new System.EventHandler(this.numWidth_NumChanged);
            // 
            // labelTop
            // 
            this.labelTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTop.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTop.ForeColor = System.Drawing.Color.Black;
            this.labelTop.Location = new System.Drawing.Point(0, 0);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(1092, 47);
            this.labelTop.TabIndex = 39;
            this.labelTop.Text = "自定义耗材";
            this.labelTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openBackgroundImageFile
            // 
            this.openBackgroundImageFile.FileName = "SelectBackgroundImage";
            // 
            // labPaperType1
            // 
            this.labPaperType1.AutoSize = true;
            this.labPaperType1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPaperType1.ForeColor = System.Drawing.Color.Black;
            this.labPaperType1.Location = new System.Drawing.Point(120, 99);
            this.labPaperType1.Name = "labPaperType1";
            this.labPaperType1.Size = new System.Drawing.Size(72, 17);
            this.labPaperType1.TabIndex = 41;
            this.labPaperType1.Text = "间隙";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelName.ForeColor = System.Drawing.Color.Black;
            this.labelName.Location = new System.Drawing.Point(120, 146);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(44, 17);
            this.labelName.TabIndex = 42;
            this.labelName.Text = "名称:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(32, 202);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 17);
            this.label5.TabIndex = 43;
            this.label5.Text = "形状:";
            // 
            // comboxShare
            // 
            this.comboxShare.BackColor = System.Drawing.Color.Transparent;
            this.comboxShare.BackColorDIY = System.Drawing.Color.WhiteSmoke;
            this.comboxShare.BackColorExt = System.Drawing.Color.White;
            this.comboxShare.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxShare.ConerRadius = 5;
            this.comboxShare.DropPanelHeight = -1;
            this.comboxShare.FillColor = System.Drawing.Color.WhiteSmoke;
            this.comboxShare.IsFontStyle = false;
            this.comboxShare.IsRadius = false;
            this.comboxShare.IsShowRect = false;
            this.comboxShare.ItemWidth = 70;
            this.comboxShare.Location = new System.Drawing.Point(6, 10);
            this.comboxShare.Name = "comboxShare";
            this.comboxShare.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxShare.RectWidth = 1;
            this.comboxShare.SelectedIndex = -1;
            this.comboxShare.SelectedValue = "";
            this.comboxShare.Size = new System.Drawing.Size(249, 31);
            this.comboxShare.Source = null;
            this.comboxShare.TabIndex = 44;
            this.comboxShare.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxShare.TextValue = null;
            this.comboxShare.TriangleColor = System.Drawing.Color.Black;
            this.comboxShare.SelectedChangedEvent += new System.EventHandler(this.comboxShare_SelectedChangedEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboxShare);
            this.panel2.Location = new System.Drawing.Point(117, 183);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(304, 52);
            this.panel2.TabIndex = 45;
            // 
            // labClose
            // 
            this.labClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labClose.Image = global::VelnoTix.Properties.Resources.close1;
            this.labClose.Location = new System.Drawing.Point(1043, 8);
            this.labClose.Name = "labClose";
            this.labClose.Size = new System.Drawing.Size(38, 35);
            this.labClose.TabIndex = 40;
            this.labClose.Click += new System.EventHandler(this.labClose_Click);
            // 
            // palDeviceExample
            // 
            this.palDeviceExample.BackColor = System.Drawing.Color.Transparent;
            this.palDeviceExample.BackgroundImage = global::VelnoTix.Properties.Resources.ktDIYViewH;
            this.palDeviceExample.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.palDeviceExample.Location = new System.Drawing.Point(302, 424);
            this.palDeviceExample.Name = "palDeviceExample";
            this.palDeviceExample.Size = new System.Drawing.Size(166, 233);
            this.palDeviceExample.TabIndex = 14;
            // 
            // CreateQuavitixDIY
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1092, 753);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labPaperType1);
            this.Controls.Add(this.labClose);
            this.Controls.Add(this.labelTop);
            this.Controls.Add(this.labelBlackLengthMM);
            this.Controls.Add(this.numBlackLength);
            this.Controls.Add(this.labelBlackLength);
            this.Controls.Add(this.labelGapMM);
            this.Controls.Add(this.numGap);
            this.Controls.Add(this.labelGap);
            this.Controls.Add(this.labelMarginsMM);
            this.Controls.Add(this.labelRight);
            this.Controls.Add(this.numMarginsRight);
            this.Controls.Add(this.labelLeft);
            this.Controls.Add(this.numMarginsLeft);
            this.Controls.Add(this.labelBottom);
            this.Controls.Add(this.numMarginsBottom);
            this.Controls.Add(this.palTop);
            this.Controls.Add(this.numMarginsTop);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.comboxPaperType);
            this.Controls.Add(this.labHeightMM);
            this.Controls.Add(this.labWidthMM);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labPrintExample);
            this.Controls.Add(this.palPrintExample);
            this.Controls.Add(this.palDeviceExample);
            this.Controls.Add(this.radioDicX180);
            this.Controls.Add(this.radioDicY180);
            this.Controls.Add(this.radioDicY);
            this.Controls.Add(this.radioDicX);
            this.Controls.Add(this.numHeight);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.labDirection);
            this.Controls.Add(this.labHeight);
            this.Controls.Add(this.labWidth);
            this.Controls.Add(this.labMargins);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.labPaperType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsFullSize = false;
            this.IsShowRegion = true;
            this.Name = "CreateQuavitixDIY";
            this.Redraw = true;
            this.RegionRadius = 25;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "自定义耗材";
            this.Load += new System.EventHandler(this.CreateQuavitixDIY_Load);
            this.palPrintExample.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Image _image;
        private global::System.Windows.Forms.Label labPaperType;
        private global::System.Windows.Forms.Label labName;
        private global::System.Windows.Forms.Label labMargins;
        private global::System.Windows.Forms.Label labWidth;
        private global::System.Windows.Forms.Label labHeight;
        private System.Windows.Forms.Label labDirection;
        private NumTextBox numWidth;
        private NumTextBox numHeight;
        private RadioButton radioDicX;
        private RadioButton radioDicY;
        private RadioButton radioDicY180;
        private RadioButton radioDicX180;
        private global::System.Windows.Forms.Panel palDeviceExample;
        private System.Windows.Forms.Panel palPrintExample;
        private System.Windows.Forms.Label labPrintExample;
        private BtnExt btnClose;
        private BtnExt btnAdd;
        private System.Windows.Forms.Label labWidthMM;
        private System.Windows.Forms.Label labHeightMM;
        private Combox comboxPaperType;
        private TextBoxExSearch textName;
        private NumTextBox numMarginsTop;
        private Label palTop;
        private Label labelBottom;
        private NumTextBox numMarginsBottom;
        private Label labelRight;
        private NumTextBox numMarginsRight;
        private Label labelLeft;
        private NumTextBox numMarginsLeft;
        private Label labelMarginsMM;
        private NumTextBox numGap;
        private Label labelGap;
        private Label labelGapMM;
        private Label labelBlackLengthMM;
        private NumTextBox numBlackLength;
        private Label labelBlackLength;
        private Panel panel1;
        private Label labelWidth;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private LableRotate lableHeight;
        private PictureBox pictureBox;
        private Label labelTop;
        private Label labClose;
        private BtnExt btnBackGround;
        private OpenFileDialog openBackgroundImageFile;
        private Label labPaperType1;
        private Label labelName;
        private Label label5;
        private Combox comboxShare;
        private Panel panel2;

        private PrinterSeries _printerSeries = PrinterSeries.P15;

        private List<KeyValuePair<string, string>> paperTypeCN = new List<KeyValuePair<string, string>>()
        {
             new KeyValuePair<string, string>("间隙", "间隙"),
             new KeyValuePair<string, string>("黑标","黑标"),
             new KeyValuePair<string, string>("黑标卡纸","黑标卡纸"),
        };
        private List<KeyValuePair<string, string>> paperTypeEN = new List<KeyValuePair<string, string>>()
        {
             new KeyValuePair<string, string>("Gap", "Gap"),
             new KeyValuePair<string, string>("BlackMark","BlackMark"),
             new KeyValuePair<string, string>("BlackCard","BlackCard"),
        };
        private List<KeyValuePair<string, string>> shareType = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("正方形", "正方形"),
            new KeyValuePair<string, string>("长方形", "长方形"),
            new KeyValuePair<string, string>("圆形","圆形"),
        };
        /// <summary>
        /// 标签编码
        /// </summary>
        public string diySn { get; set; } = "30000";
        private decimal _diyPaddingTop;
        private decimal _diyPaddingBottom;
        private decimal _diyPaddingLeft;
        private decimal _diyPaddingRight;
        public decimal diyBlackMarkLength { get; set; } = 2;
        public decimal diyBlackMarkHigh { get; set; } = 3;
        /// <summary>
        /// 间隙高度
        /// </summary>
        public decimal diyGap { get; set; } = 8;
        /// <summary>
        /// 走纸类型
        /// </summary>
        public PaperType PaperType { get; set; } = default(PaperType);
        /// <summary>
        /// 直径和矩负孔类型，定位孔，但格式不同
        /// </summary>
        public int diyHoleStyle { get; set; } = 0;
        public int diyDirection { get; set; } = 0;
        public string diyBackgroundImage { get; set; } = "";
        /// <summary>
        /// 列数
        /// </summary>
        public int diyColumnCount { get; set; } = 0;
        /// <summary>
        /// 标签方向
        /// </summary>
        public Orientation diyOrientation { get; set; } = 0;
        private decimal _diyColumnGap;
        private string imageName = "";
        private string saveFilePath = Application.StartupPath + "\\Resources\\";
        private string width = "宽度";
        private string Height = "高度";
        private bool IsBackageImage = true;

        public bool isUserImage { get; set; } = false;

        /// <summary>
        /// 标签打印创建对象
        /// </summary>
        public CreateQuavitixDIY(PrinterSeries printerSeries = PrinterSeries.P15)
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            FontSizUtil fonstSize = new FontSizUtil();
            fonstSize.FontSizeFormStyle(this);
            base.InitFormMove(labelTop);
            _printerSeries=printerSeries;


            width = MultiLanguage.GetContorlText(width);
            Height = MultiLanguage.GetContorlText(Height);
            this.labelWidth.Text = width + "40mm";
            this.lableHeight.TextContent = Height + "80mm";
            this.labelName.Text = "40mm80mm";
            this.comboxShare.Source = shareType;

            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out string lan);
            this.comboxShare.SelectedIndex = 1;

            this.comboxPaperType.Source = paperTypeCN;
            this.comboxPaperType.SelectedValue = "间隙";
            if (MultiLanguage.DefaultLanguage != "Chinese")
            {
                this.comboxPaperType.Source = paperTypeEN;
                this.comboxPaperType.SelectedValue = "Gap";
            }
            this.numWidth.Leave += NumHeight_LostFocus;
            this.numHeight.Leave += NumHeight_LostFocus;

        }
     /// <summary>
     /// 标签创建对象2
     /// </summary>
        public CreateQuavitixDIY(string _diyName, decimal _diyLength, decimal _diyWidth, decimal _diyHoleWidth, decimal _diyHoleHeight,
            decimal _diyPaddingTop, decimal _diyPaddingBottom, decimal _diyPaddingLeft, decimal _diyPaddingRight, decimal _diyBlackHigh, decimal _diyBlackLength, PaperType _paperType, int _holestyle, decimal _diygap, string _diySn,string _diyBackgroundImage,
            decimal _diyColumnGap,int _diyColumnCount,int _diyDirection,bool _diyIsUserImage,int _diyShareType,PrinterSeries printerSeries = PrinterSeries.P15)
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            FontSizUtil fonstSize = new FontSizUtil();
            fonstSize.FontSizeFormStyle(this);
            width=MultiLanguage.GetContorlText(width);
            Height = MultiLanguage.GetContorlText(Height);
            this.comboxShare.Source = shareType;
            this.labelWidth.Text = width;
            this.lableHeight.TextContent = Height; 
            base.InitFormMove(labelTop);
            this.numWidth.Leave += NumHeight_LostFocus;
            this.numHeight.Leave += NumHeight_LostFocus;
            this.textName.Enabled = false;
            _printerSeries = printerSeries;
            this.diyName = _diyName;
            this.diyLength = _diyLength;
            this.diyWidth = _diyWidth;
            this.diyHoleWidth = _diyHoleWidth;
            this.diyHoleHeight = _diyHoleHeight;
            this.diyPaddingTop = _diyPaddingTop;
            this.diyPaddingBottom = _diyPaddingBottom;
            this.diyPaddingLeft = _diyPaddingLeft;
            this.diyPaddingRight = _diyPaddingRight;
            this.diyBlackMarkLength = _diyBlackLength;
            this.diyBlackMarkHigh = _diyBlackHigh;
            this.PaperType = _paperType;
            this.diyHoleStyle = _holestyle;
            this.diyGap = _diygap;
            this.diySn = _diySn;
            this.diyBackgroundImage = _diyBackgroundImage;
            this.diyColumnCount = _diyColumnCount;
            this.diyColumnGap= _diyColumnGap;
            this.isUserImage= _diyIsUserImage;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out string lan);

            if (_diyShareType == 1)
            {
                this.comboxShare.SelectedIndex = 1;
            }
            else if (_diyShareType == 2)
            {
                this.comboxShare.SelectedIndex = 0;
            }
            else if (_diyShareType == 3)
            {
                this.comboxShare.SelectedIndex = 2;
            }
            this.numGap.Num = diyBlackMarkHigh;
            this.numBlackLength.Num = diyBlackMarkLength<10?10: diyBlackMarkLength;
            this.numGap.Num = diyGap;

            this.comboxPaperType.Source = paperTypeCN;
            this.comboxPaperType.SelectedValue = "间隙";

            if (MultiLanguage.DefaultLanguage != "Chinese")
            {
                this.comboxPaperType.Source = paperTypeEN;
                this.comboxPaperType.SelectedValue = "Gap";
            }
            if (this.PaperType == PaperType.Normal)
            {
                this.comboxPaperType.SelectedIndex = 0;
            }
            else if (this.PaperType == PaperType.LabelBlackMark)
            {
                this.comboxPaperType.SelectedIndex = 1;
            }
            else if (this.PaperType == PaperType.LabelBlackMarkCardboard)
            {
                this.comboxPaperType.SelectedIndex = 2;
            }
            else if (this.PaperType == PaperType.Continuous)
            {
                this.comboxPaperType.SelectedIndex = 3;
            }

            this.textName.InputText = this.diyName;
            if (_diyDirection == 0)
            {
                this.numHeight.Num = this.diyWidth;
                this.numWidth.Num = this.diyLength;
            }
            else
            {
                this.numHeight.Num = this.diyLength;
                this.numWidth.Num = this.diyWidth;
            }
            this.numMarginsTop.Num = this.diyPaddingTop;
            this.numMarginsBottom.Num = this.diyPaddingBottom;
            this.numMarginsLeft.Num = this.diyPaddingLeft;
            this.numMarginsRight.Num = this.diyPaddingRight;
            imageName = diyBackgroundImage;

            if (!string.IsNullOrEmpty(imageName))
            {
                using (Image image = CommonUtil.ReadImageFromResources(imageName))
                {
                    var img = image.GetThumbnailImage(image.Width, image.Height, null, IntPtr.Zero);
                    SetBackGroundImage(img);
                    _image = img;
                }
            }
            if (_diyDirection == 1)
            {
                radioDicX.Checked = true;
                diyDirection = 1;
            }
            else if (_diyDirection == 0)
            {
                radioDicY.Checked = true;
                diyDirection = 0;
            }
            labelName.Text = this.diyWidth + "mm" + this.diyLength + "mm";
        }
        /// <summary>
        /// 名字
        /// </summary>
        public string diyName { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public decimal diyLength { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public decimal diyWidth { get; set; }
        /// <summary>
        /// 打孔机孔宽
        /// </summary>
        public decimal diyHoleWidth { get; set; }
        /// <summary>
        /// 打孔机孔高
        /// </summary>
        public decimal diyHoleHeight { get; set; }
        /// <summary>
        /// 页边距 上
        /// </summary>
        public decimal diyPaddingTop { get => _diyPaddingTop; set => _diyPaddingTop = value; }
        /// <summary>
        /// 页边据 下
        /// </summary>
        public decimal diyPaddingBottom { get => _diyPaddingBottom; set => _diyPaddingBottom = value; }
        /// <summary>
        /// 页边据 左
        /// </summary>
        public decimal diyPaddingLeft { get => _diyPaddingLeft; set => _diyPaddingLeft = value; }
        /// <summary>
        /// 页边据 右
        /// </summary>
        public decimal diyPaddingRight { get => _diyPaddingRight; set => _diyPaddingRight = value; }
        /// <summary>
        /// 列间距
        /// </summary>
        public decimal diyColumnGap { get => _diyColumnGap; set => _diyColumnGap = value; }
        /// <summary>
        /// 加载耗材
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateQuavitixDIY_Load(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labClose_Click(object sender, EventArgs e)
        {
           this.DialogResult= DialogResult.Cancel;
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_BtnClick(object sender, EventArgs e)
        {
            if (FrmDialog.ShowDialog((Form)this, MultiLanguage.GetContorlText("是否保存当前耗材"), MultiLanguage.GetContorlText("保存")) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            if (!this.isUserImage)
            {
                SaveImage();
            }
            
            if (!string.IsNullOrEmpty(this.diyName))
            {
                TemplateManager.DeleteTemplate(new PrinterSerieVO { PrinterSerie = _printerSeries }, "自定义", this.diyName);
            }
            diyName =this.labelName.Text;
            diyPaddingTop = this.numMarginsTop.Num;
            diyPaddingBottom = this.numMarginsBottom.Num;
            diyPaddingLeft = this.numMarginsLeft.Num;
            diyPaddingRight = this.numMarginsRight.Num;
            diyColumnCount = 0;
            diyColumnGap = 0;
            if (radioDicX.Checked)
            {
                diyDirection = 1;
                diyOrientation = Orientation.Landscape;
            }
            else if (radioDicY.Checked)
            {
                diyDirection = 0;
                diyOrientation = Orientation.Portrait;
            }
            if (comboxShare.SelectedIndex == 0 || comboxShare.SelectedIndex == 2)
            {
                numHeight.Num = numWidth.Num;
            }
            if (this.diyDirection == 0)
            {
                diyLength = numWidth.Num;
                diyWidth = numHeight.Num;
            }
            else
            {
                diyLength = numHeight.Num;
                diyWidth = numWidth.Num;
            }
            diyGap = this.numGap.Num;
            this.PaperType = PaperType.Normal;
            this.diyBlackMarkHigh = this.numGap.Num;
            this.diyBlackMarkLength = this.numBlackLength.Num;
            diyBackgroundImage = imageName;
            SaveDIYTemplate();
        }
        private void comboxPaperType_SelectedChangedEvent(object sender, EventArgs e)
        {
            bool isVisible = false;
            if ("间隙".Equals(this.comboxPaperType.SelectedText)|| "Gap".Equals(this.comboxPaperType.SelectedText))
            {
                this.numBlackLength.Visible = this.labelBlackLength.Visible = this.labelBlackLengthMM.Visible = isVisible = false;
                labelGap.Text = MultiLanguage.GetContorlText("间隙:");
            }
            else
            {
                this.numBlackLength.Visible = this.labelBlackLength.Visible = this.labelBlackLengthMM.Visible = isVisible = true;
                labelGap.Text = MultiLanguage.GetContorlText("黑标高度:");
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        public void SaveDIYTemplate()
        {
            if (_printerSeries == PrinterSeries.P15)
            {
                return;
            }
            PageModelData pageModel;

            string diySign = "DIY";
            string saveDiyName = diySign + this.diyName.Replace(diySign, "");
            string savePath = "";
            string templateName = "";
            if (_printerSeries == PrinterSeries.Z1)
            {
                templateName = Application.StartupPath + "\\templates\\DIY\\BP106\\templates.json";
                savePath = Application.StartupPath + "\\templates\\DIY\\BP106\\custom\\" + saveDiyName + ".set";
            }
            else if (_printerSeries == PrinterSeries.Z2)
            {
                templateName = Application.StartupPath + "\\templates\\DIY\\BP108\\templates.json";
                savePath = Application.StartupPath + "\\templates\\DIY\\BP108\\custom\\" + saveDiyName + ".set";
            }
            else if (_printerSeries == PrinterSeries.S3)
            {
                templateName = Application.StartupPath + "\\templates\\DIY\\SP\\templates.json";
                savePath = Application.StartupPath + "\\templates\\DIY\\SP\\custom\\" + saveDiyName + ".set";
            }
            else if (_printerSeries == PrinterSeries.P50Plus || _printerSeries == PrinterSeries.P50Plus_ || _printerSeries == PrinterSeries.P50Pro)
            {
                templateName = Application.StartupPath + "\\templates\\DIY\\T50Plus\\templates.json";
                savePath = Application.StartupPath + "\\templates\\DIY\\T50Plus\\custom\\" + saveDiyName + ".set";
            }
            else if (_printerSeries == PrinterSeries.P80)
            {
                templateName = Application.StartupPath + "\\templates\\DIY\\T80Pro\\templates.json";
                savePath = Application.StartupPath + "\\templates\\DIY\\T80Pro\\custom\\" + saveDiyName + ".set";
            }
            else if (_printerSeries == PrinterSeries.P10)
            {
                templateName = Application.StartupPath + "\\templates\\DIY\\T50\\templates.json";
                savePath = Application.StartupPath + "\\templates\\DIY\\T50\\custom\\" + saveDiyName + ".set";
            }




            pageModel = new PageModelData();
            GeneralModel pModel = new GeneralModel();
            pModel.TapeLength = (float)this.diyWidth;
            pModel.TapeWidth = (float)this.diyLength;
            if (this.comboxShare.SelectedIndex == 0)
            {
                pModel.ShapeType = ShapeType.Square;
            }
            else if (this.comboxShare.SelectedIndex == 1)
            {
                pModel.ShapeType = ShapeType.Rectangular;
            }
            else if (this.comboxShare.SelectedIndex == 2)
            {
                pModel.ShapeType = ShapeType.Round;
            }
            pModel.Padding.Top = (float)this.diyPaddingTop;
            pModel.BlackMarkHigh = (int)this.diyBlackMarkHigh;
            pModel.BlackMarkLength = (int)this.diyBlackMarkLength;
            pModel.Padding.Bottom = (float)this.diyPaddingBottom;
            pModel.Padding.Left = (float)this.diyPaddingLeft;
            pModel.Padding.Right = (float)this.diyPaddingRight;
            pModel.PaperType = this.PaperType;
            pModel.DieCutGap = (int)this.diyGap;
            pModel.BackgroundImg = this.diyBackgroundImage;
            pModel.Orientation = this.diyOrientation;
            pModel.ColumnCount = (float)this.diyColumnCount;
            pModel.ColumnGap = (float)this.diyColumnGap;
            pModel.PaperDirection = this.diyDirection;
            pModel.IsUserImage = this.isUserImage;
            pageModel.ModelJson = JsonConvert.SerializeObject(pModel);
            var jsonPath = File.ReadAllText(templateName);
            var objlis = JsonConvert.DeserializeObject<List<LabelKindVO>>(jsonPath);
            if (objlis != null && objlis.Count > 0)
            {
                if (objlis[0].PageModels != null && objlis[0].PageModels.Count > 0)
                {
                    for (int i = 1; i <= 50; i++)
                    {
                        string Id = (30000 + i).ToString();
                        if (!objlis[0].PageModels.Exists(g => Id.Equals(g.ID)))
                        {
                            pageModel.ID = Id;
                            this.diySn = Id;
                            pModel.ID = Id;
                            break;
                        }
                    }
                    for (int i = 1; i <= 50; i++)
                    {
                        string Name = (this.labelName.Text + i.ToString()).ToString();
                        if (!objlis[0].PageModels.Exists(g => Name.Equals(g.Name)))
                        {
                            pageModel.Name = Name;
                            savePath = savePath.Replace(saveDiyName + ".set", diySign + Name.Replace(diySign, "") + ".set");
                            break;
                        }
                    }
                }
                else
                {
                    pageModel.ID = "30000";
                    pageModel.Name = this.labelName.Text;
                    this.diySn = "30000";
                    pModel.ID  = "30000";

                }
            }

            pageModel.ImageKey = this.diyBackgroundImage;
            pageModel.TemplateFilePath = savePath;
            pageModel.ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape";
            pageModel.ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel";
            var projectVO = ProjectManager.CreateNewProject(new PrinterSerieVO { PrinterSerie = _printerSeries }, null, pageModel, "自定义");
            File.WriteAllText(savePath, JsonConvert.SerializeObject(projectVO));
            var objlis1 = JsonConvert.DeserializeObject<List<LabelKindVO>>(jsonPath);
            if (objlis1 != null && objlis1.Count > 0)
            {
                objlis1[0].PageModels.RemoveAll(g => g.Name.Equals(pageModel.Name));
                objlis1[0].PageModels.Add(pageModel);
            }

            File.WriteAllText(templateName, JsonConvert.SerializeObject(objlis1));

            if (pageModel != null)
            {
                OpenEditor(pageModel);
            }
            this.DialogResult= DialogResult.OK;
        }
        private void OpenEditor(PageModelData pageModel)
        {
            var _editorForm = QuavitixMainFrom.Instance;
            if (!string.IsNullOrEmpty(ProjectOperationFrm.Instance.devicePath))
            {
                frmLibUsbPrintCrt _usbDev = new frmLibUsbPrintCrt(ProjectOperationFrm.Instance.devicePath);
                //打开编辑器之前需要先写RFID
                if (_printerSeries == PrinterSeries.P50Plus ||
                  _printerSeries == PrinterSeries.P50Plus_ ||
                  _printerSeries == PrinterSeries.P50Pro||
                  _printerSeries == PrinterSeries.P80 || _printerSeries==PrinterSeries.P10)
                {
                    //耗材是否能识别
                    if (_usbDev.AntiLabelValid() == false)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("未识别耗材"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    PageModelData pModel = pageModel;
                    GeneralModel pargev = JsonConvert.DeserializeObject<GeneralModel>(pModel.ModelJson);
                    var outDataBuffer = _usbDev.GetRFIDData((int)pargev.TapeWidth, (int)pargev.TapeLength, pargev.PaperDirection, (int)pargev.PaperType, pargev.DieCutGap, 0, pModel.ID, true);
                    if (outDataBuffer != null)
                    {
                        _usbDev.SetRFIDData(outDataBuffer);
                    }
                }
            }
            _editorForm.modelData = pageModel;
            _editorForm._currentPrinter = this._printerSeries;
            _editorForm.InitNewDocument();//打开编辑器
            if (!QuavitixMainFrom.Instance.Visible)
            {
                QuavitixMainFrom.Instance.Show();
            }
        }

    
        private void numHeight_NumChanged(object sender, EventArgs e)
        {
            SetWidthHeight(numWidth.Num, numHeight.Num);
            DrawImage();
        }
        private void NumHeight_LostFocus(object sender, EventArgs e)
        {
            if (numHeight.Num < 10)
            {
                numHeight.Num = 10;
            }
            if (numWidth.Num < 10)
            {
                numWidth.Num = 10;
            }
        }
        private void numWidth_NumChanged(object sender, EventArgs e)
        {
            SetWidthHeight(numWidth.Num, numHeight.Num);
            DrawImage();
        }
        private void btnClose_BtnClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private void SetWidthHeight(decimal widthNum, decimal heightNum)
        {
            if (comboxShare.SelectedIndex == 1)//长方形
            {
                labelWidth.Text = width + widthNum.ToString() + "mm";
                lableHeight.TextContent = Height + heightNum.ToString() + "mm";
                labPrintExample.Text = MultiLanguage.GetContorlText("标签规格:") + widthNum.ToString() + "mm*" + heightNum.ToString() + "mm";

                labelName.Text = widthNum.ToString() + "mm" + heightNum.ToString() + "mm";
            }
            else if (comboxShare.SelectedIndex == 2)//圆形
            {
                labelWidth.Text = labWidth.Text + widthNum.ToString() + "mm";
                lableHeight.TextContent = labWidth.Text + widthNum.ToString() + "mm";
                labPrintExample.Text = MultiLanguage.GetContorlText("标签规格:") + widthNum.ToString() + "mm";

                labelName.Text = widthNum.ToString() + "mm";
            }
            else//正方形
            {
                labelWidth.Text = width + widthNum.ToString() + "mm";
                lableHeight.TextContent = width + widthNum.ToString() + "mm";
                labPrintExample.Text = MultiLanguage.GetContorlText("标签规格:") + widthNum.ToString() + "mm*" + widthNum.ToString() + "mm";

                labelName.Text = widthNum.ToString() + "mm" + widthNum.ToString() + "mm";
            }
        }
        private void btnBackGround_BtnClick(object sender, EventArgs e)
        {
            this.openBackgroundImageFile.Multiselect = false;
            this.openBackgroundImageFile.Title = "请选择背景图";
            this.openBackgroundImageFile.Filter = "图片(*.jpg,*.png)|*.jpg;*.png";
            if (this.openBackgroundImageFile.ShowDialog() == DialogResult.OK)
            {
                string timestr = Guid.NewGuid().ToString() + ".png";
                string savePath = saveFilePath + timestr;
                using (var image = Image.FromFile(openBackgroundImageFile.FileName))
                {
                    isUserImage = true;
                    IsBackageImage = false;
                    var img = image.GetThumbnailImage(image.Width, image.Height, null, IntPtr.Zero);
                    //保存
                    image.Save(savePath);
                    //图片赋值
                    SetBackGroundImage(img);
                    _image = image;
                    imageName = timestr;
                }
            }
        }
        public void SetBackGroundImage(Image image)
        {
            try
            {
                pictureBox.Image = image;
            }
            catch (Exception)
            {
            }
        }

        protected override CreateParams CreateParams
        {//防止加调色板闪烁
            get
            {
                CreateParams Params = base.CreateParams;
                Params.ExStyle |= 0x02000000;
                return Params;
            }
        }
        private void comboxShare_SelectedChangedEvent(object sender, EventArgs e)
        {
            bool isVisible = false;
            if (comboxShare.SelectedIndex == 1)//长方形
            {
                labWidth.Text = MultiLanguage.GetContorlText("宽度:");
                labWidth.Visible = numWidth.Visible = labWidthMM.Visible = labHeight.Visible = numHeight.Visible = labHeightMM.Visible = isVisible = true;
            }
            else if (comboxShare.SelectedIndex == 0)//正方形
            {
                labWidth.Text = MultiLanguage.GetContorlText("宽度:");
                labWidth.Visible = numWidth.Visible = labWidthMM.Visible = isVisible = true;
                labHeight.Visible = numHeight.Visible = labHeightMM.Visible = isVisible = false;
            }
            else//圆形
            {
                labWidth.Text = "R:";
                labWidth.Visible = numWidth.Visible = labWidthMM.Visible = isVisible = true;
                labHeight.Visible = numHeight.Visible = labHeightMM.Visible = isVisible = false;
            }
            DrawImage();
            SetWidthHeight(numWidth.Num, numHeight.Num);
        }
        private void DrawImage()
        {
            if (!isUserImage)
            {
                if (numWidth.Num <= 0 || numHeight.Num <= 0 || numHeight.Num > numHeight.MaxValue || numWidth.Num > 100)
                {
                    return;
                }
                if (comboxShare.SelectedIndex == 0)//正方形
                {
                    Bitmap bm1 = new Bitmap((int)numWidth.Num * 8, (int)numWidth.Num * 8);
                    Graphics graphics = Graphics.FromImage(bm1);
                    graphics.Clear(Color.White);
                    using (Pen pen1 = new Pen(Color.Black, 1.0f))
                    {
                        graphics.DrawRectangle(pen1, new Rectangle(0, 0, Math.Abs(bm1.Width - 1), Math.Abs(bm1.Height - 1)));
                    }
                    graphics.Save();
                    graphics.Dispose();
                    pictureBox.Image = bm1;
                }
                else if (comboxShare.SelectedIndex == 1)//长方形
                {
                    Bitmap bm1 = new Bitmap((int)numWidth.Num * 8, (int)numHeight.Num * 8);
                    Graphics graphics = Graphics.FromImage(bm1);
                    graphics.Clear(Color.White);
                    using (Pen pen1 = new Pen(Color.Black, 1.0f))
                    {
                        graphics.DrawRectangle(pen1, new Rectangle(0, 0, Math.Abs(bm1.Width - 1), Math.Abs(bm1.Height - 1)));
                    }
                    graphics.Save();
                    graphics.Dispose();
                    pictureBox.Image = bm1;
                }
                else
                {
                    var m_Wyhilst = (int)numWidth.Num * 8;
                    Bitmap bm1 = new Bitmap(m_Wyhilst, m_Wyhilst);
                    Size m_Sizeggg = new Size(m_Wyhilst, m_Wyhilst);

                    using Graphics graphics = Graphics.FromImage(bm1);
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;    //指定高质量、低速度呈现。
                    graphics.FillEllipse(Brushes.White, new Rectangle(Point.Empty, m_Sizeggg));
                    using (Pen pen1 = new Pen(Color.Black, 1.0f))
                    {
                        graphics.DrawEllipse(pen1, new Rectangle(0, 0, Math.Abs(bm1.Width - 1), Math.Abs(bm1.Height - 1)));
                    }
                    graphics.Save();
                    pictureBox.Image = bm1;

                }
            }
        }
        private void SaveImage()
        {
            string timestr = Guid.NewGuid().ToString() + ".png";
            string savePath = saveFilePath + timestr;
            this.pictureBox.Image.Save(savePath);
            _image = this.pictureBox.Image;
            imageName = timestr;
        }
        private void radioDicX_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (radioDicX.Checked)
            {
                palDeviceExample.BackgroundImage = global::VelnoTix.Properties.Resources.ktDIYViewH;
            }
        }
        private void radioDicY_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (radioDicY.Checked)
            {
                palDeviceExample.BackgroundImage = global::VelnoTix.Properties.Resources.ktDIYImage;
            }
        }
    }
}
