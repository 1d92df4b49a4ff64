/*
 * Paints a toolbar panel with a light blue back color, a right-aligned background image chosen by
 * the shared package settings, and a thin border. OnPaint lets the base class paint first, then
 * draws the image, then the border on top.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore.CloudModels;
using VelnoTix.Properties;

namespace VelnoTix.UserControls
{
    public class PaintToolbarLayoutPanel : FlowLayoutPanel
    {

        private IContainer components = null;
        public PaintToolbarLayoutPanel()
        {
            InitializeComponent();
            // Custom painting goes through OnPaint into an off-screen buffer. ResizeRedraw
            // repaints the whole panel on resize, so the right-anchored image keeps up with the
            // right edge.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            DrawBackground(pe);
            // The border is drawn last so the background image cannot cover it.
            DrawBorder(pe);
        }

        private void DrawBackground(PaintEventArgs e)
        {
            this.BackColor = ColorTranslator.FromHtml("#CDF1FC");
            // The branches are tested in order and the first match wins. The whiteboard image
            // needs a non-empty Environment and a non-null AppConfig.
            if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
            { 
                var bgImage = Resources.zalterio;
                // The image is drawn at half size and flush right. For example, with Width 800 and
                // a 200x100 image, x is 700 and it is drawn 100x50 at y 12.
                int backgroundImageX = Width - bgImage.Width / 2;
                e.Graphics.DrawImage(bgImage, new RectangleF(backgroundImageX, bgImage.Height/8, bgImage.Width / 2, bgImage.Height / 2), new RectangleF(0, 0, bgImage.Width, bgImage.Height), GraphicsUnit.Point);
            }
            else if (ShareMemery.PackageName_TalvalixEditor.Equals(ShareMemery.PackageName))
            {
                var bgImage = Resources.talvalix_toolbar_background;
                // x can go negative when the panel is narrower than the image, which clips the
                // image's left part.
                int backgroundImageX = Width - bgImage.Width;
                e.Graphics.DrawImage(bgImage, backgroundImageX, 0, bgImage.Width, bgImage.Height);
            }
            else if(!string.IsNullOrEmpty(ShareMemery.Environment) && ShareMemery.AppConfig != null)
            {
                var bgImage = Resources.whiteboard;
                int backgroundImageX = Width - bgImage.Width;
                e.Graphics.DrawImage(bgImage, backgroundImageX, 0, bgImage.Width, bgImage.Height);
            }
            else
            { 
                var bgImage = Resources.toolbar_background;
                int backgroundImageX = Width - bgImage.Width;
                e.Graphics.DrawImage(bgImage, backgroundImageX, 0, bgImage.Width, bgImage.Height);
            }
        }
        
        private void DrawBorder(PaintEventArgs pe)
        {
            // Only the top and bottom edges get a 1-pixel DimGray line, because the left and right
            // widths are 0.
            ControlPaint.DrawBorder(pe.Graphics, this.ClientRectangle, Color.White, 0, ButtonBorderStyle.Solid, Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 1, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
