/*
 * Dialog for picking a barcode symbology from a list box and editing a control-code string.
 * Choosing a list entry fills the detail labels with fixed text for that symbology (use,
 * dimension, character set, length range) and raises that symbology's settings panel. The code
 * button opens or closes a BarCodeControlCodeForm, which is seeded with the current code label
 * text and writes edits back through its event. The confirm button raises BarCodeEvent with a
 * fixed "1" argument and does not read the panel controls. Every handler relies on the constructor
 * having built the controls first.
 */
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public partial class BarCodeForm : Form
    {
        /// <summary>
        /// Holds the open control-code child form, or null when none is open. input_btn_code_Click
        /// uses its null state as a toggle: null means the next click opens a child, and non-null
        /// means the next click closes it.
        /// </summary>
        private Form _subform;
        private TabControl tabControl_Barcode;
        private TabPage tabPage1;
        private Panel input_panelcode;
        private Label input_lbl_code;
        private Label input_lbl5;
        private Button input_btn_code;
        private TextBox input_txt_data;
        private Label input_lbl3;
        private Button input_btn_seq;
        private Label input_lbl_bit;
        private Label input_lbl2;
        private Label input_lbl_agreement;
        private Label input_lbl1;
        private TabPage tabPage2;
        private Panel panel_preview;
        /// <summary>
        /// Entries in this list drive the switch in listbox_agreement_SelectedIndexChanged. An
        /// entry's ToString text must match a case label exactly, including case, spaces and
        /// parentheses, or no panel changes and the detail labels go blank.
        /// </summary>
        private ListBox listbox_agreement;
        private Label label2;
        private Label label1;
        private TabPage tabPage3;
        private Panel panel_set_maxicode;
        private ComboBox setmaxicode_cmbbox_model;
        private Label setmaxicode_lbl3;
        private GroupBox setmaxicode_gbox1;
        private CheckBox setmaxicode_gbox1_chb_conn;
        private Label setmaxicode_lbl5;
        private NumericUpDown setmaxicode_numupdown_space;
        private Label setmaxicode_lbl4;
        private NumericUpDown setmaxicode_numupdown_local;
        private CheckBox setmaxicode_gbox1_chb_affix;
        private Label setmaxicode_lbl2;
        private Label setmaxicode_lbl1;
        private Panel panel_set_pdf417;
        private GroupBox setpdf417_gbox2;
        private CheckBox setpdf417_chb_row;
        private NumericUpDown setpdf417_numupdown_row;
        private GroupBox setpdf417_gbox1;
        private CheckBox setpdf417_chb_col;
        private NumericUpDown setpdf417_numupdown_col;
        private ComboBox setpdf417_cmbbox_level;
        private Label setpdf417_lbl4;
        private ComboBox setpdf417_cmbbox_model;
        private Label setpdf417_lbl3;
        private GroupBox setpdf417_gbox4;
        private CheckBox setpdf417_gbox4_chb_conn;
        private Label setpdf417_lbl6;
        private NumericUpDown setpdf417_numupdown_space;
        private Label setpdf417_lbl5;
        private NumericUpDown setpdf417_numupdown_local;
        private CheckBox setpdf417_gbox4_chb_affix;
        private GroupBox setpdf417_gbox3;
        private RadioButton setpdf417_gbox3_rad4;
        private RadioButton setpdf417_gbox3_rad3;
        private RadioButton setpdf417_gbox3_rad2;
        private RadioButton setpdf417_gbox3_rad1;
        private Label setpdf417_lbl2;
        private Label setpdf417_lbl1;
        private Panel panel_set_aztec;
        private DomainUpDown setaztec_domainupdown_level;
        private Label setaztec_lbl6;
        private ComboBox setaztec_cmbbox_size;
        private Label setaztec_lbl4;
        private Label setaztec_lbl5;
        private ComboBox setaztec_cmbbox_model;
        private Label setaztec_lbl3;
        private GroupBox setaztec_gbox1;
        private CheckBox setaztec_chb_change;
        private CheckBox setaztec_chb_auto;
        private NumericUpDown setaztec_numupdown_digit;
        private GroupBox setaztec_gbox3;
        private TextBox setaztec_gbox3_txt;
        private Label setaztec_lbl10;
        private CheckBox setaztec_gbox3chb_conn;
        private Label setaztec_lbl9;
        private NumericUpDown setaztec_numupdown_space;
        private CheckBox setaztec_gbox3chb_auto;
        private Label setaztec_lbl8;
        private NumericUpDown setaztec_numupdown_local;
        private CheckBox setaztec_gbox3_rad_affix;
        private GroupBox setaztec_gbox2;
        private TextBox setaztec_gbox2_txt;
        private CheckBox setaztec_gbox2_rad6;
        private CheckBox setaztec_gbox2_rad5;
        private CheckBox setaztec_gbox2_rad4;
        private CheckBox setaztec_gbox2_rad3;
        private CheckBox setaztec_gbox2_rad2;
        private CheckBox setaztec_gbox2_rad1;
        private CheckBox setaztec_gbox2_rad_move;
        private Label setaztec_lbl2;
        private Label setaztec_lbl1;
        private Panel panel_set_matrix;
        private CheckBox setmatrix_chb_agreement;
        private ComboBox setmatrix_cmbbox_macro;
        private Label setmatrix_lbl6;
        private ComboBox setmatrix_cmbbox_size;
        private Label setmatrix_lbl4;
        private Label setmatrix_lbl5;
        private ComboBox setmatrix_cmbbox_model;
        private Label setmatrix_lbl3;
        private GroupBox setmatrix_gbox2;
        private CheckBox setmatrix_gbox2chb_conn;
        private Label setmatrix_lbl9;
        private NumericUpDown setmatrix_numupdown_space;
        private CheckBox setmatrix_gbox2chb_auto;
        private Label setmatrix_lbl8;
        private NumericUpDown setmatrix_numupdown_local;
        private CheckBox setmatrix_gbox2_rad_affix;
        private GroupBox setmatrix_gbox1;
        private TextBox setmatrix_gbox1_txt;
        private CheckBox setmatrix_gbox1_rad6;
        private CheckBox setmatrix_gbox1_rad5;
        private CheckBox setmatrix_gbox1_rad4;
        private CheckBox setmatrix_gbox1_rad3;
        private CheckBox setmatrix_gbox1_rad2;
        private CheckBox setmatrix_gbox1_rad1;
        private CheckBox setmatrix_gbox1_rad_move;
        private Label setmatrix_lbl2;
        private Label setmatrix_lbl1;
        private Panel panel_set_qrcode;
        private ComboBox setqrcode_cmbbox_mbcs;
        private Label setqrcode_lbl7;
        private ComboBox setqrcode_cmbbox_level;
        private Label setqrcode_lbl6;
        private ComboBox setqrcode_cmbbox_size;
        private Label setqrcode_lbl4;
        private Label setqrcode_lbl5;
        private ComboBox setqrcode_cmbbox_model;
        private Label setqrcode_lbl3;
        private GroupBox setqrcode_gbox1;
        private CheckBox setqrcode_chb_change;
        private CheckBox setqrcode_chb_auto;
        private NumericUpDown setqrcode_numupdown_digit;
        private GroupBox setqrcode_gbox3;
        private CheckBox setqrcode_gbox3chb_conn;
        private Label setqrcode_lbl9;
        private NumericUpDown setqrcode_numupdown_space;
        private CheckBox setqrcode_gbox3chb_auto;
        private Label setqrcode_lbl8;
        private NumericUpDown setqrcode_numupdown_local;
        private CheckBox setqrcode_gbox2_rad_affix;
        private GroupBox setqrcode_gbox2;
        private TextBox setqrcode_gbox2_txt;
        private CheckBox setqrcode_gbox2_rad6;
        private CheckBox setqrcode_gbox2_rad5;
        private CheckBox setqrcode_gbox2_rad4;
        private CheckBox setqrcode_gbox2_rad3;
        private CheckBox setqrcode_gbox2_rad2;
        private CheckBox setqrcode_gbox2_rad1;
        private CheckBox setqrcode_gbox2_rad_move;
        private Label setqrcode_lbl2;
        private Label setqrcode_lbl1;
        private Panel panel_set_rss;
        private Label setrss_lbl4;
        private ComboBox setrss_cmbbox_model;
        private Label setrss_lbl3;
        private GroupBox setrss_gbox2;
        private NumericUpDown setrss_numupdown_sign;
        private CheckBox setrss_chb_filldata01;
        private GroupBox setrss_gbox4;
        private CheckBox setrss_chb_display;
        private RadioButton setrss_gbox4_rad4;
        private RadioButton setrss_gbox4_rad3;
        private RadioButton setrss_gbox4_rad2;
        private RadioButton setrss_gbox4_rad1;
        private GroupBox setrss_gbox3;
        private RadioButton setrss_gbox3_rad4;
        private RadioButton setrss_gbox3_rad3;
        private RadioButton setrss_gbox3_rad2;
        private RadioButton setrss_gbox3_rad1;
        private CheckBox setrss_chb_margin;
        private GroupBox setrss_gbox1;
        private NumericUpDown setrss_numupdown_digit;
        private CheckBox setrss_chb_auto;
        private Label setrss_lbl2;
        private Label setrss_lbl1;
        private Panel panel_set_ean13;
        private CheckBox setean13_chb_char;
        private GroupBox setean13_gbox2;
        private RadioButton setean13_gbox2_rad4;
        private RadioButton setean13_gbox2_rad3;
        private RadioButton setean13_gbox2_rad2;
        private RadioButton setean13_gbox2_rad1;
        private CheckBox setean13_chb_margin;
        private GroupBox setean13_gbox1;
        private NumericUpDown setean13_numupdown;
        private CheckBox setean13_chb_fill0;
        private Label setean13_lbl2;
        private Label setean13_lbl1;
        private CheckBox setean13_chb_length;
        private Panel panel_set_ean8;
        private CheckBox setean8_chb_char;
        private GroupBox setean8_gbox2;
        private RadioButton setean8_gbox2_rad4;
        private RadioButton setean8_gbox2_rad3;
        private RadioButton setean8_gbox2_rad2;
        private RadioButton setean8_gbox2_rad1;
        private CheckBox setean8_chb_margin;
        private GroupBox setean8_gbox1;
        private NumericUpDown setean8_numupdown;
        private CheckBox setean8_chb_fill0;
        private Label setean8_lbl2;
        private Label setean8_lbl1;
        private CheckBox setean8_chb_length;
        private Panel panel_set_upc_e;
        private CheckBox setupcE_chb_char;
        private GroupBox setupcE_gbox2;
        private RadioButton setupcE_gbox2_rad4;
        private RadioButton setupcE_gbox2_rad3;
        private RadioButton setupcE_gbox2_rad2;
        private RadioButton setupcE_gbox2_rad1;
        private CheckBox setupcE_chb_margin;
        private GroupBox setupcE_gbox1;
        private NumericUpDown setupcE_numupdown;
        private CheckBox setupcE_chb_fill0;
        private Label setupcE_lbl2;
        private Label setupcE_lbl1;
        private CheckBox setupcE_chb_length;
        private Panel panel_set_upc_a;
        private CheckBox setupcA_chb_char;
        private GroupBox setupcA_gbox2;
        private RadioButton setupcA_gbox2_rad4;
        private RadioButton setupcA_gbox2_rad3;
        private RadioButton setupcA_gbox2_rad2;
        private RadioButton setupcA_gbox2_rad1;
        private CheckBox setupcA_chb_margin;
        private GroupBox setupcA_gbox1;
        private NumericUpDown setupcA_numupdown;
        private CheckBox setupcA_chb_fill0;
        private Label setupcA_lbl2;
        private Label setupcA_lbl1;
        private CheckBox setupcA_chb_length;
        private Panel panel_set_itf;
        private CheckBox setitf_chb_protect;
        private GroupBox setitf_gbox3;
        private RadioButton setitf_gbox3_rad3;
        private RadioButton setitf_gbox3_rad2;
        private RadioButton setitf_gbox3_rad1;
        private CheckBox setitf_chb_bit;
        private GroupBox setitf_gbox4;
        private RadioButton setitf_gbox4_rad4;
        private RadioButton setitf_gbox4_rad3;
        private RadioButton setitf_gbox4_rad2;
        private RadioButton setitf_gbox4_rad1;
        private CheckBox setitf_chb_display;
        private GroupBox setitf_gbox2;
        private RadioButton setitf_gbox2_rad4;
        private RadioButton setitf_gbox2_rad3;
        private RadioButton setitf_gbox2_rad2;
        private RadioButton setitf_gbox2_rad1;
        private CheckBox setitf_chb_margin;
        private GroupBox setitf_gbox1;
        private NumericUpDown setitf_numupdown;
        private CheckBox setitf_chb_fill0;
        private CheckBox setitf_chb_auto;
        private Label setitf_lbl2;
        private Label setitf_lbl1;
        private Panel panel_set_codabar;
        private GroupBox setcodabar_gbox3;
        private RadioButton setcodabar_gbox3_rad3;
        private RadioButton setcodabar_gbox3_rad2;
        private RadioButton setcodabar_gbox3_rad1;
        private CheckBox setcodabar_chb_bit;
        private GroupBox setcodabar_gbox4;
        private RadioButton setcodabar_gbox4_rad4;
        private RadioButton setcodabar_gbox4_rad3;
        private RadioButton setcodabar_gbox4_rad2;
        private RadioButton setcodabar_gbox4_rad1;
        private CheckBox setcodabar_chb_display;
        private GroupBox setcodabar_gbox2;
        private RadioButton setcodabar_gbox2_rad4;
        private RadioButton setcodabar_gbox2_rad3;
        private RadioButton setcodabar_gbox2_rad2;
        private RadioButton setcodabar_gbox2_rad1;
        private CheckBox setcodabar_chb_margin;
        private GroupBox setcodabar_gbox1;
        private NumericUpDown setcodabar_numupdown;
        private CheckBox setcodabar_chb_fill0;
        private CheckBox setcodabar_chb_auto;
        private Label setcodabar_lbl2;
        private Label setcodabar_lbl1;
        private Panel panel_set_code128;
        private GroupBox set128_gbox3;
        private RadioButton set128_gbox3_rad4;
        private RadioButton set128_gbox3_rad3;
        private RadioButton set128_gbox3_rad2;
        private RadioButton set128_gbox3_rad1;
        private CheckBox set128_chb_display;
        private GroupBox set128_gbox2;
        private RadioButton set128_gbox2_rad4;
        private RadioButton set128_gbox2_rad3;
        private RadioButton set128_gbox2_rad2;
        private RadioButton set128_gbox2_rad1;
        private CheckBox set128_chb_margin;
        private GroupBox set128_gbox1;
        private NumericUpDown set128_numupdown;
        private CheckBox set128_chb_fill0;
        private CheckBox set128_chb_auto;
        private Label set128_lbl2;
        private Label set128_lbl1;
        private Panel panel_set_code39;
        private GroupBox set39_gbox4;
        private RadioButton set39_gbox4_rad4;
        private RadioButton set39_gbox4_rad3;
        private RadioButton set39_gbox4_rad2;
        private RadioButton set39_gbox4_rad1;
        private CheckBox set39_chb_display;
        private GroupBox set39_gbox3;
        private RadioButton set39_gbox3_rad3;
        private RadioButton set39_gbox3_rad2;
        private RadioButton set39_gbox3_rad1;
        private GroupBox set39_gbox2;
        private RadioButton set39_gbox2_rad4;
        private RadioButton set39_gbox2_rad3;
        private RadioButton set39_gbox2_rad2;
        private RadioButton set39_gbox2_rad1;
        private CheckBox set39_chb_margin;
        private GroupBox set39_gbox1;
        private NumericUpDown set39_numupdown;
        private CheckBox set39_chb_fill0;
        private CheckBox set39_chb_auto;
        private Label set39_lbl2;
        private Label set39_lbl1;
        private CheckBox set39_chb_bit;
        private Button btn_sure;
        private Button btn_cancel;
        private Panel panel_details;
        /// <summary>
        /// The lab_* labels are overwritten on every selection change with the strings chosen in
        /// the switch.
        /// </summary>
        private Label lab_bit;
        private Label lab_character;
        private Label lab_format;
        private Label lab_use;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        /// <summary>
        /// Receives the selected entry's text with a fixed suffix appended, for example "PDF417"
        /// followed by the suffix.
        /// </summary>
        private Label lab_describe;

        /// <summary>
        /// Raised only by btnSure_Click. Subscribers receive the sender passed to that handler and
        /// a BarCodeEventArgs built from the constant "1".
        /// </summary>
        public event BarCodeHandler BarCodeEvent;

        /// <summary>
        /// Designer component container. It is only disposed in Dispose, and only when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BarCodeForm()
        {
            // Must run before any handler below, because every handler reads or writes control
            // fields that would otherwise still be null.
            InitializeComponent();
        }
        
        private void BarCodeForm_Load(object sender, System.EventArgs e)
        {
            // Setting SelectedIndex raises SelectedIndexChanged when the index changes, so the
            // detail labels and a settings panel are filled before the form is first shown. The
            // list needs at least three entries, or ListBox throws ArgumentOutOfRangeException.
            listbox_agreement.SelectedIndex = 2;
        }

        /// <summary>
        /// Maps the selected symbology name to four description strings and a settings panel, then
        /// writes the strings to the detail labels. Panel visibility persists between calls. For
        /// example, picking QR CODE and then EAN8 leaves both panels visible, with EAN8 in front.
        /// </summary>
        private void listbox_agreement_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Assumes an entry is selected. SelectedItem is null when the list has no selection.
            string str = listbox_agreement.SelectedItem.ToString();
            // These start empty, so a name matched by no case clears all four labels and leaves
            // every panel's visibility and order unchanged.
            string use = "";
            string format = "";
            string character = "";
            string bit = "";
            // Compares plain strings with ordinal equality, so "Code39" would not match "CODE39".
            switch (str)
            {
                case "CODE39":
                    use = "工业字段";
                    format = "一维";
                    character = "0-9 A-Z $ / % + - .空格";
                    bit = "1-250";
                    // Panels are only hidden in the CODE93 case. Otherwise which settings panel
                    // the user sees depends only on z-order: whichever one was last brought to the
                    // front covers the others.
                    this.panel_set_code39.Visible = true;
                    this.panel_set_code39.BringToFront();
                    break;
                // CODE93 has no settings panel, so every settings panel is hidden while the labels
                // change to CODE93's values.
                case "CODE93":
                    // Use and character set stay empty here, so those two labels are blank while
                    // CODE93 is selected.
                    use = "";
                    format = "一维";
                    character = "";
                    bit = "1-250";
                    this.panel_set_code39.Visible = false;
                    this.panel_set_code128.Visible = false;
                    this.panel_set_codabar.Visible = false;
                    this.panel_set_itf.Visible = false;
                    this.panel_set_rss.Visible = false;
                    this.panel_set_upc_a.Visible = false;
                    this.panel_set_upc_e.Visible = false;
                    this.panel_set_ean8.Visible = false;
                    this.panel_set_ean13.Visible = false;
                    this.panel_set_qrcode.Visible = false;
                    this.panel_set_matrix.Visible = false;
                    this.panel_set_aztec.Visible = false;
                    this.panel_set_pdf417.Visible = false;
                    this.panel_set_maxicode.Visible = false;
                    break;
                // Each remaining case follows the same pattern: set the four strings, make the
                // symbology's own panel visible, and raise it above the other panels.
                case "CODE128":
                    use = "邮寄和分布";
                    format = "一维";
                    character = "所有ASCII字符";
                    bit = "1-250";
                    this.panel_set_code128.Visible = true;
                    this.panel_set_code128.BringToFront();
                    break;
                case "Codabar":
                    use = "邮寄和发布管理";
                    format = "一维";
                    character = "0-9 A-D $ / : + - .";
                    // Unlike the other linear symbologies listed, the minimum length shown here is
                    // 3 rather than 1.
                    bit = "3-250";
                    this.panel_set_codabar.Visible = true;
                    this.panel_set_codabar.BringToFront();
                    break;
                case "ITF":
                    use = "邮寄和分布";
                    format = "一维";
                    character = "0-9";
                    bit = "1-250";
                    this.panel_set_itf.Visible = true;
                    this.panel_set_itf.BringToFront();
                    break;
                // The length text is shown to the user as written. Here it gives a general range
                // plus a larger numeric-only maximum in parentheses. Nothing in this handler
                // checks the input data against it.
                case "GS1 DataBar(RSS)":
                    use = "邮寄,分布和医疗";
                    format = "一维";
                    character = "0-9 A-Z a-z ! \" % & '()* + ,-./:;<=> ? _ 空格";
                    bit = "1-40,(纯数字时最大为74)";
                    this.panel_set_rss.Visible = true;
                    this.panel_set_rss.BringToFront();
                    break;
                case "UPC-A":
                    use = "邮寄和分布";
                    format = "一维";
                    character = "0-9";
                    // The fixed-length symbologies describe length as data digits plus one check
                    // digit, for example 11 + 1 gives 12 digits for UPC-A.
                    bit = "11 + 1(检查位数)";
                    this.panel_set_upc_a.Visible = true;
                    this.panel_set_upc_a.BringToFront();
                    break;
                case "UPC-E":
                    use = "邮寄和分布";
                    format = "一维";
                    character = "0-9";
                    bit = "6 + 1(检查位数)";
                    this.panel_set_upc_e.Visible = true;
                    this.panel_set_upc_e.BringToFront();
                    break;
                case "EAN8":
                    use = "邮寄和分布";
                    format = "一维";
                    character = "0-9";
                    bit = "7 + 1(检查位数)";
                    this.panel_set_ean8.Visible = true;
                    this.panel_set_ean8.BringToFront();
                    break;
                case "EAN13":
                    use = "邮寄,分布和发布";
                    format = "一维";
                    character = "0-9";
                    bit = "12 + 1(检查位数)";
                    this.panel_set_ean13.Visible = true;
                    this.panel_set_ean13.BringToFront();
                    break;
                // From here on the format string marks two-dimensional symbologies, and the
                // character set is given as all characters.
                case "QR CODE":
                    use = "一般";
                    format = "二维(矩阵)";
                    character = "所有字符";
                    bit = "1-1817,(纯数字时最大为7089)";
                    this.panel_set_qrcode.Visible = true;
                    this.panel_set_qrcode.BringToFront();
                    break;
                case "Data Matrix":
                    use = "电子";
                    format = "二维(矩阵)";
                    character = "所有字符";
                    bit = "1-777,(纯数字时最大为3116)";
                    this.panel_set_matrix.Visible = true;
                    this.panel_set_matrix.BringToFront();
                    break;
                case "AztecCode":
                    use = "一般";
                    format = "二维(矩阵)";
                    character = "所有字符";
                    bit = "1-3067,(纯数字时最大为3832)";
                    this.panel_set_aztec.Visible = true;
                    this.panel_set_aztec.BringToFront();
                    break;
                case "PDF417":
                    use = "邮寄和分布";
                    // PDF417 is the only case whose format text differs from the matrix wording
                    // used by the other two-dimensional entries.
                    format = "二维(静态)";
                    character = "所有字符";
                    bit = "1-1850,(纯数字时最大为2710)";
                    this.panel_set_pdf417.Visible = true;
                    this.panel_set_pdf417.BringToFront();
                    break;
                case "MaxiCode":
                    use = "邮寄和分布";
                    format = "二维(矩阵)";
                    character = "所有字符";
                    bit = "1-93,(纯数字时最大为139)";
                    this.panel_set_maxicode.Visible = true;
                    this.panel_set_maxicode.BringToFront();
                    break;
            }
            // Runs after every selection, matched or not, so the labels always reflect the latest
            // pick even when the switch chose no case.
            lab_describe.Text = str + "描述";
            lab_use.Text = use;
            lab_format.Text = format;
            lab_character.Text = character;
            lab_bit.Text = bit;
        }

        /// <summary>
        /// Uses the null-conditional invoke, so a click with no subscribers does nothing. It
        /// neither closes the form nor sets a DialogResult, and it forwards the received sender
        /// unchanged.
        /// </summary>
        private void btnSure_Click(object sender, System.EventArgs e)
        {
            BarCodeEvent?.Invoke(sender, new BarCodeEventArgs("1"));
        }

        /// <summary>
        /// Toggles the control-code child form. The first click opens it next to the data text box,
        /// the next click closes it, and the click after that opens a fresh instance.
        /// </summary>
        private void input_btn_code_Click(object sender, System.EventArgs e)
        {
            // A new child is constructed on every click, but it is only kept and shown when no
            // child is currently open.
            BarCodeControlCodeForm subForm = new BarCodeControlCodeForm();
            if (_subform == null)
            {
                _subform = subForm;
                // Subscribing before Show means edits the child reports at any point after opening
                // reach subform_TransfEvent and update the code label.
                subForm.BarCodeControlCodeEvent += subform_TransfEvent;
                // Seeds the child with the code currently shown on this form, so reopening starts
                // from the last value the child sent back.
                subForm.Code = this.input_lbl_code.Text;
                // Shows the child modelessly, so this form stays usable. The owner passed is this
                // form's Parent, which is null for a top-level form, and in that case the child
                // has no owner.
                _subform.Show(this.Parent);
                // Treats input_txt_data.Location as a point in this form's client area and
                // converts it to screen coordinates for the child's top-left corner. The position
                // is applied after Show.
                _subform.Location = this.PointToScreen(input_txt_data.Location);
            }
            else
            {
                // Closing and clearing the field together keeps the toggle consistent, so the next
                // click takes the open branch and builds a new child.
                _subform.Close();
                _subform = null;
            }
        }

        /// <summary>
        /// Handler for the child's BarCodeControlCodeEvent. It copies the reported string straight
        /// into the code label, which later seeds the next child that is opened.
        /// </summary>
        void subform_TransfEvent(string value)
        {
            this.input_lbl_code.Text = value;
        }

        /// <summary>
        /// Standard dispose pattern: the component container is released only on an explicit
        /// dispose (disposing is true), and the base class disposal always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
