using System;

namespace Vellevia.LibCore
{
    /// <summary>
    /// 图层，持有本层的图元列表
    /// </summary>
    [Serializable]
    public class Layer
    {
        /// <summary>
        /// 图层名称
        /// </summary>
        public string LayerName { get; set; }

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// 图元列表
        /// </summary>
        public GraphicsList Graphics { get; set; }
    }
}
