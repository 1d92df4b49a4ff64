/*
 * Edits the RFID settings of a DrawRfid page object inside the shared property dialog. On Load,
 * fixed label-to-enum dictionaries are bound to the combo boxes, and the object's stored enum
 * choices are selected if the object already has a reader type. Change handlers show, hide, enable
 * or disable dependent controls. InitViewByDrawObject copies the object's text, checkbox and
 * data-source values into the controls. SaveDrawObjectProperty writes the control values back to
 * the object before handing over to the base save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.PageSetting;
using Vellevia.Proprietary;
using Vellevia.Renderers;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// Removes the generic text, font, color and fill tabs and adds an RFID tab. Its settings are
    /// read from and written to the DrawObject it is given.
    /// </summary>
    public class RfidForm : BasePropertyForm
    {
        #region 变量

        private System.Windows.Forms.TabPage tpRfid;
        private System.Windows.Forms.GroupBox grbKillPassword;
        private System.Windows.Forms.GroupBox grbPassword;
        private System.Windows.Forms.GroupBox grbAccessControl;
        private System.Windows.Forms.GroupBox grbRFID;
        private System.Windows.Forms.Label lblReaderType;
        private System.Windows.Forms.Label lblHex1;
        private System.Windows.Forms.TextBox txtEncodingLengthHex;
        private System.Windows.Forms.Label lblEncodingLengthHex;
        private System.Windows.Forms.TextBox txtMilitaryProtocol;
        private System.Windows.Forms.Label lblHex;
        private System.Windows.Forms.TextBox txtPCValueHex;
        private System.Windows.Forms.RadioButton rdoMilitaryProtocol;
        private System.Windows.Forms.RadioButton rdoISO18000_6C;
        private System.Windows.Forms.CheckBox chkEpcControlEnabled;
        private System.Windows.Forms.Label lblStartBlockIndex;
        private System.Windows.Forms.TextBox txtStartBlockIndex;
        private System.Windows.Forms.ComboBox cbxDataType;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.ComboBox cbxDataBlockPosition;
        private System.Windows.Forms.Label lblDataBlockPosition;
        private System.Windows.Forms.ComboBox cbxReaderType;
        private System.Windows.Forms.ComboBox cbxTidBlockAccess;
        private System.Windows.Forms.Label lblTidBlockAccess;
        private System.Windows.Forms.ComboBox cbxKillPwd;
        private System.Windows.Forms.Label lblKillPwd;
        private System.Windows.Forms.ComboBox cbxAccessPwd;
        private System.Windows.Forms.Label lblAccessPwd;
        private System.Windows.Forms.ComboBox cbxUserBlockAccess;
        private System.Windows.Forms.Label lblUserBlockAccess;
        private System.Windows.Forms.ComboBox cbxEpcBlockAccess;
        private System.Windows.Forms.Label lblEpcBlockAccess;
        private System.Windows.Forms.Button btnRandomNewKillPwd;
        private System.Windows.Forms.Label lblNewKillPwd;
        private System.Windows.Forms.TextBox txtNewKillPwd;
        private System.Windows.Forms.CheckBox chkModifyKillPwd;
        private System.Windows.Forms.Button btnRandomNewPwd;
        private System.Windows.Forms.Label lblOldPwd;
        private System.Windows.Forms.TextBox txtOldAccessPwd;
        private System.Windows.Forms.Label lblNewPwd;
        private System.Windows.Forms.TextBox txtNewAccessPwd;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 字典

        //读写器类型 Key：ContentStr Value：ReaderTypeEnum
        private readonly Dictionary<string, DrawRfid.ReaderTypeEnum> readerTypeDict = new Dictionary<string, DrawRfid.ReaderTypeEnum>
            {
                {"ISO 18000-6C",DrawRfid.ReaderTypeEnum.ISO18000_6C},
                {"EPC Gen2",DrawRfid.ReaderTypeEnum.EPC_GEN2}
            };

        //数据段位置
        private readonly Dictionary<string, DrawRfid.DataBlockPositionEnum> RfidDataLocationDic = new Dictionary<string, DrawRfid.DataBlockPositionEnum>
            {
                {"EPC",DrawRfid.DataBlockPositionEnum.EPC},
                {"TID",DrawRfid.DataBlockPositionEnum.TID},
                {"用户",DrawRfid.DataBlockPositionEnum.USER}
            };

        //数据类型
        private readonly Dictionary<string, DrawRfid.DataTypeEnum> RfidDataTypeDic = new Dictionary<string, DrawRfid.DataTypeEnum>
            {
                {"十六进制",DrawRfid.DataTypeEnum.HEX},
                {"ASCII",DrawRfid.DataTypeEnum.ASCII},
            };

        //访问控制
        private readonly Dictionary<string, DrawRfid.AccessControlEnum> RfidAccessControlDic = new Dictionary<string, DrawRfid.AccessControlEnum>
            {
                {"打开",DrawRfid.AccessControlEnum.OPEN},
                {"锁定",DrawRfid.AccessControlEnum.LOCK},
                {"永久锁定",DrawRfid.AccessControlEnum.LOCK_INDEFINITE_TIME},
                {"解锁",DrawRfid.AccessControlEnum.UNLOCK},
                {"永久解锁",DrawRfid.AccessControlEnum.UNLOCK_INDEFINITE_TIME},
                {"解锁/重新锁定",DrawRfid.AccessControlEnum.UNLOCK_THEN_LOCK},
                {"解锁/重新永久锁定",DrawRfid.AccessControlEnum.UNLOCK_THEN_LOCK_INDEFINITE_TIME},
            };
        #endregion 字典

        #region 载入

        /// <summary>
        /// This is a hard cast. If DrawObject is a different draw type, the first access throws
        /// InvalidCastException.
        /// </summary>
        public DrawRfid DrawRfid => (DrawRfid)DrawObject;

        public RfidForm()
        {
            InitializeComponent();

            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
        }

        /// <summary>
        /// DrawObject is assigned here as well as being passed to the base constructor, so the
        /// DrawRfid cast reads this object. Language strings are loaded after InitializeComponent,
        /// so the controls they apply to already exist.
        /// </summary>
        public RfidForm(DrawObject drawObject)
            : base(drawObject)
        {
            InitializeComponent();
            DrawObject = drawObject;

            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
        }

        /// <summary>
        /// Setting Parent to null takes these four tab pages out of tabControlMain, so they are not
        /// shown for an RFID object.
        /// </summary>
        protected override void InitializeComponent2()
        {
            tpText.Parent = null;
            tpFont.Parent = null;
            tpColor.Parent = null;
            tpFill.Parent = null;
            InitComponentsStatics();
        }

        /// <summary>
        /// Each combo shows a dictionary Key as its text and returns the enum Value through
        /// SelectedValue. The five access combos share RfidAccessControlDic, but each gets its own
        /// BindingSource, so each keeps its own current item.
        /// </summary>
        private void RfidForm_Load(object sender, EventArgs e)
        {
            // 读写器类型
            cbxReaderType.DataSource = new BindingSource(readerTypeDict, null);
            cbxReaderType.DisplayMember = "Key";
            cbxReaderType.ValueMember = "Value";

            //数据段位置
            cbxDataBlockPosition.DataSource = new BindingSource(RfidDataLocationDic, null);
            cbxDataBlockPosition.DisplayMember = "Key";
            cbxDataBlockPosition.ValueMember = "Value";

            //数据类型
            cbxDataType.DataSource = new BindingSource(RfidDataTypeDic, null);
            cbxDataType.DisplayMember = "Key";
            cbxDataType.ValueMember = "Value";

            //EPC区访问控制
            cbxEpcBlockAccess.DataSource = new BindingSource(RfidAccessControlDic, null);
            cbxEpcBlockAccess.DisplayMember = "Key";
            cbxEpcBlockAccess.ValueMember = "Value";

            //Kill Password
            cbxKillPwd.DataSource = new BindingSource(RfidAccessControlDic, null);
            cbxKillPwd.DisplayMember = "Key";
            cbxKillPwd.ValueMember = "Value";

            //User Block
            cbxUserBlockAccess.DataSource = new BindingSource(RfidAccessControlDic, null);
            cbxUserBlockAccess.DisplayMember = "Key";
            cbxUserBlockAccess.ValueMember = "Value";

            //TID Block
            cbxTidBlockAccess.DataSource = new BindingSource(RfidAccessControlDic, null);
            cbxTidBlockAccess.DisplayMember = "Key";
            cbxTidBlockAccess.ValueMember = "Value";

            //Access Password
            cbxAccessPwd.DataSource = new BindingSource(RfidAccessControlDic, null);
            cbxAccessPwd.DisplayMember = "Key";
            cbxAccessPwd.ValueMember = "Value";

            //初始化选择index为0
            cbxReaderType.SelectedIndex = 0;
            // These defaults apply to a new object. Setting the access combos to index 0 also runs
            // cbxEpcBlockAccess_SelectedIndexChanged, and index 0 (OPEN) is in neither index
            // array, so the password controls stay disabled.
            cbxDataBlockPosition.SelectedIndex = 0;
            cbxDataType.SelectedIndex = 0;
            cbxEpcBlockAccess.SelectedIndex = 0;
            cbxAccessPwd.SelectedIndex = 0;
            cbxTidBlockAccess.SelectedIndex = 0;
            cbxUserBlockAccess.SelectedIndex = 0;
            cbxKillPwd.SelectedIndex = 0;

            //由已存在的页面对象，初始化界面
            if (DrawRfid.ReaderType != DrawRfid.ReaderTypeEnum.NONE)
            {
                cbxReaderType.SelectedValue = DrawRfid.ReaderType;
                cbxDataBlockPosition.SelectedValue = DrawRfid.DataBlockPosition;
                cbxDataType.SelectedValue = DrawRfid.DataType;
                cbxEpcBlockAccess.SelectedValue = DrawRfid.EpcBlockAccess;
                cbxKillPwd.SelectedValue = DrawRfid.KillPwd;
                cbxUserBlockAccess.SelectedValue = DrawRfid.UserBlockAccess;
                cbxTidBlockAccess.SelectedValue = DrawRfid.TidBlockAccess;
                cbxAccessPwd.SelectedValue = DrawRfid.AccessPwd;
            }
        }
        #endregion 载入

        #region 事件响应
        /// <summary>
        /// Checking the box shows all eight PC-word controls and forces the ISO radio on. That
        /// fires rdoISO18000_6C_CheckedChanged, which enables the PC value box and disables the
        /// protocol-header and encoding-length fields. Unchecking only hides the controls and
        /// leaves the radio state as it is.
        /// </summary>
        private void chkEpcControlEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEpcControlEnabled.Checked)
            {
                rdoISO18000_6C.Visible = rdoMilitaryProtocol.Visible = txtPCValueHex.Visible =
                    txtMilitaryProtocol.Visible = lblHex.Visible = lblHex1.Visible = lblEncodingLengthHex.Visible = txtEncodingLengthHex.Visible = true;
                rdoISO18000_6C.Checked = true;
            }
            else
            {
                rdoISO18000_6C.Visible = rdoMilitaryProtocol.Visible = txtPCValueHex.Visible =
    txtMilitaryProtocol.Visible = lblHex.Visible = lblHex1.Visible = lblEncodingLengthHex.Visible = txtEncodingLengthHex.Visible = false;
            }
        }

        /// <summary>
        /// Both radios use this handler, so one click runs it twice: once for the radio being
        /// unchecked and once for the one being checked. Each run reads the current Checked states,
        /// so the enabled set always matches the selected radio. If neither radio is checked,
        /// nothing changes.
        /// </summary>
        private void rdoISO18000_6C_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoISO18000_6C.Checked)
            {
                txtPCValueHex.Enabled = lblHex.Enabled = true;
                txtMilitaryProtocol.Enabled = lblHex1.Enabled = lblEncodingLengthHex.Enabled = txtEncodingLengthHex.Enabled = false;
            }
            else if (rdoMilitaryProtocol.Checked)
            {
                txtMilitaryProtocol.Enabled = lblHex1.Enabled = lblEncodingLengthHex.Enabled = txtEncodingLengthHex.Enabled = true;
                txtPCValueHex.Enabled = lblHex.Enabled = false;
            }
        }

        /// <summary>
        /// All five access combos use this handler. The numbers are positions in the
        /// RfidAccessControlDic list: 1, 2, 5 and 6 are the entries that lock, and 3, 4, 5 and 6
        /// are the entries that unlock.
        /// </summary>
        private void cbxEpcBlockAccess_SelectedIndexChanged(object sender, EventArgs e)
        {
            int[] readIndex = { 1, 2, 5, 6 };
            int[] writeIndex = { 3, 4, 5, 6 };

            //只读
            lblOldPwd.Enabled = txtOldAccessPwd.Enabled = lblNewPwd.Enabled = txtNewAccessPwd.Enabled = btnRandomNewPwd.Enabled = false;

            // Any locking choice enables the new-password box and its Random button. For example,
            // EPC at index 1 with the rest at 0 enables only these.
            if (readIndex.Contains(cbxEpcBlockAccess.SelectedIndex) || readIndex.Contains(cbxAccessPwd.SelectedIndex) ||
                readIndex.Contains(cbxTidBlockAccess.SelectedIndex) || readIndex.Contains(cbxUserBlockAccess.SelectedIndex) || readIndex.Contains(cbxKillPwd.SelectedIndex))
            {
                lblNewPwd.Enabled = txtNewAccessPwd.Enabled = btnRandomNewPwd.Enabled = true;
            }
            //只写
            if (writeIndex.Contains(cbxEpcBlockAccess.SelectedIndex) || writeIndex.Contains(cbxAccessPwd.SelectedIndex) ||
                writeIndex.Contains(cbxTidBlockAccess.SelectedIndex) || writeIndex.Contains(cbxUserBlockAccess.SelectedIndex) ||
                writeIndex.Contains(cbxKillPwd.SelectedIndex))
            {
                // Any unlocking choice enables the old-password box. Index 5 or 6 is in both
                // arrays, so it enables both the old and the new fields.
                lblOldPwd.Enabled = txtOldAccessPwd.Enabled = true;
            }
        }

        /// <summary>
        /// The new kill-password box and its Random button are only editable while the modify box
        /// is checked.
        /// </summary>
        private void chkModifyKillPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (chkModifyKillPwd.Checked)
            {
                lblNewKillPwd.Enabled = txtNewKillPwd.Enabled = btnRandomNewKillPwd.Enabled = true;
            }
            else
            {
                lblNewKillPwd.Enabled = txtNewKillPwd.Enabled = btnRandomNewKillPwd.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the box with a new 8-character random hex string from GenerateHexString.
        /// </summary>
        private void btnRandomNewPwd_Click(object sender, EventArgs e)
        {
            txtNewAccessPwd.Text = GenerateHexString();
        }

        private void btnRandomNewKillPwd_Click(object sender, EventArgs e)
        {
            txtNewKillPwd.Text = GenerateHexString();
        }

        private void cbxReaderType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion 事件响应

        #region 保存和初始化对象

        /// <summary>
        /// Each combo value is type-checked first. If a combo has no selection, SelectedValue is
        /// not the expected enum, and the object's previous value stays unchanged.
        /// </summary>
        protected override void SaveDrawObjectProperty()
        {
            //保存
            if (cbxReaderType.SelectedValue is DrawRfid.ReaderTypeEnum content)
            {
                DrawRfid.ReaderType = content;
            }

            if (cbxDataBlockPosition.SelectedValue is DrawRfid.DataBlockPositionEnum content1)
            {
                DrawRfid.DataBlockPosition = content1;
            }

            if (cbxDataType.SelectedValue is DrawRfid.DataTypeEnum content2)
            {
                DrawRfid.DataType = content2;
            }

            if (cbxEpcBlockAccess.SelectedValue is DrawRfid.AccessControlEnum content3)
            {
                DrawRfid.EpcBlockAccess = content3;
            }

            if (cbxKillPwd.SelectedValue is DrawRfid.AccessControlEnum content4)
            {
                DrawRfid.KillPwd = content4;
            }

            if (cbxUserBlockAccess.SelectedValue is DrawRfid.AccessControlEnum content5)
            {
                DrawRfid.UserBlockAccess = content5;
            }

            if (cbxTidBlockAccess.SelectedValue is DrawRfid.AccessControlEnum content6)
            {
                DrawRfid.TidBlockAccess = content6;
            }

            if (cbxAccessPwd.SelectedValue is DrawRfid.AccessControlEnum content7)
            {
                DrawRfid.AccessPwd = content7;
            }
            // Empty or non-numeric text leaves the stored StartBlockIndex as it was.
            if (int.TryParse(txtStartBlockIndex.Text, out var startBlockIndex))
            {
                DrawRfid.StartBlockIndex = startBlockIndex;
            }

            DrawRfid.EpcControlEnabled = chkEpcControlEnabled.Checked;
            // If neither radio is checked, this stores false, and the protocol-header text box
            // becomes the PCValueHex source on the next line.
            DrawRfid.IsISO18000_6C = rdoISO18000_6C.Checked ? true : false;
            // Both protocols share the single PCValueHex property, so only the text box for the
            // selected radio is saved. EncodingLengthHex is saved whatever the radio state.
            DrawRfid.PCValueHex = rdoISO18000_6C.Checked ? txtPCValueHex.Text : txtMilitaryProtocol.Text;
            DrawRfid.EncodingLengthHex = txtEncodingLengthHex.Text;
            DrawRfid.ModifyKillPwd = chkModifyKillPwd.Checked;
            DrawRfid.Content = txtSharedVariableExample.Text;
            //流水号
            DrawRfid.IsSerialNumber = false;
            //Excel
            if (cmbDataSource.SelectedIndex == 0)
            {
                // Data source index 0 clears the Excel flag. Index 1 binds to the chosen column,
                // and index 2 marks the object as a serial number. IsSerialNumber is reset just
                // above, so only index 2 leaves it true.
                DrawObject.IsBdExcel = false;
            }
            else if (cmbDataSource.SelectedIndex == 1)
            {
                DrawRfid.DataColumn = cmbDataColumn.SelectedIndex;
                DrawObject.IsBdExcel = true;
            }
            else if (cmbDataSource.SelectedIndex == 2)
            {
                DrawRfid.IsSerialNumber = true;
            }
            base.SaveDrawObjectProperty();
        }

        /// <summary>
        /// The base view is set up first, and the RFID fields are filled after it.
        /// </summary>
        protected override void InitViewByDrawObject()
        {
            base.InitViewByDrawObject();
            txtStartBlockIndex.Text = DrawRfid.StartBlockIndex.ToString();

            // This assignment fires chkEpcControlEnabled_CheckedChanged, which forces the ISO
            // radio on when it is true. The radios are set on the next lines so the stored
            // protocol choice overrides that forced value.
            chkEpcControlEnabled.Checked = DrawRfid.EpcControlEnabled;
            txtSharedVariableExample.Text = DrawRfid.Content;
            chkModifyKillPwd.Checked = DrawRfid.ModifyKillPwd;
            rdoISO18000_6C.Checked = DrawRfid.IsISO18000_6C;
            rdoMilitaryProtocol.Checked = !DrawRfid.IsISO18000_6C;
            // The stored PCValueHex is written only into the text box for the saved protocol, and
            // the other box keeps its current text.
            if (DrawRfid.IsISO18000_6C)
            {
                txtPCValueHex.Text = DrawRfid.PCValueHex.ToString();
            }
            else
            {
                txtMilitaryProtocol.Text = DrawRfid.PCValueHex.ToString();
            }

            txtEncodingLengthHex.Text = DrawRfid.EncodingLengthHex.ToString();
            // If IsBdExcel and IsSerialNumber are both true, the Excel choice wins because it is
            // tested first.
            if (DrawObject.IsBdExcel)
            {
                //数据源 选Excel
                cmbDataSource.SelectedIndex = 1;
                cmbDataColumn.SelectedIndex = DrawRfid.DataColumn;
            }
            else if (DrawRfid.IsSerialNumber)
            {
                //数据源 选流水号
                cmbDataSource.SelectedIndex = 2;
            }
            else
            {
                cmbDataSource.SelectedIndex = 0;
            }
            //页面中绑定有数据源的对象
            int bindingObj = 0;
            // This counts every item in the active document that carries bound data. A barcode
            // counts when its Count is above 1, each DrawSerialNumber counts, and each Excel-bound
            // item counts. One item can add more than once, but only whether the total reaches 1
            // matters.
            for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
            {
                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i] is DrawBarCode)
                {
                    //流水号绑定
                    var tmpItem = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i] as DrawBarCode;
                    if (tmpItem.Count > 1)
                    {
                        bindingObj++;
                    }
                }
                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i] is DrawSerialNumber)
                {
                    bindingObj++;
                }
                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i].IsBdExcel)
                {
                    bindingObj++;
                }

            }

            // With at least one bound item on the page, nudNumber is disabled. Nothing in this
            // method enables it again.
            if (bindingObj >= 1)
            {
                nudNumber.Enabled = false;
            }
        }

        /// <summary>
        /// Fills length/2 random bytes from the cryptographic generator. BitConverter turns them
        /// into uppercase pairs such as "0A-1B-2C-3D", and removing the dashes leaves 8 hex
        /// characters for the default length. An odd length is rounded down: 7 gives 3 bytes and 6
        /// characters.
        /// </summary>
        private string GenerateHexString(int length = 8)
        {
            byte[] byteArray = new byte[length / 2];
            using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
            {
                random.GetBytes(byteArray);
            }
            return BitConverter.ToString(byteArray).Replace("-", "");
        }
        #endregion 保存和初始化对象

        #region 控件初始化

        /// <summary>
        /// The components container is disposed only for an explicit dispose and only when it
        /// exists, and then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the RFID tab with four group boxes and wires the handlers. Cell access, kill
        /// password, user, TID and EPC combos all use cbxEpcBlockAccess_SelectedIndexChanged, and
        /// both radios use rdoISO18000_6C_CheckedChanged. The PC-word controls start hidden and the
        /// password controls start disabled, which matches the unchecked state set by the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tpRfid = new System.Windows.Forms.TabPage();
            this.grbKillPassword = new System.Windows.Forms.GroupBox();
            this.btnRandomNewKillPwd = new System.Windows.Forms.Button();
            this.lblNewKillPwd = new System.Windows.Forms.Label();
            this.txtNewKillPwd = new System.Windows.Forms.TextBox();
            this.chkModifyKillPwd = new System.Windows.Forms.CheckBox();
            this.grbPassword = new System.Windows.Forms.GroupBox();
            this.btnRandomNewPwd = new System.Windows.Forms.Button();
            this.lblOldPwd = new System.Windows.Forms.Label();
            this.txtOldAccessPwd = new System.Windows.Forms.TextBox();
            this.lblNewPwd = new System.Windows.Forms.Label();
            this.txtNewAccessPwd = new System.Windows.Forms.TextBox();
            this.grbAccessControl = new System.Windows.Forms.GroupBox();
            this.cbxTidBlockAccess = new System.Windows.Forms.ComboBox();
            this.lblTidBlockAccess = new System.Windows.Forms.Label();
            this.cbxKillPwd = new System.Windows.Forms.ComboBox();
            this.lblKillPwd = new System.Windows.Forms.Label();
            this.cbxAccessPwd = new System.Windows.Forms.ComboBox();
            this.lblAccessPwd = new System.Windows.Forms.Label();
            this.cbxUserBlockAccess = new System.Windows.Forms.ComboBox();
            this.lblUserBlockAccess = new System.Windows.Forms.Label();
            this.cbxEpcBlockAccess = new System.Windows.Forms.ComboBox();
            this.lblEpcBlockAccess = new System.Windows.Forms.Label();
            this.grbRFID = new System.Windows.Forms.GroupBox();
            this.lblHex1 = new System.Windows.Forms.Label();
            this.txtEncodingLengthHex = new System.Windows.Forms.TextBox();
            this.lblEncodingLengthHex = new System.Windows.Forms.Label();
            this.txtMilitaryProtocol = new System.Windows.Forms.TextBox();
            this.lblHex = new System.Windows.Forms.Label();
            this.txtPCValueHex = new System.Windows.Forms.TextBox();
            this.rdoMilitaryProtocol = new System.Windows.Forms.RadioButton();
            this.rdoISO18000_6C = new System.Windows.Forms.RadioButton();
            this.chkEpcControlEnabled = new System.Windows.Forms.CheckBox();
            this.lblStartBlockIndex = new System.Windows.Forms.Label();
            this.txtStartBlockIndex = new System.Windows.Forms.TextBox();
            this.cbxDataType = new System.Windows.Forms.ComboBox();
            this.lblDataType = new System.Windows.Forms.Label();
            this.cbxDataBlockPosition = new System.Windows.Forms.ComboBox();
            this.lblDataBlockPosition = new System.Windows.Forms.Label();
            this.cbxReaderType = new System.Windows.Forms.ComboBox();
            this.lblReaderType = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.tpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            this.tpDataSource.SuspendLayout();
            this.tpRfid.SuspendLayout();
            this.grbKillPassword.SuspendLayout();
            this.grbPassword.SuspendLayout();
            this.grbAccessControl.SuspendLayout();
            this.grbRFID.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControlMain.Controls.Add(this.tpRfid);
            this.tabControlMain.Location = new System.Drawing.Point(11, 11);
            this.tabControlMain.Size = new System.Drawing.Size(448, 446);
            this.tabControlMain.Controls.SetChildIndex(this.tpDataSource, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpRfid, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpColor, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFill, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFont, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpText, 0);
            // 
            // tpFont
            // 
            this.tpFont.Size = new System.Drawing.Size(440, 420);
            // 
            // tpFill
            // 
            this.tpFill.Size = new System.Drawing.Size(440, 420);
            // 
            // tpColor
            // 
            this.tpColor.Size = new System.Drawing.Size(440, 420);
            // 
            // tpLocation
            // 
            this.tpLocation.Size = new System.Drawing.Size(440, 420);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(380, 461);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(291, 461);
            // 
            // tpText
            // 
            this.tpText.Size = new System.Drawing.Size(440, 420);
            // 
            // tpDataSource
            // 
            this.tpDataSource.Size = new System.Drawing.Size(440, 420);
            // 
            // tpRfid
            // 
            this.tpRfid.Controls.Add(this.grbKillPassword);
            this.tpRfid.Controls.Add(this.grbPassword);
            this.tpRfid.Controls.Add(this.grbAccessControl);
            this.tpRfid.Controls.Add(this.grbRFID);
            this.tpRfid.Location = new System.Drawing.Point(4, 22);
            this.tpRfid.Name = "tpRfid";
            this.tpRfid.Size = new System.Drawing.Size(440, 420);
            this.tpRfid.TabIndex = 8;
            this.tpRfid.Text = "RFID";
            this.tpRfid.UseVisualStyleBackColor = true;
            // 
            // grbKillPassword
            // 
            this.grbKillPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grbKillPassword.Controls.Add(this.btnRandomNewKillPwd);
            this.grbKillPassword.Controls.Add(this.lblNewKillPwd);
            this.grbKillPassword.Controls.Add(this.txtNewKillPwd);
            this.grbKillPassword.Controls.Add(this.chkModifyKillPwd);
            this.grbKillPassword.Location = new System.Drawing.Point(3, 355);
            this.grbKillPassword.Name = "grbKillPassword";
            this.grbKillPassword.Size = new System.Drawing.Size(469, 62);
            this.grbKillPassword.TabIndex = 3;
            this.grbKillPassword.TabStop = false;
            this.grbKillPassword.Text = "Kill Password";
            // 
            // btnRandomNewKillPwd
            // 
            this.btnRandomNewKillPwd.Enabled = false;
            this.btnRandomNewKillPwd.Location = new System.Drawing.Point(228, 32);
            this.btnRandomNewKillPwd.Name = "btnRandomNewKillPwd";
            this.btnRandomNewKillPwd.Size = new System.Drawing.Size(75, 23);
            this.btnRandomNewKillPwd.TabIndex = 24;
            this.btnRandomNewKillPwd.Text = "Random";
            this.btnRandomNewKillPwd.UseVisualStyleBackColor = true;
            this.btnRandomNewKillPwd.Click += new System.EventHandler(this.btnRandomNewKillPwd_Click);
            // 
            // lblNewKillPwd
            // 
            this.lblNewKillPwd.AutoSize = true;
            this.lblNewKillPwd.Enabled = false;
            this.lblNewKillPwd.Location = new System.Drawing.Point(18, 38);
            this.lblNewKillPwd.Name = "lblNewKillPwd";
            this.lblNewKillPwd.Size = new System.Drawing.Size(119, 12);
            this.lblNewKillPwd.TabIndex = 23;
            this.lblNewKillPwd.Text = "New Kill Password：";
            // 
            // txtNewKillPwd
            // 
            this.txtNewKillPwd.Enabled = false;
            this.txtNewKillPwd.Location = new System.Drawing.Point(142, 34);
            this.txtNewKillPwd.Name = "txtNewKillPwd";
            this.txtNewKillPwd.Size = new System.Drawing.Size(76, 21);
            this.txtNewKillPwd.TabIndex = 22;
            // 
            // chkModifyKillPwd
            // 
            this.chkModifyKillPwd.AutoSize = true;
            this.chkModifyKillPwd.Location = new System.Drawing.Point(14, 15);
            this.chkModifyKillPwd.Name = "chkModifyKillPwd";
            this.chkModifyKillPwd.Size = new System.Drawing.Size(144, 16);
            this.chkModifyKillPwd.TabIndex = 9;
            this.chkModifyKillPwd.Text = "Modify Kill Password";
            this.chkModifyKillPwd.UseVisualStyleBackColor = true;
            this.chkModifyKillPwd.CheckedChanged += new System.EventHandler(this.chkModifyKillPwd_CheckedChanged);
            // 
            // grbPassword
            // 
            this.grbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grbPassword.Controls.Add(this.btnRandomNewPwd);
            this.grbPassword.Controls.Add(this.lblOldPwd);
            this.grbPassword.Controls.Add(this.txtOldAccessPwd);
            this.grbPassword.Controls.Add(this.lblNewPwd);
            this.grbPassword.Controls.Add(this.txtNewAccessPwd);
            this.grbPassword.Location = new System.Drawing.Point(3, 302);
            this.grbPassword.Name = "grbPassword";
            this.grbPassword.Size = new System.Drawing.Size(469, 51);
            this.grbPassword.TabIndex = 2;
            this.grbPassword.TabStop = false;
            this.grbPassword.Text = "Access Password";
            // 
            // btnRandomNewPwd
            // 
            this.btnRandomNewPwd.Enabled = false;
            this.btnRandomNewPwd.Location = new System.Drawing.Point(172, 20);
            this.btnRandomNewPwd.Name = "btnRandomNewPwd";
            this.btnRandomNewPwd.Size = new System.Drawing.Size(75, 23);
            this.btnRandomNewPwd.TabIndex = 21;
            this.btnRandomNewPwd.Text = "Random";
            this.btnRandomNewPwd.UseVisualStyleBackColor = true;
            this.btnRandomNewPwd.Click += new System.EventHandler(this.btnRandomNewPwd_Click);
            // 
            // lblOldPwd
            // 
            this.lblOldPwd.AutoSize = true;
            this.lblOldPwd.Enabled = false;
            this.lblOldPwd.Location = new System.Drawing.Point(301, 23);
            this.lblOldPwd.Name = "lblOldPwd";
            this.lblOldPwd.Size = new System.Drawing.Size(53, 12);
            this.lblOldPwd.TabIndex = 20;
            this.lblOldPwd.Text = "旧口令：";
            // 
            // txtOldAccessPwd
            // 
            this.txtOldAccessPwd.Enabled = false;
            this.txtOldAccessPwd.Location = new System.Drawing.Point(360, 20);
            this.txtOldAccessPwd.Name = "txtOldAccessPwd";
            this.txtOldAccessPwd.Size = new System.Drawing.Size(57, 21);
            this.txtOldAccessPwd.TabIndex = 19;
            // 
            // lblNewPwd
            // 
            this.lblNewPwd.AutoSize = true;
            this.lblNewPwd.Enabled = false;
            this.lblNewPwd.Location = new System.Drawing.Point(19, 23);
            this.lblNewPwd.Name = "lblNewPwd";
            this.lblNewPwd.Size = new System.Drawing.Size(53, 12);
            this.lblNewPwd.TabIndex = 18;
            this.lblNewPwd.Text = "新口令：";
            // 
            // txtNewAccessPwd
            // 
            this.txtNewAccessPwd.Enabled = false;
            this.txtNewAccessPwd.Location = new System.Drawing.Point(90, 20);
            this.txtNewAccessPwd.Name = "txtNewAccessPwd";
            this.txtNewAccessPwd.Size = new System.Drawing.Size(76, 21);
            this.txtNewAccessPwd.TabIndex = 17;
            // 
            // grbAccessControl
            // 
            this.grbAccessControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grbAccessControl.Controls.Add(this.cbxTidBlockAccess);
            this.grbAccessControl.Controls.Add(this.lblTidBlockAccess);
            this.grbAccessControl.Controls.Add(this.cbxKillPwd);
            this.grbAccessControl.Controls.Add(this.lblKillPwd);
            this.grbAccessControl.Controls.Add(this.cbxAccessPwd);
            this.grbAccessControl.Controls.Add(this.lblAccessPwd);
            this.grbAccessControl.Controls.Add(this.cbxUserBlockAccess);
            this.grbAccessControl.Controls.Add(this.lblUserBlockAccess);
            this.grbAccessControl.Controls.Add(this.cbxEpcBlockAccess);
            this.grbAccessControl.Controls.Add(this.lblEpcBlockAccess);
            this.grbAccessControl.Location = new System.Drawing.Point(3, 196);
            this.grbAccessControl.Name = "grbAccessControl";
            this.grbAccessControl.Size = new System.Drawing.Size(469, 105);
            this.grbAccessControl.TabIndex = 1;
            this.grbAccessControl.TabStop = false;
            this.grbAccessControl.Text = "访问控制";
            // 
            // cbxTidBlockAccess
            // 
            this.cbxTidBlockAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTidBlockAccess.FormattingEnabled = true;
            this.cbxTidBlockAccess.Location = new System.Drawing.Point(90, 73);
            this.cbxTidBlockAccess.Name = "cbxTidBlockAccess";
            this.cbxTidBlockAccess.Size = new System.Drawing.Size(80, 20);
            this.cbxTidBlockAccess.TabIndex = 11;
            this.cbxTidBlockAccess.SelectedIndexChanged += new System.EventHandler(this.cbxEpcBlockAccess_SelectedIndexChanged);
            // 
            // lblTidBlockAccess
            // 
            this.lblTidBlockAccess.AutoSize = true;
            this.lblTidBlockAccess.Location = new System.Drawing.Point(13, 76);
            this.lblTidBlockAccess.Name = "lblTidBlockAccess";
            this.lblTidBlockAccess.Size = new System.Drawing.Size(71, 12);
            this.lblTidBlockAccess.TabIndex = 10;
            this.lblTidBlockAccess.Text = "TID Block：";
            // 
            // cbxKillPwd
            // 
            this.cbxKillPwd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxKillPwd.FormattingEnabled = true;
            this.cbxKillPwd.Location = new System.Drawing.Point(332, 41);
            this.cbxKillPwd.Name = "cbxKillPwd";
            this.cbxKillPwd.Size = new System.Drawing.Size(83, 20);
            this.cbxKillPwd.TabIndex = 9;
            this.cbxKillPwd.SelectedIndexChanged += new System.EventHandler(this.cbxEpcBlockAccess_SelectedIndexChanged);
            // 
            // lblKillPwd
            // 
            this.lblKillPwd.AutoSize = true;
            this.lblKillPwd.Location = new System.Drawing.Point(231, 44);
            this.lblKillPwd.Name = "lblKillPwd";
            this.lblKillPwd.Size = new System.Drawing.Size(95, 12);
            this.lblKillPwd.TabIndex = 8;
            this.lblKillPwd.Text = "Kill Password：";
            // 
            // cbxAccessPwd
            // 
            this.cbxAccessPwd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAccessPwd.FormattingEnabled = true;
            this.cbxAccessPwd.Location = new System.Drawing.Point(332, 15);
            this.cbxAccessPwd.Name = "cbxAccessPwd";
            this.cbxAccessPwd.Size = new System.Drawing.Size(83, 20);
            this.cbxAccessPwd.TabIndex = 7;
            this.cbxAccessPwd.SelectedIndexChanged += new System.EventHandler(this.cbxEpcBlockAccess_SelectedIndexChanged);
            // 
            // lblAccessPwd
            // 
            this.lblAccessPwd.AutoSize = true;
            this.lblAccessPwd.Location = new System.Drawing.Point(217, 18);
            this.lblAccessPwd.Name = "lblAccessPwd";
            this.lblAccessPwd.Size = new System.Drawing.Size(107, 12);
            this.lblAccessPwd.TabIndex = 6;
            this.lblAccessPwd.Text = "Access Password：";
            // 
            // cbxUserBlockAccess
            // 
            this.cbxUserBlockAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserBlockAccess.FormattingEnabled = true;
            this.cbxUserBlockAccess.Location = new System.Drawing.Point(90, 44);
            this.cbxUserBlockAccess.Name = "cbxUserBlockAccess";
            this.cbxUserBlockAccess.Size = new System.Drawing.Size(80, 20);
            this.cbxUserBlockAccess.TabIndex = 5;
            this.cbxUserBlockAccess.SelectedIndexChanged += new System.EventHandler(this.cbxEpcBlockAccess_SelectedIndexChanged);
            // 
            // lblUserBlockAccess
            // 
            this.lblUserBlockAccess.AccessibleName = "User Block：";
            this.lblUserBlockAccess.AutoSize = true;
            this.lblUserBlockAccess.Location = new System.Drawing.Point(8, 47);
            this.lblUserBlockAccess.Name = "lblUserBlockAccess";
            this.lblUserBlockAccess.Size = new System.Drawing.Size(77, 12);
            this.lblUserBlockAccess.TabIndex = 4;
            this.lblUserBlockAccess.Text = "User Block：";
            // 
            // cbxEpcBlockAccess
            // 
            this.cbxEpcBlockAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEpcBlockAccess.FormattingEnabled = true;
            this.cbxEpcBlockAccess.Location = new System.Drawing.Point(90, 18);
            this.cbxEpcBlockAccess.Name = "cbxEpcBlockAccess";
            this.cbxEpcBlockAccess.Size = new System.Drawing.Size(80, 20);
            this.cbxEpcBlockAccess.TabIndex = 3;
            this.cbxEpcBlockAccess.SelectedIndexChanged += new System.EventHandler(this.cbxEpcBlockAccess_SelectedIndexChanged);
            // 
            // lblEpcBlockAccess
            // 
            this.lblEpcBlockAccess.AutoSize = true;
            this.lblEpcBlockAccess.Location = new System.Drawing.Point(13, 21);
            this.lblEpcBlockAccess.Name = "lblEpcBlockAccess";
            this.lblEpcBlockAccess.Size = new System.Drawing.Size(71, 12);
            this.lblEpcBlockAccess.TabIndex = 2;
            this.lblEpcBlockAccess.Text = "EPC Block：";
            // 
            // grbRFID
            // 
            this.grbRFID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grbRFID.Controls.Add(this.lblHex1);
            this.grbRFID.Controls.Add(this.txtEncodingLengthHex);
            this.grbRFID.Controls.Add(this.lblEncodingLengthHex);
            this.grbRFID.Controls.Add(this.txtMilitaryProtocol);
            this.grbRFID.Controls.Add(this.lblHex);
            this.grbRFID.Controls.Add(this.txtPCValueHex);
            this.grbRFID.Controls.Add(this.rdoMilitaryProtocol);
            this.grbRFID.Controls.Add(this.rdoISO18000_6C);
            this.grbRFID.Controls.Add(this.chkEpcControlEnabled);
            this.grbRFID.Controls.Add(this.lblStartBlockIndex);
            this.grbRFID.Controls.Add(this.txtStartBlockIndex);
            this.grbRFID.Controls.Add(this.cbxDataType);
            this.grbRFID.Controls.Add(this.lblDataType);
            this.grbRFID.Controls.Add(this.cbxDataBlockPosition);
            this.grbRFID.Controls.Add(this.lblDataBlockPosition);
            this.grbRFID.Controls.Add(this.cbxReaderType);
            this.grbRFID.Controls.Add(this.lblReaderType);
            this.grbRFID.Location = new System.Drawing.Point(3, 0);
            this.grbRFID.Name = "grbRFID";
            this.grbRFID.Size = new System.Drawing.Size(469, 194);
            this.grbRFID.TabIndex = 0;
            this.grbRFID.TabStop = false;
            this.grbRFID.Text = "RFID";
            // 
            // lblHex1
            // 
            this.lblHex1.AutoSize = true;
            this.lblHex1.Location = new System.Drawing.Point(358, 169);
            this.lblHex1.Name = "lblHex1";
            this.lblHex1.Size = new System.Drawing.Size(65, 12);
            this.lblHex1.TabIndex = 16;
            this.lblHex1.Text = "（16进制）";
            this.lblHex1.Visible = false;
            // 
            // txtEncodingLengthHex
            // 
            this.txtEncodingLengthHex.Location = new System.Drawing.Point(294, 166);
            this.txtEncodingLengthHex.Name = "txtEncodingLengthHex";
            this.txtEncodingLengthHex.Size = new System.Drawing.Size(57, 21);
            this.txtEncodingLengthHex.TabIndex = 15;
            this.txtEncodingLengthHex.Visible = false;
            // 
            // lblEncodingLengthHex
            // 
            this.lblEncodingLengthHex.AutoSize = true;
            this.lblEncodingLengthHex.Location = new System.Drawing.Point(226, 169);
            this.lblEncodingLengthHex.Name = "lblEncodingLengthHex";
            this.lblEncodingLengthHex.Size = new System.Drawing.Size(65, 12);
            this.lblEncodingLengthHex.TabIndex = 14;
            this.lblEncodingLengthHex.Text = "编码长度：";
            this.lblEncodingLengthHex.Visible = false;
            // 
            // txtMilitaryProtocol
            // 
            this.txtMilitaryProtocol.Location = new System.Drawing.Point(161, 166);
            this.txtMilitaryProtocol.Name = "txtMilitaryProtocol";
            this.txtMilitaryProtocol.Size = new System.Drawing.Size(57, 21);
            this.txtMilitaryProtocol.TabIndex = 13;
            this.txtMilitaryProtocol.Visible = false;
            // 
            // lblHex
            // 
            this.lblHex.AutoSize = true;
            this.lblHex.Location = new System.Drawing.Point(251, 140);
            this.lblHex.Name = "lblHex";
            this.lblHex.Size = new System.Drawing.Size(65, 12);
            this.lblHex.TabIndex = 12;
            this.lblHex.Text = "（16进制）";
            this.lblHex.Visible = false;
            // 
            // txtPCValueHex
            // 
            this.txtPCValueHex.Location = new System.Drawing.Point(188, 137);
            this.txtPCValueHex.Name = "txtPCValueHex";
            this.txtPCValueHex.Size = new System.Drawing.Size(57, 21);
            this.txtPCValueHex.TabIndex = 11;
            this.txtPCValueHex.Visible = false;
            // 
            // rdoMilitaryProtocol
            // 
            this.rdoMilitaryProtocol.AutoSize = true;
            this.rdoMilitaryProtocol.Location = new System.Drawing.Point(17, 167);
            this.rdoMilitaryProtocol.Name = "rdoMilitaryProtocol";
            this.rdoMilitaryProtocol.Size = new System.Drawing.Size(149, 16);
            this.rdoMilitaryProtocol.TabIndex = 10;
            this.rdoMilitaryProtocol.Text = "国标/军标协议编码头：";
            this.rdoMilitaryProtocol.UseVisualStyleBackColor = true;
            this.rdoMilitaryProtocol.Visible = false;
            this.rdoMilitaryProtocol.CheckedChanged += new System.EventHandler(this.rdoISO18000_6C_CheckedChanged);
            // 
            // rdoISO18000_6C
            // 
            this.rdoISO18000_6C.AutoSize = true;
            this.rdoISO18000_6C.Location = new System.Drawing.Point(17, 138);
            this.rdoISO18000_6C.Name = "rdoISO18000_6C";
            this.rdoISO18000_6C.Size = new System.Drawing.Size(173, 16);
            this.rdoISO18000_6C.TabIndex = 9;
            this.rdoISO18000_6C.Text = "ISO18000-6C协议PC值设置：";
            this.rdoISO18000_6C.UseVisualStyleBackColor = true;
            this.rdoISO18000_6C.Visible = false;
            this.rdoISO18000_6C.CheckedChanged += new System.EventHandler(this.rdoISO18000_6C_CheckedChanged);
            // 
            // chkEpcControlEnabled
            // 
            this.chkEpcControlEnabled.AutoSize = true;
            this.chkEpcControlEnabled.Location = new System.Drawing.Point(9, 114);
            this.chkEpcControlEnabled.Name = "chkEpcControlEnabled";
            this.chkEpcControlEnabled.Size = new System.Drawing.Size(150, 16);
            this.chkEpcControlEnabled.TabIndex = 8;
            this.chkEpcControlEnabled.Text = "EPC区PC协议控制字设置";
            this.chkEpcControlEnabled.UseVisualStyleBackColor = true;
            this.chkEpcControlEnabled.CheckedChanged += new System.EventHandler(this.chkEpcControlEnabled_CheckedChanged);
            // 
            // lblStartBlockIndex
            // 
            this.lblStartBlockIndex.AutoSize = true;
            this.lblStartBlockIndex.Location = new System.Drawing.Point(236, 57);
            this.lblStartBlockIndex.Name = "lblStartBlockIndex";
            this.lblStartBlockIndex.Size = new System.Drawing.Size(77, 12);
            this.lblStartBlockIndex.TabIndex = 7;
            this.lblStartBlockIndex.Text = "起始块位置：";
            // 
            // txtStartBlockIndex
            // 
            this.txtStartBlockIndex.Location = new System.Drawing.Point(322, 54);
            this.txtStartBlockIndex.Name = "txtStartBlockIndex";
            this.txtStartBlockIndex.Size = new System.Drawing.Size(57, 21);
            this.txtStartBlockIndex.TabIndex = 6;
            // 
            // cbxDataType
            // 
            this.cbxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataType.FormattingEnabled = true;
            this.cbxDataType.Location = new System.Drawing.Point(90, 84);
            this.cbxDataType.Name = "cbxDataType";
            this.cbxDataType.Size = new System.Drawing.Size(121, 20);
            this.cbxDataType.TabIndex = 5;
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.Location = new System.Drawing.Point(19, 87);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(65, 12);
            this.lblDataType.TabIndex = 4;
            this.lblDataType.Text = "数据类型：";
            // 
            // cbxDataBlockPosition
            // 
            this.cbxDataBlockPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataBlockPosition.FormattingEnabled = true;
            this.cbxDataBlockPosition.Location = new System.Drawing.Point(90, 52);
            this.cbxDataBlockPosition.Name = "cbxDataBlockPosition";
            this.cbxDataBlockPosition.Size = new System.Drawing.Size(121, 20);
            this.cbxDataBlockPosition.TabIndex = 3;
            // 
            // lblDataBlockPosition
            // 
            this.lblDataBlockPosition.AutoSize = true;
            this.lblDataBlockPosition.Location = new System.Drawing.Point(7, 55);
            this.lblDataBlockPosition.Name = "lblDataBlockPosition";
            this.lblDataBlockPosition.Size = new System.Drawing.Size(77, 12);
            this.lblDataBlockPosition.TabIndex = 2;
            this.lblDataBlockPosition.Text = "数据段位置：";
            // 
            // cbxReaderType
            // 
            this.cbxReaderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxReaderType.FormattingEnabled = true;
            this.cbxReaderType.Location = new System.Drawing.Point(90, 18);
            this.cbxReaderType.Name = "cbxReaderType";
            this.cbxReaderType.Size = new System.Drawing.Size(121, 20);
            this.cbxReaderType.TabIndex = 1;
            this.cbxReaderType.SelectedIndexChanged += new System.EventHandler(this.cbxReaderType_SelectedIndexChanged);
            // 
            // lblReaderType
            // 
            this.lblReaderType.AutoSize = true;
            this.lblReaderType.Location = new System.Drawing.Point(7, 21);
            this.lblReaderType.Name = "lblReaderType";
            this.lblReaderType.Size = new System.Drawing.Size(77, 12);
            this.lblReaderType.TabIndex = 0;
            this.lblReaderType.Text = "读写器类型：";
            // 
            // RfidForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 493);
            this.Name = "RfidForm";
            this.Text = "RfidForm";
            this.Load += new System.EventHandler(this.RfidForm_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.tpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            this.tpDataSource.ResumeLayout(false);
            this.tpDataSource.PerformLayout();
            this.tpRfid.ResumeLayout(false);
            this.grbKillPassword.ResumeLayout(false);
            this.grbKillPassword.PerformLayout();
            this.grbPassword.ResumeLayout(false);
            this.grbPassword.PerformLayout();
            this.grbAccessControl.ResumeLayout(false);
            this.grbAccessControl.PerformLayout();
            this.grbRFID.ResumeLayout(false);
            this.grbRFID.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 初始化
    }
}
