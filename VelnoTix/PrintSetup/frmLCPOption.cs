/*
 * A modal dialog for editing an LCPOption. The caller sets OptionIn before showing it and reads
 * OptionOut afterwards. On load, the input is cloned into the output object and the controls are
 * filled from it. If the current device path belongs to one of the two USB device lists, material
 * usage is read through a helper form; if that read fails, the dialog closes. When the dialog
 * closes with OK, the control values are copied back into the output object, while _bInit keeps
 * programmatic combo changes from being treated as user edits.
 */
using System;
using System.Windows.Forms;
using VelnoTix.Utils;
using Vellevia.UsbDev;
using VelnoTix;

namespace PrintSetup
{
    /// <summary>
    /// LCP-100E参数设置类
    /// </summary>
    public partial class frmLCPOption : Form
    {
        #region+成员属性-

        // 输入参数
        public LCPOption OptionIn
        {
            // Write-only. It must be set before Load runs, because Load clones it. A null value
            // leaves the default new LCPOption in place.
            set { _lcpOptionIn = value; }
        }

        // 输出参数
        public LCPOption OptionOut
        {
            // Method is written here as soon as the user changes the combo; all other fields are
            // written only when the dialog closes with OK.
            get { return _lcpOptionOut; }
        }

        private LCPOption _lcpOptionIn = new LCPOption(); // 输入参数
        private LCPOption _lcpOptionOut = new LCPOption(); // 输出参数
        /// <summary>
        /// Stays true while the controls are filled by code, so cmbMethod_SelectedIndexChanged
        /// ignores those changes; Load sets it to false once SetData has finished.
        /// </summary>
        private bool _bInit = true;       // 是否初始化   
        #endregion

        #region+构造函数-
        public frmLCPOption()
        {
            InitializeComponent();
        }
        #endregion

        #region+事件句柄-

        // 窗体加载处理
        private void frmOption_Load(object sender, EventArgs e)
        {
            btnOK.NotifyDefault(true);

            if (_lcpOptionIn != null)
            {
                _lcpOptionOut = _lcpOptionIn.Clone();
            }
            // Runs while _bInit is still true, so the SelectedIndex assignment inside SetMethod
            // does not write Method back.
            SetData(_lcpOptionOut);

            _bInit = false;

            // 兼容高DPI
            ControlDpiHelper dpiHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic));
            dpiHelper.EditControl();
            // Only devices listed by UsbCtrlFunc show the cut-box adjustment group; OEM devices
            // hide it.
            if (UsbCtrlFunc.IsEnabled && UsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
            {
                this.grbhalfcutset.Visible = true;
                using (frmPrintCrt frm = new frmPrintCrt())
                {
                    string err = "", matValue = "", matLength = "";
                    if (frm.GetMatUsed(out err, MainForm.Instance.DevPath, out matLength, out matValue))
                    {
                        // The returned strings are parsed to decimals and must fall within the 0
                        // to 200 range of both controls.
                        this.numRibUsed.Value = decimal.Parse(matValue);
                        this.numLabUsed.Value = decimal.Parse(matLength);
                    }
                    else
                    {
                        // Closes without an OK result, so FormClosing copies nothing into the
                        // output object.
                        this.Close();
                    }
                }
            }
            else if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
            {
                this.grbhalfcutset.Visible = false;
                using (frmOEMPrintCrt frm = new frmOEMPrintCrt())
                {
                    string err = "", matValue = "", matLength = "";
                    if (frm.GetMatUsed(out err, MainForm.Instance.DevPath, out matLength, out matValue))
                    {
                        this.numRibUsed.Value = decimal.Parse(matValue);
                        this.numLabUsed.Value = decimal.Parse(matLength);
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
        }

        // 窗体关闭处理
        private void frmOption_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel or any other close leaves the output fields, apart from Method, as they were
            // loaded.
            if (this.DialogResult == DialogResult.OK)
            {
                this._lcpOptionOut.CutPrintableArea = this.chkCut.Checked;

                // 切刀补偿
                try
                {
                    // Converts the selected string, for example "0.550" to 0.55f; if the
                    // conversion throws, it falls back to 0.55f, the same value the default button
                    // selects.
                    this._lcpOptionOut.CutterOffset = Convert.ToSingle(this.cmbOffset.SelectedItem);
                }
                catch
                {
                    this._lcpOptionOut.CutterOffset = 0.55f;
                }

                // 逐页全切
                if (this.rdoOn.Checked)
                {
                    this._lcpOptionOut.AutoFullCut = true;
                }
                else
                {
                    this._lcpOptionOut.AutoFullCut = false;
                }

                // 半切深度
                this._lcpOptionOut.HalfCutDeepness = (int)this.nudHalfCut.Value;
                this._lcpOptionOut.PrintRepeat = (int)this.numPrintRepeat.Value;
                // Saved whenever UsbCtrlFunc is enabled, whichever device is active.
                if (UsbCtrlFunc.IsEnabled)
                {
                    _lcpOptionOut.HalfCutScaleX = (float)numscaleX.Value;
                    _lcpOptionOut.HalfCutScaleY = (float)numscaleY.Value;
                    _lcpOptionOut.HalfCutOffsetX = (float)numoffsetX.Value;
                    _lcpOptionOut.HalfCutOffsetY = (float)numoffsetY.Value;
                    _lcpOptionOut.PageLengthOffset = (float)numpagelengthoffset.Value;
                }
            }
        }

        private void cmbMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bInit)
            {
            }
            else if (!this._lcpOptionOut.ChromaticPrinting)
            {
                // Without chromatic printing, the combo index is cast directly to
                // OutputtingMethod, so the item order must match the enum order.
                this._lcpOptionOut.Method = (OutputtingMethod)this.cmbMethod.SelectedIndex;
            }
            else
            {
                // In chromatic mode SetMethod has removed the third item: index 1 maps to
                // ChromaticPrinting and index 0 maps to PrintingAndCutMarked.
                if (this.cmbMethod.SelectedIndex == 1)
                {
                    this._lcpOptionOut.Method = 
                        OutputtingMethod.ChromaticPrinting;
                }
                else
                {
                    this._lcpOptionOut.Method = OutputtingMethod.PrintingAndCutMarked;
                }
            }
            
            
        }

