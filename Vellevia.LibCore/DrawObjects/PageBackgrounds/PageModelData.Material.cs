namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    public partial class PageModelData
    {
        /// <summary>
        /// 耗材规格说明（如 "40x30mm"）
        /// </summary>
        public string Specifications { get; set; }

        /// <summary>
        /// 列表缩略图的键，空时用 ImageKey
        /// </summary>
        public string ThumbKey { get; set; }
    }
}
