/*
 * Lets the user view and change a device's automatic power-off time, for the device path passed to
 * the constructor. On load the form localizes itself and fills the combo box with fixed durations
 * in seconds. It then asks a frmPrintCrt instance for the current value and selects the matching
 * entry. On OK the chosen value is written through frmPrintCrt only when it differs from the known
 * value, and the dialog closes with DialogResult.OK unless that write fails.
 */
using Vellevia.Forms.NewStyle;
using Vellevia.LibCore;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.UsbDev
{
    public class frmLPDeviceSet : Form
    {
        #region 变量

        GroupBox grpPowerOff;
        UiComboBox cmbPowerOffTime;
        UiButton btnOK;
        UiButton btnCancel;

        const int UnknownValue = -1;

        /// <summary>
        /// Last value confirmed by the device; stays -1 when the read fails or matches no item, so
        /// any choice on OK then forces a write.
        /// </summary>
        private int _powerOffSeconds = UnknownValue;
        private readonly string _strDevPath;

        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="strDevPath"></param>
        public frmLPDeviceSet(string strDevPath)
        {
            _strDevPath = strDevPath;
            InitializeComponent();
        }

        private void frmLPDeviceSet_Load(object sender, EventArgs e)
        {
            string errMsg;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out errMsg);

            // Items must exist before the read, which searches them for the returned value.
            InitPowerOffItems();
            ReadPowerOffTime();
        }

        #region 自动关机时间
        private void InitPowerOffItems()
        {
            List<UiComboItem> items = new List<UiComboItem>();
            items.Add(new UiComboItem(MultiLanguage.GetContorlText("常亮"), 0));
            // Tags are seconds: 0x12C is 300 (5 minutes), 0x258 is 600, 0x708 is 1800; the "常亮"
            // entry uses 0.
            items.Add(new UiComboItem(MultiLanguage.GetContorlText("5分钟"), 0x12C));
            items.Add(new UiComboItem(MultiLanguage.GetContorlText("10分钟"), 0x258));
            items.Add(new UiComboItem(MultiLanguage.GetContorlText("30分钟"), 0x708));

            cmbPowerOffTime.SetItems(items);
            cmbPowerOffTime.PlaceholderText = MultiLanguage.GetContorlText("请选择");
        }

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbPowerOffTime.SelectedTag == null)
            {
                ShowMessage(MultiLanguage.GetContorlText("请选择自动关机时长"));
                return;
            }

            int seconds = (int)cmbPowerOffTime.SelectedTag;
            // Short-circuit skips the write when the choice equals the known value; a failed write
            // returns early and keeps the dialog open.
            if (seconds != _powerOffSeconds && !WritePowerOffTime(seconds))
                return;

            DialogResult = DialogResult.OK;
            Close();
        }

        #region 自动关机时间
        void ReadPowerOffTime()
        {
            int seconds;
            string errMsg;
            using (frmPrintCrt frmPrintCrt = new frmPrintCrt())
            {
                if (!frmPrintCrt.GetLPPowerOffTime(_strDevPath, out seconds, out errMsg))
                {
                    ShowMessage(GetMessageOrDefault(errMsg, "读取自动关机时长失败"));
                    return;
                }
            }

            // Only an exact match selects an item; a device reporting 900, for example, leaves
            // nothing selected and shows the read-failure message.
            for (int i = 0; i < cmbPowerOffTime.ItemCount; i++)
            {
                if ((int)((UiComboItem)cmbPowerOffTime.GetItem(i)).Tag == seconds)
                {
                    cmbPowerOffTime.SelectedIndex = i;
                    _powerOffSeconds = seconds;
                    return;
                }
            }

            ShowMessage(MultiLanguage.GetContorlText("读取自动关机时长失败"));
        }

        private bool WritePowerOffTime(int seconds)
        {
            string errMsg;
            using (frmPrintCrt frmPrintCrt = new frmPrintCrt())
            {
                if (frmPrintCrt.SetLPPowerOffTime(_strDevPath, seconds, out errMsg))
                {
                    // Records the written value as the known one for later comparisons on OK.
                    _powerOffSeconds = seconds;
                    ShowMessage(MultiLanguage.GetContorlText("设置成功"));
                    return true;
                }
            }

            // errMsg is the text from SetLPPowerOffTime, replaced by the localized default when
            // empty.
            ShowMessage(GetMessageOrDefault(errMsg, "设置自动关机时长失败"));
            return false;
        }

        private static string GetMessageOrDefault(string errMsg, string defaultKey)
        {
            return string.IsNullOrEmpty(errMsg) ? MultiLanguage.GetContorlText(defaultKey) : errMsg;
        }

        private void ShowMessage(string message)
        {
            MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnCancel has no Click handler; its DialogResult and the form's CancelButton close the
        /// dialog on click or Esc, while Enter triggers btnOK as the AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpPowerOff = new GroupBox();
            this.cmbPowerOffTime = new UiComboBox();
            this.btnOK = new UiButton();
            this.btnCancel = new UiButton();
            this.grpPowerOff.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPowerOff
            // 
            this.grpPowerOff.AccessibleName = "自动关机";
            this.grpPowerOff.Controls.Add(this.cmbPowerOffTime);
            this.grpPowerOff.Location = new Point(12, 10);
            this.grpPowerOff.Name = "grpPowerOff";
            this.grpPowerOff.Size = new Size(276, 62);
            this.grpPowerOff.TabIndex = 0;
            this.grpPowerOff.TabStop = false;
            this.grpPowerOff.Text = "自动关机";
            // 
            // cmbPowerOffTime
            // 
            this.cmbPowerOffTime.Location = new Point(16, 24);
            this.cmbPowerOffTime.Name = "cmbPowerOffTime";
            this.cmbPowerOffTime.Size = new Size(244, 26);
            this.cmbPowerOffTime.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "确定";
            this.btnOK.Location = new Point(132, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(213, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // frmLPDeviceSet
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleName = "打印机设置";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 121);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpPowerOff);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLPDeviceSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "打印机设置";
            this.Load += new EventHandler(this.frmLPDeviceSet_Load);
            this.grpPowerOff.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
