/*
 * Starts the desktop application. Main installs process-wide exception handlers, sets up Windows
 * Forms rendering, fills shared settings in ShareMemery and registers the .sef file association.
 * It then runs MainForm inside a named mutex, whose createdNew flag tells the form whether this is
 * the first running instance; only an owning instance releases the mutex after the message loop
 * ends. Depending on the package name, Main sets the default language and, for some packages,
 * starts a thread that looks up the machine's location by IP through a web API. Caught errors go
 * to GetExceptionMsg, which appends them to a daily error file beside the executable.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using Vellevia.Forms;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore;
using System.Runtime.InteropServices;
using System.Reflection;
using VelnoTix.Utils;
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;
using VelnoTix.Materials;
using Vellevia.UsbDev;

namespace VelnoTix
{
    /// <summary>
    /// 主程序入口
    /// </summary>
    static class Program
    {
        public static MainForm mainForm;
        [DllImport("user32.dll")]
        static extern bool SetProcessDPIAware();

        static Mutex mutex;
        static AppConfig _appConfig;

        public static AppConfig AppConfig => _appConfig;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The exception mode has to be set before any window or control is created, which
                // is why it comes first; CatchException routes UI-thread exceptions to
                // ThreadException instead of ending the process.
                System.Windows.Forms.Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                System.Windows.Forms.Application.ThreadException += Application_ThreadException;
                // ThreadException       // 处理以下异常: 1.UI 线程异常; 2.消息循环相关的异常; 3.窗体事件处理中的大部分异常
                //AppDomain.CurrentDomain.UnhandledException 处理范围:1. 未处理的线程异常: 2.控制台应用程序异常
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

                string fileToOpen = "";
                // Only the first argument is used as the file to open; extra arguments are
                // ignored, and with no arguments the path stays empty.
                if (args.Length > 0)
                    fileToOpen = args[0];

                // 设置visualStyles效果
                System.Windows.Forms.Application.EnableVisualStyles();
                // SetCompatibleTextRenderingDefault likewise has to come before the first window
                // is created.
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                ControlFontDisposer.EnableAutomaticCleanup();
                // These two helpers run before any form exists, so their effects are in place when
                // MainForm is built.
                MaterialAssets.EnsureExtracted();

                ShareMemery.Environment = string.Empty;

                //如果程序编译參数直接 define CCC 或 Test，则不需要从exe同目录下读取 app_config.xml
                if (!string.IsNullOrEmpty(ShareMemery.Environment)
                    && ShareMemery.Environment != ShareMemery.Environment_CCC
                    && ShareMemery.Environment != ShareMemery.Environment_Test)
                {
                    String programConfigPath = Application.StartupPath + "\\app_config.xml";
                    _appConfig = AppConfig.Load(programConfigPath);
                    if (!File.Exists(programConfigPath))
                    {
                        // When no config file exists yet, the loaded settings are written out so
                        // the file is there on the next start.
                        _appConfig.Save(programConfigPath);
                    }

                    ShareMemery.AppConfig = _appConfig;
                }
                // 去除.net framework窗体缩放功能
                if (System.Environment.OSVersion.Platform == PlatformID.Win32NT && System.Environment.OSVersion.Version.Major >= 6)
                    SetProcessDPIAware();

                ShareMemery.PackageName = ShareMemery.PackageName_VelleviaMEditor;

                // The version comes from the executing assembly, in four-part form such as
                // 1.2.3.4.
                ShareMemery.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                // Runs after PackageName is set, because the association's description and icon
                // depend on it.
                CheckFileTypeRegInfo();

                //同一时刻只能有一个实例运行
                string newMutexName = "MyUniqueMutexName";
                bool createdNew;
                // With initiallyOwned true, the instance that creates the mutex owns it from here
                // on; a later instance opens the existing one, gets createdNew false and does not
                // own it. The using block disposes the handle after the message loop.
                using (mutex = new Mutex(true, newMutexName, out createdNew))
                {
                    if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
                    {
                        MultiLanguage.DefaultLanguage = "Korean";

                        // The same comma-separated PID list is given to both USB control classes.
                        UsbCtrlFunc.PriavtePID = HidUsbCtrlFunc.PriavtePID = "PID_2082,PID_2060,PID_20AB,PID_2038,PID_20AA";
                    }
                    else if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                    {
                        MultiLanguage.DefaultLanguage = "Chinese";
                        // The lookup runs on its own thread so the web request does not hold up
                        // startup; the thread is not marked as background, so the process waits
                        // for it before exiting.
                        new Thread(GetLocation).Start();
                    }
                    else if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
                    {
                        MultiLanguage.DefaultLanguage = "Chinese";
                        new Thread(GetLocation).Start();
                    }
                    else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
                    {
                        MultiLanguage.DefaultLanguage = "English";
                    }

                    // createdNew is passed on so the form can tell whether another instance was
                    // already running.
                    mainForm = new MainForm(fileToOpen, createdNew);

                    Application.Run(mainForm);
                    // Only the owning thread may call ReleaseMutex, so a second instance, which
                    // never owned the mutex, skips this.
                    if ((mutex != null) && createdNew)
                    {
                        mutex.ReleaseMutex();
                    }
                }
            }
            catch (Exception ex)
            {
                GetExceptionMsg(ex, ex.ToString());
            }
        }

        private static void CheckFileTypeRegInfo()
        {
            try
            {
                string applicationPath = Application.ExecutablePath;
                // Example: for "C:\Dir\App.exe", index points at the last backslash, giving the
                // name "App.exe" and the directory "C:\Dir", which are joined again into execPath.
                int index = applicationPath.LastIndexOf("\\");
                var applicationIndieName = Application.ExecutablePath.Substring(index + 1);
                applicationPath = applicationPath.Substring(0, index);

                FileTypeInfo fileTypeInfo = null;
                var execPath = applicationPath + "\\" + applicationIndieName;
                var desc = "VelnoTix File";
                var icoPath = applicationPath + "\\sef.ico";
                if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                {
                    desc = "MelvaLor Editor File";
                    icoPath = applicationPath + "\\hlsef.ico";
                }

                // A non-empty environment with a loaded config replaces the description and icon
                // with the configured program name and icon file.
                if (!string.IsNullOrEmpty(ShareMemery.Environment) && ShareMemery.AppConfig != null)
                {
                    desc = _appConfig.ProgramName + " File";
                    icoPath = applicationPath + "\\" + _appConfig.IcoPath;
                }

                // A missing icon file is passed on as an empty path rather than as a path that
                // does not exist.
                if (!File.Exists(icoPath))
                {
                    icoPath = string.Empty;
                }

                fileTypeInfo = new FileTypeInfo(".sef", desc, icoPath, execPath);
                // Any failure while registering is swallowed, so startup continues without the
                // association.
                FileTypeRegister.RegisterFileType(fileTypeInfo);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the location only when the response parses and reports status 1 with info "OK";
        /// any other response leaves ShareMemery unchanged, and exceptions are logged through
        /// GetExceptionMsg.
        /// </summary>
        static void GetLocation()
        {
            try
            {
                string resultJson = WebApiUtils.HttpGet("https://restapi.amap.com/v3/ip?key=YOUR_AMAP_KEY");
                LocationResult ret = JsonConvert.DeserializeObject<LocationResult>(resultJson);
                if (ret != null && ret.status == 1 && ret.info == "OK")
                {
                    ShareMemery.Location = ret;
                    ShareMemery.PCUserAction.Province = ret.province;
                    ShareMemery.PCUserAction.City = ret.city;
                    ShareMemery.PCUserAction.Area = ret.district;
                    ShareMemery.PCUserAction.LocationX = ret.rectangle;
                    ShareMemery.PCUserAction.LocationY = ret.rectangle;
                }
            }
            catch (Exception ex)
            {
                GetExceptionMsg(ex, ex.ToString());
            }
        }

        /// <summary>
        /// 主线程异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            GetExceptionMsg(e.Exception, e.ToString());
        }
        /// <summary>
        /// 从这当作异常处理(非主线程)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; in that case the cast yields null.
            GetExceptionMsg(e.ExceptionObject as Exception, e.ToString());
        }

        /// <summary>
        /// 错误处理
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="backStr"></param>
        static void GetExceptionMsg(Exception ex, string backStr)
        {
            try
            {
                // Each call appends to a file named error_ plus the current date as yyyyMMdd in
                // the startup folder, so there is one file per day; a failure while writing is
                // swallowed, so the handler does not throw.
                File.AppendAllText(Application.StartupPath + "\\error_" + DateTime.Now.ToString("yyyyMMdd") + ".txt", ex.ToString());
                FaultRecord faultRecord = new FaultRecord
                {
                    UserId = Vellevia.LibCore.CloudModels.ShareMemery.ID,
                    Content = ex.StackTrace,
                    TerminalType = TerminalType.PC,
                    Type = ex == null ? FaultType.UI : FaultType.Code,
                };
            }
            catch (Exception)
            {
            }
        }
    }
}
