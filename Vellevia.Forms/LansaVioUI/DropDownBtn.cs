using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>
    /// 下拉按钮：单击弹出 Btns 列表（可带 Icons/IconSelects 图标），
    /// 选中一项后触发 BtnClick，sender 为该项的序号字符串（"0"、"1"…）。
    /// </summary>
    public class DropDownBtn : BtnImg
    {
        private ToolStripDropDown _drop;

        public string[] Btns { get; set; }
        public List<Image> Icons { get; set; }
        public List<Image> IconSelects { get; set; }
        /// <summary>下拉区高度，-1 为按项数自动。</summary>
        public int DropPanelHeight { get; set; } = -1;
        /// <summary>下拉项宽度与按钮同宽。</summary>
        public bool IsControlWidth { get; set; }
        /// <summary>按钮宽度随文字变化。</summary>
        public bool IsAutoWidth { get; set; }

        public new event EventHandler BtnClick;

        protected override void OnClick(EventArgs e)
        {
            if (Btns == null || Btns.Length == 0) { BtnClick?.Invoke(this, e); return; }
            if (_drop != null) _drop.Dispose();
            _drop = new ToolStripDropDown();
            for (int i = 0; i < Btns.Length; i++)
            {
                int index = i;
                var item = new ToolStripMenuItem(Btns[i], Icons != null && i < Icons.Count ? Icons[i] : null);
                item.Font = BtnFont ?? Font;
                if (IsControlWidth) { item.AutoSize = false; item.Size = new Size(Width, item.Height); }
                item.MouseEnter += (s, a) => { if (IconSelects != null && index < IconSelects.Count) item.Image = IconSelects[index]; };
                item.MouseLeave += (s, a) => { if (Icons != null && index < Icons.Count) item.Image = Icons[index]; };
                item.Click += (s, a) => BtnClick?.Invoke(index.ToString(), a);
                _drop.Items.Add(item);
            }
            if (DropPanelHeight > 0) { _drop.AutoSize = false; _drop.Size = new Size(_drop.Width, DropPanelHeight); }
            _drop.Show(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (IsAutoWidth && !string.IsNullOrEmpty(BtnText))
            {
                int w = TextRenderer.MeasureText(BtnText, BtnFont ?? Font).Width + (Image != null ? Image.Width : 0) + 16;
                if (w != Width) Width = w;
            }
            base.OnPaint(e);
        }
    }
}
