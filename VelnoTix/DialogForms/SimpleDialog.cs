/*
 * Builds small dialogs in code. Setup creates a fixed frame 60 px high, and each Row call adds a
 * labelled control and grows the height. OkCancel must come last because it places the buttons
 * from the final height. Combo and Number build ready-made controls to pass to Row.
 */
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Layout helper for the small code-built dialogs: fixed dialog frame, label + control rows, OK / Cancel buttons.
    /// </summary>
    internal static class SimpleDialog
    {
        public static void Setup(Form f, string title, int width)
        {
            f.Text = title;
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.MaximizeBox = f.MinimizeBox = f.ShowInTaskbar = false;
            f.StartPosition = FormStartPosition.CenterParent;
            f.ClientSize = new Size(width, 60);
        }

        /// <summary>Adds a label and its control on the next row.</summary>
        public static T Row<T>(Form f, string label, T control) where T : Control
        {
            // Rows go 45 px above the current bottom, into the band Setup reserved. For example,
            // the first row sits at y=15, a 20-px control grows the height to 90, and the next row
            // lands at y=45.
            int y = f.ClientSize.Height - 45;
            f.Controls.Add(new Label { Text = label, Location = new Point(15, y + 3), AutoSize = true });
            control.Location = new Point(130, y);
            // Text, combo and number boxes, and anything narrower than 100 px, are stretched to
            // the right margin: the width minus 130 px of left offset and 15 px of padding.
            if (control.Width < 100 || control is TextBox || control is ComboBox || control is NumericUpDown) control.Width = f.ClientSize.Width - 145;
            f.Controls.Add(control);
            f.ClientSize = new Size(f.ClientSize.Width, f.ClientSize.Height + System.Math.Max(30, control.Height + 8));
            return control;
        }

        public static ComboBox Combo(params string[] items)
        {
            ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cb.Items.AddRange(items);
            if (items.Length > 0) cb.SelectedIndex = 0;
            return cb;
        }

        public static NumericUpDown Number(decimal min, decimal max, decimal value, int decimals = 0)
        {
            // The value is clamped into min..max before it is assigned; with decimals the arrows
            // step by 0.1, otherwise by 1.
            return new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = decimals, Value = value < min ? min : value > max ? max : value, Increment = decimals > 0 ? 0.1m : 1 };
        }

        /// <summary>Adds the OK / Cancel buttons at the bottom and translates the dialog; returns the OK button.</summary>
        public static Button OkCancel(Form f)
        {
            // The buttons are right-aligned in the last band: each is 80 px wide, with an 8-px gap
            // between them and a 12-px right margin.
            int y = f.ClientSize.Height - 40;
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(f.ClientSize.Width - 180, y), Width = 80 };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(f.ClientSize.Width - 92, y), Width = 80 };
            f.Controls.Add(ok);
            f.Controls.Add(cancel);
            f.AcceptButton = ok;
            f.CancelButton = cancel;
            string err;
            MultiLanguage.LoadLanguage(f, MultiLanguage.DefaultLanguage, out err);
            return ok;
        }
    }
}
