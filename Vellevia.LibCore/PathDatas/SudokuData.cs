using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.PathDatas
{
    /// <summary>
    /// 九宫格边框数据：各边框的轮廓路径及其间距
    /// </summary>
    public abstract class SudokuData
    {
        /// <summary>
        /// 轮廓之间的间距
        /// </summary>
        public abstract int Gap { get; }

        /// <summary>
        /// 轮廓路径数据
        /// </summary>
        public abstract List<PathData> SudokuPathDatas { get; }
    }
}
