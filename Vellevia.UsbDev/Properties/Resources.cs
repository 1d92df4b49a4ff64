namespace Vellevia.UsbDev.Properties
{
    using System.Drawing;

    /// <summary>
    /// 本程序集的图片资源（原 .resx 不在源码中）：均为透明空白占位图。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// 关闭按钮图（ktfrmPrintCrt 右上角 38x35 的标签上），24x24 透明。
        /// </summary>
        internal static Bitmap close
        {
            get { return new Bitmap(24, 24); }
        }
    }
}
