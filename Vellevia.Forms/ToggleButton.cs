/*
 * A flat button that flips a Checked state on each click, switches its back colour and background
 * image to match, and raises OnToggled on every change. The on and off colours and images are
 * stored separately, and the visible appearance is refreshed through UpdateBackgroundSetting.
 */
namespace Vellevia.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ToggleButton : FlatButton
    {
        /// <summary>
        /// Starts checked; the on appearance takes effect once Checked or an image property is
        /// assigned.
        /// </summary>
        private bool _checked = true;
        private Image _backgroundImageOn;
        private Image _backgroundImageOff;
        private Color _backColorOn = Color.LightGray;
        private Color _backColorOff = Color.Gray;

        public delegate void ToggledEventHandler(object sender, EventArgs e);
        public event ToggledEventHandler OnToggled;


        public bool Checked
        {
            get { return _checked; }
            set
            {
                // The event fires on every assignment, even when the value does not change.
                _checked = value;
                UpdateBackgroundSetting();
                if (OnToggled != null)
                    OnToggled(this, new EventArgs());
            }
        }

        public Image BackgroundImageOn
        {
            get { return _backgroundImageOn; }
            set
            {
                _backgroundImageOn = value;
                UpdateBackgroundSetting();
            }
        }

        public Image BackgroundImageOff
        {
            get { return _backgroundImageOff; }
            set
            {
                _backgroundImageOff = value;
                UpdateBackgroundSetting();
            }
        }

        /// <summary>
        /// The colour setters only store the value; it shows at the next Checked or image
        /// assignment.
        /// </summary>
        public Color BackColorOn
        {
            get { return _backColorOn; }
            set
            {
                _backColorOn = value;
            }
        }

        public Color BackColorOff
        {
            get { return _backColorOff; }
            set
            {
                _backColorOff = value;
            }
        }

        public ToggleButton() : base()
        {
            this.FlatAppearance.BorderSize = 1;
        }

        private void UpdateBackgroundSetting()
        {
            this.BackColor = _checked ? _backColorOn : _backColorOff;
            this.BackgroundImage = _checked ? _backgroundImageOn : _backgroundImageOff;
            // Hover reuses the current state colour, so the flat style's hover highlight leaves
            // the look unchanged, while pressing shows gray.
            this.FlatAppearance.MouseOverBackColor = this.BackColor;
            this.FlatAppearance.MouseDownBackColor = Color.Gray;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Toggling after base.OnClick means Click handlers still see the state before the
            // flip.
            Checked = !_checked;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
