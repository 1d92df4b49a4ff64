namespace Vellevia.UsbDev
{
    /// <summary>
    /// RFID 标签数据（frmLibUsbPrintCrt.GetRFIDData 调用）。
    /// 数据块的材料码与密文（ktfrmPrintCrt 的 RFIDMat：GeneralMatCode、GeneralCipertext1-5 ...）不在任何文件里，
    /// 这里不生成数据块，返回 null：调用方据此不写 RFID 数据（SetRFIDData 对 null 返回 false）。
    /// </summary>
    internal static class RfidDataHelper
    {
        public static byte[] GetRFIDData(int height, int width, int paperDirection, int paperType, int diecutGap, int tailLength, string code, bool isRFIDLabel)
        {
            return null;
        }
    }
}
