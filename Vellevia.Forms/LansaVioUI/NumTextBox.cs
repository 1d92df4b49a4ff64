using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>
    /// 数字输入框：左“-”、中输入、右“+”；加减按 Increment 步进并限制在 MinValue..MaxValue，
    /// 数值变化触发 NumChanged，点按钮另触发 MinusClick/AddClick。
    /// </summary>
    public class NumTextBox : ControlBase
    {
        private readonly TextBoxEx txtNum = new TextBoxEx();
        private readonly Label btnMinus = new Label();
        private readonly Label btnAdd = new Label();
        private decimal _num;
        private decimal _minValue;
        private decimal _maxValue = 9999999m;

        public event EventHandler NumChanged;
        public event EventHandler AddClick;
        public event EventHandler MinusClick;

        public NumTextBox()
        {
            foreach (Label b in new[] { btnMinus, btnAdd })
            {
                b.Width = 24;
                b.TextAlign = ContentAlignment.MiddleCenter;
                b.Cursor = Cursors.Hand;
                b.BackColor = Color.Transparent;
            }
            btnMinus.Text = "-";
            btnMinus.Dock = DockStyle.Left;
            btnAdd.Text = "+";
            btnAdd.Dock = DockStyle.Right;
            btnMinus.Click += (s, e) => { Num -= Increment; MinusClick?.Invoke(this, e); };
            btnAdd.Click += (s, e) => { Num += Increment; AddClick?.Invoke(this, e); };
            txtNum.BorderStyle = BorderStyle.None;
            txtNum.TextAlign = HorizontalAlignment.Center;
            txtNum.InputType = TextInputType.Number;
            txtNum.Text = "0";
            txtNum.Leave += (s, e) => ParseInput();
            txtNum.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ParseInput(); };
            Controls.Add(txtNum);
            Controls.Add(btnMinus);
            Controls.Add(btnAdd);
            Size = new Size(152, 30);
        }

        public decimal Num
        {
            get { return _num; }
            set
            {
                value = Math.Max(_minValue, Math.Min(_maxValue, value));
                txtNum.Text = value.ToString();
                if (_num == value) return;
                _num = value;
                NumChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public decimal MinValue { get { return _minValue; } set { _minValue = value; if (_num < value) Num = value; } }
        public decimal MaxValue { get { return _maxValue; } set { _maxValue = value; if (_num > value) Num = value; } }
        public decimal Increment { get; set; } = 1m;
        public TextInputType InputType { get { return txtNum.InputType; } set { txtNum.InputType = value; } }
        /// <summary>是否允许直接在框内输入。</summary>
        public bool IsNumCanInput { get { return !txtNum.ReadOnly; } set { txtNum.ReadOnly = !value; } }
        public Color BackColorText { get { return txtNum.BackColor; } set { txtNum.BackColor = value; } }
        public Font BtnFont { get { return btnAdd.Font; } set { btnAdd.Font = value; btnMinus.Font = value; } }

        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; txtNum.ForeColor = value; } }

        private void ParseInput()
        {
            decimal d;
            if (decimal.TryParse(txtNum.Text, out d)) Num = d;
            else txtNum.Text = _num.ToString();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            txtNum.Width = Math.Max(10, Width - btnAdd.Width - btnMinus.Width - Padding.Horizontal);
            txtNum.Location = new Point(btnMinus.Width + Padding.Left, Math.Max(0, (Height - txtNum.Height) / 2));
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); txtNum.Font = Font; OnSizeChanged(e); }
    }
}