        private void btnDefaultOffset_Click(object sender, EventArgs e)
        {
            // The string must equal a list item exactly to be selected.
            this.cmbOffset.SelectedItem = "0.550";
        }

        private void btnDefaultAll_Click(object sender, EventArgs e)
        {
            // Resets only the cutter offset, full-cut (set to off) and half-cut depth; the other
            // controls keep their current values.
            this._bInit = true;

            // 切刀补偿
            this.cmbOffset.SelectedItem = "0.550";

            // 逐页全切(关)
            this.rdoOff.Checked = true;

            // 半切深度
            this.nudHalfCut.Value = 0;

            this._bInit = false;
        }

        private void btnPrintTest_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region+辅助方法-

        // 设置数据
        private void SetData(LCPOption pd)
        {
            // 输出方法
            SetMethod(pd.Method);

            // 逐页全切
            if (pd.AutoFullCut)
            {
                this.rdoOn.Checked = true;
            }
            else
            {
                this.rdoOff.Checked = true;
            }

            // 切刀补偿
            this.cmbOffset.SelectedItem = pd.CutterOffset.ToString("f03");

            // 半切深度
            this.nudHalfCut.Value = pd.HalfCutDeepness;

            this.chkCut.Checked = pd.CutPrintableArea;
            // Each value must lie within its control's range: scale 0.5 to 2, offset -900 to 900,
            // page length -3 to 3.
            numscaleX.Value = (decimal)pd.HalfCutScaleX;
            numscaleY.Value = (decimal)pd.HalfCutScaleY;
            numoffsetX.Value = (decimal)pd.HalfCutOffsetX;
            numoffsetY.Value = (decimal)pd.HalfCutOffsetY;
            numpagelengthoffset.Value = (decimal)pd.PageLengthOffset;
            // Unlike the fields above, PrintRepeat is range-checked; a value outside 1 to 3 leaves
            // the control at its current value.
            if (pd.PrintRepeat >= this.numPrintRepeat.Minimum && pd.PrintRepeat <= this.numPrintRepeat.Maximum)
            {
                this.numPrintRepeat.Value = pd.PrintRepeat;
            }
        }

        // 设置输出方法
        private void SetMethod(OutputtingMethod om)
        {
            // Reads ChromaticPrinting from _lcpOptionOut rather than from a parameter, which
            // matches because SetData is called with _lcpOptionOut.
            if (!this._lcpOptionOut.ChromaticPrinting)
            {
                this.cmbMethod.SelectedIndex = (int)om;
            }
            else
            {
                // Removes the third item, leaving two choices. This runs on every call made in
                // chromatic mode.
                this.cmbMethod.Items.RemoveAt(2);
                if (om == OutputtingMethod.PrintingAndCutMarked)
                {
                    this.cmbMethod.SelectedIndex = 0;
                }
                else
                {
                    this.cmbMethod.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Inserts a decimal point after the first two digits: 1234 becomes "12.34" and parses to
        /// 12.34, while 12 becomes "12." and parses to 12. A single digit such as 5 takes the other
        /// branch and gives "5.", which parses to 5.
        /// </summary>
        private float ushort2float(ushort num)
        {
            string numstr = num.ToString();
            if (numstr.Length >= 2)
                return float.Parse(numstr.Substring(0, 2) + "." + numstr.Substring(2, numstr.Length - 2));
            else
                return (float.Parse(numstr.Substring(0, 1) + "." + numstr.Substring(1, numstr.Length - 1)));

        }
        #endregion

    }
}
