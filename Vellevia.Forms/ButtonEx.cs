namespace Vellevia.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Button that can stay pressed (Checked). Checkable buttons toggle on click; buttons in the
    /// same parent with the same non-zero GroupId act as radio buttons, so checking one unchecks
    /// the others.
    /// </summary>
    public class ButtonEx : Button
    {
        public delegate void CheckedChangedEventHandler(object sender, EventArgs e);

        public event CheckedChangedEventHandler CheckedChanged;

        private bool _checked;
        private bool _checkable;
        private int _groupId;
        private Color _checkedColor = Color.FromArgb(176, 219, 255);
        private bool _drawBorderOnChecked = true;

        [DefaultValue(false)]
        public bool Checkable
        {
            get { return _checkable; }
            set { _checkable = value; }
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value) return;
                _checked = value;
                if (_checked) UncheckGroup();
                Invalidate();
                if (CheckedChanged != null)
                    CheckedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>0 = no group.</summary>
        [DefaultValue(0)]
        public int GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        public Color CheckedColor
        {
            get { return _checkedColor; }
            set { _checkedColor = value; Invalidate(); }
        }

        [DefaultValue(true)]
        public bool DrawBorderOnChecked
        {
            get { return _drawBorderOnChecked; }
            set { _drawBorderOnChecked = value; Invalidate(); }
        }

        private void UncheckGroup()
        {
            if (_groupId == 0 || Parent == null) return;
            foreach (Control c in Parent.Controls)
            {
                ButtonEx other = c as ButtonEx;
                if (other != null && other != this && other.GroupId == _groupId)
                    other.Checked = false;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (_checkable)
            {
                // A grouped button stays checked when clicked again, like a radio button.
                if (_groupId != 0) Checked = true;
                else Checked = !_checked;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!_checked) return;

            // A translucent wash of CheckedColor keeps the image and text readable.
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(90, _checkedColor)))
            {
                pevent.Graphics.FillRectangle(brush, rect);
            }
            if (_drawBorderOnChecked)
            {
                using (Pen pen = new Pen(ControlPaint.Dark(_checkedColor, 0.1f)))
                {
                    pevent.Graphics.DrawRectangle(pen, rect);
                }
            }
        }
    }
}
