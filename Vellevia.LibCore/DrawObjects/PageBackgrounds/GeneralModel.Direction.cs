namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    public partial class GeneralModel
    {
        /// <summary>
        /// PaperDirection 的取值：0 短边打印（横向出纸），1 长边打印
        /// </summary>
        public const int PAPER_DIRECT_HORIZONTAL = 0;
    }
}
