/*
 * Event data for BarCodeForm: a delegate type nested in that form, and an argument class that
 * carries one string, StrName, set at construction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public partial class BarCodeForm : Form
    {
        public delegate void BarCodeHandler(object sender, BarCodeEventArgs e);

    }
    public class BarCodeEventArgs : EventArgs
    {
        public string StrName;

        public BarCodeEventArgs(string strName)
        {
            StrName = strName;
        }
    }


}
