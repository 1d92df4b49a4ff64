/*
 * Starts the desktop editor and holds the delegate types that MainForm declares. Main installs
 * handlers for unhandled exceptions, turns on visual styles and DPI awareness, and fixes the
 * edition by setting ShareMemery.PackageName. It then records the assembly version, registers the
 * .sef file type and creates a named mutex. After that it runs a main window chosen by comparing
 * PackageName with each edition constant. Unhandled exceptions, from the UI thread, from other
 * threads or from Main itself, are appended to a daily error_yyyyMMdd.txt file in the start-up
 * folder.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using NLog;  // 创建日志记录器的目录空间

using WeifenLuo.WinFormsUI.Docking;

using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Tools;
using Vellevia.LibCore.Utils;

using Vellevia.UsbDev;
using Vellevia.Utils;

using VelnoTix.DevCtrl;
using VelnoTix.Properties;
using VelnoTix.Utils;
using VelnoTix.WorkControls;
using Vellevia.EventBus;
using Vellevia.Forms;
using AsNum.Aliexpress.Interface;

using Newtonsoft.Json;
using DocumentFormat.OpenXml.Office2010.Excel;
using ExcelDataReader;
using Aspose.Words;

using System.Device.Location;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// GetCurrentClassLogger names the logger after the enclosing class, so entries can be
        /// filtered as MainForm's. Because the field is static, one logger serves every instance.
        /// </summary>
        public static Logger _logger = LogManager.GetCurrentClassLogger(); // 创建日志记录器

        /// <summary>
        /// Static, so one value is shared by every form in the process. It starts as an empty
        /// string.
        /// </summary>
        public static string OldLanguage = "";

        #region 成员变量

        /// <summary>
        /// A parameterless void delegate, so any method with no arguments and no return value
        /// matches it.
        /// </summary>
        public delegate void WatcherUSBDEVICE();

        /// <summary>
        /// 固件升级UpdateFirmware的代理函数
        /// </summary>
        /// <param name="isUpdate">升级状态：true为成功，false为失败</param>
        /// <param name="errMsg">失败的情况下的错误描述</param>
        /// <returns></returns>
        public delegate void UpdateFirmware(bool isUpdate, string errMsg);

        /// <summary>
        /// 编辑区生成
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="model"></param>
        /// <param name="needRefresh"></param>
        public delegate void UpdateLabel(string kind, string model, bool needRefresh = true);

        #endregion // 成员变量
    }

    /// <summary>
    /// Entry point. It installs crash handlers, fixes the edition, registers the .sef file type,
    /// then runs either the LansaVio window or MainForm.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Assigned only just before Application.Run in the non-LansaVio branch. It stays null on
        /// the LansaVio path and until MainForm is constructed.
        /// </summary>
        public static MainForm mainForm = null;

        /// <summary>
        /// Kept in a static field so the Mutex object stays referenced for the whole run, until
        /// ReleaseMutex after the message loop ends.
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// Win32 call that marks the process as DPI aware, so Windows does not bitmap-stretch its
        /// windows. Main calls it only when the OS major version is 6 or higher, since earlier
        /// systems lack this export.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        private static extern bool SetProcessDPIAware();

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        /// 
        [STAThread]
        static void Main(string[] args)
        {
            // Everything in Main sits in this try, so an exception that escapes start-up or the
            // message loop is written to the daily error file instead of ending the process with
            // no record.
            try
            {
                // CatchException sends UI-thread exceptions to Application.ThreadException instead
                // of the default error dialog. WinForms requires this call before any control is
                // created, which is why it comes first.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += Application_ThreadException;
                // Covers exceptions thrown on threads other than the UI thread. The handler can
                // only log; the runtime still ends the process afterwards.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

                // When arguments are present, only the first one is kept and passed to the chosen
                // main window; any further arguments are ignored.
                string op = "";
                if (args.Length != 0)
                    op = args[0];

                // Both calls must come before the first window is created.
                // SetCompatibleTextRenderingDefault throws if a window already exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //解决远程移动窗口发虚的问题
                if (System.Environment.OSVersion.Version.Major >= 6)
                    SetProcessDPIAware();

                // Every package-name comparison below and in CheckFileTypeRegInfo reads this
                // value, so it must be set before them.
                ShareMemery.PackageName = ShareMemery.PackageName_HandylabelsEditor;

                ShareMemery.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                // Runs before any window opens, so the .sef association points at this executable
                // on every start.
                CheckFileTypeRegInfo();

                Boolean isRun;
                string mutexName = "MyUniqueMutexName";
                // initiallyOwned is true, so isRun comes back true only when this call created the
                // named mutex and took ownership, that is, when no other process already holds
                // that name. MainForm receives isRun.
                mutex = new Mutex(true, mutexName, out isRun);

                // LansaVio runs its own main window and sets the default language on both
                // MultiLanguage classes.
                if (ShareMemery.PackageName_LansaVioEditor.Equals(ShareMemery.PackageName))
                {
                    // The chained assignment gives both MultiLanguage classes the same default,
                    // English.
                    MultiLanguage.DefaultLanguage = Vellevia.LibCore.Lansavio.MultiLanguage.DefaultLanguage = "English";
                    // With an argument, the LansaVio window opens straight away with it.
                    if (!string.IsNullOrEmpty(op))
                    {
                        VelnoTix.LansaVio.QuavitixMainFrom k = new VelnoTix.LansaVio.QuavitixMainFrom(op);
                        Application.Run(k);
                    }
                    else
                    {
                        // The window is built before the dialog is shown, but its message loop
                        // starts only if the project dialog returns OK. Otherwise Main returns and
                        // the process ends.
                        VelnoTix.LansaVio.QuavitixMainFrom k = new VelnoTix.LansaVio.QuavitixMainFrom("");
                        VelnoTix.LansaVio.ProjectOperationFrm ppf = new VelnoTix.LansaVio.ProjectOperationFrm();
                        if (ppf.ShowDialog() == DialogResult.OK)
                        {
                            Application.Run(k);
                        }
                    }
                }
                else
                {
                    if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
                    {
                        MultiLanguage.DefaultLanguage = "Korean";
                        // The same comma-separated PID list is assigned to both UsbCtrlFunc and
                        // HidUsbCtrlFunc.
                        UsbCtrlFunc.PriavtePID = HidUsbCtrlFunc.PriavtePID = "PID_2082,PID_2060,PID_20AB,PID_2038,PID_20AA";
                    }
                    else if (ShareMemery.PackageName_HandylabelsEditor.Equals(ShareMemery.PackageName))
                    {
                        MultiLanguage.DefaultLanguage = "Chinese";
                        // The location lookup runs on its own thread so the HTTP call does not
                        // delay the window. A new Thread is a foreground thread by default, so it
                        // can keep the process alive until the request finishes.
                        new System.Threading.Thread(new ThreadStart(GetLocation)).Start();
                    }
                    else if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
                    {
                        MultiLanguage.DefaultLanguage = "Chinese";
                        new System.Threading.Thread(new ThreadStart(GetLocation)).Start();
                    }
                    else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
                    {
                        MultiLanguage.DefaultLanguage = "English";
                    }

                    // The first argument, or an empty string, is passed in along with whether this
                    // process got the mutex.
                    mainForm = new MainForm(op, isRun);
                    Application.Run(mainForm);
                    // Reached only after the main window closes and Application.Run returns.
                    mutex.ReleaseMutex();
                }
            }
            catch (Exception ex)
            {
                // Same daily file as GetExceptionMsg. ex.ToString() is appended with no separator
                // or timestamp between entries.
                File.AppendAllText(Application.StartupPath + @"\error_" + DateTime.Now.ToString("yyyyMMdd") + ".txt", ex.ToString());
            }
        }

        /// <summary>
        /// Re-registers .sef for this executable on every start. LansaVio and Handylabels replace
        /// the default description and icon. Any failure is swallowed so start-up continues.
        /// </summary>
        private static void CheckFileTypeRegInfo()
        {
            try
            {
                string iconFullPath = Application.ExecutablePath;
                // Splits the executable path at its last backslash. For example, C:\App\Editor.exe
                // gives the folder C:\App and the name Editor.exe; exe_path then rebuilds the full
                // path.
                int iexe = iconFullPath.LastIndexOf(@"\");
                string sexe = Application.ExecutablePath.Substring(iexe + 1);
                iconFullPath = iconFullPath.Substring(0, iexe);

                FileTypeInfo info = null;
                string exe_path = iconFullPath + @"\" + sexe;
                string file_desc = "Vellevia Editor File";
                // Defaults for the general edition: sef.ico next to the executable. The LansaVio
                // and Handylabels packages swap in their own description and icon file.
                string file_ico = iconFullPath + @"\sef.ico";
                if (ShareMemery.PackageName_LansaVioEditor.Equals(ShareMemery.PackageName))
                {
                    file_desc = "LansaVio Editor File";
                    file_ico = iconFullPath + @"\ktsef.ico";
                }
                else if (ShareMemery.PackageName_HandylabelsEditor.Equals(ShareMemery.PackageName))
                {
                    file_desc = "MelvaLor Editor File";
                    file_ico = iconFullPath + @"\hlsef.ico";
                } 
                // When the icon file is absent, an empty string is passed instead of a path to a
                // file that does not exist.
                if (!File.Exists(file_ico))
                {
                    file_ico =  string.Empty;
                }

                // Four-argument constructor, in the order extension, description, icon,
                // executable.
                info = new FileTypeInfo(".sef", file_desc, file_ico, exe_path);

                FileTypeRegister.RegisterFileType(info);
            }
            catch
            { }
        }

        /// <summary>
        /// 获取当前位置
        /// </summary>
        private static void GetLocation()
        {
            try
            {
                // The request is a plain GET. The body is expected to be JSON that maps onto
                // BAIDUResult.
                string url = "https://qifu-api.baidubce.com/ip/local/geo/v1/district?";

                var respondStr = WebApiUtils.HttpGetUri(url);

                BAIDUResult location = Newtonsoft.Json.JsonConvert.DeserializeObject<BAIDUResult>(respondStr);
                // Only a response whose code is "Success" is used. Any other value leaves
                // ShareMemery untouched.
                if (location != null && location.code.Equals("Success"))
                {
                    // Set before the nested result is built, so an exception while building it
                    // leaves this ip in place with no result.
                    ShareMemery.Location.ip = location.ip;

                    // The service's country and prov fields map to nation and province.
                    ShareMemery.Location.result = new ContentResult
                    {
                        ip = location.ip,
                        ad_info = new AddressResult
                        {
                            city = location.data.city,
                            district = location.data.district,
                            nation = location.data.country,
                            province = location.data.prov,
                            adcode = location.data.adcode,
                            zipcode = location.data.zipcode
                        },
                        location = new PointResult
                        {
                            lat = ValidationUtil.FloatParse(location.data.lat),
                            lng = ValidationUtil.FloatParse(location.data.lng)
                        }
                    };

                    // PCUserAction keeps the raw strings: LocationX holds the latitude and
                    // LocationY the longitude.
                    ShareMemery.PCUserAction.Province = location.data.prov;
                    ShareMemery.PCUserAction.City = location.data.city;
                    ShareMemery.PCUserAction.Area = location.data.district;
                    ShareMemery.PCUserAction.LocationX = location.data.lat;
                    ShareMemery.PCUserAction.LocationY = location.data.lng;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 异常处理代码逻辑
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Because the mode is CatchException, the application keeps running after this handler
            // returns.
            GetExceptionMsg(e.Exception, e.ToString());
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {

            // ExceptionObject is typed as object, so the as cast gives null when the thrown object
            // is not an Exception.
            GetExceptionMsg(e.ExceptionObject as Exception, e.ToString());
        }
        /// <summary>
        /// 异常信息
        /// </summary>
        /// <param name="backStr"></param>
        private static void GetExceptionMsg(Exception ex, string backStr)
        {
            try
            {
                // 向日志文件写入调试信息。
                File.AppendAllText(Application.StartupPath + @"\error_" + DateTime.Now.ToString("yyyyMMdd") + ".txt", ex.ToString());

                // Type is Crash for a non-null exception and Ohters otherwise. Content takes the
                // stack trace and UserId comes from ShareMemery.ID.
                FaultRecord fault_record = new FaultRecord()
                {
                    UserId = ShareMemery.ID,
                    Content = ex.StackTrace,
                    TerminalType = TerminalType.PC,
                    Type = ex == null ? FaultType.Ohters : FaultType.Crash
                };
            }
            catch (Exception)
            { }
        }
    }
}
