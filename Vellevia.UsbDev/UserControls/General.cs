/*
 * A settings panel whose constructor builds the designer layout, with the Read and Write buttons
 * wired to the click handlers below.
 */
namespace Vellevia.UsbDev.UserControls
{
    using System;
    using System.Windows.Forms;

    public partial class General : UserControl
    {
        public General()
        {
            // This creates every child control, so it must run before any control field is used.
            InitializeComponent();
        }
        #region "Event"
        private void btnRead_Click(object sender, EventArgs e)
        {

        }

        private void btnWrite_Click(object sender, EventArgs e)
        {

        }
        #endregion

    }
}
