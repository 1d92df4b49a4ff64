/*
 * Shows a tool window of buttons captioned with control-code names and raises
 * BarCodeControlCodeEvent with a clicked button's caption. On load, the button whose caption
 * equals Code receives focus.
 */
using System;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public delegate void BarCodeControlCodeHandler(string strBarCodeControlCode);
    public partial class BarCodeControlCodeForm : Form
    {
        public BarCodeControlCodeForm()
        {
            // Must run before the loop below, because the panel and its buttons only exist after
            // it.
            InitializeComponent();
            // The designer wires no button: each code button sends its caption, the close button closes.
            foreach (Control c in flowlayoutpanel_controlcode.Controls)
                if (c is Button b) b.Click += b == flpanel_btn_close ? (EventHandler)p128_btn_close_Click : ShowText;
        }

        public event BarCodeControlCodeHandler BarCodeControlCodeEvent;
        /// <summary>
        /// Compared with button captions on load; if it is null or matches none, no button is
        /// selected.
        /// </summary>
        public string Code { get; set; }

        private void BarCodeControlCodeForm_Load(object sender, EventArgs e)
        {
            foreach (Control control in flowlayoutpanel_controlcode.Controls)
            {
                if (control is System.Windows.Forms.Button)
                {
                    if (((Button)control).Text == Code)
                    {
                        ((Button)control).Select();
                        // Stops at the first match in panel order, so duplicate captions select
                        // only the earliest.
                        break;
                    }
                }
            }
        }

        public void ShowText(object o, System.EventArgs e)
        {
            // The form stays open after sending, so several codes can be sent in turn; with no
            // subscriber nothing happens.
            BarCodeControlCodeEvent?.Invoke(((Button)o).Text);
        }

        private void p128_btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
