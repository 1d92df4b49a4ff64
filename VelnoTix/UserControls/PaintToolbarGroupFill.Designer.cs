namespace VelnoTix.UserControls
{
    partial class PaintToolbarGroupFill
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toggleButton = new Vellevia.Forms.ToggleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cbbPattern = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.containerPanel = new System.Windows.Forms.Panel();
            this.cbbTexture = new System.Windows.Forms.ComboBox();
            this.split = new System.Windows.Forms.Panel();
            this.cbbLineWeight = new System.Windows.Forms.ComboBox();
            this.cbbLineStyle = new System.Windows.Forms.ComboBox();
            this.颜色 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.containerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toggleButton
            // 
            this.toggleButton.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackColorOff = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackColorOn = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toggleButton.BackgroundImageOff = null;
            this.toggleButton.BackgroundImageOn = null;
            this.toggleButton.Checked = true;
            this.toggleButton.FlatAppearance.BorderSize = 0;
            this.toggleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.toggleButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleButton.Location = new System.Drawing.Point(0, 0);
            this.toggleButton.Margin = new System.Windows.Forms.Padding(0);
            this.toggleButton.Name = "toggleButton";
            this.toggleButton.Size = new System.Drawing.Size(62, 94);
            this.toggleButton.TabIndex = 4;
            this.toggleButton.TipText = null;
            this.toggleButton.UseVisualStyleBackColor = false;
            this.toggleButton.Click += new System.EventHandler(this.toggleButton_Click);
            this.toggleButton.Paint += new System.Windows.Forms.PaintEventHandler(this.toggleButton_Paint);
            // 
            // timer1
            // 
            this.timer1.Enabled = false;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cbbPattern
            // 
            this.cbbPattern.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbbPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPattern.DropDownWidth = 75;
            this.cbbPattern.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbbPattern.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbPattern.FormattingEnabled = true;
            this.cbbPattern.ItemHeight = 20;
            this.cbbPattern.Location = new System.Drawing.Point(45, 31);
            this.cbbPattern.Name = "cbbPattern";
            this.cbbPattern.Size = new System.Drawing.Size(84, 26);
            this.cbbPattern.TabIndex = 11;
            this.cbbPattern.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxPattern_DrawItem);
            this.cbbPattern.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.comboBoxPattern_MeasureItem);
            this.cbbPattern.SelectedIndexChanged += new System.EventHandler(this.comboBoxPattern_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "填充";
            this.label1.AccessibleName = "填充";
            // 
            // containerPanel
            // 
            this.containerPanel.BackColor = System.Drawing.SystemColors.Control;
            this.containerPanel.Controls.Add(this.cbbTexture);
            this.containerPanel.Controls.Add(this.cbbPattern);
            this.containerPanel.Controls.Add(this.split);
            this.containerPanel.Controls.Add(this.cbbLineWeight);
            this.containerPanel.Controls.Add(this.cbbLineStyle);
            this.containerPanel.Controls.Add(this.颜色);
            this.containerPanel.Controls.Add(this.label3);
            this.containerPanel.Controls.Add(this.label2);
            this.containerPanel.Controls.Add(this.label1);
            this.containerPanel.Location = new System.Drawing.Point(62, 0);
            this.containerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(224, 97);
            this.containerPanel.TabIndex = 14;
            // 
            // cbbTexture
            // 
            this.cbbTexture.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbbTexture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTexture.DropDownWidth = 75;
            this.cbbTexture.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbbTexture.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbTexture.ItemHeight = 20;
            this.cbbTexture.Location = new System.Drawing.Point(45, 62);
            this.cbbTexture.Name = "cbbTexture";
            this.cbbTexture.Size = new System.Drawing.Size(84, 26);
            this.cbbTexture.TabIndex = 12;
            this.cbbTexture.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxTexture_DrawItem);
            this.cbbTexture.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.comboBoxTexture_MeasureItem);
            this.cbbTexture.SelectedIndexChanged += new System.EventHandler(this.comboBoxTexture_SelectedIndexChanged);
            // 
            // split
            // 
            this.split.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.split.Location = new System.Drawing.Point(133, 4);
            this.split.Name = "split";
            this.split.Size = new System.Drawing.Size(1, 86);
            this.split.TabIndex = 15;
            // 
            // cbbLineWeight
            // 
            this.cbbLineWeight.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbLineWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLineWeight.DropDownWidth = 75;
            this.cbbLineWeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbbLineWeight.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbLineWeight.FormattingEnabled = true;
            this.cbbLineWeight.ItemHeight = 20;
            this.cbbLineWeight.Items.AddRange(new object[] {
            "0.25 pt.",
            "0.5 pt.",
            "0.75 pt.",
            "1 pt.",
            "1.5 pt.",
            "2.25 pt.",
            "3 pt.",
            "4.5 pt.",
            "6 pt."});
            this.cbbLineWeight.Location = new System.Drawing.Point(140, 62);
            this.cbbLineWeight.Name = "cbbLineWeight";
            this.cbbLineWeight.Size = new System.Drawing.Size(75, 26);
            this.cbbLineWeight.TabIndex = 17;
            this.cbbLineWeight.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineWeight_DrawItem);
            this.cbbLineWeight.SelectedIndexChanged += new System.EventHandler(this.comboBoxLineWeight_SelectedIndexChanged);
            // 
            // cbbLineStyle
            // 
            this.cbbLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLineStyle.DropDownWidth = 150;
            this.cbbLineStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbbLineStyle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbLineStyle.FormattingEnabled = true;
            this.cbbLineStyle.ItemHeight = 20;
            this.cbbLineStyle.Location = new System.Drawing.Point(140, 31);
            this.cbbLineStyle.Name = "cbbLineStyle";
            this.cbbLineStyle.Size = new System.Drawing.Size(75, 26);
            this.cbbLineStyle.TabIndex = 16;
            this.cbbLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            this.cbbLineStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxLineStyle_SelectedIndexChanged);
            // 
            // 颜色
            // 
            this.颜色.AutoSize = true;
            this.颜色.Location = new System.Drawing.Point(138, 10);
            this.颜色.Name = "颜色";
            this.颜色.Size = new System.Drawing.Size(37, 15);
            this.颜色.TabIndex = 15;
            this.颜色.Text = "线条";
            this.颜色.AccessibleName = "线条";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 15);
            this.label3.TabIndex = 14;
            this.label3.Text = "底纹：";
            this.label3.AccessibleName = "底纹：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 13;
            this.label2.Text = "模式：";
            this.label2.AccessibleName = "模式：";
            // 
            // PaintToolbarGroupFill
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.containerPanel);
            this.Controls.Add(this.toggleButton);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PaintToolbarGroupFill";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(301, 98);
            this.Load += new System.EventHandler(this.PaintToolbarGroup_Load);
            this.containerPanel.ResumeLayout(false);
            this.containerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Vellevia.Forms.ToggleButton toggleButton;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox cbbPattern;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel containerPanel;
        private System.Windows.Forms.Panel split;
        private System.Windows.Forms.ComboBox cbbLineWeight;
        private System.Windows.Forms.ComboBox cbbLineStyle;
        private System.Windows.Forms.Label 颜色;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbbTexture;
    }
}
