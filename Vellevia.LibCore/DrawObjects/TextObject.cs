namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 设备字体栅格化时一段文字的排版参数（像素）
    /// </summary>
    public class TextObject
    {
        public string Text { get; set; } = "";
        public int FontSize { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>字间距</summary>
        public int CharSpace { get; set; }
        /// <summary>行间距</summary>
        public int LineSpace { get; set; }
        /// <summary>字宽百分比，100 为原宽</summary>
        public int CharWidth { get; set; } = 100;
        /// <summary>0 左对齐，1 居中，2 右对齐</summary>
        public int Align { get; set; }
        /// <summary>3 下划线，4 删除线，5 只给 6、9、0 加下划线</summary>
        public int Effect { get; set; }
        /// <summary>0 无边框，1 粗框，2 细框</summary>
        public int Frame { get; set; }
        /// <summary>文字方向</summary>
        public int Direction { get; set; }
        /// <summary>镜像：1 左右，2 上下，3 上下左右</summary>
        public int Mirror { get; set; }
        /// <summary>翻转方式</summary>
        public int Overturn { get; set; }
    }
}
