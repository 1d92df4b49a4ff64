/*
 * Shows a settings form for one USB device and moves one parameter profile between the device and
 * the form's controls by bulk write and read. Load creates the refresh delegate, starts WMI
 * watchers for USB plug and unplug, then runs a first refresh. Each refresh looks up the first
 * device path again and reads the profile whose number is in numMed_Sn. A read sends that number
 * and copies the reply into the shared dEV_INFO and then into the controls. A write copies the
 * controls into that same dEV_INFO, serializes it and sends it; hdev is opened and closed around
 * each exchange.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Management;
using Vellevia.Forms;
namespace Vellevia.UsbDev
{
    public class frmTP3000DeviceSet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Device path used by both read and write. It is replaced on every refresh, and again in
        /// ReadDevice when opening it fails.
        /// </summary>
        private string _strDevPath = "";
        /// <summary>
        /// -1 marks that no handle is open, matching INVALID_HANDLE_VALUE.
        /// </summary>
        private IntPtr hdev = (IntPtr)(-1);

        /// <summary>
        /// The one profile object shared by read and write. ReadDevice fills it from the reply, and
        /// SetDEV_INFO overwrites it from the controls before each write.
        /// </summary>
        private TP3000_MedPara dEV_INFO = new TP3000_MedPara();
        /// <summary>
        /// Compared with hdev after every OpenByPath call to tell a failed open from a usable
        /// handle.
        /// </summary>
        private const int INVALID_HANDLE_VALUE = -1;
        /// <summary>
        /// Created in InitUsbEvent and set back to null by StopUSBEventWatcher, so null means
        /// stopped or never created.
        /// </summary>
        System.Management.ManagementEventWatcher insertWatcher = null;
        System.Management.ManagementEventWatcher removeWatcher = null;
        /// <summary>
        /// Runs only the code that subscribes and starts both watchers, then ends;
        /// StopUSBEventWatcher joins it.
        /// </summary>
        private System.Threading.Thread usbEventThread;
        private bool InsertUsb = false;
        /// <summary>
        /// Assigned in the Load handler; the watcher handlers pass it to BeginInvoke, so it must be
        /// set before they fire.
        /// </summary>
        public UpdateUI_DEVINFO updateUI_DEVINFO = null;
        /// <summary>
        /// The title is joined with hyphens as TITLE-VERNO-state, so with a device present it reads
        /// TITLE-1.0-LINKUSB.
        /// </summary>
        private const string VERNO = "1.0";
        private const string TITLE = "TP3000调机";
        private const string LINKUSB = "已连接";
        private const string UNLINKUSB = "未连接";

        #region 窗体加载
        public frmTP3000DeviceSet(string strDevPath)
        {
            // Until Load runs, this is the path that ReadDevice and WriteDevice would use.
            _strDevPath = strDevPath;

            this.InitializeComponent();
            // The title shows the disconnected state until the first refresh on load finds a
            // device.
            this.Text = string.Format("{0}-{1}-{2}", TITLE, VERNO, UNLINKUSB);
        }

        /// <summary>
        /// Takes no arguments, so BeginInvoke can queue it without a parameter array.
        /// </summary>
        public delegate void UpdateUI_DEVINFO();
        /// <summary>
        /// Runs on the UI thread, either directly from Load or when a call queued by a watcher
        /// handler is processed.
        /// </summary>
        public void UpdateUI_DEVINFOMethod()
        {
            // Guard flag: a refresh that starts while another is running does nothing. The flag is
            // set and cleared around the whole read.
            if (!InsertUsb)
            {
                InsertUsb = true;
                // The path is queried again on every refresh, so the one passed to the constructor
                // is replaced as soon as the form loads.
                _strDevPath = OEMUsbCtrlFunc.GetFirstDevPath();
                if (!string.IsNullOrEmpty(_strDevPath))
                {
                    // The title switches to connected as soon as a path is found, whether or not
                    // the following read succeeds.
                    this.Text = string.Format("{0}-{1}-{2}", TITLE, VERNO, LINKUSB);
                    // The read uses the current numMed_Sn value. On the first refresh after load
                    // that is the control's default of 0, so profile 0 is requested.
                    ReadDevice();
                }
                else
                {
                    this.Text = this.Text = string.Format("{0}-{1}-{2}", TITLE, VERNO, UNLINKUSB);
                    // Blocks the UI thread for 100 ms before the guard flag is cleared.
                    System.Threading.Thread.Sleep(100);
                }
                InsertUsb = false;
            }
        }
        /// <summary>
        /// Hooked to the form's Load event in InitializeComponent.
        /// </summary>
        private void frmP100DeviceSet_Load(object sender, EventArgs e)
        {
            // The delegate must exist before InitUsbEvent starts the watchers, because their
            // handlers post it.
            updateUI_DEVINFO = new UpdateUI_DEVINFO(UpdateUI_DEVINFOMethod);

            InitNumControl();
            // The window handle exists once Load runs, so the handlers' BeginInvoke calls can post
            // to the UI thread from the first event on.
            InitUsbEvent();
            // The first refresh sets the title and reads the profile if a printer is already
            // plugged in.
            UpdateUI_DEVINFOMethod();
        }

        private void InitUsbEvent()
        {
            // Both queries run in the root\CIMV2 WMI namespace with privileges enabled on the
            // connection.
            System.Management.ManagementScope managementScope = new System.Management.ManagementScope("root\\CIMV2");
            managementScope.Options.EnablePrivileges = true;
            // Win32_USBControllerDevice instances appear and vanish for any USB device, so every
            // plug or unplug triggers a refresh. The 3-second WITHIN interval means events may
            // arrive up to about 3 seconds late.
            WqlEventQuery insertQuery = new WqlEventQuery("__InstanceCreationEvent",
                                        new TimeSpan(0, 0, 3), "TargetInstance isa 'Win32_USBControllerDevice'");
            // The watchers are only built here; they are started on usbEventThread.
            insertWatcher = new ManagementEventWatcher(managementScope, insertQuery);
            WqlEventQuery removeQuery = new WqlEventQuery("__InstanceDeletionEvent",
                                        new TimeSpan(0, 0, 3), "TargetInstance isa 'Win32_USBControllerDevice'");
            removeWatcher = new ManagementEventWatcher(managementScope, removeQuery);
            // The watchers are started off the UI thread. If either one throws while starting,
            // both are stopped and disposed.
            usbEventThread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                try
                {
                    insertWatcher.EventArrived += new EventArrivedEventHandler(InsertWatcher_EventArrived);
                    insertWatcher.Start();
                    removeWatcher.EventArrived += new EventArrivedEventHandler(RemoveWatcher_EventArrived);
                    removeWatcher.Start();
                }
                catch (Exception ex)
                {
                    StopUSBEventWatcher();
                }
            }));
            // Load does not wait for this thread, so the first refresh below can run before the
            // watchers are listening.
            usbEventThread.Start();
        }

        /// <summary>
        /// Several USB events can queue several refreshes. Each queued refresh finishes before the
        /// UI thread runs the next, so the InsertUsb guard lets every one of them do a full read
        /// exchange.
        /// </summary>
        private void RemoveWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                // WMI raises this event on a worker thread, so the refresh is posted to the UI
                // thread with BeginInvoke. The watcher is stopped while posting and restarted in
                // finally, even when BeginInvoke throws.
                removeWatcher.Stop();
                this.BeginInvoke(updateUI_DEVINFO);
            }
            catch (Exception ee)
            {
            }
            finally
            {
                removeWatcher.Start();
            }
        }

        /// <summary>
        /// Same pattern as RemoveWatcher_EventArrived, for the creation query.
        /// </summary>
        private void InsertWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                insertWatcher.Stop();
                this.BeginInvoke(updateUI_DEVINFO);
            }
            catch (Exception ee)
            {
            }
            finally
            {
                insertWatcher.Start();
            }
        }

        /// <summary>
        /// Each field is nulled after disposal, so repeated calls skip the watchers. Join waits for
        /// the start thread to finish, unless called from that thread.
        /// </summary>
        public void StopUSBEventWatcher()
        {
            // Any exception stops the remaining steps and is swallowed, so the method never throws
            // to its caller.
            try
            {
                if (insertWatcher != null)
                {
                    insertWatcher.Stop();
                    insertWatcher.Dispose();
                    insertWatcher = null;
                }
                if (removeWatcher != null)
                {
                    removeWatcher.Stop();
                    removeWatcher.Dispose();
                    removeWatcher = null;
                }
                if (usbEventThread != null)
                {
                    // The comparison with CurrentThread keeps the start thread from joining itself
                    // when it calls this from its own catch block.
                    if (usbEventThread.IsAlive && usbEventThread != System.Threading.Thread.CurrentThread)
                        usbEventThread.Join();
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region 读写处理
        /// <summary>
        /// The result of ReadDevice is not shown in lblmsg; the label is only cleared here. Values
        /// on screen change only when the read succeeds.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            ReadDevice();

        }


        private void btnWrite_Click(object sender, EventArgs e)
        {
            lblmsg.Text = string.Empty;
            // On failure lblmsg stays empty, because WriteDevice reports only true or false.
            if (WriteDevice())
            {
                lblmsg.Text = "写入成功";
            }
        }

        /// <summary>
        /// Returns true only after the frame is sent and a reply is read. Any exception is caught
        /// and gives false.
        /// </summary>
        private bool WriteDevice()
        {
            int result = 0;
            #region 异常
            try
            {
                // The check on the path happens before any control values are copied, so a write
                // that fails here leaves dEV_INFO unchanged.
                if (!UsbCtrlFunc.IsDeviceSet(_strDevPath))
                {
                    return false;
                }
                dEV_INFO = SetDEV_INFO();
                Byte[] dEV_INFOBuf = dEV_INFO.ToBytes();
                // The serialized profile becomes the payload of a command frame built below.
                if (dEV_INFOBuf != null)
                {
                    // Only a path present in the current device list is opened. Otherwise nothing
                    // is sent and the result stays false.
                    if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
                    {
                        hdev = OEMUsbCtrlFunc.OpenByPath(_strDevPath);
                        if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                        {
                            byte[] recvbuff = new Byte[8];
                            byte frameid = 90;
                            // The frame is built from a frame id and the payload; the whole frame
                            // is sent in one bulk write.
                            TP3000_RXFRAME_CMDINF sendframe = new TP3000_RXFRAME_CMDINF(frameid, dEV_INFOBuf);
                            byte[] sendbuff = sendframe.ToBytes();
                            // Success needs both a positive write count and a positive read count
                            // into the 8-byte reply buffer. The reply bytes are not examined.
                            int writebts = OEMUsbCtrlFunc.BulkWrite(hdev, sendbuff, sendbuff.Length, 500);
                            if (writebts > 0)
                            {
                                int readbts = OEMUsbCtrlFunc.BulkRead(hdev, recvbuff, recvbuff.Length, 500);
                                if (readbts > 0)
                                {
                                    result = 1;
                                }
                            }
                            // The handle is closed here whether or not the write and read counts
                            // were positive.
                            OEMUsbCtrlFunc.CloseDev(ref hdev);
                        }
                    }
                }
                if (result > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
            #endregion
            return false;
        }

        /// <summary>
        /// Called from each refresh and from the read button. Returns true only when a reply was
        /// read, parsed into dEV_INFO and pushed into the controls; every other path, including
        /// exceptions, returns false.
        /// </summary>
        private bool ReadDevice()
        {
            int result = 0;
            #region 异常
            try
            {
                if (!UsbCtrlFunc.IsDeviceSet(_strDevPath))
                {
                    return false;
                }

                if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
                {
                    // A handle left open by an earlier call is closed before a new one is opened,
                    // so at most one handle is held.
                    if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                    {
                        OEMUsbCtrlFunc.CloseDev(ref hdev);
                        hdev = (IntPtr)INVALID_HANDLE_VALUE;
                    }
                    hdev = OEMUsbCtrlFunc.OpenByPath(_strDevPath);
                    if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                    {
                        // Only profile numbers 0..254 are requested, although the control allows
                        // 255. At 255 nothing is sent and the call returns false.
                        if (numMed_Sn.Value >= 0 && numMed_Sn.Value < 255)
                        {
                            // Any positive read count is accepted, and FromBytes always receives
                            // the whole 46-byte buffer.
                            byte[] recvbuff = new byte[46];
                            byte frameid = 89;
                            // The payload is the single profile number; for example, a value of 12
                            // sends the payload {12}.
                            TP3000_RXFRAME_CMDINF sendframe = new TP3000_RXFRAME_CMDINF(frameid, new Byte[] { (byte)numMed_Sn.Value });
                            byte[] sendbuff = sendframe.ToBytes();
                            int writebts = OEMUsbCtrlFunc.BulkWrite(hdev, sendbuff, sendbuff.Length, 500);
                            if (writebts > 0)
                            {
                                int readbts = OEMUsbCtrlFunc.BulkRead(hdev, recvbuff, recvbuff.Length, 500);
                                if (readbts > 0)
                                {
                                    // InitDefault writes numMed_Sn too, so after a read the number
                                    // shown is the one in the reply, not necessarily the one
                                    // requested.
                                    dEV_INFO.FromBytes(recvbuff);
                                    InitDefault(dEV_INFO);
                                    result = 1;
                                }
                            }
                        }
                        // The handle is closed after each exchange, so hdev is open only for the
                        // span of one request.
                        OEMUsbCtrlFunc.CloseDev(ref hdev);
                    }
                    else
                    {
                        // When the path cannot be opened, the first enumerated device path is
                        // fetched so the next read tries that one.
                        _strDevPath = OEMUsbCtrlFunc.GetFirstDevPath();
                    }

                }
                if (result > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
            #endregion
            return false;
        }

        #endregion

        #region 参数赋值
        /// <summary>
        /// Each value is clamped into its control's Minimum..Maximum before assignment, because
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside that range. For example,
        /// a FeedErrRate of 12000 shows as 10000 and a Med_Type of 3 shows as 1. If any assignment
        /// throws, the fields after it stay unchanged.
        /// </summary>
        private void InitDefault(TP3000_MedPara dEV_INFO)
        {
            #region
            try
            {

                 // The profile number shown is replaced by the one the device returns.
                 this.numMed_Sn.Value = Math.Max(Math.Min(this.numMed_Sn.Maximum, dEV_INFO.Med_Sn), this.numMed_Sn.Minimum);
                 // numMed_Type allows only 0..1, so any other reply value is shown as 0 or 1.
                 this.numMed_Type.Value = Math.Max(Math.Min(this.numMed_Type.Maximum, dEV_INFO.Med_Type), this.numMed_Type.Minimum);
                 // The name is decoded as UTF-16 little-endian, so any zero padding in the buffer
                 // comes through as '\0' characters in the text.
                 this.txtMed_Name.Text = System.Text.Encoding.Unicode.GetString(dEV_INFO.Med_Name);
                 // numFeedErrRate is the one signed field, with range -10000..10000; for example,
                 // a reply of -12000 shows as -10000.
                 this.numFeedErrRate.Value = Math.Max(Math.Min(this.numFeedErrRate.Maximum, dEV_INFO.FeedErrRate), this.numFeedErrRate.Minimum);
                 // The step controls allow 0..65535, matching the ushort casts that SetDEV_INFO
                 // applies on the way back.
                 this.numJackTopStep.Value = Math.Max(Math.Min(this.numJackTopStep.Maximum, dEV_INFO.JackTopStep), this.numJackTopStep.Minimum);
                 this.numJackLowStep.Value = Math.Max(Math.Min(this.numJackLowStep.Maximum, dEV_INFO.JackLowStep), this.numJackLowStep.Minimum);
                 this.numH0CutStep.Value = Math.Max(Math.Min(this.numH0CutStep.Maximum, dEV_INFO.H0CutStep), this.numH0CutStep.Minimum);
                 this.numH1CutStep.Value = Math.Max(Math.Min(this.numH1CutStep.Maximum, dEV_INFO.H1CutStep), this.numH1CutStep.Minimum);
                 this.numFCutStep.Value = Math.Max(Math.Min(this.numFCutStep.Maximum, dEV_INFO.FCutStep), this.numFCutStep.Minimum);
                 this.numCutToHead.Value = Math.Max(Math.Min(this.numCutToHead.Maximum, dEV_INFO.CutToHead), this.numCutToHead.Minimum);

            }
            catch (Exception)
            {
            }
            #endregion
        }

        #endregion

        #region 赋值

        private void InitNumControl()
        {
            try
            {
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes the control values into the shared dEV_INFO and returns that same instance, so
        /// the form's copy and the one sent are one object.
        /// </summary>
        private TP3000_MedPara SetDEV_INFO()
        {
            try
            {
                
                 // The casts fit the control ranges: 0..255 fits byte, -10000..10000 fits short,
                 // and 0..65535 fits ushort. If a control range is widened past its cast type, the
                 // decimal conversion throws OverflowException and the catch returns a partly
                 // filled profile.
                 dEV_INFO.Med_Sn = (byte)numMed_Sn.Value;
                 // numMed_Type allows only 0..1, so only 0 or 1 is stored here.
                 dEV_INFO.Med_Type = (byte)numMed_Type.Value;
                 // UTF-16 little-endian, two bytes per character, matching the decoding in
                 // InitDefault. MaxLength 32 limits typed input, but text set by InitDefault is
                 // not limited by it.
                 Byte[] med_Name = System.Text.Encoding.Unicode.GetBytes(this.txtMed_Name.Text);
                 // The buffer is cleared first so a shorter name does not keep the tail of the
                 // previous one. The copy is cut to the buffer length, two bytes per character;
                 // for example, "AB" gives 4 bytes followed by zeros.
                 Array.Clear(dEV_INFO.Med_Name, 0, dEV_INFO.Med_Name.Length);
                 if (med_Name != null && med_Name.Length > 0)
                 {
                     Array.Copy(med_Name, 0, dEV_INFO.Med_Name, 0, Math.Min(med_Name.Length, dEV_INFO.Med_Name.Length));
                 }
                 // The range -10000..10000 fits short, so this cast keeps the sign.
                 dEV_INFO.FeedErrRate = (short)(numFeedErrRate.Value);
                 dEV_INFO.JackTopStep = (ushort)(numJackTopStep.Value);
                 dEV_INFO.JackLowStep = (ushort)(numJackLowStep.Value);
                 dEV_INFO.H0CutStep = (ushort)(numH0CutStep.Value);
                 dEV_INFO.H1CutStep = (ushort)(numH1CutStep.Value);
                 dEV_INFO.FCutStep = (ushort)(numFCutStep.Value);
                 dEV_INFO.CutToHead = (ushort)(numCutToHead.Value);

              // The returned object is dEV_INFO itself; WriteDevice assigns it back to the same
              // field.
              return dEV_INFO;
            }
            catch
            {
                // An exception leaves every field before the failing assignment updated and the
                // rest holding their earlier values.
                return dEV_INFO;
            }
        }

        #endregion

        #region 释放资源
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here. The WMI watchers are stopped only by
            // StopUSBEventWatcher.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTP3000DeviceSet));
            this.numMed_Sn = new System.Windows.Forms.NumericUpDown();
            this.labLabellrYinWei = new System.Windows.Forms.Label();
            this.lab6LabeludYinWei = new System.Windows.Forms.Label();
            this.btnWrite = new System.Windows.Forms.Button();
            this.grbYInWei = new System.Windows.Forms.GroupBox();
            this.txtMed_Name = new System.Windows.Forms.TextBox();
            this.numCutToHead = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numMarkerBarludYinWei = new System.Windows.Forms.NumericUpDown();
            this.labMarkerBarludYinWei = new System.Windows.Forms.Label();
            this.num4HotTubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab4HotTubeludYinWei = new System.Windows.Forms.Label();
            this.num6HotTubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab6HotTubeludYinWei = new System.Windows.Forms.Label();
            this.num2HotTubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab2HotTubeludYinWei = new System.Windows.Forms.Label();
            this.numJackLowStep = new System.Windows.Forms.NumericUpDown();
            this.lab4TubeludYinWei = new System.Windows.Forms.Label();
            this.numH0CutStep = new System.Windows.Forms.NumericUpDown();
            this.lab6TubeludYinWei = new System.Windows.Forms.Label();
            this.numFeedErrRate = new System.Windows.Forms.NumericUpDown();
            this.lab1TubeludYinWei = new System.Windows.Forms.Label();
            this.numJackTopStep = new System.Windows.Forms.NumericUpDown();
            this.lab9LabeludYinWei = new System.Windows.Forms.Label();
            this.numH1CutStep = new System.Windows.Forms.NumericUpDown();
            this.lab12LabeludYinWei = new System.Windows.Forms.Label();
            this.numMarkerBarlrYinWei = new System.Windows.Forms.NumericUpDown();
            this.labMarkerBarlrYinWei = new System.Windows.Forms.Label();
            this.numMed_Type = new System.Windows.Forms.NumericUpDown();
            this.labTubelrYinWei = new System.Windows.Forms.Label();
            this.numHotTubelrYinWei = new System.Windows.Forms.NumericUpDown();
            this.labHotTubelrYinWei = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.lblmsg = new System.Windows.Forms.Label();
            this.numFCutStep = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numMed_Sn)).BeginInit();
            this.grbYInWei.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCutToHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4HotTubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6HotTubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2HotTubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numJackLowStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH0CutStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFeedErrRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numJackTopStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH1CutStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarlrYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMed_Type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubelrYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFCutStep)).BeginInit();
            this.SuspendLayout();
            // 
            // numMed_Sn
            // 
            this.numMed_Sn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numMed_Sn.Location = new System.Drawing.Point(69, 29);
            this.numMed_Sn.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numMed_Sn.Name = "numMed_Sn";
            this.numMed_Sn.Size = new System.Drawing.Size(75, 26);
            this.numMed_Sn.TabIndex = 0;
            // 
            // labLabellrYinWei
            // 
            this.labLabellrYinWei.AutoSize = true;
            this.labLabellrYinWei.Location = new System.Drawing.Point(7, 35);
            this.labLabellrYinWei.Name = "labLabellrYinWei";
            this.labLabellrYinWei.Size = new System.Drawing.Size(53, 12);
            this.labLabellrYinWei.TabIndex = 1;
            this.labLabellrYinWei.Text = "介质编号";
            // 
            // lab6LabeludYinWei
            // 
            this.lab6LabeludYinWei.AutoSize = true;
            this.lab6LabeludYinWei.Location = new System.Drawing.Point(6, 71);
            this.lab6LabeludYinWei.Name = "lab6LabeludYinWei";
            this.lab6LabeludYinWei.Size = new System.Drawing.Size(53, 12);
            this.lab6LabeludYinWei.TabIndex = 3;
            this.lab6LabeludYinWei.Text = "介质名称";
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(293, 349);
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
            this.grbYInWei.Controls.Add(this.numFCutStep);
            this.grbYInWei.Controls.Add(this.label2);
            this.grbYInWei.Controls.Add(this.txtMed_Name);
            this.grbYInWei.Controls.Add(this.numCutToHead);
            this.grbYInWei.Controls.Add(this.label1);
            this.grbYInWei.Controls.Add(this.numMarkerBarludYinWei);
            this.grbYInWei.Controls.Add(this.labMarkerBarludYinWei);
            this.grbYInWei.Controls.Add(this.num4HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab4HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.num6HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab6HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.num2HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab2HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.numJackLowStep);
            this.grbYInWei.Controls.Add(this.lab4TubeludYinWei);
            this.grbYInWei.Controls.Add(this.numH0CutStep);
            this.grbYInWei.Controls.Add(this.lab6TubeludYinWei);
            this.grbYInWei.Controls.Add(this.numFeedErrRate);
            this.grbYInWei.Controls.Add(this.lab1TubeludYinWei);
            this.grbYInWei.Controls.Add(this.numJackTopStep);
            this.grbYInWei.Controls.Add(this.lab9LabeludYinWei);
            this.grbYInWei.Controls.Add(this.numH1CutStep);
            this.grbYInWei.Controls.Add(this.lab12LabeludYinWei);
            this.grbYInWei.Controls.Add(this.numMarkerBarlrYinWei);
            this.grbYInWei.Controls.Add(this.labMarkerBarlrYinWei);
            this.grbYInWei.Controls.Add(this.numMed_Type);
            this.grbYInWei.Controls.Add(this.labTubelrYinWei);
            this.grbYInWei.Controls.Add(this.numHotTubelrYinWei);
            this.grbYInWei.Controls.Add(this.labHotTubelrYinWei);
            this.grbYInWei.Controls.Add(this.numMed_Sn);
            this.grbYInWei.Controls.Add(this.labLabellrYinWei);
            this.grbYInWei.Controls.Add(this.lab6LabeludYinWei);
            this.grbYInWei.Location = new System.Drawing.Point(15, 12);
            this.grbYInWei.Name = "grbYInWei";
            this.grbYInWei.Size = new System.Drawing.Size(353, 318);
            this.grbYInWei.TabIndex = 23;
            this.grbYInWei.TabStop = false;
            this.grbYInWei.Text = "介质参数";
            // 
            // txtMed_Name
            // 
            this.txtMed_Name.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMed_Name.Location = new System.Drawing.Point(69, 61);
            this.txtMed_Name.MaxLength = 32;
            this.txtMed_Name.Name = "txtMed_Name";
            this.txtMed_Name.Size = new System.Drawing.Size(251, 26);
            this.txtMed_Name.TabIndex = 30;
            // 
            // numCutToHead
            // 
            this.numCutToHead.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numCutToHead.Location = new System.Drawing.Point(246, 284);
            this.numCutToHead.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numCutToHead.Name = "numCutToHead";
            this.numCutToHead.Size = new System.Drawing.Size(75, 26);
            this.numCutToHead.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 290);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 12);
            this.label1.TabIndex = 29;
            this.label1.Text = "切刀刀锋到打印头发热线的距离(步数)";
            // 
            // numMarkerBarludYinWei
            // 
            this.numMarkerBarludYinWei.Location = new System.Drawing.Point(850, 49);
            this.numMarkerBarludYinWei.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numMarkerBarludYinWei.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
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
            this.num4HotTubeludYinWei.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.num4HotTubeludYinWei.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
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
            this.num6HotTubeludYinWei.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.num6HotTubeludYinWei.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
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
            this.num2HotTubeludYinWei.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.num2HotTubeludYinWei.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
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
            // numJackLowStep
            // 
            this.numJackLowStep.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numJackLowStep.Location = new System.Drawing.Point(245, 157);
            this.numJackLowStep.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numJackLowStep.Name = "numJackLowStep";
            this.numJackLowStep.Size = new System.Drawing.Size(75, 26);
            this.numJackLowStep.TabIndex = 18;
            // 
            // lab4TubeludYinWei
            // 
            this.lab4TubeludYinWei.AutoSize = true;
            this.lab4TubeludYinWei.Location = new System.Drawing.Point(7, 163);
            this.lab4TubeludYinWei.Name = "lab4TubeludYinWei";
            this.lab4TubeludYinWei.Size = new System.Drawing.Size(137, 12);
            this.lab4TubeludYinWei.TabIndex = 19;
            this.lab4TubeludYinWei.Text = "顶杆复位点到低点的步数";
            // 
            // numH0CutStep
            // 
            this.numH0CutStep.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numH0CutStep.Location = new System.Drawing.Point(245, 189);
            this.numH0CutStep.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numH0CutStep.Name = "numH0CutStep";
            this.numH0CutStep.Size = new System.Drawing.Size(75, 26);
            this.numH0CutStep.TabIndex = 16;
            // 
            // lab6TubeludYinWei
            // 
            this.lab6TubeludYinWei.AutoSize = true;
            this.lab6TubeludYinWei.Location = new System.Drawing.Point(7, 195);
            this.lab6TubeludYinWei.Name = "lab6TubeludYinWei";
            this.lab6TubeludYinWei.Size = new System.Drawing.Size(101, 12);
            this.lab6TubeludYinWei.TabIndex = 17;
            this.lab6TubeludYinWei.Text = "砧板全切进刀步数";
            // 
            // numFeedErrRate
            // 
            this.numFeedErrRate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numFeedErrRate.Location = new System.Drawing.Point(245, 93);
            this.numFeedErrRate.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFeedErrRate.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numFeedErrRate.Name = "numFeedErrRate";
            this.numFeedErrRate.Size = new System.Drawing.Size(75, 26);
            this.numFeedErrRate.TabIndex = 14;
            // 
            // lab1TubeludYinWei
            // 
            this.lab1TubeludYinWei.AutoSize = true;
            this.lab1TubeludYinWei.Location = new System.Drawing.Point(7, 99);
            this.lab1TubeludYinWei.Name = "lab1TubeludYinWei";
            this.lab1TubeludYinWei.Size = new System.Drawing.Size(65, 12);
            this.lab1TubeludYinWei.TabIndex = 15;
            this.lab1TubeludYinWei.Text = "打印偏差率";
            // 
            // numJackTopStep
            // 
            this.numJackTopStep.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numJackTopStep.Location = new System.Drawing.Point(245, 125);
            this.numJackTopStep.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numJackTopStep.Name = "numJackTopStep";
            this.numJackTopStep.Size = new System.Drawing.Size(75, 26);
            this.numJackTopStep.TabIndex = 12;
            // 
            // lab9LabeludYinWei
            // 
            this.lab9LabeludYinWei.AutoSize = true;
            this.lab9LabeludYinWei.Location = new System.Drawing.Point(7, 131);
            this.lab9LabeludYinWei.Name = "lab9LabeludYinWei";
            this.lab9LabeludYinWei.Size = new System.Drawing.Size(137, 12);
            this.lab9LabeludYinWei.TabIndex = 13;
            this.lab9LabeludYinWei.Text = "顶杆复位点到顶点的步数";
            // 
            // numH1CutStep
            // 
            this.numH1CutStep.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numH1CutStep.Location = new System.Drawing.Point(246, 221);
            this.numH1CutStep.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numH1CutStep.Name = "numH1CutStep";
            this.numH1CutStep.Size = new System.Drawing.Size(75, 26);
            this.numH1CutStep.TabIndex = 10;
            // 
            // lab12LabeludYinWei
            // 
            this.lab12LabeludYinWei.AutoSize = true;
            this.lab12LabeludYinWei.Location = new System.Drawing.Point(8, 227);
            this.lab12LabeludYinWei.Name = "lab12LabeludYinWei";
            this.lab12LabeludYinWei.Size = new System.Drawing.Size(101, 12);
            this.lab12LabeludYinWei.TabIndex = 11;
            this.lab12LabeludYinWei.Text = "砧板半切进刀步数";
            // 
            // numMarkerBarlrYinWei
            // 
            this.numMarkerBarlrYinWei.Location = new System.Drawing.Point(850, 22);
            this.numMarkerBarlrYinWei.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numMarkerBarlrYinWei.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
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
            // numMed_Type
            // 
            this.numMed_Type.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numMed_Type.Location = new System.Drawing.Point(245, 29);
            this.numMed_Type.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMed_Type.Name = "numMed_Type";
            this.numMed_Type.Size = new System.Drawing.Size(76, 26);
            this.numMed_Type.TabIndex = 6;
            // 
            // labTubelrYinWei
            // 
            this.labTubelrYinWei.AutoSize = true;
            this.labTubelrYinWei.Location = new System.Drawing.Point(174, 35);
            this.labTubelrYinWei.Name = "labTubelrYinWei";
            this.labTubelrYinWei.Size = new System.Drawing.Size(53, 12);
            this.labTubelrYinWei.TabIndex = 7;
            this.labTubelrYinWei.Text = "介质类型";
            // 
            // numHotTubelrYinWei
            // 
            this.numHotTubelrYinWei.Location = new System.Drawing.Point(607, 20);
            this.numHotTubelrYinWei.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numHotTubelrYinWei.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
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
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(212, 349);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 73;
            this.btnRead.Text = "读取";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lblmsg
            // 
            this.lblmsg.Location = new System.Drawing.Point(13, 349);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(193, 23);
            this.lblmsg.TabIndex = 75;
            this.lblmsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numFCutStep
            // 
            this.numFCutStep.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numFCutStep.Location = new System.Drawing.Point(245, 252);
            this.numFCutStep.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numFCutStep.Name = "numFCutStep";
            this.numFCutStep.Size = new System.Drawing.Size(75, 26);
            this.numFCutStep.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 259);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 12);
            this.label2.TabIndex = 32;
            this.label2.Text = "剪刀全切进刀距离(步数)";
            // 
            // frmTP3000DeviceSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(384, 389);
            this.Controls.Add(this.lblmsg);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.grbYInWei);
            this.Controls.Add(this.btnWrite);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTP3000DeviceSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TP3000调机设置";
            this.Load += new System.EventHandler(this.frmP100DeviceSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numMed_Sn)).EndInit();
            this.grbYInWei.ResumeLayout(false);
            this.grbYInWei.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCutToHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4HotTubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6HotTubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2HotTubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numJackLowStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH0CutStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFeedErrRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numJackTopStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH1CutStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarlrYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMed_Type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubelrYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFCutStep)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Range 0..255. It selects the profile to read, is overwritten by the reply's number, and
        /// is cast to byte for a write.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numMed_Sn;
        private System.Windows.Forms.Label labLabellrYinWei;
        private System.Windows.Forms.Label lab6LabeludYinWei;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.GroupBox grbYInWei;
        /// <summary>
        /// Hidden and never read or written by the read or write code. Its Minimum uses decimal
        /// bits {127,0,0,-2147483648}; the fourth word sets only the sign bit, so the value is -127
        /// and the range is -127..127.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numMarkerBarlrYinWei;
        private System.Windows.Forms.Label labMarkerBarlrYinWei;
        /// <summary>
        /// Range 0..1, clamped into on read and cast to byte on write.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numMed_Type;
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
        /// <summary>
        /// This control and the other step controls share the range 0..65535 and map to the ushort
        /// profile fields.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numJackLowStep;
        private System.Windows.Forms.Label lab4TubeludYinWei;
        private System.Windows.Forms.NumericUpDown numH0CutStep;
        private System.Windows.Forms.Label lab6TubeludYinWei;
        /// <summary>
        /// Range -10000..10000, set up with the same sign-bit encoding as the hidden controls; it
        /// maps to the short FeedErrRate field.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numFeedErrRate;
        private System.Windows.Forms.Label lab1TubeludYinWei;
        private System.Windows.Forms.NumericUpDown numJackTopStep;
        private System.Windows.Forms.Label lab9LabeludYinWei;
        private System.Windows.Forms.NumericUpDown numH1CutStep;
        private System.Windows.Forms.Label lab12LabeludYinWei;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.NumericUpDown numCutToHead;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// MaxLength is 32 characters, which is at most 64 bytes before the copy into Med_Name is
        /// cut to that buffer's length.
        /// </summary>
        private System.Windows.Forms.TextBox txtMed_Name;
        /// <summary>
        /// Cleared by both buttons and set only after a successful write, so an empty label after a
        /// write means it failed.
        /// </summary>
        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.NumericUpDown numFCutStep;
        private System.Windows.Forms.Label label2;
        #endregion
    }
}
