using System.Collections.Generic;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 标签种类（模板文件夹）
    /// </summary>
    public class LabelKindVO
    {
        /// <summary>
        /// 种类名称
        /// </summary>
        public string KindName { get; set; }

        /// <summary>
        /// 多语言键
        /// </summary>
        public string LanguageKey { get; set; }

        /// <summary>
        /// 图标
        /// </summary>
        public string ImageKey { get; set; }

        /// <summary>
        /// 子种类
        /// </summary>
        public List<LabelKindVO> KindName2 { get; set; } = new List<LabelKindVO>();

        /// <summary>
        /// 该种类下的标签模型
        /// </summary>
        public List<PageModelData> PageModels { get; set; } = new List<PageModelData>();

        /// <summary>列表控件（页面工具栏的种类下拉框）显示种类名</summary>
        public override string ToString()
        {
            return KindName;
        }
    }
}
