using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI.SymbolUI
{
    public enum MenuStyle
    {
        /// <summary>同一时间只展开一个分类</summary>
        Ver,
        /// <summary>各分类独立展开/收起</summary>
        Custom
    }

    /// <summary>
    /// 符号菜单数据：分类项有 Key/Text/DataSource（符号个数）和 Childrens；
    /// 子项的 imageKey/tag/m_text 为平行列表（图片键、字体路径、字符），图片取自 imageList。
    /// </summary>
    public class SymbolItemEntity
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public object DataSource { get; set; }
        public List<SymbolItemEntity> Childrens { get; set; }
        public List<string> imageKey { get; set; }
        public List<object> tag { get; set; }
        public List<object> m_text { get; set; }
        public ImageList imageList { get; set; }
    }

    /// <summary>
    /// 符号菜单：每个分类一个标题项（ParentItemType，默认 SymbolMenuParentItem），其下为该分类的符号格子；
    /// 点标题展开/收起，点符号触发 SymbolSelectedItem（sender 为 ImageListItem，tag 为字体路径、text 为字符）。
    /// </summary>
    public class SymbolMenu : FlowLayoutPanel
    {
        private List<SymbolItemEntity> _dataSource;

        public event EventHandler SymbolSelectedItem;

        public SymbolMenu()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
        }

        public Type ParentItemType { get; set; } = typeof(SymbolMenuParentItem);
        public Dictionary<string, object> ParentItemStyles { get; set; }
        public Dictionary<string, object> ChildrenItemStyles { get; set; }
        public bool IsShowFirstItem { get; set; } = true;
        /// <summary>标题项高，-1 为默认 36。</summary>
        public int ItemHeight { get; set; } = -1;
        public MenuStyle MenuStyle { get; set; }

        public List<SymbolItemEntity> DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                SuspendLayout();
                while (Controls.Count > 0) { Control c = Controls[0]; Controls.RemoveAt(0); c.Dispose(); }
                int width = Math.Max(60, ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 4);
                for (int i = 0; value != null && i < value.Count; i++)
                {
                    SymbolItemEntity entity = value[i];
                    SymbolMenuParentItem head = (SymbolMenuParentItem)Activator.CreateInstance(ParentItemType ?? typeof(SymbolMenuParentItem));
                    head.LabelText = entity.DataSource == null ? entity.Text : entity.Text + "(" + entity.DataSource + ")";
                    head.Size = new Size(width, ItemHeight > 0 ? ItemHeight : 36);
                    Menu.ApplyStyles(head, ParentItemStyles);
                    SymbolListView grid = new SymbolListView { ItemType = typeof(ImageListItem), SetWidth = 45, SetHeight = 45, Width = width, Visible = false, AutoScroll = false };
                    SymbolItemEntity child = entity.Childrens != null && entity.Childrens.Count > 0 ? entity.Childrens[0] : null;
                    if (child != null)
                    {
                        grid.ImageList = child.imageList;
                        grid.tag = child.tag;
                        grid.Texts = child.m_text;
                        grid.ImageKey = child.imageKey;
                        int perRow = Math.Max(1, width / 55), rows = (grid.Controls.Count + perRow - 1) / perRow;
                        grid.Height = rows * 55 + 4;
                    }
                    Menu.ApplyStyles(grid, ChildrenItemStyles);
                    grid.SelectedItemEvent += (s, e) => SymbolSelectedItem?.Invoke(s, e);
                    head.Click += (s, e) => Expand(grid, !grid.Visible);
                    Controls.Add(head);
                    Controls.Add(grid);
                    if (i == 0 && IsShowFirstItem) grid.Visible = true;
                }
                ResumeLayout();
            }
        }

        private void Expand(SymbolListView grid, bool show)
        {
            if (show && MenuStyle == MenuStyle.Ver)
                foreach (Control c in Controls) if (c is SymbolListView) c.Visible = false;
            grid.Visible = show;
        }
    }

    /// <summary>符号菜单的分类标题项。</summary>
    public class SymbolMenuParentItem : MenuParentItem
    {
    }
}
