/*
 * Reads a settings block from a USB printer into numeric controls, lets the user edit it, and
 * writes it back, alongside buttons that run single device commands and print test or sample
 * pages. On load the form narrows control ranges, starts WMI watchers for USB plug and unplug, and
 * does a first refresh; each watcher event marshals a refresh back to the UI thread. Every device
 * action follows one pattern: check the path against the enumerated devices, open a handle into
 * the shared hdev field, send a vendor request, often poll status request 0x11 until the busy flag
 * clears, then close the handle and reset hdev. ReadDevice fills the shared dEV_INFO field and
 * InitDefault copies it to the controls. SetDEV_INFO copies the controls back into the same field,
 * which WriteDevice serializes and sends. Print buttons render bitmaps at a scale taken from a DPI
 * control and hand them to a separate print dialog.
 */
using SevenZip;
using System;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// Device settings form. All button handlers, including the status polling loops, run on the UI
    /// thread, so the window does not repaint while a device command is waiting.
    /// </summary>
    public class frmP100DeviceSet3 : Form
    {        
        /// <summary>
        /// 填充图片
        /// </summary>
        /// <param name="dpi"></param>
        /// <param name="pagelength"></param>
        /// <param name="printHeightpoint"></param>
        /// <returns></returns>
        private System.Collections.Generic.List<Image> GetTestBitmap(float dpi = 11.8f, int pagelength = 25, int printHeightpoint = 60) {
            // The caller checks for exactly five images, so the number of blocks below and the
            // five entries in PageTapLengths must change together.
            System.Collections.Generic.List<Image> images = new System.Collections.Generic.List<Image>();
            // Rounded to the nearest pixel. For example, 25 * 11.8 + 0.5 = 295.5, which truncates
            // to 295.
            int bmplength = (int)(pagelength * dpi + 0.5f);
            // The font size is half the bitmap height. For example, a height of 80 gives size 40.
            Font font = new Font(Vellevia.LibCore.Utils.CommonUtil.GetFontFamily(string.Empty), printHeightpoint * 0.5f, FontStyle.Bold);

            {
                // First image: plain bold text centred, no frame.
                string str = "欢迎";
                // Every image has the same size, bmplength by printHeightpoint pixels, for example
                // 295 by 56 for the tube test at dpi 11.8.
                Bitmap bitmap = new Bitmap(bmplength, printHeightpoint);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // A new Bitmap starts fully transparent, so each image is cleared to white
                    // before text is drawn.
                    g.Clear(Color.White);
                    SizeF size = this.MeasureString(font, str);
                    // Centres the measured text in the bitmap. The third and fourth images move
                    // the text right by the pen width to clear the frame.
                    g.DrawString(str, font, Brushes.Black, (bmplength - size.Width) / 2, (printHeightpoint - size.Height) / 2);
                }
                // The bitmaps are not disposed here. They go to the caller in the list, which
                // passes them to the print dialog.
                images.Add(bitmap);

                // The same variables are reused for each image; each block makes a fresh Bitmap
                // before drawing.
                str = "使用";
                bitmap = new Bitmap(bmplength, printHeightpoint);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    SizeF size = this.MeasureString(font, str);
                    g.DrawString(str, font, Brushes.Black, (bmplength - size.Width) / 2, (printHeightpoint - size.Height) / 2);
                }
                images.Add(bitmap);

                str = "DemoTag";
                bitmap = new Bitmap(bmplength, printHeightpoint);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // Pen width is 6 pixels. The stroke is centred on the rectangle edge, so with
                    // y = 6 the top line covers rows 3 to 9.
                    Pen p = new Pen(System.Drawing.Color.Black);
                    p.Width = 6;
                    g.Clear(Color.White);
                    SizeF size = this.MeasureString(font, str);
                    // Third image: text moves right by the pen width only, not down, and a frame
                    // is drawn around it.
                    g.DrawString(str, font, Brushes.Black, (bmplength - size.Width) / 2 + p.Width, (printHeightpoint - size.Height) / 2);

                    // gap rounds 2 * dpi to whole pixels. At dpi 10.0 it is 20, at 14.0 it is 28.
                    int gap = (int)(2 * dpi + 0.5);
                    // The frame is inset by a margin of 2 * dpi on each side plus the pen width.
                    // At dpi 11.8 the margin is 24, so x = 30 and the width is 295 - 48 - 12 =
                    // 235. The height is 80 - 12 = 68 for an 80-pixel bitmap.
                    g.DrawRectangle(p, gap + p.Width, p.Width, pagelength * dpi - 2 * gap - 2 * p.Width, printHeightpoint - 2 * p.Width);
                }
                images.Add(bitmap);

                str = "线号机";
                bitmap = new Bitmap(bmplength, printHeightpoint);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Pen p = new Pen(System.Drawing.Color.Black);
                    p.Width = 6;
                    g.Clear(Color.White);
                    SizeF size = this.MeasureString(font, str);
                    // Fourth image: unlike the third, the text also moves down by the pen width.
                    // The frame is the same.
                    g.DrawString(str, font, Brushes.Black, (bmplength - size.Width) / 2 + p.Width, (printHeightpoint - size.Height) / 2 + p.Width);

                    int gap = (int)(2 * dpi + 0.5);
                    g.DrawRectangle(p, gap + p.Width, p.Width, pagelength * dpi - 2 * gap - 2 * p.Width, printHeightpoint - 2 * p.Width);
                }
                images.Add(bitmap);

                str = "示例公司";
                // The fifth bitmap is created before the font is switched. The earlier bitmaps are
                // already drawn, so the new font affects only this one.
                bitmap = new Bitmap(bmplength, printHeightpoint);
                // Only the last image switches to an underlined font. The earlier four keep the
                // plain bold font.
                font = new Font(Vellevia.LibCore.Utils.CommonUtil.GetFontFamily(string.Empty), printHeightpoint * 0.5f, FontStyle.Bold | FontStyle.Underline);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    SizeF size = this.MeasureString(font, str);
                    g.DrawString(str, font, Brushes.Black, (bmplength - size.Width) / 2, (printHeightpoint - size.Height) / 2);
                }
                images.Add(bitmap);
            }
            // The list always holds five images. No path here returns null or fewer items.
            return images;
        }
        /// <summary>
        /// Single sample image. The font size is fixed at 32 whatever the height, and the text sits
        /// 8 pixels right of centre.
        /// </summary>
        private Image GetPrintBitmap(float dpi = 11.8f, int pagelength = 20, int printHeightpoint = 60) {
            // At dpi 11.8 and length 20 this is (int)(236.5) = 236 pixels wide.
            int bmplength = (int)(pagelength * dpi + 0.5f);
            Font font = new Font(Vellevia.LibCore.Utils.CommonUtil.GetFontFamily(string.Empty), 32, FontStyle.Bold);

            {
                string str = "HHHHH";
                Bitmap bitmap = new Bitmap(bmplength, printHeightpoint);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    // Uses the fixed 32-point font, so at a 56-pixel height the text is centred
                    // vertically in less room than at 96.
                    SizeF size = this.MeasureString(font, str);
                    g.DrawString(str, font, Brushes.Black, (bmplength - size.Width) / 2 + 8, (printHeightpoint - size.Height) / 2);

                    // Pen width 4 here against 6 in the test images, so the frame is thinner and
                    // inset less.
                    Pen p = new Pen(System.Drawing.Color.Black);
                    p.Width = 4;
                    // Same rounding as in GetTestBitmap: gap is 24 at dpi 11.8.
                    int gap = (int)(2 * dpi + 0.5);
                    // Pen width is 4 here. At dpi 11.8 and length 20 the bitmap is 236 wide, the
                    // frame x is 28, and the width is 236 - 48 - 8 = 180.
                    g.DrawRectangle(p, gap + p.Width, p.Width, pagelength * dpi - 2 * gap - 2 * p.Width, printHeightpoint - 2 * p.Width);
                }
                // The caller wraps this single bitmap in a one-item list for the print dialog.
                return bitmap;
            }
        }
        /// <summary>
        /// Measures with TextRenderer and no size limit, so the text never wraps. Any exception
        /// returns a square of 1.5 times the font size, for example 60 x 60 for size 40.
        /// </summary>
        private SizeF MeasureString(Font font, string measuredChar)
        {
            try
            {
                System.Drawing.StringFormat stringformat = (System.Drawing.StringFormat)StringFormat.GenericTypographic.Clone();
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
                // The Size result converts implicitly to SizeF, so width and height are whole
                // pixels. TextRenderer measures with GDI, while DrawString draws with GDI+, so the
                // centring is based on the GDI measurement.
                SizeF size = TextRenderer.MeasureText(measuredChar, font, new Size(), TextFormatFlags.NoClipping);
                return size;
            }
            catch
            {
                return new SizeF(font.Size * 1.5f, font.Size * 1.5f);
            }
        }

        /// <summary>
        /// Handle value that OpenByPath returns on failure. Every caller compares against it before
        /// using the handle.
        /// </summary>
        const int INVALID_HANDLE_VALUE = (-1);
        /// <summary>
        /// Read once in InitNumControl to set Enabled on four tube and hot-tube offset controls.
        /// </summary>
        const bool tubeEnabled = true;//是否显示管类参数
        /// <summary>
        /// Half-width of every print-offset range, applied around the *YinWeiDefault values.
        /// </summary>
        const int YinWeiRange = 48;
        /// <summary>
        /// Maximum for the four half-cut zero controls, which SetDEV_INFO casts to byte.
        /// </summary>
        const int MaxCutZero = 100;
        /// <summary>
        /// Maximum for the four full-cut zero controls, which SetDEV_INFO casts to ushort.
        /// </summary>
        const int MaxQCutZero = 200;
        /// <summary>
        /// Cut depth range is symmetric, -40..40, inside the sbyte range used by SetDEV_INFO.
        /// </summary>
        const int MaxCutDepth = 40;
        const int MinCutDepth = -40;
        /// <summary>
        /// DPI controls are limited to 1000..1400. Divided by 100 in the print handlers, this gives
        /// a rendering scale of 10.0 to 14.0 pixels per tape unit.
        /// </summary>
        const int MaxDPI = 1400;
        const int MinDPI = 1000;
        /// <summary>
        /// Only the maximum of numHostTime is narrowed. Its minimum stays as the designer set it.
        /// </summary>
        const int MaxHostTime = 2000;
        /// <summary>
        /// USB事件线程
        /// </summary>
        Thread usbEventThread;

        /// <summary>
        /// Created in Load. The USB watcher handlers pass it to BeginInvoke, so it must be set
        /// before InitUsbEvent starts them.
        /// </summary>
        public UpdateUI_DEVINFO updateUI_DEVINFO;

        /// <summary>
        /// Refreshes the title and settings from the first enumerated device. It runs on the UI
        /// thread, both from Load and through BeginInvoke from the USB watchers.
        /// </summary>
        public void UpdateUI_DEVINFOMethod()
        {
            // The flag skips a nested refresh while one is already running. Refreshes queued one
            // after another still each run.
            if (!InsertUsb)
            {
                // Set before any device work so a second refresh that arrives during this one
                // skips.
                InsertUsb = true;
                // The path is re-discovered on every refresh, so the form always follows the first
                // device found, not the path passed to the constructor.
                _strDevPath = HidUsbCtrlFunc.GetFirstDevPath();
                // An empty path means no matching device was enumerated.
                if (!string.IsNullOrEmpty(_strDevPath))
                {
                    // Title reads TITLE-VERNO-LINKUSB while a device is found.
                    this.Text = string.Format("{0}-{1}-{2}", TITLE, VERNO, LINKUSB);
                    // The read result is ignored. If the read fails the title still shows
                    // connected and the controls keep their last values.
                    ReadDevice();
                }
                else
                {
                    // With no device the title switches to the disconnected text. The controls
                    // keep whatever they showed before.
                    this.Text = this.Text = string.Format("{0}-{1}-{2}", TITLE, VERNO, UNLINKUSB);
                    // Runs on the UI thread, so the form stops responding for 100 ms when no
                    // device is found.
                    Thread.Sleep(100);
                }
                // ReadDevice catches its own exceptions, so a read failure does not skip this
                // reset.
                InsertUsb = false;
            }
        }

        /// <summary>
        /// VERNO and TITLE form the first two parts of the window title set in
        /// UpdateUI_DEVINFOMethod and the constructor.
        /// </summary>
        const string VERNO = "1.0";
        const string TITLE = "P5056调机";
        const string LINKUSB = "已连接";
        const string UNLINKUSB = "未连接";

        /// <summary>
        /// Current target device. UpdateUI_DEVINFOMethod and ReadDevice both replace it with the
        /// first enumerated path, and every device action checks it against DevicePaths before
        /// opening.
        /// </summary>
        string _strDevPath = "";
        /// <summary>
        /// Starts as the invalid handle so that the first ReadDevice has nothing to close.
        /// </summary>
        IntPtr hdev = (IntPtr)(INVALID_HANDLE_VALUE);

        /// <summary>
        /// Centres of the allowed offset ranges. The index order is the same as the lrYinWei and
        /// udYinWei arrays in DEV_INFO.
        /// </summary>
        readonly sbyte[] lrYinWeiDefault = { -4, 0, 0, -8 };
        /// <summary>
        /// Ten centres for the vertical offsets, in the same order as the udYinWei array that
        /// SetDEV_INFO builds.
        /// </summary>
        readonly sbyte[] udYinWeiDefault = { -8, -9, -10, -30, -18, -8, -37, -20, -2, -8 };

        /// <summary>
        /// The path given here is replaced by the first enumerated device when the form loads.
        /// </summary>
        public frmP100DeviceSet3(string strDevPath)
        {
            // Kept only until Load, where UpdateUI_DEVINFOMethod overwrites it.
            _strDevPath = strDevPath;
            // The designer sets wide default ranges here. InitNumControl narrows them later in
            // Load.
            InitializeComponent();
            // Replaces the designer title so the window shows disconnected until the first refresh
            // runs.
            this.Text = string.Format("{0}-{1}-{2}", TITLE, VERNO, UNLINKUSB);
        }
        /// <summary>
        /// Holds the block last read from the device. SetDEV_INFO edits it in place before a write.
        /// </summary>
        P100DeviceUtil.DEV_INFO dEV_INFO = new P100DeviceUtil.DEV_INFO();
        /// <summary>
        /// Both watchers are created in InitUsbEvent and stopped, disposed and set to null in
        /// StopUSBEventWatcher.
        /// </summary>
        ManagementEventWatcher insertWatcher = null;
        ManagementEventWatcher removeWatcher = null;
        /// <summary>
        /// Re-entry flag for UpdateUI_DEVINFOMethod. It is only read and written on the UI thread.
        /// </summary>
        bool InsertUsb = false;

        /// <summary>
        /// The delegate must exist before the watchers start, because their handlers BeginInvoke
        /// it. The ranges must be set before the first read clamps values against them.
        /// </summary>
        private void frmP100DeviceSet_Load(object sender, EventArgs e)
        {
            updateUI_DEVINFO = new UpdateUI_DEVINFO(UpdateUI_DEVINFOMethod);
            this.InitNumControl();
            this.InitUsbEvent();
            // The first refresh runs synchronously, so the controls hold device values before the
            // form is shown.
            UpdateUI_DEVINFOMethod();
        }
        /// <summary>
        /// 插拔事件
        /// </summary>
        private void InitUsbEvent()
        {
            // Watches every USB controller-device association, so plugging or unplugging any USB
            // device triggers a refresh, not only the printer. WMI polls every 3 s, so a refresh
            // can lag a plug event by that much.
            ManagementScope scope = new ManagementScope("root\\CIMV2");
            // Enables the privileges of the calling process for WMI calls made through this scope.
            scope.Options.EnablePrivileges = true;
            // Instance creation events for USB controller-device links, checked by WMI every 3
            // seconds.
            WqlEventQuery insertQuery = new WqlEventQuery("__InstanceCreationEvent", new TimeSpan(0, 0, 3), "TargetInstance isa 'Win32_USBControllerDevice'");
            insertWatcher = new ManagementEventWatcher(scope, insertQuery);
            WqlEventQuery removeQuery = new WqlEventQuery("__InstanceDeletionEvent", new TimeSpan(0, 0, 3), "TargetInstance isa 'Win32_USBControllerDevice'");
            removeWatcher = new ManagementEventWatcher(scope, removeQuery);
            // The thread only subscribes and starts both watchers, then ends. Events arrive on WMI
            // threads afterwards. If starting fails, both watchers are stopped and released.
            usbEventThread = new Thread(() =>
            {
                try
                {
                    // Handlers are attached before Start, so no event arrives without a handler.
                    insertWatcher.EventArrived += new EventArrivedEventHandler(InsertWatcher_EventArrived);
                    insertWatcher.Start();

                    removeWatcher.EventArrived += new EventArrivedEventHandler(RemoveWatcher_EventArrived);
                    removeWatcher.Start();
                }
                catch (Exception)
                {
                    // On failure both watchers are stopped, disposed and set to null, so no plug
                    // events reach the form afterwards.
                    this.StopUSBEventWatcher();
                }
            });
            // The thread is not a background thread, but its body ends as soon as both watchers
            // are started.
            usbEventThread.Start();
        }
        /// <summary>
        /// Runs on a WMI thread, so the UI update is marshalled with BeginInvoke. The watcher is
        /// restarted in finally even if BeginInvoke throws.
        /// </summary>
        private void RemoveWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                // Stopping the watcher while the refresh is queued avoids a second event from the
                // same unplug being handled in between.
                removeWatcher.Stop();
                // BeginInvoke queues the refresh on the UI thread and returns without waiting. It
                // throws if the form's window handle does not exist, and that exception is
                // swallowed.
                BeginInvoke(updateUI_DEVINFO);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Restarted in every case, so the watcher keeps running after a failed
                // BeginInvoke.
                removeWatcher.Start();
            }
        }

        /// <summary>
        /// Same pattern as RemoveWatcher_EventArrived, for device arrival events on insertWatcher.
        /// </summary>
        private void InsertWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                insertWatcher.Stop();
                BeginInvoke(updateUI_DEVINFO);
            }
            catch (Exception)
            {
            }
            finally
            {
                insertWatcher.Start();
            }
        }

        /// <summary>
        /// 停止USB事件
        /// </summary>
        public void StopUSBEventWatcher()
        {
            // Any exception from Stop, Dispose or Join is swallowed, so later steps are skipped
            // after the first failure.
            try
            {
                if (insertWatcher != null)
                {
                    // Each watcher is stopped before it is disposed.
                    insertWatcher.Stop();
                    insertWatcher.Dispose();
                    // Set to null so a second call skips this watcher.
                    insertWatcher = null;
                }
                if (removeWatcher != null)
                {
                    removeWatcher.Stop();
                    removeWatcher.Dispose();
                    removeWatcher = null;
                }
                // Waits only while the start-up thread is still running.
                if (usbEventThread != null && usbEventThread.IsAlive)
                {
                    usbEventThread.Join();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 等同于读取按键
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Clears any earlier message. ReadDevice sets none, so a failed read shows nothing.
            lblmsg.Text = string.Empty;
            ReadDevice();
        }
        private void btnWrite_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            // WriteDevice returns false on any failure, and then lblmsg stays empty.
            if (WriteDevice())
            {
                lblmsg.Text = "写入成功";
            }
        }
        private void btnDefault_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            // Shown with this form as owner, so it stays on top of the settings window.
            DialogResult r = MessageBox.Show(this, "确认恢复出厂设置?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (r != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // Stays false unless the reset completes and the status poll reports no file error.
            // Only then is the form re-read.
            bool ret = false;
            // Every device action requires the USB library enabled and the current path among its
            // enumerated devices. Otherwise the click does nothing and no message is shown.
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                // hdev is the shared field. Each action opens it here and closes it before
                // returning, so no handle stays open between clicks.
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != (IntPtr)(INVALID_HANDLE_VALUE))
                {
                    // Eight bytes are enough for both the reset request reply and the status reply
                    // parsed by Refresh.
                    byte[] result = new byte[8];
                    // Request 101 starts the factory reset. Its progress is then followed through
                    // the status request.
                    byte reqValue = 101;
                    // A positive return from VendorReq is taken as success. The last argument is
                    // the timeout in milliseconds.
                    if (HidUsbCtrlFunc.VendorReq(hdev, reqValue, 0, result, 500) > 0)//恢复出厂设置
                    {

                        // Parses status replies. The loop below reads its MSTA_REG flags after
                        // each Refresh.
                        P76_PRINTER_FLAG eP76_PRINTER_FLAG = new P76_PRINTER_FLAG();
                        // Polls the status request 0x11 every 50 ms, up to 200 times. That is
                        // about 10 s of sleeping, plus up to 500 ms per request timeout, all on
                        // the UI thread.
                        int count = 200;
                        while (count > 0)
                        {
                            --count;
                            Thread.Sleep(50);
                            // Cleared before each poll so that bytes from the previous reply are
                            // never parsed as the new status.
                            Array.Clear(result, 0, result.Length);
                            // A poll whose request fails is simply retried on the next pass and
                            // still uses one of the 200 tries.
                            if (HidUsbCtrlFunc.VendorReq(hdev, 0x11, 0, result, 500) > 0)
                            {
                                eP76_PRINTER_FLAG.Refresh(result);//printer status
                                // The loop ends as soon as a reply shows ComExeSta clear.
                                if (!eP76_PRINTER_FLAG.MSTA_REG.ComExeSta)
                                {
                                    break;
                                }
                            }
                        }
                        // Success needs the status poll to see ComExeSta clear before the 200
                        // tries run out, and FileBad must be clear as well. A clear status on the
                        // final poll still leaves count at 0 and is reported as failure. Only on
                        // success are the settings re-read into the form.
                        if (count > 0)
                        {
                            // FileBad is taken from the last status reply parsed.
                            if (!eP76_PRINTER_FLAG.MSTA_REG.FileBad)
                            {
                                ret = true;
                            }
                        }
                    }
                    // The handle is closed whether or not the reset request succeeded.
                    HidUsbCtrlFunc.CloseDev(hdev);
                    // Resetting hdev keeps ReadDevice from closing the same handle a second time.
                    hdev = (IntPtr)(INVALID_HANDLE_VALUE);
                }
            }
            if (ret)
            {
                // ReadDevice opens its own handle, which is why the handle above is closed first.
                this.ReadDevice();
            }
        }

        private void btnRibbonLeft_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            // Zeroed first so that a failed read shows 0 rather than the previous result.
            numRibbonLeft.Value = 0;
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != (IntPtr)(INVALID_HANDLE_VALUE))
                {
                    // Sixteen bytes. The values read below sit at offsets 8 to 14.
                    byte[] result = new byte[16];
                    // Request 30 starts the ribbon query. The values come from the status replies
                    // that follow.
                    byte reqValue = 30;
                    if (HidUsbCtrlFunc.VendorReq(hdev, reqValue, 0, result, 500) > 0)
                    {

                        P76_PRINTER_FLAG eP76_PRINTER_FLAG = new P76_PRINTER_FLAG();
                        // Only 20 polls here, about 1 s of sleeping, against 200 for the reset and
                        // clear commands.
                        int count = 20;
                        while (count > 0)
                        {
                            --count;
                            Thread.Sleep(50);
                            Array.Clear(result, 0, result.Length);
                            if (HidUsbCtrlFunc.VendorReq(hdev, 0x11, 0, result, 500) > 0)
                            {
                                eP76_PRINTER_FLAG.Refresh(result);//printer status
                                if (!eP76_PRINTER_FLAG.MSTA_REG.ComExeSta)
                                {
                                    break;
                                }
                            }
                        }
                        // Values come from the last status reply, not from the reply to request
                        // 30, because every poll clears and overwrites result. Success needs the
                        // loop to break with count still above zero. A break on the final poll
                        // leaves count at 0 and is treated as no answer.
                        if (count > 0)
                        {
                            // Each value is a whole-part byte plus a hundredths byte. For example,
                            // bytes 8 = 12 and 9 = 34 give 12.34.
                            int ipos = 8;
                            //1Wh分数仓
                            float f = result[0 + ipos] + result[1 + ipos] / 100f;
                            // The control is disabled and read-only, so it only displays the
                            // value.
                            numRibbonLeft.Value = (decimal)f;
                            //2Wh分数仓
                            f = result[2 + ipos] + result[3 + ipos] / 100f;
                            // Second value from bytes 10 and 11, for example 3 and 5 give 3.05.
                            numRibbon1.Value = (decimal)f;
                            //3Wh分数仓
                            f = result[4 + ipos] * 256 + result[5 + ipos] + result[6 + ipos] / 100f;
                            // Third value has a 16-bit whole part, high byte first. For example,
                            // bytes 12 = 1, 13 = 44, 14 = 50 give 256 + 44 + 0.50 = 300.50.
                            numRibbon2.Value = (decimal)f;
                        }
                    }
                    // Closed whether or not request 30 or the polls succeeded.
                    HidUsbCtrlFunc.CloseDev(hdev);
                    hdev = (IntPtr)(INVALID_HANDLE_VALUE);
                }
            }
        }

        /// <summary>
        /// Same flow as btnRibbonLeft_Click, with request 28 and the three label controls.
        /// </summary>
        private void btnLabelLeft_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            // Only the first of the three label controls is zeroed. numLabel1 and numLabel2 keep
            // their earlier values if the read fails.
            numLabelLeft.Value = 0;
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != (IntPtr)(INVALID_HANDLE_VALUE))
                {
                    byte[] result = new byte[16];
                    // Request 28 starts the label query.
                    byte reqValue = 28;
                    if (HidUsbCtrlFunc.VendorReq(hdev, reqValue, 0, result, 500) > 0)
                    {

                        P76_PRINTER_FLAG eP76_PRINTER_FLAG = new P76_PRINTER_FLAG();
                        int count = 20;
                        while (count > 0)
                        {
                            --count;
                            Thread.Sleep(50);
                            Array.Clear(result, 0, result.Length);
                            if (HidUsbCtrlFunc.VendorReq(hdev, 0x11, 0, result, 500) > 0)
                            {
                                eP76_PRINTER_FLAG.Refresh(result);//printer status
                                if (!eP76_PRINTER_FLAG.MSTA_REG.ComExeSta)
                                {
                                    break;
                                }
                            }
                        }
                        if (count > 0)
                        {
                            // Values are decoded the same way as in btnRibbonLeft_Click.
                            int ipos = 8;
                            //1Wh分数仓
                            float f = result[0 + ipos] + result[1 + ipos] / 100f;
                            numLabelLeft.Value = (decimal)f;
                            //2Wh分数仓
                            f = result[2 + ipos] + result[3 + ipos] / 100f;
                            numLabel1.Value = (decimal)f;
                            //3Wh分数仓
                            f = result[4 + ipos] * 256 + result[5 + ipos] + result[6 + ipos] / 100f;
                            // Third label value, with a 16-bit whole part as in
                            // btnRibbonLeft_Click.
                            numLabel2.Value = (decimal)f;
                        }
                    }
                    HidUsbCtrlFunc.CloseDev(hdev);
                    hdev = (IntPtr)(INVALID_HANDLE_VALUE);
                }
            }
        }

        /// <summary>
        /// Reads ten usage counters (request 26) directly from the request's reply, without status
        /// polling.
        /// </summary>
        private void btnDeviceLeft_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                // True only when request 26 returned data and the counters were decoded.
                bool ret = false;
                // Built inside the handle block but shown only after the handle is closed.
                frmDeviceLeft fm = null;
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != (IntPtr)(INVALID_HANDLE_VALUE))
                {
                    // 52 bytes: the reply header up to byte 7, then ten 4-byte counters.
                    byte[] result = new byte[52];
                    int ipos = 8;
                    // Request 26 returns the counters directly in its reply.
                    byte reqValue = 26;
                    if (HidUsbCtrlFunc.VendorReq(hdev, reqValue, 0, result, 500) > 0)
                    {
                        // Each counter is a little-endian 32-bit value starting at byte 8. For
                        // example, bytes 8..11 = 0x10, 0x27, 0, 0 give 10000. A top byte of 0x80
                        // or more gives a negative int. The ten counters use bytes 8..47 of the
                        // 52-byte buffer.
                        int lbar1 = (int)(result[ipos] & 0xFF) |
                               ((int)(result[1 + ipos] & 0xFF) << 8) |
                               ((int)(result[2 + ipos] & 0xFF) << 16) |
                               ((int)(result[3 + ipos] & 0xFF) << 24);

                        // Second counter, bytes 12 to 15.
                        int lbar2 = (int)(result[4 + ipos] & 0xFF) |
                               ((int)(result[5 + ipos] & 0xFF) << 8) |
                               ((int)(result[6 + ipos] & 0xFF) << 16) |
                               ((int)(result[7 + ipos] & 0xFF) << 24);

                        // Third counter, bytes 16 to 19.
                        int lbar3 = (int)(result[8 + ipos] & 0xFF) |
                               ((int)(result[9 + ipos] & 0xFF) << 8) |
                               ((int)(result[10 + ipos] & 0xFF) << 16) |
                               ((int)(result[11 + ipos] & 0xFF) << 24);

                        // Fourth counter, bytes 20 to 23.
                        int lbar4 = (int)(result[12 + ipos] & 0xFF) |
                            ((int)(result[13 + ipos] & 0xFF) << 8) |
                            ((int)(result[14 + ipos] & 0xFF) << 16) |
                            ((int)(result[15 + ipos] & 0xFF) << 24);

                        // The three tube counters use bytes 24 to 35.
                        int tube1 = (int)(result[16 + ipos] & 0xFF) |
                               ((int)(result[17 + ipos] & 0xFF) << 8) |
                               ((int)(result[18 + ipos] & 0xFF) << 16) |
                               ((int)(result[19 + ipos] & 0xFF) << 24);

                        int tube2 = (int)(result[20 + ipos] & 0xFF) |
                               ((int)(result[21 + ipos] & 0xFF) << 8) |
                               ((int)(result[22 + ipos] & 0xFF) << 16) |
                               ((int)(result[23 + ipos] & 0xFF) << 24);

                        int tube3 = (int)(result[24 + ipos] & 0xFF) |
                               ((int)(result[25 + ipos] & 0xFF) << 8) |
                               ((int)(result[26 + ipos] & 0xFF) << 16) |
                               ((int)(result[27 + ipos] & 0xFF) << 24);

                        // The last three counters use bytes 36 to 47.
                        int stube1 = (int)(result[28 + ipos] & 0xFF) |
                               ((int)(result[29 + ipos] & 0xFF) << 8) |
                               ((int)(result[30 + ipos] & 0xFF) << 16) |
                               ((int)(result[31 + ipos] & 0xFF) << 24);

                        int stube2 = (int)(result[32 + ipos] & 0xFF) |
                               ((int)(result[33 + ipos] & 0xFF) << 8) |
                               ((int)(result[34 + ipos] & 0xFF) << 16) |
                               ((int)(result[35 + ipos] & 0xFF) << 24);

                        int stube3 = (int)(result[36 + ipos] & 0xFF) |
                               ((int)(result[37 + ipos] & 0xFF) << 8) |
                               ((int)(result[38 + ipos] & 0xFF) << 16) |
                               ((int)(result[39 + ipos] & 0xFF) << 24);

                        // Argument order must match the frmDeviceLeft constructor: four lbar
                        // values, three tube values, three stube values.
                        fm = new frmDeviceLeft(lbar1, lbar2, lbar3, lbar4, tube1, tube2, tube3, stube1, stube2, stube3);
                        ret = true;
                    }
                    // Closed here, before the dialog, on both the success and the failed-request
                    // paths.
                    HidUsbCtrlFunc.CloseDev(hdev);
                    hdev = (IntPtr)(INVALID_HANDLE_VALUE);
                }
                // The dialog opens only after the handle is closed, so the device is not held
                // while the modal window is up.
                if (ret && fm != null)
                {
                    fm.ShowDialog();
                }
            }
        }

        private void btnClearDeviceLeft_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            // The entered text is compared below. Cancel or any other dialog result does nothing.
            frmInputPassword fm = new frmInputPassword();
            if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Input is upper-cased before comparing, so letter case does not matter. A wrong
                // entry silently does nothing.
                if (fm.Message.ToUpperInvariant().Equals("1B1F4"))
                {
                    // The path check happens only after a correct entry, so a wrong entry never
                    // touches the device.
                    if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
                    {
                        hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                        if (hdev != (IntPtr)(INVALID_HANDLE_VALUE))
                        {
                            byte[] result = new byte[8];
                            // Request 27 clears the counters. Its progress is followed through the
                            // status request.
                            byte reqValue = 27;
                            // count starts at 200 outside the request check. If the clear request
                            // itself fails, count stays 200 and the settings are still re-read.
                            int count = 200;
                            if (HidUsbCtrlFunc.VendorReq(hdev, reqValue, 0, result, 500) > 0)
                            {
                                P76_PRINTER_FLAG eP76_PRINTER_FLAG = new P76_PRINTER_FLAG();
                                while (count > 0)
                                {
                                    --count;
                                    Thread.Sleep(50);
                                    Array.Clear(result, 0, result.Length);
                                    if (HidUsbCtrlFunc.VendorReq(hdev, 0x11, 0, result, 500) > 0)
                                    {
                                        eP76_PRINTER_FLAG.Refresh(result);//printer status
                                        if (!eP76_PRINTER_FLAG.MSTA_REG.ComExeSta)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            // The handle is closed before ReadDevice, which opens its own.
                            HidUsbCtrlFunc.CloseDev(hdev);
                            hdev = (IntPtr)(INVALID_HANDLE_VALUE);
                            if (count > 0)
                            {
                                // Re-reads the settings so dEV_INFO.FreePrtFunEn reflects the
                                // device after the clear.
                                ReadDevice();
                                // The message appears only when the re-read shows FreePrtFunEn
                                // set. Otherwise lblmsg stays empty.
                                if (dEV_INFO.FreePrtFunEn != 0)
                                {
                                    lblmsg.Text = "清除成功，开启豁免打印功能。";
                                }
                            }
                        }
                    }
                }
            }
        }

        private void btnLabelOptCheck_Click(object sender, EventArgs e)
        {
            // Message cleared first, so after a failed command the label stays empty.
            lblmsg.Text = "";
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != (IntPtr)(INVALID_HANDLE_VALUE))
                {
                    // Sixteen bytes for both the request reply and the status replies.
                    byte[] result = new byte[16];
                    // Request 102 starts the label sensor check.
                    byte reqValue = 102;
                    {
                        if (HidUsbCtrlFunc.VendorReq(hdev, reqValue, 0, result, 500) > 0)
                        {

                            P76_PRINTER_FLAG eP76_PRINTER_FLAG = new P76_PRINTER_FLAG();
                            // Up to 200 polls, about 10 s of sleeping, like the reset command.
                            int count = 200;
                            while (count > 0)
                            {
                                --count;
                                Thread.Sleep(50);
                                Array.Clear(result, 0, result.Length);
                                if (HidUsbCtrlFunc.VendorReq(hdev, 0x11, 0, result, 500) > 0)
                                {
                                    eP76_PRINTER_FLAG.Refresh(result);//printer status
                                    if (!eP76_PRINTER_FLAG.MSTA_REG.ComExeSta)
                                    {
                                        break;
                                    }
                                }
                            }
                            // When all polls run out, no message is shown.
                            if (count > 0)
                            {
                                // After command 102 finishes, LabEnd in the status reply selects
                                // the sensor-failure message. A clear LabEnd selects the
                                // sensor-normal message.
                                if (eP76_PRINTER_FLAG.FSTA_REG.LabEnd)
                                {
                                    lblmsg.Text = "光电失效";
                                }
                                else
                                {
                                    lblmsg.Text = "光电正常";
                                }
                            }
                        }
                    }
                    // Closed on every path, whether or not request 102 succeeded.
                    HidUsbCtrlFunc.CloseDev(hdev);
                    hdev = (IntPtr)(INVALID_HANDLE_VALUE);
                }
            }
        }

        private void btnCalDPI_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            // Only updates the control. Nothing reaches the device until Write.
            frmCalDPI fm = new frmCalDPI((int)numDPI.Value);
            if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The returned DPI must lie within the range set in InitNumControl, because
                // NumericUpDown.Value rejects values outside Minimum..Maximum.
                numDPI.Value = fm.GetDPI();
            }
        }
        private void btnCalTubeDPI_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            // Same as btnCalDPI_Click, for the tube DPI control.
            frmCalDPI fm = new frmCalDPI((int)numTubeDPI.Value);
            if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                numTubeDPI.Value = fm.GetDPI();
            }
        }

        /// <summary>
        /// Same flow for the hidden hot-tube DPI control. It does not clear lblmsg.
        /// </summary>
        private void btnCalHotTubeDPI_Click(object sender, EventArgs e)
        {
            frmCalDPI fm = new frmCalDPI((int)numHotTubeDPI.Value);
            if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                numHotTubeDPI.Value = fm.GetDPI();
            }
        }

        /// <summary>
        /// Same flow for the hidden marker-bar DPI control. It does not clear lblmsg.
        /// </summary>
        private void btnCalMarkerBarDPI_Click(object sender, EventArgs e)
        {
            frmCalDPI fm = new frmCalDPI((int)numMarkerBarDPI.Value);
            if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                numMarkerBarDPI.Value = fm.GetDPI();
            }
        }

        private void btnLabelPrintTest_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                // One tape length per image. The count check below keeps the five lengths paired
                // with the five bitmaps.
                var PageTapLengths = new System.Collections.Generic.List<float>() { 25, 25, 25, 25, 25, };
                // The device DPI value divided by 100 is the rendering scale. For example, 1180
                // gives 11.8, so a 25-long page is 295 pixels wide.
                float dpi = (float)((float)numDPI.Value / (float)100);
                // The print height in pixels is 80 for the 9 mm label test, 56 for the tube, and
                // 96 for the 12 mm label.
                System.Collections.Generic.List<Image> images = GetTestBitmap(dpi: dpi, pagelength: 25, printHeightpoint: 80);
                // With GetTestBitmap as written this check always passes, since it returns five
                // images.
                if (images == null || images.Count != 5) return;
                // TapeLength and TapeWidth in ModelJson repeat the pagelength and the PaperModel
                // TapeWidth. In the shown code they are kept equal.
                var pageModel = new Vellevia.LibCore.DrawObjects.PageBackgrounds.PageModelData()
                {
                    ID = "11002",
                    Name = "9mm",
                    ImageKey = "普通标签.png",
                    ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                    ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                    ModelJson = "{\"PaperType\":0,\"TapeLength\":25,\"TapeWidth\":9,\"Padding\":{\"Top\":1,\"Bottom\":1,\"Left\":2,\"Right\":2}}",
                    TemplateFilePath = ""
                };
                // The print dialog gets the same path that passed the check above.
                Vellevia.LibCore.Printer.frmLibUsbPrintCrt printCrt = new Vellevia.LibCore.Printer.frmLibUsbPrintCrt(_strDevPath);
                // Test pages print one copy with line cut. The sample buttons use numCopy with
                // half cut instead.
                printCrt.CurrentSetting = new Vellevia.LibCore.VO.PrintSettingsVO()
                {
                    Copy = 1,
                    CutType = Vellevia.LibCore.Printer.CutType.Line,
                    Deepness = (int)numDeepness.Value,
                    DevPath = _strDevPath,
                    DevType = UsbCtrlFunc.GetDevType(_strDevPath),
                    Dpi = dpi,
                    MaxDotValue = 144,
                    HOffset = 0,
                    VOffset = 0,
                    PageModel = pageModel,
                    PaperModel = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel
                    {
                        TapeWidth = 9,
                        PaperType = Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.PET
                    }
                };
                // The dialog prints the images in list order, each paired with the same index in
                // PageTapLengths.
                printCrt.Images = images;
                // Five lengths of 25, one per image, matching the pagelength used to render them.
                printCrt.PageTapLengths = PageTapLengths;
                // AutoClose lets ShowDialog return once printing ends, without the user closing
                // the window.
                printCrt.AutoClose = true;
                // Blocks until the print dialog closes, which AutoClose requests. The error text
                // is read only afterwards.
                printCrt.ShowDialog(this);
                // An empty or null error means the print finished without a reported error.
                // Nothing is shown then.
                string error = printCrt.GetErrorMsg;
                if (!string.IsNullOrEmpty(error))
                {
                    lblmsg.Text = error;
                }
            }
        }

        private void btnTubePrintTest_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                // Same five 25-unit pages as the label test.
                var PageTapLengths = new System.Collections.Generic.List<float>() { 25, 25, 25, 25, 25, };
                // Uses the tube DPI control, not the label DPI, for the rendering scale.
                float dpi = (float)((float)numTubeDPI.Value / (float)100);
                // Tube test images are 56 pixels high, so the text font size is 28.
                System.Collections.Generic.List<Image> images = GetTestBitmap(dpi: dpi, pagelength: 25, printHeightpoint: 56);
                if (images == null || images.Count != 5) return;
                // Tube page model, paper type 6 and width 7 in its JSON, matching the HeatTube
                // paper model below.
                var pageModel = new Vellevia.LibCore.DrawObjects.PageBackgrounds.PageModelData()
                {
                    ID = "11004-2",
                    Name = "Φ2.5",
                    ImageKey = "套管.png",
                    ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                    ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                    ModelJson = "{\"PaperType\":6,\"TapeLength\":25,\"TapeWidth\":7,\"Padding\":{\"Top\":1,\"Bottom\":1,\"Left\":2,\"Right\":2}}",
                    TemplateFilePath = ""
                };
                Vellevia.LibCore.Printer.frmLibUsbPrintCrt printCrt = new Vellevia.LibCore.Printer.frmLibUsbPrintCrt(_strDevPath);
                // Same settings as the label test except paper type and tape width.
                printCrt.CurrentSetting = new Vellevia.LibCore.VO.PrintSettingsVO()
                {
                    Copy = 1,
                    CutType = Vellevia.LibCore.Printer.CutType.Line,
                    Deepness = (int)numDeepness.Value,
                    DevPath = _strDevPath,
                    DevType = UsbCtrlFunc.GetDevType(_strDevPath),
                    Dpi = dpi,
                    MaxDotValue = 144,
                    HOffset = 0,
                    VOffset = 0,
                    PageModel = pageModel,
                    PaperModel = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel
                    {
                        TapeWidth = 7,
                        PaperType = Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.HeatTube
                    }
                };
                printCrt.Images = images;
                printCrt.PageTapLengths = PageTapLengths;
                printCrt.AutoClose = true;
                // Blocks until the dialog closes, as in the label test.
                printCrt.ShowDialog(this);
                string error = printCrt.GetErrorMsg;
                if (!string.IsNullOrEmpty(error))
                {
                    lblmsg.Text = error;
                }
            }
        }

        private void btn9mmLabelPrint_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                // One page of length 20, matching the pagelength passed to GetPrintBitmap.
                var PageTapLengths = new System.Collections.Generic.List<float>() { 20, };
                // Uses the label DPI control for the scale, as the label test does.
                float dpi = (float)((float)numDPI.Value / (float)100);
                // 80 pixels high, the same height as the 9 mm label test.
                Image image = GetPrintBitmap(dpi: dpi, pagelength: 20, printHeightpoint: 80);
                // GetPrintBitmap as written always returns an image.
                if (image == null) return;
                // Same page model as the label test, but TapeLength 20 in its JSON to match this
                // page.
                var pageModel = new Vellevia.LibCore.DrawObjects.PageBackgrounds.PageModelData()
                {
                    ID = "11002",
                    Name = "9mm",
                    ImageKey = "普通标签.png",
                    ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                    ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                    ModelJson = "{\"PaperType\":0,\"TapeLength\":20,\"TapeWidth\":9,\"Padding\":{\"Top\":1,\"Bottom\":1,\"Left\":2,\"Right\":2}}",
                    TemplateFilePath = ""
                };
                Vellevia.LibCore.Printer.frmLibUsbPrintCrt printCrt = new Vellevia.LibCore.Printer.frmLibUsbPrintCrt(_strDevPath);
                // Copy comes from numCopy, which the designer limits to 6..10.
                printCrt.CurrentSetting = new Vellevia.LibCore.VO.PrintSettingsVO()
                {
                    Copy = (int)numCopy.Value,
                    CutType = Vellevia.LibCore.Printer.CutType.Half,
                    Deepness = (int)numDeepness.Value,
                    DevPath = _strDevPath,
                    DevType = UsbCtrlFunc.GetDevType(_strDevPath),
                    Dpi = dpi,
                    MaxDotValue = 144,
                    HOffset = 0,
                    VOffset = 0,
                    PageModel = pageModel,
                    PaperModel = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel
                    {
                        TapeWidth = 9,
                        PaperType = Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.PET
                    }
                };
                // A single image list pairs with the single entry in PageTapLengths.
                printCrt.Images = new System.Collections.Generic.List<Image>() { image };
                printCrt.PageTapLengths = PageTapLengths;
                printCrt.AutoClose = true;
                printCrt.ShowDialog(this);
                string error = printCrt.GetErrorMsg;
                if (!string.IsNullOrEmpty(error))
                {
                    lblmsg.Text = error;
                }
            }
        }

        private void btn12mmLabelPrint_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                // One page of length 20, as in the 9 mm sample.
                var PageTapLengths = new System.Collections.Generic.List<float>() { 20, };
                float dpi = (float)((float)numDPI.Value / (float)100);
                // 96 pixels high for the 12 mm tape, against 80 for 9 mm.
                Image image = GetPrintBitmap(dpi: dpi, pagelength: 20, printHeightpoint: 96);
                if (image == null) return;
                // The 12 mm model uses top and bottom padding 2, where the 9 mm model uses 1.
                var pageModel = new Vellevia.LibCore.DrawObjects.PageBackgrounds.PageModelData()
                {
                    ID = "11003",
                    Name = "12mm",
                    ImageKey = "普通标签.png",
                    ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                    ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                    ModelJson = "{\"PaperType\":0,\"TapeLength\":20,\"TapeWidth\":12,\"Padding\":{\"Top\":2,\"Bottom\":2,\"Left\":2,\"Right\":2}}",
                    TemplateFilePath = ""
                };
                Vellevia.LibCore.Printer.frmLibUsbPrintCrt printCrt = new Vellevia.LibCore.Printer.frmLibUsbPrintCrt(_strDevPath);
                // Same settings as the 9 mm sample except the tape width of 12.
                printCrt.CurrentSetting = new Vellevia.LibCore.VO.PrintSettingsVO()
                {
                    Copy = (int)numCopy.Value,
                    CutType = Vellevia.LibCore.Printer.CutType.Half,
                    Deepness = (int)numDeepness.Value,
                    DevPath = _strDevPath,
                    DevType = UsbCtrlFunc.GetDevType(_strDevPath),
                    Dpi = dpi,
                    MaxDotValue = 144,
                    HOffset = 0,
                    VOffset = 0,
                    PageModel = pageModel,
                    PaperModel = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel
                    {
                        TapeWidth = 12,
                        PaperType = Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.PET
                    }
                };
                // Single image paired with the single page length.
                printCrt.Images = new System.Collections.Generic.List<Image>() { image };
                printCrt.PageTapLengths = PageTapLengths;
                printCrt.AutoClose = true;
                printCrt.ShowDialog(this);
                string error = printCrt.GetErrorMsg;
                if (!string.IsNullOrEmpty(error))
                {
                    lblmsg.Text = error;
                }
            }
        }

        private void btnTubePrint_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                // One page of length 20.
                var PageTapLengths = new System.Collections.Generic.List<float>() { 20, };
                // Tube DPI scale, as in the tube test.
                float dpi = (float)((float)numTubeDPI.Value / (float)100);
                // 56 pixels high, the tube height used in the tube test.
                Image image = GetPrintBitmap(dpi: dpi, pagelength: 20, printHeightpoint: 56);
                if (image == null) return;
                // Same tube page model as the tube test, with TapeLength 20 in its JSON.
                var pageModel = new Vellevia.LibCore.DrawObjects.PageBackgrounds.PageModelData()
                {
                    ID = "11004-2",
                    Name = "Φ2.5",
                    ImageKey = "套管.png",
                    ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                    ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                    ModelJson = "{\"PaperType\":6,\"TapeLength\":20,\"TapeWidth\":7,\"Padding\":{\"Top\":1,\"Bottom\":1,\"Left\":2,\"Right\":2}}",
                    TemplateFilePath = ""
                };
                Vellevia.LibCore.Printer.frmLibUsbPrintCrt printCrt = new Vellevia.LibCore.Printer.frmLibUsbPrintCrt(_strDevPath);
                // Tube sample settings: half cut, numCopy copies, HeatTube paper at width 7.
                printCrt.CurrentSetting = new Vellevia.LibCore.VO.PrintSettingsVO()
                {
                    Copy = (int)numCopy.Value,
                    CutType = Vellevia.LibCore.Printer.CutType.Half,
                    Deepness = (int)numDeepness.Value,
                    DevPath = _strDevPath,
                    DevType = UsbCtrlFunc.GetDevType(_strDevPath),
                    Dpi = dpi,
                    MaxDotValue = 144,
                    HOffset = 0,
                    VOffset = 0,
                    PageModel = pageModel,
                    PaperModel = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel
                    {
                        TapeWidth = 7,
                        PaperType = Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.HeatTube
                    }
                };
                // Single image paired with the single page length.
                printCrt.Images = new System.Collections.Generic.List<Image>() { image };
                printCrt.PageTapLengths = PageTapLengths;
                printCrt.AutoClose = true;
                printCrt.ShowDialog(this);
                string error = printCrt.GetErrorMsg;
                if (!string.IsNullOrEmpty(error))
                {
                    lblmsg.Text = error;
                }
            }
        }
        /// <summary>
        /// Returns true only when both the start request (100) and the bulk transfer report a
        /// positive result. Any exception returns false, with lblmsg left empty.
        /// </summary>
        private bool WriteDevice()
        {
            try
            {
                // A path not accepted by UsbCtrlFunc.IsDeviceSet returns false before the controls
                // are read.
                if (!UsbCtrlFunc.IsDeviceSet(_strDevPath))return false;
                // Set to 1 only after both the start request and the bulk write succeed.
                int code = 0;
                // Also updates the dEV_INFO field itself, since SetDEV_INFO edits and returns that
                // field.
                P100DeviceUtil.DEV_INFO dEV_INFO = SetDEV_INFO();

                // A null result skips the write and returns false.
                byte[] result = P100DeviceUtil.StructToBytes(dEV_INFO);

                if (result != null)
                {
                    // Same enabled and path check as every other device action.
                    if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
                    {
                        hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                        if (hdev != (IntPtr)(INVALID_HANDLE_VALUE))
                        {
                            // Reply buffer for the start request. Its contents are not read.
                            byte[] datum = new byte[8];
                            // Request 100 starts the write. The announced length in the next call
                            // must match the buffer sent by BulkWrite.
                            byte reqValue = 100;
                            // Announces the byte count of the serialized block before the bulk
                            // transfer of the same buffer.
                            if (HidUsbCtrlFunc.VendorReq(hdev, reqValue, (ushort)result.Length, datum, 500) > 0)//开始写入
                            {
                                // Sends the whole serialized block in one bulk transfer with a 500
                                // ms timeout.
                                if (HidUsbCtrlFunc.BulkWrite(hdev, result, result.Length, 500) > 0)//写入数据
                                {
                                    code = 1;
                                }
                            }
                            // The handle is closed whether or not the write succeeded.
                            HidUsbCtrlFunc.CloseDev(hdev);
                            hdev = (IntPtr)(INVALID_HANDLE_VALUE);
                        }
                    }
                }
                // True only when code was set by a successful bulk write.
                return code > 0;
            }
            catch (Exception)
            {

            }
            finally
            {
            }
            return false;
        }
        /// <summary>
        /// Reads the settings block (request 99) into the dEV_INFO field and pushes it to the
        /// controls. Returns true only when the request returned data.
        /// </summary>
        private bool ReadDevice()
        {
            try
            {
                // A path not accepted by UsbCtrlFunc.IsDeviceSet returns false without touching
                // hdev.
                if (!UsbCtrlFunc.IsDeviceSet(_strDevPath))return false;
                // Set to 1 only after request 99 returns data.
                int code = 0;

                if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
                {
                    // A handle still held from earlier is closed before a new one is opened on the
                    // same path.
                    if (hdev != (IntPtr)(INVALID_HANDLE_VALUE))
                    {
                        // Closes the leftover handle so it is not lost when hdev is overwritten
                        // below.
                        HidUsbCtrlFunc.CloseDev(hdev);
                        hdev = (IntPtr)(INVALID_HANDLE_VALUE);
                    }
                    // The handle stays open only for this read and is closed below.
                    hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                    if (hdev != (IntPtr)(INVALID_HANDLE_VALUE))
                    {
                        // 58 bytes, the size read into DEV_INFO by BytesToStruct.
                        byte[] result = new byte[58];
                        // Request 99 returns the settings block.
                        byte reqValue = 99;
                        // This request uses a 200 ms timeout, where the other requests use 500 ms.
                        if (HidUsbCtrlFunc.VendorReq(hdev, reqValue, (ushort)0, result, 200) > 0)
                        {
                            // Replaces the whole dEV_INFO field, so fields without a control also
                            // take the device values.
                            dEV_INFO = P100DeviceUtil.BytesToStruct<P100DeviceUtil.DEV_INFO>(result);
                            // Pushes the new values to the controls. InitDefault swallows its own
                            // exceptions.
                            this.InitDefault(dEV_INFO);
                            code = 1;
                        }
                        // Closed after a successful or failed request.
                        HidUsbCtrlFunc.CloseDev(hdev);
                        hdev = (IntPtr)(INVALID_HANDLE_VALUE);
                    }
                    else
                    {
                        // When the path no longer opens, the first enumerated device is picked up
                        // so that the next read can target it.
                        _strDevPath = HidUsbCtrlFunc.GetFirstDevPath();
                    }
                }

                // A failed request or open falls through to return false.
                if (code > 0)
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
            }
            return false;
        }
        /// <summary>
        /// Copies every field the form shows from dEV_INFO into its control, clamping each into the
        /// control's current range.
        /// </summary>
        private void InitDefault(P100DeviceUtil.DEV_INFO dEV_INFO)
        {
            // Any exception ends the method early and is swallowed. Controls after the failing
            // line keep their previous values.
            try
            {
                // Each device value is clamped into the control's range before assignment, because
                // NumericUpDown.Value throws outside Minimum..Maximum. For example, LCutZero = 150
                // with Maximum 100 shows 100. The clamped value is what a later Write sends, so
                // out-of-range device values are replaced on the next write.
                numLabelCutZero.Value = Math.Max(Math.Min(numLabelCutZero.Maximum, dEV_INFO.LCutZero), numLabelCutZero.Minimum);
                // Same clamp for the tube half-cut zero, range 0..100 after InitNumControl.
                numTCutZero.Value = Math.Max(Math.Min(numTCutZero.Maximum, dEV_INFO.TCutZero), numTCutZero.Minimum);
                // Hidden hot-tube control. It is still filled and written back.
                numHotTubeCutZero.Value = Math.Max(Math.Min(numHotTubeCutZero.Maximum, dEV_INFO.SCutZero), numHotTubeCutZero.Minimum);
                numMarkerBarCutZero.Value = Math.Max(Math.Min(numMarkerBarCutZero.Maximum, dEV_INFO.PCutZero), numMarkerBarCutZero.Minimum);
                // Cut depths clamp to -40..40. For example, a device value of -60 shows as -40.
                num6LabelCutDepth.Value = Math.Max(Math.Min(num6LabelCutDepth.Maximum, dEV_INFO.L1CutDepth), num6LabelCutDepth.Minimum);
                num9LabelCutDepth.Value = Math.Max(Math.Min(num9LabelCutDepth.Maximum, dEV_INFO.L2CutDepth), num9LabelCutDepth.Minimum);
                num12LabelCutDepth.Value = Math.Max(Math.Min(num12LabelCutDepth.Maximum, dEV_INFO.L3CutDepth), num12LabelCutDepth.Minimum);
                num1TubeCutDepth.Value = Math.Max(Math.Min(num1TubeCutDepth.Maximum, dEV_INFO.T1CutDepth), num1TubeCutDepth.Minimum);
                num4TubeCutDepth.Value = Math.Max(Math.Min(num4TubeCutDepth.Maximum, dEV_INFO.T2CutDepth), num4TubeCutDepth.Minimum);
                num6TubeCutDepth.Value = Math.Max(Math.Min(num6TubeCutDepth.Maximum, dEV_INFO.T3CutDepth), num6TubeCutDepth.Minimum);
                num2HotTubeCutDepth.Value = Math.Max(Math.Min(num2HotTubeCutDepth.Maximum, dEV_INFO.S1CutDepth), num2HotTubeCutDepth.Minimum);
                num4HotTubeCutDepth.Value = Math.Max(Math.Min(num4HotTubeCutDepth.Maximum, dEV_INFO.S2CutDepth), num4HotTubeCutDepth.Minimum);
                num6HotTubeCutDepth.Value = Math.Max(Math.Min(num6HotTubeCutDepth.Maximum, dEV_INFO.S3CutDepth), num6HotTubeCutDepth.Minimum);
                numMarkerBarCutDepth.Value = Math.Max(Math.Min(numMarkerBarCutDepth.Maximum, dEV_INFO.P1CutDepth), numMarkerBarCutDepth.Minimum);
                // Full-cut zero values clamp to 0..200. For example, 350 shows as 200.
                numQLabelCutZero.Value = Math.Max(Math.Min(numQLabelCutZero.Maximum, dEV_INFO.LQCutZero), numQLabelCutZero.Minimum);
                numQTubeCutZero.Value = Math.Max(Math.Min(numQTubeCutZero.Maximum, dEV_INFO.TQCutZero), numQTubeCutZero.Minimum);
                numQHotTubeCutZero.Value = Math.Max(Math.Min(numQHotTubeCutZero.Maximum, dEV_INFO.SQCutZero), numQHotTubeCutZero.Minimum);
                numQMarkerBarCutZero.Value = Math.Max(Math.Min(numQMarkerBarCutZero.Maximum, dEV_INFO.PQCutZero), numQMarkerBarCutZero.Minimum);
                // DPI clamps to 1000..1400. For example, a device value of 900 shows as 1000, and
                // a later Write sends 1000.
                numDPI.Value = Math.Max(Math.Min(numDPI.Maximum, dEV_INFO.L_DPI), numDPI.Minimum);
                numTubeDPI.Value = Math.Max(Math.Min(numTubeDPI.Maximum, dEV_INFO.T_DPI), numTubeDPI.Minimum);
                numHotTubeDPI.Value = Math.Max(Math.Min(numHotTubeDPI.Maximum, dEV_INFO.S_DPI), numHotTubeDPI.Minimum);
                numMarkerBarDPI.Value = Math.Max(Math.Min(numMarkerBarDPI.Maximum, dEV_INFO.P_DPI), numMarkerBarDPI.Minimum);
                // The array must hold at least four entries. A shorter one throws here and the
                // controls below keep their old values.
                sbyte[] lrYinWei = dEV_INFO.lrYinWei;
                // For example, lrYinWei[0] = 60 with the range -52..44 shows as 44.
                numLabellrYinWei.Value = Math.Max(Math.Min(numLabellrYinWei.Maximum, lrYinWei[0]), numLabellrYinWei.Minimum);
                numTubelrYinWei.Value = Math.Max(Math.Min(numTubelrYinWei.Maximum, lrYinWei[1]), numTubelrYinWei.Minimum);
                numHotTubelrYinWei.Value = Math.Max(Math.Min(numHotTubelrYinWei.Maximum, lrYinWei[2]), numHotTubelrYinWei.Minimum);
                numMarkerBarlrYinWei.Value = Math.Max(Math.Min(numMarkerBarlrYinWei.Maximum, lrYinWei[3]), numMarkerBarlrYinWei.Minimum);
                // Needs at least ten entries, in the order of udYinWeiDefault.
                sbyte[] udYinWen = dEV_INFO.udYinWei;
                num6LabeludYinWei.Value = Math.Max(Math.Min(num6LabeludYinWei.Maximum, udYinWen[0]), num6LabeludYinWei.Minimum);
                num9LabeludYinWei.Value = Math.Max(Math.Min(num9LabeludYinWei.Maximum, udYinWen[1]), num9LabeludYinWei.Minimum);
                num12LabeludYinWei.Value = Math.Max(Math.Min(num12LabeludYinWei.Maximum, udYinWen[2]), num12LabeludYinWei.Minimum);
                num1TubeludYinWei.Value = Math.Max(Math.Min(num1TubeludYinWei.Maximum, udYinWen[3]), num1TubeludYinWei.Minimum);
                num4TubeludYinWei.Value = Math.Max(Math.Min(num4TubeludYinWei.Maximum, udYinWen[4]), num4TubeludYinWei.Minimum);
                num6TubeludYinWei.Value = Math.Max(Math.Min(num6TubeludYinWei.Maximum, udYinWen[5]), num6TubeludYinWei.Minimum);
                // Centre -37 gives -85..11. For example, a device value of -100 shows as -85.
                num2HotTubeludYinWei.Value = Math.Max(Math.Min(num2HotTubeludYinWei.Maximum, udYinWen[6]), num2HotTubeludYinWei.Minimum);
                num4HotTubeludYinWei.Value = Math.Max(Math.Min(num4HotTubeludYinWei.Maximum, udYinWen[7]), num4HotTubeludYinWei.Minimum);
                num6HotTubeludYinWei.Value = Math.Max(Math.Min(num6HotTubeludYinWei.Maximum, udYinWen[8]), num6HotTubeludYinWei.Minimum);
                numMarkerBarludYinWei.Value = Math.Max(Math.Min(numMarkerBarludYinWei.Maximum, udYinWen[9]), numMarkerBarludYinWei.Minimum);
                // Only the value 1 checks the box. Any other value, including 2, leaves it
                // unchecked, and SetDEV_INFO then writes 0.
                chkBlt.Checked = dEV_INFO.Blt_open_flg == 1;
                // Clamped to the designer minimum and the MaxHostTime maximum.
                numHostTime.Value = Math.Max(Math.Min(numHostTime.Maximum, dEV_INFO.Htime_Cs), numHostTime.Minimum);
                // Temper and Vol are stored in tenths. For example, 253 shows as 25.3. SetDEV_INFO
                // multiplies by 10 on the way back.
                numTemper.Value = Math.Max(Math.Min(numTemper.Maximum, (decimal)(dEV_INFO.Temper / 10f)), numTemper.Minimum);
                // numTemper and numVol keep the default NumericUpDown range of 0..100, so a stored
                // 1240 shows as 100.0.
                numVol.Value = Math.Max(Math.Min(numVol.Maximum, (decimal)(dEV_INFO.Vol / 10f)), numVol.Minimum);
                // numLabOptVal also keeps the default range of 0..100, so a stored 250 shows as
                // 100.
                numLabOptVal.Value = Math.Max(Math.Min(numLabOptVal.Maximum, dEV_INFO.LabOptVal), numLabOptVal.Minimum);
                // An H_Type outside 1..4 leaves the radio selection unchanged. SetDEV_INFO then
                // writes back whichever button is still checked.
                switch (dEV_INFO.H_Type)
                {
                    // Each case checks one radio button. The others in the same group box clear
                    // themselves.
                    case 1:
                        radioHTypeA.Checked = true;
                        break;
                    case 2:
                        radioHTypeB.Checked = true;
                        break;
                    case 3:
                        radioHTypeC.Checked = true;
                        break;
                    case 4:
                        radioHTypeD.Checked = true;
                        break;
                }
                // Only the value 1 checks the box, as with chkBlt.
                chkLabOpt.Checked = dEV_INFO.LabOpt == 1;
                chkRibOpt.Checked = dEV_INFO.RibOpt == 1;
                chkCover.Checked = dEV_INFO.CoverChk == 1;
                // Any nonzero value checks this box. It is disabled and SetDEV_INFO does not read
                // it, so the field is written back as read.
                chkFreePrtFunEn.Checked = dEV_INFO.FreePrtFunEn > 0;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Narrows the designer ranges at load. It must run before the first InitDefault so that
        /// device values are clamped against these limits.
        /// </summary>
        private void InitNumControl()
        {
            // An exception stops the remaining range settings, and those controls keep their
            // designer ranges.
            try
            {
                // Only these four tube and hot-tube vertical offsets follow tubeEnabled. All other
                // controls stay enabled.
                num6TubeludYinWei.Enabled = num4TubeludYinWei.Enabled = num6HotTubeludYinWei.Enabled = num4HotTubeludYinWei.Enabled = tubeEnabled;

                // Each offset may move at most YinWeiRange = 48 from its default. For example,
                // lrYinWeiDefault[0] = -4 gives -52..44, and udYinWeiDefault[6] = -37 gives
                // -85..11. All these ranges stay inside -128..127, so the (sbyte) casts in
                // SetDEV_INFO receive in-range values.
                numLabellrYinWei.Minimum = lrYinWeiDefault[0] - YinWeiRange;
                // Setting Maximum below the current Value lowers Value to the new Maximum, so
                // controls stay valid at every step.
                numLabellrYinWei.Maximum = lrYinWeiDefault[0] + YinWeiRange;

                // Centre 0 gives -48..48.
                numTubelrYinWei.Minimum = lrYinWeiDefault[1] - YinWeiRange;
                numTubelrYinWei.Maximum = lrYinWeiDefault[1] + YinWeiRange;

                numHotTubelrYinWei.Minimum = lrYinWeiDefault[2] - YinWeiRange;
                numHotTubelrYinWei.Maximum = lrYinWeiDefault[2] + YinWeiRange;

                numMarkerBarlrYinWei.Minimum = lrYinWeiDefault[3] - YinWeiRange;
                numMarkerBarlrYinWei.Maximum = lrYinWeiDefault[3] + YinWeiRange;

                // Centre -8 gives -56..40.
                num6LabeludYinWei.Minimum = udYinWeiDefault[0] - YinWeiRange;
                num6LabeludYinWei.Maximum = udYinWeiDefault[0] + YinWeiRange;

                // Centre -9 gives -57..39.
                num9LabeludYinWei.Minimum = udYinWeiDefault[1] - YinWeiRange;
                num9LabeludYinWei.Maximum = udYinWeiDefault[1] + YinWeiRange;

                num12LabeludYinWei.Minimum = udYinWeiDefault[2] - YinWeiRange;
                num12LabeludYinWei.Maximum = udYinWeiDefault[2] + YinWeiRange;

                // Centre -30 gives -78..18.
                num1TubeludYinWei.Minimum = udYinWeiDefault[3] - YinWeiRange;
                num1TubeludYinWei.Maximum = udYinWeiDefault[3] + YinWeiRange;

                // Centre -18 gives -66..30.
                num4TubeludYinWei.Minimum = udYinWeiDefault[4] - YinWeiRange;
                num4TubeludYinWei.Maximum = udYinWeiDefault[4] + YinWeiRange;

                num6TubeludYinWei.Minimum = udYinWeiDefault[5] - YinWeiRange;
                num6TubeludYinWei.Maximum = udYinWeiDefault[5] + YinWeiRange;

                num2HotTubeludYinWei.Minimum = udYinWeiDefault[6] - YinWeiRange;
                num2HotTubeludYinWei.Maximum = udYinWeiDefault[6] + YinWeiRange;

                num4HotTubeludYinWei.Minimum = udYinWeiDefault[7] - YinWeiRange;
                num4HotTubeludYinWei.Maximum = udYinWeiDefault[7] + YinWeiRange;

                // Centre -2 gives -50..46.
                num6HotTubeludYinWei.Minimum = udYinWeiDefault[8] - YinWeiRange;
                num6HotTubeludYinWei.Maximum = udYinWeiDefault[8] + YinWeiRange;

                // Centre -8 gives -56..40 for the hidden marker-bar control.
                numMarkerBarludYinWei.Minimum = udYinWeiDefault[9] - YinWeiRange;
                numMarkerBarludYinWei.Maximum = udYinWeiDefault[9] + YinWeiRange;

                // The byte-sized cut zero fields are limited to 0..100 and the ushort full-cut
                // fields to 0..200. These limits replace the designer maximums of 255 and 2000.
                numLabelCutZero.Maximum = MaxCutZero;
                // All four half-cut zero controls share the 0..100 range, hidden ones included.
                numTCutZero.Maximum = MaxCutZero;
                numHotTubeCutZero.Maximum = MaxCutZero;
                numMarkerBarCutZero.Maximum = MaxCutZero;

                // The designer already sets -40..40 for the depth controls. These lines set the
                // same limits again from the constants.
                num6LabelCutDepth.Maximum = MaxCutDepth;
                num9LabelCutDepth.Maximum = MaxCutDepth;
                num12LabelCutDepth.Maximum = MaxCutDepth;
                num1TubeCutDepth.Maximum = MaxCutDepth;
                num4TubeCutDepth.Maximum = MaxCutDepth;
                num6TubeCutDepth.Maximum = MaxCutDepth;
                num2HotTubeCutDepth.Maximum = MaxCutDepth;
                num4HotTubeCutDepth.Maximum = MaxCutDepth;
                num6HotTubeCutDepth.Maximum = MaxCutDepth;
                numMarkerBarCutDepth.Maximum = MaxCutDepth;
                num6LabelCutDepth.Minimum = MinCutDepth;
                num9LabelCutDepth.Minimum = MinCutDepth;
                num12LabelCutDepth.Minimum = MinCutDepth;
                num1TubeCutDepth.Minimum = MinCutDepth;
                num4TubeCutDepth.Minimum = MinCutDepth;
                num6TubeCutDepth.Minimum = MinCutDepth;
                num2HotTubeCutDepth.Minimum = MinCutDepth;
                num4HotTubeCutDepth.Minimum = MinCutDepth;
                num6HotTubeCutDepth.Minimum = MinCutDepth;
                numMarkerBarCutDepth.Minimum = MinCutDepth;

                // The four full-cut zero controls share 0..200.
                numQLabelCutZero.Maximum = MaxQCutZero;
                numQTubeCutZero.Maximum = MaxQCutZero;
                numQHotTubeCutZero.Maximum = MaxQCutZero;
                numQMarkerBarCutZero.Maximum = MaxQCutZero;

                //DPI
                numDPI.Maximum = MaxDPI;
                // All four DPI controls share 1000..1400, hidden ones included.
                numTubeDPI.Maximum = MaxDPI;
                numHotTubeDPI.Maximum = MaxDPI;
                numMarkerBarDPI.Maximum = MaxDPI;

                // Raising Minimum above the current Value raises Value to the new Minimum, so
                // these controls show 1000 until a read succeeds.
                numDPI.Minimum = MinDPI;
                numTubeDPI.Minimum = MinDPI;
                numHotTubeDPI.Minimum = MinDPI;
                numMarkerBarDPI.Minimum = MinDPI;

                //打印高度等待
                numHostTime.Maximum = MaxHostTime;
            }
            catch { }
        }
        /// <summary>
        /// Copies the form's values into the dEV_INFO field and returns it. Fields with no control
        /// on this form (for example FreePrtFunEn) keep whatever the last ReadDevice stored. A
        /// write without an earlier successful read therefore sends those fields at their initial
        /// values.
        /// </summary>
        private P100DeviceUtil.DEV_INFO SetDEV_INFO()
        {
            // Any exception stops copying, and the fields not yet reached keep the values from the
            // last read.
            try
            {
                //print parameter
                dEV_INFO.LCutZero = (byte)numLabelCutZero.Value;
                // decimal to byte conversion. The controls have no decimal places and a 0..100
                // range, so the value fits unchanged.
                dEV_INFO.TCutZero = (byte)numTCutZero.Value;
                dEV_INFO.SCutZero = (byte)numHotTubeCutZero.Value;
                dEV_INFO.PCutZero = (byte)numMarkerBarCutZero.Value;

                // Depths -40..40 fit in sbyte unchanged.
                dEV_INFO.L1CutDepth = (sbyte)num6LabelCutDepth.Value;
                dEV_INFO.L2CutDepth = (sbyte)num9LabelCutDepth.Value;
                dEV_INFO.L3CutDepth = (sbyte)num12LabelCutDepth.Value;
                dEV_INFO.T1CutDepth = (sbyte)num1TubeCutDepth.Value;
                dEV_INFO.T2CutDepth = (sbyte)num4TubeCutDepth.Value;
                dEV_INFO.T3CutDepth = (sbyte)num6TubeCutDepth.Value;
                dEV_INFO.S1CutDepth = (sbyte)num2HotTubeCutDepth.Value;
                dEV_INFO.S2CutDepth = (sbyte)num4HotTubeCutDepth.Value;
                dEV_INFO.S3CutDepth = (sbyte)num6HotTubeCutDepth.Value;
                dEV_INFO.P1CutDepth = (sbyte)numMarkerBarCutDepth.Value;

                // Full-cut zero values 0..200 fit in ushort unchanged.
                dEV_INFO.LQCutZero = (ushort)numQLabelCutZero.Value;
                dEV_INFO.TQCutZero = (ushort)numQTubeCutZero.Value;
                dEV_INFO.SQCutZero = (ushort)numQHotTubeCutZero.Value;
                dEV_INFO.PQCutZero = (ushort)numQMarkerBarCutZero.Value;
                // DPI values 1000..1400 fit in ushort unchanged.
                dEV_INFO.L_DPI = (ushort)numDPI.Value;
                dEV_INFO.T_DPI = (ushort)numTubeDPI.Value;
                dEV_INFO.S_DPI = (ushort)numHotTubeDPI.Value;
                dEV_INFO.P_DPI = (ushort)numMarkerBarDPI.Value;
                // Array order must match InitDefault and the *YinWeiDefault tables. The lr order
                // is label, tube, hot tube, marker bar. The ud order is 6/9/12 mm label,
                // 1.0/4.0/6.0 tube, 2.0/4.0/6.0 hot tube, marker bar.
                sbyte[] lrYinWei = new sbyte[4];
                // Offsets stay inside -128..127 because of the ranges set in InitNumControl.
                lrYinWei[0] = (sbyte)numLabellrYinWei.Value;
                lrYinWei[1] = (sbyte)numTubelrYinWei.Value;
                lrYinWei[2] = (sbyte)numHotTubelrYinWei.Value;
                lrYinWei[3] = (sbyte)numMarkerBarlrYinWei.Value;
                // A new array replaces the one read from the device, so all four entries come from
                // the controls.
                dEV_INFO.lrYinWei = lrYinWei;
                // Ten entries, all taken from controls, hidden ones included.
                sbyte[] udYinWei = new sbyte[10];
                udYinWei[0] = (sbyte)num6LabeludYinWei.Value;
                udYinWei[1] = (sbyte)num9LabeludYinWei.Value;
                udYinWei[2] = (sbyte)num12LabeludYinWei.Value;
                udYinWei[3] = (sbyte)num1TubeludYinWei.Value;
                udYinWei[4] = (sbyte)num4TubeludYinWei.Value;
                udYinWei[5] = (sbyte)num6TubeludYinWei.Value;
                udYinWei[6] = (sbyte)num2HotTubeludYinWei.Value;
                udYinWei[7] = (sbyte)num4HotTubeludYinWei.Value;
                udYinWei[8] = (sbyte)num6HotTubeludYinWei.Value;
                udYinWei[9] = (sbyte)numMarkerBarludYinWei.Value;
                // Replaces the whole array read from the device.
                dEV_INFO.udYinWei = udYinWei;
                // Written as ushort from the host time control.
                dEV_INFO.Htime_Cs = (ushort)numHostTime.Value;
                // A checked box writes 1 and an unchecked one writes 0.
                dEV_INFO.Blt_open_flg = (byte)(chkBlt.Checked ? 1 : 0);
                // Written back from a control whose range is 0..100.
                dEV_INFO.LabOptVal =  (ushort)numLabOptVal.Value;
                // Converts the one-decimal display back to tenths. For example, 25.3 becomes 253.
                dEV_INFO.Temper = (ushort)(numTemper.Value*10);
                // Converted the same way as Temper. For example, 12.4 becomes 124.
                dEV_INFO.Vol = (ushort)(numVol.Value*10);

                // When no radio button is checked, H_Type keeps the value last read.
                if (radioHTypeA.Checked)
                {
                    // Radio buttons A to D map to H_Type 1 to 4, the reverse of the switch in
                    // InitDefault.
                    dEV_INFO.H_Type = 1;
                }
                else if (radioHTypeB.Checked)
                {
                    dEV_INFO.H_Type = 2;
                }
                else if (radioHTypeC.Checked)
                {
                    dEV_INFO.H_Type = 3;
                }
                else if (radioHTypeD.Checked)
                {
                    dEV_INFO.H_Type = 4;
                }
                // Each checkbox below writes 1 when checked and 0 when not.
                if (chkLabOpt.Checked)
                {
                    dEV_INFO.LabOpt = 1;
                }
                else
                {
                    dEV_INFO.LabOpt = 0;
                }
                if (chkRibOpt.Checked)
                {
                    dEV_INFO.RibOpt = 1;
                }
                else
                {
                    dEV_INFO.RibOpt = 0;
                }
                if (chkCover.Checked)
                {
                    dEV_INFO.CoverChk = 1;
                }
                else
                {
                    dEV_INFO.CoverChk = 0;
                }
                // Returns the same field that was edited.
                return dEV_INFO;
            }
            catch
            {
            }
            // Reached only after an exception. The field is returned with the fields copied so
            // far.
            return dEV_INFO;
        }

        /// <summary>
        /// Designer component container. Dispose releases it when it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only when disposing is true, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Several controls are created hidden, and ranges set here are narrowed
        /// later by InitNumControl.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmP100DeviceSet3));
            this.numLabellrYinWei = new System.Windows.Forms.NumericUpDown();
            this.labLabellrYinWei = new System.Windows.Forms.Label();
            this.lab6LabeludYinWei = new System.Windows.Forms.Label();
            this.num6LabeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.labLabelCutZero = new System.Windows.Forms.Label();
            this.numLabelCutZero = new System.Windows.Forms.NumericUpDown();
            this.lab6LabelCutDepth = new System.Windows.Forms.Label();
            this.num6LabelCutDepth = new System.Windows.Forms.NumericUpDown();
            this.labDPI = new System.Windows.Forms.Label();
            this.numDPI = new System.Windows.Forms.NumericUpDown();
            this.labLabOptVal = new System.Windows.Forms.Label();
            this.numLabOptVal = new System.Windows.Forms.NumericUpDown();
            this.chkLabOpt = new System.Windows.Forms.CheckBox();
            this.chkRibOpt = new System.Windows.Forms.CheckBox();
            this.labPrintHType = new System.Windows.Forms.Label();
            this.radioHTypeA = new System.Windows.Forms.RadioButton();
            this.radioHTypeB = new System.Windows.Forms.RadioButton();
            this.radioHTypeC = new System.Windows.Forms.RadioButton();
            this.radioHTypeD = new System.Windows.Forms.RadioButton();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.grbYInWei = new System.Windows.Forms.GroupBox();
            this.numMarkerBarludYinWei = new System.Windows.Forms.NumericUpDown();
            this.labMarkerBarludYinWei = new System.Windows.Forms.Label();
            this.num4HotTubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab4HotTubeludYinWei = new System.Windows.Forms.Label();
            this.num6HotTubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab6HotTubeludYinWei = new System.Windows.Forms.Label();
            this.num2HotTubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab2HotTubeludYinWei = new System.Windows.Forms.Label();
            this.num4TubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab4TubeludYinWei = new System.Windows.Forms.Label();
            this.num6TubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab6TubeludYinWei = new System.Windows.Forms.Label();
            this.num1TubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab1TubeludYinWei = new System.Windows.Forms.Label();
            this.num9LabeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab9LabeludYinWei = new System.Windows.Forms.Label();
            this.num12LabeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab12LabeludYinWei = new System.Windows.Forms.Label();
            this.numMarkerBarlrYinWei = new System.Windows.Forms.NumericUpDown();
            this.labMarkerBarlrYinWei = new System.Windows.Forms.Label();
            this.numTubelrYinWei = new System.Windows.Forms.NumericUpDown();
            this.labTubelrYinWei = new System.Windows.Forms.Label();
            this.numHotTubelrYinWei = new System.Windows.Forms.NumericUpDown();
            this.labHotTubelrYinWei = new System.Windows.Forms.Label();
            this.grbCutZero = new System.Windows.Forms.GroupBox();
            this.labMarkerBarCutZero = new System.Windows.Forms.Label();
            this.numMarkerBarCutZero = new System.Windows.Forms.NumericUpDown();
            this.labHotTubeCutZero = new System.Windows.Forms.Label();
            this.numHotTubeCutZero = new System.Windows.Forms.NumericUpDown();
            this.labTCutZero = new System.Windows.Forms.Label();
            this.numTCutZero = new System.Windows.Forms.NumericUpDown();
            this.grbQCutZero = new System.Windows.Forms.GroupBox();
            this.labQMarkerBarCutZero = new System.Windows.Forms.Label();
            this.numQMarkerBarCutZero = new System.Windows.Forms.NumericUpDown();
            this.labQHotTubeCutZero = new System.Windows.Forms.Label();
            this.numQHotTubeCutZero = new System.Windows.Forms.NumericUpDown();
            this.labQTubeCutZero = new System.Windows.Forms.Label();
            this.numQTubeCutZero = new System.Windows.Forms.NumericUpDown();
            this.labQLabelCutZero = new System.Windows.Forms.Label();
            this.numQLabelCutZero = new System.Windows.Forms.NumericUpDown();
            this.grbCutDepth = new System.Windows.Forms.GroupBox();
            this.num6HotTubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab6HotTubeCutDepth = new System.Windows.Forms.Label();
            this.num6TubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab6TubeCutDepth = new System.Windows.Forms.Label();
            this.num12LabelCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab12LabelCutDepth = new System.Windows.Forms.Label();
            this.num4HotTubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab4HotTubeCutDepth = new System.Windows.Forms.Label();
            this.num4TubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab4TubeCutDepth = new System.Windows.Forms.Label();
            this.num9LabelCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab9LabelCutDepth = new System.Windows.Forms.Label();
            this.numMarkerBarCutDepth = new System.Windows.Forms.NumericUpDown();
            this.labMarkerBarCutDepth = new System.Windows.Forms.Label();
            this.num2HotTubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab2HotTubeCutDepth = new System.Windows.Forms.Label();
            this.num1TubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab1TubeCutDepth = new System.Windows.Forms.Label();
            this.grbPrintHType = new System.Windows.Forms.GroupBox();
            this.grbDPI = new System.Windows.Forms.GroupBox();
            this.btnCalMarkerBarDPI = new System.Windows.Forms.Button();
            this.btnCalHotTubeDPI = new System.Windows.Forms.Button();
            this.btnCalTubeDPI = new System.Windows.Forms.Button();
            this.btnCalDPI = new System.Windows.Forms.Button();
            this.numMarkerBarDPI = new System.Windows.Forms.NumericUpDown();
            this.labMarkerBarDPI = new System.Windows.Forms.Label();
            this.numHotTubeDPI = new System.Windows.Forms.NumericUpDown();
            this.labHotTubeDPI = new System.Windows.Forms.Label();
            this.btnTubePrintTest = new System.Windows.Forms.Button();
            this.btnLabelPrintTest = new System.Windows.Forms.Button();
            this.numTubeDPI = new System.Windows.Forms.NumericUpDown();
            this.labTubeDPI = new System.Windows.Forms.Label();
            this.chkBlt = new System.Windows.Forms.CheckBox();
            this.numHostTime = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.chkCover = new System.Windows.Forms.CheckBox();
            this.grbswich = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numTemper = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numVol = new System.Windows.Forms.NumericUpDown();
            this.numRibbonLeft = new System.Windows.Forms.NumericUpDown();
            this.numLabelLeft = new System.Windows.Forms.NumericUpDown();
            this.btnRibbonLeft = new System.Windows.Forms.Button();
            this.btnLabelLeft = new System.Windows.Forms.Button();
            this.btnLabelOptCheck = new System.Windows.Forms.Button();
            this.lblmsg = new System.Windows.Forms.Label();
            this.numRibbon1 = new System.Windows.Forms.NumericUpDown();
            this.numRibbon2 = new System.Windows.Forms.NumericUpDown();
            this.numLabel2 = new System.Windows.Forms.NumericUpDown();
            this.numLabel1 = new System.Windows.Forms.NumericUpDown();
            this.btnDeviceLeft = new System.Windows.Forms.Button();
            this.btnClearDeviceLeft = new System.Windows.Forms.Button();
            this.chkFreePrtFunEn = new System.Windows.Forms.CheckBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btn9mmLabelPrint = new System.Windows.Forms.Button();
            this.btn12mmLabelPrint = new System.Windows.Forms.Button();
            this.btnTubePrint = new System.Windows.Forms.Button();
            this.numDeepness = new System.Windows.Forms.NumericUpDown();
            this.lblDeepness = new System.Windows.Forms.Label();
            this.numCopy = new System.Windows.Forms.NumericUpDown();
            this.lblcopy = new System.Windows.Forms.Label();
            this.grbprintsample = new System.Windows.Forms.GroupBox();
            this.grbother = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numLabellrYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6LabeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6LabelCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabOptVal)).BeginInit();
            this.grbYInWei.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4HotTubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6HotTubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2HotTubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4TubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6TubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num1TubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num9LabeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num12LabeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarlrYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTubelrYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubelrYinWei)).BeginInit();
            this.grbCutZero.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubeCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCutZero)).BeginInit();
            this.grbQCutZero.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQMarkerBarCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQHotTubeCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQTubeCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQLabelCutZero)).BeginInit();
            this.grbCutDepth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num6HotTubeCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6TubeCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num12LabelCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4HotTubeCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4TubeCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num9LabelCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2HotTubeCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num1TubeCutDepth)).BeginInit();
            this.grbPrintHType.SuspendLayout();
            this.grbDPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubeDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTubeDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHostTime)).BeginInit();
            this.grbswich.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTemper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbonLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeepness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCopy)).BeginInit();
            this.grbprintsample.SuspendLayout();
            this.grbother.SuspendLayout();
            this.SuspendLayout();
            // 
            // numLabellrYinWei
            // 
            this.numLabellrYinWei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numLabellrYinWei.Location = new System.Drawing.Point(144, 20);
            this.numLabellrYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numLabellrYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.numLabellrYinWei.Name = "numLabellrYinWei";
            this.numLabellrYinWei.Size = new System.Drawing.Size(75, 26);
            this.numLabellrYinWei.TabIndex = 0;
            // 
            // labLabellrYinWei
            // 
            this.labLabellrYinWei.AutoSize = true;
            this.labLabellrYinWei.Location = new System.Drawing.Point(61, 22);
            this.labLabellrYinWei.Name = "labLabellrYinWei";
            this.labLabellrYinWei.Size = new System.Drawing.Size(77, 12);
            this.labLabellrYinWei.TabIndex = 1;
            this.labLabellrYinWei.Text = "贴纸左右印位";
            // 
            // lab6LabeludYinWei
            // 
            this.lab6LabeludYinWei.AutoSize = true;
            this.lab6LabeludYinWei.Location = new System.Drawing.Point(43, 57);
            this.lab6LabeludYinWei.Name = "lab6LabeludYinWei";
            this.lab6LabeludYinWei.Size = new System.Drawing.Size(95, 12);
            this.lab6LabeludYinWei.TabIndex = 3;
            this.lab6LabeludYinWei.Text = "6mm贴纸上下印位";
            // 
            // num6LabeludYinWei
            // 
            this.num6LabeludYinWei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num6LabeludYinWei.Location = new System.Drawing.Point(144, 55);
            this.num6LabeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num6LabeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num6LabeludYinWei.Name = "num6LabeludYinWei";
            this.num6LabeludYinWei.Size = new System.Drawing.Size(75, 26);
            this.num6LabeludYinWei.TabIndex = 2;
            // 
            // labLabelCutZero
            // 
            this.labLabelCutZero.AutoSize = true;
            this.labLabelCutZero.Location = new System.Drawing.Point(39, 26);
            this.labLabelCutZero.Name = "labLabelCutZero";
            this.labLabelCutZero.Size = new System.Drawing.Size(101, 12);
            this.labLabelCutZero.TabIndex = 5;
            this.labLabelCutZero.Text = "贴纸半切零位调整";
            // 
            // numLabelCutZero
            // 
            this.numLabelCutZero.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numLabelCutZero.Location = new System.Drawing.Point(144, 21);
            this.numLabelCutZero.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numLabelCutZero.Name = "numLabelCutZero";
            this.numLabelCutZero.Size = new System.Drawing.Size(72, 26);
            this.numLabelCutZero.TabIndex = 4;
            // 
            // lab6LabelCutDepth
            // 
            this.lab6LabelCutDepth.AutoSize = true;
            this.lab6LabelCutDepth.Location = new System.Drawing.Point(21, 25);
            this.lab6LabelCutDepth.Name = "lab6LabelCutDepth";
            this.lab6LabelCutDepth.Size = new System.Drawing.Size(119, 12);
            this.lab6LabelCutDepth.TabIndex = 7;
            this.lab6LabelCutDepth.Text = "6mm贴纸半切深度调整";
            // 
            // num6LabelCutDepth
            // 
            this.num6LabelCutDepth.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num6LabelCutDepth.Location = new System.Drawing.Point(144, 22);
            this.num6LabelCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num6LabelCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num6LabelCutDepth.Name = "num6LabelCutDepth";
            this.num6LabelCutDepth.Size = new System.Drawing.Size(72, 26);
            this.num6LabelCutDepth.TabIndex = 6;
            // 
            // labDPI
            // 
            this.labDPI.AutoSize = true;
            this.labDPI.Location = new System.Drawing.Point(15, 22);
            this.labDPI.Name = "labDPI";
            this.labDPI.Size = new System.Drawing.Size(47, 12);
            this.labDPI.TabIndex = 9;
            this.labDPI.Text = "贴纸DPI";
            // 
            // numDPI
            // 
            this.numDPI.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numDPI.Location = new System.Drawing.Point(68, 18);
            this.numDPI.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numDPI.Name = "numDPI";
            this.numDPI.Size = new System.Drawing.Size(69, 26);
            this.numDPI.TabIndex = 8;
            // 
            // labLabOptVal
            // 
            this.labLabOptVal.AutoSize = true;
            this.labLabOptVal.Location = new System.Drawing.Point(261, 22);
            this.labLabOptVal.Name = "labLabOptVal";
            this.labLabOptVal.Size = new System.Drawing.Size(89, 12);
            this.labLabOptVal.TabIndex = 13;
            this.labLabOptVal.Text = "贴纸光电检测值";
            // 
            // numLabOptVal
            // 
            this.numLabOptVal.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numLabOptVal.Location = new System.Drawing.Point(364, 15);
            this.numLabOptVal.Name = "numLabOptVal";
            this.numLabOptVal.Size = new System.Drawing.Size(68, 26);
            this.numLabOptVal.TabIndex = 12;
            // 
            // chkLabOpt
            // 
            this.chkLabOpt.AutoSize = true;
            this.chkLabOpt.Location = new System.Drawing.Point(140, 22);
            this.chkLabOpt.Name = "chkLabOpt";
            this.chkLabOpt.Size = new System.Drawing.Size(120, 16);
            this.chkLabOpt.TabIndex = 14;
            this.chkLabOpt.Text = "贴纸光电检测关闭";
            this.chkLabOpt.UseVisualStyleBackColor = true;
            // 
            // chkRibOpt
            // 
            this.chkRibOpt.AutoSize = true;
            this.chkRibOpt.Location = new System.Drawing.Point(279, 21);
            this.chkRibOpt.Name = "chkRibOpt";
            this.chkRibOpt.Size = new System.Drawing.Size(120, 16);
            this.chkRibOpt.TabIndex = 15;
            this.chkRibOpt.Text = "色带光电检测关闭";
            this.chkRibOpt.UseVisualStyleBackColor = true;
            // 
            // labPrintHType
            // 
            this.labPrintHType.AutoSize = true;
            this.labPrintHType.Location = new System.Drawing.Point(14, 21);
            this.labPrintHType.Name = "labPrintHType";
            this.labPrintHType.Size = new System.Drawing.Size(65, 12);
            this.labPrintHType.TabIndex = 16;
            this.labPrintHType.Text = "打印头切换";
            // 
            // radioHTypeA
            // 
            this.radioHTypeA.AutoSize = true;
            this.radioHTypeA.Location = new System.Drawing.Point(96, 21);
            this.radioHTypeA.Name = "radioHTypeA";
            this.radioHTypeA.Size = new System.Drawing.Size(29, 16);
            this.radioHTypeA.TabIndex = 17;
            this.radioHTypeA.TabStop = true;
            this.radioHTypeA.Text = "A";
            this.radioHTypeA.UseVisualStyleBackColor = true;
            // 
            // radioHTypeB
            // 
            this.radioHTypeB.AutoSize = true;
            this.radioHTypeB.Location = new System.Drawing.Point(149, 21);
            this.radioHTypeB.Name = "radioHTypeB";
            this.radioHTypeB.Size = new System.Drawing.Size(29, 16);
            this.radioHTypeB.TabIndex = 18;
            this.radioHTypeB.TabStop = true;
            this.radioHTypeB.Text = "B";
            this.radioHTypeB.UseVisualStyleBackColor = true;
            // 
            // radioHTypeC
            // 
            this.radioHTypeC.AutoSize = true;
            this.radioHTypeC.Location = new System.Drawing.Point(200, 21);
            this.radioHTypeC.Name = "radioHTypeC";
            this.radioHTypeC.Size = new System.Drawing.Size(29, 16);
            this.radioHTypeC.TabIndex = 19;
            this.radioHTypeC.TabStop = true;
            this.radioHTypeC.Text = "C";
            this.radioHTypeC.UseVisualStyleBackColor = true;
            // 
            // radioHTypeD
            // 
            this.radioHTypeD.AutoSize = true;
            this.radioHTypeD.Location = new System.Drawing.Point(250, 21);
            this.radioHTypeD.Name = "radioHTypeD";
            this.radioHTypeD.Size = new System.Drawing.Size(29, 16);
            this.radioHTypeD.TabIndex = 20;
            this.radioHTypeD.TabStop = true;
            this.radioHTypeD.Text = "D";
            this.radioHTypeD.UseVisualStyleBackColor = true;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(662, 513);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(96, 23);
            this.btnDefault.TabIndex = 21;
            this.btnDefault.Text = "恢复出厂设置";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(865, 513);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 22;
            this.btnWrite.Text = "写入";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // grbYInWei
            // 
            this.grbYInWei.BackColor = System.Drawing.SystemColors.Control;
            this.grbYInWei.Controls.Add(this.numMarkerBarludYinWei);
            this.grbYInWei.Controls.Add(this.labMarkerBarludYinWei);
            this.grbYInWei.Controls.Add(this.num4HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab4HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.num6HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab6HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.num2HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab2HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.num4TubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab4TubeludYinWei);
            this.grbYInWei.Controls.Add(this.num6TubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab6TubeludYinWei);
            this.grbYInWei.Controls.Add(this.num1TubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab1TubeludYinWei);
            this.grbYInWei.Controls.Add(this.num9LabeludYinWei);
            this.grbYInWei.Controls.Add(this.lab9LabeludYinWei);
            this.grbYInWei.Controls.Add(this.num12LabeludYinWei);
            this.grbYInWei.Controls.Add(this.lab12LabeludYinWei);
            this.grbYInWei.Controls.Add(this.numMarkerBarlrYinWei);
            this.grbYInWei.Controls.Add(this.labMarkerBarlrYinWei);
            this.grbYInWei.Controls.Add(this.numTubelrYinWei);
            this.grbYInWei.Controls.Add(this.labTubelrYinWei);
            this.grbYInWei.Controls.Add(this.numHotTubelrYinWei);
            this.grbYInWei.Controls.Add(this.labHotTubelrYinWei);
            this.grbYInWei.Controls.Add(this.numLabellrYinWei);
            this.grbYInWei.Controls.Add(this.labLabellrYinWei);
            this.grbYInWei.Controls.Add(this.num6LabeludYinWei);
            this.grbYInWei.Controls.Add(this.lab6LabeludYinWei);
            this.grbYInWei.Location = new System.Drawing.Point(15, 12);
            this.grbYInWei.Name = "grbYInWei";
            this.grbYInWei.Size = new System.Drawing.Size(457, 152);
            this.grbYInWei.TabIndex = 23;
            this.grbYInWei.TabStop = false;
            this.grbYInWei.Text = "印位调整";
            // 
            // numMarkerBarludYinWei
            // 
            this.numMarkerBarludYinWei.Location = new System.Drawing.Point(850, 49);
            this.numMarkerBarludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numMarkerBarludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.numMarkerBarludYinWei.Name = "numMarkerBarludYinWei";
            this.numMarkerBarludYinWei.Size = new System.Drawing.Size(70, 21);
            this.numMarkerBarludYinWei.TabIndex = 26;
            this.numMarkerBarludYinWei.Visible = false;
            // 
            // labMarkerBarludYinWei
            // 
            this.labMarkerBarludYinWei.AutoSize = true;
            this.labMarkerBarludYinWei.Location = new System.Drawing.Point(714, 57);
            this.labMarkerBarludYinWei.Name = "labMarkerBarludYinWei";
            this.labMarkerBarludYinWei.Size = new System.Drawing.Size(131, 12);
            this.labMarkerBarludYinWei.TabIndex = 27;
            this.labMarkerBarludYinWei.Text = "4.8盒装热缩管上下印位";
            this.labMarkerBarludYinWei.Visible = false;
            // 
            // num4HotTubeludYinWei
            // 
            this.num4HotTubeludYinWei.Location = new System.Drawing.Point(607, 87);
            this.num4HotTubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num4HotTubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num4HotTubeludYinWei.Name = "num4HotTubeludYinWei";
            this.num4HotTubeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num4HotTubeludYinWei.TabIndex = 24;
            this.num4HotTubeludYinWei.Visible = false;
            // 
            // lab4HotTubeludYinWei
            // 
            this.lab4HotTubeludYinWei.AutoSize = true;
            this.lab4HotTubeludYinWei.Location = new System.Drawing.Point(479, 89);
            this.lab4HotTubeludYinWei.Name = "lab4HotTubeludYinWei";
            this.lab4HotTubeludYinWei.Size = new System.Drawing.Size(113, 12);
            this.lab4HotTubeludYinWei.TabIndex = 25;
            this.lab4HotTubeludYinWei.Text = "ø4.0热缩管上下印位";
            this.lab4HotTubeludYinWei.Visible = false;
            // 
            // num6HotTubeludYinWei
            // 
            this.num6HotTubeludYinWei.Location = new System.Drawing.Point(607, 119);
            this.num6HotTubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num6HotTubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num6HotTubeludYinWei.Name = "num6HotTubeludYinWei";
            this.num6HotTubeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num6HotTubeludYinWei.TabIndex = 22;
            this.num6HotTubeludYinWei.Visible = false;
            // 
            // lab6HotTubeludYinWei
            // 
            this.lab6HotTubeludYinWei.AutoSize = true;
            this.lab6HotTubeludYinWei.Location = new System.Drawing.Point(479, 120);
            this.lab6HotTubeludYinWei.Name = "lab6HotTubeludYinWei";
            this.lab6HotTubeludYinWei.Size = new System.Drawing.Size(113, 12);
            this.lab6HotTubeludYinWei.TabIndex = 23;
            this.lab6HotTubeludYinWei.Text = "ø6.0热缩管上下印位";
            this.lab6HotTubeludYinWei.Visible = false;
            // 
            // num2HotTubeludYinWei
            // 
            this.num2HotTubeludYinWei.Location = new System.Drawing.Point(607, 54);
            this.num2HotTubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num2HotTubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num2HotTubeludYinWei.Name = "num2HotTubeludYinWei";
            this.num2HotTubeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num2HotTubeludYinWei.TabIndex = 20;
            this.num2HotTubeludYinWei.Visible = false;
            // 
            // lab2HotTubeludYinWei
            // 
            this.lab2HotTubeludYinWei.AutoSize = true;
            this.lab2HotTubeludYinWei.Location = new System.Drawing.Point(479, 57);
            this.lab2HotTubeludYinWei.Name = "lab2HotTubeludYinWei";
            this.lab2HotTubeludYinWei.Size = new System.Drawing.Size(113, 12);
            this.lab2HotTubeludYinWei.TabIndex = 21;
            this.lab2HotTubeludYinWei.Text = "ø2.0热缩管上下印位";
            this.lab2HotTubeludYinWei.Visible = false;
            // 
            // num4TubeludYinWei
            // 
            this.num4TubeludYinWei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num4TubeludYinWei.Location = new System.Drawing.Point(356, 87);
            this.num4TubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num4TubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num4TubeludYinWei.Name = "num4TubeludYinWei";
            this.num4TubeludYinWei.Size = new System.Drawing.Size(75, 26);
            this.num4TubeludYinWei.TabIndex = 18;
            // 
            // lab4TubeludYinWei
            // 
            this.lab4TubeludYinWei.AutoSize = true;
            this.lab4TubeludYinWei.Location = new System.Drawing.Point(252, 90);
            this.lab4TubeludYinWei.Name = "lab4TubeludYinWei";
            this.lab4TubeludYinWei.Size = new System.Drawing.Size(101, 12);
            this.lab4TubeludYinWei.TabIndex = 19;
            this.lab4TubeludYinWei.Text = "4.0²套管上下印位";
            // 
            // num6TubeludYinWei
            // 
            this.num6TubeludYinWei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num6TubeludYinWei.Location = new System.Drawing.Point(356, 121);
            this.num6TubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num6TubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num6TubeludYinWei.Name = "num6TubeludYinWei";
            this.num6TubeludYinWei.Size = new System.Drawing.Size(75, 26);
            this.num6TubeludYinWei.TabIndex = 16;
            // 
            // lab6TubeludYinWei
            // 
            this.lab6TubeludYinWei.AutoSize = true;
            this.lab6TubeludYinWei.Location = new System.Drawing.Point(252, 122);
            this.lab6TubeludYinWei.Name = "lab6TubeludYinWei";
            this.lab6TubeludYinWei.Size = new System.Drawing.Size(101, 12);
            this.lab6TubeludYinWei.TabIndex = 17;
            this.lab6TubeludYinWei.Text = "6.0²套管上下印位";
            // 
            // num1TubeludYinWei
            // 
            this.num1TubeludYinWei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num1TubeludYinWei.Location = new System.Drawing.Point(356, 53);
            this.num1TubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num1TubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num1TubeludYinWei.Name = "num1TubeludYinWei";
            this.num1TubeludYinWei.Size = new System.Drawing.Size(75, 26);
            this.num1TubeludYinWei.TabIndex = 14;
            // 
            // lab1TubeludYinWei
            // 
            this.lab1TubeludYinWei.AutoSize = true;
            this.lab1TubeludYinWei.Location = new System.Drawing.Point(252, 57);
            this.lab1TubeludYinWei.Name = "lab1TubeludYinWei";
            this.lab1TubeludYinWei.Size = new System.Drawing.Size(101, 12);
            this.lab1TubeludYinWei.TabIndex = 15;
            this.lab1TubeludYinWei.Text = "1.0²套管上下印位";
            // 
            // num9LabeludYinWei
            // 
            this.num9LabeludYinWei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num9LabeludYinWei.Location = new System.Drawing.Point(144, 89);
            this.num9LabeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num9LabeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num9LabeludYinWei.Name = "num9LabeludYinWei";
            this.num9LabeludYinWei.Size = new System.Drawing.Size(75, 26);
            this.num9LabeludYinWei.TabIndex = 12;
            // 
            // lab9LabeludYinWei
            // 
            this.lab9LabeludYinWei.AutoSize = true;
            this.lab9LabeludYinWei.Location = new System.Drawing.Point(43, 92);
            this.lab9LabeludYinWei.Name = "lab9LabeludYinWei";
            this.lab9LabeludYinWei.Size = new System.Drawing.Size(95, 12);
            this.lab9LabeludYinWei.TabIndex = 13;
            this.lab9LabeludYinWei.Text = "9mm贴纸上下印位";
            // 
            // num12LabeludYinWei
            // 
            this.num12LabeludYinWei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num12LabeludYinWei.Location = new System.Drawing.Point(144, 122);
            this.num12LabeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num12LabeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num12LabeludYinWei.Name = "num12LabeludYinWei";
            this.num12LabeludYinWei.Size = new System.Drawing.Size(75, 26);
            this.num12LabeludYinWei.TabIndex = 10;
            // 
            // lab12LabeludYinWei
            // 
            this.lab12LabeludYinWei.AutoSize = true;
            this.lab12LabeludYinWei.Location = new System.Drawing.Point(36, 124);
            this.lab12LabeludYinWei.Name = "lab12LabeludYinWei";
            this.lab12LabeludYinWei.Size = new System.Drawing.Size(101, 12);
            this.lab12LabeludYinWei.TabIndex = 11;
            this.lab12LabeludYinWei.Text = "12mm贴纸上下印位";
            // 
            // numMarkerBarlrYinWei
            // 
            this.numMarkerBarlrYinWei.Location = new System.Drawing.Point(850, 22);
            this.numMarkerBarlrYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numMarkerBarlrYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.numMarkerBarlrYinWei.Name = "numMarkerBarlrYinWei";
            this.numMarkerBarlrYinWei.Size = new System.Drawing.Size(70, 21);
            this.numMarkerBarlrYinWei.TabIndex = 8;
            this.numMarkerBarlrYinWei.Visible = false;
            // 
            // labMarkerBarlrYinWei
            // 
            this.labMarkerBarlrYinWei.AutoSize = true;
            this.labMarkerBarlrYinWei.Location = new System.Drawing.Point(714, 24);
            this.labMarkerBarlrYinWei.Name = "labMarkerBarlrYinWei";
            this.labMarkerBarlrYinWei.Size = new System.Drawing.Size(131, 12);
            this.labMarkerBarlrYinWei.TabIndex = 9;
            this.labMarkerBarlrYinWei.Text = "4.8盒装热缩管左右印位";
            this.labMarkerBarlrYinWei.Visible = false;
            // 
            // numTubelrYinWei
            // 
            this.numTubelrYinWei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numTubelrYinWei.Location = new System.Drawing.Point(356, 20);
            this.numTubelrYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numTubelrYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.numTubelrYinWei.Name = "numTubelrYinWei";
            this.numTubelrYinWei.Size = new System.Drawing.Size(76, 26);
            this.numTubelrYinWei.TabIndex = 6;
            // 
            // labTubelrYinWei
            // 
            this.labTubelrYinWei.AutoSize = true;
            this.labTubelrYinWei.Location = new System.Drawing.Point(273, 22);
            this.labTubelrYinWei.Name = "labTubelrYinWei";
            this.labTubelrYinWei.Size = new System.Drawing.Size(77, 12);
            this.labTubelrYinWei.TabIndex = 7;
            this.labTubelrYinWei.Text = "套管左右印位";
            // 
            // numHotTubelrYinWei
            // 
            this.numHotTubelrYinWei.Location = new System.Drawing.Point(607, 20);
            this.numHotTubelrYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numHotTubelrYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.numHotTubelrYinWei.Name = "numHotTubelrYinWei";
            this.numHotTubelrYinWei.Size = new System.Drawing.Size(74, 21);
            this.numHotTubelrYinWei.TabIndex = 4;
            this.numHotTubelrYinWei.Visible = false;
            // 
            // labHotTubelrYinWei
            // 
            this.labHotTubelrYinWei.AutoSize = true;
            this.labHotTubelrYinWei.Location = new System.Drawing.Point(502, 22);
            this.labHotTubelrYinWei.Name = "labHotTubelrYinWei";
            this.labHotTubelrYinWei.Size = new System.Drawing.Size(89, 12);
            this.labHotTubelrYinWei.TabIndex = 5;
            this.labHotTubelrYinWei.Text = "热缩管左右印位";
            this.labHotTubelrYinWei.Visible = false;
            // 
            // grbCutZero
            // 
            this.grbCutZero.BackColor = System.Drawing.SystemColors.Control;
            this.grbCutZero.Controls.Add(this.labMarkerBarCutZero);
            this.grbCutZero.Controls.Add(this.numMarkerBarCutZero);
            this.grbCutZero.Controls.Add(this.labHotTubeCutZero);
            this.grbCutZero.Controls.Add(this.numHotTubeCutZero);
            this.grbCutZero.Controls.Add(this.labTCutZero);
            this.grbCutZero.Controls.Add(this.numTCutZero);
            this.grbCutZero.Controls.Add(this.numLabelCutZero);
            this.grbCutZero.Controls.Add(this.labLabelCutZero);
            this.grbCutZero.Location = new System.Drawing.Point(15, 177);
            this.grbCutZero.Name = "grbCutZero";
            this.grbCutZero.Size = new System.Drawing.Size(457, 58);
            this.grbCutZero.TabIndex = 24;
            this.grbCutZero.TabStop = false;
            this.grbCutZero.Text = "半切零位调整";
            // 
            // labMarkerBarCutZero
            // 
            this.labMarkerBarCutZero.AutoSize = true;
            this.labMarkerBarCutZero.Location = new System.Drawing.Point(690, 23);
            this.labMarkerBarCutZero.Name = "labMarkerBarCutZero";
            this.labMarkerBarCutZero.Size = new System.Drawing.Size(155, 12);
            this.labMarkerBarCutZero.TabIndex = 11;
            this.labMarkerBarCutZero.Text = "4.8盒装热缩管半切零位调整";
            this.labMarkerBarCutZero.Visible = false;
            // 
            // numMarkerBarCutZero
            // 
            this.numMarkerBarCutZero.Location = new System.Drawing.Point(850, 20);
            this.numMarkerBarCutZero.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numMarkerBarCutZero.Name = "numMarkerBarCutZero";
            this.numMarkerBarCutZero.Size = new System.Drawing.Size(70, 21);
            this.numMarkerBarCutZero.TabIndex = 10;
            this.numMarkerBarCutZero.Visible = false;
            // 
            // labHotTubeCutZero
            // 
            this.labHotTubeCutZero.AutoSize = true;
            this.labHotTubeCutZero.Location = new System.Drawing.Point(482, 23);
            this.labHotTubeCutZero.Name = "labHotTubeCutZero";
            this.labHotTubeCutZero.Size = new System.Drawing.Size(113, 12);
            this.labHotTubeCutZero.TabIndex = 9;
            this.labHotTubeCutZero.Text = "热缩管半切零位调整";
            this.labHotTubeCutZero.Visible = false;
            // 
            // numHotTubeCutZero
            // 
            this.numHotTubeCutZero.Location = new System.Drawing.Point(607, 20);
            this.numHotTubeCutZero.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numHotTubeCutZero.Name = "numHotTubeCutZero";
            this.numHotTubeCutZero.Size = new System.Drawing.Size(74, 21);
            this.numHotTubeCutZero.TabIndex = 8;
            this.numHotTubeCutZero.Visible = false;
            // 
            // labTCutZero
            // 
            this.labTCutZero.AutoSize = true;
            this.labTCutZero.Location = new System.Drawing.Point(249, 23);
            this.labTCutZero.Name = "labTCutZero";
            this.labTCutZero.Size = new System.Drawing.Size(101, 12);
            this.labTCutZero.TabIndex = 7;
            this.labTCutZero.Text = "套管半切零位调整";
            // 
            // numTCutZero
            // 
            this.numTCutZero.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numTCutZero.Location = new System.Drawing.Point(356, 20);
            this.numTCutZero.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numTCutZero.Name = "numTCutZero";
            this.numTCutZero.Size = new System.Drawing.Size(76, 26);
            this.numTCutZero.TabIndex = 6;
            // 
            // grbQCutZero
            // 
            this.grbQCutZero.BackColor = System.Drawing.SystemColors.Control;
            this.grbQCutZero.Controls.Add(this.labQMarkerBarCutZero);
            this.grbQCutZero.Controls.Add(this.numQMarkerBarCutZero);
            this.grbQCutZero.Controls.Add(this.labQHotTubeCutZero);
            this.grbQCutZero.Controls.Add(this.numQHotTubeCutZero);
            this.grbQCutZero.Controls.Add(this.labQTubeCutZero);
            this.grbQCutZero.Controls.Add(this.numQTubeCutZero);
            this.grbQCutZero.Controls.Add(this.labQLabelCutZero);
            this.grbQCutZero.Controls.Add(this.numQLabelCutZero);
            this.grbQCutZero.Location = new System.Drawing.Point(15, 248);
            this.grbQCutZero.Name = "grbQCutZero";
            this.grbQCutZero.Size = new System.Drawing.Size(457, 58);
            this.grbQCutZero.TabIndex = 25;
            this.grbQCutZero.TabStop = false;
            this.grbQCutZero.Text = "全切零位调整";
            // 
            // labQMarkerBarCutZero
            // 
            this.labQMarkerBarCutZero.AutoSize = true;
            this.labQMarkerBarCutZero.Location = new System.Drawing.Point(690, 22);
            this.labQMarkerBarCutZero.Name = "labQMarkerBarCutZero";
            this.labQMarkerBarCutZero.Size = new System.Drawing.Size(155, 12);
            this.labQMarkerBarCutZero.TabIndex = 19;
            this.labQMarkerBarCutZero.Text = "4.8盒装热缩管全切零位调整";
            this.labQMarkerBarCutZero.Visible = false;
            // 
            // numQMarkerBarCutZero
            // 
            this.numQMarkerBarCutZero.Location = new System.Drawing.Point(850, 15);
            this.numQMarkerBarCutZero.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numQMarkerBarCutZero.Name = "numQMarkerBarCutZero";
            this.numQMarkerBarCutZero.Size = new System.Drawing.Size(70, 21);
            this.numQMarkerBarCutZero.TabIndex = 18;
            this.numQMarkerBarCutZero.Visible = false;
            // 
            // labQHotTubeCutZero
            // 
            this.labQHotTubeCutZero.AutoSize = true;
            this.labQHotTubeCutZero.Location = new System.Drawing.Point(485, 24);
            this.labQHotTubeCutZero.Name = "labQHotTubeCutZero";
            this.labQHotTubeCutZero.Size = new System.Drawing.Size(113, 12);
            this.labQHotTubeCutZero.TabIndex = 17;
            this.labQHotTubeCutZero.Text = "热缩管全切零位调整";
            this.labQHotTubeCutZero.Visible = false;
            // 
            // numQHotTubeCutZero
            // 
            this.numQHotTubeCutZero.Location = new System.Drawing.Point(607, 20);
            this.numQHotTubeCutZero.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numQHotTubeCutZero.Name = "numQHotTubeCutZero";
            this.numQHotTubeCutZero.Size = new System.Drawing.Size(74, 21);
            this.numQHotTubeCutZero.TabIndex = 16;
            this.numQHotTubeCutZero.Visible = false;
            // 
            // labQTubeCutZero
            // 
            this.labQTubeCutZero.AutoSize = true;
            this.labQTubeCutZero.Location = new System.Drawing.Point(249, 24);
            this.labQTubeCutZero.Name = "labQTubeCutZero";
            this.labQTubeCutZero.Size = new System.Drawing.Size(101, 12);
            this.labQTubeCutZero.TabIndex = 15;
            this.labQTubeCutZero.Text = "套管全切零位调整";
            // 
            // numQTubeCutZero
            // 
            this.numQTubeCutZero.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numQTubeCutZero.Location = new System.Drawing.Point(356, 20);
            this.numQTubeCutZero.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numQTubeCutZero.Name = "numQTubeCutZero";
            this.numQTubeCutZero.Size = new System.Drawing.Size(76, 26);
            this.numQTubeCutZero.TabIndex = 14;
            // 
            // labQLabelCutZero
            // 
            this.labQLabelCutZero.AutoSize = true;
            this.labQLabelCutZero.Location = new System.Drawing.Point(39, 22);
            this.labQLabelCutZero.Name = "labQLabelCutZero";
            this.labQLabelCutZero.Size = new System.Drawing.Size(101, 12);
            this.labQLabelCutZero.TabIndex = 13;
            this.labQLabelCutZero.Text = "贴纸全切零位调整";
            // 
            // numQLabelCutZero
            // 
            this.numQLabelCutZero.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numQLabelCutZero.Location = new System.Drawing.Point(144, 20);
            this.numQLabelCutZero.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numQLabelCutZero.Name = "numQLabelCutZero";
            this.numQLabelCutZero.Size = new System.Drawing.Size(72, 26);
            this.numQLabelCutZero.TabIndex = 12;
            // 
            // grbCutDepth
            // 
            this.grbCutDepth.BackColor = System.Drawing.SystemColors.Control;
            this.grbCutDepth.Controls.Add(this.num6HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab6HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num6TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab6TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num12LabelCutDepth);
            this.grbCutDepth.Controls.Add(this.lab12LabelCutDepth);
            this.grbCutDepth.Controls.Add(this.num4HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab4HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num4TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab4TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num9LabelCutDepth);
            this.grbCutDepth.Controls.Add(this.lab9LabelCutDepth);
            this.grbCutDepth.Controls.Add(this.numMarkerBarCutDepth);
            this.grbCutDepth.Controls.Add(this.labMarkerBarCutDepth);
            this.grbCutDepth.Controls.Add(this.num2HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab2HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num1TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab1TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num6LabelCutDepth);
            this.grbCutDepth.Controls.Add(this.lab6LabelCutDepth);
            this.grbCutDepth.Location = new System.Drawing.Point(15, 320);
            this.grbCutDepth.Name = "grbCutDepth";
            this.grbCutDepth.Size = new System.Drawing.Size(457, 148);
            this.grbCutDepth.TabIndex = 26;
            this.grbCutDepth.TabStop = false;
            this.grbCutDepth.Text = "半切深度调整";
            // 
            // num6HotTubeCutDepth
            // 
            this.num6HotTubeCutDepth.Location = new System.Drawing.Point(608, 87);
            this.num6HotTubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num6HotTubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num6HotTubeCutDepth.Name = "num6HotTubeCutDepth";
            this.num6HotTubeCutDepth.Size = new System.Drawing.Size(74, 21);
            this.num6HotTubeCutDepth.TabIndex = 24;
            this.num6HotTubeCutDepth.Visible = false;
            // 
            // lab6HotTubeCutDepth
            // 
            this.lab6HotTubeCutDepth.AutoSize = true;
            this.lab6HotTubeCutDepth.Location = new System.Drawing.Point(465, 89);
            this.lab6HotTubeCutDepth.Name = "lab6HotTubeCutDepth";
            this.lab6HotTubeCutDepth.Size = new System.Drawing.Size(137, 12);
            this.lab6HotTubeCutDepth.TabIndex = 25;
            this.lab6HotTubeCutDepth.Text = "ø6.0热缩管半切深度调整";
            this.lab6HotTubeCutDepth.Visible = false;
            // 
            // num6TubeCutDepth
            // 
            this.num6TubeCutDepth.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num6TubeCutDepth.Location = new System.Drawing.Point(356, 87);
            this.num6TubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num6TubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num6TubeCutDepth.Name = "num6TubeCutDepth";
            this.num6TubeCutDepth.Size = new System.Drawing.Size(76, 26);
            this.num6TubeCutDepth.TabIndex = 22;
            // 
            // lab6TubeCutDepth
            // 
            this.lab6TubeCutDepth.AutoSize = true;
            this.lab6TubeCutDepth.Location = new System.Drawing.Point(228, 89);
            this.lab6TubeCutDepth.Name = "lab6TubeCutDepth";
            this.lab6TubeCutDepth.Size = new System.Drawing.Size(125, 12);
            this.lab6TubeCutDepth.TabIndex = 23;
            this.lab6TubeCutDepth.Text = "6.0²套管半切深度调整";
            // 
            // num12LabelCutDepth
            // 
            this.num12LabelCutDepth.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num12LabelCutDepth.Location = new System.Drawing.Point(144, 87);
            this.num12LabelCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num12LabelCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num12LabelCutDepth.Name = "num12LabelCutDepth";
            this.num12LabelCutDepth.Size = new System.Drawing.Size(72, 26);
            this.num12LabelCutDepth.TabIndex = 20;
            // 
            // lab12LabelCutDepth
            // 
            this.lab12LabelCutDepth.AutoSize = true;
            this.lab12LabelCutDepth.Location = new System.Drawing.Point(15, 89);
            this.lab12LabelCutDepth.Name = "lab12LabelCutDepth";
            this.lab12LabelCutDepth.Size = new System.Drawing.Size(125, 12);
            this.lab12LabelCutDepth.TabIndex = 21;
            this.lab12LabelCutDepth.Text = "12mm贴纸半切深度调整";
            // 
            // num4HotTubeCutDepth
            // 
            this.num4HotTubeCutDepth.Location = new System.Drawing.Point(608, 54);
            this.num4HotTubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num4HotTubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num4HotTubeCutDepth.Name = "num4HotTubeCutDepth";
            this.num4HotTubeCutDepth.Size = new System.Drawing.Size(74, 21);
            this.num4HotTubeCutDepth.TabIndex = 18;
            this.num4HotTubeCutDepth.Visible = false;
            // 
            // lab4HotTubeCutDepth
            // 
            this.lab4HotTubeCutDepth.AutoSize = true;
            this.lab4HotTubeCutDepth.Location = new System.Drawing.Point(466, 56);
            this.lab4HotTubeCutDepth.Name = "lab4HotTubeCutDepth";
            this.lab4HotTubeCutDepth.Size = new System.Drawing.Size(137, 12);
            this.lab4HotTubeCutDepth.TabIndex = 19;
            this.lab4HotTubeCutDepth.Text = "ø4.0热缩管半切深度调整";
            this.lab4HotTubeCutDepth.Visible = false;
            // 
            // num4TubeCutDepth
            // 
            this.num4TubeCutDepth.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num4TubeCutDepth.Location = new System.Drawing.Point(356, 54);
            this.num4TubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num4TubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num4TubeCutDepth.Name = "num4TubeCutDepth";
            this.num4TubeCutDepth.Size = new System.Drawing.Size(76, 26);
            this.num4TubeCutDepth.TabIndex = 16;
            // 
            // lab4TubeCutDepth
            // 
            this.lab4TubeCutDepth.AutoSize = true;
            this.lab4TubeCutDepth.Location = new System.Drawing.Point(228, 56);
            this.lab4TubeCutDepth.Name = "lab4TubeCutDepth";
            this.lab4TubeCutDepth.Size = new System.Drawing.Size(125, 12);
            this.lab4TubeCutDepth.TabIndex = 17;
            this.lab4TubeCutDepth.Text = "4.0²套管半切深度调整";
            // 
            // num9LabelCutDepth
            // 
            this.num9LabelCutDepth.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num9LabelCutDepth.Location = new System.Drawing.Point(144, 54);
            this.num9LabelCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num9LabelCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num9LabelCutDepth.Name = "num9LabelCutDepth";
            this.num9LabelCutDepth.Size = new System.Drawing.Size(72, 26);
            this.num9LabelCutDepth.TabIndex = 14;
            // 
            // lab9LabelCutDepth
            // 
            this.lab9LabelCutDepth.AutoSize = true;
            this.lab9LabelCutDepth.Location = new System.Drawing.Point(19, 56);
            this.lab9LabelCutDepth.Name = "lab9LabelCutDepth";
            this.lab9LabelCutDepth.Size = new System.Drawing.Size(119, 12);
            this.lab9LabelCutDepth.TabIndex = 15;
            this.lab9LabelCutDepth.Text = "9mm贴纸半切深度调整";
            // 
            // numMarkerBarCutDepth
            // 
            this.numMarkerBarCutDepth.Location = new System.Drawing.Point(850, 20);
            this.numMarkerBarCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numMarkerBarCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.numMarkerBarCutDepth.Name = "numMarkerBarCutDepth";
            this.numMarkerBarCutDepth.Size = new System.Drawing.Size(70, 21);
            this.numMarkerBarCutDepth.TabIndex = 12;
            this.numMarkerBarCutDepth.Visible = false;
            // 
            // labMarkerBarCutDepth
            // 
            this.labMarkerBarCutDepth.AutoSize = true;
            this.labMarkerBarCutDepth.Location = new System.Drawing.Point(690, 24);
            this.labMarkerBarCutDepth.Name = "labMarkerBarCutDepth";
            this.labMarkerBarCutDepth.Size = new System.Drawing.Size(155, 12);
            this.labMarkerBarCutDepth.TabIndex = 13;
            this.labMarkerBarCutDepth.Text = "4.8盒装热缩管半切深度调整";
            this.labMarkerBarCutDepth.Visible = false;
            // 
            // num2HotTubeCutDepth
            // 
            this.num2HotTubeCutDepth.Location = new System.Drawing.Point(608, 21);
            this.num2HotTubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num2HotTubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num2HotTubeCutDepth.Name = "num2HotTubeCutDepth";
            this.num2HotTubeCutDepth.Size = new System.Drawing.Size(74, 21);
            this.num2HotTubeCutDepth.TabIndex = 10;
            this.num2HotTubeCutDepth.Visible = false;
            // 
            // lab2HotTubeCutDepth
            // 
            this.lab2HotTubeCutDepth.AutoSize = true;
            this.lab2HotTubeCutDepth.Location = new System.Drawing.Point(465, 24);
            this.lab2HotTubeCutDepth.Name = "lab2HotTubeCutDepth";
            this.lab2HotTubeCutDepth.Size = new System.Drawing.Size(137, 12);
            this.lab2HotTubeCutDepth.TabIndex = 11;
            this.lab2HotTubeCutDepth.Text = "ø2.0热缩管半切深度调整";
            this.lab2HotTubeCutDepth.Visible = false;
            // 
            // num1TubeCutDepth
            // 
            this.num1TubeCutDepth.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num1TubeCutDepth.Location = new System.Drawing.Point(356, 22);
            this.num1TubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num1TubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num1TubeCutDepth.Name = "num1TubeCutDepth";
            this.num1TubeCutDepth.Size = new System.Drawing.Size(76, 26);
            this.num1TubeCutDepth.TabIndex = 8;
            // 
            // lab1TubeCutDepth
            // 
            this.lab1TubeCutDepth.AutoSize = true;
            this.lab1TubeCutDepth.Location = new System.Drawing.Point(228, 24);
            this.lab1TubeCutDepth.Name = "lab1TubeCutDepth";
            this.lab1TubeCutDepth.Size = new System.Drawing.Size(125, 12);
            this.lab1TubeCutDepth.TabIndex = 9;
            this.lab1TubeCutDepth.Text = "1.0²套管半切深度调整";
            // 
            // grbPrintHType
            // 
            this.grbPrintHType.BackColor = System.Drawing.SystemColors.Control;
            this.grbPrintHType.Controls.Add(this.labPrintHType);
            this.grbPrintHType.Controls.Add(this.radioHTypeA);
            this.grbPrintHType.Controls.Add(this.radioHTypeB);
            this.grbPrintHType.Controls.Add(this.radioHTypeC);
            this.grbPrintHType.Controls.Add(this.radioHTypeD);
            this.grbPrintHType.Location = new System.Drawing.Point(483, 79);
            this.grbPrintHType.Name = "grbPrintHType";
            this.grbPrintHType.Size = new System.Drawing.Size(457, 58);
            this.grbPrintHType.TabIndex = 28;
            this.grbPrintHType.TabStop = false;
            this.grbPrintHType.Text = "打印头";
            // 
            // grbDPI
            // 
            this.grbDPI.BackColor = System.Drawing.SystemColors.Control;
            this.grbDPI.Controls.Add(this.btnCalMarkerBarDPI);
            this.grbDPI.Controls.Add(this.btnCalHotTubeDPI);
            this.grbDPI.Controls.Add(this.btnCalTubeDPI);
            this.grbDPI.Controls.Add(this.btnCalDPI);
            this.grbDPI.Controls.Add(this.numMarkerBarDPI);
            this.grbDPI.Controls.Add(this.labMarkerBarDPI);
            this.grbDPI.Controls.Add(this.numHotTubeDPI);
            this.grbDPI.Controls.Add(this.labHotTubeDPI);
            this.grbDPI.Controls.Add(this.btnTubePrintTest);
            this.grbDPI.Controls.Add(this.btnLabelPrintTest);
            this.grbDPI.Controls.Add(this.numTubeDPI);
            this.grbDPI.Controls.Add(this.labTubeDPI);
            this.grbDPI.Controls.Add(this.numDPI);
            this.grbDPI.Controls.Add(this.labDPI);
            this.grbDPI.Location = new System.Drawing.Point(483, 285);
            this.grbDPI.Name = "grbDPI";
            this.grbDPI.Size = new System.Drawing.Size(457, 86);
            this.grbDPI.TabIndex = 29;
            this.grbDPI.TabStop = false;
            this.grbDPI.Text = "DPI";
            // 
            // btnCalMarkerBarDPI
            // 
            this.btnCalMarkerBarDPI.Location = new System.Drawing.Point(851, 15);
            this.btnCalMarkerBarDPI.Name = "btnCalMarkerBarDPI";
            this.btnCalMarkerBarDPI.Size = new System.Drawing.Size(69, 23);
            this.btnCalMarkerBarDPI.TabIndex = 19;
            this.btnCalMarkerBarDPI.Text = "计算";
            this.btnCalMarkerBarDPI.UseVisualStyleBackColor = true;
            this.btnCalMarkerBarDPI.Visible = false;
            this.btnCalMarkerBarDPI.Click += new System.EventHandler(this.btnCalMarkerBarDPI_Click);
            // 
            // btnCalHotTubeDPI
            // 
            this.btnCalHotTubeDPI.Location = new System.Drawing.Point(605, 18);
            this.btnCalHotTubeDPI.Name = "btnCalHotTubeDPI";
            this.btnCalHotTubeDPI.Size = new System.Drawing.Size(73, 23);
            this.btnCalHotTubeDPI.TabIndex = 18;
            this.btnCalHotTubeDPI.Text = "计算";
            this.btnCalHotTubeDPI.UseVisualStyleBackColor = true;
            this.btnCalHotTubeDPI.Visible = false;
            this.btnCalHotTubeDPI.Click += new System.EventHandler(this.btnCalHotTubeDPI_Click);
            // 
            // btnCalTubeDPI
            // 
            this.btnCalTubeDPI.Location = new System.Drawing.Point(363, 18);
            this.btnCalTubeDPI.Name = "btnCalTubeDPI";
            this.btnCalTubeDPI.Size = new System.Drawing.Size(69, 23);
            this.btnCalTubeDPI.TabIndex = 17;
            this.btnCalTubeDPI.Text = "计算";
            this.btnCalTubeDPI.UseVisualStyleBackColor = true;
            this.btnCalTubeDPI.Click += new System.EventHandler(this.btnCalTubeDPI_Click);
            // 
            // btnCalDPI
            // 
            this.btnCalDPI.Location = new System.Drawing.Point(147, 18);
            this.btnCalDPI.Name = "btnCalDPI";
            this.btnCalDPI.Size = new System.Drawing.Size(69, 23);
            this.btnCalDPI.TabIndex = 16;
            this.btnCalDPI.Text = "计算";
            this.btnCalDPI.UseVisualStyleBackColor = true;
            this.btnCalDPI.Click += new System.EventHandler(this.btnCalDPI_Click);
            // 
            // numMarkerBarDPI
            // 
            this.numMarkerBarDPI.Location = new System.Drawing.Point(787, 18);
            this.numMarkerBarDPI.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numMarkerBarDPI.Name = "numMarkerBarDPI";
            this.numMarkerBarDPI.Size = new System.Drawing.Size(58, 21);
            this.numMarkerBarDPI.TabIndex = 14;
            this.numMarkerBarDPI.Visible = false;
            // 
            // labMarkerBarDPI
            // 
            this.labMarkerBarDPI.AutoSize = true;
            this.labMarkerBarDPI.Location = new System.Drawing.Point(684, 22);
            this.labMarkerBarDPI.Name = "labMarkerBarDPI";
            this.labMarkerBarDPI.Size = new System.Drawing.Size(101, 12);
            this.labMarkerBarDPI.TabIndex = 15;
            this.labMarkerBarDPI.Text = "4.8盒装热缩管DPI";
            this.labMarkerBarDPI.Visible = false;
            // 
            // numHotTubeDPI
            // 
            this.numHotTubeDPI.Location = new System.Drawing.Point(530, 19);
            this.numHotTubeDPI.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numHotTubeDPI.Name = "numHotTubeDPI";
            this.numHotTubeDPI.Size = new System.Drawing.Size(65, 21);
            this.numHotTubeDPI.TabIndex = 12;
            this.numHotTubeDPI.Visible = false;
            // 
            // labHotTubeDPI
            // 
            this.labHotTubeDPI.AutoSize = true;
            this.labHotTubeDPI.Location = new System.Drawing.Point(465, 23);
            this.labHotTubeDPI.Name = "labHotTubeDPI";
            this.labHotTubeDPI.Size = new System.Drawing.Size(59, 12);
            this.labHotTubeDPI.TabIndex = 13;
            this.labHotTubeDPI.Text = "热缩管DPI";
            this.labHotTubeDPI.Visible = false;
            // 
            // btnTubePrintTest
            // 
            this.btnTubePrintTest.Location = new System.Drawing.Point(230, 50);
            this.btnTubePrintTest.Name = "btnTubePrintTest";
            this.btnTubePrintTest.Size = new System.Drawing.Size(202, 23);
            this.btnTubePrintTest.TabIndex = 72;
            this.btnTubePrintTest.Text = "打印套管测试页";
            this.btnTubePrintTest.UseVisualStyleBackColor = true;
            this.btnTubePrintTest.Click += new System.EventHandler(this.btnTubePrintTest_Click);
            // 
            // btnLabelPrintTest
            // 
            this.btnLabelPrintTest.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLabelPrintTest.Location = new System.Drawing.Point(17, 51);
            this.btnLabelPrintTest.Name = "btnLabelPrintTest";
            this.btnLabelPrintTest.Size = new System.Drawing.Size(197, 23);
            this.btnLabelPrintTest.TabIndex = 71;
            this.btnLabelPrintTest.Text = "打印贴纸测试页";
            this.btnLabelPrintTest.UseVisualStyleBackColor = true;
            this.btnLabelPrintTest.Click += new System.EventHandler(this.btnLabelPrintTest_Click);
            // 
            // numTubeDPI
            // 
            this.numTubeDPI.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numTubeDPI.Location = new System.Drawing.Point(278, 18);
            this.numTubeDPI.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numTubeDPI.Name = "numTubeDPI";
            this.numTubeDPI.Size = new System.Drawing.Size(72, 26);
            this.numTubeDPI.TabIndex = 10;
            // 
            // labTubeDPI
            // 
            this.labTubeDPI.AutoSize = true;
            this.labTubeDPI.Location = new System.Drawing.Point(228, 22);
            this.labTubeDPI.Name = "labTubeDPI";
            this.labTubeDPI.Size = new System.Drawing.Size(47, 12);
            this.labTubeDPI.TabIndex = 11;
            this.labTubeDPI.Text = "套管DPI";
            // 
            // chkBlt
            // 
            this.chkBlt.AutoSize = true;
            this.chkBlt.Location = new System.Drawing.Point(24, 99);
            this.chkBlt.Name = "chkBlt";
            this.chkBlt.Size = new System.Drawing.Size(90, 16);
            this.chkBlt.TabIndex = 30;
            this.chkBlt.Text = "Blt打开状态";
            this.chkBlt.UseVisualStyleBackColor = true;
            // 
            // numHostTime
            // 
            this.numHostTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numHostTime.Location = new System.Drawing.Point(84, 18);
            this.numHostTime.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numHostTime.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numHostTime.Name = "numHostTime";
            this.numHostTime.Size = new System.Drawing.Size(75, 26);
            this.numHostTime.TabIndex = 31;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "发热时间";
            // 
            // chkCover
            // 
            this.chkCover.AutoSize = true;
            this.chkCover.Location = new System.Drawing.Point(18, 22);
            this.chkCover.Name = "chkCover";
            this.chkCover.Size = new System.Drawing.Size(96, 16);
            this.chkCover.TabIndex = 35;
            this.chkCover.Text = "盖盖检测关闭";
            this.chkCover.UseVisualStyleBackColor = true;
            // 
            // grbswich
            // 
            this.grbswich.BackColor = System.Drawing.SystemColors.Control;
            this.grbswich.Controls.Add(this.chkRibOpt);
            this.grbswich.Controls.Add(this.chkLabOpt);
            this.grbswich.Controls.Add(this.chkCover);
            this.grbswich.Location = new System.Drawing.Point(482, 15);
            this.grbswich.Name = "grbswich";
            this.grbswich.Size = new System.Drawing.Size(458, 51);
            this.grbswich.TabIndex = 50;
            this.grbswich.TabStop = false;
            this.grbswich.Text = "光电开关";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 52;
            this.label2.Text = "环境温度";
            // 
            // numTemper
            // 
            this.numTemper.DecimalPlaces = 1;
            this.numTemper.Enabled = false;
            this.numTemper.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numTemper.Location = new System.Drawing.Point(85, 57);
            this.numTemper.Name = "numTemper";
            this.numTemper.Size = new System.Drawing.Size(74, 26);
            this.numTemper.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(297, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 54;
            this.label3.Text = "设备电压";
            // 
            // numVol
            // 
            this.numVol.DecimalPlaces = 1;
            this.numVol.Enabled = false;
            this.numVol.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numVol.Location = new System.Drawing.Point(363, 57);
            this.numVol.Name = "numVol";
            this.numVol.Size = new System.Drawing.Size(68, 26);
            this.numVol.TabIndex = 53;
            // 
            // numRibbonLeft
            // 
            this.numRibbonLeft.DecimalPlaces = 2;
            this.numRibbonLeft.Enabled = false;
            this.numRibbonLeft.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numRibbonLeft.Location = new System.Drawing.Point(119, 475);
            this.numRibbonLeft.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numRibbonLeft.Name = "numRibbonLeft";
            this.numRibbonLeft.ReadOnly = true;
            this.numRibbonLeft.Size = new System.Drawing.Size(75, 26);
            this.numRibbonLeft.TabIndex = 55;
            // 
            // numLabelLeft
            // 
            this.numLabelLeft.DecimalPlaces = 2;
            this.numLabelLeft.Enabled = false;
            this.numLabelLeft.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numLabelLeft.Location = new System.Drawing.Point(119, 510);
            this.numLabelLeft.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numLabelLeft.Name = "numLabelLeft";
            this.numLabelLeft.ReadOnly = true;
            this.numLabelLeft.Size = new System.Drawing.Size(74, 26);
            this.numLabelLeft.TabIndex = 57;
            // 
            // btnRibbonLeft
            // 
            this.btnRibbonLeft.Location = new System.Drawing.Point(16, 475);
            this.btnRibbonLeft.Name = "btnRibbonLeft";
            this.btnRibbonLeft.Size = new System.Drawing.Size(96, 23);
            this.btnRibbonLeft.TabIndex = 58;
            this.btnRibbonLeft.Text = "读取色带用量";
            this.btnRibbonLeft.UseVisualStyleBackColor = true;
            this.btnRibbonLeft.Click += new System.EventHandler(this.btnRibbonLeft_Click);
            // 
            // btnLabelLeft
            // 
            this.btnLabelLeft.Location = new System.Drawing.Point(16, 508);
            this.btnLabelLeft.Name = "btnLabelLeft";
            this.btnLabelLeft.Size = new System.Drawing.Size(96, 23);
            this.btnLabelLeft.TabIndex = 59;
            this.btnLabelLeft.Text = "读取贴纸用量";
            this.btnLabelLeft.UseVisualStyleBackColor = true;
            this.btnLabelLeft.Click += new System.EventHandler(this.btnLabelLeft_Click);
            // 
            // btnLabelOptCheck
            // 
            this.btnLabelOptCheck.Location = new System.Drawing.Point(376, 478);
            this.btnLabelOptCheck.Name = "btnLabelOptCheck";
            this.btnLabelOptCheck.Size = new System.Drawing.Size(96, 23);
            this.btnLabelOptCheck.TabIndex = 60;
            this.btnLabelOptCheck.Text = "贴纸光电校验";
            this.btnLabelOptCheck.UseVisualStyleBackColor = true;
            this.btnLabelOptCheck.Click += new System.EventHandler(this.btnLabelOptCheck_Click);
            // 
            // lblmsg
            // 
            this.lblmsg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblmsg.ForeColor = System.Drawing.Color.Red;
            this.lblmsg.Location = new System.Drawing.Point(481, 471);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(459, 39);
            this.lblmsg.TabIndex = 61;
            this.lblmsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numRibbon1
            // 
            this.numRibbon1.DecimalPlaces = 2;
            this.numRibbon1.Enabled = false;
            this.numRibbon1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numRibbon1.Location = new System.Drawing.Point(200, 474);
            this.numRibbon1.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numRibbon1.Name = "numRibbon1";
            this.numRibbon1.ReadOnly = true;
            this.numRibbon1.Size = new System.Drawing.Size(75, 26);
            this.numRibbon1.TabIndex = 62;
            // 
            // numRibbon2
            // 
            this.numRibbon2.DecimalPlaces = 2;
            this.numRibbon2.Enabled = false;
            this.numRibbon2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numRibbon2.Location = new System.Drawing.Point(281, 474);
            this.numRibbon2.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.numRibbon2.Name = "numRibbon2";
            this.numRibbon2.ReadOnly = true;
            this.numRibbon2.Size = new System.Drawing.Size(75, 26);
            this.numRibbon2.TabIndex = 63;
            // 
            // numLabel2
            // 
            this.numLabel2.DecimalPlaces = 2;
            this.numLabel2.Enabled = false;
            this.numLabel2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numLabel2.Location = new System.Drawing.Point(280, 510);
            this.numLabel2.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.numLabel2.Name = "numLabel2";
            this.numLabel2.ReadOnly = true;
            this.numLabel2.Size = new System.Drawing.Size(75, 26);
            this.numLabel2.TabIndex = 65;
            // 
            // numLabel1
            // 
            this.numLabel1.DecimalPlaces = 2;
            this.numLabel1.Enabled = false;
            this.numLabel1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numLabel1.Location = new System.Drawing.Point(199, 510);
            this.numLabel1.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numLabel1.Name = "numLabel1";
            this.numLabel1.ReadOnly = true;
            this.numLabel1.Size = new System.Drawing.Size(75, 26);
            this.numLabel1.TabIndex = 64;
            // 
            // btnDeviceLeft
            // 
            this.btnDeviceLeft.Location = new System.Drawing.Point(376, 513);
            this.btnDeviceLeft.Name = "btnDeviceLeft";
            this.btnDeviceLeft.Size = new System.Drawing.Size(96, 23);
            this.btnDeviceLeft.TabIndex = 66;
            this.btnDeviceLeft.Text = "读取整机用量";
            this.btnDeviceLeft.UseVisualStyleBackColor = true;
            this.btnDeviceLeft.Click += new System.EventHandler(this.btnDeviceLeft_Click);
            // 
            // btnClearDeviceLeft
            // 
            this.btnClearDeviceLeft.Location = new System.Drawing.Point(483, 513);
            this.btnClearDeviceLeft.Name = "btnClearDeviceLeft";
            this.btnClearDeviceLeft.Size = new System.Drawing.Size(96, 23);
            this.btnClearDeviceLeft.TabIndex = 67;
            this.btnClearDeviceLeft.Text = "清除整机用量";
            this.btnClearDeviceLeft.UseVisualStyleBackColor = true;
            this.btnClearDeviceLeft.Click += new System.EventHandler(this.btnClearDeviceLeft_Click);
            // 
            // chkFreePrtFunEn
            // 
            this.chkFreePrtFunEn.AutoSize = true;
            this.chkFreePrtFunEn.Enabled = false;
            this.chkFreePrtFunEn.Location = new System.Drawing.Point(133, 96);
            this.chkFreePrtFunEn.Name = "chkFreePrtFunEn";
            this.chkFreePrtFunEn.Size = new System.Drawing.Size(96, 16);
            this.chkFreePrtFunEn.TabIndex = 70;
            this.chkFreePrtFunEn.Text = "豁免打开状态";
            this.chkFreePrtFunEn.UseVisualStyleBackColor = true;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(782, 513);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 73;
            this.btnRead.Text = "读取";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btn9mmLabelPrint
            // 
            this.btn9mmLabelPrint.Location = new System.Drawing.Point(25, 29);
            this.btn9mmLabelPrint.Name = "btn9mmLabelPrint";
            this.btn9mmLabelPrint.Size = new System.Drawing.Size(96, 23);
            this.btn9mmLabelPrint.TabIndex = 74;
            this.btn9mmLabelPrint.Text = "9mm贴纸样张";
            this.btn9mmLabelPrint.UseVisualStyleBackColor = true;
            this.btn9mmLabelPrint.Click += new System.EventHandler(this.btn9mmLabelPrint_Click);
            // 
            // btn12mmLabelPrint
            // 
            this.btn12mmLabelPrint.Location = new System.Drawing.Point(142, 29);
            this.btn12mmLabelPrint.Name = "btn12mmLabelPrint";
            this.btn12mmLabelPrint.Size = new System.Drawing.Size(96, 23);
            this.btn12mmLabelPrint.TabIndex = 75;
            this.btn12mmLabelPrint.Text = "12mm贴纸样张";
            this.btn12mmLabelPrint.UseVisualStyleBackColor = true;
            this.btn12mmLabelPrint.Click += new System.EventHandler(this.btn12mmLabelPrint_Click);
            // 
            // btnTubePrint
            // 
            this.btnTubePrint.Location = new System.Drawing.Point(262, 29);
            this.btnTubePrint.Name = "btnTubePrint";
            this.btnTubePrint.Size = new System.Drawing.Size(96, 23);
            this.btnTubePrint.TabIndex = 76;
            this.btnTubePrint.Text = "套管样张";
            this.btnTubePrint.UseVisualStyleBackColor = true;
            this.btnTubePrint.Click += new System.EventHandler(this.btnTubePrint_Click);
            // 
            // numDeepness
            // 
            this.numDeepness.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numDeepness.Location = new System.Drawing.Point(58, 60);
            this.numDeepness.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numDeepness.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDeepness.Name = "numDeepness";
            this.numDeepness.Size = new System.Drawing.Size(63, 26);
            this.numDeepness.TabIndex = 77;
            this.numDeepness.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // lblDeepness
            // 
            this.lblDeepness.AutoSize = true;
            this.lblDeepness.Location = new System.Drawing.Point(23, 65);
            this.lblDeepness.Name = "lblDeepness";
            this.lblDeepness.Size = new System.Drawing.Size(29, 12);
            this.lblDeepness.TabIndex = 78;
            this.lblDeepness.Text = "浓度";
            // 
            // numCopy
            // 
            this.numCopy.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numCopy.Increment = new decimal(new int[] { 4, 0, 0, 0 });
            this.numCopy.Location = new System.Drawing.Point(175, 58);
            this.numCopy.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numCopy.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numCopy.Name = "numCopy";
            this.numCopy.Size = new System.Drawing.Size(63, 26);
            this.numCopy.TabIndex = 79;
            this.numCopy.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lblcopy
            // 
            this.lblcopy.AutoSize = true;
            this.lblcopy.Location = new System.Drawing.Point(140, 63);
            this.lblcopy.Name = "lblcopy";
            this.lblcopy.Size = new System.Drawing.Size(29, 12);
            this.lblcopy.TabIndex = 80;
            this.lblcopy.Text = "份数";
            // 
            // grbprintsample
            // 
            this.grbprintsample.BackColor = System.Drawing.SystemColors.Control;
            this.grbprintsample.Controls.Add(this.btnTubePrint);
            this.grbprintsample.Controls.Add(this.numCopy);
            this.grbprintsample.Controls.Add(this.lblcopy);
            this.grbprintsample.Controls.Add(this.btn9mmLabelPrint);
            this.grbprintsample.Controls.Add(this.numDeepness);
            this.grbprintsample.Controls.Add(this.btn12mmLabelPrint);
            this.grbprintsample.Controls.Add(this.lblDeepness);
            this.grbprintsample.Location = new System.Drawing.Point(483, 379);
            this.grbprintsample.Name = "grbprintsample";
            this.grbprintsample.Size = new System.Drawing.Size(457, 89);
            this.grbprintsample.TabIndex = 81;
            this.grbprintsample.TabStop = false;
            this.grbprintsample.Text = "打印样张";
            // 
            // grbother
            // 
            this.grbother.BackColor = System.Drawing.SystemColors.Control;
            this.grbother.Controls.Add(this.numTemper);
            this.grbother.Controls.Add(this.label1);
            this.grbother.Controls.Add(this.numHostTime);
            this.grbother.Controls.Add(this.chkFreePrtFunEn);
            this.grbother.Controls.Add(this.numLabOptVal);
            this.grbother.Controls.Add(this.labLabOptVal);
            this.grbother.Controls.Add(this.label2);
            this.grbother.Controls.Add(this.numVol);
            this.grbother.Controls.Add(this.label3);
            this.grbother.Controls.Add(this.chkBlt);
            this.grbother.Location = new System.Drawing.Point(483, 150);
            this.grbother.Name = "grbother";
            this.grbother.Size = new System.Drawing.Size(457, 125);
            this.grbother.TabIndex = 82;
            this.grbother.TabStop = false;
            this.grbother.Text = "其他设置";
            // 
            // frmP100DeviceSet3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(955, 560);
            this.Controls.Add(this.grbother);
            this.Controls.Add(this.grbprintsample);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnClearDeviceLeft);
            this.Controls.Add(this.btnDeviceLeft);
            this.Controls.Add(this.numLabel2);
            this.Controls.Add(this.numLabel1);
            this.Controls.Add(this.numRibbon2);
            this.Controls.Add(this.numRibbon1);
            this.Controls.Add(this.lblmsg);
            this.Controls.Add(this.btnLabelOptCheck);
            this.Controls.Add(this.btnLabelLeft);
            this.Controls.Add(this.btnRibbonLeft);
            this.Controls.Add(this.numLabelLeft);
            this.Controls.Add(this.numRibbonLeft);
            this.Controls.Add(this.grbswich);
            this.Controls.Add(this.grbDPI);
            this.Controls.Add(this.grbPrintHType);
            this.Controls.Add(this.grbCutDepth);
            this.Controls.Add(this.grbQCutZero);
            this.Controls.Add(this.grbCutZero);
            this.Controls.Add(this.grbYInWei);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnDefault);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmP100DeviceSet3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "P50/56调机设置";
            this.Load += new System.EventHandler(this.frmP100DeviceSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numLabellrYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6LabeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6LabelCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabOptVal)).EndInit();
            this.grbYInWei.ResumeLayout(false);
            this.grbYInWei.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4HotTubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6HotTubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2HotTubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4TubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6TubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num1TubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num9LabeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num12LabeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarlrYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTubelrYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubelrYinWei)).EndInit();
            this.grbCutZero.ResumeLayout(false);
            this.grbCutZero.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubeCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCutZero)).EndInit();
            this.grbQCutZero.ResumeLayout(false);
            this.grbQCutZero.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQMarkerBarCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQHotTubeCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQTubeCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQLabelCutZero)).EndInit();
            this.grbCutDepth.ResumeLayout(false);
            this.grbCutDepth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num6HotTubeCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6TubeCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num12LabelCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4HotTubeCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4TubeCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num9LabelCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2HotTubeCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num1TubeCutDepth)).EndInit();
            this.grbPrintHType.ResumeLayout(false);
            this.grbPrintHType.PerformLayout();
            this.grbDPI.ResumeLayout(false);
            this.grbDPI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubeDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTubeDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHostTime)).EndInit();
            this.grbswich.ResumeLayout(false);
            this.grbswich.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTemper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbonLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeepness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCopy)).EndInit();
            this.grbprintsample.ResumeLayout(false);
            this.grbprintsample.PerformLayout();
            this.grbother.ResumeLayout(false);
            this.grbother.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.NumericUpDown numLabellrYinWei;
        private System.Windows.Forms.Label labLabellrYinWei;
        private System.Windows.Forms.Label lab6LabeludYinWei;
        private System.Windows.Forms.NumericUpDown num6LabeludYinWei;
        private System.Windows.Forms.Label labLabelCutZero;
        private System.Windows.Forms.NumericUpDown numLabelCutZero;
        private System.Windows.Forms.Label lab6LabelCutDepth;
        private System.Windows.Forms.NumericUpDown num6LabelCutDepth;
        private System.Windows.Forms.Label labDPI;
        /// <summary>
        /// Label DPI. Also the scale used for label test and sample prints, divided by 100.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numDPI;
        private System.Windows.Forms.Label labLabOptVal;
        private System.Windows.Forms.NumericUpDown numLabOptVal;
        private System.Windows.Forms.CheckBox chkLabOpt;
        private System.Windows.Forms.CheckBox chkRibOpt;
        private System.Windows.Forms.Label labPrintHType;
        private System.Windows.Forms.RadioButton radioHTypeA;
        private System.Windows.Forms.RadioButton radioHTypeB;
        private System.Windows.Forms.RadioButton radioHTypeC;
        private System.Windows.Forms.RadioButton radioHTypeD;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.GroupBox grbYInWei;
        private System.Windows.Forms.GroupBox grbCutZero;
        private System.Windows.Forms.Label labMarkerBarCutZero;
        private System.Windows.Forms.NumericUpDown numMarkerBarCutZero;
        private System.Windows.Forms.Label labHotTubeCutZero;
        private System.Windows.Forms.NumericUpDown numHotTubeCutZero;
        private System.Windows.Forms.Label labTCutZero;
        private System.Windows.Forms.NumericUpDown numTCutZero;
        private System.Windows.Forms.GroupBox grbQCutZero;
        private System.Windows.Forms.Label labQMarkerBarCutZero;
        private System.Windows.Forms.NumericUpDown numQMarkerBarCutZero;
        private System.Windows.Forms.Label labQHotTubeCutZero;
        private System.Windows.Forms.NumericUpDown numQHotTubeCutZero;
        private System.Windows.Forms.Label labQTubeCutZero;
        private System.Windows.Forms.NumericUpDown numQTubeCutZero;
        private System.Windows.Forms.Label labQLabelCutZero;
        private System.Windows.Forms.NumericUpDown numQLabelCutZero;
        private System.Windows.Forms.GroupBox grbCutDepth;
        private System.Windows.Forms.NumericUpDown num6HotTubeCutDepth;
        private System.Windows.Forms.Label lab6HotTubeCutDepth;
        private System.Windows.Forms.NumericUpDown num6TubeCutDepth;
        private System.Windows.Forms.Label lab6TubeCutDepth;
        private System.Windows.Forms.NumericUpDown num12LabelCutDepth;
        private System.Windows.Forms.Label lab12LabelCutDepth;
        private System.Windows.Forms.NumericUpDown num4HotTubeCutDepth;
        private System.Windows.Forms.Label lab4HotTubeCutDepth;
        private System.Windows.Forms.NumericUpDown num4TubeCutDepth;
        private System.Windows.Forms.Label lab4TubeCutDepth;
        private System.Windows.Forms.NumericUpDown num9LabelCutDepth;
        private System.Windows.Forms.Label lab9LabelCutDepth;
        private System.Windows.Forms.NumericUpDown numMarkerBarCutDepth;
        private System.Windows.Forms.Label labMarkerBarCutDepth;
        private System.Windows.Forms.NumericUpDown num2HotTubeCutDepth;
        private System.Windows.Forms.Label lab2HotTubeCutDepth;
        private System.Windows.Forms.NumericUpDown num1TubeCutDepth;
        private System.Windows.Forms.Label lab1TubeCutDepth;
        private System.Windows.Forms.GroupBox grbPrintHType;
        private System.Windows.Forms.GroupBox grbDPI;
        private System.Windows.Forms.NumericUpDown numMarkerBarDPI;
        private System.Windows.Forms.Label labMarkerBarDPI;
        private System.Windows.Forms.NumericUpDown numHotTubeDPI;
        private System.Windows.Forms.Label labHotTubeDPI;
        /// <summary>
        /// Tube DPI. Also the scale used for tube test and sample prints.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTubeDPI;
        private System.Windows.Forms.Label labTubeDPI;
        private System.Windows.Forms.NumericUpDown numMarkerBarlrYinWei;
        private System.Windows.Forms.Label labMarkerBarlrYinWei;
        private System.Windows.Forms.NumericUpDown numTubelrYinWei;
        private System.Windows.Forms.Label labTubelrYinWei;
        private System.Windows.Forms.NumericUpDown numHotTubelrYinWei;
        private System.Windows.Forms.Label labHotTubelrYinWei;
        private System.Windows.Forms.NumericUpDown numMarkerBarludYinWei;
        private System.Windows.Forms.Label labMarkerBarludYinWei;
        private System.Windows.Forms.NumericUpDown num4HotTubeludYinWei;
        private System.Windows.Forms.Label lab4HotTubeludYinWei;
        private System.Windows.Forms.NumericUpDown num6HotTubeludYinWei;
        private System.Windows.Forms.Label lab6HotTubeludYinWei;
        private System.Windows.Forms.NumericUpDown num2HotTubeludYinWei;
        private System.Windows.Forms.Label lab2HotTubeludYinWei;
        private System.Windows.Forms.NumericUpDown num4TubeludYinWei;
        private System.Windows.Forms.Label lab4TubeludYinWei;
        private System.Windows.Forms.NumericUpDown num6TubeludYinWei;
        private System.Windows.Forms.Label lab6TubeludYinWei;
        private System.Windows.Forms.NumericUpDown num1TubeludYinWei;
        private System.Windows.Forms.Label lab1TubeludYinWei;
        private System.Windows.Forms.NumericUpDown num9LabeludYinWei;
        private System.Windows.Forms.Label lab9LabeludYinWei;
        private System.Windows.Forms.NumericUpDown num12LabeludYinWei;
        private System.Windows.Forms.Label lab12LabeludYinWei;
        private System.Windows.Forms.CheckBox chkBlt;
        private System.Windows.Forms.NumericUpDown numHostTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkCover;
        private System.Windows.Forms.GroupBox grbswich;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Disabled display of Temper in tenths, one decimal place.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTemper;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Disabled display of Vol in tenths, one decimal place.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numVol;
        /// <summary>
        /// Disabled, read-only display filled by btnRibbonLeft_Click.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numRibbonLeft;
        private System.Windows.Forms.NumericUpDown numLabelLeft;
        private System.Windows.Forms.Button btnRibbonLeft;
        private System.Windows.Forms.Button btnLabelLeft;
        private System.Windows.Forms.Button btnLabelOptCheck;
        /// <summary>
        /// Red status label. Handlers clear it at the start and set it only on success or a print
        /// error.
        /// </summary>
        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.NumericUpDown numRibbon1;
        private System.Windows.Forms.NumericUpDown numRibbon2;
        private System.Windows.Forms.NumericUpDown numLabel2;
        private System.Windows.Forms.NumericUpDown numLabel1;
        private System.Windows.Forms.Button btnDeviceLeft;
        private System.Windows.Forms.Button btnClearDeviceLeft;
        /// <summary>
        /// Disabled display of FreePrtFunEn. btnClearDeviceLeft_Click reads the same field after a
        /// clear.
        /// </summary>
        private System.Windows.Forms.CheckBox chkFreePrtFunEn;
        private System.Windows.Forms.Button btnCalDPI;
        private System.Windows.Forms.Button btnCalTubeDPI;
        private System.Windows.Forms.Button btnCalHotTubeDPI;
        private System.Windows.Forms.Button btnCalMarkerBarDPI;
        private System.Windows.Forms.Button btnLabelPrintTest;
        private System.Windows.Forms.Button btnTubePrintTest;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btn9mmLabelPrint;
        private System.Windows.Forms.Button btn12mmLabelPrint;
        private System.Windows.Forms.Button btnTubePrint;
        /// <summary>
        /// Print density for test and sample pages, designer range 1..7 with default 4.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numDeepness;
        private System.Windows.Forms.Label lblDeepness;
        /// <summary>
        /// Copy count for sample pages only, designer range 6..10 with step 4.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCopy;
        private System.Windows.Forms.Label lblcopy;
        private System.Windows.Forms.GroupBox grbprintsample;
        private System.Windows.Forms.GroupBox grbother;

        /// <summary>
        /// Parameterless so that the watcher threads can BeginInvoke UpdateUI_DEVINFOMethod without
        /// arguments.
        /// </summary>
        public delegate void UpdateUI_DEVINFO();
    }
}
