/*
 * Adds the two part lengths of a laminated wrap to the shared GeneralModel fields. It reports its
 * drawing size as those lengths times a DPI factor, with width and height swapped between
 * Continuous and other paper types.
 */
namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    /// <summary>
    /// 覆膜带参数混合Model
    /// </summary>
    public class LaminatedWrapModel : GeneralModel
    {
        /// <summary>
        /// 印刷区长度
        /// </summary>
        public int PrintPartSize { get; set; }

        /// <summary>
        /// 卷绕区长度
        /// </summary>
        public int WindingPartSize { get; set; }

        /// <summary>
        /// For Continuous, the width is the print part alone and the height is both parts. With
        /// PrintPartSize 40, WindingPartSize 10 and dpi 2 that is width 80 and height 100, swapped
        /// for any other PaperType.
        /// </summary>
        public override float GetWidth(float dpi)
        {
            if (PaperType == PaperType.Continuous) return (PrintPartSize) * dpi;
            else return (PrintPartSize + WindingPartSize) * dpi;
        }

        public override float GetHeight(float dpi)
        {
            if (PaperType == PaperType.Continuous) return (PrintPartSize + WindingPartSize) * dpi;
            else return (PrintPartSize) * dpi;
        }

        /// <summary>
        /// Padding is copied through its own Clone; all other fields are assigned directly.
        /// </summary>
        public override GeneralModel Clone()
        {
            LaminatedWrapModel ret = new LaminatedWrapModel();
            ret.HCount = this.HCount;
            ret.HSpace = this.HSpace;
            ret.ID = this.ID;
            ret.Orientation = Orientation;
            ret.Padding = this.Padding.Clone();
            ret.PaperType = PaperType;
            ret.TapeLength = this.TapeLength;
            ret.TapeWidth = this.TapeWidth;
            ret.VCount = this.VCount;
            ret.VSpace = this.VSpace;
            ret.PrintPartSize = PrintPartSize;
            ret.WindingPartSize = WindingPartSize;
            return ret;
        }
    }
}
