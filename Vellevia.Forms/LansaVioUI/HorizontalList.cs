using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>
    /// 横向标签页列表：DataSource 为 (名称, 值)；点一项选中它（SelectedColor 标出）并触发 SelectedItemEvent，
    /// 项上的“×”触发 SelectedItemCloseEvent，末尾“+”触发 SelectedItemAddEvent。
    /// </summary>
    public class HorizontalList : FlowLayoutPanel
    {
        private List<KeyValuePair<string, string>> _dataSource;
        private HorizontalListItem _selectedItem;
        private Color _selectedColor = Color.FromArgb(255, 77, 59);

        public event EventHandler SelectedItemEvent;
        public event EventHandler SelectedItemCloseEvent;
        public event EventHandler SelectedItemAddEvent;

        public HorizontalList()
        {
            WrapContents = false;
            AutoScroll = true;
            Height = 30;
        }

        /// <summary>项是否带关闭按钮，末尾是否带“+”。</summary>
        protected virtual bool HasCloseAndAdd { get { return true; } }

        public bool IsAutoSelectFirst { get; set; } = true;
        public Color SelectedColor { get { return _selectedColor; } set { _selectedColor = value; Invalidate(true); } }

        public HorizontalListItem SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                foreach (Control c in Controls) c.Invalidate();
            }
        }

        public List<KeyValuePair<string, string>> DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                SuspendLayout();
                while (Controls.Count > 0) { Control c = Controls[0]; Controls.RemoveAt(0); c.Dispose(); }
                _selectedItem = null;
                if (value != null)
                    foreach (var kv in value)
                    {
                        HorizontalListItem item = new HorizontalListItem(this, HasCloseAndAdd) { DataSource = kv };
                        item.Click += (s, e) => SelectItem((HorizontalListItem)s);
                        Controls.Add(item);
                    }
                if (HasCloseAndAdd)
                {
                    Label add = new Label { Text = "+", AutoSize = false, Size = new Size(24, Height - 6), TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
                    add.Click += (s, e) => SelectedItemAddEvent?.Invoke(this, e);
                    Controls.Add(add);
                }
                ResumeLayout();
                if (IsAutoSelectFirst && Controls.Count > 0 && Controls[0] is HorizontalListItem) SelectItem((HorizontalListItem)Controls[0]);
            }
        }

        private void SelectItem(HorizontalListItem item)
        {
            SelectedItem = item;
            SelectedItemEvent?.Invoke(item, EventArgs.Empty);
        }

        internal void RaiseClose(HorizontalListItem item) { SelectedItemCloseEvent?.Invoke(item, EventArgs.Empty); }
    }

    /// <summary>HorizontalList 的一项；DataSource 为 (名称, 值)，显示名称。</summary>
    public class HorizontalListItem : UserControl
    {
        private readonly HorizontalList _owner;
        private KeyValuePair<string, string> _dataSource;

        internal HorizontalListItem(HorizontalList owner, bool closeButton)
        {
            _owner = owner;
            Cursor = Cursors.Hand;
            Margin = new Padding(2);
            Height = Math.Max(20, owner.Height - 6);
            DoubleBuffered = true;
            if (!closeButton) return;
            Label close = new Label { Text = "×", Dock = DockStyle.Right, Width = 16, TextAlign = ContentAlignment.MiddleCenter };
            close.Click += (s, e) => _owner.RaiseClose(this);
            Controls.Add(close);
        }

        public KeyValuePair<string, string> DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Width = TextRenderer.MeasureText(value.Key ?? "", Font).Width + 16 + (Controls.Count > 0 ? 16 : 0);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool sel = _owner.SelectedItem == this;
            TextRenderer.DrawText(e.Graphics, _dataSource.Key, Font, new Rectangle(0, 0, Width - (Controls.Count > 0 ? 16 : 0), Height),
                sel ? _owner.SelectedColor : ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (sel) using (Pen p = new Pen(_owner.SelectedColor, 2)) e.Graphics.DrawLine(p, 0, Height - 1, Width, Height - 1);
        }
    }

    /// <summary>符号分类按钮条：同 HorizontalList，但项不带关闭按钮、末尾无“+”。</summary>
    public class SymbolBtnList : HorizontalList
    {
        protected override bool HasCloseAndAdd { get { return false; } }
    }
}
