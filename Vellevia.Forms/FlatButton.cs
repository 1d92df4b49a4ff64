/*
 * A borderless flat Button that can show a tooltip; setting TipText registers the text with the
 * button's own ToolTip instance.
 */
namespace Vellevia.Forms
{
    using System.Windows.Forms;
    using System.ComponentModel;
    public class FlatButton : Button
    {
        private ToolTip _toolTip = new ToolTip();
        private string _tipText;

        [Localizable(true),
            DefaultValue(""),
            Description("Tooltip Text")]
        public string TipText
        {
            get
            {
                return _tipText;
            }
            set
            {
                _tipText = value;
                // Calling SetToolTip on each set replaces the previous text, so the tooltip
                // follows the property.
                _toolTip.SetToolTip(this, _tipText);
            }
        }

        public FlatButton() : base()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
        }
    }

}
