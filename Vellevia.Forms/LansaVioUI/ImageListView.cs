using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>
    /// 图片列表：DataSources 为图片，Texts/tag/Id（或 id）为与之平行的说明文字、附带对象、项标识；
    /// 项的类型由 ItemType 决定（ImageListItem、FrameListItem、PrintPreviewPageItem、PrintListItem）。
    /// </summary>
    public class ImageListView : ListBase
    {
        private List<Image> _dataSources;

        public List<Image> DataSources { get { return _dataSources; } set { _dataSources = value; Rebuild(value); } }
        public List<object> Texts { get; set; }
        public List<object> tag { get; set; }
        public List<object> Id { get; set; }
        public List<object> id { get { return Id; } set { Id = value; } }
        public Font SymbolFont { get; set; }
        /// <summary>列表底色。</summary>
        public Color SetBackColor { get { return BackColor; } set { BackColor = value; } }
        /// <summary>项底色。</summary>
        public Color BackItemColor { get; set; } = Color.White;
        /// <summary>是否自动换行排列。</summary>
        public bool WarpConents { get { return WrapContents; } set { WrapContents = value; } }

        protected override Type DefaultItemType { get { return typeof(ImageListItem); } }

        internal static object At(List<object> list, int i) { return list != null && i < list.Count ? list[i] : null; }
    }

    /// <summary>符号列表：除图片外也可用 ImageKey 从 ImageList 取图。</summary>
    public class SymbolListView : ImageListView
    {
        private List<string> _imageKey;

        public ImageList ImageList { get; set; }
        /// <summary>设置后按 ImageList 中这些键的图片重建列表。</summary>
        public List<string> ImageKey
        {
            get { return _imageKey; }
            set
            {
                _imageKey = value;
                if (value == null || ImageList == null) return;
                List<Image> images = new List<Image>();
                foreach (string k in value) images.Add(ImageList.Images.ContainsKey(k) ? ImageList.Images[k] : null);
                DataSources = images;
            }
        }
        /// <summary>项是否画边框。</summary>
        public bool IsShowFrom { get; set; }
    }

    /// <summary>图片列表项：image 居中，text 在下方（有则画），tag/id 为附带数据。</summary>
    public class ImageListItem : ListItemBase
    {
        public Image image { get; private set; }
        public object text { get; private set; }
        public object tag { get; private set; }
        public object id { get; private set; }
        public object Id { get { return id; } }
        protected Font SymbolFont;
        private bool _frame;

        internal override void Bind(object data, ListBase owner, int index)
        {
            ImageListView list = (ImageListView)owner;
            image = data as Image;
            text = ImageListView.At(list.Texts, index);
            tag = ImageListView.At(list.tag, index);
            id = ImageListView.At(list.Id, index);
            if (id != null) Key = id.ToString();
            SymbolFont = list.SymbolFont;
            BackColor = list.BackItemColor;
            _frame = list is SymbolListView && ((SymbolListView)list).IsShowFrom;
        }

        /// <summary>下方文字区高度（0 为不画文字）。</summary>
        protected virtual int TextHeight { get { return 0; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            int th = TextHeight;
            DrawFit(e.Graphics, image, new Rectangle(3, 3, Width - 6, Height - th - 6));
            if (th > 0)
                TextRenderer.DrawText(e.Graphics, Convert.ToString(text), SymbolFont ?? Font, new Rectangle(0, Height - th, Width, th), ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (_frame) e.Graphics.DrawRectangle(Pens.Gainsboro, 0, 0, Width - 1, Height - 1);
            base.OnPaint(e);
        }
    }

    /// <summary>边框素材项。</summary>
    public class FrameListItem : ImageListItem
    {
    }

    /// <summary>打印预览页项：图片下方写页说明。</summary>
    public class PrintPreviewPageItem : ImageListItem
    {
        protected override int TextHeight { get { return text == null ? 0 : 24; } }
    }

    /// <summary>Excel 打印数据页项：tag 为该页的页面对象。</summary>
    public class PrintListItem : ImageListItem
    {
    }
}
