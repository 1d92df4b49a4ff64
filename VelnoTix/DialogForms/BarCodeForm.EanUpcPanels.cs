/*
 * Sets up barcode option panels and dialog buttons, then ends the form's batched layout and
 * initialization.
 */
using System;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// 条形码属性对话框
    /// </summary>
    public partial class BarCodeForm : Form
    {
        private void InitializeComponentPart4()
        {
            //
            // setean13_lbl2
            //
            this.setean13_lbl2.AutoSize = true;
            this.setean13_lbl2.Location = new System.Drawing.Point(45, 12);
            this.setean13_lbl2.Name = "setean13_lbl2";
            this.setean13_lbl2.Size = new System.Drawing.Size(47, 15);
            this.setean13_lbl2.TabIndex = 6;
            this.setean13_lbl2.Text = "EAN13";
            this.setean13_lbl2.AccessibleName = "EAN13";
            //
            // setean13_lbl1
            //
            this.setean13_lbl1.AutoSize = true;
            this.setean13_lbl1.Location = new System.Drawing.Point(10, 12);
            this.setean13_lbl1.Name = "setean13_lbl1";
            this.setean13_lbl1.Size = new System.Drawing.Size(45, 15);
            this.setean13_lbl1.TabIndex = 5;
            this.setean13_lbl1.Text = "协议:";
            this.setean13_lbl1.AccessibleName = "协议:";
            //
            // setean13_chb_length
            //
            this.setean13_chb_length.AutoSize = true;
            this.setean13_chb_length.Location = new System.Drawing.Point(259, 116);
            this.setean13_chb_length.Name = "setean13_chb_length";
            this.setean13_chb_length.Size = new System.Drawing.Size(128, 19);
            this.setean13_chb_length.TabIndex = 9;
            this.setean13_chb_length.Text = "平衡框长度(A)";
            this.setean13_chb_length.AccessibleName = "平衡框长度(A)";
            this.setean13_chb_length.UseVisualStyleBackColor = true;
            // 
            // panel_set_ean8
            // 
            this.panel_set_ean8.Controls.Add(this.setean8_chb_char);
            this.panel_set_ean8.Controls.Add(this.setean8_gbox2);
            this.panel_set_ean8.Controls.Add(this.setean8_chb_margin);
            this.panel_set_ean8.Controls.Add(this.setean8_gbox1);
            this.panel_set_ean8.Controls.Add(this.setean8_lbl2);
            this.panel_set_ean8.Controls.Add(this.setean8_lbl1);
            this.panel_set_ean8.Controls.Add(this.setean8_chb_length);
            this.panel_set_ean8.Location = new System.Drawing.Point(0, 0);
            this.panel_set_ean8.Name = "panel_set_ean8";
            this.panel_set_ean8.Size = new System.Drawing.Size(479, 356);
            this.panel_set_ean8.TabIndex = 19;
            // 
            // setean8_chb_char
            // 
            this.setean8_chb_char.AutoSize = true;
            this.setean8_chb_char.Location = new System.Drawing.Point(259, 142);
            this.setean8_chb_char.Name = "setean8_chb_char";
            this.setean8_chb_char.Size = new System.Drawing.Size(113, 19);
            this.setean8_chb_char.TabIndex = 11;
            this.setean8_chb_char.Text = "显示字符(T)";
            this.setean8_chb_char.AccessibleName = "显示字符(T)";
            this.setean8_chb_char.UseVisualStyleBackColor = true;
            // 
            // setean8_gbox2
            // 
            this.setean8_gbox2.Controls.Add(this.setean8_gbox2_rad4);
            this.setean8_gbox2.Controls.Add(this.setean8_gbox2_rad3);
            this.setean8_gbox2.Controls.Add(this.setean8_gbox2_rad2);
            this.setean8_gbox2.Controls.Add(this.setean8_gbox2_rad1);
            this.setean8_gbox2.Location = new System.Drawing.Point(12, 145);
            this.setean8_gbox2.Name = "setean8_gbox2";
            this.setean8_gbox2.Size = new System.Drawing.Size(105, 130);
            this.setean8_gbox2.TabIndex = 10;
            this.setean8_gbox2.TabStop = false;
            this.setean8_gbox2.Text = "宽度";
            this.setean8_gbox2.AccessibleName = "宽度";
            //
            // setean8_gbox2_rad4
            //
            this.setean8_gbox2_rad4.AutoSize = true;
            this.setean8_gbox2_rad4.Location = new System.Drawing.Point(10, 100);
            this.setean8_gbox2_rad4.Name = "setean8_gbox2_rad4";
            this.setean8_gbox2_rad4.Size = new System.Drawing.Size(82, 19);
            this.setean8_gbox2_rad4.TabIndex = 3;
            this.setean8_gbox2_rad4.Text = "最小(I)";
            this.setean8_gbox2_rad4.UseVisualStyleBackColor = true;
            //
            // setean8_gbox2_rad3
            //
            this.setean8_gbox2_rad3.AutoSize = true;
            this.setean8_gbox2_rad3.Location = new System.Drawing.Point(10, 75);
            this.setean8_gbox2_rad3.Name = "setean8_gbox2_rad3";
            this.setean8_gbox2_rad3.Size = new System.Drawing.Size(67, 19);
            this.setean8_gbox2_rad3.TabIndex = 2;
            this.setean8_gbox2_rad3.Text = "小(S)";
            this.setean8_gbox2_rad3.AccessibleName = "小(S)";
            this.setean8_gbox2_rad3.UseVisualStyleBackColor = true;
            //
            // setean8_gbox2_rad2
            //
            this.setean8_gbox2_rad2.AutoSize = true;
            this.setean8_gbox2_rad2.Checked = true;
            this.setean8_gbox2_rad2.Location = new System.Drawing.Point(10, 50);
            this.setean8_gbox2_rad2.Name = "setean8_gbox2_rad2";
            this.setean8_gbox2_rad2.Size = new System.Drawing.Size(67, 19);
            this.setean8_gbox2_rad2.TabIndex = 1;
            this.setean8_gbox2_rad2.TabStop = true;
            this.setean8_gbox2_rad2.Text = "中(M)";
            this.setean8_gbox2_rad2.AccessibleName = "中(M)";
            this.setean8_gbox2_rad2.UseVisualStyleBackColor = true;
            //
            // setean8_gbox2_rad1
            //
            this.setean8_gbox2_rad1.AutoSize = true;
            this.setean8_gbox2_rad1.Location = new System.Drawing.Point(10, 25);
            this.setean8_gbox2_rad1.Name = "setean8_gbox2_rad1";
            this.setean8_gbox2_rad1.Size = new System.Drawing.Size(67, 19);
            this.setean8_gbox2_rad1.TabIndex = 0;
            this.setean8_gbox2_rad1.Text = "大(E)";
            this.setean8_gbox2_rad1.AccessibleName = "大(E)";
            this.setean8_gbox2_rad1.UseVisualStyleBackColor = true;
            //
            // setean8_chb_margin
            //
            this.setean8_chb_margin.AutoSize = true;
            this.setean8_chb_margin.Checked = true;
            this.setean8_chb_margin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setean8_chb_margin.Location = new System.Drawing.Point(259, 53);
            this.setean8_chb_margin.Name = "setean8_chb_margin";
            this.setean8_chb_margin.Size = new System.Drawing.Size(113, 19);
            this.setean8_chb_margin.TabIndex = 8;
            this.setean8_chb_margin.Text = "添加页边(G)";
            this.setean8_chb_margin.AccessibleName = "添加页边(G)";
            this.setean8_chb_margin.UseVisualStyleBackColor = true;
            // 
            // setean8_gbox1
            // 
            this.setean8_gbox1.Controls.Add(this.setean8_numupdown);
            this.setean8_gbox1.Controls.Add(this.setean8_chb_fill0);
            this.setean8_gbox1.Location = new System.Drawing.Point(12, 38);
            this.setean8_gbox1.Name = "setean8_gbox1";
            this.setean8_gbox1.Size = new System.Drawing.Size(227, 100);
            this.setean8_gbox1.TabIndex = 7;
            this.setean8_gbox1.TabStop = false;
            this.setean8_gbox1.Text = "# 位数(O)";
            this.setean8_gbox1.AccessibleName = "# 位数(O)";
            // 
            // setean8_numupdown
            // 
            this.setean8_numupdown.Location = new System.Drawing.Point(10, 25);
            this.setean8_numupdown.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.setean8_numupdown.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.setean8_numupdown.Name = "setean8_numupdown";
            this.setean8_numupdown.Size = new System.Drawing.Size(70, 25);
            this.setean8_numupdown.TabIndex = 14;
            this.setean8_numupdown.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // setean8_chb_fill0
            // 
            this.setean8_chb_fill0.AutoSize = true;
            this.setean8_chb_fill0.Location = new System.Drawing.Point(10, 66);
            this.setean8_chb_fill0.Name = "setean8_chb_fill0";
            this.setean8_chb_fill0.Size = new System.Drawing.Size(196, 19);
            this.setean8_chb_fill0.TabIndex = 1;
            this.setean8_chb_fill0.Text = "填满\"0\",以完成位数计数";
            this.setean8_chb_fill0.AccessibleName = "填满\"0\",以完成位数计数";
            this.setean8_chb_fill0.UseVisualStyleBackColor = true;
            //
            // setean8_lbl2
            //
            this.setean8_lbl2.AutoSize = true;
            this.setean8_lbl2.Location = new System.Drawing.Point(45, 12);
            this.setean8_lbl2.Name = "setean8_lbl2";
            this.setean8_lbl2.Size = new System.Drawing.Size(39, 15);
            this.setean8_lbl2.TabIndex = 6;
            this.setean8_lbl2.Text = "EAN8";
            this.setean8_lbl2.AccessibleName = "EAN8";
            //
            // setean8_lbl1
            //
            this.setean8_lbl1.AutoSize = true;
            this.setean8_lbl1.Location = new System.Drawing.Point(10, 12);
            this.setean8_lbl1.Name = "setean8_lbl1";
            this.setean8_lbl1.Size = new System.Drawing.Size(45, 15);
            this.setean8_lbl1.TabIndex = 5;
            this.setean8_lbl1.Text = "协议:";
            this.setean8_lbl1.AccessibleName = "协议:";
            //
            // setean8_chb_length
            //
            this.setean8_chb_length.AutoSize = true;
            this.setean8_chb_length.Location = new System.Drawing.Point(259, 116);
            this.setean8_chb_length.Name = "setean8_chb_length";
            this.setean8_chb_length.Size = new System.Drawing.Size(128, 19);
            this.setean8_chb_length.TabIndex = 9;
            this.setean8_chb_length.Text = "平衡框长度(A)";
            this.setean8_chb_length.AccessibleName = "平衡框长度(A)";
            this.setean8_chb_length.UseVisualStyleBackColor = true;
            // 
            // panel_set_upc_e
            // 
            this.panel_set_upc_e.Controls.Add(this.setupcE_chb_char);
            this.panel_set_upc_e.Controls.Add(this.setupcE_gbox2);
            this.panel_set_upc_e.Controls.Add(this.setupcE_chb_margin);
            this.panel_set_upc_e.Controls.Add(this.setupcE_gbox1);
            this.panel_set_upc_e.Controls.Add(this.setupcE_lbl2);
            this.panel_set_upc_e.Controls.Add(this.setupcE_lbl1);
            this.panel_set_upc_e.Controls.Add(this.setupcE_chb_length);
            this.panel_set_upc_e.Location = new System.Drawing.Point(0, 0);
            this.panel_set_upc_e.Name = "panel_set_upc_e";
            this.panel_set_upc_e.Size = new System.Drawing.Size(479, 356);
            this.panel_set_upc_e.TabIndex = 18;
            // 
            // setupcE_chb_char
            // 
            this.setupcE_chb_char.AutoSize = true;
            this.setupcE_chb_char.Location = new System.Drawing.Point(259, 142);
            this.setupcE_chb_char.Name = "setupcE_chb_char";
            this.setupcE_chb_char.Size = new System.Drawing.Size(113, 19);
            this.setupcE_chb_char.TabIndex = 11;
            this.setupcE_chb_char.Text = "显示字符(T)";
            this.setupcE_chb_char.AccessibleName = "显示字符(T)";
            this.setupcE_chb_char.UseVisualStyleBackColor = true;
            // 
            // setupcE_gbox2
            // 
            this.setupcE_gbox2.Controls.Add(this.setupcE_gbox2_rad4);
            this.setupcE_gbox2.Controls.Add(this.setupcE_gbox2_rad3);
            this.setupcE_gbox2.Controls.Add(this.setupcE_gbox2_rad2);
            this.setupcE_gbox2.Controls.Add(this.setupcE_gbox2_rad1);
            this.setupcE_gbox2.Location = new System.Drawing.Point(12, 145);
            this.setupcE_gbox2.Name = "setupcE_gbox2";
            this.setupcE_gbox2.Size = new System.Drawing.Size(105, 130);
            this.setupcE_gbox2.TabIndex = 10;
            this.setupcE_gbox2.TabStop = false;
            this.setupcE_gbox2.Text = "宽度";
            this.setupcE_gbox2.AccessibleName = "宽度";
            //
            // setupcE_gbox2_rad4
            //
            this.setupcE_gbox2_rad4.AutoSize = true;
            this.setupcE_gbox2_rad4.Location = new System.Drawing.Point(10, 100);
            this.setupcE_gbox2_rad4.Name = "setupcE_gbox2_rad4";
            this.setupcE_gbox2_rad4.Size = new System.Drawing.Size(82, 19);
            this.setupcE_gbox2_rad4.TabIndex = 3;
            this.setupcE_gbox2_rad4.Text = "最小(I)";
            this.setupcE_gbox2_rad4.AccessibleName = "最小(I)";
            this.setupcE_gbox2_rad4.UseVisualStyleBackColor = true;
            //
            // setupcE_gbox2_rad3
            //
            this.setupcE_gbox2_rad3.AutoSize = true;
            this.setupcE_gbox2_rad3.Location = new System.Drawing.Point(10, 75);
            this.setupcE_gbox2_rad3.Name = "setupcE_gbox2_rad3";
            this.setupcE_gbox2_rad3.Size = new System.Drawing.Size(67, 19);
            this.setupcE_gbox2_rad3.TabIndex = 2;
            this.setupcE_gbox2_rad3.Text = "小(S)";
            this.setupcE_gbox2_rad3.AccessibleName = "小(S)";
            this.setupcE_gbox2_rad3.UseVisualStyleBackColor = true;
            //
            // setupcE_gbox2_rad2
            //
            this.setupcE_gbox2_rad2.AutoSize = true;
            this.setupcE_gbox2_rad2.Checked = true;
            this.setupcE_gbox2_rad2.Location = new System.Drawing.Point(10, 50);
            this.setupcE_gbox2_rad2.Name = "setupcE_gbox2_rad2";
            this.setupcE_gbox2_rad2.Size = new System.Drawing.Size(67, 19);
            this.setupcE_gbox2_rad2.TabIndex = 1;
            this.setupcE_gbox2_rad2.TabStop = true;
            this.setupcE_gbox2_rad2.Text = "中(M)";
            this.setupcE_gbox2_rad2.AccessibleName = "中(M)";
            this.setupcE_gbox2_rad2.UseVisualStyleBackColor = true;
            //
            // setupcE_gbox2_rad1
            //
            this.setupcE_gbox2_rad1.AutoSize = true;
            this.setupcE_gbox2_rad1.Location = new System.Drawing.Point(10, 25);
            this.setupcE_gbox2_rad1.Name = "setupcE_gbox2_rad1";
            this.setupcE_gbox2_rad1.Size = new System.Drawing.Size(67, 19);
            this.setupcE_gbox2_rad1.TabIndex = 0;
            this.setupcE_gbox2_rad1.Text = "大(E)";
            this.setupcE_gbox2_rad1.AccessibleName = "大(E)";
            this.setupcE_gbox2_rad1.UseVisualStyleBackColor = true;
            //
            // setupcE_chb_margin
            //
            this.setupcE_chb_margin.AutoSize = true;
            this.setupcE_chb_margin.Checked = true;
            this.setupcE_chb_margin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setupcE_chb_margin.Location = new System.Drawing.Point(259, 53);
            this.setupcE_chb_margin.Name = "setupcE_chb_margin";
            this.setupcE_chb_margin.Size = new System.Drawing.Size(113, 19);
            this.setupcE_chb_margin.TabIndex = 8;
            this.setupcE_chb_margin.Text = "添加页边(G)";
            this.setupcE_chb_margin.AccessibleName = "添加页边(G)";
            this.setupcE_chb_margin.UseVisualStyleBackColor = true;
            // 
            // setupcE_gbox1
            // 
            this.setupcE_gbox1.Controls.Add(this.setupcE_numupdown);
            this.setupcE_gbox1.Controls.Add(this.setupcE_chb_fill0);
            this.setupcE_gbox1.Location = new System.Drawing.Point(12, 38);
            this.setupcE_gbox1.Name = "setupcE_gbox1";
            this.setupcE_gbox1.Size = new System.Drawing.Size(227, 100);
            this.setupcE_gbox1.TabIndex = 7;
            this.setupcE_gbox1.TabStop = false;
            this.setupcE_gbox1.Text = "# 位数(O)";
            this.setupcE_gbox1.AccessibleName = "# 位数(O)";
            // 
            // setupcE_numupdown
            // 
            this.setupcE_numupdown.Location = new System.Drawing.Point(10, 25);
            this.setupcE_numupdown.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.setupcE_numupdown.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.setupcE_numupdown.Name = "setupcE_numupdown";
            this.setupcE_numupdown.Size = new System.Drawing.Size(70, 25);
            this.setupcE_numupdown.TabIndex = 14;
            this.setupcE_numupdown.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // setupcE_chb_fill0
            // 
            this.setupcE_chb_fill0.AutoSize = true;
            this.setupcE_chb_fill0.Location = new System.Drawing.Point(10, 66);
            this.setupcE_chb_fill0.Name = "setupcE_chb_fill0";
            this.setupcE_chb_fill0.Size = new System.Drawing.Size(196, 19);
            this.setupcE_chb_fill0.TabIndex = 1;
            this.setupcE_chb_fill0.Text = "填满\"0\",以完成位数计数";
            this.setupcE_chb_fill0.AccessibleName = "填满\"0\",以完成位数计数";
            this.setupcE_chb_fill0.UseVisualStyleBackColor = true;
            //
            // setupcE_lbl2
            //
            this.setupcE_lbl2.AutoSize = true;
            this.setupcE_lbl2.Location = new System.Drawing.Point(45, 12);
            this.setupcE_lbl2.Name = "setupcE_lbl2";
            this.setupcE_lbl2.Size = new System.Drawing.Size(47, 15);
            this.setupcE_lbl2.TabIndex = 6;
            this.setupcE_lbl2.Text = "UPC-E";
            this.setupcE_lbl2.AccessibleName = "UPC-E";
            //
            // setupcE_lbl1
            //
            this.setupcE_lbl1.AutoSize = true;
            this.setupcE_lbl1.Location = new System.Drawing.Point(10, 12);
            this.setupcE_lbl1.Name = "setupcE_lbl1";
            this.setupcE_lbl1.Size = new System.Drawing.Size(45, 15);
            this.setupcE_lbl1.TabIndex = 5;
            this.setupcE_lbl1.Text = "协议:";
            this.setupcE_lbl1.AccessibleName = "协议:";
            //
            // setupcE_chb_length
            //
            this.setupcE_chb_length.AutoSize = true;
            this.setupcE_chb_length.Location = new System.Drawing.Point(259, 116);
            this.setupcE_chb_length.Name = "setupcE_chb_length";
            this.setupcE_chb_length.Size = new System.Drawing.Size(128, 19);
            this.setupcE_chb_length.TabIndex = 9;
            this.setupcE_chb_length.Text = "平衡框长度(A)";
            this.setupcE_chb_length.AccessibleName = "平衡框长度(A)";
            this.setupcE_chb_length.UseVisualStyleBackColor = true;
            // 
            // panel_set_upc_a
            // 
            this.panel_set_upc_a.Controls.Add(this.setupcA_chb_char);
            this.panel_set_upc_a.Controls.Add(this.setupcA_gbox2);
            this.panel_set_upc_a.Controls.Add(this.setupcA_chb_margin);
            this.panel_set_upc_a.Controls.Add(this.setupcA_gbox1);
            this.panel_set_upc_a.Controls.Add(this.setupcA_lbl2);
            this.panel_set_upc_a.Controls.Add(this.setupcA_lbl1);
            this.panel_set_upc_a.Controls.Add(this.setupcA_chb_length);
            this.panel_set_upc_a.Location = new System.Drawing.Point(0, 0);
            this.panel_set_upc_a.Name = "panel_set_upc_a";
            this.panel_set_upc_a.Size = new System.Drawing.Size(479, 356);
            this.panel_set_upc_a.TabIndex = 17;
            // 
            // setupcA_chb_char
            // 
            this.setupcA_chb_char.AutoSize = true;
            this.setupcA_chb_char.Location = new System.Drawing.Point(259, 142);
            this.setupcA_chb_char.Name = "setupcA_chb_char";
            this.setupcA_chb_char.Size = new System.Drawing.Size(113, 19);
            this.setupcA_chb_char.TabIndex = 11;
            this.setupcA_chb_char.Text = "显示字符(T)";
            this.setupcA_chb_char.AccessibleName = "显示字符(T)";
            this.setupcA_chb_char.UseVisualStyleBackColor = true;
            // 
            // setupcA_gbox2
            // 
            this.setupcA_gbox2.Controls.Add(this.setupcA_gbox2_rad4);
            this.setupcA_gbox2.Controls.Add(this.setupcA_gbox2_rad3);
            this.setupcA_gbox2.Controls.Add(this.setupcA_gbox2_rad2);
            this.setupcA_gbox2.Controls.Add(this.setupcA_gbox2_rad1);
            this.setupcA_gbox2.Location = new System.Drawing.Point(12, 145);
            this.setupcA_gbox2.Name = "setupcA_gbox2";
            this.setupcA_gbox2.Size = new System.Drawing.Size(105, 130);
            this.setupcA_gbox2.TabIndex = 10;
            this.setupcA_gbox2.TabStop = false;
            this.setupcA_gbox2.Text = "宽度";
            this.setupcA_gbox2.AccessibleName = "宽度";
            //
            // setupcA_gbox2_rad4
            //
            this.setupcA_gbox2_rad4.AutoSize = true;
            this.setupcA_gbox2_rad4.Location = new System.Drawing.Point(10, 100);
            this.setupcA_gbox2_rad4.Name = "setupcA_gbox2_rad4";
            this.setupcA_gbox2_rad4.Size = new System.Drawing.Size(82, 19);
            this.setupcA_gbox2_rad4.TabIndex = 3;
            this.setupcA_gbox2_rad4.Text = "最小(I)";
            this.setupcA_gbox2_rad4.AccessibleName = "最小(I)";
            this.setupcA_gbox2_rad4.UseVisualStyleBackColor = true;
            //
            // setupcA_gbox2_rad3
            //
            this.setupcA_gbox2_rad3.AutoSize = true;
            this.setupcA_gbox2_rad3.Location = new System.Drawing.Point(10, 75);
            this.setupcA_gbox2_rad3.Name = "setupcA_gbox2_rad3";
            this.setupcA_gbox2_rad3.Size = new System.Drawing.Size(67, 19);
            this.setupcA_gbox2_rad3.TabIndex = 2;
            this.setupcA_gbox2_rad3.Text = "小(S)";
            this.setupcA_gbox2_rad3.AccessibleName = "小(S)";
            this.setupcA_gbox2_rad3.UseVisualStyleBackColor = true;
            //
            // setupcA_gbox2_rad2
            //
            this.setupcA_gbox2_rad2.AutoSize = true;
            this.setupcA_gbox2_rad2.Checked = true;
            this.setupcA_gbox2_rad2.Location = new System.Drawing.Point(10, 50);
            this.setupcA_gbox2_rad2.Name = "setupcA_gbox2_rad2";
            this.setupcA_gbox2_rad2.Size = new System.Drawing.Size(67, 19);
            this.setupcA_gbox2_rad2.TabIndex = 1;
            this.setupcA_gbox2_rad2.TabStop = true;
            this.setupcA_gbox2_rad2.Text = "中(M)";
            this.setupcA_gbox2_rad2.AccessibleName = "中(M)";
            this.setupcA_gbox2_rad2.UseVisualStyleBackColor = true;
            //
            // setupcA_gbox2_rad1
            //
            this.setupcA_gbox2_rad1.AutoSize = true;
            this.setupcA_gbox2_rad1.Location = new System.Drawing.Point(10, 25);
            this.setupcA_gbox2_rad1.Name = "setupcA_gbox2_rad1";
            this.setupcA_gbox2_rad1.Size = new System.Drawing.Size(67, 19);
            this.setupcA_gbox2_rad1.TabIndex = 0;
            this.setupcA_gbox2_rad1.Text = "大(E)";
            this.setupcA_gbox2_rad1.AccessibleName = "大(E)";
            this.setupcA_gbox2_rad1.UseVisualStyleBackColor = true;
            //
            // setupcA_chb_margin
            //
            this.setupcA_chb_margin.AutoSize = true;
            this.setupcA_chb_margin.Checked = true;
            this.setupcA_chb_margin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setupcA_chb_margin.Location = new System.Drawing.Point(259, 53);
            this.setupcA_chb_margin.Name = "setupcA_chb_margin";
            this.setupcA_chb_margin.Size = new System.Drawing.Size(113, 19);
            this.setupcA_chb_margin.TabIndex = 8;
            this.setupcA_chb_margin.Text = "添加页边(G)";
            this.setupcA_chb_margin.AccessibleName = "添加页边(G)";
            this.setupcA_chb_margin.UseVisualStyleBackColor = true;
            // 
            // setupcA_gbox1
            // 
            this.setupcA_gbox1.Controls.Add(this.setupcA_numupdown);
            this.setupcA_gbox1.Controls.Add(this.setupcA_chb_fill0);
            this.setupcA_gbox1.Location = new System.Drawing.Point(12, 38);
            this.setupcA_gbox1.Name = "setupcA_gbox1";
            this.setupcA_gbox1.Size = new System.Drawing.Size(227, 100);
            this.setupcA_gbox1.TabIndex = 7;
            this.setupcA_gbox1.TabStop = false;
            this.setupcA_gbox1.Text = "# 位数(O)";
            this.setupcA_gbox1.AccessibleName = "# 位数(O)";
            // 
            // setupcA_numupdown
            // 
            this.setupcA_numupdown.Location = new System.Drawing.Point(10, 25);
            this.setupcA_numupdown.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.setupcA_numupdown.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.setupcA_numupdown.Name = "setupcA_numupdown";
            this.setupcA_numupdown.Size = new System.Drawing.Size(70, 25);
            this.setupcA_numupdown.TabIndex = 14;
            this.setupcA_numupdown.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // setupcA_chb_fill0
            // 
            this.setupcA_chb_fill0.AutoSize = true;
            this.setupcA_chb_fill0.Location = new System.Drawing.Point(10, 66);
            this.setupcA_chb_fill0.Name = "setupcA_chb_fill0";
            this.setupcA_chb_fill0.Size = new System.Drawing.Size(196, 19);
            this.setupcA_chb_fill0.TabIndex = 1;
            this.setupcA_chb_fill0.Text = "填满\"0\",以完成位数计数";
            this.setupcA_chb_fill0.AccessibleName = "填满\"0\",以完成位数计数";
            this.setupcA_chb_fill0.UseVisualStyleBackColor = true;
            //
            // setupcA_lbl2
            //
            this.setupcA_lbl2.AutoSize = true;
            this.setupcA_lbl2.Location = new System.Drawing.Point(45, 12);
            this.setupcA_lbl2.Name = "setupcA_lbl2";
            this.setupcA_lbl2.Size = new System.Drawing.Size(47, 15);
            this.setupcA_lbl2.TabIndex = 6;
            this.setupcA_lbl2.Text = "UPC-A";
            this.setupcA_lbl2.AccessibleName = "UPC-A";
            //
            // setupcA_lbl1
            //
            this.setupcA_lbl1.AutoSize = true;
            this.setupcA_lbl1.Location = new System.Drawing.Point(10, 12);
            this.setupcA_lbl1.Name = "setupcA_lbl1";
            this.setupcA_lbl1.Size = new System.Drawing.Size(45, 15);
            this.setupcA_lbl1.TabIndex = 5;
            this.setupcA_lbl1.Text = "协议:";
            this.setupcA_lbl1.AccessibleName = "协议:";
            //
            // setupcA_chb_length
            //
            this.setupcA_chb_length.AutoSize = true;
            this.setupcA_chb_length.Location = new System.Drawing.Point(259, 116);
            this.setupcA_chb_length.Name = "setupcA_chb_length";
            this.setupcA_chb_length.Size = new System.Drawing.Size(128, 19);
            this.setupcA_chb_length.TabIndex = 9;
            this.setupcA_chb_length.Text = "平衡框长度(A)";
            this.setupcA_chb_length.AccessibleName = "平衡框长度(A)";
            this.setupcA_chb_length.UseVisualStyleBackColor = true;
            // 
            // btn_sure
            // 
            this.btn_sure.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btn_sure.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_sure.Enabled = false;
            this.btn_sure.Location = new System.Drawing.Point(319, 396);
            this.btn_sure.Name = "btn_sure";
            this.btn_sure.Size = new System.Drawing.Size(80, 30);
            this.btn_sure.TabIndex = 1;
            this.btn_sure.Text = "确定";
            this.btn_sure.AccessibleName = "确定";
            this.btn_sure.UseVisualStyleBackColor = true;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(410, 396);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(80, 30);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.AccessibleName = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            //
            // lab_describe
            //
            this.lab_describe.AutoSize = true;
            this.lab_describe.Location = new System.Drawing.Point(3, 4);
            this.lab_describe.Name = "lab_describe";
            this.lab_describe.Size = new System.Drawing.Size(37, 15);
            this.lab_describe.TabIndex = 0;
            this.lab_describe.Text = "描述";
            this.lab_describe.AccessibleName = "描述";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "用途:";
            this.label4.AccessibleName = "用途:";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "格式:";
            this.label5.AccessibleName = "格式:";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 15);
            this.label6.TabIndex = 3;
            this.label6.Text = "字符:";
            this.label6.AccessibleName = "字符:";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 15);
            this.label7.TabIndex = 4;
            this.label7.Text = "位数:";
            this.label7.AccessibleName = "位数:";
            //
            // lab_use
            //
            this.lab_use.AutoSize = true;
            this.lab_use.Location = new System.Drawing.Point(48, 21);
            this.lab_use.Name = "lab_use";
            this.lab_use.Size = new System.Drawing.Size(63, 15);
            this.lab_use.TabIndex = 5;
            this.lab_use.Text = "lab_use";
            this.lab_use.AccessibleName = "lab_use";
            //
            // lab_format
            //
            this.lab_format.AutoSize = true;
            this.lab_format.Location = new System.Drawing.Point(48, 38);
            this.lab_format.Name = "lab_format";
            this.lab_format.Size = new System.Drawing.Size(87, 15);
            this.lab_format.TabIndex = 6;
            this.lab_format.Text = "lab_format";
            this.lab_format.AccessibleName = "lab_format";
            //
            // lab_character
            //
            this.lab_character.AutoSize = true;
            this.lab_character.Location = new System.Drawing.Point(48, 55);
            this.lab_character.Name = "lab_character";
            this.lab_character.Size = new System.Drawing.Size(111, 15);
            this.lab_character.TabIndex = 7;
            this.lab_character.Text = "lab_character";
            this.lab_character.AccessibleName = "lab_character";
            //
            // lab_bit
            //
            this.lab_bit.AutoSize = true;
            this.lab_bit.Location = new System.Drawing.Point(48, 72);
            this.lab_bit.Name = "lab_bit";
            this.lab_bit.Size = new System.Drawing.Size(63, 15);
            this.lab_bit.TabIndex = 8;
            this.lab_bit.Text = "lab_bit";
            this.lab_bit.AccessibleName = "lab_bit";
            // 
            // panel_details
            // 
            this.panel_details.Controls.Add(this.lab_bit);
            this.panel_details.Controls.Add(this.lab_character);
            this.panel_details.Controls.Add(this.lab_format);
            this.panel_details.Controls.Add(this.lab_use);
            this.panel_details.Controls.Add(this.label7);
            this.panel_details.Controls.Add(this.label6);
            this.panel_details.Controls.Add(this.label5);
            this.panel_details.Controls.Add(this.label4);
            this.panel_details.Controls.Add(this.lab_describe);
            this.panel_details.Location = new System.Drawing.Point(10, 219);
            this.panel_details.Name = "panel_details";
            this.panel_details.Size = new System.Drawing.Size(455, 117);
            this.panel_details.TabIndex = 4;
            // 
            // BarCodeForm
            // 
            this.AcceptButton = this.btn_sure;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(502, 438);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_sure);
            this.Controls.Add(this.tabControl_Barcode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BarCodeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "条形码 属性";
            this.AccessibleName = "条形码 属性";
            this.Load += new System.EventHandler(this.BarCodeForm_Load);
            this.tabControl_Barcode.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.input_panelcode.ResumeLayout(false);
            this.input_panelcode.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel_set_itf.ResumeLayout(false);
            this.panel_set_itf.PerformLayout();
            this.setitf_gbox3.ResumeLayout(false);
            this.setitf_gbox3.PerformLayout();
            this.setitf_gbox4.ResumeLayout(false);
            this.setitf_gbox4.PerformLayout();
            this.setitf_gbox2.ResumeLayout(false);
            this.setitf_gbox2.PerformLayout();
            this.setitf_gbox1.ResumeLayout(false);
            this.setitf_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setitf_numupdown)).EndInit();
            this.panel_set_codabar.ResumeLayout(false);
            this.panel_set_codabar.PerformLayout();
            this.setcodabar_gbox3.ResumeLayout(false);
            this.setcodabar_gbox3.PerformLayout();
            this.setcodabar_gbox4.ResumeLayout(false);
            this.setcodabar_gbox4.PerformLayout();
            this.setcodabar_gbox2.ResumeLayout(false);
            this.setcodabar_gbox2.PerformLayout();
            this.setcodabar_gbox1.ResumeLayout(false);
            this.setcodabar_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setcodabar_numupdown)).EndInit();
            this.panel_set_code128.ResumeLayout(false);
            this.panel_set_code128.PerformLayout();
            this.set128_gbox3.ResumeLayout(false);
            this.set128_gbox3.PerformLayout();
            this.set128_gbox2.ResumeLayout(false);
            this.set128_gbox2.PerformLayout();
            this.set128_gbox1.ResumeLayout(false);
            this.set128_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set128_numupdown)).EndInit();
            this.panel_set_code39.ResumeLayout(false);
            this.panel_set_code39.PerformLayout();
            this.set39_gbox4.ResumeLayout(false);
            this.set39_gbox4.PerformLayout();
            this.set39_gbox3.ResumeLayout(false);
            this.set39_gbox3.PerformLayout();
            this.set39_gbox2.ResumeLayout(false);
            this.set39_gbox2.PerformLayout();
            this.set39_gbox1.ResumeLayout(false);
            this.set39_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set39_numupdown)).EndInit();
            this.panel_set_maxicode.ResumeLayout(false);
            this.panel_set_maxicode.PerformLayout();
            this.setmaxicode_gbox1.ResumeLayout(false);
            this.setmaxicode_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setmaxicode_numupdown_space)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setmaxicode_numupdown_local)).EndInit();
            this.panel_set_pdf417.ResumeLayout(false);
            this.panel_set_pdf417.PerformLayout();
            this.setpdf417_gbox2.ResumeLayout(false);
            this.setpdf417_gbox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setpdf417_numupdown_row)).EndInit();
            this.setpdf417_gbox1.ResumeLayout(false);
            this.setpdf417_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setpdf417_numupdown_col)).EndInit();
            this.setpdf417_gbox4.ResumeLayout(false);
            this.setpdf417_gbox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setpdf417_numupdown_space)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setpdf417_numupdown_local)).EndInit();
            this.setpdf417_gbox3.ResumeLayout(false);
            this.setpdf417_gbox3.PerformLayout();
            this.panel_set_aztec.ResumeLayout(false);
            this.panel_set_aztec.PerformLayout();
            this.setaztec_gbox1.ResumeLayout(false);
            this.setaztec_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setaztec_numupdown_digit)).EndInit();
            this.setaztec_gbox3.ResumeLayout(false);
            this.setaztec_gbox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setaztec_numupdown_space)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setaztec_numupdown_local)).EndInit();
            this.setaztec_gbox2.ResumeLayout(false);
            this.setaztec_gbox2.PerformLayout();
            this.panel_set_matrix.ResumeLayout(false);
            this.panel_set_matrix.PerformLayout();
            this.setmatrix_gbox2.ResumeLayout(false);
            this.setmatrix_gbox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setmatrix_numupdown_space)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setmatrix_numupdown_local)).EndInit();
            this.setmatrix_gbox1.ResumeLayout(false);
            this.setmatrix_gbox1.PerformLayout();
            this.panel_set_qrcode.ResumeLayout(false);
            this.panel_set_qrcode.PerformLayout();
            this.setqrcode_gbox1.ResumeLayout(false);
            this.setqrcode_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setqrcode_numupdown_digit)).EndInit();
            this.setqrcode_gbox3.ResumeLayout(false);
            this.setqrcode_gbox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setqrcode_numupdown_space)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setqrcode_numupdown_local)).EndInit();
            this.setqrcode_gbox2.ResumeLayout(false);
            this.setqrcode_gbox2.PerformLayout();
            this.panel_set_rss.ResumeLayout(false);
            this.panel_set_rss.PerformLayout();
            this.setrss_gbox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.setrss_numupdown_sign)).EndInit();
            this.setrss_gbox4.ResumeLayout(false);
            this.setrss_gbox4.PerformLayout();
            this.setrss_gbox3.ResumeLayout(false);
            this.setrss_gbox3.PerformLayout();
            this.setrss_gbox1.ResumeLayout(false);
            this.setrss_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setrss_numupdown_digit)).EndInit();
            this.panel_set_ean13.ResumeLayout(false);
            this.panel_set_ean13.PerformLayout();
            this.setean13_gbox2.ResumeLayout(false);
            this.setean13_gbox2.PerformLayout();
            this.setean13_gbox1.ResumeLayout(false);
            this.setean13_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setean13_numupdown)).EndInit();
            this.panel_set_ean8.ResumeLayout(false);
            this.panel_set_ean8.PerformLayout();
            this.setean8_gbox2.ResumeLayout(false);
            this.setean8_gbox2.PerformLayout();
            this.setean8_gbox1.ResumeLayout(false);
            this.setean8_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setean8_numupdown)).EndInit();
            this.panel_set_upc_e.ResumeLayout(false);
            this.panel_set_upc_e.PerformLayout();
            this.setupcE_gbox2.ResumeLayout(false);
            this.setupcE_gbox2.PerformLayout();
            this.setupcE_gbox1.ResumeLayout(false);
            this.setupcE_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setupcE_numupdown)).EndInit();
            this.panel_set_upc_a.ResumeLayout(false);
            this.panel_set_upc_a.PerformLayout();
            this.setupcA_gbox2.ResumeLayout(false);
            this.setupcA_gbox2.PerformLayout();
            this.setupcA_gbox1.ResumeLayout(false);
            this.setupcA_gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setupcA_numupdown)).EndInit();
            this.panel_details.ResumeLayout(false);
            this.panel_details.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
