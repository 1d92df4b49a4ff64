namespace Vellevia.LibCore
{
    public static partial class BarcodeHelper
    {
        /// <summary>
        /// 计算条码高度（不含文字）和文字高度，单位 mm
        /// </summary>
        public static void ComputeHeight(BarCodeLayerConfig layer, out float height, out float textHeight, float dpiY = 12f)
        {
            ComputeHeight(layer, out height, dpiY);
            GetTextHeight(layer, out textHeight, dpiY);
        }
    }
}
