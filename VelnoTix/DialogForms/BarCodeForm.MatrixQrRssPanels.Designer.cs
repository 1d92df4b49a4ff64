namespace VelnoTix.DialogForms
{
    public partial class BarCodeForm
    {
        private void InitializeComponentPart3()
        {
            // 
            // setaztec_numupdown_local
            // 
            this.setaztec_numupdown_local.Location = new System.Drawing.Point(15, 46);
            this.setaztec_numupdown_local.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.setaztec_numupdown_local.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.setaztec_numupdown_local.Name = "setaztec_numupdown_local";
            this.setaztec_numupdown_local.Size = new System.Drawing.Size(60, 25);
            this.setaztec_numupdown_local.TabIndex = 15;
            this.setaztec_numupdown_local.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // setaztec_gbox3_rad_affix
            // 
            this.setaztec_gbox3_rad_affix.AutoSize = true;
            this.setaztec_gbox3_rad_affix.Location = new System.Drawing.Point(10, 0);
            this.setaztec_gbox3_rad_affix.Name = "setaztec_gbox3_rad_affix";
            this.setaztec_gbox3_rad_affix.Size = new System.Drawing.Size(158, 19);
            this.setaztec_gbox3_rad_affix.TabIndex = 5;
            this.setaztec_gbox3_rad_affix.Text = "设定结构化附件(E)";
            this.setaztec_gbox3_rad_affix.AccessibleName = "设定结构化附件(E)";
            this.setaztec_gbox3_rad_affix.UseVisualStyleBackColor = true;
            // 
            // setaztec_gbox2
            // 
            this.setaztec_gbox2.Controls.Add(this.setaztec_gbox2_txt);
            this.setaztec_gbox2.Controls.Add(this.setaztec_gbox2_rad6);
            this.setaztec_gbox2.Controls.Add(this.setaztec_gbox2_rad5);
            this.setaztec_gbox2.Controls.Add(this.setaztec_gbox2_rad4);
            this.setaztec_gbox2.Controls.Add(this.setaztec_gbox2_rad3);
            this.setaztec_gbox2.Controls.Add(this.setaztec_gbox2_rad2);
            this.setaztec_gbox2.Controls.Add(this.setaztec_gbox2_rad1);
            this.setaztec_gbox2.Controls.Add(this.setaztec_gbox2_rad_move);
            this.setaztec_gbox2.Location = new System.Drawing.Point(12, 170);
            this.setaztec_gbox2.Name = "setaztec_gbox2";
            this.setaztec_gbox2.Size = new System.Drawing.Size(200, 170);
            this.setaztec_gbox2.TabIndex = 10;
            this.setaztec_gbox2.TabStop = false;
            this.setaztec_gbox2.Text = "                 ";
            this.setaztec_gbox2.AccessibleName = "                 ";
            // 
            // setaztec_gbox2_txt
            // 
            this.setaztec_gbox2_txt.Location = new System.Drawing.Point(136, 111);
            this.setaztec_gbox2_txt.Multiline = true;
            this.setaztec_gbox2_txt.Name = "setaztec_gbox2_txt";
            this.setaztec_gbox2_txt.Size = new System.Drawing.Size(55, 35);
            this.setaztec_gbox2_txt.TabIndex = 13;
            // 
            // setaztec_gbox2_rad6
            // 
            this.setaztec_gbox2_rad6.AutoSize = true;
            this.setaztec_gbox2_rad6.Location = new System.Drawing.Point(10, 125);
            this.setaztec_gbox2_rad6.Name = "setaztec_gbox2_rad6";
            this.setaztec_gbox2_rad6.Size = new System.Drawing.Size(113, 19);
            this.setaztec_gbox2_rad6.TabIndex = 12;
            this.setaztec_gbox2_rad6.Text = "用户定义(F)";
            this.setaztec_gbox2_rad6.AccessibleName = "用户定义(F)";
            this.setaztec_gbox2_rad6.UseVisualStyleBackColor = true;
            // 
            // setaztec_gbox2_rad5
            // 
            this.setaztec_gbox2_rad5.AutoSize = true;
            this.setaztec_gbox2_rad5.Checked = true;
            this.setaztec_gbox2_rad5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setaztec_gbox2_rad5.Location = new System.Drawing.Point(10, 105);
            this.setaztec_gbox2_rad5.Name = "setaztec_gbox2_rad5";
            this.setaztec_gbox2_rad5.Size = new System.Drawing.Size(83, 19);
            this.setaztec_gbox2_rad5.TabIndex = 11;
            this.setaztec_gbox2_rad5.Text = "返回(R)";
            this.setaztec_gbox2_rad5.AccessibleName = "返回(R)";
            this.setaztec_gbox2_rad5.UseVisualStyleBackColor = true;
            // 
            // setaztec_gbox2_rad4
            // 
            this.setaztec_gbox2_rad4.AutoSize = true;
            this.setaztec_gbox2_rad4.Location = new System.Drawing.Point(10, 85);
            this.setaztec_gbox2_rad4.Name = "setaztec_gbox2_rad4";
            this.setaztec_gbox2_rad4.Size = new System.Drawing.Size(98, 19);
            this.setaztec_gbox2_rad4.TabIndex = 10;
            this.setaztec_gbox2_rad4.Text = "连字符(H)";
            this.setaztec_gbox2_rad4.AccessibleName = "连字符(H)";
            this.setaztec_gbox2_rad4.UseVisualStyleBackColor = true;
            // 
            // setaztec_gbox2_rad3
            // 
            this.setaztec_gbox2_rad3.AutoSize = true;
            this.setaztec_gbox2_rad3.Location = new System.Drawing.Point(10, 65);
            this.setaztec_gbox2_rad3.Name = "setaztec_gbox2_rad3";
            this.setaztec_gbox2_rad3.Size = new System.Drawing.Size(83, 19);
            this.setaztec_gbox2_rad3.TabIndex = 9;
            this.setaztec_gbox2_rad3.Text = "空格(S)";
            this.setaztec_gbox2_rad3.AccessibleName = "空格(S)";
            this.setaztec_gbox2_rad3.UseVisualStyleBackColor = true;
            // 
            // setaztec_gbox2_rad2
            // 
            this.setaztec_gbox2_rad2.AutoSize = true;
            this.setaztec_gbox2_rad2.Location = new System.Drawing.Point(10, 45);
            this.setaztec_gbox2_rad2.Name = "setaztec_gbox2_rad2";
            this.setaztec_gbox2_rad2.Size = new System.Drawing.Size(83, 19);
            this.setaztec_gbox2_rad2.TabIndex = 8;
            this.setaztec_gbox2_rad2.Text = "周期(P)";
            this.setaztec_gbox2_rad2.AccessibleName = "周期(P)";
            this.setaztec_gbox2_rad2.UseVisualStyleBackColor = true;
            // 
            // setaztec_gbox2_rad1
            // 
            this.setaztec_gbox2_rad1.AutoSize = true;
            this.setaztec_gbox2_rad1.Checked = true;
            this.setaztec_gbox2_rad1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setaztec_gbox2_rad1.Location = new System.Drawing.Point(10, 25);
            this.setaztec_gbox2_rad1.Name = "setaztec_gbox2_rad1";
            this.setaztec_gbox2_rad1.Size = new System.Drawing.Size(83, 19);
            this.setaztec_gbox2_rad1.TabIndex = 7;
            this.setaztec_gbox2_rad1.Text = "逗号(C)";
            this.setaztec_gbox2_rad1.AccessibleName = "逗号(C)";
            this.setaztec_gbox2_rad1.UseVisualStyleBackColor = true;
            // 
            // setaztec_gbox2_rad_move
            // 
            this.setaztec_gbox2_rad_move.AutoSize = true;
            this.setaztec_gbox2_rad_move.Location = new System.Drawing.Point(10, 0);
            this.setaztec_gbox2_rad_move.Name = "setaztec_gbox2_rad_move";
            this.setaztec_gbox2_rad_move.Size = new System.Drawing.Size(113, 19);
            this.setaztec_gbox2_rad_move.TabIndex = 6;
            this.setaztec_gbox2_rad_move.Text = "移去字符(V)";
            this.setaztec_gbox2_rad_move.AccessibleName = "移去字符(V)";
            this.setaztec_gbox2_rad_move.UseVisualStyleBackColor = true;
            // 
            // setaztec_lbl2
            // 
            this.setaztec_lbl2.AutoSize = true;
            this.setaztec_lbl2.Location = new System.Drawing.Point(45, 12);
            this.setaztec_lbl2.Name = "setaztec_lbl2";
            this.setaztec_lbl2.Size = new System.Drawing.Size(79, 15);
            this.setaztec_lbl2.TabIndex = 6;
            this.setaztec_lbl2.Text = "AztecCode";
            this.setaztec_lbl2.AccessibleName = "AztecCode";
            // 
            // setaztec_lbl1
            // 
            this.setaztec_lbl1.AutoSize = true;
            this.setaztec_lbl1.Location = new System.Drawing.Point(10, 12);
            this.setaztec_lbl1.Name = "setaztec_lbl1";
            this.setaztec_lbl1.Size = new System.Drawing.Size(45, 15);
            this.setaztec_lbl1.TabIndex = 5;
            this.setaztec_lbl1.Text = "协议:";
            this.setaztec_lbl1.AccessibleName = "协议:";
            
            // 
            // panel_set_matrix
            // 
            this.panel_set_matrix.Controls.Add(this.setmatrix_chb_agreement);
            this.panel_set_matrix.Controls.Add(this.setmatrix_cmbbox_macro);
            this.panel_set_matrix.Controls.Add(this.setmatrix_lbl6);
            this.panel_set_matrix.Controls.Add(this.setmatrix_cmbbox_size);
            this.panel_set_matrix.Controls.Add(this.setmatrix_lbl4);
            this.panel_set_matrix.Controls.Add(this.setmatrix_lbl5);
            this.panel_set_matrix.Controls.Add(this.setmatrix_cmbbox_model);
            this.panel_set_matrix.Controls.Add(this.setmatrix_lbl3);
            this.panel_set_matrix.Controls.Add(this.setmatrix_gbox2);
            this.panel_set_matrix.Controls.Add(this.setmatrix_gbox1);
            this.panel_set_matrix.Controls.Add(this.setmatrix_lbl2);
            this.panel_set_matrix.Controls.Add(this.setmatrix_lbl1);
            this.panel_set_matrix.Location = new System.Drawing.Point(0, 0);
            this.panel_set_matrix.Name = "panel_set_matrix";
            this.panel_set_matrix.Size = new System.Drawing.Size(479, 353);
            this.panel_set_matrix.TabIndex = 23;
            // 
            // setmatrix_chb_agreement
            // 
            this.setmatrix_chb_agreement.AutoSize = true;
            this.setmatrix_chb_agreement.Location = new System.Drawing.Point(287, 110);
            this.setmatrix_chb_agreement.Name = "setmatrix_chb_agreement";
            this.setmatrix_chb_agreement.Size = new System.Drawing.Size(167, 19);
            this.setmatrix_chb_agreement.TabIndex = 21;
            this.setmatrix_chb_agreement.Text = "具体工业协议(FNC1)";
            this.setmatrix_chb_agreement.AccessibleName = "具体工业协议(FNC1)";
            this.setmatrix_chb_agreement.UseVisualStyleBackColor = true;
            // 
            // setmatrix_cmbbox_macro
            // 
            this.setmatrix_cmbbox_macro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setmatrix_cmbbox_macro.FormattingEnabled = true;
            this.setmatrix_cmbbox_macro.Items.AddRange(new object[] {
            "(无)",
            "05",
            "06"});
            this.setmatrix_cmbbox_macro.Location = new System.Drawing.Point(15, 117);
            this.setmatrix_cmbbox_macro.Name = "setmatrix_cmbbox_macro";
            this.setmatrix_cmbbox_macro.Size = new System.Drawing.Size(110, 23);
            this.setmatrix_cmbbox_macro.TabIndex = 20;
            // 
            // setmatrix_lbl6
            // 
            this.setmatrix_lbl6.AutoSize = true;
            this.setmatrix_lbl6.Location = new System.Drawing.Point(13, 100);
            this.setmatrix_lbl6.Name = "setmatrix_lbl6";
            this.setmatrix_lbl6.Size = new System.Drawing.Size(54, 15);
            this.setmatrix_lbl6.TabIndex = 19;
            this.setmatrix_lbl6.Text = "宏(O):";
            this.setmatrix_lbl6.AccessibleName = "宏(O):";
            // 
            // setmatrix_cmbbox_size
            // 
            this.setmatrix_cmbbox_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setmatrix_cmbbox_size.FormattingEnabled = true;
            this.setmatrix_cmbbox_size.Items.AddRange(new object[] {
            "小",
            "中小",
            "中",
            "中大",
            "大"});
            this.setmatrix_cmbbox_size.Location = new System.Drawing.Point(287, 55);
            this.setmatrix_cmbbox_size.Name = "setmatrix_cmbbox_size";
            this.setmatrix_cmbbox_size.Size = new System.Drawing.Size(130, 23);
            this.setmatrix_cmbbox_size.TabIndex = 18;
            // 
            // setmatrix_lbl4
            // 
            this.setmatrix_lbl4.AutoSize = true;
            this.setmatrix_lbl4.Location = new System.Drawing.Point(285, 38);
            this.setmatrix_lbl4.Name = "setmatrix_lbl4";
            this.setmatrix_lbl4.Size = new System.Drawing.Size(114, 15);
            this.setmatrix_lbl4.TabIndex = 17;
            this.setmatrix_lbl4.Text = "单元格尺寸(Z):";
            this.setmatrix_lbl4.AccessibleName = "单元格尺寸(Z):";
            // 
            // setmatrix_lbl5
            // 
            this.setmatrix_lbl5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.setmatrix_lbl5.Location = new System.Drawing.Point(12, 88);
            this.setmatrix_lbl5.Name = "setmatrix_lbl5";
            this.setmatrix_lbl5.Size = new System.Drawing.Size(430, 2);
            this.setmatrix_lbl5.TabIndex = 16;
            this.setmatrix_lbl5.Text = "label3";
            this.setmatrix_lbl5.AccessibleName = "label3";
            // 
            // setmatrix_cmbbox_model
            // 
            this.setmatrix_cmbbox_model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setmatrix_cmbbox_model.FormattingEnabled = true;
            this.setmatrix_cmbbox_model.Items.AddRange(new object[] {
            "ECC200方形",
            "ECC200矩形"});
            this.setmatrix_cmbbox_model.Location = new System.Drawing.Point(12, 55);
            this.setmatrix_cmbbox_model.Name = "setmatrix_cmbbox_model";
            this.setmatrix_cmbbox_model.Size = new System.Drawing.Size(130, 23);
            this.setmatrix_cmbbox_model.TabIndex = 15;
            // 
            // setmatrix_lbl3
            // 
            this.setmatrix_lbl3.AutoSize = true;
            this.setmatrix_lbl3.Location = new System.Drawing.Point(10, 38);
            this.setmatrix_lbl3.Name = "setmatrix_lbl3";
            this.setmatrix_lbl3.Size = new System.Drawing.Size(69, 15);
            this.setmatrix_lbl3.TabIndex = 14;
            this.setmatrix_lbl3.Text = "型号(M):";
            this.setmatrix_lbl3.AccessibleName = "型号(M):";
            // 
            // setmatrix_gbox2
            // 
            this.setmatrix_gbox2.Controls.Add(this.setmatrix_gbox2chb_conn);
            this.setmatrix_gbox2.Controls.Add(this.setmatrix_lbl9);
            this.setmatrix_gbox2.Controls.Add(this.setmatrix_numupdown_space);
            this.setmatrix_gbox2.Controls.Add(this.setmatrix_gbox2chb_auto);
            this.setmatrix_gbox2.Controls.Add(this.setmatrix_lbl8);
            this.setmatrix_gbox2.Controls.Add(this.setmatrix_numupdown_local);
            this.setmatrix_gbox2.Controls.Add(this.setmatrix_gbox2_rad_affix);
            this.setmatrix_gbox2.Location = new System.Drawing.Point(232, 164);
            this.setmatrix_gbox2.Name = "setmatrix_gbox2";
            this.setmatrix_gbox2.Size = new System.Drawing.Size(210, 152);
            this.setmatrix_gbox2.TabIndex = 11;
            this.setmatrix_gbox2.TabStop = false;
            this.setmatrix_gbox2.Text = "                      ";
            this.setmatrix_gbox2.AccessibleName = "                      ";
            // 
            // setmatrix_gbox2chb_conn
            // 
            this.setmatrix_gbox2chb_conn.AutoSize = true;
            this.setmatrix_gbox2chb_conn.Location = new System.Drawing.Point(90, 117);
            this.setmatrix_gbox2chb_conn.Name = "setmatrix_gbox2chb_conn";
            this.setmatrix_gbox2chb_conn.Size = new System.Drawing.Size(113, 19);
            this.setmatrix_gbox2chb_conn.TabIndex = 24;
            this.setmatrix_gbox2chb_conn.Text = "纵向连接(J)";
            this.setmatrix_gbox2chb_conn.AccessibleName = "纵向连接(J)";
            this.setmatrix_gbox2chb_conn.UseVisualStyleBackColor = true;
            // 
            // setmatrix_lbl9
            // 
            this.setmatrix_lbl9.AutoSize = true;
            this.setmatrix_lbl9.Location = new System.Drawing.Point(13, 95);
            this.setmatrix_lbl9.Name = "setmatrix_lbl9";
            this.setmatrix_lbl9.Size = new System.Drawing.Size(99, 15);
            this.setmatrix_lbl9.TabIndex = 23;
            this.setmatrix_lbl9.Text = "编码空格(D):";
            this.setmatrix_lbl9.AccessibleName = "编码空格(D):";
            // 
            // setmatrix_numupdown_space
            // 
            this.setmatrix_numupdown_space.Location = new System.Drawing.Point(15, 116);
            this.setmatrix_numupdown_space.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.setmatrix_numupdown_space.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.setmatrix_numupdown_space.Name = "setmatrix_numupdown_space";
            this.setmatrix_numupdown_space.Size = new System.Drawing.Size(60, 25);
            this.setmatrix_numupdown_space.TabIndex = 22;
            this.setmatrix_numupdown_space.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // setmatrix_gbox2chb_auto
            // 
            this.setmatrix_gbox2chb_auto.AutoSize = true;
            this.setmatrix_gbox2chb_auto.Location = new System.Drawing.Point(90, 59);
            this.setmatrix_gbox2chb_auto.Name = "setmatrix_gbox2chb_auto";
            this.setmatrix_gbox2chb_auto.Size = new System.Drawing.Size(83, 19);
            this.setmatrix_gbox2chb_auto.TabIndex = 21;
            this.setmatrix_gbox2chb_auto.Text = "自动(T)";
            this.setmatrix_gbox2chb_auto.AccessibleName = "自动(T)";
            this.setmatrix_gbox2chb_auto.UseVisualStyleBackColor = true;
            // 
            // setmatrix_lbl8
            // 
            this.setmatrix_lbl8.AutoSize = true;
            this.setmatrix_lbl8.Location = new System.Drawing.Point(13, 37);
            this.setmatrix_lbl8.Name = "setmatrix_lbl8";
            this.setmatrix_lbl8.Size = new System.Drawing.Size(84, 15);
            this.setmatrix_lbl8.TabIndex = 20;
            this.setmatrix_lbl8.Text = "局部数(N):";
            this.setmatrix_lbl8.AccessibleName = "局部数(N):";
            // 
            // setmatrix_numupdown_local
            // 
            this.setmatrix_numupdown_local.Location = new System.Drawing.Point(15, 58);
            this.setmatrix_numupdown_local.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.setmatrix_numupdown_local.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.setmatrix_numupdown_local.Name = "setmatrix_numupdown_local";
            this.setmatrix_numupdown_local.Size = new System.Drawing.Size(60, 25);
            this.setmatrix_numupdown_local.TabIndex = 15;
            this.setmatrix_numupdown_local.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // setmatrix_gbox2_rad_affix
            // 
            this.setmatrix_gbox2_rad_affix.AutoSize = true;
            this.setmatrix_gbox2_rad_affix.Location = new System.Drawing.Point(10, 0);
            this.setmatrix_gbox2_rad_affix.Name = "setmatrix_gbox2_rad_affix";
            this.setmatrix_gbox2_rad_affix.Size = new System.Drawing.Size(158, 19);
            this.setmatrix_gbox2_rad_affix.TabIndex = 5;
            this.setmatrix_gbox2_rad_affix.Text = "设定结构化附件(E)";
            this.setmatrix_gbox2_rad_affix.AccessibleName = "设定结构化附件(E)";
            this.setmatrix_gbox2_rad_affix.UseVisualStyleBackColor = true;
            // 
            // setmatrix_gbox1
            // 
            this.setmatrix_gbox1.Controls.Add(this.setmatrix_gbox1_txt);
            this.setmatrix_gbox1.Controls.Add(this.setmatrix_gbox1_rad6);
            this.setmatrix_gbox1.Controls.Add(this.setmatrix_gbox1_rad5);
            this.setmatrix_gbox1.Controls.Add(this.setmatrix_gbox1_rad4);
            this.setmatrix_gbox1.Controls.Add(this.setmatrix_gbox1_rad3);
            this.setmatrix_gbox1.Controls.Add(this.setmatrix_gbox1_rad2);
            this.setmatrix_gbox1.Controls.Add(this.setmatrix_gbox1_rad1);
            this.setmatrix_gbox1.Controls.Add(this.setmatrix_gbox1_rad_move);
            this.setmatrix_gbox1.Location = new System.Drawing.Point(12, 164);
            this.setmatrix_gbox1.Name = "setmatrix_gbox1";
            this.setmatrix_gbox1.Size = new System.Drawing.Size(200, 152);
            this.setmatrix_gbox1.TabIndex = 10;
            this.setmatrix_gbox1.TabStop = false;
            this.setmatrix_gbox1.Text = "                 ";
            this.setmatrix_gbox1.AccessibleName = "                 ";
            // 
            // setmatrix_gbox1_txt
            // 
            this.setmatrix_gbox1_txt.Location = new System.Drawing.Point(136, 111);
            this.setmatrix_gbox1_txt.Multiline = true;
            this.setmatrix_gbox1_txt.Name = "setmatrix_gbox1_txt";
            this.setmatrix_gbox1_txt.Size = new System.Drawing.Size(55, 35);
            this.setmatrix_gbox1_txt.TabIndex = 13;
            // 
            // setmatrix_gbox1_rad6
            // 
            this.setmatrix_gbox1_rad6.AutoSize = true;
            this.setmatrix_gbox1_rad6.Location = new System.Drawing.Point(10, 125);
            this.setmatrix_gbox1_rad6.Name = "setmatrix_gbox1_rad6";
            this.setmatrix_gbox1_rad6.Size = new System.Drawing.Size(113, 19);
            this.setmatrix_gbox1_rad6.TabIndex = 12;
            this.setmatrix_gbox1_rad6.Text = "用户定义(F)";
            this.setmatrix_gbox1_rad6.AccessibleName = "用户定义(F)";
            this.setmatrix_gbox1_rad6.UseVisualStyleBackColor = true;
            // 
            // setmatrix_gbox1_rad5
            // 
            this.setmatrix_gbox1_rad5.AutoSize = true;
            this.setmatrix_gbox1_rad5.Checked = true;
            this.setmatrix_gbox1_rad5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setmatrix_gbox1_rad5.Location = new System.Drawing.Point(10, 105);
            this.setmatrix_gbox1_rad5.Name = "setmatrix_gbox1_rad5";
            this.setmatrix_gbox1_rad5.Size = new System.Drawing.Size(83, 19);
            this.setmatrix_gbox1_rad5.TabIndex = 11;
            this.setmatrix_gbox1_rad5.Text = "返回(R)";
            this.setmatrix_gbox1_rad5.AccessibleName = "返回(R)";
            this.setmatrix_gbox1_rad5.UseVisualStyleBackColor = true;
            // 
            // setmatrix_gbox1_rad4
            // 
            this.setmatrix_gbox1_rad4.AutoSize = true;
            this.setmatrix_gbox1_rad4.Location = new System.Drawing.Point(10, 85);
            this.setmatrix_gbox1_rad4.Name = "setmatrix_gbox1_rad4";
            this.setmatrix_gbox1_rad4.Size = new System.Drawing.Size(98, 19);
            this.setmatrix_gbox1_rad4.TabIndex = 10;
            this.setmatrix_gbox1_rad4.Text = "连字符(H)";
            this.setmatrix_gbox1_rad4.AccessibleName = "连字符(H)";
            this.setmatrix_gbox1_rad4.UseVisualStyleBackColor = true;
            // 
            // setmatrix_gbox1_rad3
            // 
            this.setmatrix_gbox1_rad3.AutoSize = true;
            this.setmatrix_gbox1_rad3.Location = new System.Drawing.Point(10, 65);
            this.setmatrix_gbox1_rad3.Name = "setmatrix_gbox1_rad3";
            this.setmatrix_gbox1_rad3.Size = new System.Drawing.Size(83, 19);
            this.setmatrix_gbox1_rad3.TabIndex = 9;
            this.setmatrix_gbox1_rad3.Text = "空格(S)";
            this.setmatrix_gbox1_rad3.AccessibleName = "空格(S)";
            this.setmatrix_gbox1_rad3.UseVisualStyleBackColor = true;
            // 
            // setmatrix_gbox1_rad2
            // 
            this.setmatrix_gbox1_rad2.AutoSize = true;
            this.setmatrix_gbox1_rad2.Location = new System.Drawing.Point(10, 45);
            this.setmatrix_gbox1_rad2.Name = "setmatrix_gbox1_rad2";
            this.setmatrix_gbox1_rad2.Size = new System.Drawing.Size(83, 19);
            this.setmatrix_gbox1_rad2.TabIndex = 8;
            this.setmatrix_gbox1_rad2.Text = "周期(P)";
            this.setmatrix_gbox1_rad2.AccessibleName = "周期(P)";
            this.setmatrix_gbox1_rad2.UseVisualStyleBackColor = true;
            // 
            // setmatrix_gbox1_rad1
            // 
            this.setmatrix_gbox1_rad1.AutoSize = true;
            this.setmatrix_gbox1_rad1.Checked = true;
            this.setmatrix_gbox1_rad1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setmatrix_gbox1_rad1.Location = new System.Drawing.Point(10, 25);
            this.setmatrix_gbox1_rad1.Name = "setmatrix_gbox1_rad1";
            this.setmatrix_gbox1_rad1.Size = new System.Drawing.Size(83, 19);
            this.setmatrix_gbox1_rad1.TabIndex = 7;
            this.setmatrix_gbox1_rad1.Text = "逗号(C)";
            this.setmatrix_gbox1_rad1.AccessibleName = "逗号(C)";
            this.setmatrix_gbox1_rad1.UseVisualStyleBackColor = true;
            // 
            // setmatrix_gbox1_rad_move
            // 
            this.setmatrix_gbox1_rad_move.AutoSize = true;
            this.setmatrix_gbox1_rad_move.Location = new System.Drawing.Point(10, 0);
            this.setmatrix_gbox1_rad_move.Name = "setmatrix_gbox1_rad_move";
            this.setmatrix_gbox1_rad_move.Size = new System.Drawing.Size(113, 19);
            this.setmatrix_gbox1_rad_move.TabIndex = 6;
            this.setmatrix_gbox1_rad_move.Text = "移去字符(V)";
            this.setmatrix_gbox1_rad_move.AccessibleName = "移去字符(V)";
            this.setmatrix_gbox1_rad_move.UseVisualStyleBackColor = true;
            // 
            // setmatrix_lbl2
            // 
            this.setmatrix_lbl2.AutoSize = true;
            this.setmatrix_lbl2.Location = new System.Drawing.Point(45, 12);
            this.setmatrix_lbl2.Name = "setmatrix_lbl2";
            this.setmatrix_lbl2.Size = new System.Drawing.Size(95, 15);
            this.setmatrix_lbl2.TabIndex = 6;
            this.setmatrix_lbl2.Text = "Data Matrix";
            this.setmatrix_lbl2.AccessibleName = "Data Matrix";
            // 
            // setmatrix_lbl1
            // 
            this.setmatrix_lbl1.AutoSize = true;
            this.setmatrix_lbl1.Location = new System.Drawing.Point(10, 12);
            this.setmatrix_lbl1.Name = "setmatrix_lbl1";
            this.setmatrix_lbl1.Size = new System.Drawing.Size(45, 15);
            this.setmatrix_lbl1.TabIndex = 5;
            this.setmatrix_lbl1.Text = "协议:";
            this.setmatrix_lbl1.AccessibleName = "协议:";
            
            // 
            // panel_set_qrcode
            // 
            this.panel_set_qrcode.Controls.Add(this.setqrcode_cmbbox_mbcs);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_lbl7);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_cmbbox_level);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_lbl6);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_cmbbox_size);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_lbl4);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_lbl5);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_cmbbox_model);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_lbl3);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_gbox1);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_gbox3);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_gbox2);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_lbl2);
            this.panel_set_qrcode.Controls.Add(this.setqrcode_lbl1);
            this.panel_set_qrcode.Location = new System.Drawing.Point(0, 0);
            this.panel_set_qrcode.Name = "panel_set_qrcode";
            this.panel_set_qrcode.Size = new System.Drawing.Size(479, 353);
            this.panel_set_qrcode.TabIndex = 16;
            // 
            // setqrcode_cmbbox_mbcs
            // 
            this.setqrcode_cmbbox_mbcs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setqrcode_cmbbox_mbcs.FormattingEnabled = true;
            this.setqrcode_cmbbox_mbcs.Items.AddRange(new object[] {
            "与系统相同",
            "(932)日文",
            "(936)简体中文",
            "(949)韩文",
            "(950)繁体中文",
            "(874)泰语",
            "(65001)UTF-8"});
            this.setqrcode_cmbbox_mbcs.Location = new System.Drawing.Point(22, 138);
            this.setqrcode_cmbbox_mbcs.Name = "setqrcode_cmbbox_mbcs";
            this.setqrcode_cmbbox_mbcs.Size = new System.Drawing.Size(110, 23);
            this.setqrcode_cmbbox_mbcs.TabIndex = 22;
            // 
            // setqrcode_lbl7
            // 
            this.setqrcode_lbl7.AutoSize = true;
            this.setqrcode_lbl7.Location = new System.Drawing.Point(20, 121);
            this.setqrcode_lbl7.Name = "setqrcode_lbl7";
            this.setqrcode_lbl7.Size = new System.Drawing.Size(101, 15);
            this.setqrcode_lbl7.TabIndex = 21;
            this.setqrcode_lbl7.Text = "MBCS页码(B):";
            this.setqrcode_lbl7.AccessibleName = "MBCS页码(B):";
            // 
            // setqrcode_cmbbox_level
            // 
            this.setqrcode_cmbbox_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setqrcode_cmbbox_level.FormattingEnabled = true;
            this.setqrcode_cmbbox_level.Items.AddRange(new object[] {
            "7",
            "15",
            "25"});
            this.setqrcode_cmbbox_level.Location = new System.Drawing.Point(22, 91);
            this.setqrcode_cmbbox_level.Name = "setqrcode_cmbbox_level";
            this.setqrcode_cmbbox_level.Size = new System.Drawing.Size(110, 23);
            this.setqrcode_cmbbox_level.TabIndex = 20;
            // 
            // setqrcode_lbl6
            // 
            this.setqrcode_lbl6.AutoSize = true;
            this.setqrcode_lbl6.Location = new System.Drawing.Point(20, 74);
            this.setqrcode_lbl6.Name = "setqrcode_lbl6";
            this.setqrcode_lbl6.Size = new System.Drawing.Size(114, 15);
            this.setqrcode_lbl6.TabIndex = 19;
            this.setqrcode_lbl6.Text = "纠错码电平(L):";
            this.setqrcode_lbl6.AccessibleName = "纠错码电平(L):";
            // 
            // setqrcode_cmbbox_size
            // 
            this.setqrcode_cmbbox_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setqrcode_cmbbox_size.FormattingEnabled = true;
            this.setqrcode_cmbbox_size.Items.AddRange(new object[] {
            "小",
            "中小",
            "中",
            "中大",
            "大"});
            this.setqrcode_cmbbox_size.Location = new System.Drawing.Point(318, 29);
            this.setqrcode_cmbbox_size.Name = "setqrcode_cmbbox_size";
            this.setqrcode_cmbbox_size.Size = new System.Drawing.Size(130, 23);
            this.setqrcode_cmbbox_size.TabIndex = 18;
            // 
            // setqrcode_lbl4
            // 
            this.setqrcode_lbl4.AutoSize = true;
            this.setqrcode_lbl4.Location = new System.Drawing.Point(227, 32);
            this.setqrcode_lbl4.Name = "setqrcode_lbl4";
            this.setqrcode_lbl4.Size = new System.Drawing.Size(114, 15);
            this.setqrcode_lbl4.TabIndex = 17;
            this.setqrcode_lbl4.Text = "单元格尺寸(Z):";
            this.setqrcode_lbl4.AccessibleName = "单元格尺寸(Z):";
            // 
            // setqrcode_lbl5
            // 
            this.setqrcode_lbl5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.setqrcode_lbl5.Location = new System.Drawing.Point(12, 61);
            this.setqrcode_lbl5.Name = "setqrcode_lbl5";
            this.setqrcode_lbl5.Size = new System.Drawing.Size(430, 2);
            this.setqrcode_lbl5.TabIndex = 16;
            this.setqrcode_lbl5.Text = "label3";
            this.setqrcode_lbl5.AccessibleName = "label3";
            // 
            // setqrcode_cmbbox_model
            // 
            this.setqrcode_cmbbox_model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setqrcode_cmbbox_model.FormattingEnabled = true;
            this.setqrcode_cmbbox_model.Items.AddRange(new object[] {
            "型号1（旧型号）",
            "型号2（标准型号）",
            "微型"});
            this.setqrcode_cmbbox_model.Location = new System.Drawing.Point(77, 29);
            this.setqrcode_cmbbox_model.Name = "setqrcode_cmbbox_model";
            this.setqrcode_cmbbox_model.Size = new System.Drawing.Size(130, 23);
            this.setqrcode_cmbbox_model.TabIndex = 15;
            // 
            // setqrcode_lbl3
            // 
            this.setqrcode_lbl3.AutoSize = true;
            this.setqrcode_lbl3.Location = new System.Drawing.Point(10, 32);
            this.setqrcode_lbl3.Name = "setqrcode_lbl3";
            this.setqrcode_lbl3.Size = new System.Drawing.Size(69, 15);
            this.setqrcode_lbl3.TabIndex = 14;
            this.setqrcode_lbl3.Text = "型号(M):";
            this.setqrcode_lbl3.AccessibleName = "型号(M):";
            // 
            // setqrcode_gbox1
            // 
            this.setqrcode_gbox1.Controls.Add(this.setqrcode_chb_change);
            this.setqrcode_gbox1.Controls.Add(this.setqrcode_chb_auto);
            this.setqrcode_gbox1.Controls.Add(this.setqrcode_numupdown_digit);
            this.setqrcode_gbox1.Location = new System.Drawing.Point(238, 75);
            this.setqrcode_gbox1.Name = "setqrcode_gbox1";
            this.setqrcode_gbox1.Size = new System.Drawing.Size(210, 83);
            this.setqrcode_gbox1.TabIndex = 13;
            this.setqrcode_gbox1.TabStop = false;
            this.setqrcode_gbox1.Text = "QR 代码版本(O)";
            this.setqrcode_gbox1.AccessibleName = "QR 代码版本(O)";
            // 
            // setqrcode_chb_change
            // 
            this.setqrcode_chb_change.AutoSize = true;
            this.setqrcode_chb_change.Location = new System.Drawing.Point(10, 57);
            this.setqrcode_chb_change.Name = "setqrcode_chb_change";
            this.setqrcode_chb_change.Size = new System.Drawing.Size(173, 19);
            this.setqrcode_chb_change.TabIndex = 16;
            this.setqrcode_chb_change.Text = "拖拽时更改版本。(G)";
            this.setqrcode_chb_change.AccessibleName = "拖拽时更改版本。(G)";
            this.setqrcode_chb_change.UseVisualStyleBackColor = true;
            // 
            // setqrcode_chb_auto
            // 
            this.setqrcode_chb_auto.AutoSize = true;
            this.setqrcode_chb_auto.Checked = true;
            this.setqrcode_chb_auto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setqrcode_chb_auto.Location = new System.Drawing.Point(84, 26);
            this.setqrcode_chb_auto.Name = "setqrcode_chb_auto";
            this.setqrcode_chb_auto.Size = new System.Drawing.Size(83, 19);
            this.setqrcode_chb_auto.TabIndex = 15;
            this.setqrcode_chb_auto.Text = "自动(U)";
            this.setqrcode_chb_auto.AccessibleName = "自动(U)";
            this.setqrcode_chb_auto.UseVisualStyleBackColor = true;
            // 
            // setqrcode_numupdown_digit
            // 
            this.setqrcode_numupdown_digit.Location = new System.Drawing.Point(10, 25);
            this.setqrcode_numupdown_digit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.setqrcode_numupdown_digit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.setqrcode_numupdown_digit.Name = "setqrcode_numupdown_digit";
            this.setqrcode_numupdown_digit.Size = new System.Drawing.Size(60, 25);
            this.setqrcode_numupdown_digit.TabIndex = 14;
            this.setqrcode_numupdown_digit.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // setqrcode_gbox3
            // 
            this.setqrcode_gbox3.Controls.Add(this.setqrcode_gbox3chb_conn);
            this.setqrcode_gbox3.Controls.Add(this.setqrcode_lbl9);
            this.setqrcode_gbox3.Controls.Add(this.setqrcode_numupdown_space);
            this.setqrcode_gbox3.Controls.Add(this.setqrcode_gbox3chb_auto);
            this.setqrcode_gbox3.Controls.Add(this.setqrcode_lbl8);
            this.setqrcode_gbox3.Controls.Add(this.setqrcode_numupdown_local);
            this.setqrcode_gbox3.Controls.Add(this.setqrcode_gbox2_rad_affix);
            this.setqrcode_gbox3.Location = new System.Drawing.Point(238, 170);
            this.setqrcode_gbox3.Name = "setqrcode_gbox3";
            this.setqrcode_gbox3.Size = new System.Drawing.Size(210, 152);
            this.setqrcode_gbox3.TabIndex = 11;
            this.setqrcode_gbox3.TabStop = false;
            this.setqrcode_gbox3.Text = "                      ";
            this.setqrcode_gbox3.AccessibleName = "                      ";
            // 
            // setqrcode_gbox3chb_conn
            // 
            this.setqrcode_gbox3chb_conn.AutoSize = true;
            this.setqrcode_gbox3chb_conn.Location = new System.Drawing.Point(90, 117);
            this.setqrcode_gbox3chb_conn.Name = "setqrcode_gbox3chb_conn";
            this.setqrcode_gbox3chb_conn.Size = new System.Drawing.Size(113, 19);
            this.setqrcode_gbox3chb_conn.TabIndex = 24;
            this.setqrcode_gbox3chb_conn.Text = "纵向连接(J)";
            this.setqrcode_gbox3chb_conn.AccessibleName = "纵向连接(J)";
            this.setqrcode_gbox3chb_conn.UseVisualStyleBackColor = true;
            // 
            // setqrcode_lbl9
            // 
            this.setqrcode_lbl9.AutoSize = true;
            this.setqrcode_lbl9.Location = new System.Drawing.Point(13, 95);
            this.setqrcode_lbl9.Name = "setqrcode_lbl9";
            this.setqrcode_lbl9.Size = new System.Drawing.Size(99, 15);
            this.setqrcode_lbl9.TabIndex = 23;
            this.setqrcode_lbl9.Text = "编码空格(D):";
            this.setqrcode_lbl9.AccessibleName = "编码空格(D):";
            // 
            // setqrcode_numupdown_space
            // 
            this.setqrcode_numupdown_space.Location = new System.Drawing.Point(15, 116);
            this.setqrcode_numupdown_space.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.setqrcode_numupdown_space.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.setqrcode_numupdown_space.Name = "setqrcode_numupdown_space";
            this.setqrcode_numupdown_space.Size = new System.Drawing.Size(60, 25);
            this.setqrcode_numupdown_space.TabIndex = 22;
            this.setqrcode_numupdown_space.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // setqrcode_gbox3chb_auto
            // 
            this.setqrcode_gbox3chb_auto.AutoSize = true;
            this.setqrcode_gbox3chb_auto.Location = new System.Drawing.Point(90, 59);
            this.setqrcode_gbox3chb_auto.Name = "setqrcode_gbox3chb_auto";
            this.setqrcode_gbox3chb_auto.Size = new System.Drawing.Size(83, 19);
            this.setqrcode_gbox3chb_auto.TabIndex = 21;
            this.setqrcode_gbox3chb_auto.Text = "自动(T)";
            this.setqrcode_gbox3chb_auto.AccessibleName = "自动(T)";
            this.setqrcode_gbox3chb_auto.UseVisualStyleBackColor = true;
            // 
            // setqrcode_lbl8
            // 
            this.setqrcode_lbl8.AutoSize = true;
            this.setqrcode_lbl8.Location = new System.Drawing.Point(13, 37);
            this.setqrcode_lbl8.Name = "setqrcode_lbl8";
            this.setqrcode_lbl8.Size = new System.Drawing.Size(84, 15);
            this.setqrcode_lbl8.TabIndex = 20;
            this.setqrcode_lbl8.Text = "局部数(N):";
            this.setqrcode_lbl8.AccessibleName = "局部数(N):";
            // 
            // setqrcode_numupdown_local
            // 
            this.setqrcode_numupdown_local.Location = new System.Drawing.Point(15, 58);
            this.setqrcode_numupdown_local.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.setqrcode_numupdown_local.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.setqrcode_numupdown_local.Name = "setqrcode_numupdown_local";
            this.setqrcode_numupdown_local.Size = new System.Drawing.Size(60, 25);
            this.setqrcode_numupdown_local.TabIndex = 15;
            this.setqrcode_numupdown_local.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // setqrcode_gbox2_rad_affix
            // 
            this.setqrcode_gbox2_rad_affix.AutoSize = true;
            this.setqrcode_gbox2_rad_affix.Location = new System.Drawing.Point(10, 0);
            this.setqrcode_gbox2_rad_affix.Name = "setqrcode_gbox2_rad_affix";
            this.setqrcode_gbox2_rad_affix.Size = new System.Drawing.Size(158, 19);
            this.setqrcode_gbox2_rad_affix.TabIndex = 5;
            this.setqrcode_gbox2_rad_affix.Text = "设定结构化附件(E)";
            this.setqrcode_gbox2_rad_affix.AccessibleName = "设定结构化附件(E)";
            this.setqrcode_gbox2_rad_affix.UseVisualStyleBackColor = true;
            // 
            // setqrcode_gbox2
            // 
            this.setqrcode_gbox2.Controls.Add(this.setqrcode_gbox2_txt);
            this.setqrcode_gbox2.Controls.Add(this.setqrcode_gbox2_rad6);
            this.setqrcode_gbox2.Controls.Add(this.setqrcode_gbox2_rad5);
            this.setqrcode_gbox2.Controls.Add(this.setqrcode_gbox2_rad4);
            this.setqrcode_gbox2.Controls.Add(this.setqrcode_gbox2_rad3);
            this.setqrcode_gbox2.Controls.Add(this.setqrcode_gbox2_rad2);
            this.setqrcode_gbox2.Controls.Add(this.setqrcode_gbox2_rad1);
            this.setqrcode_gbox2.Controls.Add(this.setqrcode_gbox2_rad_move);
            this.setqrcode_gbox2.Location = new System.Drawing.Point(12, 170);
            this.setqrcode_gbox2.Name = "setqrcode_gbox2";
            this.setqrcode_gbox2.Size = new System.Drawing.Size(200, 152);
            this.setqrcode_gbox2.TabIndex = 10;
            this.setqrcode_gbox2.TabStop = false;
            this.setqrcode_gbox2.Text = "                 ";
            this.setqrcode_gbox2.AccessibleName = "                 ";
            // 
            // setqrcode_gbox2_txt
            // 
            this.setqrcode_gbox2_txt.Location = new System.Drawing.Point(136, 111);
            this.setqrcode_gbox2_txt.Multiline = true;
            this.setqrcode_gbox2_txt.Name = "setqrcode_gbox2_txt";
            this.setqrcode_gbox2_txt.Size = new System.Drawing.Size(55, 35);
            this.setqrcode_gbox2_txt.TabIndex = 13;
            // 
            // setqrcode_gbox2_rad6
            // 
            this.setqrcode_gbox2_rad6.AutoSize = true;
            this.setqrcode_gbox2_rad6.Location = new System.Drawing.Point(10, 125);
            this.setqrcode_gbox2_rad6.Name = "setqrcode_gbox2_rad6";
            this.setqrcode_gbox2_rad6.Size = new System.Drawing.Size(113, 19);
            this.setqrcode_gbox2_rad6.TabIndex = 12;
            this.setqrcode_gbox2_rad6.Text = "用户定义(F)";
            this.setqrcode_gbox2_rad6.AccessibleName = "用户定义(F)";
            this.setqrcode_gbox2_rad6.UseVisualStyleBackColor = true;
            // 
            // setqrcode_gbox2_rad5
            // 
            this.setqrcode_gbox2_rad5.AutoSize = true;
            this.setqrcode_gbox2_rad5.Checked = true;
            this.setqrcode_gbox2_rad5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setqrcode_gbox2_rad5.Location = new System.Drawing.Point(10, 105);
            this.setqrcode_gbox2_rad5.Name = "setqrcode_gbox2_rad5";
            this.setqrcode_gbox2_rad5.Size = new System.Drawing.Size(83, 19);
            this.setqrcode_gbox2_rad5.TabIndex = 11;
            this.setqrcode_gbox2_rad5.Text = "返回(R)";
            this.setqrcode_gbox2_rad5.AccessibleName = "返回(R)";
            this.setqrcode_gbox2_rad5.UseVisualStyleBackColor = true;
            // 
            // setqrcode_gbox2_rad4
            // 
            this.setqrcode_gbox2_rad4.AutoSize = true;
            this.setqrcode_gbox2_rad4.Location = new System.Drawing.Point(10, 85);
            this.setqrcode_gbox2_rad4.Name = "setqrcode_gbox2_rad4";
            this.setqrcode_gbox2_rad4.Size = new System.Drawing.Size(98, 19);
            this.setqrcode_gbox2_rad4.TabIndex = 10;
            this.setqrcode_gbox2_rad4.Text = "连字符(H)";
            this.setqrcode_gbox2_rad4.AccessibleName = "连字符(H)";
            this.setqrcode_gbox2_rad4.UseVisualStyleBackColor = true;
            // 
            // setqrcode_gbox2_rad3
            // 
            this.setqrcode_gbox2_rad3.AutoSize = true;
            this.setqrcode_gbox2_rad3.Location = new System.Drawing.Point(10, 65);
            this.setqrcode_gbox2_rad3.Name = "setqrcode_gbox2_rad3";
            this.setqrcode_gbox2_rad3.Size = new System.Drawing.Size(83, 19);
            this.setqrcode_gbox2_rad3.TabIndex = 9;
            this.setqrcode_gbox2_rad3.Text = "空格(S)";
            this.setqrcode_gbox2_rad3.AccessibleName = "空格(S)";
            this.setqrcode_gbox2_rad3.UseVisualStyleBackColor = true;
            // 
            // setqrcode_gbox2_rad2
            // 
            this.setqrcode_gbox2_rad2.AutoSize = true;
            this.setqrcode_gbox2_rad2.Location = new System.Drawing.Point(10, 45);
            this.setqrcode_gbox2_rad2.Name = "setqrcode_gbox2_rad2";
            this.setqrcode_gbox2_rad2.Size = new System.Drawing.Size(83, 19);
            this.setqrcode_gbox2_rad2.TabIndex = 8;
            this.setqrcode_gbox2_rad2.Text = "周期(P)";
            this.setqrcode_gbox2_rad2.AccessibleName = "周期(P)";
            this.setqrcode_gbox2_rad2.UseVisualStyleBackColor = true;
            // 
            // setqrcode_gbox2_rad1
            // 
            this.setqrcode_gbox2_rad1.AutoSize = true;
            this.setqrcode_gbox2_rad1.Checked = true;
            this.setqrcode_gbox2_rad1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setqrcode_gbox2_rad1.Location = new System.Drawing.Point(10, 25);
            this.setqrcode_gbox2_rad1.Name = "setqrcode_gbox2_rad1";
            this.setqrcode_gbox2_rad1.Size = new System.Drawing.Size(83, 19);
            this.setqrcode_gbox2_rad1.TabIndex = 7;
            this.setqrcode_gbox2_rad1.Text = "逗号(C)";
            this.setqrcode_gbox2_rad1.AccessibleName = "逗号(C)";
            this.setqrcode_gbox2_rad1.UseVisualStyleBackColor = true;
            // 
            // setqrcode_gbox2_rad_move
            // 
            this.setqrcode_gbox2_rad_move.AutoSize = true;
            this.setqrcode_gbox2_rad_move.Location = new System.Drawing.Point(10, 0);
            this.setqrcode_gbox2_rad_move.Name = "setqrcode_gbox2_rad_move";
            this.setqrcode_gbox2_rad_move.Size = new System.Drawing.Size(113, 19);
            this.setqrcode_gbox2_rad_move.TabIndex = 6;
            this.setqrcode_gbox2_rad_move.Text = "移去字符(V)";
            this.setqrcode_gbox2_rad_move.AccessibleName = "移去字符(V)";
            this.setqrcode_gbox2_rad_move.UseVisualStyleBackColor = true;
            // 
            // setqrcode_lbl2
            // 
            this.setqrcode_lbl2.AutoSize = true;
            this.setqrcode_lbl2.Location = new System.Drawing.Point(45, 12);
            this.setqrcode_lbl2.Name = "setqrcode_lbl2";
            this.setqrcode_lbl2.Size = new System.Drawing.Size(71, 15);
            this.setqrcode_lbl2.TabIndex = 6;
            this.setqrcode_lbl2.Text = " QR Code";
            this.setqrcode_lbl2.AccessibleName = " QR Code";
            // 
            // setqrcode_lbl1
            // 
            this.setqrcode_lbl1.AutoSize = true;
            this.setqrcode_lbl1.Location = new System.Drawing.Point(10, 12);
            this.setqrcode_lbl1.Name = "setqrcode_lbl1";
            this.setqrcode_lbl1.Size = new System.Drawing.Size(45, 15);
            this.setqrcode_lbl1.TabIndex = 5;
            this.setqrcode_lbl1.Text = "协议:";
            this.setqrcode_lbl1.AccessibleName = "协议:";
            
            // 
            // panel_set_rss
            // 
            this.panel_set_rss.Controls.Add(this.setrss_lbl4);
            this.panel_set_rss.Controls.Add(this.setrss_cmbbox_model);
            this.panel_set_rss.Controls.Add(this.setrss_lbl3);
            this.panel_set_rss.Controls.Add(this.setrss_gbox2);
            this.panel_set_rss.Controls.Add(this.setrss_chb_filldata01);
            this.panel_set_rss.Controls.Add(this.setrss_gbox4);
            this.panel_set_rss.Controls.Add(this.setrss_gbox3);
            this.panel_set_rss.Controls.Add(this.setrss_chb_margin);
            this.panel_set_rss.Controls.Add(this.setrss_gbox1);
            this.panel_set_rss.Controls.Add(this.setrss_lbl2);
            this.panel_set_rss.Controls.Add(this.setrss_lbl1);
            this.panel_set_rss.Location = new System.Drawing.Point(0, 0);
            this.panel_set_rss.Name = "panel_set_rss";
            this.panel_set_rss.Size = new System.Drawing.Size(479, 353);
            this.panel_set_rss.TabIndex = 15;
            // 
            // setrss_lbl4
            // 
            this.setrss_lbl4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.setrss_lbl4.Location = new System.Drawing.Point(12, 100);
            this.setrss_lbl4.Name = "setrss_lbl4";
            this.setrss_lbl4.Size = new System.Drawing.Size(398, 2);
            this.setrss_lbl4.TabIndex = 16;
            this.setrss_lbl4.Text = "label3";
            // 
            // setrss_cmbbox_model
            // 
            this.setrss_cmbbox_model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setrss_cmbbox_model.FormattingEnabled = true;
            this.setrss_cmbbox_model.Items.AddRange(new object[] {
            "GS1 DataBar Omnidirectional",
            "GS1 DataBar Truncated",
            "GS1 DataBar Stacked",
            "GS1 DataBar Stacked Omnidirectional",
            "GS1 DataBar Limited",
            "GS1 DataBar Expanded",
            "GS1 DataBar Expanded Stacked"});
            this.setrss_cmbbox_model.Location = new System.Drawing.Point(77, 29);
            this.setrss_cmbbox_model.Name = "setrss_cmbbox_model";
            this.setrss_cmbbox_model.Size = new System.Drawing.Size(285, 23);
            this.setrss_cmbbox_model.TabIndex = 15;
            // 
            // setrss_lbl3
            // 
            this.setrss_lbl3.AutoSize = true;
            this.setrss_lbl3.Location = new System.Drawing.Point(10, 32);
            this.setrss_lbl3.Name = "setrss_lbl3";
            this.setrss_lbl3.Size = new System.Drawing.Size(69, 15);
            this.setrss_lbl3.TabIndex = 14;
            this.setrss_lbl3.Text = "型号(M):";
            this.setrss_lbl3.AccessibleName = "型号(M):";
            // 
            // setrss_gbox2
            // 
            this.setrss_gbox2.Controls.Add(this.setrss_numupdown_sign);
            this.setrss_gbox2.Location = new System.Drawing.Point(232, 116);
            this.setrss_gbox2.Name = "setrss_gbox2";
            this.setrss_gbox2.Size = new System.Drawing.Size(186, 58);
            this.setrss_gbox2.TabIndex = 13;
            this.setrss_gbox2.TabStop = false;
            this.setrss_gbox2.Text = "# 水平符号数(O)";
            this.setrss_gbox2.AccessibleName = "# 水平符号数(O)";
            // 
            // setrss_numupdown_sign
            // 
            this.setrss_numupdown_sign.Location = new System.Drawing.Point(10, 25);
            this.setrss_numupdown_sign.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.setrss_numupdown_sign.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.setrss_numupdown_sign.Name = "setrss_numupdown_sign";
            this.setrss_numupdown_sign.Size = new System.Drawing.Size(80, 25);
            this.setrss_numupdown_sign.TabIndex = 14;
            this.setrss_numupdown_sign.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // setrss_chb_filldata01
            // 
            this.setrss_chb_filldata01.AutoSize = true;
            this.setrss_chb_filldata01.Checked = true;
            this.setrss_chb_filldata01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setrss_chb_filldata01.Location = new System.Drawing.Point(25, 75);
            this.setrss_chb_filldata01.Name = "setrss_chb_filldata01";
            this.setrss_chb_filldata01.Size = new System.Drawing.Size(159, 19);
            this.setrss_chb_filldata01.TabIndex = 12;
            this.setrss_chb_filldata01.Text = "向数据头添加01(A)";
            this.setrss_chb_filldata01.AccessibleName = "向数据头添加01(A)";
            this.setrss_chb_filldata01.UseVisualStyleBackColor = true;
            // 
            // setrss_gbox4
            // 
            this.setrss_gbox4.Controls.Add(this.setrss_chb_display);
            this.setrss_gbox4.Controls.Add(this.setrss_gbox4_rad4);
            this.setrss_gbox4.Controls.Add(this.setrss_gbox4_rad3);
            this.setrss_gbox4.Controls.Add(this.setrss_gbox4_rad2);
            this.setrss_gbox4.Controls.Add(this.setrss_gbox4_rad1);
            this.setrss_gbox4.Location = new System.Drawing.Point(184, 192);
            this.setrss_gbox4.Name = "setrss_gbox4";
            this.setrss_gbox4.Size = new System.Drawing.Size(234, 130);
            this.setrss_gbox4.TabIndex = 11;
            this.setrss_gbox4.TabStop = false;
            this.setrss_gbox4.Text = "               ";
            this.setrss_gbox4.AccessibleName = "               ";
            // 
            // setrss_chb_display
            // 
            this.setrss_chb_display.AutoSize = true;
            this.setrss_chb_display.Checked = true;
            this.setrss_chb_display.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setrss_chb_display.Location = new System.Drawing.Point(10, 0);
            this.setrss_chb_display.Name = "setrss_chb_display";
            this.setrss_chb_display.Size = new System.Drawing.Size(113, 19);
            this.setrss_chb_display.TabIndex = 5;
            this.setrss_chb_display.Text = "显示字符(T)";
            this.setrss_chb_display.AccessibleName = "显示字符(T)";
            this.setrss_chb_display.UseVisualStyleBackColor = true;
            // 
            // setrss_gbox4_rad4
            // 
            this.setrss_gbox4_rad4.AutoSize = true;
            this.setrss_gbox4_rad4.Location = new System.Drawing.Point(10, 100);
            this.setrss_gbox4_rad4.Name = "setrss_gbox4_rad4";
            this.setrss_gbox4_rad4.Size = new System.Drawing.Size(82, 19);
            this.setrss_gbox4_rad4.TabIndex = 4;
            this.setrss_gbox4_rad4.Text = "对齐(J)";
            this.setrss_gbox4_rad4.AccessibleName = "对齐(J)";
            this.setrss_gbox4_rad4.UseVisualStyleBackColor = true;
            // 
            // setrss_gbox4_rad3
            // 
            this.setrss_gbox4_rad3.AutoSize = true;
            this.setrss_gbox4_rad3.Location = new System.Drawing.Point(10, 75);
            this.setrss_gbox4_rad3.Name = "setrss_gbox4_rad3";
            this.setrss_gbox4_rad3.Size = new System.Drawing.Size(67, 19);
            this.setrss_gbox4_rad3.TabIndex = 3;
            this.setrss_gbox4_rad3.Text = "右(R)";
            this.setrss_gbox4_rad3.AccessibleName = "右(R)";
            this.setrss_gbox4_rad3.UseVisualStyleBackColor = true;
            // 
            // setrss_gbox4_rad2
            // 
            this.setrss_gbox4_rad2.AutoSize = true;
            this.setrss_gbox4_rad2.Location = new System.Drawing.Point(10, 50);
            this.setrss_gbox4_rad2.Name = "setrss_gbox4_rad2";
            this.setrss_gbox4_rad2.Size = new System.Drawing.Size(82, 19);
            this.setrss_gbox4_rad2.TabIndex = 2;
            this.setrss_gbox4_rad2.Text = "中心(C)";
            this.setrss_gbox4_rad2.AccessibleName = "中心(C)";
            this.setrss_gbox4_rad2.UseVisualStyleBackColor = true;
            // 
            // setrss_gbox4_rad1
            // 
            this.setrss_gbox4_rad1.AutoSize = true;
            this.setrss_gbox4_rad1.Checked = true;
            this.setrss_gbox4_rad1.Location = new System.Drawing.Point(10, 25);
            this.setrss_gbox4_rad1.Name = "setrss_gbox4_rad1";
            this.setrss_gbox4_rad1.Size = new System.Drawing.Size(67, 19);
            this.setrss_gbox4_rad1.TabIndex = 1;
            this.setrss_gbox4_rad1.TabStop = true;
            this.setrss_gbox4_rad1.Text = "左(L)";
            this.setrss_gbox4_rad1.AccessibleName = "左(L)";
            this.setrss_gbox4_rad1.UseVisualStyleBackColor = true;
            // 
            // setrss_gbox3
            // 
            this.setrss_gbox3.Controls.Add(this.setrss_gbox3_rad4);
            this.setrss_gbox3.Controls.Add(this.setrss_gbox3_rad3);
            this.setrss_gbox3.Controls.Add(this.setrss_gbox3_rad2);
            this.setrss_gbox3.Controls.Add(this.setrss_gbox3_rad1);
            this.setrss_gbox3.Location = new System.Drawing.Point(12, 192);
            this.setrss_gbox3.Name = "setrss_gbox3";
            this.setrss_gbox3.Size = new System.Drawing.Size(105, 130);
            this.setrss_gbox3.TabIndex = 10;
            this.setrss_gbox3.TabStop = false;
            this.setrss_gbox3.Text = "宽度";
            this.setrss_gbox3.AccessibleName = "宽度";
            // 
            // setrss_gbox3_rad4
            // 
            this.setrss_gbox3_rad4.AutoSize = true;
            this.setrss_gbox3_rad4.Location = new System.Drawing.Point(10, 100);
            this.setrss_gbox3_rad4.Name = "setrss_gbox3_rad4";
            this.setrss_gbox3_rad4.Size = new System.Drawing.Size(82, 19);
            this.setrss_gbox3_rad4.TabIndex = 3;
            this.setrss_gbox3_rad4.Text = "最小(I)";
            this.setrss_gbox3_rad4.AccessibleName = "最小(I)";
            this.setrss_gbox3_rad4.UseVisualStyleBackColor = true;
            // 
            // setrss_gbox3_rad3
            // 
            this.setrss_gbox3_rad3.AutoSize = true;
            this.setrss_gbox3_rad3.Checked = true;
            this.setrss_gbox3_rad3.Location = new System.Drawing.Point(10, 75);
            this.setrss_gbox3_rad3.Name = "setrss_gbox3_rad3";
            this.setrss_gbox3_rad3.Size = new System.Drawing.Size(67, 19);
            this.setrss_gbox3_rad3.TabIndex = 2;
            this.setrss_gbox3_rad3.TabStop = true;
            this.setrss_gbox3_rad3.Text = "小(S)";
            this.setrss_gbox3_rad3.AccessibleName = "小(S)";
            this.setrss_gbox3_rad3.UseVisualStyleBackColor = true;
            // 
            // setrss_gbox3_rad2
            // 
            this.setrss_gbox3_rad2.AutoSize = true;
            this.setrss_gbox3_rad2.Location = new System.Drawing.Point(10, 50);
            this.setrss_gbox3_rad2.Name = "setrss_gbox3_rad2";
            this.setrss_gbox3_rad2.Size = new System.Drawing.Size(67, 19);
            this.setrss_gbox3_rad2.TabIndex = 1;
            this.setrss_gbox3_rad2.Text = "中(M)";
            this.setrss_gbox3_rad2.AccessibleName = "中(M)";
            this.setrss_gbox3_rad2.UseVisualStyleBackColor = true;
            // 
            // setrss_gbox3_rad1
            // 
            this.setrss_gbox3_rad1.AutoSize = true;
            this.setrss_gbox3_rad1.Location = new System.Drawing.Point(10, 25);
            this.setrss_gbox3_rad1.Name = "setrss_gbox3_rad1";
            this.setrss_gbox3_rad1.Size = new System.Drawing.Size(67, 19);
            this.setrss_gbox3_rad1.TabIndex = 0;
            this.setrss_gbox3_rad1.Text = "大(E)";
            this.setrss_gbox3_rad1.AccessibleName = "大(E)";
            this.setrss_gbox3_rad1.UseVisualStyleBackColor = true;
            // 
            // setrss_chb_margin
            // 
            this.setrss_chb_margin.AutoSize = true;
            this.setrss_chb_margin.Checked = true;
            this.setrss_chb_margin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setrss_chb_margin.Location = new System.Drawing.Point(25, 55);
            this.setrss_chb_margin.Name = "setrss_chb_margin";
            this.setrss_chb_margin.Size = new System.Drawing.Size(113, 19);
            this.setrss_chb_margin.TabIndex = 8;
            this.setrss_chb_margin.Text = "添加页边(G)";
            this.setrss_chb_margin.AccessibleName = "添加页边(G)";
            this.setrss_chb_margin.UseVisualStyleBackColor = true;
            // 
            // setrss_gbox1
            // 
            this.setrss_gbox1.Controls.Add(this.setrss_numupdown_digit);
            this.setrss_gbox1.Controls.Add(this.setrss_chb_auto);
            this.setrss_gbox1.Location = new System.Drawing.Point(12, 116);
            this.setrss_gbox1.Name = "setrss_gbox1";
            this.setrss_gbox1.Size = new System.Drawing.Size(186, 58);
            this.setrss_gbox1.TabIndex = 7;
            this.setrss_gbox1.TabStop = false;
            this.setrss_gbox1.Text = "# 位数(O)";
            this.setrss_gbox1.AccessibleName = "# 位数(O)";
            // 
            // setrss_numupdown_digit
            // 
            this.setrss_numupdown_digit.Location = new System.Drawing.Point(10, 25);
            this.setrss_numupdown_digit.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.setrss_numupdown_digit.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.setrss_numupdown_digit.Name = "setrss_numupdown_digit";
            this.setrss_numupdown_digit.Size = new System.Drawing.Size(80, 25);
            this.setrss_numupdown_digit.TabIndex = 14;
            this.setrss_numupdown_digit.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // setrss_chb_auto
            // 
            this.setrss_chb_auto.AutoSize = true;
            this.setrss_chb_auto.Checked = true;
            this.setrss_chb_auto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setrss_chb_auto.Location = new System.Drawing.Point(111, 26);
            this.setrss_chb_auto.Name = "setrss_chb_auto";
            this.setrss_chb_auto.Size = new System.Drawing.Size(83, 19);
            this.setrss_chb_auto.TabIndex = 0;
            this.setrss_chb_auto.Text = "自动(U)";
            this.setrss_chb_auto.AccessibleName = "自动(U)";
            this.setrss_chb_auto.UseVisualStyleBackColor = true;
            // 
            // setrss_lbl2
            // 
            this.setrss_lbl2.AutoSize = true;
            this.setrss_lbl2.Location = new System.Drawing.Point(45, 12);
            this.setrss_lbl2.Name = "setrss_lbl2";
            this.setrss_lbl2.Size = new System.Drawing.Size(135, 15);
            this.setrss_lbl2.TabIndex = 6;
            this.setrss_lbl2.Text = "GS1 DataBar(RSS)";
            this.setrss_lbl2.AccessibleName = "GS1 DataBar(RSS)";
            // 
            // setrss_lbl1
            // 
            this.setrss_lbl1.AutoSize = true;
            this.setrss_lbl1.Location = new System.Drawing.Point(10, 12);
            this.setrss_lbl1.Name = "setrss_lbl1";
            this.setrss_lbl1.Size = new System.Drawing.Size(45, 15);
            this.setrss_lbl1.TabIndex = 5;
            this.setrss_lbl1.Text = "协议:";
            this.setrss_lbl1.AccessibleName = "协议:";
            
            // 
            // panel_set_ean13
            // 
            this.panel_set_ean13.Controls.Add(this.setean13_chb_char);
            this.panel_set_ean13.Controls.Add(this.setean13_gbox2);
            this.panel_set_ean13.Controls.Add(this.setean13_chb_margin);
            this.panel_set_ean13.Controls.Add(this.setean13_gbox1);
            this.panel_set_ean13.Controls.Add(this.setean13_lbl2);
            this.panel_set_ean13.Controls.Add(this.setean13_lbl1);
            this.panel_set_ean13.Controls.Add(this.setean13_chb_length);
            this.panel_set_ean13.Location = new System.Drawing.Point(0, 0);
            this.panel_set_ean13.Name = "panel_set_ean13";
            this.panel_set_ean13.Size = new System.Drawing.Size(479, 356);
            this.panel_set_ean13.TabIndex = 20;
            // 
            // setean13_chb_char
            // 
            this.setean13_chb_char.AutoSize = true;
            this.setean13_chb_char.Location = new System.Drawing.Point(259, 142);
            this.setean13_chb_char.Name = "setean13_chb_char";
            this.setean13_chb_char.Size = new System.Drawing.Size(113, 19);
            this.setean13_chb_char.TabIndex = 11;
            this.setean13_chb_char.Text = "显示字符(T)";
            this.setean13_chb_char.AccessibleName = "显示字符(T)";
            this.setean13_chb_char.UseVisualStyleBackColor = true;
            // setean13_gbox2
            // 
            this.setean13_gbox2.Controls.Add(this.setean13_gbox2_rad4);
            this.setean13_gbox2.Controls.Add(this.setean13_gbox2_rad3);
            this.setean13_gbox2.Controls.Add(this.setean13_gbox2_rad2);
            this.setean13_gbox2.Controls.Add(this.setean13_gbox2_rad1);
            this.setean13_gbox2.Location = new System.Drawing.Point(12, 145);
            this.setean13_gbox2.Name = "setean13_gbox2";
            this.setean13_gbox2.Size = new System.Drawing.Size(105, 130);
            this.setean13_gbox2.TabIndex = 10;
            this.setean13_gbox2.TabStop = false;
            this.setean13_gbox2.Text = "宽度";
            this.setean13_gbox2.AccessibleName = "宽度";
            // 
            // setean13_gbox2_rad4
            // 
            this.setean13_gbox2_rad4.AutoSize = true;
            this.setean13_gbox2_rad4.Location = new System.Drawing.Point(10, 100);
            this.setean13_gbox2_rad4.Name = "setean13_gbox2_rad4";
            this.setean13_gbox2_rad4.Size = new System.Drawing.Size(82, 19);
            this.setean13_gbox2_rad4.TabIndex = 3;
            this.setean13_gbox2_rad4.Text = "最小(I)";
            this.setean13_gbox2_rad4.AccessibleName = "最小(I)";
            this.setean13_gbox2_rad4.UseVisualStyleBackColor = true;
            // 
            // setean13_gbox2_rad3
            // 
            this.setean13_gbox2_rad3.AutoSize = true;
            this.setean13_gbox2_rad3.Location = new System.Drawing.Point(10, 75);
            this.setean13_gbox2_rad3.Name = "setean13_gbox2_rad3";
            this.setean13_gbox2_rad3.Size = new System.Drawing.Size(67, 19);
            this.setean13_gbox2_rad3.TabIndex = 2;
            this.setean13_gbox2_rad3.Text = "小(S)";
            this.setean13_gbox2_rad3.AccessibleName = "小(S)";
            this.setean13_gbox2_rad3.UseVisualStyleBackColor = true;
            // 
            // setean13_gbox2_rad2
            // 
            this.setean13_gbox2_rad2.AutoSize = true;
            this.setean13_gbox2_rad2.Checked = true;
            this.setean13_gbox2_rad2.Location = new System.Drawing.Point(10, 50);
            this.setean13_gbox2_rad2.Name = "setean13_gbox2_rad2";
            this.setean13_gbox2_rad2.Size = new System.Drawing.Size(67, 19);
            this.setean13_gbox2_rad2.TabIndex = 1;
            this.setean13_gbox2_rad2.TabStop = true;
            this.setean13_gbox2_rad2.Text = "中(M)";
            this.setean13_gbox2_rad2.AccessibleName = "中(M)";
            this.setean13_gbox2_rad2.UseVisualStyleBackColor = true;
            // 
            // setean13_gbox2_rad1
            // 
            this.setean13_gbox2_rad1.AutoSize = true;
            this.setean13_gbox2_rad1.Location = new System.Drawing.Point(10, 25);
            this.setean13_gbox2_rad1.Name = "setean13_gbox2_rad1";
            this.setean13_gbox2_rad1.Size = new System.Drawing.Size(67, 19);
            this.setean13_gbox2_rad1.TabIndex = 0;
            this.setean13_gbox2_rad1.Text = "大(E)";
            this.setean13_gbox2_rad1.AccessibleName = "大(E)";
            this.setean13_gbox2_rad1.UseVisualStyleBackColor = true;
            // 
            // setean13_chb_margin
            // 
            this.setean13_chb_margin.AutoSize = true;
            this.setean13_chb_margin.Checked = true;
            this.setean13_chb_margin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setean13_chb_margin.Location = new System.Drawing.Point(259, 53);
            this.setean13_chb_margin.Name = "setean13_chb_margin";
            this.setean13_chb_margin.Size = new System.Drawing.Size(113, 19);
            this.setean13_chb_margin.TabIndex = 8;
            this.setean13_chb_margin.Text = "添加页边(G)";
            this.setean13_chb_margin.AccessibleName = "添加页边(G)";
            this.setean13_chb_margin.UseVisualStyleBackColor = true;
            // 
            // setean13_gbox1
            // 
            this.setean13_gbox1.Controls.Add(this.setean13_numupdown);
            this.setean13_gbox1.Controls.Add(this.setean13_chb_fill0);
            this.setean13_gbox1.Location = new System.Drawing.Point(12, 38);
            this.setean13_gbox1.Name = "setean13_gbox1";
            this.setean13_gbox1.Size = new System.Drawing.Size(227, 100);
            this.setean13_gbox1.TabIndex = 7;
            this.setean13_gbox1.TabStop = false;
            this.setean13_gbox1.Text = "# 位数(O)";
            this.setean13_gbox1.AccessibleName = "# 位数(O)";
            // 
            // setean13_numupdown
            // 
            this.setean13_numupdown.Location = new System.Drawing.Point(10, 25);
            this.setean13_numupdown.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.setean13_numupdown.Minimum = new decimal(new int[] { 12, 0, 0, 0 });
            this.setean13_numupdown.Name = "setean13_numupdown";
            this.setean13_numupdown.Size = new System.Drawing.Size(70, 25);
            this.setean13_numupdown.TabIndex = 14;
            this.setean13_numupdown.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // setean13_chb_fill0
            // 
            this.setean13_chb_fill0.AutoSize = true;
            this.setean13_chb_fill0.Location = new System.Drawing.Point(10, 66);
            this.setean13_chb_fill0.Name = "setean13_chb_fill0";
            this.setean13_chb_fill0.Size = new System.Drawing.Size(196, 19);
            this.setean13_chb_fill0.TabIndex = 1;
            this.setean13_chb_fill0.Text = "填满\"0\",以完成位数计数";
            this.setean13_chb_fill0.AccessibleName = "填满\"0\",以完成位数计数";
            this.setean13_chb_fill0.UseVisualStyleBackColor = true;
        }
    }
}
