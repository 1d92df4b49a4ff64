using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>
    /// 下拉框：Source 为 (Key, 显示文字) 列表；SelectedValue 为选中项的 Key，SelectedText 为显示文字，
    /// 选中项改变时触发 SelectedChangedEvent。IsFontStyle 时每项用与其文字同名的字体绘制。
    /// </summary>
    public class Combox : ControlBase
    {
        private readonly ComboBox box = new ComboBox();
        private List<KeyValuePair<string, string>> _source;
        private ContentAlignment _textAlign = ContentAlignment.MiddleLeft;
        private Color _backColorDIY = Color.White;

        public event EventHandler SelectedChangedEvent;

        public Combox()
        {
            box.FlatStyle = FlatStyle.Flat;
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.DrawMode = DrawMode.OwnerDrawFixed;
            box.DrawItem += Box_DrawItem;
            box.SelectedIndexChanged += (s, e) => SelectedChangedEvent?.Invoke(this, e);
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
            Size = new Size(173, 32);
        }

        public List<KeyValuePair<string, string>> Source
        {
            get { return _source; }
            set
            {
                int index = box.SelectedIndex;
                _source = value;
                box.BeginUpdate();
                box.Items.Clear();
                if (value != null) foreach (var kv in value) box.Items.Add(kv.Value ?? "");
                box.EndUpdate();
                if (index >= 0 && index < box.Items.Count) box.SelectedIndex = index;
            }
        }

        public int SelectedIndex
        {
            get { return box.SelectedIndex; }
            set { if (value < box.Items.Count) box.SelectedIndex = value; }
        }

        public string SelectedValue
        {
            get { return _source != null && box.SelectedIndex >= 0 && box.SelectedIndex < _source.Count ? _source[box.SelectedIndex].Key : ""; }
            set
            {
                int index = _source == null ? -1 : _source.FindIndex(kv => kv.Key == value);
                if (index >= 0) box.SelectedIndex = index;
            }
        }

        public string SelectedText { get { return box.Text; } }
        /// <summary>可编辑时框内的文字。</summary>
        public string TextValue { get { return box.Text; } set { if (value != null) box.Text = value; } }
        public ComboBoxStyle BoxStyle { get { return box.DropDownStyle; } set { box.DropDownStyle = value; } }
        public int DropPanelHeight { get { return box.DropDownHeight; } set { if (value > 0) box.DropDownHeight = value; } }
        public int ItemWidth { get { return box.DropDownWidth; } set { if (value > 0) box.DropDownWidth = Math.Max(value, Width); } }
        public bool IsFontStyle { get; set; }
        public ContentAlignment TextAlign { get { return _textAlign; } set { _textAlign = value; box.Invalidate(); } }
        /// <summary>下拉项底色。</summary>
        public Color BackColorDIY { get { return _backColorDIY; } set { _backColorDIY = value; box.Invalidate(); } }
        /// <summary>输入框底色。</summary>
        public Color BackColorExt { get { return box.BackColor; } set { box.BackColor = value; } }
        public Color TriangleColor { get; set; } = Color.Black;

        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; box.ForeColor = value; } }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); box.Enabled = Enabled; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); box.Font = Font; }

        private void Box_DrawItem(object sender, DrawItemEventArgs e)
        {
            bool edit = (e.State & DrawItemState.ComboBoxEdit) != 0;
            bool sel = (e.State & DrawItemState.Selected) != 0 && !edit;
            using (var b = new SolidBrush(sel ? Color.FromArgb(8, 102, 222) : edit ? box.BackColor : _backColorDIY))
                e.Graphics.FillRectangle(b, e.Bounds);
            if (e.Index < 0) return;
            string text = box.Items[e.Index].ToString();
            Font font = e.Font;
            if (IsFontStyle)
                try { font = new Font(text, e.Font.Size, e.Font.Style, e.Font.Unit); } catch (ArgumentException) { font = e.Font; }
            TextRenderer.DrawText(e.Graphics, text, font, e.Bounds, sel ? Color.White : box.ForeColor, BtnExt.ToFlags(_textAlign) | TextFormatFlags.EndEllipsis);
            if (font != e.Font) font.Dispose();
        }
    }
}
