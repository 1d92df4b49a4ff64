using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>图文列表（耗材、模板、设备）：每项上图（DataSource.image 为图片路径）下名称，SelectedSource 为选中项的 Id。</summary>
    public class ListView : ListBase
    {
        public class DataSource
        {
            public string Id { get; set; }
            public string name { get; set; }
            public string image { get; set; }
            public object tag { get; set; }
        }

        private List<DataSource> _dataSources;

        public event EventHandler DoubleClickItemEvent;

        public List<DataSource> DataSources { get { return _dataSources; } set { _dataSources = value; Rebuild(value); } }
        /// <summary>名称区的高度。</summary>
        public int SetLabelText { get; set; } = 30;
        /// <summary>是否允许选中。</summary>
        public bool IsSelect { get; set; } = true;
        public bool IsShowIcon { get; set; } = true;

        protected override Type DefaultItemType { get { return typeof(ListViewItem); } }

        protected override void OnItemClick(ListItemBase item) { if (IsSelect) base.OnItemClick(item); else RaiseSelectedItem(item); }

        internal void RaiseDoubleClick(ListItemBase item) { DoubleClickItemEvent?.Invoke(item, EventArgs.Empty); }
    }

    /// <summary>ListView 的一项：上图下名称。</summary>
    public class ListViewItem : ListItemBase
    {
        private Image _image;
        private string _name;
        private int _labelHeight = 30;

        internal override void Bind(object data, ListBase owner, int index)
        {
            ListView.DataSource ds = (ListView.DataSource)data;
            ListView list = (ListView)owner;
            Key = ds.Id;
            _name = ds.name;
            _labelHeight = list.SetLabelText;
            _image = list.IsShowIcon ? LoadImage(ds.image) : null;
            BackColor = Color.White;
            DoubleClick += (s, e) => list.RaiseDoubleClick(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawFit(e.Graphics, _image, new Rectangle(6, 6, Width - 12, Height - _labelHeight - 12));
            TextRenderer.DrawText(e.Graphics, _name, Font, new Rectangle(2, Height - _labelHeight, Width - 4, _labelHeight), ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing) { if (disposing && _image != null) _image.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>
    /// 自定义模板列表：Id 为 "new" 的项是“新建”入口，点它时 SelectedItemEvent 的 sender 为列表本身；
    /// 其余项带“编辑/删除”按钮，分别触发 btnUpdatelickItemEvent / btnDeleteClickItemEvent（sender 为该项）。
    /// </summary>
    public class DIYListView : ListBase
    {
        public class DataSource
        {
            public string Id { get; set; }
            public string name { get; set; }
            public string image { get; set; }
        }

        private List<DataSource> _dataSources;

        public event EventHandler btnDeleteClickItemEvent;
        public event EventHandler btnUpdatelickItemEvent;

        public List<DataSource> DataSources { get { return _dataSources; } set { _dataSources = value; Rebuild(value); } }
        /// <summary>列表内边距。</summary>
        public Padding Padding1 { get { return Padding; } set { Padding = value; } }
        /// <summary>项上是否显示编辑/删除按钮。</summary>
        public bool IsDiy { get; set; } = true;

        protected override Type DefaultItemType { get { return typeof(DIYListViewItem); } }

        protected override void OnItemClick(ListItemBase item)
        {
            if (item.Key == "new") RaiseSelectedItem(this);
            else base.OnItemClick(item);
        }

        internal void RaiseDelete(DIYListViewItem item) { btnDeleteClickItemEvent?.Invoke(item, EventArgs.Empty); }
        internal void RaiseUpdate(DIYListViewItem item) { btnUpdatelickItemEvent?.Invoke(item, EventArgs.Empty); }
    }

    /// <summary>DIYListView 的一项；DataSourceText 为其名称。</summary>
    public class DIYListViewItem : ListItemBase
    {
        private Image _image;

        public string DataSourceText { get; private set; }

        internal override void Bind(object data, ListBase owner, int index)
        {
            DIYListView.DataSource ds = (DIYListView.DataSource)data;
            DIYListView list = (DIYListView)owner;
            Key = ds.Id;
            DataSourceText = ds.name;
            _image = LoadImage(ds.image);
            BackColor = Color.White;
            if (ds.Id == "new" || !list.IsDiy) return;
            Label del = new Label { Text = "✕", Size = new Size(20, 20), Location = new Point(Width - 22, 2), Cursor = Cursors.Hand, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Label edit = new Label { Text = "✎", Size = new Size(20, 20), Location = new Point(Width - 44, 2), Cursor = Cursors.Hand, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            del.Click += (s, e) => list.RaiseDelete(this);
            edit.Click += (s, e) => list.RaiseUpdate(this);
            Controls.Add(del);
            Controls.Add(edit);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawFit(e.Graphics, _image, new Rectangle(6, 24, Width - 12, Height - 60));
            TextRenderer.DrawText(e.Graphics, DataSourceText, Font, new Rectangle(2, Height - 32, Width - 4, 30), ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing) { if (disposing && _image != null) _image.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>图层列表：每项为缩略图 + 名称 + 锁图标，点锁图标触发 IsLockItemEvent（sender 为该项）。</summary>
    public class LayerListView : ListBase
    {
        public class DataSource
        {
            public string Id { get; set; }
            public string name { get; set; }
            public Image image { get; set; }
            public bool IsLock { get; set; }
        }

        private List<DataSource> _dataSources;

        public event EventHandler IsLockItemEvent;

        public LayerListView() { SetHeight = 40; }

        public List<DataSource> DataSources { get { return _dataSources; } set { _dataSources = value; Rebuild(value); } }

        protected override Type DefaultItemType { get { return typeof(LayerListItem); } }

        internal void RaiseLock(LayerListItem item) { IsLockItemEvent?.Invoke(item, EventArgs.Empty); }
    }

    /// <summary>LayerListView 的一项；DataSourceId 为图层对象的 Id。</summary>
    public class LayerListItem : ListItemBase
    {
        private LayerListView.DataSource _ds;

        public string DataSourceId { get { return _ds == null ? null : _ds.Id; } }

        internal override void Bind(object data, ListBase owner, int index)
        {
            _ds = (LayerListView.DataSource)data;
            Key = _ds.Id;
            BackColor = Color.White;
            Label lk = new Label { Text = _ds.IsLock ? "🔒" : "", Size = new Size(24, Height), Dock = DockStyle.Right, TextAlign = ContentAlignment.MiddleCenter };
            lk.Click += (s, e) => { if (_ds.IsLock) ((LayerListView)owner).RaiseLock(this); };
            Controls.Add(lk);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawFit(e.Graphics, _ds.image, new Rectangle(4, 4, Height - 8, Height - 8));
            TextRenderer.DrawText(e.Graphics, _ds.name, Font, new Rectangle(Height + 2, 0, Width - Height - 30, Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// 文字按钮列表（工作表名、分类名）：DataSource 为文字列表，SelectedSource 为选中的文字，
    /// 选中项用 SelFillColor 填充（RadiusNum 圆角）。
    /// </summary>
    public class BtnListView : ListBase
    {
        private List<string> _dataSource;

        public BtnListView()
        {
            WrapContents = false;
            SetHeight = 32;
        }

        public List<string> DataSource { get { return _dataSource; } set { _dataSource = value; Rebuild(value); SelectedSource = SelectedSource; } }
        public new string SelectedSource
        {
            get { return base.SelectedSource.Count > 0 ? base.SelectedSource[0] : ""; }
            set { base.SelectedSource = string.IsNullOrEmpty(value) ? new List<string>() : new List<string> { value }; }
        }
        /// <summary>是否给每项画边框。</summary>
        public bool IsFrame { get; set; }
        public Padding PaddingItem { get; set; }
        public int RadiusNum { get; set; } = 18;
        public Color SelFillColor { get; set; } = Color.FromArgb(8, 102, 222);

        protected override Type DefaultItemType { get { return typeof(BtnListViewItem); } }
    }

    /// <summary>BtnListView 的一项；DataSource 为其文字。</summary>
    public class BtnListViewItem : ListItemBase
    {
        private BtnListView _owner;

        public object DataSource { get; private set; }

        internal override void Bind(object data, ListBase owner, int index)
        {
            _owner = (BtnListView)owner;
            DataSource = data;
            Key = Convert.ToString(data);
            Margin = _owner.PaddingItem;
            Width = TextRenderer.MeasureText(Key, Font).Width + 30;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (var path = ControlBase.RoundPath(new Rectangle(0, 0, Width - 1, Height - 1), _owner.RadiusNum / 2))
            {
                if (Selected) using (var b = new SolidBrush(_owner.SelFillColor)) e.Graphics.FillPath(b, path);
                if (_owner.IsFrame) using (var p = new Pen(Color.FromArgb(220, 220, 220))) e.Graphics.DrawPath(p, path);
            }
            TextRenderer.DrawText(e.Graphics, Key, Font, ClientRectangle, Selected && _owner.SelFillColor.GetBrightness() < 0.6f ? Color.White : ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
