/*
 * Main utility window that swaps one of two reusable setting pages into the right-hand panel and
 * shows the name of the first matching USB device. The device path found on load or refresh is
 * kept in a static field.
 */
using System;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.UsbDev.UserControls;

namespace Vellevia.UsbDev
{
    public partial class frmBPUtility : Form
    {
       /// <summary>
       /// Overwritten on each lookup, even when the type check then fails, so it can hold a path
       /// whose name was not shown.
       /// </summary>
       public static string strDevPath = "";

        public frmBPUtility()
        {
            InitializeComponent();
            ShowPage(pnlPrinterSet);
        }

        private void frmBPUtility_Load(object sender, EventArgs e)
        {
            ShowDeviceName();
        }


        private void btnPrinterSet_Click(object sender, EventArgs e)
        {
            ShowPage(pnlPrinterSet);
        }

        private void btnResource_Click(object sender, EventArgs e)
        {
            ShowPage(pnlResource);
        }


		private void btnRefresh_Click(object sender, EventArgs e)
		{
            ShowDeviceName();
		}

		#region func
       
		/// <summary>
		/// If no device is found or its type fails the check, the label keeps its previous text.
		/// </summary>
		private void ShowDeviceName()
		{
            strDevPath = OEMUsbCtrlFunc.GetFirstDevPath();

            if (string.IsNullOrEmpty(strDevPath))
                return;
            if (!UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(strDevPath)))
                return;

            lblDeviceName.Text = UsbCtrlFunc.GetDevName(strDevPath);
		}

		/// <summary>
		/// Clearing detaches the previous page without disposing it, so the same instances are
		/// shown again on later clicks.
		/// </summary>
		private void ShowPage(UserControl page)
		{
			pnlControl.Controls.Clear();
			page.Dock = DockStyle.Fill;
			pnlControl.Controls.Add(page);
		}
        #endregion
    }
}
