/*
 * Grid with one button per character of Symbols. A click appends that character to the current
 * document's text object if exactly one DrawText is selected. Otherwise the character is copied to
 * the clipboard.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Special characters: a click adds the character to the selected text object of the current label
    /// (or, with no single text selected, puts it on the clipboard).
    /// </summary>
    public class SymbolForm : Form
    {
        private const string Symbols = "①②③④⑤⑥⑦⑧⑨⑩→←↑↓↔√×÷±≤≥≠≈∞°℃‰§№※★☆●○◆◇■□▲△▼▽♂♀Ω$¥€£¢";

        public SymbolForm()
        {
            Text = "符号";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(6) };
            foreach (char c in Symbols)
            {
                Button b = new Button { Text = c.ToString(), Size = new Size(36, 36), Font = new Font(Font.FontFamily, 12f) };
                b.Click += (s, e) => Insert(((Button)s).Text);
                panel.Controls.Add(b);
            }
            // The 50 characters fill a 10 by 5 grid: each 36-px button takes 42 px with its
            // margins, plus the panel's 6-px padding on each side.
            ClientSize = new Size(10 * 42 + 12, 5 * 42 + 12);
            Controls.Add(panel);
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }

        private void Insert(string symbol)
        {
            DrawArea drawArea = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
            // Any other case goes to the clipboard: no open document, no selection, several
            // selected objects, or a non-text object.
            DrawText text = drawArea != null && drawArea.SelectionObjects.Count == 1 ? drawArea.SelectionObjects[0] as DrawText : null;
            if (text == null)
            {
                Clipboard.SetText(symbol);
                return;
            }
            // A null Text counts as empty, and the symbol is always added at the end rather than
            // at a caret.
            text.Text = (text.Text ?? "") + symbol;
            drawArea.Invalidate();
        }
    }
}
