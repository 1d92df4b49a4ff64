/*
 * Groups the two mode values as int constants in a nested class, read as PaperModel.Model.Edit or
 * PaperModel.Model.Bitmap.
 */
namespace VelnoTix
{
    /// <summary>
    /// 文档的编辑模式：PaintDocument.Model 的取值。
    /// </summary>
    public static class PaperModel
    {
        public static class Model
        {
            /// <summary>专业（编辑）模式，PaintDocument.Model 的初值。</summary>
            public const int Edit = 0;

            /// <summary>名称位图模式。</summary>
            public const int Bitmap = 1;
        }
    }
}
