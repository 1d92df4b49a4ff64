using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoTix.Utils
{
    /// <summary>
    /// Releases the fonts that controls own (a font set on the control itself, not taken over
    /// from its parent). WinForms never disposes a control's Font.
    /// </summary>
    public static class ControlFontDisposer
    {
        private static bool _enabled;
        private static readonly HashSet<Form> _watched = new HashSet<Form>();

        /// <summary>
        /// From now on every open form has its own fonts released once it is disposed.
        /// </summary>
        public static void EnableAutomaticCleanup()
        {
            if (_enabled) return;
            _enabled = true;
            Application.Idle += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!_watched.Add(form)) continue;
                    form.Disposed += (fs, fe) =>
                    {
                        _watched.Remove(form);
                        DisposeOwnedFonts(form);
                    };
                }
            };
        }

        /// <summary>
        /// Disposes the fonts owned by the control and all its children.
        /// </summary>
        public static void DisposeOwnedFonts(Control control)
        {
            if (control == null) return;
            var fonts = new HashSet<Font>();
            Collect(control, fonts);
            // Mono paints a closing form's controls once more while it hides and disposes them, so
            // there the fonts go once the control is disposed.
            if (Type.GetType("Mono.Runtime") != null && !control.IsDisposed)
                control.Disposed += (s, e) => DisposeFonts(fonts);
            else
                DisposeFonts(fonts);
        }

        private static void DisposeFonts(HashSet<Font> fonts)
        {
            foreach (Font font in fonts)
                font.Dispose();
        }

        /// <summary>
        /// Sets a new font on the control and disposes the one it owned before.
        /// </summary>
        public static void ReplaceFont(Control control, Font font)
        {
            if (control == null) return;
            Font old = OwnFont(control);
            control.Font = font;
            if (old != null && !ReferenceEquals(old, font))
                old.Dispose();
        }

        private static void Collect(Control control, HashSet<Font> fonts)
        {
            Font own = OwnFont(control);
            foreach (Control child in control.Controls)
                Collect(child, fonts);
            if (own != null)
                fonts.Add(own);
        }

        private static Font OwnFont(Control control)
        {
            Font font = control.Font;
            Font inherited = control.Parent != null ? control.Parent.Font : Control.DefaultFont;
            if (font == null || ReferenceEquals(font, inherited) || ReferenceEquals(font, Control.DefaultFont))
                return null;
            return font;
        }
    }
}
