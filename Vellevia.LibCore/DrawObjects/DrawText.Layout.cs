/*
 * Outside code that changed the text rebuilds the character attributes first, then sets Dirty so
 * the redraw uses the new layout.
 */
namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawText
    {
        /// <summary>
        /// 内容在外部改变后重新排列字符并标记需要重绘
        /// </summary>
        public void MarkLayoutDirty()
        {
            BuildCharacterAttributes();
            Dirty = true;
        }
    }
}
