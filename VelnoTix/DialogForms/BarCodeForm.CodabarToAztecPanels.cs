/*
 * Lays out the Codabar, CODE128, CODE39, MaxiCode, PDF417 and Aztec settings panels, with their
 * captions, ranges and defaults.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public partial class BarCodeForm : Form
    {
    /// <summary>
    /// Every control field must already be constructed before this runs, because it only assigns
    /// properties.
    /// </summary>
    private void InitializeComponentPart2()
    {
        // setcodabar_gbox2
        this.setcodabar_gbox2.Name = "setcodabar_gbox2";
        this.setcodabar_gbox2.Size = new System.Drawing.Size(105, 130);
        this.setcodabar_gbox2.TabIndex = 10;
        this.setcodabar_gbox2.TabStop = false;
        this.setcodabar_gbox2.Text = "宽度";
        this.setcodabar_gbox2.AccessibleName = "宽度";

        // setcodabar_gbox2_rad4
        this.setcodabar_gbox2_rad4.AutoSize = true;
        this.setcodabar_gbox2_rad4.Location = new System.Drawing.Point(10, 100);
        this.setcodabar_gbox2_rad4.Name = "setcodabar_gbox2_rad4";
        this.setcodabar_gbox2_rad4.Size = new System.Drawing.Size(82, 19);
        this.setcodabar_gbox2_rad4.TabIndex = 3;
        this.setcodabar_gbox2_rad4.Text = "最小(I)";
        this.setcodabar_gbox2_rad4.AccessibleName = "最小(I)";
        this.setcodabar_gbox2_rad4.UseVisualStyleBackColor = true;

        // setcodabar_gbox2_rad3
        this.setcodabar_gbox2_rad3.AutoSize = true;
        this.setcodabar_gbox2_rad3.Location = new System.Drawing.Point(10, 75);
        this.setcodabar_gbox2_rad3.Name = "setcodabar_gbox2_rad3";
        this.setcodabar_gbox2_rad3.Size = new System.Drawing.Size(67, 19);
        this.setcodabar_gbox2_rad3.TabIndex = 2;
        this.setcodabar_gbox2_rad3.Text = "小(S)";
        this.setcodabar_gbox2_rad3.AccessibleName = "小(S)";
        this.setcodabar_gbox2_rad3.UseVisualStyleBackColor = true;

        // setcodabar_gbox2_rad2
        this.setcodabar_gbox2_rad2.AutoSize = true;
        this.setcodabar_gbox2_rad2.Checked = true;
        this.setcodabar_gbox2_rad2.Location = new System.Drawing.Point(10, 50);
        this.setcodabar_gbox2_rad2.Name = "setcodabar_gbox2_rad2";
        this.setcodabar_gbox2_rad2.Size = new System.Drawing.Size(67, 19);
        this.setcodabar_gbox2_rad2.TabIndex = 1;
        this.setcodabar_gbox2_rad2.TabStop = true;
        this.setcodabar_gbox2_rad2.Text = "中(M)";
        this.setcodabar_gbox2_rad2.AccessibleName = "中(M)";
        this.setcodabar_gbox2_rad2.UseVisualStyleBackColor = true;

        // setcodabar_gbox2_rad1
        this.setcodabar_gbox2_rad1.AutoSize = true;
        this.setcodabar_gbox2_rad1.Location = new System.Drawing.Point(10, 25);
        this.setcodabar_gbox2_rad1.Name = "setcodabar_gbox2_rad1";
        this.setcodabar_gbox2_rad1.Size = new System.Drawing.Size(67, 19);
        this.setcodabar_gbox2_rad1.TabIndex = 0;
        this.setcodabar_gbox2_rad1.Text = "大(E)";
        this.setcodabar_gbox2_rad1.AccessibleName = "大(E)";
        this.setcodabar_gbox2_rad1.UseVisualStyleBackColor = true;

        // setcodabar_chb_margin
        this.setcodabar_chb_margin.AutoSize = true;
        this.setcodabar_chb_margin.Checked = true;
        this.setcodabar_chb_margin.CheckState = System.Windows.Forms.CheckState.Checked;
        this.setcodabar_chb_margin.Location = new System.Drawing.Point(260, 53);
        this.setcodabar_chb_margin.Name = "setcodabar_chb_margin";
        this.setcodabar_chb_margin.Size = new System.Drawing.Size(113, 19);
        this.setcodabar_chb_margin.TabIndex = 8;
        this.setcodabar_chb_margin.Text = "添加页边(G)";
        this.setcodabar_chb_margin.AccessibleName = "添加页边(G)";
        this.setcodabar_chb_margin.UseVisualStyleBackColor = true;

        // setcodabar_gbox1
        this.setcodabar_gbox1.Controls.Add(this.setcodabar_numupdown);
        this.setcodabar_gbox1.Controls.Add(this.setcodabar_chb_fill0);
        this.setcodabar_gbox1.Controls.Add(this.setcodabar_chb_auto);
        this.setcodabar_gbox1.Location = new System.Drawing.Point(12, 38);
        this.setcodabar_gbox1.Name = "setcodabar_gbox1";
        this.setcodabar_gbox1.Size = new System.Drawing.Size(227, 100);
        this.setcodabar_gbox1.TabIndex = 7;
        this.setcodabar_gbox1.TabStop = false;
        this.setcodabar_gbox1.Text = "# 位数(O)";
        this.setcodabar_gbox1.AccessibleName = "# 位数(O)";

        // setcodabar_numupdown
        this.setcodabar_numupdown.Location = new System.Drawing.Point(10, 25);
        this.setcodabar_numupdown.Maximum = new decimal(new int[] {250, 0, 0, 0});
        this.setcodabar_numupdown.Minimum = new decimal(new int[] {3, 0, 0, 0});
        this.setcodabar_numupdown.Name = "setcodabar_numupdown";
        this.setcodabar_numupdown.Size = new System.Drawing.Size(70, 25);
        this.setcodabar_numupdown.TabIndex = 14;
        this.setcodabar_numupdown.Value = new decimal(new int[] {48, 0, 0, 0});

        // setcodabar_chb_fill0
        this.setcodabar_chb_fill0.AutoSize = true;
        this.setcodabar_chb_fill0.Location = new System.Drawing.Point(10, 66);
        this.setcodabar_chb_fill0.Name = "setcodabar_chb_fill0";
        this.setcodabar_chb_fill0.Size = new System.Drawing.Size(196, 19);
        this.setcodabar_chb_fill0.TabIndex = 1;
        this.setcodabar_chb_fill0.Text = "填满\"0\",以完成位数计数";
        this.setcodabar_chb_fill0.AccessibleName = "填满\"0\",以完成位数计数";
        this.setcodabar_chb_fill0.UseVisualStyleBackColor = true;

        // setcodabar_chb_auto
        this.setcodabar_chb_auto.AutoSize = true;
        this.setcodabar_chb_auto.Checked = true;
        this.setcodabar_chb_auto.CheckState = System.Windows.Forms.CheckState.Checked;
        this.setcodabar_chb_auto.Location = new System.Drawing.Point(100, 26);
        this.setcodabar_chb_auto.Name = "setcodabar_chb_auto";
        this.setcodabar_chb_auto.Size = new System.Drawing.Size(83, 19);
        this.setcodabar_chb_auto.TabIndex = 0;
        this.setcodabar_chb_auto.Text = "自动(U)";
        this.setcodabar_chb_auto.AccessibleName = "自动(U)";
        this.setcodabar_chb_auto.UseVisualStyleBackColor = true;

        // setcodabar_lbl2
        this.setcodabar_lbl2.AutoSize = true;
        this.setcodabar_lbl2.Location = new System.Drawing.Point(45, 12);
        this.setcodabar_lbl2.Name = "setcodabar_lbl2";
        this.setcodabar_lbl2.Size = new System.Drawing.Size(63, 15);
        this.setcodabar_lbl2.TabIndex = 6;
        this.setcodabar_lbl2.Text = "Codabar";
        this.setcodabar_lbl2.AccessibleName = "Codabar";

        // setcodabar_lbl1
        this.setcodabar_lbl1.AutoSize = true;
        this.setcodabar_lbl1.Location = new System.Drawing.Point(10, 12);
        this.setcodabar_lbl1.Name = "setcodabar_lbl1";
        this.setcodabar_lbl1.Size = new System.Drawing.Size(45, 15);
        this.setcodabar_lbl1.TabIndex = 5;
        this.setcodabar_lbl1.Text = "协议:";
        this.setcodabar_lbl1.AccessibleName = "协议:";

        // panel_set_code128
        this.panel_set_code128.Controls.Add(this.set128_gbox3);
        this.panel_set_code128.Controls.Add(this.set128_gbox2);
        this.panel_set_code128.Controls.Add(this.set128_chb_margin);
        this.panel_set_code128.Controls.Add(this.set128_gbox1);
        this.panel_set_code128.Controls.Add(this.set128_lbl2);
        this.panel_set_code128.Controls.Add(this.set128_lbl1);
        this.panel_set_code128.Location = new System.Drawing.Point(0, 0);
        this.panel_set_code128.Name = "panel_set_code128";
        this.panel_set_code128.Size = new System.Drawing.Size(479, 297);
        this.panel_set_code128.TabIndex = 12;

        // set128_gbox3
        this.set128_gbox3.Controls.Add(this.set128_gbox3_rad4);
        this.set128_gbox3.Controls.Add(this.set128_gbox3_rad3);
        this.set128_gbox3.Controls.Add(this.set128_gbox3_rad2);
        this.set128_gbox3.Controls.Add(this.set128_gbox3_rad1);
        this.set128_gbox3.Controls.Add(this.set128_chb_display);
        this.set128_gbox3.Location = new System.Drawing.Point(259, 144);
        this.set128_gbox3.Name = "set128_gbox3";
        this.set128_gbox3.Size = new System.Drawing.Size(165, 130);
        this.set128_gbox3.TabIndex = 11;
        this.set128_gbox3.TabStop = false;
        this.set128_gbox3.Text = "               ";
        this.set128_gbox3.AccessibleName = "               ";

        // set128_gbox3_rad4
        this.set128_gbox3_rad4.AutoSize = true;
        this.set128_gbox3_rad4.Location = new System.Drawing.Point(10, 100);
        this.set128_gbox3_rad4.Name = "set128_gbox3_rad4";
        this.set128_gbox3_rad4.Size = new System.Drawing.Size(82, 19);
        this.set128_gbox3_rad4.TabIndex = 4;
        this.set128_gbox3_rad4.Text = "对齐(J)";
        this.set128_gbox3_rad4.AccessibleName = "对齐(J)";
        this.set128_gbox3_rad4.UseVisualStyleBackColor = true;

        // set128_gbox3_rad3
        this.set128_gbox3_rad3.AutoSize = true;
        this.set128_gbox3_rad3.Location = new System.Drawing.Point(10, 75);
        this.set128_gbox3_rad3.Name = "set128_gbox3_rad3";
        this.set128_gbox3_rad3.Size = new System.Drawing.Size(67, 19);
        this.set128_gbox3_rad3.TabIndex = 3;
        this.set128_gbox3_rad3.Text = "右(R)";
        this.set128_gbox3_rad3.AccessibleName = "右(R)";
        this.set128_gbox3_rad3.UseVisualStyleBackColor = true;

        // set128_gbox3_rad2
        this.set128_gbox3_rad2.AutoSize = true;
        this.set128_gbox3_rad2.Location = new System.Drawing.Point(10, 50);
        this.set128_gbox3_rad2.Name = "set128_gbox3_rad2";
        this.set128_gbox3_rad2.Size = new System.Drawing.Size(82, 19);
        this.set128_gbox3_rad2.TabIndex = 2;
        this.set128_gbox3_rad2.Text = "中心(C)";
        this.set128_gbox3_rad2.AccessibleName = "中心(C)";
        this.set128_gbox3_rad2.UseVisualStyleBackColor = true;

        // set128_gbox3_rad1
        this.set128_gbox3_rad1.AutoSize = true;
        this.set128_gbox3_rad1.Checked = true;
        this.set128_gbox3_rad1.Location = new System.Drawing.Point(10, 25);
        this.set128_gbox3_rad1.Name = "set128_gbox3_rad1";
        this.set128_gbox3_rad1.Size = new System.Drawing.Size(67, 19);
        this.set128_gbox3_rad1.TabIndex = 1;
        this.set128_gbox3_rad1.TabStop = true;
        this.set128_gbox3_rad1.Text = "左(L)";
        this.set128_gbox3_rad1.AccessibleName = "左(L)";
        this.set128_gbox3_rad1.UseVisualStyleBackColor = true;

        // set128_chb_display
        this.set128_chb_display.AutoSize = true;
        this.set128_chb_display.Checked = true;
        this.set128_chb_display.CheckState = System.Windows.Forms.CheckState.Checked;
        this.set128_chb_display.Location = new System.Drawing.Point(10, 0);
        this.set128_chb_display.Name = "set128_chb_display";
        this.set128_chb_display.Size = new System.Drawing.Size(113, 19);
        this.set128_chb_display.TabIndex = 0;
        this.set128_chb_display.Text = "显示字符(T)";
        this.set128_chb_display.AccessibleName = "显示字符(T)";
        this.set128_chb_display.UseVisualStyleBackColor = true;

        // set128_gbox2
        this.set128_gbox2.Controls.Add(this.set128_gbox2_rad4);
        this.set128_gbox2.Controls.Add(this.set128_gbox2_rad3);
        this.set128_gbox2.Controls.Add(this.set128_gbox2_rad2);
        this.set128_gbox2.Controls.Add(this.set128_gbox2_rad1);
        this.set128_gbox2.Location = new System.Drawing.Point(12, 145);
        this.set128_gbox2.Name = "set128_gbox2";
        this.set128_gbox2.Size = new System.Drawing.Size(105, 130);
        this.set128_gbox2.TabIndex = 10;
        this.set128_gbox2.TabStop = false;
        this.set128_gbox2.Text = "宽度";
        this.set128_gbox2.AccessibleName = "宽度";

        // set128_gbox2_rad4
        this.set128_gbox2_rad4.AutoSize = true;
        this.set128_gbox2_rad4.Location = new System.Drawing.Point(10, 100);
        this.set128_gbox2_rad4.Name = "set128_gbox2_rad4";
        this.set128_gbox2_rad4.Size = new System.Drawing.Size(82, 19);
        this.set128_gbox2_rad4.TabIndex = 3;
        this.set128_gbox2_rad4.Text = "最小(I)";
        this.set128_gbox2_rad4.AccessibleName = "最小(I)";
        this.set128_gbox2_rad4.UseVisualStyleBackColor = true;

        // set128_gbox2_rad3
        this.set128_gbox2_rad3.AutoSize = true;
        this.set128_gbox2_rad3.Location = new System.Drawing.Point(10, 75);
        this.set128_gbox2_rad3.Name = "set128_gbox2_rad3";
        this.set128_gbox2_rad3.Size = new System.Drawing.Size(67, 19);
        this.set128_gbox2_rad3.TabIndex = 2;
        this.set128_gbox2_rad3.Text = "小(S)";
        this.set128_gbox2_rad3.AccessibleName = "小(S)";
        this.set128_gbox2_rad3.UseVisualStyleBackColor = true;

        // set128_gbox2_rad2
        this.set128_gbox2_rad2.AutoSize = true;
        this.set128_gbox2_rad2.Checked = true;
        this.set128_gbox2_rad2.Location = new System.Drawing.Point(10, 50);
        this.set128_gbox2_rad2.Name = "set128_gbox2_rad2";
        this.set128_gbox2_rad2.Size = new System.Drawing.Size(67, 19);
        this.set128_gbox2_rad2.TabIndex = 1;
        this.set128_gbox2_rad2.TabStop = true;
        this.set128_gbox2_rad2.Text = "中(M)";
        this.set128_gbox2_rad2.AccessibleName = "中(M)";
        this.set128_gbox2_rad2.UseVisualStyleBackColor = true;

        // set128_gbox2_rad1
        this.set128_gbox2_rad1.AutoSize = true;
        this.set128_gbox2_rad1.Location = new System.Drawing.Point(10, 25);
        this.set128_gbox2_rad1.Name = "set128_gbox2_rad1";
        this.set128_gbox2_rad1.Size = new System.Drawing.Size(67, 19);
        this.set128_gbox2_rad1.TabIndex = 0;
        this.set128_gbox2_rad1.Text = "大(E)";
        this.set128_gbox2_rad1.AccessibleName = "大(E)";
        this.set128_gbox2_rad1.UseVisualStyleBackColor = true;

        // set128_chb_margin
        this.set128_chb_margin.AutoSize = true;
        this.set128_chb_margin.Checked = true;
        this.set128_chb_margin.CheckState = System.Windows.Forms.CheckState.Checked;
        this.set128_chb_margin.Location = new System.Drawing.Point(259, 53);
        this.set128_chb_margin.Name = "set128_chb_margin";
        this.set128_chb_margin.Size = new System.Drawing.Size(113, 19);
        this.set128_chb_margin.TabIndex = 8;
        this.set128_chb_margin.Text = "添加页边(G)";
        this.set128_chb_margin.AccessibleName = "添加页边(G)";
        this.set128_chb_margin.UseVisualStyleBackColor = true;

        // set128_gbox1
        this.set128_gbox1.Controls.Add(this.set128_numupdown);
        this.set128_gbox1.Controls.Add(this.set128_chb_fill0);
        this.set128_gbox1.Controls.Add(this.set128_chb_auto);
        this.set128_gbox1.Location = new System.Drawing.Point(12, 38);
        this.set128_gbox1.Name = "set128_gbox1";
        this.set128_gbox1.Size = new System.Drawing.Size(227, 100);
        this.set128_gbox1.TabIndex = 7;
        this.set128_gbox1.TabStop = false;
        this.set128_gbox1.Text = "# 位数(O)";
        this.set128_gbox1.AccessibleName = "# 位数(O)";

        // set128_numupdown
        this.set128_numupdown.Location = new System.Drawing.Point(10, 26);
        this.set128_numupdown.Maximum = new decimal(new int[] {250, 0, 0, 0});
        this.set128_numupdown.Minimum = new decimal(new int[] {1, 0, 0, 0});
        this.set128_numupdown.Name = "set128_numupdown";
        this.set128_numupdown.Size = new System.Drawing.Size(70, 25);
        this.set128_numupdown.TabIndex = 2;
        this.set128_numupdown.Value = new decimal(new int[] {48, 0, 0, 0});

        // set128_chb_fill0
        this.set128_chb_fill0.AutoSize = true;
        this.set128_chb_fill0.Location = new System.Drawing.Point(10, 66);
        this.set128_chb_fill0.Name = "set128_chb_fill0";
        this.set128_chb_fill0.Size = new System.Drawing.Size(196, 19);
        this.set128_chb_fill0.TabIndex = 1;
        this.set128_chb_fill0.Text = "填满\"0\",以完成位数计数";
        this.set128_chb_fill0.AccessibleName = "填满\"0\",以完成位数计数";
        this.set128_chb_fill0.UseVisualStyleBackColor = true;

        // set128_chb_auto
        this.set128_chb_auto.AutoSize = true;
        this.set128_chb_auto.Checked = true;
        this.set128_chb_auto.CheckState = System.Windows.Forms.CheckState.Checked;
        this.set128_chb_auto.Location = new System.Drawing.Point(100, 27);
        this.set128_chb_auto.Name = "set128_chb_auto";
        this.set128_chb_auto.Size = new System.Drawing.Size(83, 19);
        this.set128_chb_auto.TabIndex = 0;
        this.set128_chb_auto.Text = "自动(U)";
        this.set128_chb_auto.AccessibleName = "自动(U)";
        this.set128_chb_auto.UseVisualStyleBackColor = true;

        // set128_lbl2
        this.set128_lbl2.AutoSize = true;
        this.set128_lbl2.Location = new System.Drawing.Point(45, 12);
        this.set128_lbl2.Name = "set128_lbl2";
        this.set128_lbl2.Size = new System.Drawing.Size(63, 15);
        this.set128_lbl2.TabIndex = 6;
        this.set128_lbl2.Text = "CODE128";
        this.set128_lbl2.AccessibleName = "CODE128";

        // set128_lbl1
        this.set128_lbl1.AutoSize = true;
        this.set128_lbl1.Location = new System.Drawing.Point(10, 12);
        this.set128_lbl1.Name = "set128_lbl1";
        this.set128_lbl1.Size = new System.Drawing.Size(45, 15);
        this.set128_lbl1.TabIndex = 5;
        this.set128_lbl1.Text = "协议:";
        this.set128_lbl1.AccessibleName = "协议:";

        // panel_set_code39
        this.panel_set_code39.Controls.Add(this.set39_gbox4);
        this.panel_set_code39.Controls.Add(this.set39_gbox3);
        this.panel_set_code39.Controls.Add(this.set39_gbox2);
        this.panel_set_code39.Controls.Add(this.set39_chb_margin);
        this.panel_set_code39.Controls.Add(this.set39_gbox1);
        this.panel_set_code39.Controls.Add(this.set39_lbl2);
        this.panel_set_code39.Controls.Add(this.set39_lbl1);
        this.panel_set_code39.Controls.Add(this.set39_chb_bit);
        this.panel_set_code39.Location = new System.Drawing.Point(0, 0);
        this.panel_set_code39.Name = "panel_set_code39";
        this.panel_set_code39.Size = new System.Drawing.Size(479, 297);
        this.panel_set_code39.TabIndex = 1;

        // set39_gbox4
        this.set39_gbox4.Controls.Add(this.set39_gbox4_rad4);
        this.set39_gbox4.Controls.Add(this.set39_gbox4_rad3);
        this.set39_gbox4.Controls.Add(this.set39_gbox4_rad2);
        this.set39_gbox4.Controls.Add(this.set39_gbox4_rad1);
        this.set39_gbox4.Controls.Add(this.set39_chb_display);
        this.set39_gbox4.Location = new System.Drawing.Point(259, 144);
        this.set39_gbox4.Name = "set39_gbox4";
        this.set39_gbox4.Size = new System.Drawing.Size(165, 130);
        this.set39_gbox4.TabIndex = 11;
        this.set39_gbox4.TabStop = false;
        this.set39_gbox4.Text = "               ";
        this.set39_gbox4.AccessibleName = "               ";

        // set39_gbox4_rad4
        this.set39_gbox4_rad4.AutoSize = true;
        this.set39_gbox4_rad4.Location = new System.Drawing.Point(10, 100);
        this.set39_gbox4_rad4.Name = "set39_gbox4_rad4";
        this.set39_gbox4_rad4.Size = new System.Drawing.Size(82, 19);
        this.set39_gbox4_rad4.TabIndex = 4;
        this.set39_gbox4_rad4.Text = "对齐(J)";
        this.set39_gbox4_rad4.AccessibleName = "对齐(J)";
        this.set39_gbox4_rad4.UseVisualStyleBackColor = true;

        // set39_gbox4_rad3
        this.set39_gbox4_rad3.AutoSize = true;
        this.set39_gbox4_rad3.Location = new System.Drawing.Point(10, 75);
        this.set39_gbox4_rad3.Name = "set39_gbox4_rad3";
        this.set39_gbox4_rad3.Size = new System.Drawing.Size(67, 19);
        this.set39_gbox4_rad3.TabIndex = 3;
        this.set39_gbox4_rad3.Text = "右(R)";
        this.set39_gbox4_rad3.AccessibleName = "右(R)";
        this.set39_gbox4_rad3.UseVisualStyleBackColor = true;

        // set39_gbox4_rad2
        this.set39_gbox4_rad2.AutoSize = true;
        this.set39_gbox4_rad2.Location = new System.Drawing.Point(10, 50);
        this.set39_gbox4_rad2.Name = "set39_gbox4_rad2";
        this.set39_gbox4_rad2.Size = new System.Drawing.Size(82, 19);
        this.set39_gbox4_rad2.TabIndex = 2;
        this.set39_gbox4_rad2.Text = "中心(C)";
        this.set39_gbox4_rad2.AccessibleName = "中心(C)";
        this.set39_gbox4_rad2.UseVisualStyleBackColor = true;

        // set39_gbox4_rad1
        this.set39_gbox4_rad1.AutoSize = true;
        this.set39_gbox4_rad1.Checked = true;
        this.set39_gbox4_rad1.Location = new System.Drawing.Point(10, 25);
        this.set39_gbox4_rad1.Name = "set39_gbox4_rad1";
        this.set39_gbox4_rad1.Size = new System.Drawing.Size(67, 19);
        this.set39_gbox4_rad1.TabIndex = 1;
        this.set39_gbox4_rad1.TabStop = true;
        this.set39_gbox4_rad1.Text = "左(L)";
        this.set39_gbox4_rad1.AccessibleName = "左(L)";
        this.set39_gbox4_rad1.UseVisualStyleBackColor = true;

        // set39_chb_display
        this.set39_chb_display.AutoSize = true;
        this.set39_chb_display.Checked = true;
        this.set39_chb_display.CheckState = System.Windows.Forms.CheckState.Checked;
        this.set39_chb_display.Location = new System.Drawing.Point(10, 0);
        this.set39_chb_display.Name = "set39_chb_display";
        this.set39_chb_display.Size = new System.Drawing.Size(113, 19);
        this.set39_chb_display.TabIndex = 0;
        this.set39_chb_display.Text = "显示字符(T)";
        this.set39_chb_display.AccessibleName = "显示字符(T)";
        this.set39_chb_display.UseVisualStyleBackColor = true;

        // set39_gbox3
        this.set39_gbox3.Controls.Add(this.set39_gbox3_rad3);
        this.set39_gbox3.Controls.Add(this.set39_gbox3_rad2);
        this.set39_gbox3.Controls.Add(this.set39_gbox3_rad1);
        this.set39_gbox3.Location = new System.Drawing.Point(135, 144);
        this.set39_gbox3.Name = "set39_gbox3";
        this.set39_gbox3.Size = new System.Drawing.Size(105, 130);
        this.set39_gbox3.TabIndex = 11;
        this.set39_gbox3.TabStop = false;
        this.set39_gbox3.Text = "比例";
        this.set39_gbox3.AccessibleName = "比例";

        // set39_gbox3_rad3
        this.set39_gbox3_rad3.AutoSize = true;
        this.set39_gbox3_rad3.Checked = true;
        this.set39_gbox3_rad3.Location = new System.Drawing.Point(10, 75);
        this.set39_gbox3_rad3.Name = "set39_gbox3_rad3";
        this.set39_gbox3_rad3.Size = new System.Drawing.Size(52, 19);
        this.set39_gbox3_rad3.TabIndex = 2;
        this.set39_gbox3_rad3.TabStop = true;
        this.set39_gbox3_rad3.Text = "3:1";
        this.set39_gbox3_rad3.AccessibleName = "3:1";
        this.set39_gbox3_rad3.UseVisualStyleBackColor = true;

        // set39_gbox3_rad2
        this.set39_gbox3_rad2.AutoSize = true;
        this.set39_gbox3_rad2.Location = new System.Drawing.Point(10, 50);
        this.set39_gbox3_rad2.Name = "set39_gbox3_rad2";
        this.set39_gbox3_rad2.Size = new System.Drawing.Size(68, 19);
        this.set39_gbox3_rad2.TabIndex = 1;
        this.set39_gbox3_rad2.Text = "2.5:1";
        this.set39_gbox3_rad2.AccessibleName = "2.5:1";
        this.set39_gbox3_rad2.UseVisualStyleBackColor = true;

        // set39_gbox3_rad1
        this.set39_gbox3_rad1.AutoSize = true;
        this.set39_gbox3_rad1.Location = new System.Drawing.Point(10, 25);
        this.set39_gbox3_rad1.Name = "set39_gbox3_rad1";
        this.set39_gbox3_rad1.Size = new System.Drawing.Size(52, 19);
        this.set39_gbox3_rad1.TabIndex = 0;
        this.set39_gbox3_rad1.Text = "2:1";
        this.set39_gbox3_rad1.AccessibleName = "2:1";
        this.set39_gbox3_rad1.UseVisualStyleBackColor = true;

        // set39_gbox2
        this.set39_gbox2.Controls.Add(this.set39_gbox2_rad4);
        this.set39_gbox2.Controls.Add(this.set39_gbox2_rad3);
        this.set39_gbox2.Controls.Add(this.set39_gbox2_rad2);
        this.set39_gbox2.Controls.Add(this.set39_gbox2_rad1);
        this.set39_gbox2.Location = new System.Drawing.Point(12, 145);
        this.set39_gbox2.Name = "set39_gbox2";
        this.set39_gbox2.Size = new System.Drawing.Size(105, 130);
        this.set39_gbox2.TabIndex = 10;
        this.set39_gbox2.TabStop = false;
        this.set39_gbox2.Text = "宽度";
        this.set39_gbox2.AccessibleName = "宽度";

        // set39_gbox2_rad4
        this.set39_gbox2_rad4.AutoSize = true;
        this.set39_gbox2_rad4.Location = new System.Drawing.Point(10, 100);
        this.set39_gbox2_rad4.Name = "set39_gbox2_rad4";
        this.set39_gbox2_rad4.Size = new System.Drawing.Size(82, 19);
        this.set39_gbox2_rad4.TabIndex = 3;
        this.set39_gbox2_rad4.Text = "最小(I)";
        this.set39_gbox2_rad4.AccessibleName = "最小(I)";
        this.set39_gbox2_rad4.UseVisualStyleBackColor = true;

        // set39_gbox2_rad3
        this.set39_gbox2_rad3.AutoSize = true;
        this.set39_gbox2_rad3.Location = new System.Drawing.Point(10, 75);
        this.set39_gbox2_rad3.Name = "set39_gbox2_rad3";
        this.set39_gbox2_rad3.Size = new System.Drawing.Size(67, 19);
        this.set39_gbox2_rad3.TabIndex = 2;
        this.set39_gbox2_rad3.Text = "小(S)";
        this.set39_gbox2_rad3.AccessibleName = "小(S)";
        this.set39_gbox2_rad3.UseVisualStyleBackColor = true;

        // set39_gbox2_rad2
        this.set39_gbox2_rad2.AutoSize = true;
        this.set39_gbox2_rad2.Checked = true;
        this.set39_gbox2_rad2.Location = new System.Drawing.Point(10, 50);
        this.set39_gbox2_rad2.Name = "set39_gbox2_rad2";
        this.set39_gbox2_rad2.Size = new System.Drawing.Size(67, 19);
        this.set39_gbox2_rad2.TabIndex = 1;
        this.set39_gbox2_rad2.TabStop = true;
        this.set39_gbox2_rad2.Text = "中(M)";
        this.set39_gbox2_rad2.AccessibleName = "中(M)";
        this.set39_gbox2_rad2.UseVisualStyleBackColor = true;

        // set39_gbox2_rad1
        this.set39_gbox2_rad1.AutoSize = true;
        this.set39_gbox2_rad1.Location = new System.Drawing.Point(10, 25);
        this.set39_gbox2_rad1.Name = "set39_gbox2_rad1";
        this.set39_gbox2_rad1.Size = new System.Drawing.Size(67, 19);
        this.set39_gbox2_rad1.TabIndex = 0;
        this.set39_gbox2_rad1.Text = "大(E)";
        this.set39_gbox2_rad1.AccessibleName = "大(E)";
        this.set39_gbox2_rad1.UseVisualStyleBackColor = true;

        // set39_chb_margin
        this.set39_chb_margin.AutoSize = true;
        this.set39_chb_margin.Checked = true;
        this.set39_chb_margin.CheckState = System.Windows.Forms.CheckState.Checked;
        this.set39_chb_margin.Location = new System.Drawing.Point(259, 53);
        this.set39_chb_margin.Name = "set39_chb_margin";
        this.set39_chb_margin.Size = new System.Drawing.Size(113, 19);
        this.set39_chb_margin.TabIndex = 8;
        this.set39_chb_margin.Text = "添加页边(G)";
        this.set39_chb_margin.AccessibleName = "添加页边(G)";
        this.set39_chb_margin.UseVisualStyleBackColor = true;

        // set39_gbox1
        this.set39_gbox1.Controls.Add(this.set39_numupdown);
        this.set39_gbox1.Controls.Add(this.set39_chb_fill0);
        this.set39_gbox1.Controls.Add(this.set39_chb_auto);
        this.set39_gbox1.Location = new System.Drawing.Point(12, 38);
        this.set39_gbox1.Name = "set39_gbox1";
        this.set39_gbox1.Size = new System.Drawing.Size(227, 100);
        this.set39_gbox1.TabIndex = 7;
        this.set39_gbox1.TabStop = false;
        this.set39_gbox1.Text = "# 位数(O)";
        this.set39_gbox1.AccessibleName = "# 位数(O)";

        // set39_numupdown
        this.set39_numupdown.Location = new System.Drawing.Point(10, 25);
        this.set39_numupdown.Maximum = new decimal(new int[] {250, 0, 0, 0});
        this.set39_numupdown.Minimum = new decimal(new int[] {1, 0, 0, 0});
        this.set39_numupdown.Name = "set39_numupdown";
        this.set39_numupdown.Size = new System.Drawing.Size(70, 25);
        this.set39_numupdown.TabIndex = 14;
        this.set39_numupdown.Value = new decimal(new int[] {48, 0, 0, 0});

        // set39_chb_fill0
        this.set39_chb_fill0.AutoSize = true;
        this.set39_chb_fill0.Location = new System.Drawing.Point(10, 66);
        this.set39_chb_fill0.Name = "set39_chb_fill0";
        this.set39_chb_fill0.Size = new System.Drawing.Size(196, 19);
        this.set39_chb_fill0.TabIndex = 1;
        this.set39_chb_fill0.Text = "填满\"0\",以完成位数计数";
        this.set39_chb_fill0.AccessibleName = "填满\"0\",以完成位数计数";
        this.set39_chb_fill0.UseVisualStyleBackColor = true;

        // set39_chb_auto
        this.set39_chb_auto.AutoSize = true;
        this.set39_chb_auto.Checked = true;
        this.set39_chb_auto.CheckState = System.Windows.Forms.CheckState.Checked;
        this.set39_chb_auto.Location = new System.Drawing.Point(100, 27);
        this.set39_chb_auto.Name = "set39_chb_auto";
        this.set39_chb_auto.Size = new System.Drawing.Size(83, 19);
        this.set39_chb_auto.TabIndex = 0;
        this.set39_chb_auto.Text = "自动(U)";
        this.set39_chb_auto.AccessibleName = "自动(U)";
        this.set39_chb_auto.UseVisualStyleBackColor = true;

        // set39_lbl2
        this.set39_lbl2.AutoSize = true;
        this.set39_lbl2.Location = new System.Drawing.Point(45, 12);
        this.set39_lbl2.Name = "set39_lbl2";
        this.set39_lbl2.Size = new System.Drawing.Size(55, 15);
        this.set39_lbl2.TabIndex = 6;
        this.set39_lbl2.Text = "CODE39";
        this.set39_lbl2.AccessibleName = "CODE39";

        // set39_lbl1
        this.set39_lbl1.AutoSize = true;
        this.set39_lbl1.Location = new System.Drawing.Point(10, 12);
        this.set39_lbl1.Name = "set39_lbl1";
        this.set39_lbl1.Size = new System.Drawing.Size(45, 15);
        this.set39_lbl1.TabIndex = 5;
        this.set39_lbl1.Text = "协议:";
        this.set39_lbl1.AccessibleName = "协议:";

        // set39_chb_bit
        this.set39_chb_bit.AutoSize = true;
        this.set39_chb_bit.Checked = true;
        this.set39_chb_bit.CheckState = System.Windows.Forms.CheckState.Checked;
        this.set39_chb_bit.Location = new System.Drawing.Point(259, 75);
        this.set39_chb_bit.Name = "set39_chb_bit";
        this.set39_chb_bit.Size = new System.Drawing.Size(113, 19);
        this.set39_chb_bit.TabIndex = 9;
        this.set39_chb_bit.Text = "添加位数(D)";
        this.set39_chb_bit.AccessibleName = "添加位数(D)";
        this.set39_chb_bit.UseVisualStyleBackColor = true;

        // panel_set_maxicode
        this.panel_set_maxicode.Controls.Add(this.setmaxicode_cmbbox_model);
        this.panel_set_maxicode.Controls.Add(this.setmaxicode_lbl3);
        this.panel_set_maxicode.Controls.Add(this.setmaxicode_gbox1);
        this.panel_set_maxicode.Controls.Add(this.setmaxicode_lbl2);
        this.panel_set_maxicode.Controls.Add(this.setmaxicode_lbl1);
        this.panel_set_maxicode.Location = new System.Drawing.Point(0, 0);
        this.panel_set_maxicode.Name = "panel_set_maxicode";
        this.panel_set_maxicode.Size = new System.Drawing.Size(479, 353);
        this.panel_set_maxicode.TabIndex = 25;

        // setmaxicode_cmbbox_model
        this.setmaxicode_cmbbox_model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.setmaxicode_cmbbox_model.FormattingEnabled = true;
        this.setmaxicode_cmbbox_model.Items.AddRange(new object[] {"型号2", "型号3", "型号4", "型号5"});
        this.setmaxicode_cmbbox_model.Location = new System.Drawing.Point(82, 41);
        this.setmaxicode_cmbbox_model.Name = "setmaxicode_cmbbox_model";
        this.setmaxicode_cmbbox_model.Size = new System.Drawing.Size(153, 23);
        this.setmaxicode_cmbbox_model.TabIndex = 15;

        // setmaxicode_lbl3
        this.setmaxicode_lbl3.AutoSize = true;
        this.setmaxicode_lbl3.Location = new System.Drawing.Point(23, 44);
        this.setmaxicode_lbl3.Name = "setmaxicode_lbl3";
        this.setmaxicode_lbl3.Size = new System.Drawing.Size(69, 15);
        this.setmaxicode_lbl3.TabIndex = 14;
        this.setmaxicode_lbl3.Text = "型号(M):";
        this.setmaxicode_lbl3.AccessibleName = "型号(M):";

        // setmaxicode_gbox1
        this.setmaxicode_gbox1.Controls.Add(this.setmaxicode_gbox1_chb_conn);
        this.setmaxicode_gbox1.Controls.Add(this.setmaxicode_lbl5);
        this.setmaxicode_gbox1.Controls.Add(this.setmaxicode_numupdown_space);
        this.setmaxicode_gbox1.Controls.Add(this.setmaxicode_lbl4);
        this.setmaxicode_gbox1.Controls.Add(this.setmaxicode_numupdown_local);
        this.setmaxicode_gbox1.Controls.Add(this.setmaxicode_gbox1_chb_affix);
        this.setmaxicode_gbox1.Location = new System.Drawing.Point(25, 96);
        this.setmaxicode_gbox1.Name = "setmaxicode_gbox1";
        this.setmaxicode_gbox1.Size = new System.Drawing.Size(210, 152);
        this.setmaxicode_gbox1.TabIndex = 11;
        this.setmaxicode_gbox1.TabStop = false;
        this.setmaxicode_gbox1.Text = "                      ";
        this.setmaxicode_gbox1.AccessibleName = "                      ";

        // setmaxicode_gbox1_chb_conn
        this.setmaxicode_gbox1_chb_conn.AutoSize = true;
        this.setmaxicode_gbox1_chb_conn.Location = new System.Drawing.Point(90, 117);
        this.setmaxicode_gbox1_chb_conn.Name = "setmaxicode_gbox1_chb_conn";
        this.setmaxicode_gbox1_chb_conn.Size = new System.Drawing.Size(113, 19);
        this.setmaxicode_gbox1_chb_conn.TabIndex = 24;
        this.setmaxicode_gbox1_chb_conn.Text = "纵向连接(J)";
        this.setmaxicode_gbox1_chb_conn.AccessibleName = "纵向连接(J)";
        this.setmaxicode_gbox1_chb_conn.UseVisualStyleBackColor = true;

        // setmaxicode_lbl5
        this.setmaxicode_lbl5.AutoSize = true;
        this.setmaxicode_lbl5.Location = new System.Drawing.Point(13, 95);
        this.setmaxicode_lbl5.Name = "setmaxicode_lbl5";
        this.setmaxicode_lbl5.Size = new System.Drawing.Size(99, 15);
        this.setmaxicode_lbl5.TabIndex = 23;
        this.setmaxicode_lbl5.Text = "编码空格(D):";
        this.setmaxicode_lbl5.AccessibleName = "编码空格(D):";

        // setmaxicode_numupdown_space
        this.setmaxicode_numupdown_space.Location = new System.Drawing.Point(15, 116);
        this.setmaxicode_numupdown_space.Maximum = new decimal(new int[] {999, 0, 0, 0});
        this.setmaxicode_numupdown_space.Minimum = new decimal(new int[] {1, 0, 0, 0});
        this.setmaxicode_numupdown_space.Name = "setmaxicode_numupdown_space";
        this.setmaxicode_numupdown_space.Size = new System.Drawing.Size(60, 25);
        this.setmaxicode_numupdown_space.TabIndex = 22;
        this.setmaxicode_numupdown_space.Value = new decimal(new int[] {8, 0, 0, 0});

        // setmaxicode_lbl4
        this.setmaxicode_lbl4.AutoSize = true;
        this.setmaxicode_lbl4.Location = new System.Drawing.Point(13, 37);
        this.setmaxicode_lbl4.Name = "setmaxicode_lbl4";
        this.setmaxicode_lbl4.Size = new System.Drawing.Size(84, 15);
        this.setmaxicode_lbl4.TabIndex = 20;
        this.setmaxicode_lbl4.Text = "局部数(N):";
        this.setmaxicode_lbl4.AccessibleName = "局部数(N):";

        // setmaxicode_numupdown_local
        this.setmaxicode_numupdown_local.Location = new System.Drawing.Point(15, 58);
        this.setmaxicode_numupdown_local.Maximum = new decimal(new int[] {8, 0, 0, 0});
        this.setmaxicode_numupdown_local.Minimum = new decimal(new int[] {2, 0, 0, 0});
        this.setmaxicode_numupdown_local.Name = "setmaxicode_numupdown_local";
        this.setmaxicode_numupdown_local.Size = new System.Drawing.Size(60, 25);
        this.setmaxicode_numupdown_local.TabIndex = 15;
        this.setmaxicode_numupdown_local.Value = new decimal(new int[] {8, 0, 0, 0});

        // setmaxicode_gbox1_chb_affix
        this.setmaxicode_gbox1_chb_affix.AutoSize = true;
        this.setmaxicode_gbox1_chb_affix.Location = new System.Drawing.Point(10, 0);
        this.setmaxicode_gbox1_chb_affix.Name = "setmaxicode_gbox1_chb_affix";
        this.setmaxicode_gbox1_chb_affix.Size = new System.Drawing.Size(158, 19);
        this.setmaxicode_gbox1_chb_affix.TabIndex = 5;
        this.setmaxicode_gbox1_chb_affix.Text = "设定结构化附件(E)";
        this.setmaxicode_gbox1_chb_affix.AccessibleName = "设定结构化附件(E)";
        this.setmaxicode_gbox1_chb_affix.UseVisualStyleBackColor = true;

        // setmaxicode_lbl2
        this.setmaxicode_lbl2.AutoSize = true;
        this.setmaxicode_lbl2.Location = new System.Drawing.Point(45, 12);
        this.setmaxicode_lbl2.Name = "setmaxicode_lbl2";
        this.setmaxicode_lbl2.Size = new System.Drawing.Size(71, 15);
        this.setmaxicode_lbl2.TabIndex = 6;
        this.setmaxicode_lbl2.Text = "MaxiCode";
        this.setmaxicode_lbl2.AccessibleName = "MaxiCode";

        // setmaxicode_lbl1
        this.setmaxicode_lbl1.AutoSize = true;
        this.setmaxicode_lbl1.Location = new System.Drawing.Point(10, 12);
        this.setmaxicode_lbl1.Name = "setmaxicode_lbl1";
        this.setmaxicode_lbl1.Size = new System.Drawing.Size(45, 15);
        this.setmaxicode_lbl1.TabIndex = 5;
        this.setmaxicode_lbl1.Text = "协议:";
        this.setmaxicode_lbl1.AccessibleName = "协议:";

        // panel_set_pdf417
        this.panel_set_pdf417.Controls.Add(this.setpdf417_gbox2);
        this.panel_set_pdf417.Controls.Add(this.setpdf417_gbox1);
        this.panel_set_pdf417.Controls.Add(this.setpdf417_cmbbox_level);
        this.panel_set_pdf417.Controls.Add(this.setpdf417_lbl4);
        this.panel_set_pdf417.Controls.Add(this.setpdf417_cmbbox_model);
        this.panel_set_pdf417.Controls.Add(this.setpdf417_lbl3);
        this.panel_set_pdf417.Controls.Add(this.setpdf417_gbox4);
        this.panel_set_pdf417.Controls.Add(this.setpdf417_gbox3);
        this.panel_set_pdf417.Controls.Add(this.setpdf417_lbl2);
        this.panel_set_pdf417.Controls.Add(this.setpdf417_lbl1);
        this.panel_set_pdf417.Location = new System.Drawing.Point(0, 0);
        this.panel_set_pdf417.Name = "panel_set_pdf417";
        this.panel_set_pdf417.Size = new System.Drawing.Size(479, 353);
        this.panel_set_pdf417.TabIndex = 24;

        // setpdf417_gbox2
        this.setpdf417_gbox2.Controls.Add(this.setpdf417_chb_row);
        this.setpdf417_gbox2.Controls.Add(this.setpdf417_numupdown_row);
        this.setpdf417_gbox2.Location = new System.Drawing.Point(232, 94);
        this.setpdf417_gbox2.Name = "setpdf417_gbox2";
        this.setpdf417_gbox2.Size = new System.Drawing.Size(210, 63);
        this.setpdf417_gbox2.TabIndex = 22;
        this.setpdf417_gbox2.TabStop = false;
        this.setpdf417_gbox2.Text = "行(R)";
        this.setpdf417_gbox2.AccessibleName = "行(R)";

        // setpdf417_chb_row
        this.setpdf417_chb_row.AutoSize = true;
        this.setpdf417_chb_row.Checked = true;
        this.setpdf417_chb_row.CheckState = System.Windows.Forms.CheckState.Checked;
        this.setpdf417_chb_row.Location = new System.Drawing.Point(90, 28);
        this.setpdf417_chb_row.Name = "setpdf417_chb_row";
        this.setpdf417_chb_row.Size = new System.Drawing.Size(83, 19);
        this.setpdf417_chb_row.TabIndex = 21;
        this.setpdf417_chb_row.Text = "自动(T)";
        this.setpdf417_chb_row.AccessibleName = "自动(T)";
        this.setpdf417_chb_row.UseVisualStyleBackColor = true;

        // setpdf417_numupdown_row
        this.setpdf417_numupdown_row.Location = new System.Drawing.Point(14, 25);
        this.setpdf417_numupdown_row.Maximum = new decimal(new int[] {90, 0, 0, 0});
        this.setpdf417_numupdown_row.Minimum = new decimal(new int[] {3, 0, 0, 0});
        this.setpdf417_numupdown_row.Name = "setpdf417_numupdown_row";
        this.setpdf417_numupdown_row.Size = new System.Drawing.Size(60, 25);
        this.setpdf417_numupdown_row.TabIndex = 15;
        this.setpdf417_numupdown_row.Value = new decimal(new int[] {90, 0, 0, 0});

        // setpdf417_gbox1
        this.setpdf417_gbox1.Controls.Add(this.setpdf417_chb_col);
        this.setpdf417_gbox1.Controls.Add(this.setpdf417_numupdown_col);
        this.setpdf417_gbox1.Location = new System.Drawing.Point(232, 27);
        this.setpdf417_gbox1.Name = "setpdf417_gbox1";
        this.setpdf417_gbox1.Size = new System.Drawing.Size(210, 63);
        this.setpdf417_gbox1.TabIndex = 21;
        this.setpdf417_gbox1.TabStop = false;
        this.setpdf417_gbox1.Text = "列的宽度(O)";
        this.setpdf417_gbox1.AccessibleName = "列的宽度(O)";

        // setpdf417_chb_col
        this.setpdf417_chb_col.AutoSize = true;
        this.setpdf417_chb_col.Checked = true;
        this.setpdf417_chb_col.CheckState = System.Windows.Forms.CheckState.Checked;
        this.setpdf417_chb_col.Location = new System.Drawing.Point(90, 28);
        this.setpdf417_chb_col.Name = "setpdf417_chb_col";
        this.setpdf417_chb_col.Size = new System.Drawing.Size(83, 19);
        this.setpdf417_chb_col.TabIndex = 21;
        this.setpdf417_chb_col.Text = "自动(U)";
        this.setpdf417_chb_col.AccessibleName = "自动(U)";
        this.setpdf417_chb_col.UseVisualStyleBackColor = true;

        // setpdf417_numupdown_col
        this.setpdf417_numupdown_col.Location = new System.Drawing.Point(14, 25);
        this.setpdf417_numupdown_col.Maximum = new decimal(new int[] {30, 0, 0, 0});
        this.setpdf417_numupdown_col.Minimum = new decimal(new int[] {1, 0, 0, 0});
        this.setpdf417_numupdown_col.Name = "setpdf417_numupdown_col";
        this.setpdf417_numupdown_col.Size = new System.Drawing.Size(60, 25);
        this.setpdf417_numupdown_col.TabIndex = 15;
        this.setpdf417_numupdown_col.Value = new decimal(new int[] {4, 0, 0, 0});

        // setpdf417_cmbbox_level
        this.setpdf417_cmbbox_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.setpdf417_cmbbox_level.FormattingEnabled = true;
        this.setpdf417_cmbbox_level.Items.AddRange(new object[] {"(自动)", "0", "1", "2", "3", "4", "5", "6", "7", "8"});
        this.setpdf417_cmbbox_level.Location = new System.Drawing.Point(15, 113);
        this.setpdf417_cmbbox_level.Name = "setpdf417_cmbbox_level";
        this.setpdf417_cmbbox_level.Size = new System.Drawing.Size(110, 23);
        this.setpdf417_cmbbox_level.TabIndex = 20;

        // setpdf417_lbl4
        this.setpdf417_lbl4.AutoSize = true;
        this.setpdf417_lbl4.Location = new System.Drawing.Point(13, 96);
        this.setpdf417_lbl4.Name = "setpdf417_lbl4";
        this.setpdf417_lbl4.Size = new System.Drawing.Size(114, 15);
        this.setpdf417_lbl4.TabIndex = 19;
        this.setpdf417_lbl4.Text = "纠错码电平(C):";
        this.setpdf417_lbl4.AccessibleName = "纠错码电平(C):";

        // setpdf417_cmbbox_model
        this.setpdf417_cmbbox_model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.setpdf417_cmbbox_model.FormattingEnabled = true;
        this.setpdf417_cmbbox_model.Items.AddRange(new object[] {"标准", "截取", "微型"});
        this.setpdf417_cmbbox_model.Location = new System.Drawing.Point(12, 55);
        this.setpdf417_cmbbox_model.Name = "setpdf417_cmbbox_model";
        this.setpdf417_cmbbox_model.Size = new System.Drawing.Size(130, 23);
        this.setpdf417_cmbbox_model.TabIndex = 15;

        // setpdf417_lbl3
        this.setpdf417_lbl3.AutoSize = true;
        this.setpdf417_lbl3.Location = new System.Drawing.Point(10, 38);
        this.setpdf417_lbl3.Name = "setpdf417_lbl3";
        this.setpdf417_lbl3.Size = new System.Drawing.Size(69, 15);
        this.setpdf417_lbl3.TabIndex = 14;
        this.setpdf417_lbl3.Text = "型号(M):";
        this.setpdf417_lbl3.AccessibleName = "型号(M):";

        // setpdf417_gbox4
        this.setpdf417_gbox4.Controls.Add(this.setpdf417_gbox4_chb_conn);
        this.setpdf417_gbox4.Controls.Add(this.setpdf417_lbl6);
        this.setpdf417_gbox4.Controls.Add(this.setpdf417_numupdown_space);
        this.setpdf417_gbox4.Controls.Add(this.setpdf417_lbl5);
        this.setpdf417_gbox4.Controls.Add(this.setpdf417_numupdown_local);
        this.setpdf417_gbox4.Controls.Add(this.setpdf417_gbox4_chb_affix);
        this.setpdf417_gbox4.Location = new System.Drawing.Point(232, 164);
        this.setpdf417_gbox4.Name = "setpdf417_gbox4";
        this.setpdf417_gbox4.Size = new System.Drawing.Size(210, 152);
        this.setpdf417_gbox4.TabIndex = 11;
        this.setpdf417_gbox4.TabStop = false;
        this.setpdf417_gbox4.Text = "                      ";
        this.setpdf417_gbox4.AccessibleName = "                      ";

        // setpdf417_gbox4_chb_conn
        this.setpdf417_gbox4_chb_conn.AutoSize = true;
        this.setpdf417_gbox4_chb_conn.Location = new System.Drawing.Point(90, 117);
        this.setpdf417_gbox4_chb_conn.Name = "setpdf417_gbox4_chb_conn";
        this.setpdf417_gbox4_chb_conn.Size = new System.Drawing.Size(113, 19);
        this.setpdf417_gbox4_chb_conn.TabIndex = 24;
        this.setpdf417_gbox4_chb_conn.Text = "纵向连接(V)";
        this.setpdf417_gbox4_chb_conn.AccessibleName = "纵向连接(V)";
        this.setpdf417_gbox4_chb_conn.UseVisualStyleBackColor = true;

        // setpdf417_lbl6
        this.setpdf417_lbl6.AutoSize = true;
        this.setpdf417_lbl6.Location = new System.Drawing.Point(13, 95);
        this.setpdf417_lbl6.Name = "setpdf417_lbl6";
        this.setpdf417_lbl6.Size = new System.Drawing.Size(99, 15);
        this.setpdf417_lbl6.TabIndex = 23;
        this.setpdf417_lbl6.Text = "编码空格(P):";
        this.setpdf417_lbl6.AccessibleName = "编码空格(P):";

        // setpdf417_numupdown_space
        this.setpdf417_numupdown_space.Location = new System.Drawing.Point(15, 116);
        this.setpdf417_numupdown_space.Maximum = new decimal(new int[] {99, 0, 0, 0});
        this.setpdf417_numupdown_space.Minimum = new decimal(new int[] {1, 0, 0, 0});
        this.setpdf417_numupdown_space.Name = "setpdf417_numupdown_space";
        this.setpdf417_numupdown_space.Size = new System.Drawing.Size(60, 25);
        this.setpdf417_numupdown_space.TabIndex = 22;
        this.setpdf417_numupdown_space.Value = new decimal(new int[] {8, 0, 0, 0});

        // setpdf417_lbl5
        this.setpdf417_lbl5.AutoSize = true;
        this.setpdf417_lbl5.Location = new System.Drawing.Point(13, 37);
        this.setpdf417_lbl5.Name = "setpdf417_lbl5";
        this.setpdf417_lbl5.Size = new System.Drawing.Size(84, 15);
        this.setpdf417_lbl5.TabIndex = 20;
        this.setpdf417_lbl5.Text = "局部数(N):";
        this.setpdf417_lbl5.AccessibleName = "局部数(N):";

        // setpdf417_numupdown_local
        this.setpdf417_numupdown_local.Location = new System.Drawing.Point(15, 58);
        this.setpdf417_numupdown_local.Maximum = new decimal(new int[] {99, 0, 0, 0});
        this.setpdf417_numupdown_local.Minimum = new decimal(new int[] {2, 0, 0, 0});
        this.setpdf417_numupdown_local.Name = "setpdf417_numupdown_local";
        this.setpdf417_numupdown_local.Size = new System.Drawing.Size(60, 25);
        this.setpdf417_numupdown_local.TabIndex = 15;
        this.setpdf417_numupdown_local.Value = new decimal(new int[] {2, 0, 0, 0});

        // setpdf417_gbox4_chb_affix
        this.setpdf417_gbox4_chb_affix.AutoSize = true;
        this.setpdf417_gbox4_chb_affix.Location = new System.Drawing.Point(10, 0);
        this.setpdf417_gbox4_chb_affix.Name = "setpdf417_gbox4_chb_affix";
        this.setpdf417_gbox4_chb_affix.Size = new System.Drawing.Size(158, 19);
        this.setpdf417_gbox4_chb_affix.TabIndex = 5;
        this.setpdf417_gbox4_chb_affix.Text = "设定结构化附件(E)";
        this.setpdf417_gbox4_chb_affix.AccessibleName = "设定结构化附件(E)";
        this.setpdf417_gbox4_chb_affix.UseVisualStyleBackColor = true;

        // setpdf417_gbox3
        this.setpdf417_gbox3.Controls.Add(this.setpdf417_gbox3_rad4);
        this.setpdf417_gbox3.Controls.Add(this.setpdf417_gbox3_rad3);
        this.setpdf417_gbox3.Controls.Add(this.setpdf417_gbox3_rad2);
        this.setpdf417_gbox3.Controls.Add(this.setpdf417_gbox3_rad1);
        this.setpdf417_gbox3.Location = new System.Drawing.Point(12, 164);
        this.setpdf417_gbox3.Name = "setpdf417_gbox3";
        this.setpdf417_gbox3.Size = new System.Drawing.Size(200, 152);
        this.setpdf417_gbox3.TabIndex = 10;
        this.setpdf417_gbox3.TabStop = false;
        this.setpdf417_gbox3.Text = "模块宽度";
        this.setpdf417_gbox3.AccessibleName = "模块宽度";

        // setpdf417_gbox3_rad4
        this.setpdf417_gbox3_rad4.AutoSize = true;
        this.setpdf417_gbox3_rad4.Location = new System.Drawing.Point(10, 120);
        this.setpdf417_gbox3_rad4.Name = "setpdf417_gbox3_rad4";
        this.setpdf417_gbox3_rad4.Size = new System.Drawing.Size(82, 19);
        this.setpdf417_gbox3_rad4.TabIndex = 3;
        this.setpdf417_gbox3_rad4.Text = "最小(I)";
        this.setpdf417_gbox3_rad4.AccessibleName = "最小(I)";
        this.setpdf417_gbox3_rad4.UseVisualStyleBackColor = true;

        // setpdf417_gbox3_rad3
        this.setpdf417_gbox3_rad3.AutoSize = true;
        this.setpdf417_gbox3_rad3.Location = new System.Drawing.Point(10, 90);
        this.setpdf417_gbox3_rad3.Name = "setpdf417_gbox3_rad3";
        this.setpdf417_gbox3_rad3.Size = new System.Drawing.Size(67, 19);
        this.setpdf417_gbox3_rad3.TabIndex = 2;
        this.setpdf417_gbox3_rad3.Text = "小(S)";
        this.setpdf417_gbox3_rad3.AccessibleName = "小(S)";
        this.setpdf417_gbox3_rad3.UseVisualStyleBackColor = true;

        // setpdf417_gbox3_rad2
        this.setpdf417_gbox3_rad2.AutoSize = true;
        this.setpdf417_gbox3_rad2.Checked = true;
        this.setpdf417_gbox3_rad2.Location = new System.Drawing.Point(10, 60);
        this.setpdf417_gbox3_rad2.Name = "setpdf417_gbox3_rad2";
        this.setpdf417_gbox3_rad2.Size = new System.Drawing.Size(67, 19);
        this.setpdf417_gbox3_rad2.TabIndex = 1;
        this.setpdf417_gbox3_rad2.TabStop = true;
        this.setpdf417_gbox3_rad2.Text = "中(D)";
        this.setpdf417_gbox3_rad2.AccessibleName = "中(D)";
        this.setpdf417_gbox3_rad2.UseVisualStyleBackColor = true;

        // setpdf417_gbox3_rad1
        this.setpdf417_gbox3_rad1.AutoSize = true;
        this.setpdf417_gbox3_rad1.Location = new System.Drawing.Point(10, 30);
        this.setpdf417_gbox3_rad1.Name = "setpdf417_gbox3_rad1";
        this.setpdf417_gbox3_rad1.Size = new System.Drawing.Size(67, 19);
        this.setpdf417_gbox3_rad1.TabIndex = 0;
        this.setpdf417_gbox3_rad1.Text = "大(L)";
        this.setpdf417_gbox3_rad1.AccessibleName = "大(L)";
        this.setpdf417_gbox3_rad1.UseVisualStyleBackColor = true;

        // setpdf417_lbl2
        this.setpdf417_lbl2.AutoSize = true;
        this.setpdf417_lbl2.Location = new System.Drawing.Point(45, 12);
        this.setpdf417_lbl2.Name = "setpdf417_lbl2";
        this.setpdf417_lbl2.Size = new System.Drawing.Size(55, 15);
        this.setpdf417_lbl2.TabIndex = 6;
        this.setpdf417_lbl2.Text = "PDF417";
        this.setpdf417_lbl2.AccessibleName = "PDF417";

        // setpdf417_lbl1
        this.setpdf417_lbl1.AutoSize = true;
        this.setpdf417_lbl1.Location = new System.Drawing.Point(10, 12);
        this.setpdf417_lbl1.Name = "setpdf417_lbl1";
        this.setpdf417_lbl1.Size = new System.Drawing.Size(45, 15);
        this.setpdf417_lbl1.TabIndex = 5;
        this.setpdf417_lbl1.Text = "协议:";
        this.setpdf417_lbl1.AccessibleName = "协议:";

        // panel_set_aztec
        this.panel_set_aztec.Controls.Add(this.setaztec_domainupdown_level);
        this.panel_set_aztec.Controls.Add(this.setaztec_lbl6);
        this.panel_set_aztec.Controls.Add(this.setaztec_cmbbox_size);
        this.panel_set_aztec.Controls.Add(this.setaztec_lbl4);
        this.panel_set_aztec.Controls.Add(this.setaztec_lbl5);
        this.panel_set_aztec.Controls.Add(this.setaztec_cmbbox_model);
        this.panel_set_aztec.Controls.Add(this.setaztec_lbl3);
        this.panel_set_aztec.Controls.Add(this.setaztec_gbox1);
        this.panel_set_aztec.Controls.Add(this.setaztec_gbox3);
        this.panel_set_aztec.Controls.Add(this.setaztec_gbox2);
        this.panel_set_aztec.Controls.Add(this.setaztec_lbl2);
        this.panel_set_aztec.Controls.Add(this.setaztec_lbl1);
        this.panel_set_aztec.Location = new System.Drawing.Point(0, 0);
        this.panel_set_aztec.Name = "panel_set_aztec";
        this.panel_set_aztec.Size = new System.Drawing.Size(479, 353);
        this.panel_set_aztec.TabIndex = 22;

        // setaztec_domainupdown_level
        this.setaztec_domainupdown_level.Location = new System.Drawing.Point(22, 100);
        this.setaztec_domainupdown_level.Name = "setaztec_domainupdown_level";
        this.setaztec_domainupdown_level.Size = new System.Drawing.Size(70, 25);
        this.setaztec_domainupdown_level.TabIndex = 21;
        this.setaztec_domainupdown_level.Text = "默认值";
        this.setaztec_domainupdown_level.AccessibleName = "默认值";

        // setaztec_lbl6
        this.setaztec_lbl6.AutoSize = true;
        this.setaztec_lbl6.Location = new System.Drawing.Point(20, 74);
        this.setaztec_lbl6.Name = "setaztec_lbl6";
        this.setaztec_lbl6.Size = new System.Drawing.Size(114, 15);
        this.setaztec_lbl6.TabIndex = 19;
        this.setaztec_lbl6.Text = "纠错码等级(L):";
        this.setaztec_lbl6.AccessibleName = "纠错码等级(L):";

        // setaztec_cmbbox_size
        this.setaztec_cmbbox_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.setaztec_cmbbox_size.FormattingEnabled = true;
        this.setaztec_cmbbox_size.Items.AddRange(new object[] {"小", "中小", "中", "中大", "大"});
        this.setaztec_cmbbox_size.Location = new System.Drawing.Point(337, 29);
        this.setaztec_cmbbox_size.Name = "setaztec_cmbbox_size";
        this.setaztec_cmbbox_size.Size = new System.Drawing.Size(117, 23);
        this.setaztec_cmbbox_size.TabIndex = 18;

        // setaztec_lbl4
        this.setaztec_lbl4.AutoSize = true;
        this.setaztec_lbl4.Location = new System.Drawing.Point(227, 32);
        this.setaztec_lbl4.Name = "setaztec_lbl4";
        this.setaztec_lbl4.Size = new System.Drawing.Size(114, 15);
        this.setaztec_lbl4.TabIndex = 17;
        this.setaztec_lbl4.Text = "单元格尺寸(Z):";
        this.setaztec_lbl4.AccessibleName = "单元格尺寸(Z):";

        // setaztec_lbl5
        this.setaztec_lbl5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.setaztec_lbl5.Location = new System.Drawing.Point(12, 61);
        this.setaztec_lbl5.Name = "setaztec_lbl5";
        this.setaztec_lbl5.Size = new System.Drawing.Size(440, 2);
        this.setaztec_lbl5.TabIndex = 16;
        this.setaztec_lbl5.Text = "label3";

        // setaztec_cmbbox_model
        this.setaztec_cmbbox_model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.setaztec_cmbbox_model.FormattingEnabled = true;
        this.setaztec_cmbbox_model.Items.AddRange(new object[] {"全范围", "压缩", "自动"});
        this.setaztec_cmbbox_model.Location = new System.Drawing.Point(77, 29);
        this.setaztec_cmbbox_model.Name = "setaztec_cmbbox_model";
        this.setaztec_cmbbox_model.Size = new System.Drawing.Size(130, 23);
        this.setaztec_cmbbox_model.TabIndex = 15;

        // setaztec_lbl3
        this.setaztec_lbl3.AutoSize = true;
        this.setaztec_lbl3.Location = new System.Drawing.Point(10, 32);
        this.setaztec_lbl3.Name = "setaztec_lbl3";
        this.setaztec_lbl3.Size = new System.Drawing.Size(69, 15);
        this.setaztec_lbl3.TabIndex = 14;
        this.setaztec_lbl3.Text = "型号(M):";
        this.setaztec_lbl3.AccessibleName = "型号(M):";

        // setaztec_gbox1
        this.setaztec_gbox1.Controls.Add(this.setaztec_chb_change);
        this.setaztec_gbox1.Controls.Add(this.setaztec_chb_auto);
        this.setaztec_gbox1.Controls.Add(this.setaztec_numupdown_digit);
        this.setaztec_gbox1.Location = new System.Drawing.Point(238, 75);
        this.setaztec_gbox1.Name = "setaztec_gbox1";
        this.setaztec_gbox1.Size = new System.Drawing.Size(210, 83);
        this.setaztec_gbox1.TabIndex = 13;
        this.setaztec_gbox1.TabStop = false;
        this.setaztec_gbox1.Text = "符号大小(O)";
        this.setaztec_gbox1.AccessibleName = "符号大小(O)";

        // setaztec_chb_change
        this.setaztec_chb_change.AutoSize = true;
        this.setaztec_chb_change.Location = new System.Drawing.Point(10, 57);
        this.setaztec_chb_change.Name = "setaztec_chb_change";
        this.setaztec_chb_change.Size = new System.Drawing.Size(188, 19);
        this.setaztec_chb_change.TabIndex = 16;
        this.setaztec_chb_change.Text = "拖动时更改符号大小(G)";
        this.setaztec_chb_change.AccessibleName = "拖动时更改符号大小(G)";
        this.setaztec_chb_change.UseVisualStyleBackColor = true;

        // setaztec_chb_auto
        this.setaztec_chb_auto.AutoSize = true;
        this.setaztec_chb_auto.Checked = true;
        this.setaztec_chb_auto.CheckState = System.Windows.Forms.CheckState.Checked;
        this.setaztec_chb_auto.Location = new System.Drawing.Point(84, 26);
        this.setaztec_chb_auto.Name = "setaztec_chb_auto";
        this.setaztec_chb_auto.Size = new System.Drawing.Size(83, 19);
        this.setaztec_chb_auto.TabIndex = 15;
        this.setaztec_chb_auto.Text = "自动(A)";
        this.setaztec_chb_auto.AccessibleName = "自动(A)";
        this.setaztec_chb_auto.UseVisualStyleBackColor = true;

        // setaztec_numupdown_digit
        this.setaztec_numupdown_digit.Location = new System.Drawing.Point(10, 25);
        this.setaztec_numupdown_digit.Maximum = new decimal(new int[] {4, 0, 0, 0});
        this.setaztec_numupdown_digit.Minimum = new decimal(new int[] {1, 0, 0, 0});
        this.setaztec_numupdown_digit.Name = "setaztec_numupdown_digit";
        this.setaztec_numupdown_digit.Size = new System.Drawing.Size(60, 25);
        this.setaztec_numupdown_digit.TabIndex = 14;
        this.setaztec_numupdown_digit.Value = new decimal(new int[] {4, 0, 0, 0});

        // setaztec_gbox3
        this.setaztec_gbox3.Controls.Add(this.setaztec_gbox3_txt);
        this.setaztec_gbox3.Controls.Add(this.setaztec_lbl10);
        this.setaztec_gbox3.Controls.Add(this.setaztec_gbox3chb_conn);
        this.setaztec_gbox3.Controls.Add(this.setaztec_lbl9);
        this.setaztec_gbox3.Controls.Add(this.setaztec_numupdown_space);
        this.setaztec_gbox3.Controls.Add(this.setaztec_gbox3chb_auto);
        this.setaztec_gbox3.Controls.Add(this.setaztec_lbl8);
        this.setaztec_gbox3.Controls.Add(this.setaztec_numupdown_local);
        this.setaztec_gbox3.Controls.Add(this.setaztec_gbox3_rad_affix);
        this.setaztec_gbox3.Location = new System.Drawing.Point(238, 170);
        this.setaztec_gbox3.Name = "setaztec_gbox3";
        this.setaztec_gbox3.Size = new System.Drawing.Size(210, 170);
        this.setaztec_gbox3.TabIndex = 11;
        this.setaztec_gbox3.TabStop = false;
        this.setaztec_gbox3.Text = "                      ";
        this.setaztec_gbox3.AccessibleName = "                      ";

        // setaztec_gbox3_txt
        this.setaztec_gbox3_txt.Location = new System.Drawing.Point(90, 131);
        this.setaztec_gbox3_txt.Multiline = true;
        this.setaztec_gbox3_txt.Name = "setaztec_gbox3_txt";
        this.setaztec_gbox3_txt.Size = new System.Drawing.Size(100, 30);
        this.setaztec_gbox3_txt.TabIndex = 26;

        // setaztec_lbl10
        this.setaztec_lbl10.AutoSize = true;
        this.setaztec_lbl10.Location = new System.Drawing.Point(13, 134);
        this.setaztec_lbl10.Name = "setaztec_lbl10";
        this.setaztec_lbl10.Size = new System.Drawing.Size(85, 15);
        this.setaztec_lbl10.TabIndex = 25;
        this.setaztec_lbl10.Text = "消息ID(I):";
        this.setaztec_lbl10.AccessibleName = "消息ID(I):";

        // setaztec_gbox3chb_conn
        this.setaztec_gbox3chb_conn.AutoSize = true;
        this.setaztec_gbox3chb_conn.Location = new System.Drawing.Point(90, 97);
        this.setaztec_gbox3chb_conn.Name = "setaztec_gbox3chb_conn";
        this.setaztec_gbox3chb_conn.Size = new System.Drawing.Size(113, 19);
        this.setaztec_gbox3chb_conn.TabIndex = 24;
        this.setaztec_gbox3chb_conn.Text = "纵向连接(J)";
        this.setaztec_gbox3chb_conn.AccessibleName = "纵向连接(J)";
        this.setaztec_gbox3chb_conn.UseVisualStyleBackColor = true;

        // setaztec_lbl9
        this.setaztec_lbl9.AutoSize = true;
        this.setaztec_lbl9.Location = new System.Drawing.Point(13, 75);
        this.setaztec_lbl9.Name = "setaztec_lbl9";
        this.setaztec_lbl9.Size = new System.Drawing.Size(99, 15);
        this.setaztec_lbl9.TabIndex = 23;
        this.setaztec_lbl9.Text = "编码空格(D):";
        this.setaztec_lbl9.AccessibleName = "编码空格(D):";

        // setaztec_numupdown_space
        this.setaztec_numupdown_space.Location = new System.Drawing.Point(15, 96);
        this.setaztec_numupdown_space.Maximum = new decimal(new int[] {99, 0, 0, 0});
        this.setaztec_numupdown_space.Minimum = new decimal(new int[] {1, 0, 0, 0});
        this.setaztec_numupdown_space.Name = "setaztec_numupdown_space";
        this.setaztec_numupdown_space.Size = new System.Drawing.Size(60, 25);
        this.setaztec_numupdown_space.TabIndex = 22;
        this.setaztec_numupdown_space.Value = new decimal(new int[] {8, 0, 0, 0});

        // setaztec_gbox3chb_auto
        this.setaztec_gbox3chb_auto.AutoSize = true;
        this.setaztec_gbox3chb_auto.Location = new System.Drawing.Point(90, 47);
        this.setaztec_gbox3chb_auto.Name = "setaztec_gbox3chb_auto";
        this.setaztec_gbox3chb_auto.Size = new System.Drawing.Size(83, 19);
        this.setaztec_gbox3chb_auto.TabIndex = 21;
        this.setaztec_gbox3chb_auto.Text = "自动(T)";
        this.setaztec_gbox3chb_auto.AccessibleName = "自动(T)";
        this.setaztec_gbox3chb_auto.UseVisualStyleBackColor = true;

        // setaztec_lbl8
        this.setaztec_lbl8.AutoSize = true;
        this.setaztec_lbl8.Location = new System.Drawing.Point(13, 25);
        this.setaztec_lbl8.Name = "setaztec_lbl8";
        this.setaztec_lbl8.Size = new System.Drawing.Size(84, 15);
        this.setaztec_lbl8.TabIndex = 20;
        this.setaztec_lbl8.Text = "局部数(N):";
        this.setaztec_lbl8.AccessibleName = "局部数(N):";
        }
    }
}
