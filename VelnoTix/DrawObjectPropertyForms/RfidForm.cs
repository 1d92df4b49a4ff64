/*
 * Edits the settings of an RFID drawing element: tag memory area, data format, start block,
 * protocol control word, per-area access control and the access and kill passwords. Fixed
 * label-to-enum dictionaries feed the drop-down lists. RfidForm_Load fills and selects those lists
 * with their change handlers detached, then reattaches them. InitViewByDrawObject fills the check
 * boxes, radio buttons and text boxes from the element. The five access-control lists share one
 * handler that enables or clears the new and old access password boxes. SaveDrawObjectProperty
 * copies every selection and text back to the element, then calls the base save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore;

namespace VelnoTix.DrawObjectPropertyForms
{
    public partial class RfidForm : BasePropertyForm
    {
        /// <summary>
        /// Keys are the labels shown in the reader type list and values are what SelectedValue
        /// returns; the order in which the dictionary enumerates its entries sets the item order,
        /// so its first entry is the default chosen in RfidForm_Load.
        /// </summary>
        private readonly Dictionary<string, DrawRfid.ReaderTypeEnum> readerTypeDict = new Dictionary<string, DrawRfid.ReaderTypeEnum>()
        {
            { "ISO 18000-6C", DrawRfid.ReaderTypeEnum.ISO18000_6C },
            { "EPC Gen2", DrawRfid.ReaderTypeEnum.EPCGen2 },
        };
        /// <summary>
        /// Labels for the tag memory area list; the first entry, EPC, is what an element with no
        /// saved reader type shows.
        /// </summary>
        private readonly Dictionary<string, DrawRfid.DataBlockPositionEnum> RfidDataLocationDic = new Dictionary<string, DrawRfid.DataBlockPositionEnum>()
        {
            { "EPC", DrawRfid.DataBlockPositionEnum.Epc },
            { "TID", DrawRfid.DataBlockPositionEnum.Tid },
            { "用户", DrawRfid.DataBlockPositionEnum.User },
        };
        /// <summary>
        /// Labels for the data format list; HEX comes first and so is the default for an element
        /// not yet configured.
        /// </summary>
        private readonly Dictionary<string, DrawRfid.DataTypeEnum> RfidDataTypeDic = new Dictionary<string, DrawRfid.DataTypeEnum>()
        {
            { "十六进制", DrawRfid.DataTypeEnum.HEX },
            { "ASCII", DrawRfid.DataTypeEnum.ASCII },
        };
        /// <summary>
        /// Entry order is relied on: cbxEpcBlockAccess_SelectedIndexChanged compares SelectedIndex
        /// against positions in this list.
        /// </summary>
        private readonly Dictionary<string, DrawRfid.AccessControlEnum> RfidAccessControlDic = new Dictionary<string, DrawRfid.AccessControlEnum>()
        {
            { "打开", DrawRfid.AccessControlEnum.TheOpen },
            { "锁定", DrawRfid.AccessControlEnum.Locked },
            { "永久锁定", DrawRfid.AccessControlEnum.PermanentlyLocked },
            { "解锁", DrawRfid.AccessControlEnum.TheUnlock },
            { "永久解锁", DrawRfid.AccessControlEnum.PermanentlyUnlock },
            { "解锁/重新锁定", DrawRfid.AccessControlEnum.UnlockRelock },
            { "解锁/重新永久锁定", DrawRfid.AccessControlEnum.UnlockRelocking },
        };
        /// <summary>
        /// Language text is loaded after InitializeComponent so that every control it relabels
        /// already exists.
        /// </summary>
        public RfidForm()
        {
            InitializeComponent();
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out result);
        }
        /// <summary>
        /// Stores the element in DrawObject after the base constructor, then loads the language
        /// text once the controls exist.
        /// </summary>
        public RfidForm(DrawObject drawObject) : base(drawObject)
        {
            InitializeComponent();
            DrawObject = drawObject;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out result);
        }
        /// <summary>
        /// 屏蔽掉InitializeComponent2()里的控件初始化代码
        /// </summary>
        protected override void InitializeComponent2()
        {
            // Setting Parent to null removes the text, font, color, fill and location tabs from
            // the tab control without disposing them.
            this.tpText.Parent = null;
            this.tpFont.Parent = null;
            this.tpColor.Parent = null;
            this.tpFill.Parent = null;
            this.tpLocation.Parent = null;
            // Called only after the five inherited tabs are detached, so it runs against a tab
            // control that holds just the RFID and data source pages.
            this.InitComponentsStatics();
        }

        /// <summary>
        /// Returning true asks the base form for its new data source tab, whose text goes through
        /// NewDataSourceContent.
        /// </summary>
        protected override bool ShowNewDataSourceTab => true;

        protected override string NewDataSourceContent
        {
            get {
                // Uses a pattern match rather than the DrawRfid property, so a non-RFID object
                // yields an empty string instead of an invalid-cast exception.
                if (DrawObject is DrawRfid rfid)
                    return rfid.Content;

                return string.Empty;
            }
            set {
                // An object that is not a DrawRfid ignores the value and raises no modified event.
                if (!(DrawObject is DrawRfid rfid)) return;

                // Null is stored as an empty string. The modified event is raised on every set,
                // even when the value is unchanged.
                rfid.Content = value ?? string.Empty;
                rfid.DispatchModifiedEvent();
            }
        }

        /// <summary>
        /// Hard cast: every member that uses DrawRfid throws unless DrawObject is a DrawRfid.
        /// </summary>
        public DrawRfid DrawRfid => (DrawRfid)DrawObject;

        /// <summary>
        /// Assigning DataSource, SelectedIndex and SelectedValue raises SelectedIndexChanged, so
        /// the handlers are detached first. Otherwise the intermediate index-0 selections would run
        /// the password logic, which can clear the password boxes.
        /// </summary>
        private void RfidForm_Load(object sender, EventArgs e)
        {
            //先解绑SelectedIndexChanged事件，初始化完毕再重新绑定事件
            this.cbxReaderType.SelectedIndexChanged -= cbxReaderType_SelectedIndexChanged;
            this.cbxEpcBlockAccess.SelectedIndexChanged -= cbxEpcBlockAccess_SelectedIndexChanged;
            // Four more combos share the access-control handler, and each subscription has to be
            // removed on its own.
            this.cbxKillPwd.SelectedIndexChanged -= cbxEpcBlockAccess_SelectedIndexChanged;
            this.cbxUserBlockAccess.SelectedIndexChanged -= cbxEpcBlockAccess_SelectedIndexChanged;
            this.cbxTidBlockAccess.SelectedIndexChanged -= cbxEpcBlockAccess_SelectedIndexChanged;
            this.cbxAccessPwd.SelectedIndexChanged -= cbxEpcBlockAccess_SelectedIndexChanged;

            // The items are KeyValuePair entries, so "Key" shows the label and "Value" yields the
            // enum read through SelectedValue.
            cbxReaderType.DataSource = new BindingSource(readerTypeDict, null);
            cbxReaderType.DisplayMember = "Key";
            cbxReaderType.ValueMember = "Value";

            cbxDataBlockPosition.DataSource = new BindingSource(RfidDataLocationDic, null);
            cbxDataBlockPosition.DisplayMember = "Key";
            cbxDataBlockPosition.ValueMember = "Value";

            cbxDataType.DataSource = new BindingSource(RfidDataTypeDic, null);
            cbxDataType.DisplayMember = "Key";
            cbxDataType.ValueMember = "Value";

            // Each combo gets its own BindingSource over the same dictionary; a shared one would
            // share its current position and make the combos change selection together.
            cbxEpcBlockAccess.DataSource = new BindingSource(RfidAccessControlDic, null);
            cbxEpcBlockAccess.DisplayMember = "Key";
            cbxEpcBlockAccess.ValueMember = "Value";

            cbxKillPwd.DataSource = new BindingSource(RfidAccessControlDic, null);
            cbxKillPwd.DisplayMember = "Key";
            cbxKillPwd.ValueMember = "Value";

            cbxUserBlockAccess.DataSource = new BindingSource(RfidAccessControlDic, null);
            cbxUserBlockAccess.DisplayMember = "Key";
            cbxUserBlockAccess.ValueMember = "Value";

            cbxTidBlockAccess.DataSource = new BindingSource(RfidAccessControlDic, null);
            cbxTidBlockAccess.DisplayMember = "Key";
            cbxTidBlockAccess.ValueMember = "Value";

            cbxAccessPwd.DataSource = new BindingSource(RfidAccessControlDic, null);
            cbxAccessPwd.DisplayMember = "Key";
            cbxAccessPwd.ValueMember = "Value";

            // Index 0 is the default for a new element; the saved values below replace it only
            // when a reader type has been stored.
            cbxReaderType.SelectedIndex = 0;
            cbxDataBlockPosition.SelectedIndex = 0;
            cbxDataType.SelectedIndex = 0;
            cbxEpcBlockAccess.SelectedIndex = 0;
            cbxAccessPwd.SelectedIndex = 0;
            cbxTidBlockAccess.SelectedIndex = 0;
            cbxUserBlockAccess.SelectedIndex = 0;
            cbxKillPwd.SelectedIndex = 0;

            // Unknow marks an element never configured, and then none of its stored enum fields
            // are applied.
            if (DrawRfid.ReaderType != DrawRfid.ReaderTypeEnum.Unknow)
            {
                // These lines restore only the combos; the text boxes, check boxes and radio
                // buttons are filled by InitViewByDrawObject.
                cbxReaderType.SelectedValue = DrawRfid.ReaderType;
                cbxDataBlockPosition.SelectedValue = DrawRfid.DataBlockPosition;
                cbxDataType.SelectedValue = DrawRfid.DataType;
                cbxEpcBlockAccess.SelectedValue = DrawRfid.EpcBlockAccess;
                cbxKillPwd.SelectedValue = DrawRfid.KillPwd;
                cbxUserBlockAccess.SelectedValue = DrawRfid.UserBlockAccess;
                cbxTidBlockAccess.SelectedValue = DrawRfid.TidBlockAccess;
                cbxAccessPwd.SelectedValue = DrawRfid.AccessPwd;
            }

            // Reattached only after every selection is final, so each later change the user makes
            // runs the handlers once.
            this.cbxReaderType.SelectedIndexChanged += cbxReaderType_SelectedIndexChanged;
            this.cbxEpcBlockAccess.SelectedIndexChanged += cbxEpcBlockAccess_SelectedIndexChanged;
            this.cbxKillPwd.SelectedIndexChanged += cbxEpcBlockAccess_SelectedIndexChanged;
            this.cbxUserBlockAccess.SelectedIndexChanged += cbxEpcBlockAccess_SelectedIndexChanged;
            this.cbxTidBlockAccess.SelectedIndexChanged += cbxEpcBlockAccess_SelectedIndexChanged;
            this.cbxAccessPwd.SelectedIndexChanged += cbxEpcBlockAccess_SelectedIndexChanged;

            // Run once by hand so the enabled state of the password fields matches the restored
            // selections, since the detached handlers missed those changes.
            cbxEpcBlockAccess_SelectedIndexChanged(null, null);
        }

        private void chkEpcControlEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the protocol controls as one group. Hiding them keeps their text, and
            // SaveDrawObjectProperty still writes PCValueHex and EncodingLengthHex from the hidden
            // boxes.
            if (chkEpcControlEnabled.Checked)
            {
                this.lblEncodingLengthHex.Visible = this.txtEncodingLengthHex.Visible = rdoISO18000_6C.Visible = rdoMilitaryProtocol.Visible = txtPCValueHex.Visible = txtMilitaryProtocol.Visible = this.lblHex.Visible = this.lblHex1.Visible = true;
                // Turning the box on always resets the protocol choice to ISO18000-6C.
                rdoISO18000_6C.Checked = true;
            }
            else
            {
                this.lblEncodingLengthHex.Visible = this.txtEncodingLengthHex.Visible = rdoISO18000_6C.Visible = rdoMilitaryProtocol.Visible = txtPCValueHex.Visible = txtMilitaryProtocol.Visible = this.lblHex.Visible = this.lblHex1.Visible = false;
            }
        }
        private void rdoISO18000_6C_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so it runs for each of them when the choice
            // flips. It reads the current Checked states rather than the sender, and changes
            // nothing while neither button is checked.
            if (rdoISO18000_6C.Checked)
            {
                txtPCValueHex.Enabled = lblHex.Enabled = true;
                txtMilitaryProtocol.Enabled = lblHex1.Enabled = lblEncodingLengthHex.Enabled = txtEncodingLengthHex.Enabled = false;
            }
            else if (rdoMilitaryProtocol.Checked)
            {
                // The national/military header enables its own box and the encoding length box,
                // while the ISO choice enables only the PC value box.
                txtMilitaryProtocol.Enabled = lblHex1.Enabled = lblEncodingLengthHex.Enabled = txtEncodingLengthHex.Enabled = true; ;
                txtPCValueHex.Enabled = lblHex.Enabled = false;
            }
        }

        /// <summary>
        /// Handles all five access-control combos. The index lists below are positions in
        /// RfidAccessControlDic, not enum values: 1,2,5,6 are the modes that lock and 3,4,5,6 the
        /// modes that unlock. Reordering or inserting dictionary entries shifts these positions and
        /// changes which modes enable the password fields.
        /// </summary>
        private void cbxEpcBlockAccess_SelectedIndexChanged(object sender, EventArgs e)
        {
            //锁定、永久锁定、解锁/重新锁定、解锁/重新永久锁定
            int[] UnlockList = new int[] { 1, 2, 5, 6 };
            //解锁、永久解锁、解锁/重新锁定、解锁/重新永久锁定
            int[] OldkillPwd = new int[] { 3, 4, 5, 6 };
            // Start with everything disabled, then enable by the checks below; with all five
            // combos on index 0 both password groups stay off.
            lblNewPwd.Enabled = txtNewAccessPwd.Enabled = btnRandomNewPwd.Enabled = false;
            lblOldPwd.Enabled = txtOldAccessPwd.Enabled = false;

            // Worked example: EPC on 锁定 (index 1) with every other combo on 打开 (index 0) enables
            // only the new password. Choosing 解锁/重新锁定 (index 5) in any one combo enables both
            // groups. An index of -1 from a combo with no selection matches neither list.
            if (UnlockList.Contains(cbxEpcBlockAccess.SelectedIndex) || UnlockList.Contains(cbxAccessPwd.SelectedIndex) || UnlockList.Contains(cbxTidBlockAccess.SelectedIndex) || UnlockList.Contains(cbxUserBlockAccess.SelectedIndex) || UnlockList.Contains(cbxKillPwd.SelectedIndex)) //存在任一区域为需要锁定的状态时，允许设置“新口令”
            {
                lblNewPwd.Enabled = txtNewAccessPwd.Enabled = btnRandomNewPwd.Enabled = true;//允许设置
            }
            else
            {   
                // Clearing matters because SaveDrawObjectProperty writes this text
                // unconditionally; a password typed earlier would otherwise be stored although no
                // area locks.
                txtNewAccessPwd.Text = string.Empty;
            }

            // For example, 解锁 (index 3) in any combo enables the old password. With no locking
            // index anywhere, the new password box is still disabled and cleared.
            if (OldkillPwd.Contains(cbxEpcBlockAccess.SelectedIndex) || OldkillPwd.Contains(cbxAccessPwd.SelectedIndex) || OldkillPwd.Contains(cbxTidBlockAccess.SelectedIndex) || OldkillPwd.Contains(cbxUserBlockAccess.SelectedIndex) || OldkillPwd.Contains(cbxKillPwd.SelectedIndex))//存在任一区域为需要解锁的状态时，允许设置“旧口令”
            {
                lblOldPwd.Enabled = txtOldAccessPwd.Enabled = true;
            }
            else
            {
                // Cleared for the same reason, so no old password is saved when no area unlocks.
                txtOldAccessPwd.Text= string.Empty;
            }
        }

        private void chkModifyKillPwd_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only disables the kill password controls. Their text stays and is still
            // saved as KillPassword.
            if (chkModifyKillPwd.Checked)
                lblNewKillPwd.Enabled = txtNewKillPwd.Enabled = btnRandomNewKillPwd.Enabled = true;
            else
                lblNewKillPwd.Enabled = txtNewKillPwd.Enabled = btnRandomNewKillPwd.Enabled = false;
        }

        private void btnRandomNewPwd_Click(object sender, EventArgs e)
        {
            // Replaces whatever was typed with eight uppercase hex digits from the default length
            // of GenerateHexString.
            txtNewAccessPwd.Text = GenerateHexString();
        }

        private void btnRandomNewKillPwd_Click(object sender, EventArgs e)
        {
            // Same generator as the access password, so the kill password also gets eight hex
            // digits and fits the box's MaxLength of 8.
            txtNewKillPwd.Text = GenerateHexString();
        }

        private void cbxReaderType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        protected override void SaveDrawObjectProperty()
        {
            // Each pattern match leaves the stored value as it was when the combo has no selected
            // value of that enum type.
            if (cbxReaderType.SelectedValue is DrawRfid.ReaderTypeEnum readerType)
            {
                DrawRfid.ReaderType = readerType;
            }

            if (cbxDataBlockPosition.SelectedValue is DrawRfid.DataBlockPositionEnum dataBlockPosition)
            {
                DrawRfid.DataBlockPosition = dataBlockPosition;
            }

            if (cbxDataType.SelectedValue is DrawRfid.DataTypeEnum dataType)
            {
                DrawRfid.DataType = dataType;
            }

            if (cbxEpcBlockAccess.SelectedValue is DrawRfid.AccessControlEnum EpcBlockAccess)
            {
                DrawRfid.EpcBlockAccess = EpcBlockAccess;
            }

            if (cbxKillPwd.SelectedValue is DrawRfid.AccessControlEnum killPwd)
            {
                DrawRfid.KillPwd = killPwd;
            }

            if (cbxUserBlockAccess.SelectedValue is DrawRfid.AccessControlEnum userBlockAccess)
            {
                DrawRfid.UserBlockAccess = userBlockAccess;
            }

            if (cbxTidBlockAccess.SelectedValue is DrawRfid.AccessControlEnum tidBlockAccess)
            {
                DrawRfid.TidBlockAccess = tidBlockAccess;
            }

            if (cbxAccessPwd.SelectedValue is DrawRfid.AccessControlEnum accessPwd)
            {
                DrawRfid.AccessPwd = accessPwd;
            }

            var n = 0;
            // Non-numeric text leaves StartBlockIndex unchanged. The box takes at most two
            // characters, so a parsed value lies between -9 and 99.
            if (int.TryParse(txtStartBlockIndex.Text, out n))
            {
                DrawRfid.StartBlockIndex = n;
            }

            // Flags are copied as they are, whether or not their controls are visible or enabled.
            DrawRfid.EpcControlEnabled = chkEpcControlEnabled.Checked;
            DrawRfid.IsISO18000_6C = rdoISO18000_6C.Checked ? true : false;
            // Both protocols share one PCValueHex field, and the checked radio decides which box
            // supplies it. EncodingLengthHex is saved whichever protocol is chosen.
            DrawRfid.PCValueHex = rdoISO18000_6C.Checked ? txtPCValueHex.Text : txtMilitaryProtocol.Text;
            DrawRfid.EncodingLengthHex = txtEncodingLengthHex.Text;
            DrawRfid.ModifyKillPwd = chkModifyKillPwd.Checked;
            // When NewDataSourceTabPage exists, Content is left to the NewDataSourceContent setter
            // instead of this text box.
            if (NewDataSourceTabPage == null)
            {
                DrawRfid.Content = txtSharedVariableExample.Text;
            }
            DrawRfid.IsSerialNumber = false;//隐藏相关控件，已经没用了
            // The password boxes are written even while disabled. The access-control handler
            // empties the two access password boxes when they turn off, but the kill password box
            // keeps its text.
            DrawRfid.AccessPassword = txtNewAccessPwd.Text;
            DrawRfid.OldAccessPassword = txtOldAccessPwd.Text;
            DrawRfid.KillPassword = txtNewKillPwd.Text;
            // The base save runs only after every RFID field has been written to the element.
            base.SaveDrawObjectProperty();
        }

        protected override void InitViewByDrawObject()
        {
            // The base view is set up before the RFID controls, which then overwrite only their
            // own fields.
            base.InitViewByDrawObject();

            // Shown as decimal text; the save path parses it back with int.TryParse, so a value of
            // 100 or more would no longer fit the two-character box.
            txtStartBlockIndex.Text = DrawRfid.StartBlockIndex.ToString();
            // Must come before the radio buttons: checking this box forces rdoISO18000_6C on, and
            // the assignments that follow then restore the saved protocol choice.
            chkEpcControlEnabled.Checked = DrawRfid.EpcControlEnabled;
            txtSharedVariableExample.Text = DrawRfid.Content;
            // Assigning a different value raises chkModifyKillPwd_CheckedChanged, which enables or
            // disables the kill password controls to match the saved flag.
            chkModifyKillPwd.Checked = DrawRfid.ModifyKillPwd;
            // Each assignment that changes a radio button raises rdoISO18000_6C_CheckedChanged,
            // which enables the box of the saved protocol and disables the other.
            rdoISO18000_6C.Checked = DrawRfid.IsISO18000_6C;
            rdoMilitaryProtocol.Checked = !DrawRfid.IsISO18000_6C;
            // Only the box of the chosen protocol is filled and the other stays empty. On save
            // PCValueHex is read back from the box matching the checked radio.
            if (DrawRfid.IsISO18000_6C)
            {
                txtPCValueHex.Text = DrawRfid.PCValueHex.ToString();
            }
            else
            {
                txtMilitaryProtocol.Text = DrawRfid.PCValueHex.ToString();
            }
            // The encoding length is restored for either protocol, just as it is saved for either.
            txtEncodingLengthHex.Text = DrawRfid.EncodingLengthHex.ToString();

            // cbxEpcBlockAccess_SelectedIndexChanged empties the new and old access password boxes
            // whenever no combo selects a locking or unlocking mode.
            txtNewAccessPwd.Text = DrawRfid.AccessPassword;//新访问口令
            txtOldAccessPwd.Text = DrawRfid.OldAccessPassword;//旧访问口令
            txtNewKillPwd.Text = DrawRfid.KillPassword;//新杀出口令
        }
        //生成8个随机的十六进制数
        private string GenerateHexString(int length = 8)
        {
            // length/2 bytes give length hex digits. The default 8 yields 4 bytes, for example
            // "3FA0C1B7", which fits the MaxLength of 8 on the password boxes. An odd length
            // rounds down, so 7 yields 6 digits.
            byte[] buffer = new byte[length / 2];
            // 使用加密安全的随机数生成器生成随机字节
            new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(buffer);
                                      // 将字节数组转换为十六进制字符串（大写）
            return BitConverter.ToString(buffer).Replace("-", "");
        }
    }

    partial class RfidForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The only page this form adds to the inherited tab control; it holds the four RFID group
        /// boxes.
        /// </summary>
        private System.Windows.Forms.TabPage tpRfid;
        private System.Windows.Forms.GroupBox grbKillPassword;
        private System.Windows.Forms.GroupBox grbPassword;
        private System.Windows.Forms.GroupBox grbAccessControl;
        private System.Windows.Forms.GroupBox grbRFID;
        private Label lblReaderType;
        /// <summary>
        /// Starts hidden along with the other protocol controls, and only
        /// chkEpcControlEnabled_CheckedChanged makes it visible.
        /// </summary>
        private Label lblHex1;
        private TextBox txtEncodingLengthHex;
        private Label lblEncodingLengthHex;
        private TextBox txtMilitaryProtocol;
        private Label lblHex;
        private TextBox txtPCValueHex;
        private RadioButton rdoMilitaryProtocol;
        private RadioButton rdoISO18000_6C;
        /// <summary>
        /// Toggles the visibility of eight protocol controls, and turning it on always selects the
        /// ISO radio button.
        /// </summary>
        private CheckBox chkEpcControlEnabled;
        private Label lblStartBlockIndex;
        private System.Windows.Forms.TextBox txtStartBlockIndex;
        private System.Windows.Forms.ComboBox cbxDataType;
        private Label lblRFIDDataType;
        private System.Windows.Forms.ComboBox cbxDataBlockPosition;
        private Label lblDataBlockPosition;
        private System.Windows.Forms.ComboBox cbxReaderType;
        private System.Windows.Forms.ComboBox cbxTidBlockAccess;
        private Label lblTidBlockAccess;
        private System.Windows.Forms.ComboBox cbxKillPwd;
        private Label lblKillPwd;
        private System.Windows.Forms.ComboBox cbxAccessPwd;
        private Label lblAccessPwd;
        private System.Windows.Forms.ComboBox cbxUserBlockAccess;
        private Label lblUserBlockAccess;
        private System.Windows.Forms.ComboBox cbxEpcBlockAccess;
        private Label lblEpcBlockAccess;
        private System.Windows.Forms.Button btnRandomNewKillPwd;
        private System.Windows.Forms.Label lblNewKillPwd;
        /// <summary>
        /// MaxLength is 8, matching the eight hex digits that GenerateHexString produces by
        /// default.
        /// </summary>
        private System.Windows.Forms.TextBox txtNewKillPwd;
        private System.Windows.Forms.CheckBox chkModifyKillPwd;
        private System.Windows.Forms.Button btnRandomNewPwd;
        private System.Windows.Forms.Label lblOldPwd;
        /// <summary>
        /// Enabled only while some access-control combo selects an index in 3, 4, 5 or 6.
        /// </summary>
        private System.Windows.Forms.TextBox txtOldAccessPwd;
        private System.Windows.Forms.Label lblNewPwd;
        /// <summary>
        /// Enabled only while some access-control combo selects an index in 1, 2, 5 or 6; otherwise
        /// it is cleared.
        /// </summary>
        private System.Windows.Forms.TextBox txtNewAccessPwd;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, when disposing is
            // true; base.Dispose runs in both cases.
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
            this.lblRFIDDataType = new System.Windows.Forms.Label();
            this.cbxDataBlockPosition = new System.Windows.Forms.ComboBox();
            this.lblDataBlockPosition = new System.Windows.Forms.Label();
            this.cbxReaderType = new System.Windows.Forms.ComboBox();
            this.lblReaderType = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.tpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).BeginInit();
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
            this.grbKillPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.grbKillPassword.Controls.Add(this.btnRandomNewKillPwd);
            this.grbKillPassword.Controls.Add(this.lblNewKillPwd);
            this.grbKillPassword.Controls.Add(this.txtNewKillPwd);
            this.grbKillPassword.Controls.Add(this.chkModifyKillPwd);
            this.grbKillPassword.Location = new System.Drawing.Point(3, 355);
            this.grbKillPassword.Name = "grbKillPassword";
            this.grbKillPassword.Size = new System.Drawing.Size(490, 62);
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
            this.txtNewKillPwd.MaxLength = 8;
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
            this.grbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.grbPassword.Controls.Add(this.btnRandomNewPwd);
            this.grbPassword.Controls.Add(this.lblOldPwd);
            this.grbPassword.Controls.Add(this.txtOldAccessPwd);
            this.grbPassword.Controls.Add(this.lblNewPwd);
            this.grbPassword.Controls.Add(this.txtNewAccessPwd);
            this.grbPassword.Location = new System.Drawing.Point(3, 302);
            this.grbPassword.Name = "grbPassword";
            this.grbPassword.Size = new System.Drawing.Size(490, 51);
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
            this.txtOldAccessPwd.MaxLength = 8;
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
            this.txtNewAccessPwd.MaxLength = 8;
            this.txtNewAccessPwd.Name = "txtNewAccessPwd";
            this.txtNewAccessPwd.Size = new System.Drawing.Size(76, 21);
            this.txtNewAccessPwd.TabIndex = 17;
            // 
            // grbAccessControl
            // 
            this.grbAccessControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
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
            this.grbAccessControl.Size = new System.Drawing.Size(490, 105);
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
            this.grbRFID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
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
            this.grbRFID.Controls.Add(this.lblRFIDDataType);
            this.grbRFID.Controls.Add(this.cbxDataBlockPosition);
            this.grbRFID.Controls.Add(this.lblDataBlockPosition);
            this.grbRFID.Controls.Add(this.cbxReaderType);
            this.grbRFID.Controls.Add(this.lblReaderType);
            this.grbRFID.Location = new System.Drawing.Point(3, 0);
            this.grbRFID.Name = "grbRFID";
            this.grbRFID.Size = new System.Drawing.Size(490, 194);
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
            this.txtEncodingLengthHex.MaxLength = 8;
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
            this.txtMilitaryProtocol.MaxLength = 8;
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
            this.txtPCValueHex.MaxLength = 8;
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
            this.txtStartBlockIndex.MaxLength = 2;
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
            // lblRFIDDataType
            // 
            this.lblRFIDDataType.AutoSize = true;
            this.lblRFIDDataType.Location = new System.Drawing.Point(19, 87);
            this.lblRFIDDataType.Name = "lblRFIDDataType";
            this.lblRFIDDataType.Size = new System.Drawing.Size(65, 12);
            this.lblRFIDDataType.TabIndex = 4;
            this.lblRFIDDataType.Text = "数据类型：";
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
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).EndInit();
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

        #endregion
    }
}
