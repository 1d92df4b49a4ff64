/*
 * Holds settings with defaults, packs them into a fixed 20-byte block with ToBytes, and copies
 * them with Clone.
 */
namespace Vellevia.UsbDev
{
    /// <summary>
    /// TP3000特定设置
    /// </summary>
    public class TP3000Option
    {

        public ushort HeadSize { get; set; } = 84;
        public ushort JackTopStep { get; set; } = 430;
        public ushort JackPreStep { get; set; } = 430;
        public ushort H0CutStep { get; set; } = 260;
        public ushort H1CutStep { get; set; } = 260;
        public ushort FCutStep { get; set; } = 420;


        public ushort CutWidth { get; set; } = 785;
        public ushort HeatTime { get; set; } = 15;
        public byte MediumSn { get; set; } = 1;
        public byte SeparLins { get; set; } = 4;

        public byte Med_Type { get; set; } = 1;
        public byte Rev { get; set; } = 0;

        /// <summary>
        /// Each ushort is written low byte first, at even offsets 0 to 15; the four byte properties
        /// then fill offsets 16 to 19, so the result is always 20 bytes whatever the values.
        /// </summary>
        public byte[] ToBytes()
        {
            // The order and size of this layout must match the reader of the block, so a new
            // property needs its own offset here and a larger array.
            var b = new byte[20];
            b[0] = (byte)(this.HeadSize);
            b[1] = (byte)(this.HeadSize >> 8);
            b[2] = (byte)(this.JackTopStep);
            b[3] = (byte)(this.JackTopStep >> 8);
            b[4] = (byte)(this.JackPreStep);
            b[5] = (byte)(this.JackPreStep >> 8);
            b[6] = (byte)(this.H0CutStep);
            b[7] = (byte)(this.H0CutStep >> 8);
            b[8] = (byte)(this.H1CutStep);
            b[9] = (byte)(this.H1CutStep >> 8);
            b[10] = (byte)(this.FCutStep);
            b[11] = (byte)(this.FCutStep >> 8);
            // Example: the default CutWidth of 785 is 0x0311, giving b[12] = 0x11 (17) and b[13] =
            // 0x03.
            b[12] = (byte)(this.CutWidth);
            b[13] = (byte)(this.CutWidth >> 8);
            b[14] = (byte)(this.HeatTime);
            b[15] = (byte)(this.HeatTime >> 8);
            b[16] = this.MediumSn;
            b[17] = this.SeparLins;
            b[18] = this.Med_Type;
            b[19] = this.Rev;
            return b;
        }
        /// <summary>
        /// Every property is a value type, so the copy shares nothing with the original; a newly
        /// added property must also be copied here or it falls back to its default.
        /// </summary>
        public TP3000Option Clone()
        {
            var newOption = new TP3000Option();
            newOption.HeadSize = this.HeadSize;
            newOption.JackTopStep = this.JackTopStep;
            newOption.JackPreStep = this.JackPreStep;
            newOption.H0CutStep = this.H0CutStep;
            newOption.H1CutStep = this.H1CutStep;
            newOption.FCutStep = this.FCutStep;
            newOption.CutWidth = this.CutWidth;
            newOption.HeatTime = this.HeatTime;
            newOption.MediumSn = this.MediumSn;
            newOption.Med_Type = this.Med_Type;
            newOption.SeparLins = this.SeparLins;
            newOption.Rev = this.Rev;
            return newOption;
        }
    }


}
