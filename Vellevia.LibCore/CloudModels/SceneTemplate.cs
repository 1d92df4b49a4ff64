using System.Collections.Generic;
using System.Linq;

namespace Vellevia.LibCore.CloudModels
{
    /// <summary>
    /// 场景模板（身份码）
    /// </summary>
    public partial class SceneTemplate
    {
        public string Id { get; set; }

        /// <summary>
        /// 身份码前缀
        /// </summary>
        public string Prefix { get; set; }

        /// <summary>
        /// 生码规则：0 引用列，1 随机，2 固定内容
        /// </summary>
        public int GenerateType { get; set; }

        /// <summary>
        /// 二维码地址前缀
        /// </summary>
        public string QrcodeBaseUrl { get; set; }

        /// <summary>
        /// 最近一次生成的身份码
        /// </summary>
        public string IdentityCode { get; set; }

        public SceneTemplatePage Page { get; set; } = new SceneTemplatePage();

        /// <summary>
        /// 登记身份码时上传的数据：模板、身份码和各属性的内容
        /// </summary>
        public Dictionary<string, string> GetScenegonyema()
        {
            // TemplateId and IdentityCode are written first. An object whose DataColumn is one of
            // those names overwrites them, and with duplicate columns the last object wins.
            Dictionary<string, string> data = new Dictionary<string, string>();
            data["TemplateId"] = Id;
            data["IdentityCode"] = IdentityCode;
            // Page and Objects start non-null, but a null assigned later is tolerated, and the
            // result then holds only the two fixed keys.
            if (Page != null && Page.Objects != null)
            {
                // Objects without a data column are layout only and are not uploaded; a null
                // Content is stored as null.
                foreach (SceneTemplatePageObject obj in Page.Objects.Where(g => !string.IsNullOrEmpty(g.DataColumn)))
                {
                    data[obj.DataColumn] = obj.Content;
                }
            }
            return data;
        }
    }

    public class SceneTemplatePage
    {
        public List<SceneTemplatePageObject> Objects { get; set; } = new List<SceneTemplatePageObject>();
    }

    /// <summary>
    /// 模板中的一个属性（位置单位为毫米）
    /// </summary>
    public class SceneTemplatePageObject
    {
        public string DataColumn { get; set; }
        public string DataColumnName { get; set; }
        /// <summary>
        /// 生码规则为引用列时所引用的列
        /// </summary>
        public string RefDataColumn { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// TEXT、QRCODE 等
        /// </summary>
        public string Format { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
