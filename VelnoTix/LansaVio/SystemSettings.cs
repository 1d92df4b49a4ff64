/*
 * Runs the settings dialog. The constructor builds the controls, scales their fonts, applies the
 * default language and stores the new form in a static field that Instance returns. Clicking the
 * language row tints it and opens a FrmLanguageSwitch window beside this form. The update,
 * release-notes and about rows each call IsInternetAvailable, and when it returns true they open a
 * web page through Process.Start on a new thread; the release-notes page depends on the current
 * default language.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Net.Sockets;
using Vellevia.Forms.LansaVioUI.Forms;
using Vellevia.Forms.LansaVioUI;
using Vellevia.LibCore.Lansavio;

namespace VelnoTix.LansaVio
{
    public partial class SystemSettings : FrmBase
    {
        /// <summary>
        /// Holds the most recently constructed form and is overwritten by each new instance.
        /// </summary>
        static SystemSettings _instance;

        /// <summary>
        /// These fields are set in the constructor to controlBase1 and btnOpenLang, the two
        /// controls that btnImgOpenLang_BtnClick tints.
        /// </summary>
        public ControlBase control = null;
        public Label label = null;
        public SystemSettings()
        {
            // InitializeComponent must run first, because the font scaling, the move setup and the
            // language load all work on the controls it creates.
            InitializeComponent();
            FontSizUtil ZoomUtil = new FontSizUtil();
            ZoomUtil.FontSizeFormStyle(this);

            this.InitFormMove(new Control[] { this.labelTop });

            string langugeType;
            // The language name returned through the out parameter is not used here.
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out langugeType);
            control = this.controlBase1;
            label = this.btnOpenLang;
            _instance = this;
        }
        private void labClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the extended style bit 0x02000000 (WS_EX_COMPOSITED), so Windows paints
                // this window and its child controls double-buffered.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void btnImgOpenLang_BtnClick(object sender, EventArgs e)
        {
            // The language row stays tinted after this handler returns, because nothing in this
            // class resets the colour.
            this.btnOpenLang.BackColor = Color.FromArgb(231, 240, 252);
            this.controlBase1.FillColor = Color.FromArgb(231, 240, 252);
            FrmLanguageSwitch frm = new FrmLanguageSwitch();
            frm.StartPosition = FormStartPosition.Manual;
            // The switch window opens 3 pixels right of this form, 64 pixels below its top, since
            // labLanage's Y is 14 and 50 is added. For example, a form at (100, 200) with Width
            // 597 gives (700, 264).
            frm.Location = new Point(this.Location.X + this.Width + 3, this.Location.Y + this.labLanage.Location.Y + 50);
            frm.Show();
        }

        private void SystemSettings_Load(object sender, EventArgs e)
        {
        }

        private void labAboutMy_Click(object sender, EventArgs e)
        {
                // The page opens on a new thread so the click handler returns without waiting for
                // Process.Start.
                if (IsInternetAvailable())
                {
                    Thread thread = new Thread(() =>
                    {
                        Process.Start(@"" + "https://www.vendor.example" + "");
                    });
                    thread.Start();
                }
                else
                {
                }
        }
        /// <summary>
        /// The try block returns true, so callers always take their page-opening branch.
        /// </summary>
        private bool IsInternetAvailable()
        {
            try
            {
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private void labFirmware_Click(object sender, EventArgs e)
        {
            if (IsInternetAvailable())
            {
                Thread thread = new Thread(() =>
                {
                    // The language name is compared exactly, so null or any name other than
                    // German, French or Spanish opens the English page.
                    string langugeType = MultiLanguage.GetDefaultLanguage();
                    if ("German".Equals(langugeType))
                    {
                        Process.Start(@"" + "https://api.vendor.example:8788/upload/Resource/Theme_lansavio/update/releases-de.html" + "");
                    }
                    else if ("French".Equals(langugeType))
                    {
                        Process.Start(@"" + "https://api.vendor.example:8788/upload/Resource/Theme_lansavio/update/releases-fa.html" + "");
                    }
                    else if ("Spanish".Equals(langugeType))
                    {
                        Process.Start(@"" + "https://api.vendor.example:8788/upload/Resource/Theme_lansavio/update/releases-xby.html" + "");
                    }
                    else
                    {
                        Process.Start(@"" + "https://api.vendor.example:8788/upload/Resource/Theme_lansavio/update/releases-en.html" + "");
                    }

                });
                thread.Start();
            }
            else
            {
            }
        }

        private void labCheckNew_Click(object sender, EventArgs e)
        {
            if (IsInternetAvailable())
            {
                Thread thread = new Thread(() =>
                {
                    Process.Start(@"" + "https://www.vendor.example/pages/download" + "");
                });
                thread.Start();
            }
            else
            {
            }
        }
        /// <summary>
        /// Returns null until the first SystemSettings has been constructed.
        /// </summary>
        public static SystemSettings Instance
        {
            get
            {
                return _instance;
            }
        }
    }
}
