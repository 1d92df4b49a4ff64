/*
 * Provides the RFID data-block entry points, and neither can produce a block. GetRFIDData returns
 * null for any arguments. RFIDMat only holds fields, and every one of its General* steps throws
 * NotSupportedException. Callers must treat null as "no RFID data" and must catch the exception if
 * they call any RFIDMat step.
 */
namespace Vellevia.UsbDev
{
    /// <summary>
    /// RFID 标签数据（frmLibUsbPrintCrt.GetRFIDData 调用）。
    /// 数据块的材料码与密文（ktfrmPrintCrt 的 RFIDMat：GeneralMatCode、GeneralCipertext1-5 ...）不在任何文件里，
    /// 这里不生成数据块，返回 null：调用方据此不写 RFID 数据（SetRFIDData 对 null 返回 false）。
    /// </summary>
    internal static class RfidDataHelper
    {
        /// <summary>
        /// Every argument, including isRFIDLabel, is ignored, so the result is the same null for
        /// every label size, paper type or code.
        /// </summary>
        public static byte[] GetRFIDData(int height, int width, int paperDirection, int paperType, int diecutGap, int tailLength, string code, bool isRFIDLabel)
        {
            return null;
        }
    }

    /// <summary>
    /// ktfrmPrintCrt.GetT50PlusRFIDData 的 RFID 数据块字段。材料码、密码与密文的生成规则不在任何文件里，
    /// 这里不写：General* 这些方法一律拒绝（NotSupportedException），不给出任何数据块。
    /// </summary>
    internal class RFIDMat
    {
        /// <summary>
        /// Fields are public and unvalidated. Nothing in this class assigns them, so they keep
        /// their defaults (null or 0) until a caller sets them.
        /// </summary>
        public string UUID;
        public byte Height, Length, MatType, CustomID, GapDistance, TailLength, OptIndex, HeatIndex;
        public ushort MatSn, HeatTime40, HeatTime5;
        public int RemainUsage, MaxOptThreshold, MinOptThreshold;
        public string MatCode, TimeStamp;
        public byte[] Cipertext;

        public void GeneralPassword(bool password) { throw Refused(); }
        public void GeneralMatCode(int encryptionMode) { throw Refused(); }
        public void GeneralTimeStamp() { throw Refused(); }
        public void GeneralCipertext1() { throw Refused(); }
        public void GeneralCipertext2() { throw Refused(); }
        public void GeneralCipertext3() { throw Refused(); }
        public void GeneralCipertext4() { throw Refused(); }
        public void GeneralCipertext5() { throw Refused(); }

        /// <summary>
        /// Each call builds a new exception with the message "RFIDMat", so the thrown type and text
        /// are the same whichever General* step was called.
        /// </summary>
        private static System.NotSupportedException Refused()
        {
            return new System.NotSupportedException("RFIDMat");
        }
    }
}
