namespace VelnoTix.DialogForms
{
    partial class BarCodeForm
    {
		#region Windows 窗体设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.tabControl_Barcode = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.input_panelcode = new System.Windows.Forms.Panel();
            this.input_lbl_code = new System.Windows.Forms.Label();
            this.input_lbl5 = new System.Windows.Forms.Label();
            this.input_btn_code = new System.Windows.Forms.Button();
            this.input_lbl1 = new System.Windows.Forms.Label();
            this.input_txt_data = new System.Windows.Forms.TextBox();
            this.input_lbl_agreement = new System.Windows.Forms.Label();
            this.input_lbl3 = new System.Windows.Forms.Label();
            this.input_lbl2 = new System.Windows.Forms.Label();
            this.input_btn_seq = new System.Windows.Forms.Button();
            this.input_lbl_bit = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel_preview = new System.Windows.Forms.Panel();
            this.listbox_agreement = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel_set_itf = new System.Windows.Forms.Panel();
            this.setitf_chb_protect = new System.Windows.Forms.CheckBox();
            this.setitf_gbox3 = new System.Windows.Forms.GroupBox();
            this.setitf_gbox3_rad3 = new System.Windows.Forms.RadioButton();
            this.setitf_gbox3_rad2 = new System.Windows.Forms.RadioButton();
            this.setitf_gbox3_rad1 = new System.Windows.Forms.RadioButton();
            this.setitf_chb_bit = new System.Windows.Forms.CheckBox();
            this.setitf_gbox4 = new System.Windows.Forms.GroupBox();
            this.setitf_gbox4_rad4 = new System.Windows.Forms.RadioButton();
            this.setitf_gbox4_rad3 = new System.Windows.Forms.RadioButton();
            this.setitf_gbox4_rad2 = new System.Windows.Forms.RadioButton();
            this.setitf_gbox4_rad1 = new System.Windows.Forms.RadioButton();
            this.setitf_chb_display = new System.Windows.Forms.CheckBox();
            this.setitf_gbox2 = new System.Windows.Forms.GroupBox();
            this.setitf_gbox2_rad4 = new System.Windows.Forms.RadioButton();
            this.setitf_gbox2_rad3 = new System.Windows.Forms.RadioButton();
            this.setitf_gbox2_rad2 = new System.Windows.Forms.RadioButton();
            this.setitf_gbox2_rad1 = new System.Windows.Forms.RadioButton();
            this.setitf_chb_margin = new System.Windows.Forms.CheckBox();
            this.setitf_gbox1 = new System.Windows.Forms.GroupBox();
            this.setitf_numupdown = new System.Windows.Forms.NumericUpDown();
            this.setitf_chb_fill0 = new System.Windows.Forms.CheckBox();
            this.setitf_chb_auto = new System.Windows.Forms.CheckBox();
            this.setitf_lbl2 = new System.Windows.Forms.Label();
            this.setitf_lbl1 = new System.Windows.Forms.Label();
            this.panel_set_codabar = new System.Windows.Forms.Panel();
            this.setcodabar_gbox3 = new System.Windows.Forms.GroupBox();
            this.setcodabar_gbox3_rad3 = new System.Windows.Forms.RadioButton();
            this.setcodabar_gbox3_rad2 = new System.Windows.Forms.RadioButton();
            this.setcodabar_gbox3_rad1 = new System.Windows.Forms.RadioButton();
            this.setcodabar_chb_bit = new System.Windows.Forms.CheckBox();
            this.setcodabar_gbox4 = new System.Windows.Forms.GroupBox();
            this.setcodabar_gbox4_rad4 = new System.Windows.Forms.RadioButton();
            this.setcodabar_gbox4_rad3 = new System.Windows.Forms.RadioButton();
            this.setcodabar_gbox4_rad2 = new System.Windows.Forms.RadioButton();
            this.setcodabar_gbox4_rad1 = new System.Windows.Forms.RadioButton();
            this.setcodabar_chb_display = new System.Windows.Forms.CheckBox();
            this.setcodabar_gbox2 = new System.Windows.Forms.GroupBox();
            this.setcodabar_gbox2_rad4 = new System.Windows.Forms.RadioButton();
            this.setcodabar_gbox2_rad3 = new System.Windows.Forms.RadioButton();
            this.setcodabar_gbox2_rad2 = new System.Windows.Forms.RadioButton();
            this.setcodabar_gbox2_rad1 = new System.Windows.Forms.RadioButton();
            this.setcodabar_chb_margin = new System.Windows.Forms.CheckBox();
            this.setcodabar_gbox1 = new System.Windows.Forms.GroupBox();
            this.setcodabar_numupdown = new System.Windows.Forms.NumericUpDown();
            this.setcodabar_chb_fill0 = new System.Windows.Forms.CheckBox();
            this.setcodabar_chb_auto = new System.Windows.Forms.CheckBox();
            this.setcodabar_lbl2 = new System.Windows.Forms.Label();
            this.setcodabar_lbl1 = new System.Windows.Forms.Label();
            this.panel_set_code128 = new System.Windows.Forms.Panel();
            this.set128_gbox3 = new System.Windows.Forms.GroupBox();
            this.set128_gbox3_rad4 = new System.Windows.Forms.RadioButton();
            this.set128_gbox3_rad3 = new System.Windows.Forms.RadioButton();
            this.set128_gbox3_rad2 = new System.Windows.Forms.RadioButton();
            this.set128_gbox3_rad1 = new System.Windows.Forms.RadioButton();
            this.set128_chb_display = new System.Windows.Forms.CheckBox();
            this.set128_gbox2 = new System.Windows.Forms.GroupBox();
            this.set128_gbox2_rad4 = new System.Windows.Forms.RadioButton();
            this.set128_gbox2_rad3 = new System.Windows.Forms.RadioButton();
            this.set128_gbox2_rad2 = new System.Windows.Forms.RadioButton();
            this.set128_gbox2_rad1 = new System.Windows.Forms.RadioButton();
            this.set128_chb_margin = new System.Windows.Forms.CheckBox();
            this.set128_gbox1 = new System.Windows.Forms.GroupBox();
            this.set128_numupdown = new System.Windows.Forms.NumericUpDown();
            this.set128_chb_fill0 = new System.Windows.Forms.CheckBox();
            this.set128_chb_auto = new System.Windows.Forms.CheckBox();
            this.set128_lbl2 = new System.Windows.Forms.Label();
            this.set128_lbl1 = new System.Windows.Forms.Label();
            this.panel_set_code39 = new System.Windows.Forms.Panel();
            this.set39_gbox4 = new System.Windows.Forms.GroupBox();
            this.set39_gbox4_rad4 = new System.Windows.Forms.RadioButton();
            this.set39_gbox4_rad3 = new System.Windows.Forms.RadioButton();
            this.set39_gbox4_rad2 = new System.Windows.Forms.RadioButton();
            this.set39_gbox4_rad1 = new System.Windows.Forms.RadioButton();
            this.set39_chb_display = new System.Windows.Forms.CheckBox();
            this.set39_gbox3 = new System.Windows.Forms.GroupBox();
            this.set39_gbox3_rad3 = new System.Windows.Forms.RadioButton();
            this.set39_gbox3_rad2 = new System.Windows.Forms.RadioButton();
            this.set39_gbox3_rad1 = new System.Windows.Forms.RadioButton();
            this.set39_gbox2 = new System.Windows.Forms.GroupBox();
            this.set39_gbox2_rad4 = new System.Windows.Forms.RadioButton();
            this.set39_gbox2_rad3 = new System.Windows.Forms.RadioButton();
            this.set39_gbox2_rad2 = new System.Windows.Forms.RadioButton();
            this.set39_gbox2_rad1 = new System.Windows.Forms.RadioButton();
            this.set39_chb_margin = new System.Windows.Forms.CheckBox();
            this.set39_gbox1 = new System.Windows.Forms.GroupBox();
            this.set39_numupdown = new System.Windows.Forms.NumericUpDown();
            this.set39_chb_fill0 = new System.Windows.Forms.CheckBox();
            this.set39_chb_auto = new System.Windows.Forms.CheckBox();
            this.set39_lbl2 = new System.Windows.Forms.Label();
            this.set39_lbl1 = new System.Windows.Forms.Label();
            this.set39_chb_bit = new System.Windows.Forms.CheckBox();
            this.panel_set_maxicode = new System.Windows.Forms.Panel();
            this.setmaxicode_cmbbox_model = new System.Windows.Forms.ComboBox();
            this.setmaxicode_lbl3 = new System.Windows.Forms.Label();
            this.setmaxicode_gbox1 = new System.Windows.Forms.GroupBox();
            this.setmaxicode_gbox1_chb_conn = new System.Windows.Forms.CheckBox();
            this.setmaxicode_lbl5 = new System.Windows.Forms.Label();
            this.setmaxicode_numupdown_space = new System.Windows.Forms.NumericUpDown();
            this.setmaxicode_lbl4 = new System.Windows.Forms.Label();
            this.setmaxicode_numupdown_local = new System.Windows.Forms.NumericUpDown();
            this.setmaxicode_gbox1_chb_affix = new System.Windows.Forms.CheckBox();
            this.setmaxicode_lbl2 = new System.Windows.Forms.Label();
            this.setmaxicode_lbl1 = new System.Windows.Forms.Label();
            this.panel_set_pdf417 = new System.Windows.Forms.Panel();
            this.setpdf417_gbox2 = new System.Windows.Forms.GroupBox();
            this.setpdf417_chb_row = new System.Windows.Forms.CheckBox();
            this.setpdf417_numupdown_row = new System.Windows.Forms.NumericUpDown();
            this.setpdf417_gbox1 = new System.Windows.Forms.GroupBox();
            this.setpdf417_chb_col = new System.Windows.Forms.CheckBox();
            this.setpdf417_numupdown_col = new System.Windows.Forms.NumericUpDown();
            this.setpdf417_cmbbox_level = new System.Windows.Forms.ComboBox();
            this.setpdf417_lbl4 = new System.Windows.Forms.Label();
            this.setpdf417_cmbbox_model = new System.Windows.Forms.ComboBox();
            this.setpdf417_lbl3 = new System.Windows.Forms.Label();
            this.setpdf417_gbox4 = new System.Windows.Forms.GroupBox();
            this.setpdf417_gbox4_chb_conn = new System.Windows.Forms.CheckBox();
            this.setpdf417_lbl6 = new System.Windows.Forms.Label();
            this.setpdf417_numupdown_space = new System.Windows.Forms.NumericUpDown();
            this.setpdf417_lbl5 = new System.Windows.Forms.Label();
            this.setpdf417_numupdown_local = new System.Windows.Forms.NumericUpDown();
            this.setpdf417_gbox4_chb_affix = new System.Windows.Forms.CheckBox();
            this.setpdf417_gbox3 = new System.Windows.Forms.GroupBox();
            this.setpdf417_gbox3_rad4 = new System.Windows.Forms.RadioButton();
            this.setpdf417_gbox3_rad3 = new System.Windows.Forms.RadioButton();
            this.setpdf417_gbox3_rad2 = new System.Windows.Forms.RadioButton();
            this.setpdf417_gbox3_rad1 = new System.Windows.Forms.RadioButton();
            this.setpdf417_lbl2 = new System.Windows.Forms.Label();
            this.setpdf417_lbl1 = new System.Windows.Forms.Label();
            this.panel_set_aztec = new System.Windows.Forms.Panel();
            this.setaztec_domainupdown_level = new System.Windows.Forms.DomainUpDown();
            this.setaztec_lbl6 = new System.Windows.Forms.Label();
            this.setaztec_cmbbox_size = new System.Windows.Forms.ComboBox();
            this.setaztec_lbl4 = new System.Windows.Forms.Label();
            this.setaztec_lbl5 = new System.Windows.Forms.Label();
            this.setaztec_cmbbox_model = new System.Windows.Forms.ComboBox();
            this.setaztec_lbl3 = new System.Windows.Forms.Label();
            this.setaztec_gbox1 = new System.Windows.Forms.GroupBox();
            this.setaztec_chb_change = new System.Windows.Forms.CheckBox();
            this.setaztec_chb_auto = new System.Windows.Forms.CheckBox();
            this.setaztec_numupdown_digit = new System.Windows.Forms.NumericUpDown();
            this.setaztec_gbox3 = new System.Windows.Forms.GroupBox();
            this.setaztec_gbox3_txt = new System.Windows.Forms.TextBox();
            this.setaztec_lbl10 = new System.Windows.Forms.Label();
            this.setaztec_gbox3chb_conn = new System.Windows.Forms.CheckBox();
            this.setaztec_lbl9 = new System.Windows.Forms.Label();
            this.setaztec_numupdown_space = new System.Windows.Forms.NumericUpDown();
            this.setaztec_gbox3chb_auto = new System.Windows.Forms.CheckBox();
            this.setaztec_lbl8 = new System.Windows.Forms.Label();
            this.setaztec_numupdown_local = new System.Windows.Forms.NumericUpDown();
            this.setaztec_gbox3_rad_affix = new System.Windows.Forms.CheckBox();
            this.setaztec_gbox2 = new System.Windows.Forms.GroupBox();
            this.setaztec_gbox2_txt = new System.Windows.Forms.TextBox();
            this.setaztec_gbox2_rad6 = new System.Windows.Forms.CheckBox();
            this.setaztec_gbox2_rad5 = new System.Windows.Forms.CheckBox();
            this.setaztec_gbox2_rad4 = new System.Windows.Forms.CheckBox();
            this.setaztec_gbox2_rad3 = new System.Windows.Forms.CheckBox();
            this.setaztec_gbox2_rad2 = new System.Windows.Forms.CheckBox();
            this.setaztec_gbox2_rad1 = new System.Windows.Forms.CheckBox();
            this.setaztec_gbox2_rad_move = new System.Windows.Forms.CheckBox();
            this.setaztec_lbl2 = new System.Windows.Forms.Label();
            this.setaztec_lbl1 = new System.Windows.Forms.Label();
            this.panel_set_matrix = new System.Windows.Forms.Panel();
            this.setmatrix_chb_agreement = new System.Windows.Forms.CheckBox();
            this.setmatrix_cmbbox_macro = new System.Windows.Forms.ComboBox();
            this.setmatrix_lbl6 = new System.Windows.Forms.Label();
            this.setmatrix_cmbbox_size = new System.Windows.Forms.ComboBox();
            this.setmatrix_lbl4 = new System.Windows.Forms.Label();
            this.setmatrix_lbl5 = new System.Windows.Forms.Label();
            this.setmatrix_cmbbox_model = new System.Windows.Forms.ComboBox();
            this.setmatrix_lbl3 = new System.Windows.Forms.Label();
            this.setmatrix_gbox2 = new System.Windows.Forms.GroupBox();
            this.setmatrix_gbox2chb_conn = new System.Windows.Forms.CheckBox();
            this.setmatrix_lbl9 = new System.Windows.Forms.Label();
            this.setmatrix_numupdown_space = new System.Windows.Forms.NumericUpDown();
            this.setmatrix_gbox2chb_auto = new System.Windows.Forms.CheckBox();
            this.setmatrix_lbl8 = new System.Windows.Forms.Label();
            this.setmatrix_numupdown_local = new System.Windows.Forms.NumericUpDown();
            this.setmatrix_gbox2_rad_affix = new System.Windows.Forms.CheckBox();
            this.setmatrix_gbox1 = new System.Windows.Forms.GroupBox();
            this.setmatrix_gbox1_txt = new System.Windows.Forms.TextBox();
            this.setmatrix_gbox1_rad6 = new System.Windows.Forms.CheckBox();
            this.setmatrix_gbox1_rad5 = new System.Windows.Forms.CheckBox();
            this.setmatrix_gbox1_rad4 = new System.Windows.Forms.CheckBox();
            this.setmatrix_gbox1_rad3 = new System.Windows.Forms.CheckBox();
            this.setmatrix_gbox1_rad2 = new System.Windows.Forms.CheckBox();
            this.setmatrix_gbox1_rad1 = new System.Windows.Forms.CheckBox();
            this.setmatrix_gbox1_rad_move = new System.Windows.Forms.CheckBox();
            this.setmatrix_lbl2 = new System.Windows.Forms.Label();
            this.setmatrix_lbl1 = new System.Windows.Forms.Label();
            this.panel_set_qrcode = new System.Windows.Forms.Panel();
            this.setqrcode_cmbbox_mbcs = new System.Windows.Forms.ComboBox();
            this.setqrcode_lbl7 = new System.Windows.Forms.Label();
            this.setqrcode_cmbbox_level = new System.Windows.Forms.ComboBox();
            this.setqrcode_lbl6 = new System.Windows.Forms.Label();
            this.setqrcode_cmbbox_size = new System.Windows.Forms.ComboBox();
            this.setqrcode_lbl4 = new System.Windows.Forms.Label();
            this.setqrcode_lbl5 = new System.Windows.Forms.Label();
            this.setqrcode_cmbbox_model = new System.Windows.Forms.ComboBox();
            this.setqrcode_lbl3 = new System.Windows.Forms.Label();
            this.setqrcode_gbox1 = new System.Windows.Forms.GroupBox();
            this.setqrcode_chb_change = new System.Windows.Forms.CheckBox();
            this.setqrcode_chb_auto = new System.Windows.Forms.CheckBox();
            this.setqrcode_numupdown_digit = new System.Windows.Forms.NumericUpDown();
            this.setqrcode_gbox3 = new System.Windows.Forms.GroupBox();
            this.setqrcode_gbox3chb_conn = new System.Windows.Forms.CheckBox();
            this.setqrcode_lbl9 = new System.Windows.Forms.Label();
            this.setqrcode_numupdown_space = new System.Windows.Forms.NumericUpDown();
            this.setqrcode_gbox3chb_auto = new System.Windows.Forms.CheckBox();
            this.setqrcode_lbl8 = new System.Windows.Forms.Label();
            this.setqrcode_numupdown_local = new System.Windows.Forms.NumericUpDown();
            this.setqrcode_gbox2_rad_affix = new System.Windows.Forms.CheckBox();
            this.setqrcode_gbox2 = new System.Windows.Forms.GroupBox();
            this.setqrcode_gbox2_txt = new System.Windows.Forms.TextBox();
            this.setqrcode_gbox2_rad6 = new System.Windows.Forms.CheckBox();
            this.setqrcode_gbox2_rad5 = new System.Windows.Forms.CheckBox();
            this.setqrcode_gbox2_rad4 = new System.Windows.Forms.CheckBox();
            this.setqrcode_gbox2_rad3 = new System.Windows.Forms.CheckBox();
            this.setqrcode_gbox2_rad2 = new System.Windows.Forms.CheckBox();
            this.setqrcode_gbox2_rad1 = new System.Windows.Forms.CheckBox();
            this.setqrcode_gbox2_rad_move = new System.Windows.Forms.CheckBox();
            this.setqrcode_lbl2 = new System.Windows.Forms.Label();
            this.setqrcode_lbl1 = new System.Windows.Forms.Label();
            this.panel_set_rss = new System.Windows.Forms.Panel();
            this.setrss_lbl4 = new System.Windows.Forms.Label();
            this.setrss_cmbbox_model = new System.Windows.Forms.ComboBox();
            this.setrss_lbl3 = new System.Windows.Forms.Label();
            this.setrss_gbox2 = new System.Windows.Forms.GroupBox();
            this.setrss_numupdown_sign = new System.Windows.Forms.NumericUpDown();
            this.setrss_chb_filldata01 = new System.Windows.Forms.CheckBox();
            this.setrss_gbox4 = new System.Windows.Forms.GroupBox();
            this.setrss_chb_display = new System.Windows.Forms.CheckBox();
            this.setrss_gbox4_rad4 = new System.Windows.Forms.RadioButton();
            this.setrss_gbox4_rad3 = new System.Windows.Forms.RadioButton();
            this.setrss_gbox4_rad2 = new System.Windows.Forms.RadioButton();
            this.setrss_gbox4_rad1 = new System.Windows.Forms.RadioButton();
            this.setrss_gbox3 = new System.Windows.Forms.GroupBox();
            this.setrss_gbox3_rad4 = new System.Windows.Forms.RadioButton();
            this.setrss_gbox3_rad3 = new System.Windows.Forms.RadioButton();
            this.setrss_gbox3_rad2 = new System.Windows.Forms.RadioButton();
            this.setrss_gbox3_rad1 = new System.Windows.Forms.RadioButton();
            this.setrss_chb_margin = new System.Windows.Forms.CheckBox();
            this.setrss_gbox1 = new System.Windows.Forms.GroupBox();
            this.setrss_numupdown_digit = new System.Windows.Forms.NumericUpDown();
            this.setrss_chb_auto = new System.Windows.Forms.CheckBox();
            this.setrss_lbl2 = new System.Windows.Forms.Label();
            this.setrss_lbl1 = new System.Windows.Forms.Label();
            this.panel_set_ean13 = new System.Windows.Forms.Panel();
            this.setean13_chb_char = new System.Windows.Forms.CheckBox();
            this.setean13_gbox2 = new System.Windows.Forms.GroupBox();
            this.setean13_gbox2_rad4 = new System.Windows.Forms.RadioButton();
            this.setean13_gbox2_rad3 = new System.Windows.Forms.RadioButton();
            this.setean13_gbox2_rad2 = new System.Windows.Forms.RadioButton();
            this.setean13_gbox2_rad1 = new System.Windows.Forms.RadioButton();
            this.setean13_chb_margin = new System.Windows.Forms.CheckBox();
            this.setean13_gbox1 = new System.Windows.Forms.GroupBox();
            this.setean13_numupdown = new System.Windows.Forms.NumericUpDown();
            this.setean13_chb_fill0 = new System.Windows.Forms.CheckBox();
            this.setean13_lbl2 = new System.Windows.Forms.Label();
            this.setean13_lbl1 = new System.Windows.Forms.Label();
            this.setean13_chb_length = new System.Windows.Forms.CheckBox();
            this.panel_set_ean8 = new System.Windows.Forms.Panel();
            this.setean8_chb_char = new System.Windows.Forms.CheckBox();
            this.setean8_gbox2 = new System.Windows.Forms.GroupBox();
            this.setean8_gbox2_rad4 = new System.Windows.Forms.RadioButton();
            this.setean8_gbox2_rad3 = new System.Windows.Forms.RadioButton();
            this.setean8_gbox2_rad2 = new System.Windows.Forms.RadioButton();
            this.setean8_gbox2_rad1 = new System.Windows.Forms.RadioButton();
            this.setean8_chb_margin = new System.Windows.Forms.CheckBox();
            this.setean8_gbox1 = new System.Windows.Forms.GroupBox();
            this.setean8_numupdown = new System.Windows.Forms.NumericUpDown();
            this.setean8_chb_fill0 = new System.Windows.Forms.CheckBox();
            this.setean8_lbl2 = new System.Windows.Forms.Label();
            this.setean8_lbl1 = new System.Windows.Forms.Label();
            this.setean8_chb_length = new System.Windows.Forms.CheckBox();
            this.panel_set_upc_e = new System.Windows.Forms.Panel();
            this.setupcE_chb_char = new System.Windows.Forms.CheckBox();
            this.setupcE_gbox2 = new System.Windows.Forms.GroupBox();
            this.setupcE_gbox2_rad4 = new System.Windows.Forms.RadioButton();
            this.setupcE_gbox2_rad3 = new System.Windows.Forms.RadioButton();
            this.setupcE_gbox2_rad2 = new System.Windows.Forms.RadioButton();
            this.setupcE_gbox2_rad1 = new System.Windows.Forms.RadioButton();
            this.setupcE_chb_margin = new System.Windows.Forms.CheckBox();
            this.setupcE_gbox1 = new System.Windows.Forms.GroupBox();
            this.setupcE_numupdown = new System.Windows.Forms.NumericUpDown();
            this.setupcE_chb_fill0 = new System.Windows.Forms.CheckBox();
            this.setupcE_lbl2 = new System.Windows.Forms.Label();
            this.setupcE_lbl1 = new System.Windows.Forms.Label();
            this.setupcE_chb_length = new System.Windows.Forms.CheckBox();
            this.panel_set_upc_a = new System.Windows.Forms.Panel();
            this.setupcA_chb_char = new System.Windows.Forms.CheckBox();
            this.setupcA_gbox2 = new System.Windows.Forms.GroupBox();
            this.setupcA_gbox2_rad4 = new System.Windows.Forms.RadioButton();
            this.setupcA_gbox2_rad3 = new System.Windows.Forms.RadioButton();
            this.setupcA_gbox2_rad2 = new System.Windows.Forms.RadioButton();
            this.setupcA_gbox2_rad1 = new System.Windows.Forms.RadioButton();
            this.setupcA_chb_margin = new System.Windows.Forms.CheckBox();
            this.setupcA_gbox1 = new System.Windows.Forms.GroupBox();
            this.setupcA_numupdown = new System.Windows.Forms.NumericUpDown();
            this.setupcA_chb_fill0 = new System.Windows.Forms.CheckBox();
            this.setupcA_lbl2 = new System.Windows.Forms.Label();
            this.setupcA_lbl1 = new System.Windows.Forms.Label();
            this.setupcA_chb_length = new System.Windows.Forms.CheckBox();
            this.btn_sure = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lab_describe = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_use = new System.Windows.Forms.Label();
            this.lab_format = new System.Windows.Forms.Label();
            this.lab_character = new System.Windows.Forms.Label();
            this.lab_bit = new System.Windows.Forms.Label();
            this.panel_details = new System.Windows.Forms.Panel();
            this.tabControl_Barcode.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.input_panelcode.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel_set_itf.SuspendLayout();
            this.setitf_gbox3.SuspendLayout();
            this.setitf_gbox4.SuspendLayout();
            this.setitf_gbox2.SuspendLayout();
            this.setitf_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setitf_numupdown)).BeginInit();
            this.panel_set_codabar.SuspendLayout();
            this.setcodabar_gbox3.SuspendLayout();
            this.setcodabar_gbox4.SuspendLayout();
            this.setcodabar_gbox2.SuspendLayout();
            this.setcodabar_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setcodabar_numupdown)).BeginInit();
            this.panel_set_code128.SuspendLayout();
            this.set128_gbox3.SuspendLayout();
            this.set128_gbox2.SuspendLayout();
            this.set128_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set128_numupdown)).BeginInit();
            this.panel_set_code39.SuspendLayout();
            this.set39_gbox4.SuspendLayout();
            this.set39_gbox3.SuspendLayout();
            this.set39_gbox2.SuspendLayout();
            this.set39_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set39_numupdown)).BeginInit();
            this.panel_set_maxicode.SuspendLayout();
            this.setmaxicode_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setmaxicode_numupdown_space)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setmaxicode_numupdown_local)).BeginInit();
            this.panel_set_pdf417.SuspendLayout();
            this.setpdf417_gbox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setpdf417_numupdown_row)).BeginInit();
            this.setpdf417_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setpdf417_numupdown_col)).BeginInit();
            this.setpdf417_gbox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setpdf417_numupdown_space)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setpdf417_numupdown_local)).BeginInit();
            this.setpdf417_gbox3.SuspendLayout();
            this.panel_set_aztec.SuspendLayout();
            this.setaztec_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setaztec_numupdown_digit)).BeginInit();
            this.setaztec_gbox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setaztec_numupdown_space)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setaztec_numupdown_local)).BeginInit();
            this.setaztec_gbox2.SuspendLayout();
            this.panel_set_matrix.SuspendLayout();
            this.setmatrix_gbox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setmatrix_numupdown_space)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setmatrix_numupdown_local)).BeginInit();
            this.setmatrix_gbox1.SuspendLayout();
            this.panel_set_qrcode.SuspendLayout();
            this.setqrcode_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setqrcode_numupdown_digit)).BeginInit();
            this.setqrcode_gbox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setqrcode_numupdown_space)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setqrcode_numupdown_local)).BeginInit();
            this.setqrcode_gbox2.SuspendLayout();
            this.panel_set_rss.SuspendLayout();
            this.setrss_gbox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setrss_numupdown_sign)).BeginInit();
            this.setrss_gbox4.SuspendLayout();
            this.setrss_gbox3.SuspendLayout();
            this.setrss_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setrss_numupdown_digit)).BeginInit();
            this.panel_set_ean13.SuspendLayout();
            this.setean13_gbox2.SuspendLayout();
            this.setean13_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setean13_numupdown)).BeginInit();
            this.panel_set_ean8.SuspendLayout();
            this.setean8_gbox2.SuspendLayout();
            this.setean8_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setean8_numupdown)).BeginInit();
            this.panel_set_upc_e.SuspendLayout();
            this.setupcE_gbox2.SuspendLayout();
            this.setupcE_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setupcE_numupdown)).BeginInit();
            this.panel_set_upc_a.SuspendLayout();
            this.setupcA_gbox2.SuspendLayout();
            this.setupcA_gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setupcA_numupdown)).BeginInit();
            this.panel_details.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_Barcode
            // 
            this.tabControl_Barcode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_Barcode.Controls.Add(this.tabPage1);
            this.tabControl_Barcode.Controls.Add(this.tabPage2);
            this.tabControl_Barcode.Controls.Add(this.tabPage3);
            this.tabControl_Barcode.Location = new System.Drawing.Point(10, 12);
            this.tabControl_Barcode.Name = "tabControl_Barcode";
            this.tabControl_Barcode.SelectedIndex = 0;
            this.tabControl_Barcode.Size = new System.Drawing.Size(480, 378);
            this.tabControl_Barcode.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.input_panelcode);
            this.tabPage1.Controls.Add(this.input_btn_code);
            this.tabPage1.Controls.Add(this.input_lbl1);
            this.tabPage1.Controls.Add(this.input_txt_data);
            this.tabPage1.Controls.Add(this.input_lbl_agreement);
            this.tabPage1.Controls.Add(this.input_lbl3);
            this.tabPage1.Controls.Add(this.input_lbl2);
            this.tabPage1.Controls.Add(this.input_btn_seq);
            this.tabPage1.Controls.Add(this.input_lbl_bit);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(472, 349);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "输入";
            this.tabPage1.AccessibleName = "输入";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // input_panelcode
            // 
            this.input_panelcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.input_panelcode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.input_panelcode.Controls.Add(this.input_lbl_code);
            this.input_panelcode.Controls.Add(this.input_lbl5);
            this.input_panelcode.Location = new System.Drawing.Point(323, 88);
            this.input_panelcode.Name = "input_panelcode";
            this.input_panelcode.Size = new System.Drawing.Size(143, 20);
            this.input_panelcode.TabIndex = 15;
            // 
            // input_lbl_code
            // 
            this.input_lbl_code.AutoSize = true;
            this.input_lbl_code.Location = new System.Drawing.Point(43, 2);
            this.input_lbl_code.Name = "input_lbl_code";
            this.input_lbl_code.Size = new System.Drawing.Size(0, 15);
            this.input_lbl_code.TabIndex = 1;
            // 
            // input_lbl5
            // 
            this.input_lbl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.input_lbl5.AutoSize = true;
            this.input_lbl5.Location = new System.Drawing.Point(-2, 2);
            this.input_lbl5.Name = "input_lbl5";
            this.input_lbl5.Size = new System.Drawing.Size(60, 15);
            this.input_lbl5.TabIndex = 0;
            this.input_lbl5.Text = "控制码:";
            this.input_lbl5.AccessibleName = "控制码:";
            // 
            // input_btn_code
            // 
            this.input_btn_code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.input_btn_code.Location = new System.Drawing.Point(323, 48);
            this.input_btn_code.Name = "input_btn_code";
            this.input_btn_code.Size = new System.Drawing.Size(143, 30);
            this.input_btn_code.TabIndex = 14;
            this.input_btn_code.Text = "控制码(C)...";
            this.input_btn_code.AccessibleName = "控制码(C)...";
            this.input_btn_code.UseVisualStyleBackColor = true;
            this.input_btn_code.Click += new System.EventHandler(this.input_btn_code_Click);
            // 
            // input_lbl1
            // 
            this.input_lbl1.AutoSize = true;
            this.input_lbl1.Location = new System.Drawing.Point(18, 19);
            this.input_lbl1.Name = "input_lbl1";
            this.input_lbl1.Size = new System.Drawing.Size(45, 15);
            this.input_lbl1.TabIndex = 7;
            this.input_lbl1.Text = "协议:";
            this.input_lbl1.AccessibleName = "协议:";
            // 
            // input_txt_data
            // 
            this.input_txt_data.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.input_txt_data.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.input_txt_data.Location = new System.Drawing.Point(21, 124);
            this.input_txt_data.Multiline = true;
            this.input_txt_data.Name = "input_txt_data";
            this.input_txt_data.Size = new System.Drawing.Size(445, 35);
            this.input_txt_data.TabIndex = 13;
            // 
            // input_lbl_agreement
            // 
            this.input_lbl_agreement.AutoSize = true;
            this.input_lbl_agreement.Location = new System.Drawing.Point(69, 19);
            this.input_lbl_agreement.Name = "input_lbl_agreement";
            this.input_lbl_agreement.Size = new System.Drawing.Size(63, 15);
            this.input_lbl_agreement.TabIndex = 8;
            this.input_lbl_agreement.Text = "CODE128";
            this.input_lbl_agreement.AccessibleName = "CODE128";
            // 
            // input_lbl3
            // 
            this.input_lbl3.AutoSize = true;
            this.input_lbl3.Location = new System.Drawing.Point(18, 88);
            this.input_lbl3.Name = "input_lbl3";
            this.input_lbl3.Size = new System.Drawing.Size(69, 15);
            this.input_lbl3.TabIndex = 12;
            this.input_lbl3.Text = "数据(D):";
            this.input_lbl3.AccessibleName = "数据(D):";
            // 
            // input_lbl2
            // 
            this.input_lbl2.AutoSize = true;
            this.input_lbl2.Location = new System.Drawing.Point(18, 52);
            this.input_lbl2.Name = "input_lbl2";
            this.input_lbl2.Size = new System.Drawing.Size(45, 15);
            this.input_lbl2.TabIndex = 9;
            this.input_lbl2.Text = "位数:";
            this.input_lbl2.AccessibleName = "位数:";
            // 
            // input_btn_seq
            // 
            this.input_btn_seq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.input_btn_seq.Enabled = false;
            this.input_btn_seq.Location = new System.Drawing.Point(323, 6);
            this.input_btn_seq.Name = "input_btn_seq";
            this.input_btn_seq.Size = new System.Drawing.Size(143, 30);
            this.input_btn_seq.TabIndex = 11;
            this.input_btn_seq.Text = "序号(N)";
            this.input_btn_seq.AccessibleName = "序号(N)";
            this.input_btn_seq.UseVisualStyleBackColor = true;
            // 
            // input_lbl_bit
            // 
            this.input_lbl_bit.AutoSize = true;
            this.input_lbl_bit.Location = new System.Drawing.Point(69, 52);
            this.input_lbl_bit.Name = "input_lbl_bit";
            this.input_lbl_bit.Size = new System.Drawing.Size(37, 15);
            this.input_lbl_bit.TabIndex = 10;
            this.input_lbl_bit.Text = "自动";
            this.input_lbl_bit.AccessibleName = "自动";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel_preview);
            this.tabPage2.Controls.Add(this.panel_details);
            this.tabPage2.Controls.Add(this.listbox_agreement);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(472, 349);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "协议";
            this.tabPage2.AccessibleName = "协议";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel_preview
            // 
            this.panel_preview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_preview.Location = new System.Drawing.Point(273, 36);
            this.panel_preview.Name = "panel_preview";
            this.panel_preview.Size = new System.Drawing.Size(192, 172);
            this.panel_preview.TabIndex = 5;
            // 
            // listbox_agreement
            // 
            this.listbox_agreement.FormattingEnabled = true;
            this.listbox_agreement.HorizontalScrollbar = true;
            this.listbox_agreement.ItemHeight = 15;
            this.listbox_agreement.Items.AddRange(new object[] {
            "CODE39",
            "CODE93",
            "CODE128",
            "Codabar",
            "ITF",
            "GS1 DataBar(RSS)",
            "UPC-A",
            "UPC-E",
            "EAN-8",
            "EAN-13",
            "QR CODE",
            "Data Matrix",
            "AztecCode",
            "PDF417",
            "MaxiCode"});
            this.listbox_agreement.Location = new System.Drawing.Point(11, 36);
            this.listbox_agreement.Name = "listbox_agreement";
            this.listbox_agreement.Size = new System.Drawing.Size(246, 169);
            this.listbox_agreement.TabIndex = 2;
            this.listbox_agreement.SelectedIndexChanged += new System.EventHandler(this.listbox_agreement_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(271, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "预览";
            this.label2.AccessibleName = "预览";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "协议(P):";
            this.label1.AccessibleName = "协议(P):";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel_set_itf);
            this.tabPage3.Controls.Add(this.panel_set_codabar);
            this.tabPage3.Controls.Add(this.panel_set_code128);
            this.tabPage3.Controls.Add(this.panel_set_code39);
            this.tabPage3.Controls.Add(this.panel_set_maxicode);
            this.tabPage3.Controls.Add(this.panel_set_pdf417);
            this.tabPage3.Controls.Add(this.panel_set_aztec);
            this.tabPage3.Controls.Add(this.panel_set_matrix);
            this.tabPage3.Controls.Add(this.panel_set_qrcode);
            this.tabPage3.Controls.Add(this.panel_set_rss);
            this.tabPage3.Controls.Add(this.panel_set_ean13);
            this.tabPage3.Controls.Add(this.panel_set_ean8);
            this.tabPage3.Controls.Add(this.panel_set_upc_e);
            this.tabPage3.Controls.Add(this.panel_set_upc_a);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(472, 349);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "设置";
            this.tabPage3.AccessibleName = "设置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel_set_itf
            // 
            this.panel_set_itf.Controls.Add(this.setitf_chb_protect);
            this.panel_set_itf.Controls.Add(this.setitf_gbox3);
            this.panel_set_itf.Controls.Add(this.setitf_chb_bit);
            this.panel_set_itf.Controls.Add(this.setitf_gbox4);
            this.panel_set_itf.Controls.Add(this.setitf_gbox2);
            this.panel_set_itf.Controls.Add(this.setitf_chb_margin);
            this.panel_set_itf.Controls.Add(this.setitf_gbox1);
            this.panel_set_itf.Controls.Add(this.setitf_lbl2);
            this.panel_set_itf.Controls.Add(this.setitf_lbl1);
            this.panel_set_itf.Location = new System.Drawing.Point(0, 0);
            this.panel_set_itf.Name = "panel_set_itf";
            this.panel_set_itf.Size = new System.Drawing.Size(479, 297);
            this.panel_set_itf.TabIndex = 14;
            // 
            // setitf_chb_protect
            // 
            this.setitf_chb_protect.AutoSize = true;
            this.setitf_chb_protect.Location = new System.Drawing.Point(260, 105);
            this.setitf_chb_protect.Name = "setitf_chb_protect";
            this.setitf_chb_protect.Size = new System.Drawing.Size(128, 19);
            this.setitf_chb_protect.TabIndex = 14;
            this.setitf_chb_protect.Text = "添加保护框(B)";
            this.setitf_chb_protect.AccessibleName = "添加保护框(B)";
            this.setitf_chb_protect.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox3
            // 
            this.setitf_gbox3.Controls.Add(this.setitf_gbox3_rad3);
            this.setitf_gbox3.Controls.Add(this.setitf_gbox3_rad2);
            this.setitf_gbox3.Controls.Add(this.setitf_gbox3_rad1);
            this.setitf_gbox3.Location = new System.Drawing.Point(135, 145);
            this.setitf_gbox3.Name = "setitf_gbox3";
            this.setitf_gbox3.Size = new System.Drawing.Size(105, 130);
            this.setitf_gbox3.TabIndex = 13;
            this.setitf_gbox3.TabStop = false;
            this.setitf_gbox3.Text = "比例";
            this.setitf_gbox3.AccessibleName = "比例";
            // 
            // setitf_gbox3_rad3
            // 
            this.setitf_gbox3_rad3.AutoSize = true;
            this.setitf_gbox3_rad3.Checked = true;
            this.setitf_gbox3_rad3.Location = new System.Drawing.Point(10, 75);
            this.setitf_gbox3_rad3.Name = "setitf_gbox3_rad3";
            this.setitf_gbox3_rad3.Size = new System.Drawing.Size(52, 19);
            this.setitf_gbox3_rad3.TabIndex = 2;
            this.setitf_gbox3_rad3.TabStop = true;
            this.setitf_gbox3_rad3.Text = "3:1";
            this.setitf_gbox3_rad3.AccessibleName = "3:1";
            this.setitf_gbox3_rad3.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox3_rad2
            // 
            this.setitf_gbox3_rad2.AutoSize = true;
            this.setitf_gbox3_rad2.Location = new System.Drawing.Point(10, 50);
            this.setitf_gbox3_rad2.Name = "setitf_gbox3_rad2";
            this.setitf_gbox3_rad2.Size = new System.Drawing.Size(68, 19);
            this.setitf_gbox3_rad2.TabIndex = 1;
            this.setitf_gbox3_rad2.Text = "2.5:1";
            this.setitf_gbox3_rad2.AccessibleName = "2.5:1";
            this.setitf_gbox3_rad2.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox3_rad1
            // 
            this.setitf_gbox3_rad1.AutoSize = true;
            this.setitf_gbox3_rad1.Location = new System.Drawing.Point(10, 25);
            this.setitf_gbox3_rad1.Name = "setitf_gbox3_rad1";
            this.setitf_gbox3_rad1.Size = new System.Drawing.Size(52, 19);
            this.setitf_gbox3_rad1.TabIndex = 0;
            this.setitf_gbox3_rad1.Text = "2:1";
            this.setitf_gbox3_rad1.AccessibleName = "2:1";
            this.setitf_gbox3_rad1.UseVisualStyleBackColor = true;
            // 
            // setitf_chb_bit
            // 
            this.setitf_chb_bit.AutoSize = true;
            this.setitf_chb_bit.Checked = true;
            this.setitf_chb_bit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setitf_chb_bit.Location = new System.Drawing.Point(260, 80);
            this.setitf_chb_bit.Name = "setitf_chb_bit";
            this.setitf_chb_bit.Size = new System.Drawing.Size(113, 19);
            this.setitf_chb_bit.TabIndex = 12;
            this.setitf_chb_bit.Text = "检查位数(D)";
            this.setitf_chb_bit.AccessibleName = "检查位数(D)";
            this.setitf_chb_bit.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox4
            // 
            this.setitf_gbox4.Controls.Add(this.setitf_gbox4_rad4);
            this.setitf_gbox4.Controls.Add(this.setitf_gbox4_rad3);
            this.setitf_gbox4.Controls.Add(this.setitf_gbox4_rad2);
            this.setitf_gbox4.Controls.Add(this.setitf_gbox4_rad1);
            this.setitf_gbox4.Controls.Add(this.setitf_chb_display);
            this.setitf_gbox4.Location = new System.Drawing.Point(260, 145);
            this.setitf_gbox4.Name = "setitf_gbox4";
            this.setitf_gbox4.Size = new System.Drawing.Size(165, 130);
            this.setitf_gbox4.TabIndex = 11;
            this.setitf_gbox4.TabStop = false;
            this.setitf_gbox4.Text = "               ";
            this.setitf_gbox4.AccessibleName = "               ";
            // 
            // setitf_gbox4_rad4
            // 
            this.setitf_gbox4_rad4.AutoSize = true;
            this.setitf_gbox4_rad4.Location = new System.Drawing.Point(10, 100);
            this.setitf_gbox4_rad4.Name = "setitf_gbox4_rad4";
            this.setitf_gbox4_rad4.Size = new System.Drawing.Size(82, 19);
            this.setitf_gbox4_rad4.TabIndex = 4;
            this.setitf_gbox4_rad4.Text = "对齐(J)";
            this.setitf_gbox4_rad4.AccessibleName = "对齐(J)";
            this.setitf_gbox4_rad4.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox4_rad3
            // 
            this.setitf_gbox4_rad3.AutoSize = true;
            this.setitf_gbox4_rad3.Location = new System.Drawing.Point(10, 75);
            this.setitf_gbox4_rad3.Name = "setitf_gbox4_rad3";
            this.setitf_gbox4_rad3.Size = new System.Drawing.Size(67, 19);
            this.setitf_gbox4_rad3.TabIndex = 3;
            this.setitf_gbox4_rad3.Text = "右(R)";
            this.setitf_gbox4_rad3.AccessibleName = "右(R)";
            this.setitf_gbox4_rad3.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox4_rad2
            // 
            this.setitf_gbox4_rad2.AutoSize = true;
            this.setitf_gbox4_rad2.Checked = true;
            this.setitf_gbox4_rad2.Location = new System.Drawing.Point(10, 50);
            this.setitf_gbox4_rad2.Name = "setitf_gbox4_rad2";
            this.setitf_gbox4_rad2.Size = new System.Drawing.Size(82, 19);
            this.setitf_gbox4_rad2.TabIndex = 2;
            this.setitf_gbox4_rad2.TabStop = true;
            this.setitf_gbox4_rad2.Text = "中心(C)";
            this.setitf_gbox4_rad2.AccessibleName = "中心(C)";
            this.setitf_gbox4_rad2.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox4_rad1
            // 
            this.setitf_gbox4_rad1.AutoSize = true;
            this.setitf_gbox4_rad1.Location = new System.Drawing.Point(10, 25);
            this.setitf_gbox4_rad1.Name = "setitf_gbox4_rad1";
            this.setitf_gbox4_rad1.Size = new System.Drawing.Size(67, 19);
            this.setitf_gbox4_rad1.TabIndex = 1;
            this.setitf_gbox4_rad1.Text = "左(L)";
            this.setitf_gbox4_rad1.AccessibleName = "左(L)";
            this.setitf_gbox4_rad1.UseVisualStyleBackColor = true;
            // 
            // setitf_chb_display
            // 
            this.setitf_chb_display.AutoSize = true;
            this.setitf_chb_display.Checked = true;
            this.setitf_chb_display.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setitf_chb_display.Location = new System.Drawing.Point(10, 0);
            this.setitf_chb_display.Name = "setitf_chb_display";
            this.setitf_chb_display.Size = new System.Drawing.Size(113, 19);
            this.setitf_chb_display.TabIndex = 0;
            this.setitf_chb_display.Text = "显示字符(T)";
            this.setitf_chb_display.AccessibleName = "显示字符(T)";
            this.setitf_chb_display.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox2
            // 
            this.setitf_gbox2.Controls.Add(this.setitf_gbox2_rad4);
            this.setitf_gbox2.Controls.Add(this.setitf_gbox2_rad3);
            this.setitf_gbox2.Controls.Add(this.setitf_gbox2_rad2);
            this.setitf_gbox2.Controls.Add(this.setitf_gbox2_rad1);
            this.setitf_gbox2.Location = new System.Drawing.Point(12, 145);
            this.setitf_gbox2.Name = "setitf_gbox2";
            this.setitf_gbox2.Size = new System.Drawing.Size(105, 130);
            this.setitf_gbox2.TabIndex = 10;
            this.setitf_gbox2.TabStop = false;
            this.setitf_gbox2.Text = "宽度";
            this.setitf_gbox2.AccessibleName = "宽度";
            // 
            // setitf_gbox2_rad4
            // 
            this.setitf_gbox2_rad4.AutoSize = true;
            this.setitf_gbox2_rad4.Location = new System.Drawing.Point(10, 100);
            this.setitf_gbox2_rad4.Name = "setitf_gbox2_rad4";
            this.setitf_gbox2_rad4.Size = new System.Drawing.Size(82, 19);
            this.setitf_gbox2_rad4.TabIndex = 3;
            this.setitf_gbox2_rad4.Text = "最小(I)";
            this.setitf_gbox2_rad4.AccessibleName = "最小(I)";
            this.setitf_gbox2_rad4.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox2_rad3
            // 
            this.setitf_gbox2_rad3.AutoSize = true;
            this.setitf_gbox2_rad3.Location = new System.Drawing.Point(10, 75);
            this.setitf_gbox2_rad3.Name = "setitf_gbox2_rad3";
            this.setitf_gbox2_rad3.Size = new System.Drawing.Size(67, 19);
            this.setitf_gbox2_rad3.TabIndex = 2;
            this.setitf_gbox2_rad3.Text = "小(S)";
            this.setitf_gbox2_rad3.AccessibleName = "小(S)";
            this.setitf_gbox2_rad3.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox2_rad2
            // 
            this.setitf_gbox2_rad2.AutoSize = true;
            this.setitf_gbox2_rad2.Checked = true;
            this.setitf_gbox2_rad2.Location = new System.Drawing.Point(10, 50);
            this.setitf_gbox2_rad2.Name = "setitf_gbox2_rad2";
            this.setitf_gbox2_rad2.Size = new System.Drawing.Size(67, 19);
            this.setitf_gbox2_rad2.TabIndex = 1;
            this.setitf_gbox2_rad2.TabStop = true;
            this.setitf_gbox2_rad2.Text = "中(M)";
            this.setitf_gbox2_rad2.AccessibleName = "中(M)";
            this.setitf_gbox2_rad2.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox2_rad1
            // 
            this.setitf_gbox2_rad1.AutoSize = true;
            this.setitf_gbox2_rad1.Location = new System.Drawing.Point(10, 25);
            this.setitf_gbox2_rad1.Name = "setitf_gbox2_rad1";
            this.setitf_gbox2_rad1.Size = new System.Drawing.Size(67, 19);
            this.setitf_gbox2_rad1.TabIndex = 0;
            this.setitf_gbox2_rad1.Text = "大(E)";
            this.setitf_gbox2_rad1.AccessibleName = "大(E)";
            this.setitf_gbox2_rad1.UseVisualStyleBackColor = true;
            // 
            // setitf_chb_margin
            // 
            this.setitf_chb_margin.AutoSize = true;
            this.setitf_chb_margin.Checked = true;
            this.setitf_chb_margin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setitf_chb_margin.Location = new System.Drawing.Point(260, 55);
            this.setitf_chb_margin.Name = "setitf_chb_margin";
            this.setitf_chb_margin.Size = new System.Drawing.Size(113, 19);
            this.setitf_chb_margin.TabIndex = 8;
            this.setitf_chb_margin.Text = "添加页边(G)";
            this.setitf_chb_margin.AccessibleName = "添加页边(G)";
            this.setitf_chb_margin.UseVisualStyleBackColor = true;
            // 
            // setitf_gbox1
            // 
            this.setitf_gbox1.Controls.Add(this.setitf_numupdown);
            this.setitf_gbox1.Controls.Add(this.setitf_chb_fill0);
            this.setitf_gbox1.Controls.Add(this.setitf_chb_auto);
            this.setitf_gbox1.Location = new System.Drawing.Point(12, 38);
            this.setitf_gbox1.Name = "setitf_gbox1";
            this.setitf_gbox1.Size = new System.Drawing.Size(227, 100);
            this.setitf_gbox1.TabIndex = 7;
            this.setitf_gbox1.TabStop = false;
            this.setitf_gbox1.Text = "# 位数(O)";
            this.setitf_gbox1.AccessibleName = "# 位数(O)";
            // 
            // setitf_numupdown
            // 
            this.setitf_numupdown.Location = new System.Drawing.Point(10, 25);
            this.setitf_numupdown.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.setitf_numupdown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.setitf_numupdown.Name = "setitf_numupdown";
            this.setitf_numupdown.Size = new System.Drawing.Size(70, 25);
            this.setitf_numupdown.TabIndex = 14;
            this.setitf_numupdown.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // setitf_chb_fill0
            // 
            this.setitf_chb_fill0.AutoSize = true;
            this.setitf_chb_fill0.Location = new System.Drawing.Point(10, 66);
            this.setitf_chb_fill0.Name = "setitf_chb_fill0";
            this.setitf_chb_fill0.Size = new System.Drawing.Size(196, 19);
            this.setitf_chb_fill0.TabIndex = 1;
            this.setitf_chb_fill0.Text = "填满\"0\",以完成位数计数";
            this.setitf_chb_fill0.AccessibleName = "填满\"0\",以完成位数计数";
            this.setitf_chb_fill0.UseVisualStyleBackColor = true;
            // 
            // setitf_chb_auto
            // 
            this.setitf_chb_auto.AutoSize = true;
            this.setitf_chb_auto.Checked = true;
            this.setitf_chb_auto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setitf_chb_auto.Location = new System.Drawing.Point(100, 26);
            this.setitf_chb_auto.Name = "setitf_chb_auto";
            this.setitf_chb_auto.Size = new System.Drawing.Size(83, 19);
            this.setitf_chb_auto.TabIndex = 0;
            this.setitf_chb_auto.Text = "自动(U)";
            this.setitf_chb_auto.AccessibleName = "自动(U)";
            this.setitf_chb_auto.UseVisualStyleBackColor = true;
            // 
            // setitf_lbl2
            // 
            this.setitf_lbl2.AutoSize = true;
            this.setitf_lbl2.Location = new System.Drawing.Point(45, 12);
            this.setitf_lbl2.Name = "setitf_lbl2";
            this.setitf_lbl2.Size = new System.Drawing.Size(31, 15);
            this.setitf_lbl2.TabIndex = 6;
            this.setitf_lbl2.Text = "ITF";
            this.setitf_lbl2.AccessibleName = "ITF";
            // 
            // setitf_lbl1
            // 
            this.setitf_lbl1.AutoSize = true;
            this.setitf_lbl1.Location = new System.Drawing.Point(10, 12);
            this.setitf_lbl1.Name = "setitf_lbl1";
            this.setitf_lbl1.Size = new System.Drawing.Size(45, 15);
            this.setitf_lbl1.TabIndex = 5;
            this.setitf_lbl1.Text = "协议:";
            this.setitf_lbl1.AccessibleName = "协议:";
            // 
            // panel_set_codabar
            // 
            this.panel_set_codabar.Controls.Add(this.setcodabar_gbox3);
            this.panel_set_codabar.Controls.Add(this.setcodabar_chb_bit);
            this.panel_set_codabar.Controls.Add(this.setcodabar_gbox4);
            this.panel_set_codabar.Controls.Add(this.setcodabar_gbox2);
            this.panel_set_codabar.Controls.Add(this.setcodabar_chb_margin);
            this.panel_set_codabar.Controls.Add(this.setcodabar_gbox1);
            this.panel_set_codabar.Controls.Add(this.setcodabar_lbl2);
            this.panel_set_codabar.Controls.Add(this.setcodabar_lbl1);
            this.panel_set_codabar.Location = new System.Drawing.Point(0, 0);
            this.panel_set_codabar.Name = "panel_set_codabar";
            this.panel_set_codabar.Size = new System.Drawing.Size(479, 297);
            this.panel_set_codabar.TabIndex = 13;
            // 
            // setcodabar_gbox3
            // 
            this.setcodabar_gbox3.Controls.Add(this.setcodabar_gbox3_rad3);
            this.setcodabar_gbox3.Controls.Add(this.setcodabar_gbox3_rad2);
            this.setcodabar_gbox3.Controls.Add(this.setcodabar_gbox3_rad1);
            this.setcodabar_gbox3.Location = new System.Drawing.Point(135, 145);
            this.setcodabar_gbox3.Name = "setcodabar_gbox3";
            this.setcodabar_gbox3.Size = new System.Drawing.Size(105, 130);
            this.setcodabar_gbox3.TabIndex = 13;
            this.setcodabar_gbox3.TabStop = false;
            this.setcodabar_gbox3.Text = "比例";
            this.setcodabar_gbox3.AccessibleName = "比例";
            // 
            // setcodabar_gbox3_rad3
            // 
            this.setcodabar_gbox3_rad3.AutoSize = true;
            this.setcodabar_gbox3_rad3.Checked = true;
            this.setcodabar_gbox3_rad3.Location = new System.Drawing.Point(10, 75);
            this.setcodabar_gbox3_rad3.Name = "setcodabar_gbox3_rad3";
            this.setcodabar_gbox3_rad3.Size = new System.Drawing.Size(52, 19);
            this.setcodabar_gbox3_rad3.TabIndex = 2;
            this.setcodabar_gbox3_rad3.TabStop = true;
            this.setcodabar_gbox3_rad3.Text = "3:1";
            this.setcodabar_gbox3_rad3.AccessibleName = "3:1";
            this.setcodabar_gbox3_rad3.UseVisualStyleBackColor = true;
            // 
            // setcodabar_gbox3_rad2
            // 
            this.setcodabar_gbox3_rad2.AutoSize = true;
            this.setcodabar_gbox3_rad2.Location = new System.Drawing.Point(10, 50);
            this.setcodabar_gbox3_rad2.Name = "setcodabar_gbox3_rad2";
            this.setcodabar_gbox3_rad2.Size = new System.Drawing.Size(68, 19);
            this.setcodabar_gbox3_rad2.TabIndex = 1;
            this.setcodabar_gbox3_rad2.Text = "2.5:1";
            this.setcodabar_gbox3_rad2.AccessibleName = "2.5:1";
            this.setcodabar_gbox3_rad2.UseVisualStyleBackColor = true;
            // 
            // setcodabar_gbox3_rad1
            // 
            this.setcodabar_gbox3_rad1.AutoSize = true;
            this.setcodabar_gbox3_rad1.Location = new System.Drawing.Point(10, 25);
            this.setcodabar_gbox3_rad1.Name = "setcodabar_gbox3_rad1";
            this.setcodabar_gbox3_rad1.Size = new System.Drawing.Size(52, 19);
            this.setcodabar_gbox3_rad1.TabIndex = 0;
            this.setcodabar_gbox3_rad1.Text = "2:1";
            this.setcodabar_gbox3_rad1.AccessibleName = "2:1";
            this.setcodabar_gbox3_rad1.UseVisualStyleBackColor = true;
            // 
            // setcodabar_chb_bit
            // 
            this.setcodabar_chb_bit.AutoSize = true;
            this.setcodabar_chb_bit.Checked = true;
            this.setcodabar_chb_bit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setcodabar_chb_bit.Location = new System.Drawing.Point(260, 75);
            this.setcodabar_chb_bit.Name = "setcodabar_chb_bit";
            this.setcodabar_chb_bit.Size = new System.Drawing.Size(113, 19);
            this.setcodabar_chb_bit.TabIndex = 12;
            this.setcodabar_chb_bit.Text = "检查位数(D)";
            this.setcodabar_chb_bit.AccessibleName = "检查位数(D)";
            this.setcodabar_chb_bit.UseVisualStyleBackColor = true;
            // 
            // setcodabar_gbox4
            // 
            this.setcodabar_gbox4.Controls.Add(this.setcodabar_gbox4_rad4);
            this.setcodabar_gbox4.Controls.Add(this.setcodabar_gbox4_rad3);
            this.setcodabar_gbox4.Controls.Add(this.setcodabar_gbox4_rad2);
            this.setcodabar_gbox4.Controls.Add(this.setcodabar_gbox4_rad1);
            this.setcodabar_gbox4.Controls.Add(this.setcodabar_chb_display);
            this.setcodabar_gbox4.Location = new System.Drawing.Point(260, 145);
            this.setcodabar_gbox4.Name = "setcodabar_gbox4";
            this.setcodabar_gbox4.Size = new System.Drawing.Size(165, 130);
            this.setcodabar_gbox4.TabIndex = 11;
            this.setcodabar_gbox4.TabStop = false;
            this.setcodabar_gbox4.Text = "               ";
            this.setcodabar_gbox4.AccessibleName = "               ";
            // 
            // setcodabar_gbox4_rad4
            // 
            this.setcodabar_gbox4_rad4.AutoSize = true;
            this.setcodabar_gbox4_rad4.Location = new System.Drawing.Point(10, 100);
            this.setcodabar_gbox4_rad4.Name = "setcodabar_gbox4_rad4";
            this.setcodabar_gbox4_rad4.Size = new System.Drawing.Size(82, 19);
            this.setcodabar_gbox4_rad4.TabIndex = 4;
            this.setcodabar_gbox4_rad4.Text = "对齐(J)";
            this.setcodabar_gbox4_rad4.AccessibleName = "对齐(J)";
            this.setcodabar_gbox4_rad4.UseVisualStyleBackColor = true;
            // 
            // setcodabar_gbox4_rad3
            // 
            this.setcodabar_gbox4_rad3.AutoSize = true;
            this.setcodabar_gbox4_rad3.Location = new System.Drawing.Point(10, 75);
            this.setcodabar_gbox4_rad3.Name = "setcodabar_gbox4_rad3";
            this.setcodabar_gbox4_rad3.Size = new System.Drawing.Size(67, 19);
            this.setcodabar_gbox4_rad3.TabIndex = 3;
            this.setcodabar_gbox4_rad3.Text = "右(R)";
            this.setcodabar_gbox4_rad3.AccessibleName = "右(R)";
            this.setcodabar_gbox4_rad3.UseVisualStyleBackColor = true;
            // 
            // setcodabar_gbox4_rad2
            // 
            this.setcodabar_gbox4_rad2.AutoSize = true;
            this.setcodabar_gbox4_rad2.Checked = true;
            this.setcodabar_gbox4_rad2.Location = new System.Drawing.Point(10, 50);
            this.setcodabar_gbox4_rad2.Name = "setcodabar_gbox4_rad2";
            this.setcodabar_gbox4_rad2.Size = new System.Drawing.Size(82, 19);
            this.setcodabar_gbox4_rad2.TabIndex = 2;
            this.setcodabar_gbox4_rad2.TabStop = true;
            this.setcodabar_gbox4_rad2.Text = "中心(C)";
            this.setcodabar_gbox4_rad2.AccessibleName = "中心(C)";
            this.setcodabar_gbox4_rad2.UseVisualStyleBackColor = true;
            // 
            // setcodabar_gbox4_rad1
            // 
            this.setcodabar_gbox4_rad1.AutoSize = true;
            this.setcodabar_gbox4_rad1.Location = new System.Drawing.Point(10, 25);
            this.setcodabar_gbox4_rad1.Name = "setcodabar_gbox4_rad1";
            this.setcodabar_gbox4_rad1.Size = new System.Drawing.Size(67, 19);
            this.setcodabar_gbox4_rad1.TabIndex = 1;
            this.setcodabar_gbox4_rad1.Text = "左(L)";
            this.setcodabar_gbox4_rad1.AccessibleName = "左(L)";
            this.setcodabar_gbox4_rad1.UseVisualStyleBackColor = true;
            // 
            // setcodabar_chb_display
            // 
            this.setcodabar_chb_display.AutoSize = true;
            this.setcodabar_chb_display.Checked = true;
            this.setcodabar_chb_display.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setcodabar_chb_display.Location = new System.Drawing.Point(10, 0);
            this.setcodabar_chb_display.Name = "setcodabar_chb_display";
            this.setcodabar_chb_display.Size = new System.Drawing.Size(113, 19);
            this.setcodabar_chb_display.TabIndex = 0;
            this.setcodabar_chb_display.Text = "显示字符(T)";
            this.setcodabar_chb_display.AccessibleName = "显示字符(T)";
            this.setcodabar_chb_display.UseVisualStyleBackColor = true;
            // 
            // setcodabar_gbox2
            // 
            this.setcodabar_gbox2.Controls.Add(this.setcodabar_gbox2_rad4);
            this.setcodabar_gbox2.Controls.Add(this.setcodabar_gbox2_rad3);
            this.setcodabar_gbox2.Controls.Add(this.setcodabar_gbox2_rad2);
            this.setcodabar_gbox2.Controls.Add(this.setcodabar_gbox2_rad1);
            this.setcodabar_gbox2.Location = new System.Drawing.Point(12, 145);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
        #endregion
    }
}
