namespace VelnoTix.DialogForms
{
    partial class BarCodeControlCodeForm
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
            this.flowlayoutpanel_controlcode = new System.Windows.Forms.FlowLayoutPanel();
            this.flpanel_btn_nul = new System.Windows.Forms.Button();
            this.flpanel_btn_soh = new System.Windows.Forms.Button();
            this.flpanel_btn_stx = new System.Windows.Forms.Button();
            this.flpanel_btn_etx = new System.Windows.Forms.Button();
            this.flpanel_btn_eot = new System.Windows.Forms.Button();
            this.flpanel_btn_enq = new System.Windows.Forms.Button();
            this.flpanel_btn_ack = new System.Windows.Forms.Button();
            this.flpanel_btn_bel = new System.Windows.Forms.Button();
            this.flpanel_btn_bs = new System.Windows.Forms.Button();
            this.flpanel_btn_ht = new System.Windows.Forms.Button();
            this.flpanel_btn_lf = new System.Windows.Forms.Button();
            this.flpanel_btn_vt = new System.Windows.Forms.Button();
            this.flpanel_btn_ff = new System.Windows.Forms.Button();
            this.flpanel_btn_cr = new System.Windows.Forms.Button();
            this.flpanel_btn_so = new System.Windows.Forms.Button();
            this.flpanel_btn_si = new System.Windows.Forms.Button();
            this.flpanel_btn_dle = new System.Windows.Forms.Button();
            this.flpanel_btn_dc1 = new System.Windows.Forms.Button();
            this.flpanel_btn_dc2 = new System.Windows.Forms.Button();
            this.flpanel_btn_dc3 = new System.Windows.Forms.Button();
            this.flpanel_btn_dc4 = new System.Windows.Forms.Button();
            this.flpanel_btn_nac = new System.Windows.Forms.Button();
            this.flpanel_btn_syn = new System.Windows.Forms.Button();
            this.flpanel_btn_etb = new System.Windows.Forms.Button();
            this.flpanel_btn_can = new System.Windows.Forms.Button();
            this.flpanel_btn_em = new System.Windows.Forms.Button();
            this.flpanel_btn_sub = new System.Windows.Forms.Button();
            this.flpanel_btn_esc = new System.Windows.Forms.Button();
            this.flpanel_btn_fs = new System.Windows.Forms.Button();
            this.flpanel_btn_gs = new System.Windows.Forms.Button();
            this.flpanel_btn_rs = new System.Windows.Forms.Button();
            this.flpanel_btn_us = new System.Windows.Forms.Button();
            this.flpanel_btn_del = new System.Windows.Forms.Button();
            this.flpanel_btn_fnc1 = new System.Windows.Forms.Button();
            this.flpanel_btn_fnc2 = new System.Windows.Forms.Button();
            this.flpanel_btn_fnc3 = new System.Windows.Forms.Button();
            this.flpanel_btn_fnc4 = new System.Windows.Forms.Button();
            this.flpanel_btn_close = new System.Windows.Forms.Button();
            this.flowlayoutpanel_controlcode.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowlayoutpanel_controlcode
            // 
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_nul);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_soh);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_stx);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_etx);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_eot);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_enq);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_ack);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_bel);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_bs);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_ht);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_lf);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_vt);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_ff);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_cr);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_so);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_si);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_dle);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_dc1);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_dc2);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_dc3);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_dc4);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_nac);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_syn);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_etb);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_can);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_em);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_sub);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_esc);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_fs);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_gs);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_rs);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_us);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_del);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_fnc1);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_fnc2);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_fnc3);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_fnc4);
            this.flowlayoutpanel_controlcode.Controls.Add(this.flpanel_btn_close);
            this.flowlayoutpanel_controlcode.Location = new System.Drawing.Point(0, 0);
            this.flowlayoutpanel_controlcode.Margin = new System.Windows.Forms.Padding(0);
            this.flowlayoutpanel_controlcode.Name = "flowlayoutpanel_controlcode";
            this.flowlayoutpanel_controlcode.Padding = new System.Windows.Forms.Padding(2);
            this.flowlayoutpanel_controlcode.Size = new System.Drawing.Size(374, 113);
            this.flowlayoutpanel_controlcode.TabIndex = 2;
            // 
            // flpanel_btn_nul
            // 
            this.flpanel_btn_nul.Location = new System.Drawing.Point(2, 2);
            this.flpanel_btn_nul.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_nul.Name = "flpanel_btn_nul";
            this.flpanel_btn_nul.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_nul.TabIndex = 37;
            this.flpanel_btn_nul.Text = "NUL";
            this.flpanel_btn_nul.AccessibleName = "NUL";
            this.flpanel_btn_nul.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_soh
            // 
            this.flpanel_btn_soh.Location = new System.Drawing.Point(39, 2);
            this.flpanel_btn_soh.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_soh.Name = "flpanel_btn_soh";
            this.flpanel_btn_soh.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_soh.TabIndex = 38;
            this.flpanel_btn_soh.Text = "SOH";
            this.flpanel_btn_soh.AccessibleName = "SOH";
            this.flpanel_btn_soh.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_stx
            // 
            this.flpanel_btn_stx.Location = new System.Drawing.Point(76, 2);
            this.flpanel_btn_stx.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_stx.Name = "flpanel_btn_stx";
            this.flpanel_btn_stx.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_stx.TabIndex = 39;
            this.flpanel_btn_stx.Text = "STX";
            this.flpanel_btn_stx.AccessibleName = "STX";
            this.flpanel_btn_stx.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_etx
            // 
            this.flpanel_btn_etx.Location = new System.Drawing.Point(113, 2);
            this.flpanel_btn_etx.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_etx.Name = "flpanel_btn_etx";
            this.flpanel_btn_etx.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_etx.TabIndex = 40;
            this.flpanel_btn_etx.Text = "ETX";
            this.flpanel_btn_etx.AccessibleName = "ETX";
            this.flpanel_btn_etx.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_eot
            // 
            this.flpanel_btn_eot.Location = new System.Drawing.Point(150, 2);
            this.flpanel_btn_eot.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_eot.Name = "flpanel_btn_eot";
            this.flpanel_btn_eot.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_eot.TabIndex = 41;
            this.flpanel_btn_eot.Text = "EOT";
            this.flpanel_btn_eot.AccessibleName = "EOT";
            this.flpanel_btn_eot.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_enq
            // 
            this.flpanel_btn_enq.Location = new System.Drawing.Point(187, 2);
            this.flpanel_btn_enq.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_enq.Name = "flpanel_btn_enq";
            this.flpanel_btn_enq.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_enq.TabIndex = 42;
            this.flpanel_btn_enq.Text = "ENQ";
            this.flpanel_btn_enq.AccessibleName = "ENQ";
            this.flpanel_btn_enq.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_ack
            // 
            this.flpanel_btn_ack.Location = new System.Drawing.Point(224, 2);
            this.flpanel_btn_ack.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_ack.Name = "flpanel_btn_ack";
            this.flpanel_btn_ack.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_ack.TabIndex = 43;
            this.flpanel_btn_ack.Text = "ACK";
            this.flpanel_btn_ack.AccessibleName = "ACK";
            this.flpanel_btn_ack.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_bel
            // 
            this.flpanel_btn_bel.Location = new System.Drawing.Point(261, 2);
            this.flpanel_btn_bel.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_bel.Name = "flpanel_btn_bel";
            this.flpanel_btn_bel.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_bel.TabIndex = 44;
            this.flpanel_btn_bel.Text = "BEL";
            this.flpanel_btn_bel.AccessibleName = "BEL";
            this.flpanel_btn_bel.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_bs
            // 
            this.flpanel_btn_bs.Location = new System.Drawing.Point(298, 2);
            this.flpanel_btn_bs.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_bs.Name = "flpanel_btn_bs";
            this.flpanel_btn_bs.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_bs.TabIndex = 45;
            this.flpanel_btn_bs.Text = "BS";
            this.flpanel_btn_bs.AccessibleName = "BS";
            this.flpanel_btn_bs.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_ht
            // 
            this.flpanel_btn_ht.Location = new System.Drawing.Point(335, 2);
            this.flpanel_btn_ht.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_ht.Name = "flpanel_btn_ht";
            this.flpanel_btn_ht.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_ht.TabIndex = 46;
            this.flpanel_btn_ht.Text = "HT";
            this.flpanel_btn_ht.AccessibleName = "HT";
            this.flpanel_btn_ht.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_lf
            // 
            this.flpanel_btn_lf.Location = new System.Drawing.Point(2, 27);
            this.flpanel_btn_lf.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_lf.Name = "flpanel_btn_lf";
            this.flpanel_btn_lf.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_lf.TabIndex = 47;
            this.flpanel_btn_lf.Text = "LF";
            this.flpanel_btn_lf.AccessibleName = "LF";
            this.flpanel_btn_lf.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_vt
            // 
            this.flpanel_btn_vt.Location = new System.Drawing.Point(39, 27);
            this.flpanel_btn_vt.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_vt.Name = "flpanel_btn_vt";
            this.flpanel_btn_vt.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_vt.TabIndex = 48;
            this.flpanel_btn_vt.Text = "VT";
            this.flpanel_btn_vt.AccessibleName = "VT";
            this.flpanel_btn_vt.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_ff
            // 
            this.flpanel_btn_ff.Location = new System.Drawing.Point(76, 27);
            this.flpanel_btn_ff.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_ff.Name = "flpanel_btn_ff";
            this.flpanel_btn_ff.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_ff.TabIndex = 49;
            this.flpanel_btn_ff.Text = "FF";
            this.flpanel_btn_ff.AccessibleName = "FF";
            this.flpanel_btn_ff.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_cr
            // 
            this.flpanel_btn_cr.Location = new System.Drawing.Point(113, 27);
            this.flpanel_btn_cr.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_cr.Name = "flpanel_btn_cr";
            this.flpanel_btn_cr.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_cr.TabIndex = 50;
            this.flpanel_btn_cr.Text = "CR";
            this.flpanel_btn_cr.AccessibleName = "CR";
            this.flpanel_btn_cr.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_so
            // 
            this.flpanel_btn_so.Location = new System.Drawing.Point(150, 27);
            this.flpanel_btn_so.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_so.Name = "flpanel_btn_so";
            this.flpanel_btn_so.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_so.TabIndex = 51;
            this.flpanel_btn_so.Text = "SO";
            this.flpanel_btn_so.AccessibleName = "SO";
            this.flpanel_btn_so.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_si
            // 
            this.flpanel_btn_si.Location = new System.Drawing.Point(187, 27);
            this.flpanel_btn_si.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_si.Name = "flpanel_btn_si";
            this.flpanel_btn_si.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_si.TabIndex = 52;
            this.flpanel_btn_si.Text = "SI";
            this.flpanel_btn_si.AccessibleName = "SI";
            this.flpanel_btn_si.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_dle
            // 
            this.flpanel_btn_dle.Location = new System.Drawing.Point(224, 27);
            this.flpanel_btn_dle.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_dle.Name = "flpanel_btn_dle";
            this.flpanel_btn_dle.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_dle.TabIndex = 53;
            this.flpanel_btn_dle.Text = "DLE";
            this.flpanel_btn_dle.AccessibleName = "DLE";
            this.flpanel_btn_dle.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_dc1
            // 
            this.flpanel_btn_dc1.Location = new System.Drawing.Point(261, 27);
            this.flpanel_btn_dc1.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_dc1.Name = "flpanel_btn_dc1";
            this.flpanel_btn_dc1.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_dc1.TabIndex = 54;
            this.flpanel_btn_dc1.Text = "DC1";
            this.flpanel_btn_dc1.AccessibleName = "DC1";
            this.flpanel_btn_dc1.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_dc2
            // 
            this.flpanel_btn_dc2.Location = new System.Drawing.Point(298, 27);
            this.flpanel_btn_dc2.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_dc2.Name = "flpanel_btn_dc2";
            this.flpanel_btn_dc2.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_dc2.TabIndex = 55;
            this.flpanel_btn_dc2.Text = "DC2";
            this.flpanel_btn_dc2.AccessibleName = "DC2";
            this.flpanel_btn_dc2.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_dc3
            // 
            this.flpanel_btn_dc3.Location = new System.Drawing.Point(335, 27);
            this.flpanel_btn_dc3.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_dc3.Name = "flpanel_btn_dc3";
            this.flpanel_btn_dc3.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_dc3.TabIndex = 56;
            this.flpanel_btn_dc3.Text = "DC3";
            this.flpanel_btn_dc3.AccessibleName = "DC3";
            this.flpanel_btn_dc3.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_dc4
            // 
            this.flpanel_btn_dc4.Location = new System.Drawing.Point(2, 52);
            this.flpanel_btn_dc4.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_dc4.Name = "flpanel_btn_dc4";
            this.flpanel_btn_dc4.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_dc4.TabIndex = 57;
            this.flpanel_btn_dc4.Text = "DC4";
            this.flpanel_btn_dc4.AccessibleName = "DC4";
            this.flpanel_btn_dc4.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_nac
            // 
            this.flpanel_btn_nac.Location = new System.Drawing.Point(39, 52);
            this.flpanel_btn_nac.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_nac.Name = "flpanel_btn_nac";
            this.flpanel_btn_nac.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_nac.TabIndex = 58;
            this.flpanel_btn_nac.Text = "NAC";
            this.flpanel_btn_nac.AccessibleName = "NAC";
            this.flpanel_btn_nac.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_syn
            // 
            this.flpanel_btn_syn.Location = new System.Drawing.Point(76, 52);
            this.flpanel_btn_syn.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_syn.Name = "flpanel_btn_syn";
            this.flpanel_btn_syn.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_syn.TabIndex = 59;
            this.flpanel_btn_syn.Text = "SYN";
            this.flpanel_btn_syn.AccessibleName = "SYN";
            this.flpanel_btn_syn.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_etb
            // 
            this.flpanel_btn_etb.Location = new System.Drawing.Point(113, 52);
            this.flpanel_btn_etb.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_etb.Name = "flpanel_btn_etb";
            this.flpanel_btn_etb.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_etb.TabIndex = 60;
            this.flpanel_btn_etb.Text = "ETB";
            this.flpanel_btn_etb.AccessibleName = "ETB";
            this.flpanel_btn_etb.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_can
            // 
            this.flpanel_btn_can.Location = new System.Drawing.Point(150, 52);
            this.flpanel_btn_can.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_can.Name = "flpanel_btn_can";
            this.flpanel_btn_can.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_can.TabIndex = 61;
            this.flpanel_btn_can.Text = "CAN";
            this.flpanel_btn_can.AccessibleName = "CAN";
            this.flpanel_btn_can.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_em
            // 
            this.flpanel_btn_em.Location = new System.Drawing.Point(187, 52);
            this.flpanel_btn_em.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_em.Name = "flpanel_btn_em";
            this.flpanel_btn_em.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_em.TabIndex = 62;
            this.flpanel_btn_em.Text = "EM";
            this.flpanel_btn_em.AccessibleName = "EM";
            this.flpanel_btn_em.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_sub
            // 
            this.flpanel_btn_sub.Location = new System.Drawing.Point(224, 52);
            this.flpanel_btn_sub.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_sub.Name = "flpanel_btn_sub";
            this.flpanel_btn_sub.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_sub.TabIndex = 63;
            this.flpanel_btn_sub.Text = "SUB";
            this.flpanel_btn_sub.AccessibleName = "SUB";
            this.flpanel_btn_sub.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_esc
            // 
            this.flpanel_btn_esc.Location = new System.Drawing.Point(261, 52);
            this.flpanel_btn_esc.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_esc.Name = "flpanel_btn_esc";
            this.flpanel_btn_esc.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_esc.TabIndex = 64;
            this.flpanel_btn_esc.Text = "ESC";
            this.flpanel_btn_esc.AccessibleName = "ESC";
            this.flpanel_btn_esc.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_fs
            // 
            this.flpanel_btn_fs.Location = new System.Drawing.Point(298, 52);
            this.flpanel_btn_fs.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_fs.Name = "flpanel_btn_fs";
            this.flpanel_btn_fs.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_fs.TabIndex = 65;
            this.flpanel_btn_fs.Text = "FS";
            this.flpanel_btn_fs.AccessibleName = "FS";
            this.flpanel_btn_fs.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_gs
            // 
            this.flpanel_btn_gs.Location = new System.Drawing.Point(335, 52);
            this.flpanel_btn_gs.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_gs.Name = "flpanel_btn_gs";
            this.flpanel_btn_gs.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_gs.TabIndex = 66;
            this.flpanel_btn_gs.Text = "GS";
            this.flpanel_btn_gs.AccessibleName = "GS";
            this.flpanel_btn_gs.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_rs
            // 
            this.flpanel_btn_rs.Location = new System.Drawing.Point(2, 77);
            this.flpanel_btn_rs.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_rs.Name = "flpanel_btn_rs";
            this.flpanel_btn_rs.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_rs.TabIndex = 67;
            this.flpanel_btn_rs.Text = "RS";
            this.flpanel_btn_rs.AccessibleName = "RS";
            this.flpanel_btn_rs.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_us
            // 
            this.flpanel_btn_us.Location = new System.Drawing.Point(39, 77);
            this.flpanel_btn_us.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_us.Name = "flpanel_btn_us";
            this.flpanel_btn_us.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_us.TabIndex = 68;
            this.flpanel_btn_us.Text = "US";
            this.flpanel_btn_us.AccessibleName = "US";
            this.flpanel_btn_us.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_del
            // 
            this.flpanel_btn_del.Location = new System.Drawing.Point(76, 77);
            this.flpanel_btn_del.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_del.Name = "flpanel_btn_del";
            this.flpanel_btn_del.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_del.TabIndex = 69;
            this.flpanel_btn_del.Text = "DEL";
            this.flpanel_btn_del.AccessibleName = "DEL";
            this.flpanel_btn_del.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_fnc1
            // 
            this.flpanel_btn_fnc1.Location = new System.Drawing.Point(113, 77);
            this.flpanel_btn_fnc1.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_fnc1.Name = "flpanel_btn_fnc1";
            this.flpanel_btn_fnc1.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_fnc1.TabIndex = 70;
            this.flpanel_btn_fnc1.Text = "FNC1";
            this.flpanel_btn_fnc1.AccessibleName = "FNC1";
            this.flpanel_btn_fnc1.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_fnc2
            // 
            this.flpanel_btn_fnc2.Location = new System.Drawing.Point(150, 77);
            this.flpanel_btn_fnc2.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_fnc2.Name = "flpanel_btn_fnc2";
            this.flpanel_btn_fnc2.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_fnc2.TabIndex = 71;
            this.flpanel_btn_fnc2.Text = "FNC2";
            this.flpanel_btn_fnc2.AccessibleName = "FNC2";
            this.flpanel_btn_fnc2.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_fnc3
            // 
            this.flpanel_btn_fnc3.Location = new System.Drawing.Point(187, 77);
            this.flpanel_btn_fnc3.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_fnc3.Name = "flpanel_btn_fnc3";
            this.flpanel_btn_fnc3.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_fnc3.TabIndex = 72;
            this.flpanel_btn_fnc3.Text = "FNC3";
            this.flpanel_btn_fnc3.AccessibleName = "FNC3";
            this.flpanel_btn_fnc3.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_fnc4
            // 
            this.flpanel_btn_fnc4.Location = new System.Drawing.Point(224, 77);
            this.flpanel_btn_fnc4.Margin = new System.Windows.Forms.Padding(0);
            this.flpanel_btn_fnc4.Name = "flpanel_btn_fnc4";
            this.flpanel_btn_fnc4.Size = new System.Drawing.Size(37, 25);
            this.flpanel_btn_fnc4.TabIndex = 73;
            this.flpanel_btn_fnc4.Text = "FNC4";
            this.flpanel_btn_fnc4.AccessibleName = "FNC4";
            this.flpanel_btn_fnc4.UseVisualStyleBackColor = true;
            // 
            // flpanel_btn_close
            // 
            this.flpanel_btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.flpanel_btn_close.Location = new System.Drawing.Point(281, 77);
            this.flpanel_btn_close.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.flpanel_btn_close.Name = "flpanel_btn_close";
            this.flpanel_btn_close.Size = new System.Drawing.Size(68, 25);
            this.flpanel_btn_close.TabIndex = 74;
            this.flpanel_btn_close.Text = "关闭(C)";
            this.flpanel_btn_close.AccessibleName = "关闭(C)";
            this.flpanel_btn_close.UseVisualStyleBackColor = true;
            // 
            // BarCodeControlCodeForm
            // 
            this.AccessibleName = "控制码";
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.flpanel_btn_close;
            this.ClientSize = new System.Drawing.Size(374, 109);
            this.Controls.Add(this.flowlayoutpanel_controlcode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarCodeControlCodeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "控制码";
            this.Load += new System.EventHandler(this.BarCodeControlCodeForm_Load);
            this.flowlayoutpanel_controlcode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowlayoutpanel_controlcode;
        private System.Windows.Forms.Button flpanel_btn_fnc4;
        private System.Windows.Forms.Button flpanel_btn_fnc3;
        private System.Windows.Forms.Button flpanel_btn_fnc2;
        private System.Windows.Forms.Button flpanel_btn_fnc1;
        private System.Windows.Forms.Button flpanel_btn_del;
        private System.Windows.Forms.Button flpanel_btn_us;
        private System.Windows.Forms.Button flpanel_btn_rs;
        private System.Windows.Forms.Button flpanel_btn_gs;
        private System.Windows.Forms.Button flpanel_btn_fs;
        private System.Windows.Forms.Button flpanel_btn_esc;
        private System.Windows.Forms.Button flpanel_btn_sub;
        private System.Windows.Forms.Button flpanel_btn_em;
        private System.Windows.Forms.Button flpanel_btn_can;
        private System.Windows.Forms.Button flpanel_btn_etb;
        private System.Windows.Forms.Button flpanel_btn_syn;
        private System.Windows.Forms.Button flpanel_btn_nac;
        private System.Windows.Forms.Button flpanel_btn_dc4;
        private System.Windows.Forms.Button flpanel_btn_dc3;
        private System.Windows.Forms.Button flpanel_btn_dc2;
        private System.Windows.Forms.Button flpanel_btn_dc1;
        private System.Windows.Forms.Button flpanel_btn_dle;
        private System.Windows.Forms.Button flpanel_btn_si;
        private System.Windows.Forms.Button flpanel_btn_so;
        private System.Windows.Forms.Button flpanel_btn_cr;
        private System.Windows.Forms.Button flpanel_btn_ff;
        private System.Windows.Forms.Button flpanel_btn_vt;
        private System.Windows.Forms.Button flpanel_btn_lf;
        private System.Windows.Forms.Button flpanel_btn_ht;
        private System.Windows.Forms.Button flpanel_btn_bs;
        private System.Windows.Forms.Button flpanel_btn_bel;
        private System.Windows.Forms.Button flpanel_btn_ack;
        private System.Windows.Forms.Button flpanel_btn_enq;
        private System.Windows.Forms.Button flpanel_btn_eot;
        private System.Windows.Forms.Button flpanel_btn_etx;
        private System.Windows.Forms.Button flpanel_btn_stx;
        private System.Windows.Forms.Button flpanel_btn_soh;
        private System.Windows.Forms.Button flpanel_btn_nul;
        private System.Windows.Forms.Button flpanel_btn_close;
    }
}
