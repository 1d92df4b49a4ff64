using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>输入限制，可按位组合；0 值（NotControl 等）为不限制。</summary>
    [Flags]
    public enum TextInputType
    {
        NotControl = 0,
        NoControl = 0,
        NoLimit = 0,
        Ordinary = 0,
        /// <summary>可见 ASCII 字符</summary>
        AllKeyBoardChar = 1,
        /// <summary>无符号数（数字与小数点）</summary>
        UnsignNumber = 2,
        /// <summary>数（数字、小数点、负号）</summary>
        Number = 4,
        /// <summary>整数（数字、负号）</summary>
        Integer = 8,
        /// <summary>非负整数</summary>
        IntegerInput = 16,
        NumbericOnly = 32,
        NumericOnly = 64,
        NumericInput = 128,
        /// <summary>仅字母</summary>
        OnlyZimu = 256,
        /// <summary>字母与数字</summary>
        NumAndZimu = 512,
        /// <summary>允许英文字母</summary>
        EnglishAllow = 1024,
        /// <summary>按 RegexPattern 校验</summary>
        Regex = 2048,
    }

    /// <summary>
    /// 带提示文字与输入限制的文本框：空且无焦点时画 PromptText；按 InputType 过滤按键，
    /// 数值类型离开时按 MinValue/MaxValue/DecLength 修正，Regex 类型不匹配时退回 OldText。
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private string _promptText = "";
        private Font _promptFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        private Color _promptColor = Color.Gray;

        public string PromptText { get { return _promptText; } set { _promptText = value ?? ""; Invalidate(); } }
        public Font PromptFont { get { return _promptFont; } set { _promptFont = value; Invalidate(); } }
        public Color PromptColor { get { return _promptColor; } set { _promptColor = value; Invalidate(); } }
        public TextInputType InputType { get; set; }
        public string RegexPattern { get; set; } = "";
        public int DecLength { get; set; } = 2;
        public decimal MaxValue { get; set; } = 1000000m;
        public decimal MinValue { get; set; } = -1000000m;
        /// <summary>最近一次有效的文本。</summary>
        public string OldText { get; set; }
        /// <summary>提示文字的绘制区域（为空时用整个客户区）。</summary>
        public Rectangle MyRectangle { get; set; }
        public int MaxTextLength { get { return MaxLength; } set { MaxLength = value; } }

        internal static bool IsNumeric(TextInputType t)
        {
            return (t & (TextInputType.UnsignNumber | TextInputType.Number | TextInputType.Integer | TextInputType.IntegerInput
                       | TextInputType.NumbericOnly | TextInputType.NumericOnly | TextInputType.NumericInput)) != 0
                && (t & (TextInputType.EnglishAllow | TextInputType.NumAndZimu | TextInputType.OnlyZimu | TextInputType.AllKeyBoardChar)) == 0;
        }

        internal static bool Allow(TextInputType t, char c)
        {
            if (t == TextInputType.NotControl || t == TextInputType.Regex || char.IsControl(c)) return true;
            bool digit = c >= '0' && c <= '9', letter = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
            if ((t & TextInputType.AllKeyBoardChar) != 0 && c >= ' ' && c <= '~') return true;
            if ((t & (TextInputType.OnlyZimu | TextInputType.EnglishAllow | TextInputType.NumAndZimu)) != 0 && letter) return true;
            if ((t & ~(TextInputType.OnlyZimu | TextInputType.EnglishAllow | TextInputType.AllKeyBoardChar | TextInputType.Regex)) != 0 && digit) return true;
            if ((t & (TextInputType.UnsignNumber | TextInputType.Number | TextInputType.NumericOnly | TextInputType.NumericInput)) != 0 && c == '.') return true;
            return (t & (TextInputType.Number | TextInputType.Integer)) != 0 && c == '-';
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!Allow(InputType, e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if ((InputType & TextInputType.Regex) != 0 && !string.IsNullOrEmpty(RegexPattern) && Text.Length > 0
                && !System.Text.RegularExpressions.Regex.IsMatch(Text, RegexPattern))
            {
                int pos = Math.Max(0, SelectionStart - 1);
                Text = OldText ?? "";
                SelectionStart = Math.Min(pos, Text.Length);
                return;
            }
            OldText = Text;
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            decimal d;
            if (IsNumeric(InputType) && Text.Length > 0 && decimal.TryParse(Text, out d))
            {
                d = Math.Round(Math.Max(MinValue, Math.Min(MaxValue, d)), Math.Max(0, DecLength));
                if (d.ToString() != Text) Text = d.ToString();
            }
            base.OnLeave(e);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && Text.Length == 0 && !Focused && !string.IsNullOrEmpty(_promptText))
            {
                using (Graphics g = CreateGraphics())
                {
                    Rectangle r = MyRectangle.IsEmpty ? ClientRectangle : MyRectangle;
                    TextRenderer.DrawText(g, _promptText, _promptFont ?? Font, r, _promptColor,
                        Multiline ? TextFormatFlags.WordBreak : TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
