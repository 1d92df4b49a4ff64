/*
 * Runs the first two steps of a printer setup flow: picking a printer model from a list, then
 * handing off to a SelectMaterial control for consumables. The constructor places SelectMaterial
 * over the same area as the palDevice panel, and the form moves to step two by hiding palDevice
 * and setting setp.StepIndex to 2. On Load, the model list is filled and a connection dialog is
 * shown, or, when IsDevice is false, the form goes straight to step two. InitPrinterList then
 * probes three USB device families in turn to fill _currentPrinter and devicePath and to preselect
 * a list item. The Next button passes the chosen model and path to SelectMaterial, and LoadDevice
 * repeats detection through InitPrinterBackList.
 */
using VelnoTix.LansaVio.UserControls;
using VelnoTix.Properties;
using Vellevia.Forms.LansaVioUI;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Lansavio;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Timers;
using ListView = Vellevia.Forms.LansaVioUI.ListView;


namespace VelnoTix.LansaVio
{
    public partial class ProjectOperationFrm : Form
    {
        private List<PrinterSerieVO> _printerSeries;
        /// <summary>
        /// Set at the end of every constructor run, so Instance returns the most recently
        /// constructed form, or null before the first one.
        /// </summary>
        private static ProjectOperationFrm _instance;
        /// <summary>
        /// Stays NONE until detection or a caller sets it. Its int value, as a string, is the Id
        /// used by the list items and SelectedSource. InitPrinterList only probes hardware while it
        /// is NONE, so a value set before Load skips detection there.
        /// </summary>
        public PrinterSeries _currentPrinter = PrinterSeries.NONE;//当前查看的机型
        public Panel panel = null;
        public Setp setp1 = null;
        public SelectMaterial SelectMaterial = null;
        /// <summary>
        /// Chooses Load's path: true fills the model list and shows the connection dialog; false
        /// skips model selection and opens the consumables step at once.
        /// </summary>
        public bool IsDevice = true;//是否选择打印机设备
        /// <summary>
        /// Path from the last USB probe. A non-empty value locks the list selection (IsSelect
        /// false) and is passed to SelectMaterial.devPath when Next is clicked.
        /// </summary>
        public string devicePath = "";//设备通道
        /// <summary>
        /// When false, both InitPrinterList and InitPrinterBackList skip every hardware probe and
        /// only fill the list and set the selection.
        /// </summary>
        public bool IsUserBtnDevice = true;//是否使用按钮操作设备，false程序启动中
        public ProjectOperationFrm()
        {
            // Must run first, because the lines below read palDevice, setp and listView, which it
            // creates.
            InitializeComponent();
            FontSizUtil fontSizUtil = new FontSizUtil();
            // The form has no border, so maximizing it is limited to the primary screen's working
            // area.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.WindowState = FormWindowState.Maximized;
            string mg;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out mg);
            // Hooked here, after InitializeComponent, so the handler sees a fully built list.
            this.listView.SizeChanged += ListView1_SizeChanged;
            panel = palDevice;
            setp1 = setp;
            // Given palDevice's location (-1, 316), size and anchors so both occupy the same area;
            // showing one step means hiding palDevice, not moving controls.
            SelectMaterial selectMaterial = new SelectMaterial();
            selectMaterial.Location = new Point(-1, 316);
            selectMaterial.Size = new Size(palDevice.Width, palDevice.Height);
            selectMaterial.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(selectMaterial);
            // Runs after SelectMaterial has been added, so that control is already in this form's
            // Controls when the form is handed to the font utility.
            fontSizUtil.FontSizeFormStyle(this);
            SelectMaterial = selectMaterial;
            // Publishes this form through the static Instance property.
            _instance = this;
        }
        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectOperationFrm_Load(object sender, EventArgs e)
        {
            // Clears the designer data and enlarges the tiles from 150×143 to 180×164 with icons
            // shown, before any items are assigned.
            listView.DataSources = null;
            listView.SetWidth = 180;
            listView.SetHeight = 164;
            listView.SetLabelText = 37;
            listView.Padding = new System.Windows.Forms.Padding(20, 0, 0, 20);
            listView.IsShowIcon = true;
            //显示所有机型，开执行程序要检查是否关闭了，如果需要只显示只有的机型获就不需要屏蔽以下代码
            if (IsDevice)
            {
                /***
                 *T50M 7  
                 * T50M Plus 10 
                 * T50M Pro 11  
                 * T80 12
                 */
                List<ListView.DataSource> dslist = new List<ListView.DataSource>();
                // Each Id is the PrinterSeries value as a string, the form that btnExt1_BtnClick
                // converts back with Convert.ToInt32. The tag comes from DeviceUrl and is an empty
                // string when the current language has no match.
                dslist.Add(new ListView.DataSource() { name = "T50M", Id = ((int)PrinterSeries.T50M).ToString(), image = "t50m_icon.png", tag = DeviceUrl(PrinterSeries.T50M) });
                dslist.Add(new ListView.DataSource() { name = "T50M Plus", Id = ((int)PrinterSeries.T50MPLUS).ToString(), image = "t50m_plus_icon.png", tag = DeviceUrl(PrinterSeries.T50MPLUS) });
                dslist.Add(new ListView.DataSource() { name = "T50M Pro", Id = ((int)PrinterSeries.T50MPRO).ToString(), image = "t50m_pro_icon.png", tag = DeviceUrl(PrinterSeries.T50MPRO) });
                dslist.Add(new ListView.DataSource() { name = "T80M", Id = ((int)PrinterSeries.T80M).ToString(), image = "t80m_icon.png", tag = DeviceUrl(PrinterSeries.T80M) });
                listView.DataSources = dslist;
                // ShowDialog(this) blocks until the dialog closes, so InitPrinterList below runs
                // only after the user has dismissed it.
                IsDeviceConnectFrm frm = new IsDeviceConnectFrm();
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.IsShowMaskDialog = true;
                frm.IsFullSize = false;
                frm.ShowDialog(this);
            }
            if (!IsDevice)
            {   //旧程序来关闭不再选择耗材，直接进入编辑页面，因为编辑改变工具，耗材也随着改变在编辑页面改变耗材
                // Jumps straight to the consumables step; palDevice is hidden so the
                // SelectMaterial control in the same area is what shows.
                setp.StepIndex = 2;
                // Takes the main form's page model list. A null list is replaced with an empty
                // one, so SelectMaterial always receives a list object.
                SelectMaterial.allPageModelData = QuavitixMainFrom.Instance.allModelData;
                if (SelectMaterial.allPageModelData == null)
                {
                    SelectMaterial.allPageModelData = new List<PageModelData>();
                }
                // _currentPrinter is assigned before SetDeviceConsumables, so that call sees the
                // model already chosen for this form.
                SelectMaterial._currentPrinter = this._currentPrinter;
                SelectMaterial.SetDeviceConsumables();
                this.palDevice.Visible = false;
            }
            // Runs on both branches. On the IsDevice false path it also builds the model list,
            // because the block above left DataSources null.
            InitPrinterList();
        }
        private void ListView1_SizeChanged(object sender, EventArgs e)
        {
            // Assigns the list back to itself so the ListView's DataSources setter runs again
            // whenever the control is resized.
            listView.DataSources = listView.DataSources;
        }
        /// <summary>
        /// 第一登陆选中的列表
        /// </summary>
        private void InitPrinterList()
        {
            // Detection tries three families in order (generic USB, HID, OEM). Each later probe
            // runs only when the previous one left devtype at 0, which the code treats as nothing
            // recognised.
            if (IsUserBtnDevice)
            {
                // Only a first guess: when _currentPrinter is still NONE, the path is overwritten
                // by the generic USB probe on the next lines.
                devicePath = HidUsbCtrlFunc.GetFirstDevPath();
                //没有找到热敏设备使用查在gPrinter打印机
                if (_currentPrinter == PrinterSeries.NONE)
                {
                    devicePath = UsbCtrlFunc.GetFirstDevPath();
                    // Any non-zero type is matched against the LCP, LP, MP, SP, TP and TP2000
                    // checks in that order. A non-zero type that matches none of them leaves
                    // _currentPrinter NONE, and the HID probe is then skipped.
                    int devtype = UsbCtrlFunc.GetDevType(devicePath);
                    if (devtype != 0)
                    {
                        if (UsbCtrlFunc.IsLCP(devtype))
                        {
                            this._currentPrinter = PrinterSeries.LCP;
                        }
                        else if (UsbCtrlFunc.IsLP(devtype))
                        {
                            this._currentPrinter = PrinterSeries.LP;
                        }
                        else if (UsbCtrlFunc.IsMP(devtype))
                        {
                            this._currentPrinter = PrinterSeries.MP;
                        }
                        else if (UsbCtrlFunc.IsSP(devtype))
                        {
                            this._currentPrinter = PrinterSeries.SP;
                        }
                        else if (UsbCtrlFunc.IsTP(devtype))
                        {
                            this._currentPrinter = PrinterSeries.TP;
                        }
                        else if (UsbCtrlFunc.IsTP2000(devtype))
                        {
                            this._currentPrinter = PrinterSeries.TP2000;
                        }
                    }
                    // Only this HID branch stores the found path in
                    // QuavitixMainFrom.Instance.DevPath. A type that fails IsT5080 leaves
                    // _currentPrinter unchanged.
                    if (devtype == 0)
                    {
                        devicePath = HidUsbCtrlFunc.GetFirstDevPath();
                        devtype = HidUsbCtrlFunc.GetDevType(devicePath);
                        if (devtype != 0)
                        {
                            if (HidUsbCtrlFunc.IsT5080(devtype))
                            {
                                // Exact codes are tested first: 5001 gives T50MPLUS, 5002 T50MPRO,
                                // 8001 or 8002 T80M, and 5003 T50M2. Other codes go through the
                                // MP50 and G checks, and anything left over becomes T50M.
                                if (devtype == 5001)
                                {
                                    this._currentPrinter = PrinterSeries.T50MPLUS;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else if (devtype == 5002)
                                {
                                    this._currentPrinter = PrinterSeries.T50MPRO;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else if (devtype == 8001 || devtype == 8002)
                                {
                                    this._currentPrinter = PrinterSeries.T80M;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else if (devtype == 5003)
                                {
                                    this._currentPrinter = PrinterSeries.T50M2;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else if (UsbCtrlFunc.IsMP50_DPI_200(devtype))
                                {
                                    this._currentPrinter = PrinterSeries.MP50M_DPI200;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else if (UsbCtrlFunc.IsMP50_DPI_300(devtype))
                                {
                                    this._currentPrinter = PrinterSeries.MP50M_DPI300;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else if (UsbCtrlFunc.IsG_DPI_200(devtype))
                                {
                                    this._currentPrinter = PrinterSeries.G_DPI200;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else if (UsbCtrlFunc.IsG_DPI_300(devtype))
                                {
                                    this._currentPrinter = PrinterSeries.G_DPI300;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else
                                {
                                    this._currentPrinter = PrinterSeries.T50M;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                //设备使用原来流程就是不使用直接在工作台上
                                setp.StepIndex = 2;
                                SelectMaterial._currentPrinter = this._currentPrinter;
                                SelectMaterial.SetDeviceConsumables();
                                this.palDevice.Visible = false;
                            }
                        }
                    }
                    // The OEM probe sets only _currentPrinter. devicePath keeps the value from the
                    // HID probe, which may be empty.
                    if (devtype == 0)
                    {
                        int bpType = OEMUsbCtrlFunc.GetDevType(OEMUsbCtrlFunc.GetFirstDevPath());
                        if (bpType != 0)
                        {
                            if (OEMUsbCtrlFunc.IsBP106(bpType))
                            {
                                this._currentPrinter = PrinterSeries.BPT106;
                            }
                            else if (OEMUsbCtrlFunc.IsBP108(bpType))
                            {
                                this._currentPrinter = PrinterSeries.BPT108;
                            }
                        }
                    }
                }
            }
            // A non-empty path means a device was found, so manual selection is switched off and
            // the detected model stays selected. With no path the user may pick freely.
            if (!string.IsNullOrEmpty(devicePath))
            {
                listView.IsSelect = false;
            }
            else
            {
                listView.IsSelect = true;
            }
            // Rebuilds the four-model list when nothing was loaded, as on Load's IsDevice false
            // path.
            if (listView.DataSources == null || !(listView.DataSources.Count > 0))
            {
                //显示所有机型，开执行程序要检查是否关闭了，如果需要只显示只有的机型获就不需要屏蔽以下代码
                List<ListView.DataSource> ds = new List<ListView.DataSource>();
                ds.Add(new ListView.DataSource() { name = "T50M", Id = ((int)PrinterSeries.T50M).ToString(), image = "t50m_icon.png", tag = DeviceUrl(PrinterSeries.T50M) });
                ds.Add(new ListView.DataSource() { name = "T50M Plus", Id = ((int)PrinterSeries.T50MPLUS).ToString(), image = "t50m_plus_icon.png", tag = DeviceUrl(PrinterSeries.T50MPLUS) });
                ds.Add(new ListView.DataSource() { name = "T50M Pro", Id = ((int)PrinterSeries.T50MPRO).ToString(), image = "t50m_pro_icon.png", tag = DeviceUrl(PrinterSeries.T50MPRO) });
                ds.Add(new ListView.DataSource() { name = "T80M", Id = ((int)PrinterSeries.T80M).ToString(), image = "t80m_icon.png", tag = DeviceUrl(PrinterSeries.T80M) });
                listView.DataSources = ds;
            }
            // Preselection order: the detected printer, then the main form's printer, then the
            // first list item. For example, HID type 5002 sets T50MPRO, so SelectedSource becomes
            // that enum's int as a string. The chosen Id can be a model that is not among the four
            // list items, such as LCP.
            if ((listView.SelectedSource == null || listView.SelectedSource.Count == 0) && (listView.DataSources != null || listView.DataSources.Count > 0))
            {
                if (_currentPrinter != PrinterSeries.NONE)
                {
                    listView.SelectedSource = new List<string>() { ((int)_currentPrinter).ToString() };
                }
                else
                {
                    if (QuavitixMainFrom.Instance._currentPrinter != PrinterSeries.NONE)
                    {
                        listView.SelectedSource = new List<string>() { ((int)QuavitixMainFrom.Instance._currentPrinter).ToString() };
                    }
                    else
                    {
                        // DataSources[0] exists here because the block above fills the list
                        // whenever it was empty.
                        listView.SelectedSource = new List<string>() { listView.DataSources[0].Id };
                    }

                }

            }

        }
        /// <summary>
        /// 选择列表
        /// </summary>
        private void InitPrinterBackList()
        {
            // Same detection as InitPrinterList, with one difference: when an HID path is present,
            // the selection and _currentPrinter are cleared first so the printer is always
            // detected again. With no HID path, the previous _currentPrinter is kept and the
            // probes are skipped unless it is already NONE.
            if (IsUserBtnDevice)
            {
                devicePath = HidUsbCtrlFunc.GetFirstDevPath();
                if (!string.IsNullOrEmpty(devicePath))
                {
                    // The empty selection also lets the preselection block at the end of this
                    // method assign a new Id.
                    listView.SelectedSource = new List<string>();
                    _currentPrinter = PrinterSeries.NONE;
                }
                if (_currentPrinter == PrinterSeries.NONE)
                {
                    devicePath = UsbCtrlFunc.GetFirstDevPath();
                    int devtype = UsbCtrlFunc.GetDevType(devicePath);
                    // Same mapping as in InitPrinterList: any non-zero type is checked against
                    // LCP, LP, MP, SP, TP and TP2000, and a non-zero type matching none of them
                    // leaves _currentPrinter NONE and skips the HID probe.
                    if (devtype != 0)
                    {
                        if (UsbCtrlFunc.IsLCP(devtype))
                        {
                            this._currentPrinter = PrinterSeries.LCP;
                        }
                        else if (UsbCtrlFunc.IsLP(devtype))
                        {
                            this._currentPrinter = PrinterSeries.LP;
                        }
                        else if (UsbCtrlFunc.IsMP(devtype))
                        {
                            this._currentPrinter = PrinterSeries.MP;
                        }
                        else if (UsbCtrlFunc.IsSP(devtype))
                        {
                            this._currentPrinter = PrinterSeries.SP;
                        }
                        else if (UsbCtrlFunc.IsTP(devtype))
                        {
                            this._currentPrinter = PrinterSeries.TP;
                        }
                        else if (UsbCtrlFunc.IsTP2000(devtype))
                        {
                            this._currentPrinter = PrinterSeries.TP2000;
                        }
                    }
                    if (devtype == 0)
                    {
                        devicePath = HidUsbCtrlFunc.GetFirstDevPath();
                        devtype = HidUsbCtrlFunc.GetDevType(devicePath);
                        if (devtype != 0)
                        {
                            // Here the exact codes 5001, 5002, 8001/8002 and 5003 apply only
                            // inside the IsT5080 check, with T50M as the fallback. The MP50 and G
                            // checks come after it, use HidUsbCtrlFunc and apply to types that
                            // fail IsT5080.
                            if (HidUsbCtrlFunc.IsT5080(devtype))
                            {
                                if (devtype == 5001)
                                {
                                    this._currentPrinter = PrinterSeries.T50MPLUS;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else if (devtype == 5002)
                                {
                                    this._currentPrinter = PrinterSeries.T50MPRO;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else if (devtype == 8001 || devtype == 8002)
                                {
                                    this._currentPrinter = PrinterSeries.T80M;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else if (devtype == 5003)
                                {
                                    this._currentPrinter = PrinterSeries.T50M2;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }
                                else
                                {
                                    this._currentPrinter = PrinterSeries.T50M;
                                    QuavitixMainFrom.Instance.DevPath = devicePath;
                                }

                            }
                            else if (HidUsbCtrlFunc.IsMP50_DPI_200(devtype))
                            {
                                this._currentPrinter = PrinterSeries.MP50M_DPI200;
                                QuavitixMainFrom.Instance.DevPath = devicePath;
                            }
                            else if (HidUsbCtrlFunc.IsMP50_DPI_300(devtype))
                            {
                                this._currentPrinter = PrinterSeries.MP50M_DPI300;
                                QuavitixMainFrom.Instance.DevPath = devicePath;
                            }
                            else if (HidUsbCtrlFunc.IsG_DPI_200(devtype))
                            {
                                this._currentPrinter = PrinterSeries.G_DPI200;
                                QuavitixMainFrom.Instance.DevPath = devicePath;
                            }
                            else if (HidUsbCtrlFunc.IsG_DPI_300(devtype))
                            {
                                this._currentPrinter = PrinterSeries.G_DPI300;
                                QuavitixMainFrom.Instance.DevPath = devicePath;
                            }
                        }
                    }
                    // OEM fallback as in InitPrinterList; it updates only _currentPrinter and
                    // leaves devicePath as the HID probe set it.
                    if (devtype == 0)
                    {
                        int bpType = OEMUsbCtrlFunc.GetDevType(OEMUsbCtrlFunc.GetFirstDevPath());
                        if (bpType != 0)
                        {
                            if (OEMUsbCtrlFunc.IsBP106(bpType))
                            {
                                this._currentPrinter = PrinterSeries.BPT106;
                            }
                            else if (OEMUsbCtrlFunc.IsBP108(bpType))
                            {
                                this._currentPrinter = PrinterSeries.BPT108;
                            }
                        }
                    }
                }
            }

            // Same rule as in InitPrinterList: a found device path locks the selection.
            if (!string.IsNullOrEmpty(devicePath))
            {
                listView.IsSelect = false;
            }
            else
            {
                listView.IsSelect = true;
            }
            // Normally true when called from LoadDevice, which clears DataSources before calling
            // this method.
            if (listView.DataSources == null || !(listView.DataSources.Count > 0))
            {
                //显示所有机型，开执行程序要检查是否关闭了，如果需要只显示只有的机型获就不需要屏蔽以下代码
                List<ListView.DataSource> ds = new List<ListView.DataSource>();
                ds.Add(new ListView.DataSource() { name = "T50M", Id = ((int)PrinterSeries.T50M).ToString(), image = "t50m_icon.png", tag = DeviceUrl(PrinterSeries.T50M) });
                ds.Add(new ListView.DataSource() { name = "T50M Plus", Id = ((int)PrinterSeries.T50MPLUS).ToString(), image = "t50m_plus_icon.png", tag = DeviceUrl(PrinterSeries.T50MPLUS) });
                ds.Add(new ListView.DataSource() { name = "T50M Pro", Id = ((int)PrinterSeries.T50MPRO).ToString(), image = "t50m_pro_icon.png", tag = DeviceUrl(PrinterSeries.T50MPRO) });
                ds.Add(new ListView.DataSource() { name = "T80M", Id = ((int)PrinterSeries.T80M).ToString(), image = "t80m_icon.png", tag = DeviceUrl(PrinterSeries.T80M) });
                listView.DataSources = ds;
            }
            // Same fallback order as in InitPrinterList: detected model, then the main form's
            // model, then the first item.
            if ((listView.SelectedSource == null || listView.SelectedSource.Count == 0) && (listView.DataSources != null || listView.DataSources.Count > 0))
            {
                if (_currentPrinter != PrinterSeries.NONE)
                {
                    listView.SelectedSource = new List<string>() { ((int)_currentPrinter).ToString() };
                }
                else
                {
                    if (QuavitixMainFrom.Instance._currentPrinter != PrinterSeries.NONE)
                    {
                        listView.SelectedSource = new List<string>() { ((int)QuavitixMainFrom.Instance._currentPrinter).ToString() };
                    }
                    else
                    {
                        listView.SelectedSource = new List<string>() { listView.DataSources[0].Id };
                    }

                }

            }
        }

        /// <summary>
        /// Does nothing without a selection. Otherwise the first selected Id is turned back into a
        /// PrinterSeries value through its int form, so Ids must stay numeric strings.
        /// </summary>
        private void btnExt1_BtnClick(object sender, EventArgs e)
        {
            if (listView.SelectedSource == null || listView.SelectedSource.Count <= 0)
            {
                return;
            }
            else
            {
                string sel = listView.SelectedSource[0].ToString();
                // Hiding the list panel is what reveals the SelectMaterial control placed in the
                // same area.
                this.palDevice.Visible = false;
                if (SelectMaterial != null)
                {
                    setp.StepIndex = 2;
                    // _currentPrinter and devPath are assigned before SetDeviceConsumables runs,
                    // so that call sees the new model and path.
                    SelectMaterial._currentPrinter = (PrinterSeries)Convert.ToInt32(sel);
                    SelectMaterial.devPath = this.devicePath;
                    SelectMaterial.SetDeviceConsumables();
                    // The control is made visible only if it is hidden, so a SelectMaterial that
                    // is already showing is left as it is.
                    if (!SelectMaterial.Visible)
                    {
                        SelectMaterial.Visible = true;
                    }
                }
            }
        }
        /// <summary>
        /// 已经选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_SelectedItemEvent(object sender, EventArgs e)
        {
            // Only changes the look of the Next button: grey with no selection, blue and white
            // with one. The click handler checks the selection again by itself.
            if (listView.SelectedSource == null || listView.SelectedSource.Count == 0)
            {
                btnExt1.FillColor = Color.FromArgb(231, 231, 231);
                btnExt1.BtnForeColor = Color.FromArgb(194, 194, 194);
            }
            else
            {
                btnExt1.FillColor = Color.FromArgb(8, 102, 222);
                btnExt1.BtnForeColor = Color.White;
            }
        }
        /// <summary>
        /// Returns the form stored by the last constructor run; null before any form has been
        /// created.
        /// </summary>
        public static ProjectOperationFrm Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// The designer subscribes this handler to setp.IndexChecked, so removing it means removing
        /// that line in InitializeComponent too.
        /// </summary>
        private void setp_IndexChecked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer subscribes this handler to FormClosing; keep the two in step.
        /// </summary>
        private void ProjectOperationFrm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Wired to pictureBox1.Click, not to painting. It hands a fixed web address to
        /// Process.Start on a new thread, so the UI thread does not wait for the launch.
        /// </summary>
        private void banaer_Paint(object sender, EventArgs e)
        {
            if (IsInternetAvailable())
            {
                Thread thread = new Thread(() =>
                {
                    Process.Start("https://us.vellevia.com");
                });
                thread.Start();
            }
            else
            {

            }
        }
        private bool IsInternetAvailable()
        {
            try
            {
                return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
        }
        /// <summary>
        /// 切换机器
        /// </summary>
        public void LoadDevice()
        {
            // Clearing DataSources makes InitPrinterBackList rebuild the four-model list. Tile
            // height here is 143, not the 164 set in Load.
            listView.DataSources = null;
            listView.SetWidth = 180;
            listView.SetHeight = 143;
            listView.SetLabelText = 37;
            listView.Padding = new System.Windows.Forms.Padding(20, 0, 0, 20);
            InitPrinterBackList();
        }
        /// <summary>
        /// Maps each of the four list models to a store page address for the current language. All
        /// four models share the same addresses for English, German, French and Spanish; any other
        /// language or model falls through to an empty string.
        /// </summary>
        private string DeviceUrl(PrinterSeries device)
        {
            if (device == PrinterSeries.T50M)
            {
                switch (MultiLanguage.DefaultLanguage)
                {
                    case "English":
                        return "https://www.amazon.com/vellevia";
                    case "German":
                        return "https://www.amazon.de/vellevia";
                    case "French":
                        return "https://www.amazon.fr/stores/page/5ED93614-0B18-48EC-BAC4-D2BACE905A78";
                    case "Spanish":
                        return "https://www.amazon.es/stores/page/5086444E-7CD4-4440-B47A-E518780B5C62";

                }
            }
            else if (device == PrinterSeries.T50MPLUS)
            {
                switch (MultiLanguage.DefaultLanguage)
                {
                    case "English":
                        return "https://www.amazon.com/vellevia";
                    case "German":
                        return "https://www.amazon.de/vellevia";
                    case "French":
                        return "https://www.amazon.fr/stores/page/5ED93614-0B18-48EC-BAC4-D2BACE905A78";
                    case "Spanish":
                        return "https://www.amazon.es/stores/page/5086444E-7CD4-4440-B47A-E518780B5C62";
                }
            }
            else if (device == PrinterSeries.T50MPRO)
            {
                switch (MultiLanguage.DefaultLanguage)
                {
                    case "English":
                        return "https://www.amazon.com/vellevia";
                    case "German":
                        return "https://www.amazon.de/vellevia";
                    case "French":
                        return "https://www.amazon.fr/stores/page/5ED93614-0B18-48EC-BAC4-D2BACE905A78";
                    case "Spanish":
                        return "https://www.amazon.es/stores/page/5086444E-7CD4-4440-B47A-E518780B5C62";
                }
            }
            else if (device == PrinterSeries.T80M)
            {
                switch (MultiLanguage.DefaultLanguage)
                {
                    case "English":
                        return "https://www.amazon.com/vellevia";
                    case "German":
                        return "https://www.amazon.de/vellevia";
                    case "French":
                        return "https://www.amazon.fr/stores/page/5ED93614-0B18-48EC-BAC4-D2BACE905A78";
                    case "Spanish":
                        return "https://www.amazon.es/stores/page/5086444E-7CD4-4440-B47A-E518780B5C62";
                }
            }
            return "";
        }
    }
}
