using System.Collections.Generic;

namespace Vellevia.UsbDev
{
    // 本项目窗口按名称用到的设备型号、方向与状态寄存器

    /// <summary>libusb 设备型号（frmLibUsbPrintCrt 用）。编号按名称顺序（不是产品原有的编号）</summary>
    internal enum Device
    {
        G530 = 0,
        H20 = 1,
        MP3 = 2,
        MP3X = 3,
        S6 = 4,
        T50 = 5,
        T50III = 6,
        W6 = 7,
    }

    /// <summary>打印机型号（frmPrintCrt 用）。编号按名称顺序（不是产品原有的编号）；TP80、LCP8320 取 CloudModels.DeviceType 的编号</summary>
    internal enum PrinterModel
    {
        LCP8320 = 8252,
        LP800 = 1,
        LXPK015 = 2,
        M200 = 3,
        MP2 = 4,
        MP5 = 5,
        P12PLUS = 6,
        P15MH = 7,
        P15PLUS = 8,
        P23MH = 9,
        P23PLUS = 10,
        TP78 = 11,
        TP80 = 8233,
        W_PRINT = 13,
    }

    /// <summary>纸张方向（与 GeneralModel.PaperDirection 比较）：0 横向，1 纵向（见 PaintBoard 的方向图标）</summary>
    internal static class Direction
    {
        public const int H = 0;
    }

    /// <summary>纸张方向（与 GeneralModel.PaperDirection 比较）：0 横向</summary>
    internal static class PrintDirection
    {
        public const int Horizontal = 0;
    }

    /// <summary>纸张 ID 列表（frmPrintCrt 用）。树中没有这些 ID，列表为空</summary>
    internal static class PaperModel
    {
        public static readonly List<string> paper_id_xidp_2978 = new List<string>();
    }

    /// <summary>
    /// 状态寄存器：0-1 主状态（小端，与 SP_PRINTER_FLAG 相同的字节）
    /// </summary>
    internal class PRT_FLAG
    {
        public int mStaReg;

        public void Refresh(byte[] b)
        {
            mStaReg = FlagBits.Word(b, 0);
        }
    }
}
