using System.Collections.Generic;

namespace Vellevia.LibCore.Lansavio
{
    /// <summary>
    /// 多语言共用表：MultiLanguageList 为 键→译文，workTypeList 为业务类型名称；未加载时为 null，翻译原样返回
    /// </summary>
    public static class GlobalVariable
    {
        public static Dictionary<string, string> MultiLanguageList = null;

        public static Dictionary<string, string> workTypeList = null;
    }
}
