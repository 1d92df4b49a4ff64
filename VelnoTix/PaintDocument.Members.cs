/*
 * Holds state that PaintDocument keeps: the bind-variable menu items, the page padding saved
 * before a clamp, and two flags. It also has two helpers that work on `toolStripMain`. One
 * re-translates the tooltips of buttons tagged `AlignBarTag`. The other shows `tsbPreviewNum` only
 * while the current page holds a serial-number object.
 */
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    /// <summary>
    /// Fields and small members the other PaintDocument parts use but no part declares.
    /// </summary>
    public partial class PaintDocument : DockContent
    {
        /// <summary>「绑定变量」菜单及其三个子菜单，由 InitBindVariableMenu 创建。</summary>
        private ToolStripMenuItem _tsmBindVariable;
        private ToolStripMenuItem _tsmBindNamedVar;
        private ToolStripMenuItem _tsmBindObjVar;
        private ToolStripMenuItem _tsmBindScriptVar;

        /// <summary>色带抬高纸张上下边距之前的边距；没有抬高时为 null。</summary>
        private float? _paddingBeforeRibbonClamp;

        /// <summary>隐藏红色按钮后已把现有对象改为单色。</summary>
        private bool _singleColorApplied;

        /// <summary>TidyToolStripSeparators 正在运行。</summary>
        private bool _tidyingSeparators;

        /// <summary>对齐工具条按钮的 Tag。</summary>
        private const string AlignBarTag = "AlignBar";

        /// <summary>
        /// 按当前语言刷新对齐工具条按钮的提示文字。
        /// </summary>
        public void RelocalizeAlignBar()
        {
            foreach (ToolStripItem item in toolStripMain.Items)
            {
                // `string.Equals(object)` returns false for a null or non-string Tag, so untagged
                // items need no null check. The item's current tooltip text is the key passed to
                // `MultiLanguage.GetContorlText`.
                if (AlignBarTag.Equals(item.Tag))
                    item.ToolTipText = MultiLanguage.GetContorlText(item.ToolTipText);
            }
        }

        /// <summary>
        /// 当前页有序列号对象时才显示序号预览按钮。
        /// </summary>
        private void SyncPreviewNumButtonVisibility()
        {
            // This is a substring match on `ClassName`, so any class name containing
            // "DrawSerialNumber" counts. A page with no items gives false.
            bool visible = CurrentPageVO.Items.Any(item => item.ClassName.Contains(nameof(DrawSerialNumber)));
            // The button is set and the document repainted only when visibility actually changes,
            // so repeated calls cost no extra repaint.
            if (tsbPreviewNum.Visible != visible)
            {
                tsbPreviewNum.Visible = visible;
                Invalidate();
            }
        }
    }
}
