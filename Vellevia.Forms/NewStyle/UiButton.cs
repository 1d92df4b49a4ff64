using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Vellevia.Forms.NewStyle
{
    /// <summary>按钮外观：Primary 主题蓝实底白字；Default / Secondary 白底灰边。</summary>
    public enum UiButtonStyle
    {
        Default,
        Primary,
        Secondary
    }

    /// <summary>
    /// 扁平风格按钮。仍是 <see cref="Button"/>，所以 DialogResult、AcceptButton / CancelButton 都照常用。
    /// </summary>
    [DefaultEvent("Click")]
    public class UiButton : Button
    {
        private UiButtonStyle _style = UiButtonStyle.Default;
        private int _radius = 2;
        private bool _hover;
        private bool _pressed;

        public UiButton()
        {
            SetStyle(ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw
                     | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Font = UiTheme.CreateNormalFont();
            Size = new Size(88, 32);
            Cursor = Cursors.Hand;
        }

        [DefaultValue(UiButtonStyle.Default), Description("按钮外观")]
        public UiButtonStyle Style
        {
            get { return _style; }
            set { _style = value; Invalidate(); }
        }

        [DefaultValue(2), Description("圆角半径")]
        public int Radius
        {
            get { return _radius; }
            set { _radius = Math.Max(0, value); Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e) { _hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { _hover = false; _pressed = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { _pressed = true; Invalidate(); }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush back = new SolidBrush(Parent != null ? Parent.BackColor : UiTheme.PanelBack))
            {
                g.FillRectangle(back, ClientRectangle);
            }

            Color fill, border, fore;
            if (_style == UiButtonStyle.Primary)
            {
                fill = !Enabled ? UiTheme.PrimaryDisabled
                     : _pressed ? ControlPaint.Dark(UiTheme.Primary, 0.05f)
                     : _hover ? UiTheme.PrimaryHover
                     : UiTheme.Primary;
                border = fill;
                fore = Color.White;
            }
            else
            {
                fill = !Enabled ? UiTheme.FieldBack : _pressed ? UiTheme.TileSelectedBack : _hover ? UiTheme.HoverBack : UiTheme.PanelBack;
                border = !Enabled ? UiTheme.Border : (_hover || _pressed || Focused) ? UiTheme.Primary : UiTheme.Border;
                fore = !Enabled ? UiTheme.TextMuted : (_hover || _pressed) ? UiTheme.Primary : UiTheme.TextPrimary;
            }

            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = UiTheme.RoundedRect(rect, _radius))
            using (SolidBrush brush = new SolidBrush(fill))
            using (Pen pen = new Pen(border))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }

            TextRenderer.DrawText(g, Text, Font, ClientRectangle, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }
}
