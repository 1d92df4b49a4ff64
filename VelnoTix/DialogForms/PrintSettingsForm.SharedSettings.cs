/*
 * Shares one print template id and one print settings object statically across every
 * PrintSettingsForm instance.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Vellevia.UsbDev;
using Vellevia.LibCore.Utils;

namespace VelnoTix.DialogForms
{
    public partial class PrintSettingsForm : Form
    {
        public static string PrintTemplateId { get; set; } = string.Empty;
        /// <summary>
        /// A public static field, so any code can replace it and every form sees the same object.
        /// </summary>
        public static PrintSettingsVO CurrentSettings = new PrintSettingsVO();

    }
}
