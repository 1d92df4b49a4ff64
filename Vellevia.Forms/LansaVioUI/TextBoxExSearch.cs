using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>
    /// 圆角输入框（可带搜索按钮）：内含 TextBoxEx；InputText 为输入内容，
    /// 点搜索按钮或按回车触发 SearchClick，按键触发 KeyboardClick（e 为 KeyEventArgs）。
    /// </summary>
    public class TextBoxExSearch : ControlBase
    {
        private readonly TextBoxEx txtInput = new TextBoxEx();
        private readonly Label btnSearch = new Label();
        private bool _isShowSearchBtn = true;

        public event EventHandler SearchClick;
        public event EventHandler KeyboardClick;

        public TextBoxExSearch()
        {
            IsRadius = true;
            IsShowRect = true;
            ConerRadius = 5;
            FillColor = Color.White;
            txtInput.BorderStyle = BorderStyle.None;
            txtInput.TextChanged += (s, e) => OnTextChanged(e);
            txtInput.KeyDown += (s, e) =>
            {
                KeyboardClick?.Invoke(this, e);
                if (e.KeyCode == Keys.Enter) SearchClick?.Invoke(this, e);
            };
            txtInput.GotFocus += (s, e) => Invalidate();
            txtInput.LostFocus += (s, e) => Invalidate();
            btnSearch.Text = "🔍";
            btnSearch.Width = 24;
            btnSearch.Dock = DockStyle.Right;
            btnSearch.Cursor = Cursors.Hand;
            btnSearch.TextAlign = ContentAlignment.MiddleCenter;
            btnSearch.Click += (s, e) => SearchClick?.Invoke(this, e);
            Controls.Add(txtInput);
            Controls.Add(btnSearch);
            Size = new Size(250, 30);
        }

        public string InputText { get { return txtInput.Text; } set { txtInput.Text = value ?? ""; } }
        public string PromptText { get { return txtInput.PromptText; } set { txtInput.PromptText = value; } }
        public Font PromptFont { get { return txtInput.PromptFont; } set { txtInput.PromptFont = value; } }
        public Color PromptColor { get { return txtInput.PromptColor; } set { txtInput.PromptColor = value; } }
        /// <summary>输入框字体。</summary>
        public Font Font1 { get { return txtInput.Font; } set { txtInput.Font = value; LayoutInput(); } }
        public TextInputType InputType { get { return txtInput.InputType; } set { txtInput.InputType = value; } }
        public string RegexPattern { get { return txtInput.RegexPattern; } set { txtInput.RegexPattern = value; } }
        public int DecLength { get { return txtInput.DecLength; } set { txtInput.DecLength = value; } }
        public decimal MaxValue { get { return txtInput.MaxValue; } set { txtInput.MaxValue = value; } }
        public decimal MinValue { get { return txtInput.MinValue; } set { txtInput.MinValue = value; } }
        public char PasswordChar { get { return txtInput.PasswordChar; } set { txtInput.PasswordChar = value; } }
        public Color FocusBorderColor { get; set; } = Color.FromArgb(8, 102, 222);
        /// <summary>有焦点时边框改用 FocusBorderColor。</summary>
        public bool IsFocusColor { get; set; }
        public bool IsShowSearchBtn { get { return _isShowSearchBtn; } set { _isShowSearchBtn = value; btnSearch.Visible = value; LayoutInput(); } }

        public override Color FillColor
        {
            get { return base.FillColor; }
            set { base.FillColor = value; txtInput.BackColor = value.A == 255 ? value : Color.White; }
        }

        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; txtInput.ForeColor = value; } }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); txtInput.Enabled = Enabled; }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); LayoutInput(); }

        private void LayoutInput()
        {
            int pad = Math.Max(4, ConerRadius / 2);
            int right = Width - pad - (_isShowSearchBtn ? btnSearch.Width : 0);
            txtInput.Location = new Point(pad, Math.Max(0, (Height - txtInput.Height) / 2));
            txtInput.Width = Math.Max(10, right - pad);
        }

        protected override Color CurrentRectColor { get { return IsFocusColor && txtInput.Focused ? FocusBorderColor : RectColor; } }
    }
}
