/*
 * Starts the application. It installs the crash-logging handlers, sets up visual styles, DPI
 * awareness and per-package defaults, and then runs MainForm inside a named mutex whose createdNew
 * flag tells MainForm whether this process created it. Startup also registers the .sef file type
 * for this executable and, for two package names, fetches an IP-based location on a background
 * thread. Unhandled exceptions from the UI thread or other threads, and failures caught in Main
 * itself, end in GetExceptionMsg, which appends them to a daily error file in the startup folder.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using VelnoTix.Utils;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;

namespace VelnoTix
{
    static class Program
    {
        // 添加定义进程DPI感知的方法
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        public static MainForm mainForm;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        /// <param name="args"></param>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Must come before any window is created; it routes UI-thread exceptions to
                // Application_ThreadException.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                string arg = "";

                // Only the first command-line argument is used; it reaches MainForm as a string,
                // which is empty when no argument was given.
                if (args.Length != 0) arg = args[0];

                Application.EnableVisualStyles();
                // Must run before the first window is created, which is why it precedes building
                // MainForm.
                Application.SetCompatibleTextRenderingDefault(false);

                Vellevia.LibCore.CloudModels.ShareMemery.Environment = "";
                // The config branch runs only for a non-empty environment other than the two named
                // ones. It loads app_config.xml next to the executable and, when that file was
                // absent, writes the loaded object out to create it.
                if (string.IsNullOrEmpty(Vellevia.LibCore.CloudModels.ShareMemery.Environment) == false &&
                    Vellevia.LibCore.CloudModels.ShareMemery.Environment != ShareMemery.Environment_CCC &&
                    Vellevia.LibCore.CloudModels.ShareMemery.Environment != ShareMemery.Environment_Test)
                {
                    String filePath = Application.StartupPath + "\\app_config.xml";
                    _appConfig = AppConfig.Load(filePath);
                    if (!File.Exists(filePath))
                    {
                        _appConfig.Save(filePath);
                    }
                    ShareMemery.AppConfig = _appConfig;
                }

                #region SetProcessDPIAware
                // SetProcessDPIAware exists from Windows major version 6 onward, so older systems
                // skip the call.
                if (Environment.OSVersion.Version.Major >= 6)
                    SetProcessDPIAware();
                #endregion SetProcessDPIAware

                ShareMemery.PackageName = ShareMemery.PackageName_VelleviaMEditor;
                ShareMemery.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                // Depends on PackageName being set just above, because CheckFileTypeRegInfo picks
                // the file description and icon by it.
                CheckFileTypeRegInfo();

                string appname = "MyUniqueMutexName";
                // createdNew is true only for the process that created the named mutex and
                // therefore owns it. A later instance still opens MainForm, but with false.
                using (mutex = new Mutex(true, appname, out bool createdNew))
                {
                    #region locaitonTest

                    if (ShareMemery.PackageName_HangulEditor == ShareMemery.PackageName)
                    {
                        MultiLanguage.DefaultLanguage = "Korean";
                        UsbCtrlFunc.PriavtePID = HidUsbCtrlFunc.PriavtePID = "PID_2082,PID_2060,PID_20AB,PID_2038,PID_20AA";
                    }
                    else if (ShareMemery.PackageName_ZalterioEditor == ShareMemery.PackageName)
                    {
                        MultiLanguage.DefaultLanguage = "Chinese";
                        // The thread is started and never joined, so the shared location may be
                        // filled only after MainForm is running, or not at all if the request
                        // fails.
                        Thread thread = new Thread(new ThreadStart(GetLocation));
                        thread.Start();
                    }
                    else if (ShareMemery.PackageName_VelnoTix == ShareMemery.PackageName)
                    {
                        MultiLanguage.DefaultLanguage = "Chinese";
                        Thread thread = new Thread(new ThreadStart(GetLocation));
                        thread.Start();
                    }
                    else if (ShareMemery.PackageName_VelleviaMEditor == ShareMemery.PackageName)
                    {
                        MultiLanguage.DefaultLanguage = "English";
                    }
                    #endregion localtionTest

                    mainForm = new MainForm(arg, createdNew);
                    Application.Run(mainForm);

                    // The release happens on the same thread that acquired the mutex, as Mutex
                    // requires. Only the owning instance releases it, and the using block then
                    // disposes it.
                    if (createdNew && mutex != null) { mutex.ReleaseMutex(); }
                }
            }
            catch (Exception e1)
            {
                GetExceptionMsg(e1, e1.ToString());
            }
        }

        /// <summary>
        /// 检查注册表双击打开程序是否为本EXE 不为则注册
        /// </summary>
        private static void CheckFileTypeRegInfo()
        {
            try
            {
                // Splits the executable path at the last backslash; for example, C:\App\V.exe
                // gives the directory C:\App and the name V.exe. fileName, rebuilt from both
                // parts, equals the original path.
                string exePath = Application.ExecutablePath;
                int exeIndex = exePath.LastIndexOf("\\");
                string exeName = Application.ExecutablePath.Substring(exeIndex + 1);
                exePath = exePath.Substring(0, exeIndex);
                FileTypeInfo fti = null;

                string fileName = exePath + "\\" + exeName;
                string fileDescription = "VelnoTix File";
                string icoName = exePath + "\\sef.ico";

                if (ShareMemery.PackageName_ZalterioEditor == ShareMemery.PackageName)
                {
                    fileDescription = "MelvaLor Editor File";
                    icoName = exePath + "\\hlsef.ico";
                }

                if (!String.IsNullOrEmpty(ShareMemery.Environment) && ShareMemery.AppConfig != null)
                {
                    fileDescription = _appConfig.ProgramName + " File";
                    icoName = exePath + "\\" + _appConfig.IcoPath;
                }

                // A missing icon file is passed as an empty string instead of a path to nothing.
                if (!File.Exists(icoName))
                {
                    icoName = string.Empty;
                }

                fti = new FileTypeInfo(".sef", fileDescription, icoName, fileName);
                // Any failure during registration is swallowed, so startup continues.
                FileTypeRegister.RegisterFileType(fti);
            }
            catch
            {
            }
        }

        private static void GetLocation()
        {
            try
            {
                // Queries an IP-based location service; the response text is parsed as
                // LocationResult.
                string str = WebApiUtils.HttpGet("https://restapi.amap.com/v3/ip?key=YOUR_AMAP_KEY");
                LocationResult r = JsonConvert.DeserializeObject<LocationResult>(str);
                if (r != null)
                {
                    // Only a response with status 1 and info OK is stored; anything else leaves
                    // the shared location untouched.
                    if (r.status == 1 && r.info == "OK")
                    {
                        Vellevia.LibCore.CloudModels.ShareMemery.Location = r;

                        Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.Province = r.province;
                        Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.City = r.city;
                        Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.Area = r.district;
                        Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.LocationX = r.rectangle;
                        Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.LocationY = r.rectangle;
                    }
                }
            }
            catch (Exception e1)
            {
                GetExceptionMsg(e1, e1.ToString());
            }
        }

        private static AppConfig _appConfig;
        /// <summary>
        /// Read-only view of the loaded config; it is null unless the environment branch in Main
        /// ran.
        /// </summary>
        public static AppConfig AppConfig => _appConfig;

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            GetExceptionMsg(e.Exception, e.ToString());
        }
        static private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is cast with as, so a thrown object that is not an Exception arrives
            // as null.
            GetExceptionMsg(e.ExceptionObject as Exception, e.ToString());
        }

        static private void GetExceptionMsg(Exception ex, string backStr)
        {
            try
            {
                // The file name is error_ followed by the current date in yyyyMMdd form. Each call
                // appends, so one day's errors collect in one file, and any failure while logging
                // is swallowed so the handler does not throw.
                File.AppendAllText(Application.StartupPath + "\\error_" + System.DateTime.Now.ToString("yyyyMMdd") + ".txt", ex.ToString());

                var fr = new FaultRecord()
                {
                    UserId = ShareMemery.ID,
                    Content = ex.StackTrace,
                    TerminalType = TerminalType.Editor,
                    Type = ex is null ? FaultType.ClientBack : FaultType.FS
                };
            }
            catch (Exception)
            {
            }
        }

        private static Mutex mutex;
    }
}
