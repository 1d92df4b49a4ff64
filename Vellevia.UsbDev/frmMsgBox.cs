/*
 * Shows a modal prompt while polling a USB printer on a timer until its status lets it close. Load
 * sets up the buttons according to Buttons and starts the timer. Each tick sends a status request
 * through SendCmd, which fills a shared reply buffer and refreshes the parsed status flags.
 * CheckDevSatus then turns those flags into error text and advances a counter driven by one status
 * bit. Once that counter reaches 5, the tick reads ribbon info (request 14) and label info
 * (request 15), compares them with the required color and usage limits, and either closes with Yes
 * or updates the message and keeps polling. DevHandle, Buttons and Color must be set before the
 * form is shown.
 */
namespace Vellevia.UsbDev
{
    using Vellevia.LibCore.Utils;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class frmMsgBox : Form
    {
        private MessageBoxButtons _mbbButtons;
        private RibLabColor _rlColor;
        /// <summary>
        /// Reentrancy guard for the tick handler. It is cleared while a tick runs, so ticks that
        /// arrive while a nested MessageBox is pumping messages return immediately.
        /// </summary>
        private bool _bOK;
        /// <summary>
        /// Eight-byte reply buffer shared by every request. After requests 14 and 15 it is parsed
        /// by RibInfo and LabInfo instead of the status flags.
        /// </summary>
        private byte[] _btAnswer;
        private LCP_PRINTER_FLAG _prtFlag_new;
        /// <summary>
        /// Counter set to 1 while FSTA_REG.bit3 is 1, then raised by one on each status check where
        /// that bit is 0.
        /// </summary>
        private int _nCoverSate;
        /// <summary>
        /// Set when MSTA_REG.bit1 and bit2 are both 1. While it is set, the tick skips the ribbon
        /// read.
        /// </summary>
        private bool _bNoRib;
        /// <summary>
        /// Same values as the literals 14 and 15 used in SendCmd and trmMain_Tick.
        /// </summary>
        internal const byte CMDUSB_RD_RIBINF = 14;
        internal const byte CMDUSB_RD_MATINF = 15;
        private IntPtr _lpDevHandle;
        private IContainer components;
        private ImageList imageList;
        private Label label1;
        private Label lblMsg;
        private Button btnYes;
        private Button btnNo;
        private System.Windows.Forms.Timer trmMain;
        private Button button1;

        public frmMsgBox()
        {
            this._mbbButtons = MessageBoxButtons.OK;
            this._rlColor = RibLabColor.Black;
            this._bOK = true;
            this._btAnswer = new byte[8];
            this._prtFlag_new = new LCP_PRINTER_FLAG();
            this._nCoverSate = 0;
            this._bNoRib = false;
            this._lpDevHandle = IntPtr.Zero;
            this.InitializeComponent();
        }

        /// <summary>
        /// Sends a request with wValue 0.
        /// </summary>
        private bool SendCmd(byte nCmd)
        {
            return this.SendCmd(nCmd, 0);
        }

        /// <summary>
        /// In OK mode the Yes button is hidden and No is centered. For example, with a Width of
        /// 300, No is placed at x = (300 − 75) / 2 = 112. button1 is not changed here. The timer
        /// starts only here, so polling begins once the form loads.
        /// </summary>
        private void frmMsgBox_Load(object sender, EventArgs e)
        {
            if (this._mbbButtons == MessageBoxButtons.OK)
            {
                this.btnYes.Visible = false;
                this.btnNo.Location = new Point((base.Width - this.btnNo.Width) / 2, this.btnNo.Location.Y);
                this.btnNo.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("取消");
                this.btnNo.NotifyDefault(true);
            }
            else if (this._mbbButtons == MessageBoxButtons.RetryCancel)
            {
                this.btnYes.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("继续");
                this.btnNo.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("取消");
            }
            this.trmMain.Enabled = true;
        }

        /// <summary>
        /// On a failed request it resets the device, ignoring the result of the reset, and retries.
        /// If that retry succeeds, it clears the buffer and sends the request a third time, and the
        /// reply to that third request is the one kept. Returns false if either later request
        /// fails. The lock serializes use of _btAnswer.
        /// </summary>
        private bool SendCmd(byte wIndex, ushort wValue)
        {
            lock (this)
            {
                if (UsbCtrlFunc.VendorReq(this._lpDevHandle, wIndex, wValue, this._btAnswer, 500) < 0)
                {
                    this.ResetDev();
                    if (UsbCtrlFunc.VendorReq(this._lpDevHandle, wIndex, wValue, this._btAnswer, 500) < 0)
                    {
                        return false;
                    }
                    Array.Clear(this._btAnswer, 0, this._btAnswer.Length);
                    if (UsbCtrlFunc.VendorReq(this._lpDevHandle, wIndex, wValue, this._btAnswer, 500) < 0)
                    {
                        return false;
                    }
                }
                if ((wIndex != 14) && (wIndex != 15))
                {
                    // Requests 14 and 15 return ribbon and label data, not status, so only other
                    // replies update the flags. A copy is passed so that later requests writing
                    // into _btAnswer do not alter it.
                    this._prtFlag_new.Refresh((byte[])this._btAnswer.Clone());
                }
                return true;
            }
        }

        /// <summary>
        /// Tries a port reset first. Only if that fails does it cycle the device and wait 1500 ms.
        /// Either path then waits another 200 ms, and the method returns false only when both the
        /// reset and the cycle fail.
        /// </summary>
        private bool ResetDev()
        {
            if (!UsbCtrlFunc.ResetPort(this._lpDevHandle))
            {
                if (!UsbCtrlFunc.DevCycle(this._lpDevHandle))
                {
                    return false;
                }
                Thread.Sleep(0x5dc);
            }
            Thread.Sleep(200);
            return true;
        }

        /// <summary>
        /// Returns false when at least one message was added after the header line, and shows the
        /// combined text only when bShowMsg is true. Each pair of register bits is read as a
        /// two-bit code, so the same bits give different messages depending on their partner. It
        /// also updates _bNoRib and _nCoverSate, so every call advances that state.
        /// </summary>
        private bool CheckDevSatus(LCP_PRINTER_FLAG pf, bool bShowMsg)
        {
            List<string> list = new List<string>();
            list.Add(Vellevia.LibCore.MultiLanguage.GetContorlText("错误信息") + "：\r\n");
            this._bNoRib = false;
            if ((pf.MSTA_REG.bit1 != 0) || (pf.MSTA_REG.bit2 != 0))
            {
                if ((pf.MSTA_REG.bit1 == 1) && (pf.MSTA_REG.bit2 == 0))
                {
                }
                else if ((pf.MSTA_REG.bit1 == 0) && (pf.MSTA_REG.bit2 == 1))
                {
                    list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("读色带参数错误") + "             \r\n");
                }
                else if ((pf.MSTA_REG.bit1 == 1) && (pf.MSTA_REG.bit2 == 1))
                {
                    this._bNoRib = true;
                }
            }
            if ((pf.MSTA_REG.bit3 != 0) || (pf.MSTA_REG.bit4 != 0))
            {
                if ((pf.MSTA_REG.bit3 != 1) || (pf.MSTA_REG.bit4 != 0))
                {
                    if ((pf.MSTA_REG.bit3 == 0) && (pf.MSTA_REG.bit4 == 1))
                    {
                        list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("读标签参数错误") + "             \r\n");
                    }
                    else if ((pf.MSTA_REG.bit3 == 1) && (pf.MSTA_REG.bit4 == 1))
                    {
                        list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("请装入正确标签") + "             \r\n");
                    }
                }
                else
                {
                    list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("标签计数用完") + "               \r\n");
                }
            }
            if ((pf.MSTA_REG.bit5 != 0) || (pf.MSTA_REG.bit6 != 0))
            {
                if ((pf.MSTA_REG.bit5 == 1) && (pf.MSTA_REG.bit6 == 0))
                {
                    list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("发送命令时通讯故障") + "         \r\n");
                }
                else if ((pf.MSTA_REG.bit5 == 0) && (pf.MSTA_REG.bit6 == 1))
                {
                    list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("执行DMA传输时通讯故障") + "      \r\n");
                }
                else if ((pf.MSTA_REG.bit5 == 1) && (pf.MSTA_REG.bit6 == 1))
                {
                }
            }
            // Trace: on a tick with bit3 = 1 the counter becomes 1. On the next four ticks with
            // bit3 = 0 it goes 2, 3, 4, 5, and the fifth check passes the ≥ 5 test in the tick
            // handler. A bit3 = 1 at any point sets the counter back to 1.
            if (pf.FSTA_REG.bit3 == 1)
            {
                this._nCoverSate = 1;
            }
            if ((this._nCoverSate >= 1) && (pf.FSTA_REG.bit3 == 0))
            {
                this._nCoverSate++;
            }
            if (pf.FSTA_REG.bit4 == 1)
            {
                list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("堵纸或色带已用完") + "           \r\n");
            }
            if ((pf.FSTA_REG.bit5 != 0) || (pf.FSTA_REG.bit6 != 0))
            {
                if ((pf.FSTA_REG.bit5 == 1) && (pf.FSTA_REG.bit6 == 0))
                {
                    list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("标签用完") + "                   \r\n");
                }
                else if ((pf.FSTA_REG.bit5 == 0) && (pf.FSTA_REG.bit6 == 1))
                {
                    list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("堵纸或色带已用完") + "           \r\n");
                }
                else if ((pf.FSTA_REG.bit5 == 1) && (pf.FSTA_REG.bit6 == 1))
                {
                    list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("请装入正确标签") + "             \r\n");
                }
            }
            if (pf.FSTA_REG.bit7 == 1)
            {
                list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("半切刀故障") + "                 \r\n");
            }
            if (pf.FSTA_REG.bit8 == 1)
            {
                list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("全切刀故障") + "                 \r\n");
            }
            if (pf.FSTA_REG.bit9 == 1)
            {
                list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("打印头连接故障") + "             \r\n");
            }
            if (pf.FSTA_REG.bit10 == 1)
            {
                list.Add("  ●" + Vellevia.LibCore.MultiLanguage.GetContorlText("打印头电机故障") + "             \r\n");
            }
            if (list.Count > 1)
            {
                if (bShowMsg)
                {
                    string text = "";
                    for (int i = 0; i < list.Count; i++)
                    {
                        text = text + list[i];
                    }
                    MessageBox.Show(this, text, Vellevia.LibCore.MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Picks Cancel in OK mode and No otherwise.
        /// </summary>
        private void SetDialogResult()
        {
            if (this._mbbButtons == MessageBoxButtons.OK)
            {
                base.DialogResult = DialogResult.Cancel;
            }
            else
            {
                base.DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// Any failed request, any status error, or MSTA_REG.bit7 = 0 closes the form with Cancel.
        /// Until the counter reaches 5, a tick does nothing more.
        /// </summary>
        private void trmMain_Tick(object sender, EventArgs e)
        {
            if (this._bOK)
            {
                this._bOK = false;
                if (!this.SendCmd(0x12))
                {
                    base.DialogResult = DialogResult.Cancel;
                    base.Close();
                }
                else if (!this.CheckDevSatus(this._prtFlag_new, true))
                {
                    base.DialogResult = DialogResult.Cancel;
                    base.Close();
                }
                else if (this._prtFlag_new.MSTA_REG.bit7 == 0)
                {
                    base.DialogResult = DialogResult.Cancel;
                    base.Close();
                }
                else if (this._nCoverSate >= 5)
                {
                    // The counter is not reset here, so later ticks keep entering this branch
                    // while _bNoRib stays set.
                    if (this._bNoRib)
                    {
                        this._bOK = true;
                    }
                    else if (!this.SendCmd(14))
                    {
                        base.DialogResult = DialogResult.Cancel;
                        base.Close();
                    }
                    else
                    {
                        // Reset before the prompts, so after a "No" or "Yes" answer below the
                        // counter must climb to 5 again before the ribbon is rechecked.
                        this._nCoverSate = 0;
                        RibInfo info = RibInfo.FromBytes(this._btAnswer);
                        if (info.Color != this._rlColor)
                        {
                            if (MessageBox.Show(this, Vellevia.LibCore.MultiLanguage.GetContorlText("色带颜色与要求不符，是否使用当前颜色色带打印？"), Vellevia.LibCore.MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                            {
                                this._bOK = true;
                                return;
                            }
                        }
                        if (this._prtFlag_new.MSTA_REG.bit12 == 1)
                        {
                            if (MessageBox.Show(this, Vellevia.LibCore.MultiLanguage.GetContorlText("色带与标签不匹配，是否更换色带？"), Vellevia.LibCore.MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                this._bOK = true;
                                return;
                            }
                        }
                        // A ribbon IntLen of 50 or more, or a label IntLen of 12 or more, keeps
                        // the dialog open with a replace prompt. Only when both stay below their
                        // limits does the form close with Yes.
                        if (info.IntLen >= 50)
                        {
                            this.Message = Vellevia.LibCore.MultiLanguage.GetContorlText("色带已用完，请更换新色带！");
                            this._bOK = true;
                        }
                        else
                        {
                            if (!this.SendCmd(15))
                            {
                                base.DialogResult = DialogResult.Cancel;
                                base.Close();
                            }
                            else if (LabInfo.FromBytes(this._btAnswer).IntLen >= 12)
                            {
                                this.Message = Vellevia.LibCore.MultiLanguage.GetContorlText("标签已用完，请更换新标签！");
                                this._bOK = true;
                            }
                            else
                            {
                                base.DialogResult = DialogResult.Yes;
                                base.Close();
                            }
                        }
                    }
                }
                // Re-arms the guard on every path that falls through, including after Close.
                // FormClosed stops any further ticks.
                this._bOK = true;
            }
        }

        /// <summary>
        /// Stops polling so no request is sent after the form has closed.
        /// </summary>
        private void frmMsgBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.trmMain.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Interval is never set, so the timer ticks at the WinForms default. The buttons
        /// return Yes, Retry and Cancel. AcceptButton and CancelButton map Enter to Yes and Esc to
        /// No.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMsgBox));
            this.label1 = new Label();
            this.imageList = new ImageList(this.components);
            this.lblMsg = new Label();
            this.btnYes = new Button();
            this.btnNo = new Button();
            this.trmMain = new System.Windows.Forms.Timer(this.components);
            this.button1 = new Button();
            base.SuspendLayout();
            this.label1.ImageIndex = 1;
            this.label1.ImageList = this.imageList;
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(32, 32);
            this.label1.TabIndex = 4;
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "Exclamation副本.bmp");
            this.imageList.Images.SetKeyName(1, "未标题-2.png");
            this.lblMsg.Location = new Point(50, 12);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(230, 32);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.TextAlign = ContentAlignment.MiddleLeft;
            this.btnYes.DialogResult = DialogResult.Yes;
            this.btnYes.Location = new Point(28, 59);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "是";
            this.btnYes.AccessibleName = "是";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnNo.DialogResult = DialogResult.Cancel;
            this.btnNo.Location = new Point(190, 59);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(75, 23);
            this.btnNo.TabIndex = 3;
            this.btnNo.Text = "否";
            this.btnNo.AccessibleName = "否";
            this.btnNo.UseVisualStyleBackColor = true;
            this.trmMain.Tick += new EventHandler(this.trmMain_Tick);
            this.button1.DialogResult = DialogResult.Retry;
            this.button1.Location = new Point(109, 59);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "跳过";
            this.button1.AccessibleName = "跳过";
            this.button1.UseVisualStyleBackColor = true;
            base.AcceptButton = this.btnYes;
            base.AutoScaleMode = AutoScaleMode.None;
            base.CancelButton = this.btnNo;
            base.ClientSize = new Size(292, 94);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.btnNo);
            base.Controls.Add(this.btnYes);
            base.Controls.Add(this.lblMsg);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmMsgBox";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "提示";
            base.AccessibleName = "提示";
            base.Load += new EventHandler(this.frmMsgBox_Load);
            base.FormClosed += new FormClosedEventHandler(this.frmMsgBox_FormClosed);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Write-only. The tick handler also sets it to show replace prompts while the form stays
        /// open.
        /// </summary>
        public string Message
        {
            set
            {
                this.lblMsg.Text = value;
            }
        }

        /// <summary>
        /// Read only in Load, so setting it after the form has loaded has no effect on the buttons.
        /// </summary>
        public MessageBoxButtons Buttons
        {
            set
            {
                this._mbbButtons = value;
            }
        }

        /// <summary>
        /// Compared with the ribbon color read through request 14. A mismatch asks the user whether
        /// to print with the current ribbon anyway.
        /// </summary>
        public RibLabColor Color
        {
            set
            {
                this._rlColor = value;
            }
        }

        /// <summary>
        /// Used by every request and reset. It must be set before the form is shown, because the
        /// first tick sends a request right away.
        /// </summary>
        public IntPtr DevHandle
        {
            set
            {
                this._lpDevHandle = value;
            }
        }
    }
}
