namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 一段连续字符（下划线、删除线、边框）的起止字符序号
    /// </summary>
    public class StartEndMark
    {
        public int Start { get; set; }

        public int End { get; set; }

        /// <summary>
        /// 所在行
        /// </summary>
        public int Row { get; set; }

        /// <summary>
        /// 690 下划线模式（只标记单个数字）
        /// </summary>
        public bool Is690 { get; set; }
    }
}
