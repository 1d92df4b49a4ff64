using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// Bundles what one print job needs: the panel settings, template, drawing area, the page to
    /// print and the project. Model selects the output path: 0 bit print, 1 command print, 2 binary
    /// print.
    /// </summary>
    public class PrintSetting
    {
        /// <summary>
        /// 当前打印面板
        /// </summary>
        public PrintSettingsVO CurrentSetting { get; set; }
        /// <summary>
        /// 模板
        /// </summary>
        public SceneTemplate SceneTemplate { get; set; }
        /// <summary>
        /// 绘图面板
        /// </summary>
        public DrawArea DrawArea { get; set; }
        /// <summary>
        /// 打印哪一页
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 项目信息
        /// </summary>
        public ProjectVO ProjectVO { get; set; }
        /// <summary>
        /// 打印模式 0 按位打印 1 指令打印  2二进制打印
        /// </summary>
        public int Model { get; set; } = 0;

    }
}
