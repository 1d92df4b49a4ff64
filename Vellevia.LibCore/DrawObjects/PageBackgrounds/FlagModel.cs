/*
 * Holds the millimetre sizes of a flag label: two text areas of ContentWidth by ContentHeight
 * joined by a belt and a gap. It turns these sizes into drawing sizes by multiplying by a DPI
 * factor. Clone copies every base and flag field into a new model.
 */
namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    /// <summary>
    /// 旗标纸张参数混合Model
    /// </summary>
    public class FlagModel : GeneralModel
    {
        /// <summary>
        /// 文字区域宽度，单位 mm
        /// </summary>
        public int ContentWidth { get; set; }

        /// <summary>
        /// 文字区域高度，单位 mm
        /// </summary>
        public int ContentHeight { get; set; }

        /// <summary>
        /// 筒身宽度，单位 mm
        /// </summary>
        public int BeltWidth { get; set; }

        /// <summary>
        /// 文字区域间的间距，单位 mm
        /// </summary>
        public int Spacing { get; set; }

        /// <summary>
        /// 形状索引，多种形状可选
        /// </summary>
        public int GpIndex { get; set; } = 0;

        /// <summary>
        /// Sums both text widths, the belt and the spacing before scaling; for ContentWidth 30,
        /// BeltWidth 10, Spacing 5 and dpi 2 this gives (30+10+5+30)×2 = 150.
        /// </summary>
        public override float GetWidth(float dpi)
        {
            return (ContentWidth + BeltWidth + Spacing + ContentWidth) * dpi;
        }

        /// <summary>
        /// One text area plus the belt, 80 for the same numbers; FlagShape rotates each drawn copy
        /// inside a box of this width and GetHeight.
        /// </summary>
        public float GetSingleWidth(float dpi)
        {
            return (ContentWidth + BeltWidth) * dpi;
        }

        public override float GetHeight(float dpi)
        {
            return (ContentHeight) * dpi;
        }

        /// <summary>
        /// Padding goes through its own Clone instead of being assigned; every other field is
        /// assigned directly.
        /// </summary>
        public override GeneralModel Clone()
        {
            FlagModel ret = new FlagModel();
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
            ret.GpIndex = this.GpIndex;
            ret.ContentHeight = this.ContentHeight;
            ret.ContentWidth = this.ContentWidth;
            ret.BeltWidth = this.BeltWidth;
            ret.Spacing = this.Spacing;
            return ret;
        }
    }
}
