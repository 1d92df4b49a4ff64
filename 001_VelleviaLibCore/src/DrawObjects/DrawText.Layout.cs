namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawText
    {
        /// <summary>
        /// 内容在外部改变后标记需要重绘（文字每次绘制时重新排版）
        /// </summary>
        public void MarkLayoutDirty()
        {
            Dirty = true;
        }
    }
}
