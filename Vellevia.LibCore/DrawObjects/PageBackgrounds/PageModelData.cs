using Newtonsoft.Json;
using System;

namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    /// <summary>
    /// 基底类型模型
    /// </summary>
    public partial class PageModelData
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 型号名称
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// 型号文本说明
        /// </summary>
        public string Text { get; set; } = "";

        /// <summary>
        /// 完全限定名，如："Vellevia.LibCore.DrawObjects.PageBackgrounds.DieCutModel"
        /// 反序列化时根据这个类型名实例化实体
        /// </summary>
        public string ShapeClass { get; set; }
        public string Code { get; set; }

        /// <summary>
        /// 打印格式图片文件名
        /// </summary>
        public string ImageKey { get; set; }

        /// <summary>
        /// 完全限定名，如："Vellevia.LibCore.DrawObjects.PageBackgrounds.DieCutModel"
        /// </summary>
        public string ModelClass { get; set; }

        /// <summary>
        /// 模型参数的JSON字符串
        /// </summary>
        public string ModelJson { get; set; }

        /// <summary>
        /// 覆盖模板数量，0为不覆盖
        /// </summary>
        public int DiecutCount { get; set; } = 1;

        /// <summary>
        /// 覆盖模板走纸方向，0为不覆盖
        /// </summary>
        public int DiecutDirect { get; set; } = 1;
        /// <summary>
        /// 标签背景样色
        /// </summary>
        public int BackColor { get; set; } = 0;

        /// <summary>
        /// U1展示排序参数
        /// </summary>
        public int Order { get; set; } = 0;

        /// <summary>
        /// 生成该模板的热转印文件名
        /// </summary>
        public string TemplateFilePath { get; set; } = string.Empty;

        public override string ToString()
        {
            // Windows Forms list controls call ToString, so they show Name. Name defaults to an
            // empty string rather than null.
            return Name;
        }
        /// <summary>
        /// 深拷贝
        /// </summary>
        public PageModelData Clone()
        {
            try
            {
                // Round-trips through JSON, so every public property, including ModelJson, is
                // copied as its own value.
                string jsonStr = JsonConvert.SerializeObject(this);
                return (JsonConvert.DeserializeObject<PageModelData>(jsonStr));
            }
            catch (Exception)
            {

            }
            // This runs only when serialization throws. The caller gets a blank model with empty
            // Name and Text and no ID, not a copy.
            return new PageModelData();
        }
    }
}
