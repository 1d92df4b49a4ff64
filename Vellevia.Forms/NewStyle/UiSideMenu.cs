using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.NewStyle
{
    /// <summary>侧边菜单的一项：文字 + 数量徽标（Count 小于 0 不显示）。</summary>
    public class UiSideMenuItem
    {
        public string Text { get; set; }
        public int Count { get; set; }
        public object Tag { get; set; }
        /// <summary>鼠标停留时的提示，空就不提示。</summary>
        public string ToolTip { get; set; }

        public UiSideMenuItem() { Count = -1; }

        public UiSideMenuItem(string text, int count, object tag)
        {
            Text = text; Count = count; Tag = tag;
        }

        public override string ToString() { return Text; }
    }

    /// <summary>
    /// 扁平风格的侧边分类菜单（一个自绘的 ListBox）。
    /// 选中项左边一条主题蓝竖线 + 浅蓝底，右边灰色数量。
    /// </summary>
    public class UiSideMenu : ListBox
    {
        private readonly ToolTip _tip = new ToolTip();
        private int _hoverIndex = -1;

        public UiSideMenu()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            DrawMode = DrawMode.OwnerDrawFixed;
            BorderStyle = BorderStyle.None;
            IntegralHeight = false;
            ItemHeight = 36;
            BackColor = UiTheme.PanelBack;
            ForeColor = UiTheme.TextPrimary;
            Font = UiTheme.CreateNormalFont();
        }

        /// <summary>选中项的 Tag；没选中为 null。</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedTag
        {
            get
            {
                UiSideMenuItem item = SelectedItem as UiSideMenuItem;
                return item == null ? null : item.Tag;
            }
        }

        /// <summary>换掉全部项。选中被清空，由调用方再设 SelectedIndex。</summary>
        public void SetItems(IEnumerable<UiSideMenuItem> items)
        {
            BeginUpdate();
            try
            {
                Items.Clear();
                if (items != null)
                    foreach (UiSideMenuItem item in items) Items.Add(item);
            }
            finally
            {
                EndUpdate();
            }
            _hoverIndex = -1;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count) return;
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            bool hover = e.Index == _hoverIndex;

            Color back = selected ? UiTheme.TileSelectedBack : hover ? UiTheme.HoverBack : BackColor;
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, r);
            if (selected)
                using (SolidBrush b = new SolidBrush(UiTheme.Primary)) g.FillRectangle(b, r.Left, r.Top, 3, r.Height);

            object obj = Items[e.Index];
            UiSideMenuItem item = obj as UiSideMenuItem;
            string count = item != null && item.Count >= 0 ? item.Count.ToString() : null;
            int countWidth = 0;
            if (count != null)
            {
                countWidth = TextRenderer.MeasureText(g, count, Font).Width;
                Rectangle cr = new Rectangle(r.Right - countWidth - 12, r.Top, countWidth + 4, r.Height);
                TextRenderer.DrawText(g, count, Font, cr, selected ? UiTheme.Primary : UiTheme.TextMuted,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }

            // 左 16 px 缩进，给数量留出位置
            Rectangle tr = new Rectangle(r.Left + 16, r.Top, Math.Max(0, r.Width - 16 - countWidth - 20), r.Height);
            TextRenderer.DrawText(g, GetItemText(obj), Font, tr, selected ? UiTheme.Primary : ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // 选中条和旧选中项都要重画
            Invalidate();
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int index = IndexFromPoint(e.Location);
            if (index == _hoverIndex) return;
            _hoverIndex = index;
            Invalidate();
            UiSideMenuItem item = index >= 0 && index < Items.Count ? Items[index] as UiSideMenuItem : null;
            _tip.SetToolTip(this, item != null ? item.ToolTip : null);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hoverIndex = -1;
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
