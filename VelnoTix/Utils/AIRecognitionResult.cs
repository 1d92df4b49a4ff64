/*
 * Plain result record for an AI recognition run: whether it succeeded, an error message, counts of
 * added text, image, barcode and table elements, and whether a whole-image fallback was used.
 */
namespace VelnoTix.Utils
{
    /// <summary>
    /// AI识别结果
    /// </summary>
    public class AIRecognitionResult
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        public int AddedTextCount { get; set; }
        public int AddedImageCount { get; set; }
        public int AddedBarcodeCount { get; set; }
        public int AddedTableCount { get; set; }

        /// <summary>
        /// 是否回退为仅放一张整图（未识别出子元素）
        /// </summary>
        public bool FallbackPlacedFullImage { get; set; }
    }
}
