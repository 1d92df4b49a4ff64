/*
 * Checks the printer status last recorded for the connected device and turns the first fault it
 * finds into a localized message through SetMsg. DevCheckErrMsg picks one branch by the device
 * type in _devtype and reads that family's flag structure: _T5080ptFlag, _ptFlag, _TP3000ptFlag,
 * _MP50ptFlag, _LCPFlag or _KPFlag. Only the BP 200/300 dpi branch queries the device itself, over
 * bulk USB on hdev. DevChromaticContinue and DevBPContinue test subsets of the same flags without
 * showing any message and only report whether a fault is present. All three read whatever values
 * those shared fields hold at the time of the call.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.Forms;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
    public partial class frmOEMPrintCrt : Form
    {
        #region 设备检查错误信息
        /// <summary>
        /// 检查设备,返回错误信息
        /// </summary>
        /// <returns></returns>
        private bool DevCheckErrMsg(bool blnRuning)
        {
            // Returns true as soon as a fault has been reported and false when the selected branch
            // finds nothing. Within a branch the order of the tests sets the priority, so only the
            // first matching condition reaches SetMsg. In several branches, blnRuning set to true
            // skips the busy, print-state, cover and some ribbon checks. A device type that
            // matches no branch falls through to the final false.
            if (UsbCtrlFunc.IsT5080(_devtype))
            {
                // For T5080 the order is head temperature, then lid, then consumable fit, then
                // consumable detection, then consumable exhaustion.
                if (_T5080ptFlag.headTempHigh) { SetMsg(string.Empty, MultiLanguage.GetContorlText( "打印头温度过高")); return true; }
                if (_T5080ptFlag.loamCakeOpen) { SetMsg(string.Empty, MultiLanguage.GetContorlText("请关闭耗材仓盖")); return true; }
                if (_T5080ptFlag.labelTECOError) { SetMsg(string.Empty, MultiLanguage.GetContorlText("耗材未装好")); return true; }
                if (_T5080ptFlag.labelReadWriteError) { SetMsg(string.Empty, MultiLanguage.GetContorlText("未检测到耗材")); return true; }
                if (_T5080ptFlag.labelNoMore) { SetMsg(string.Empty, MultiLanguage.GetContorlText("耗材已用完")); return true; }
            }
            else if ((UsbCtrlFunc.IsBPDPI200(_devtype) || UsbCtrlFunc.IsBPDPI300(_devtype)) && !UsbCtrlFunc.IsBPVellevia(_devtype))
            {
                /*
                 **   1:开盖
                 **   2:卡纸
                 **   4:缺纸
                 **   8:无碳带
                 **  16:暂停状态
                 **  32:打印状态
                 **  64:外盖打开
                 ** 128:其他错误
                **/
                byte[] pszProtocol = new byte[] { 0x1b, 0x21, 0x3f, 0x0a };
                string SMsg;

                // The four-byte query is written with a 500 ms timeout. After a 20 ms pause, one
                // status byte is read back, also with a 500 ms timeout.
                if (OEMUsbCtrlFunc.BulkWrite(hdev, pszProtocol, pszProtocol.Length, 500) > 0)
                {
                    System.Threading.Thread.Sleep(20);
                    byte[] pszBytes = new byte[10];
                    if (OEMUsbCtrlFunc.BulkRead(hdev, pszBytes, 1, 500) > 0)
                    {
                        // If either the write or the read does not return a positive count, status
                        // is left as it was, so the bits decoded below come from the previous
                        // successful query.
                        status = pszBytes[0];
                    }
                }

                SMsg = "";
                // A zero byte is the only case in which this branch returns false. Every nonzero
                // status ends in true.
                if (status == 0)
                    return false;
                if ((status & 0x01) > 0)
                    SMsg += "开盖";
                if ((status & 0x02) > 0)
                    SMsg += "卡纸";
                if ((status & 0x04) > 0)
                    SMsg += "缺纸";
                // The no-ribbon bit is reported only when RIBBONType is 0. With any other ribbon
                // type, bit 0x08 is ignored.
                if ((status & 0x08) > 0 && this.CurrentSetting.RIBBONType == 0)
                    SMsg += "无碳带";
                // Pause (0x10) and printing (0x20) are reported only while blnRuning is false.
                if (!blnRuning)
                {
                    if ((status & 0x10) > 0)
                        SMsg += "暂停打印";
                    if ((status & 0x20) > 0)
                        SMsg += "正在打印";
                }
                if ((status & 0x40) > 0)
                    SMsg += "外盖打开";
                // Bit 0x80 assigns the text instead of appending it, so it replaces anything
                // collected above. For example, status 0x81 produces only the other-error text.
                if ((status & 0x80) > 0)
                    SMsg = "其他错误";
                // The collected texts are joined and looked up as one key. For example, status
                // 0x05 passes lid-open followed by paper-out as a single string to GetContorlText.
                if (!string.IsNullOrEmpty(SMsg))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText(SMsg));
                }
                // True is returned even when no text was built. For example, status 0x20 while
                // blnRuning is true shows nothing but still reports a fault.
                return true;
            }
            else if (UsbCtrlFunc.IsTP2000(_devtype))
            {
                //打印中途不显示色带相关错误
                if (!blnRuning)
                {
                    if (_ptFlag.MSTA_REG.RibRwErr != 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带盒读写错误")); return true; }
                    if (_ptFlag.MSTA_REG.RibEnd != 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带余量为0")); return true; }
                    if (_ptFlag.MSTA_REG.RibXhErr != 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带盒型号错")); return true; }
                    if (_ptFlag.FSTA_REG.RibEnd != 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带用完")); return true; }
                }
                // The TP2000 busy flag counts only while no job is running. The firmware, cover,
                // sleeve, cutter and ribbon-tension checks below apply in both states.
                if (_ptFlag.MSTA_REG.ComExeSta != 0 && !blnRuning) { SetMsg(string.Empty, MultiLanguage.GetContorlText("设备忙")); return true; }
                if (_ptFlag.MSTA_REG.SysErr != 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("固件出错")); return true; }
                if (_ptFlag.FSTA_REG.CoverOpen != 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("上盖未压紧")); return true; }
                if (_ptFlag.FSTA_REG.STubeFixErr != 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("热缩管未装好")); return true; }
                if (_ptFlag.FSTA_REG.STubeEnd != 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("热缩管用完")); return true; }
                if (_ptFlag.FSTA_REG.qCutErr != 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("切刀出错")); return true; }
                if (_ptFlag.FSTA_REG.RibFixErr != 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带未收紧或已用完")); return true; }
            }
            else if (
                     UsbCtrlFunc.IsTP30006000(_devtype) ||//一代BP5BP6
                     UsbCtrlFunc.IsBPVellevia(_devtype)  ||
                     UsbCtrlFunc.IsSP(_devtype)
                     )
            {
                // Head-not-lowered is checked first and applies to all three families that share
                // this branch.
                if (!_TP3000ptFlag.dSta.TPHSites) { SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头未下压")); return true; }
                // When media-end is set, the whole else part (ribbon, cutter, feeder, jack and
                // pause) is skipped. On SP, a media-end flag therefore produces no message and
                // control goes straight to the busy test.
                if (_TP3000ptFlag.dSta.MedChkEnd)
                {
                    if (!UsbCtrlFunc.IsSP(_devtype))//SP不判断此项，打印完一张标签之后，继续打印下一张而无需移动标签
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("打印介质用完")); return true;
                    }
                }
                else
                {
                    if (_TP3000ptFlag.dSta.RibChkEnd && this.CurrentSetting.RIBBONType == 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带用完")); return true; }//打印热敏的时候，需要这里
                    // Cutter, feeder and the jack/pause group exclude each other. A cutter flag
                    // hides feeder and jack faults, and a feeder flag hides the jack and pause
                    // checks. This holds even on SP, where neither the cutter flag nor the feeder
                    // flag produces a message.
                    if (_TP3000ptFlag.dSta.CutErr) { if (!UsbCtrlFunc.IsSP(_devtype)) { SetMsg(string.Empty, MultiLanguage.GetContorlText("切刀出错")); return true; } }
                    else if (_TP3000ptFlag.dSta.FeederErr)
                    {
                        if (UsbCtrlFunc.IsTP30006000(_devtype)) { SetMsg(string.Empty, MultiLanguage.GetContorlText("给料器出错")); return true; }
                        if (UsbCtrlFunc.IsBPVellevia(_devtype)) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签定位出错")); return true; } //标贴定位错误
                        if (UsbCtrlFunc.IsSP(_devtype)) { }//SP搜索标签或定位标签失败,SP搜索不到标签还需要继续打印
                    }
                    else
                    {
                        if (_TP3000ptFlag.dSta.JackErr) { SetMsg(string.Empty, MultiLanguage.GetContorlText("顶杆出错")); return true; }
                        if (_TP3000ptFlag.mSta.PrintPause) { SetMsg(string.Empty, MultiLanguage.GetContorlText("打印暂停,请按键继续")); return true; }
                        if (_TP3000ptFlag.mSta.ResumePrinting) { SetMsg(string.Empty, MultiLanguage.GetContorlText("机器处于续打暂停状态,请按键继续或取消")); return true; }
                    }
                }
                if (!blnRuning)
                {
                    // Busy is reported only when blnRuning is false.
                    if (_TP3000ptFlag.dSta.PrintSta) { SetMsg(string.Empty, MultiLanguage.GetContorlText("设备忙")); return true; }
                }
            }
            else if (UsbCtrlFunc.IsMP5056(_devtype))
            {
                // For MP5056 the order is adapter voltage, then head lock, then label faults, then
                // ribbon faults, then cutter and label-path faults. The ribbon checks run only
                // when RIBBONType is 0.
                if (_MP50ptFlag.BatHigh) { SetMsg(string.Empty, MultiLanguage.GetContorlText("适配器电压过高")); return true; }
                if (_MP50ptFlag.HeadPushErr) { SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头未锁紧")); return true; }
                if (_MP50ptFlag.LabRwErr) { SetMsg(string.Empty, MultiLanguage.GetContorlText("请安装标签")); return true; }
              if (_MP50ptFlag.LabRdErr) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签未识别请更换")); return true; }
              if (_MP50ptFlag.LabOver) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签已用完请更换")); return true; }
                if (_MP50ptFlag.LabEnd) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签已用完请更换")); return true; }
                if (this.CurrentSetting.RIBBONType == 0)
                {
                    if (_MP50ptFlag.RibNotInstall) { SetMsg(string.Empty, MultiLanguage.GetContorlText("请安装色带")); return true; }
                    if (_MP50ptFlag.RibRdErr) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带未识别请更换")); return true; }
                    if (_MP50ptFlag.RibOver) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带已用完请更换")); return true; }
                    if (_MP50ptFlag.RibBreak) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带已用完请更换")); return true; }
                }
                if (_MP50ptFlag.CutPress) { SetMsg(string.Empty, MultiLanguage.GetContorlText("切刀未复位")); return true; }
                if (_MP50ptFlag.LabNotInstall) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签未安装到位")); return true; }
                if (_MP50ptFlag.LabOutErr) { SetMsg(string.Empty, MultiLanguage.GetContorlText("出纸异常")); return true; }
                // When RIBBONType is 0, a set RibBreak has already returned at the ribbon check.
                // This thermal-mode message is therefore reached only for other ribbon types.
                if (_MP50ptFlag.RibBreak) { SetMsg(string.Empty, MultiLanguage.GetContorlText("热敏模式请勿安装色带")); return true; }
                // Authentication is tested last, so any hardware or consumable fault above takes
                // precedence over it.
                if (_MP50ptFlag.NeedAuthen) { SetMsg(string.Empty, MultiLanguage.GetContorlText("请联网后，重新开启打印设备")); return true; }
            }
            else if (UsbCtrlFunc.IsLCP(_devtype))
            {
                // MSTA bit1 and bit2 act as a pair. The outer test skips the group when both are
                // zero, and the combinations 1/0, 0/1 and 1/1 each select their own ribbon
                // message. The bit3/bit4 and bit5/bit6 pairs below follow the same pattern for
                // labels and communication.
                if (_LCPFlag.MSTA_REG.bit1 != 0 || _LCPFlag.MSTA_REG.bit2 != 0)
                {
                    if (_LCPFlag.MSTA_REG.bit1 == 1 && _LCPFlag.MSTA_REG.bit2 == 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带计数用完")); return true; }
                    if (_LCPFlag.MSTA_REG.bit1 == 0 && _LCPFlag.MSTA_REG.bit2 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("读色带参数错误")); return true; }
                    if (_LCPFlag.MSTA_REG.bit1 == 1 && _LCPFlag.MSTA_REG.bit2 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("请装入正确色带")); return true; }
                }
                if (_LCPFlag.MSTA_REG.bit3 != 0 || _LCPFlag.MSTA_REG.bit4 != 0)
                {
                    if (_LCPFlag.MSTA_REG.bit3 == 1 && _LCPFlag.MSTA_REG.bit4 == 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签计数用完")); return true; }
                    if (_LCPFlag.MSTA_REG.bit3 == 0 && _LCPFlag.MSTA_REG.bit4 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("读标签参数错误")); return true; }
                    if (_LCPFlag.MSTA_REG.bit3 == 1 && _LCPFlag.MSTA_REG.bit4 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("请装入正确标签")); return true; }
                }
                if (_LCPFlag.MSTA_REG.bit5 != 0 || _LCPFlag.MSTA_REG.bit6 != 0)
                {
                    if (_LCPFlag.MSTA_REG.bit5 == 1 && _LCPFlag.MSTA_REG.bit6 == 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("发送命令时通讯故障")); return true; }
                    if (_LCPFlag.MSTA_REG.bit5 == 0 && _LCPFlag.MSTA_REG.bit6 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("执行DMA传输时通讯故障")); return true; }
                    if (_LCPFlag.MSTA_REG.bit5 == 1 && _LCPFlag.MSTA_REG.bit6 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("没有标签盒或非授权标签盒")); return true; }
                }
                if (_LCPFlag.MSTA_REG.bit14 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("读色带盒出错")); return true; }
                if (_LCPFlag.MSTA_REG.bit15 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("读色使用长度超过150米")); return true; }

                // Cover-open is reported only when blnRuning is false. The jam, label, cutter and
                // head bits that follow are checked in both states.
                if (_LCPFlag.FSTA_REG.bit3 == 1 && !blnRuning) { SetMsg(string.Empty, MultiLanguage.GetContorlText("上盖打开")); return true; }
                if (_LCPFlag.FSTA_REG.bit4 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("堵纸或色带已用完")); return true; }
                if (_LCPFlag.FSTA_REG.bit5 != 0 || _LCPFlag.FSTA_REG.bit6 != 0)
                {
                    if (_LCPFlag.FSTA_REG.bit5 == 1 && _LCPFlag.FSTA_REG.bit6 == 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签用完")); return true; }
                    if (_LCPFlag.FSTA_REG.bit5 == 0 && _LCPFlag.FSTA_REG.bit6 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("堵纸或色带已用完")); return true; }
                    if (_LCPFlag.FSTA_REG.bit5 == 1 && _LCPFlag.FSTA_REG.bit6 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("请装入正确标签")); return true; }
                }
                if (_LCPFlag.FSTA_REG.bit7 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("半切刀故障")); return true; }
                if (_LCPFlag.FSTA_REG.bit8 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("全切刀故障")); return true; }
                if (_LCPFlag.FSTA_REG.bit9 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头连接故障")); return true; }
                if (_LCPFlag.FSTA_REG.bit10 == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头电机故障")); return true; }

            }
            else if (UsbCtrlFunc.IsKP(_devtype))
            {
                if (_KPFlag.MSTA_REG.LabEnd) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签已用完")); return true; }
                if (_KPFlag.MSTA_REG.RibEnd) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带已用完")); return true; }
                // RibSta values 1 to 3 each select a message. Any other nonzero value still
                // returns true, but without calling SetMsg.
                if (_KPFlag.MSTA_REG.RibSta != 0)
                {
                    if (_KPFlag.MSTA_REG.RibSta == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带已用完")); }
                    else if (_KPFlag.MSTA_REG.RibSta == 2) { SetMsg(string.Empty, MultiLanguage.GetContorlText("请安装色带")); }
                    else if (_KPFlag.MSTA_REG.RibSta == 3) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带未识别")); }
                    return true;
                }
                // MatSta follows the same scheme as RibSta: codes 1 to 3 select a label message,
                // and any nonzero code returns true.
                if (_KPFlag.MSTA_REG.MatSta != 0)
                {
                    if (_KPFlag.MSTA_REG.MatSta == 1) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签已用完")); }
                    else if (_KPFlag.MSTA_REG.MatSta == 2) { SetMsg(string.Empty, MultiLanguage.GetContorlText("请安装标签")); }
                    else if (_KPFlag.MSTA_REG.MatSta == 3) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签未识别")); }
                    return true;
                }
                // SysErr passes its text as the first SetMsg argument and does not return.
                // Checking continues, and a later fault can call SetMsg again in the same pass.
                if (_KPFlag.MSTA_REG.SysErr) { SetMsg(MultiLanguage.GetContorlText("系统错误"), string.Empty); }

                if (_KPFlag.FSTA_REG.CoverOpen) { SetMsg(string.Empty, MultiLanguage.GetContorlText("上盖打开")); return true; }

                if (_KPFlag.FSTA_REG.RibEnd) { SetMsg(string.Empty, MultiLanguage.GetContorlText("色带已用完")); return true; }

                if (_KPFlag.FSTA_REG.MatStatus != 0)
                {
                    // Each set bit calls SetMsg in turn. With MatStatus 0x03, the install-label
                    // call comes after the used-up call, so which text stays visible depends on
                    // SetMsg.
                    if ((_KPFlag.FSTA_REG.MatStatus & 0x01) > 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签已用完")); }
                    if ((_KPFlag.FSTA_REG.MatStatus & 0x02) > 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("请安装标签")); }
                    if ((_KPFlag.FSTA_REG.MatStatus & 0x04) > 0) { SetMsg(string.Empty, MultiLanguage.GetContorlText("标签未识别")); }
                    return true;
                }

                if (_KPFlag.FSTA_REG.ErrClamp) {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("夹紧电机故障状态")); return true;
                }
                if (_KPFlag.FSTA_REG.ErrFCut)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("全切刀初始化异常")); return true;
                }

                if (_KPFlag.FSTA_REG.ErrPrtCt)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头初始化异常")); return true;
                }
                if (_KPFlag.FSTA_REG.ErrPrtMotor)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头动作异常")); return true;
                }
                if (_KPFlag.FSTA_REG.PrtTmpOver)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头过热")); return true;
                }
                // KP busy counts only while no job is running. The hardware faults above are
                // reported in both states.
                if (_KPFlag.FSTA_REG.sDevBusy && !blnRuning)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("设备忙")); return true;
                }
            }

            return false;
        }

        #region 错误检查设备


        /// <summary>
        /// Returns false at once when ChromaticPrinting is enabled. Otherwise it returns true for
        /// LCP and KP consumable, cover and jam conditions taken from the same flags DevCheckErrMsg
        /// reads, but it never calls SetMsg. It does not test LCP MSTA bit5, bit6 or bit14, the
        /// cutter and head bits, the FSTA bit5/bit6 pair when both are set, or the KP RibSta,
        /// MatSta and hardware-fault fields. Every other device type returns false.
        /// </summary>
        private bool DevChromaticContinue()
        {
            if (this.CurrentSetting.Option.ChromaticPrinting)
                return false;
            if (UsbCtrlFunc.IsLCP(_devtype))
            {
                if (_LCPFlag.MSTA_REG.bit1 != 0 || _LCPFlag.MSTA_REG.bit2 != 0)
                {
                    if (_LCPFlag.MSTA_REG.bit1 == 1 && _LCPFlag.MSTA_REG.bit2 == 0) return true;
                    if (_LCPFlag.MSTA_REG.bit1 == 0 && _LCPFlag.MSTA_REG.bit2 == 1) return true;
                    if (_LCPFlag.MSTA_REG.bit1 == 1 && _LCPFlag.MSTA_REG.bit2 == 1) return true;
                }
                if (_LCPFlag.MSTA_REG.bit3 != 0 || _LCPFlag.MSTA_REG.bit4 != 0)
                {
                    if (_LCPFlag.MSTA_REG.bit3 == 1 && _LCPFlag.MSTA_REG.bit4 == 0) return true;
                    if (_LCPFlag.MSTA_REG.bit3 == 0 && _LCPFlag.MSTA_REG.bit4 == 1) return true;
                    if (_LCPFlag.MSTA_REG.bit3 == 1 && _LCPFlag.MSTA_REG.bit4 == 1) return true;
                }
                if (_LCPFlag.MSTA_REG.bit15 == 1) return true;
                // Unlike DevCheckErrMsg, cover-open here is counted regardless of whether a job is
                // running.
                if (_LCPFlag.FSTA_REG.bit3 == 1) return true;
                if (_LCPFlag.FSTA_REG.bit4 == 1) return true;
                if (_LCPFlag.FSTA_REG.bit5 != 0 || _LCPFlag.FSTA_REG.bit6 != 0)
                {
                    if (_LCPFlag.FSTA_REG.bit5 == 1 && _LCPFlag.FSTA_REG.bit6 == 0) return true;
                    if (_LCPFlag.FSTA_REG.bit5 == 0 && _LCPFlag.FSTA_REG.bit6 == 1) return true;
                }
            }
            else if (UsbCtrlFunc.IsKP(_devtype))
            {
                if (_KPFlag.MSTA_REG.LabEnd) return true;
                if (_KPFlag.MSTA_REG.RibEnd) return true;
                if (_KPFlag.FSTA_REG.CoverOpen) return true;
                
                // The KP checks here match the first checks of the KP branch in DevCheckErrMsg.
                // Any nonzero MatStatus bit counts, with no per-bit distinction.
                if (_KPFlag.FSTA_REG.RibEnd) return true;
                if (_KPFlag.FSTA_REG.MatStatus != 0) return true;
            }

            return false;
        }

        /// <summary>
        /// Applies only to BPVellevia devices, and returns true for the head, media, ribbon, cutter,
        /// feeder and jack faults that DevCheckErrMsg also reports for this family.
        /// </summary>
        private bool DevBPContinue()
        {
            if (!UsbCtrlFunc.IsBPVellevia(this._devtype))
                return false;
            // The tests follow the order of the shared TP3000 branch in DevCheckErrMsg. Unlike
            // that branch, no pause, resume or busy state is checked here, and there is no
            // blnRuning parameter.
            if (!_TP3000ptFlag.dSta.TPHSites) return true;
            // The IsSP and IsTP30006000 tests repeat the pattern used in DevCheckErrMsg; only the
            // BPVellevia part takes effect, because of the guard at the top.
            if (_TP3000ptFlag.dSta.MedChkEnd && !UsbCtrlFunc.IsSP(this._devtype)) return true;
            // This test is not nested under the media-end check, so a ribbon-end flag counts here
            // even when MedChkEnd is also set.
            if (_TP3000ptFlag.dSta.RibChkEnd && this.CurrentSetting.RIBBONType == 0) return true;
            if (_TP3000ptFlag.dSta.CutErr && !UsbCtrlFunc.IsSP(this._devtype)) return true;
            // FeederErr and JackErr exclude each other as they do in DevCheckErrMsg. When
            // FeederErr is set, JackErr is not examined. With the guard above in place, the feeder
            // test always returns true.
            if (_TP3000ptFlag.dSta.FeederErr)
            {
                if (UsbCtrlFunc.IsTP30006000(this._devtype) || UsbCtrlFunc.IsBPVellevia(this._devtype)) return true;
            }
            else if (_TP3000ptFlag.dSta.JackErr) return true;
            
            // False means none of the listed BPVellevia conditions is set. Paused or busy states
            // do not make this method return true.
            return false;
        }

        #endregion
        #endregion
    }
}
