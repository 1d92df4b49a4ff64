/*
 * Holds one drop-down entry: Text is both what ToString returns and what is shown, Tag carries an
 * arbitrary payload, and Enabled starts true from either constructor.
 */
namespace Vellevia.Forms.NewStyle
{
    /// <summary>下拉选项：Text 显示给用户。</summary>
    public class UiComboItem
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; }

        public UiComboItem() { Enabled = true; }

        public UiComboItem(string text, object tag)
        {
            Text = text; Tag = tag; Enabled = true;
        }

        public override string ToString() { return Text; }
    }
}
