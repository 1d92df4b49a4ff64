/*
 * Base for drawing tools. Each tool keeps the DrawArea it belongs to, and every input hook is an
 * empty virtual, so a subclass overrides only the events it handles. IsActive compares by
 * reference against the area's ActiveTool, and IsShiftKeyDown reads the live modifier state from
 * Control.ModifierKeys rather than from event arguments.
 */
using System;
using System.Windows.Forms;

namespace Vellevia.LibCore.DrawTools
{
    /// <summary>
    /// 绘图工具基类，画布把鼠标和按键交给当前工具
    /// </summary>
    public abstract class ToolBase
    {
        protected DrawArea _drawArea;

        public ToolBase(DrawArea drawArea)
        {
            _drawArea = drawArea;
        }

        /// <summary>
        /// 是否为画布当前的工具
        /// </summary>
        protected bool IsActive
        {
            get { return _drawArea.ActiveTool == this; }
        }

        protected bool IsShiftKeyDown
        {
            // Bitmask test, so Shift held together with Ctrl or Alt still counts as down.
            get { return (Control.ModifierKeys & Keys.Shift) == Keys.Shift; }
        }

        public virtual void OnMouseDown(MouseEventArgs e)
        {
        }

        public virtual void OnMouseMove(MouseEventArgs e)
        {
        }

        public virtual void OnMouseUp(MouseEventArgs e)
        {
        }

        public virtual void OnDoubleClick(EventArgs e)
        {
        }

        /// <summary>
        /// 工具被激活
        /// </summary>
        public virtual void Active()
        {
        }

        /// <summary>
        /// 工具结束，nextTool 为接替的工具
        /// </summary>
        public virtual void End(ToolBase nextTool)
        {
        }

        /// <summary>
        /// 取消当前操作
        /// </summary>
        public virtual void Escape()
        {
        }

        /// <summary>
        /// Being internal, these key hooks can only be overridden by tools in this assembly.
        /// </summary>
        internal virtual void OnShiftKeyDown()
        {
        }

        internal virtual void ShiftUp()
        {
        }

        internal virtual void HandleCmdKey(Keys keyData)
        {
        }
    }
}
