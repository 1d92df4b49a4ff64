/*
 * Nested helpers for PaintDocument: a renderer that paints the hover and pressed highlight on
 * alignment toolbar buttons, a holder grouping one set of alignment buttons, an enum of binding
 * kinds, and a check of a label kind against the project's label kind name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.Forms;
using Vellevia.LibCore.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {

        /// <summary>
        /// True only when the kind's name equals ProjectVO.LabelKindName.
        /// </summary>
        private bool MatchesProjectLabelKind(LabelKindVO kind) => kind.KindName.Equals(ProjectVO.LabelKindName);
        #region 对齐工具条

        /// <summary>
        /// 对齐按钮的悬停高亮渲染器。
        /// 悬停（Selected）与按下（Pressed）时显示 #b0dbff 浅蓝底 + #3299ff 蓝边。
        /// 只作用于带 AlignBarTag 的对齐按钮；其他按钮保持默认渲染。
        /// </summary>
        private sealed class AlignBarRenderer : ToolStripBorderRenderer
        {
            /// <summary>
            /// Shared single instance; the renderer keeps no per-toolbar state, so one object can
            /// serve every toolbar.
            /// </summary>
            public static readonly AlignBarRenderer Instance = new AlignBarRenderer();

            private static readonly Color BackHot = ColorTranslator.FromHtml("#B0DBFF");
            private static readonly Color BorderHot = ColorTranslator.FromHtml("#3299FF");

            /// <summary>
            /// Returns true only after painting the highlight, which tells the caller to skip
            /// default rendering. Untagged, idle items return false and get the base look.
            /// </summary>
            private static bool TryFillHot(ToolStripItemRenderEventArgs e)
            {
                if (!AlignBarTag.Equals(e.Item.Tag)) return false;
                if (!e.Item.Selected && !e.Item.Pressed) return false;

                // Covers the whole item, starting at its own top-left corner.
                var rc = new Rectangle(Point.Empty, e.Item.Size);
                using (var brush = new SolidBrush(BackHot))
                {
                    e.Graphics.FillRectangle(brush, rc);
                }

                // 用 #3299ff 描一圈实线边界（inset 1px，避免被裁掉）
                rc.Width -= 1;
                // DrawRectangle spans width+1 by height+1 pixels, so a 24×24 button gets a 23×23
                // rectangle and a border on pixels 0 through 23.
                rc.Height -= 1;
                using (var pen = new Pen(BorderHot))
                {
                    e.Graphics.DrawRectangle(pen, rc);
                }

                return true;
            }

            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                if (!TryFillHot(e))
                    base.OnRenderButtonBackground(e);  // 其他按钮走默认
            }

            /// <summary>
            /// Drop-down buttons share the same highlight check as plain buttons.
            /// </summary>
            protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
            {
                if (!TryFillHot(e))
                    base.OnRenderDropDownButtonBackground(e);
            }
        }

        /// <summary>同组的一套对齐按钮。</summary>
        private sealed class AlignButtonSet
        {
            /// <summary>
            /// Only holds references to the buttons; each field stays null until it is assigned.
            /// </summary>
            public ToolStripDropDownButton Target;
            public ToolStripMenuItem ToPaper;
            public ToolStripMenuItem ToObjects;
            public ToolStripButton Left;
            public ToolStripButton Center;
            public ToolStripButton Right;
            public ToolStripButton Top;
            public ToolStripButton Middle;
            public ToolStripButton Bottom;
            public ToolStripButton SplitH;
            public ToolStripButton SplitV;
        }

        #endregion

        /// <summary>
        /// Members take implicit values 0, 1 and 2 in declaration order, so reordering them changes
        /// their numbers.
        /// </summary>
        private enum BindVariableKind
        {
            // 命名变量
            NamedVariable,

            // 数值对象
            ObjectValue,

            Variable,

        }


    }
}
