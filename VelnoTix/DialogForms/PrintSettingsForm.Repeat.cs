/*
 * Shows a print-settings dialog for label printers. On load it merges the last settings saved as
 * JSON in the user's Documents folder with values from the active page model and shared cloud
 * state into the static CurrentSettings, fills the controls from it, and then shows, hides and
 * limits controls according to the printer series in _currentPrinter. InitPrint lists the
 * connected HID, USB and OEM device paths that match that series into cbbModels and the parallel
 * DevPathList; for BP108 and BP106 it falls back to installed Windows printers. When the dialog
 * closes with OK, FormClosing checks the page range and FormClosed calls SaveSettings, which reads
 * every control back into CurrentSettings, adds device-derived values and writes the JSON file
 * again. CurrentSettings and PrintTemplateId are static, so their values carry over from one
 * dialog instance to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.UsbDev;
using VelnoTix.Utils;
using Vellevia.Utils;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Diagnostics;
using Newtonsoft.Json;
using System.ComponentModel;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Redo_Undo;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Dialog whose controls edit the shared static CurrentSettings. CurrentPrinter should be set
    /// before the form is shown, because Load, InitPrint and SaveSettings all branch on the series
    /// it holds.
    /// </summary>
    public class PrintSettingsForm : Form
    {
        /// <summary>
        /// Static, so it remembers the page template used the last time settings were loaded. Load
        /// compares it with the active page's ID and clears both print offsets when they differ.
        /// </summary>
        public static string PrintTemplateId { get; set; } = string.Empty;
        public PrintSettingsForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 打印机系列
        /// </summary>
        public PrinterSeries CurrentPrinter
        {
            get { return _currentPrinter; }
            set
            {
                _currentPrinter = value;
            }
        }
        /// <summary>
        /// Stays NONE unless a caller sets CurrentPrinter. With NONE, InitPrint lists devices that
        /// pass UsbCtrlFunc.IsMP, and the cut-deepness box stays enabled.
        /// </summary>
        PrinterSeries _currentPrinter = PrinterSeries.NONE; // 打印机系列
        /// <summary>
        /// Path of the selected device. It is empty when nothing was found or when a Windows
        /// printer was used instead, and many visibility checks and device queries take it as
        /// input.
        /// </summary>
        private string _strDevPath = "";
        /// <summary>
        /// Kept index-aligned with cbbModels.Items: InitPrint adds a path each time it adds a name,
        /// and cbbModels_SelectedIndexChanged reads the path at the selected index.
        /// </summary>
        private List<string> DevPathList = new List<string>();
        /// <summary>
        /// The Personal special folder is the user's Documents folder on Windows. Load reads this
        /// file and SaveSettings overwrites it with the whole CurrentSettings object.
        /// </summary>
        private string printSettingFilePath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\printSetting.json";
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent here never assigns it, so
        /// Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 当前打印参数
        /// </summary>
        public static UsbDev.PrintSettingsVO CurrentSettings = new UsbDev.PrintSettingsVO();

        /// <summary>
        /// 在Opening完成时UI初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintSettingsForm_Load(object sender, EventArgs e)
        {
            // Stays null when the file is missing or cannot be read or parsed. In that case the
            // whole merge below is skipped, including the template-ID check, and CurrentSettings
            // keeps what earlier dialogs or its defaults left in it.
            PrintSettingsVO preSettings = null;
            // Read and parse failures are swallowed, so a damaged settings file only means
            // starting without the saved values.
            try
            {
                if (File.Exists(printSettingFilePath))
                {
                    preSettings = JsonConvert.DeserializeObject<PrintSettingsVO>(File.ReadAllText(printSettingFilePath));
                }
            }
            catch (Exception)
            {
            }
            if (preSettings != null)
            {
                // The page model's JSON is parsed here so that its paper type and die-cut gap can
                // supply defaults for the saved settings.
                var pm = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageModel;
                GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(pm.ModelJson);
                // PaperTypeSet codes used in this class: 0 continuous, 1 gap, 2 black mark, 5
                // black card/sticker, 6 black sticker. The saved code is kept unless the page's
                // paper type picks one here. For example, an A4 page gives 0 and a Letter page
                // gives 1, whatever was saved.
                int defaultPaperType = preSettings.PaperTypeSet;
                //色带只有一种
                if (generalModel.PaperType == PaperType.Preset黑色Ribbon)
                {
                    defaultPaperType = 5;
                }
                else if (generalModel.PaperType == PaperType.Preset透明Ribbon)
                {
                    defaultPaperType = 5;
                }
                else if (generalModel.PaperType == PaperType.TZe_231)
                {
                    defaultPaperType = 2;
                }
                else if (generalModel.PaperType == PaperType.Letter)
                {
                    defaultPaperType = 1;
                }
                else if (generalModel.PaperType == PaperType.A4)
                {
                    defaultPaperType = 0;
                }
                // Option is replaced wholesale by the saved one, so the current ChromaticPrinting
                // flag is kept and written back afterwards. That way it keeps the value already in
                // memory rather than the stored one.
                bool isChromaticPrinting = CurrentSettings.Option.ChromaticPrinting;
                CurrentSettings.Option = preSettings.Option;
                CurrentSettings.TP3000Option = preSettings.TP3000Option;
                CurrentSettings.GrayscaleMode = preSettings.GrayscaleMode;
                CurrentSettings.Option.ChromaticPrinting = isChromaticPrinting;

                // The remaining fields are copied one by one. Copy, PageRange, VOffset2 and the
                // Excel fields are not among them, so those keep their in-memory values.
                CurrentSettings.ContinuousPrint = preSettings.ContinuousPrint;
                CurrentSettings.CutDeepness = preSettings.CutDeepness;
                CurrentSettings.CutType = preSettings.CutType;
                CurrentSettings.Deepness = preSettings.Deepness;
                CurrentSettings.DieCutCount = preSettings.DieCutCount;
                CurrentSettings.DieCutDirect = preSettings.DieCutDirect;
                CurrentSettings.DieCutGap = preSettings.DieCutGap;
                CurrentSettings.DieCutSame = preSettings.DieCutSame;
                CurrentSettings.FirstCut = preSettings.FirstCut;
                CurrentSettings.FlipType = preSettings.FlipType;
                // 默认间隙 优先读取云平台间隙
                CurrentSettings.Gap = (ShareMemery.PCUserAction.Gap == 0 ? generalModel.DieCutGap : ShareMemery.PCUserAction.Gap);
                // 默认纸张类型 优先读取云平台 
                CurrentSettings.PaperTypeSet = ShareMemery.PCUserAction.PaperType == 0 ? defaultPaperType : ShareMemery.PCUserAction.PaperType;
                CurrentSettings.Interval = preSettings.Interval;
                CurrentSettings.OneByOne = preSettings.OneByOne;
                CurrentSettings.RIBBONType = preSettings.RIBBONType;
                CurrentSettings.Speed = preSettings.Speed;
                CurrentSettings.VOffset = preSettings.VOffset;
                CurrentSettings.HOffset = preSettings.HOffset;
                CurrentSettings.CutLineType = preSettings.CutLineType;

                // The ID read here is empty when there is no active document, draw area or page
                // model. An empty ID still goes through the comparison below.
                var pageTemplateId = string.Empty;
                if (MainForm.Instance.CurrentActivatedPaintDocument != null &&
                    MainForm.Instance.CurrentActivatedPaintDocument.DrawArea != null &&
                    MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageModel != null)
                {
                    pageTemplateId = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageModel.ID;
                }
                // Offsets belong to one template. Opening the dialog on a different page resets
                // both offsets to 0 and remembers the new ID, while reopening it on the same page
                // keeps them.
                if (PrintTemplateId.Equals(pageTemplateId) == false)
                {
                    PrintTemplateId = pageTemplateId;
                    CurrentSettings.VOffset = 0;
                    CurrentSettings.HOffset = 0;
                }
            }
            // For MP50 printers with HID control on, a successful status query lets the shared
            // DeviceDeepness replace the deepness. Only values 1 to 7 are taken; 0, or 8 and
            // above, leave the stored value in place.
            if (_currentPrinter == PrinterSeries.MP50_DPI_200 || _currentPrinter == PrinterSeries.MP50_DPI_300)
            {
                if (HidUsbCtrlFunc.IsEnabled)
                {
                    frmLibUsbPrintCrt prn = new frmLibUsbPrintCrt(MainForm.Instance.DevPath);
                    //获取USB打印机工作状态    
                    string printerStateFeedback = "";
                    string theTarget = "";
                    string errorDescription = "";
                    if (prn.GetPrintState(out printerStateFeedback, out theTarget, out errorDescription))
                    {
                        if (ShareMemery.DeviceDeepness > 0 && ShareMemery.DeviceDeepness < 8)
                        {
                            CurrentSettings.Deepness = ShareMemery.DeviceDeepness;
                        }
                    }
                }
            }


            //UI控制布局显示
            string _tempVa;
            // Applies the localized control texts before the series-specific layout below changes
            // individual labels.
            MultiLanguage.LoadLeftAndRight(this, MainForm.OldLanguage, out _tempVa);
            grbLineType.Visible = false;
            // The Option and Property buttons are for LCP80 only, although the BP108/BP106 branch
            // just below shows Property again.
            if (_currentPrinter != PrinterSeries.LCP80)
            {
                btnOption.Visible = false;
                btnProperty.Visible = false;
            }
            else
            {
                // Chromatic printing on an LCP80 forces current-page range, one copy and no
                // collation, and locks those controls so the user cannot change them.
                if (CurrentSettings.Option.ChromaticPrinting)
                {
                    CurrentSettings.PageRange = "#";
                    groupBox2.Enabled = false;
                    CurrentSettings.Copy = 1;
                    nudCopy.Enabled = false;
                    CurrentSettings.OneByOne = false;
                    cbOneByOne.Enabled = false;
                }
            }
            if (_currentPrinter == PrinterSeries.BP108 || _currentPrinter == PrinterSeries.BP106)
            {
                btnProperty.Visible = true;
            }

            // 纸张类型初始化
            if (_currentPrinter == PrinterSeries.T5080s || _currentPrinter == PrinterSeries.LPQC || _currentPrinter == PrinterSeries.LCP_ML || _currentPrinter == PrinterSeries.LCP_SL || _currentPrinter == PrinterSeries.LCP_WL)
            {
                // The paper-type handler is attached only for these series, before InitFormByVO
                // selects a paper type. On other printers the gap label and box never react to the
                // paper type.
                cmbPapeTyper.SelectedIndexChanged += new EventHandler(cmbPapeTyper_SelectedIndexChanged);
                labGap.Visible = labPaperType.Visible = numGap.Visible = cmbPapeTyper.Visible = true;
                // 设备未连线
                lblUsbCableHint.Visible = string.IsNullOrEmpty(_strDevPath);
            }

            // The Excel print-range box is usable only with a Chinese UI and Excel data in the
            // settings.
            this.txtPrintRange.Enabled = this.cbkPrintRange.Enabled = MultiLanguage.DefaultLanguage == "Chinese" && CurrentSettings.IsIncludeExcel;
            this.lblsample.Text = string.Format("({0}:1,3,5-12)", MultiLanguage.GetContorlText("范例"));
            // The order matters. InitFormByVO loads the values, InitPrint finds devices and may
            // set _strDevPath, and InitCutOption relabels the cut buttons. Every device check
            // further down depends on the path InitPrint found.
            InitFormByVO();
            InitPrint();
            // InitPrint may already have called InitCutOption with the series read from an
            // auto-selected device. This call runs afterwards with the dialog's series, so the
            // dialog's series decides the final labels.
            InitCutOption(_currentPrinter);

            // The per-series limits below are set after InitFormByVO loaded the values.
            // NumericUpDown moves a Value that falls outside a newly set bound onto that bound.
            // For example, a stored deepness of 12 shows as 7 once Maximum becomes 7.
            nudDeepness.Minimum = 1;
            labelHOffset.Text = "";
            labelVOffset.Text = "";
            // LP50 deepness cannot be edited, and the USB-cable hint shows when no device path was
            // found.
            if (_currentPrinter == PrinterSeries.LP50)
            {
                lblUsbCableHint.Visible = string.IsNullOrEmpty(_strDevPath);
                nudDeepness.Enabled = false;
            }

            else if (_currentPrinter == PrinterSeries.TP3000)
            {
                // TP3000 offset limits depend on the device. The TP20 variant allows ±24 vertical
                // and ±96 horizontal. Other devices allow ±24 horizontal, and ±48 or ±12 vertical
                // depending on IsSupportDIY.
                if (UsbCtrlFunc.IsTP20(_strDevPath))
                {
                    grbLineType.Text = MultiLanguage.GetContorlText("分割线");
                    nudVOffset.Maximum = 24;
                    nudVOffset.Minimum = -24;
                    nudHOffset.Maximum = 96;
                    nudHOffset.Minimum = -96;
                }
                else
                {
                    nudHOffset.Maximum = 24;
                    nudHOffset.Minimum = -24;
                    if (UsbCtrlFunc.IsSupportDIY(_strDevPath))
                    {
                        nudVOffset.Maximum = 48;
                        nudVOffset.Minimum = -48;
                    }
                    else
                    {
                        nudVOffset.Maximum = 12;
                        nudVOffset.Minimum = -12;
                    }
                }
                // The compensation button appears only when the device reports IsSupportPrtbc.
                // btnPrtBc_Click narrows this further by device type.
                if (UsbCtrlFunc.IsSupportPrtbc(_strDevPath)) { btnPrtBc.Visible = (_currentPrinter == PrinterSeries.TP3000); }
            }
            else if (_currentPrinter == PrinterSeries.G_DPI_200 || _currentPrinter == PrinterSeries.G_DPI_300)
            {
                // G-series limits are ±8 horizontal and ±5 vertical; the MP50 200 and 300 series
                // below get ±8 and ±12 on both axes.
                lblUsbCableHint.Visible = string.IsNullOrEmpty(_strDevPath);
                nudHOffset.Maximum = 8;
                nudHOffset.Minimum = -8;
                nudVOffset.Maximum = 5;
                nudVOffset.Minimum = -5;
            }
            else if (_currentPrinter == PrinterSeries.MP50_DPI_200)
            {
                lblUsbCableHint.Visible = string.IsNullOrEmpty(_strDevPath);
                nudHOffset.Maximum = 8;
                nudHOffset.Minimum = -8;
                nudVOffset.Maximum = 8;
                nudVOffset.Minimum = -8;
            }
            else if (_currentPrinter == PrinterSeries.MP50_DPI_300)
            {
                lblUsbCableHint.Visible = string.IsNullOrEmpty(_strDevPath);
                nudHOffset.Maximum = 12;
                nudHOffset.Minimum = -12;
                nudVOffset.Maximum = 12;
                nudVOffset.Minimum = -12;
            }
            // Cut deepness stays editable only for TP3000 and NONE. radioCutALL_CheckedChanged can
            // enable it again whenever the first cut button is checked.
            if (_currentPrinter != PrinterSeries.TP3000 && _currentPrinter != PrinterSeries.NONE)
            {
                nudCutDeepness.Enabled = false;
            }
            // Deepness maximum per series: 9 for the T5080s/LPQC/LCP_* group, 10 for BP100, 30 or
            // 15 for BP108/BP106 depending on IsBPVellevia, and 7 otherwise.
            if (_currentPrinter == PrinterSeries.T5080s || _currentPrinter == PrinterSeries.LPQC ||
                _currentPrinter == PrinterSeries.LCP_ML || _currentPrinter == PrinterSeries.LCP_SL ||
                _currentPrinter == PrinterSeries.LCP_WL)
            {
                nudDeepness.Maximum = 9;
            }
            else if (_currentPrinter == PrinterSeries.BP7)
            {
                nudDeepness.Maximum = 7;
            }
            else if (_currentPrinter == PrinterSeries.BP100)
            {
                nudDeepness.Maximum = 10;
            }
            else if (_currentPrinter == PrinterSeries.KP_118)
            {
                nudDeepness.Maximum = 7;
            }
            else if (_currentPrinter == PrinterSeries.BP108 || _currentPrinter == PrinterSeries.BP106)
            {
                labelHOffset.Text = "±48（±6mm）";
                labelVOffset.Text = "±48（±6mm）";
                if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(_strDevPath)))
                {
                    nudDeepness.Maximum = 30;
                }
                else
                {
                    nudDeepness.Maximum = 15;
                }
            }
            else
            {
                nudDeepness.Maximum = 7;
            }
            // For BP106 this replaces the ±48 text set just above; ±72 matches the limits
            // InitFormByVO sets for BP106.
            if (_currentPrinter == PrinterSeries.BP106 || _currentPrinter == PrinterSeries.BP100)
            {
                labelHOffset.Text = "±72（±6mm）";
                labelVOffset.Text = "±72（±6mm）";
            }

            // 黑白打印控件位置固定
            this.checkGrayscaleMode.Location = new Point(440, 28);
            // BP108 and BP106 show the multi-row group, speed and ribbon choice, and hide the cut
            // group. The grayscale box moves under the Property button.
            if (_currentPrinter == PrinterSeries.BP108 || _currentPrinter == PrinterSeries.BP106)
            {
                grbdiecutSet.Visible = lbldiecutGap.Visible = nuddiecutGap.Visible = chkdiecutSame.Visible = lbldiecutCount.Visible =
                nuddiecutCount.Visible = lblspeed.Visible = radioRIBBONNO.Visible = radioRIBBONOFF.Visible = labBPType.Visible = cmbSpeed.Visible = true;
                grbcutype.Visible = lbldirect.Visible = cmbdirect.Visible = false;
                this.checkGrayscaleMode.Location = new Point(this.btnProperty.Location.X, 65);
            }
            else if (_currentPrinter == PrinterSeries.BP100)
            {
                // BP100 keeps only the ribbon choice and hides both the multi-row and cut groups.
                grbdiecutSet.Visible = lbldiecutGap.Visible = nuddiecutGap.Visible = chkdiecutSame.Visible = lbldiecutCount.Visible = nuddiecutCount.Visible
                = lblspeed.Visible = cmbSpeed.Visible = false;
                grbcutype.Visible = lbldirect.Visible = cmbdirect.Visible = false;
                radioRIBBONNO.Visible = radioRIBBONOFF.Visible = labBPType.Visible = true;
                this.checkGrayscaleMode.Location = new Point(this.btnProperty.Location.X, 65);
            }
            else if (_currentPrinter == PrinterSeries.BP53)
            {
                // BP53 shows the multi-row group with its direction box, and hides speed and
                // ribbon.
                grbdiecutSet.Visible = lbldiecutGap.Visible = nuddiecutGap.Visible = chkdiecutSame.Visible = lbldiecutCount.Visible = nuddiecutCount.Visible
                = lbldirect.Visible = cmbdirect.Visible = true;
                lblspeed.Visible =
                radioRIBBONNO.Visible = radioRIBBONOFF.Visible = labBPType.Visible = cmbSpeed.Visible = false;
            }
            else if (_currentPrinter == PrinterSeries.KP_118)
            {
                // KP_118 hides the multi-row controls and shows the cut group with the speed box,
                // which InitFormByVO filled with 15 to 60.
                grbdiecutSet.Visible = lbldiecutGap.Visible = nuddiecutGap.Visible = chkdiecutSame.Visible = lbldiecutCount.Visible = nuddiecutCount.Visible
                = lblspeed.Visible = radioRIBBONNO.Visible = radioRIBBONOFF.Visible = labBPType.Visible = cmbSpeed.Visible = lbldirect.Visible = false;
                cmbdirect.Visible = false;
                grbcutype.Visible = lblspeed.Visible = cmbSpeed.Visible = true;
            }
            else
            {
                // Every other series shows the cut group. The device-settings button appears only
                // when IsDeviceSet accepts the current path.
                if (UsbCtrlFunc.IsDeviceSet(_strDevPath))
                {
                    btnDeviceSet.Visible = true;
                }
                grbdiecutSet.Visible = lbldiecutGap.Visible = nuddiecutGap.Visible = chkdiecutSame.Visible = lbldiecutCount.Visible = nuddiecutCount.Visible
                    = lblspeed.Visible = radioRIBBONNO.Visible = radioRIBBONOFF.Visible = labBPType.Visible = cmbSpeed.Visible = lbldirect.Visible = false;
                cmbdirect.Visible = false;
                grbcutype.Visible = true;
                if (_currentPrinter == PrinterSeries.MP50_DPI_300)
                {
                    // 热敏白
                    radioRIBBONNO.Visible = radioRIBBONOFF.Visible = true;
                }

            }
            if (_currentPrinter == PrinterSeries.TP2000)
            {
                // The try also covers a null document or page background. An exception there
                // makes the catch end the block, leaving grbdiecutSet as set above.
                try
                {
                    // VCount above 1 shows a second vertical-offset box for channel 2 and relabels
                    // the first one as channel 1.
                    int dotNo = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.Model.VCount;

                    if (dotNo > 1)
                    {
                        labVOffset2.Visible = nudVOffset2.Visible = true;
                        labVOffset.Text = "通道1垂直偏移:";
                    }
                    grbcutype.Visible = false;
                    grbLineType.Visible = true;
                    lblcuttype.Visible = cmbCutType.Visible = true;
                    cmbCutType.Items.Clear();
                    // The list index is cast straight to CutType here and in SaveSettings, so the
                    // item order must line up with that enum's numeric values.
                    cmbCutType.Items.AddRange(new object[] { "无", "划线", "半切", "砧板全切", "剪刀全切" });
                    cmbCutType.SelectedIndex = (int)CurrentSettings.CutType;
                    grbdiecutSet.Visible = false;
                }
                catch { }
            }
            // For MP50, the line-type list replaces the cut group only when continuous paper is
            // selected; otherwise the list is hidden.
            if (_currentPrinter == PrinterSeries.MP50_DPI_200 || _currentPrinter == PrinterSeries.MP50_DPI_300)
            {
                // Paper type is matched by item text, so both the Chinese and the English name are
                // tested.
                if ("连续".Equals(cmbPapeTyper.SelectedItem) || "Continuous".Equals(cmbPapeTyper.SelectedItem))
                {
                    grbcutype.Visible = false;
                    grbLineType.Visible = true;
                    lblcuttype.Visible = cmbCutType.Visible = true;
                    cmbCutType.Items.Clear();
                    cmbCutType.Items.AddRange(new object[] { "无", "全切", "点分隔线", "虚线分隔线" });
                    cmbCutType.SelectedIndex = (int)CurrentSettings.CutType;
                }
                else
                {
                    lblcuttype.Visible = cmbCutType.Visible = false;
                }
            }

            // 由于兼容性问题，TP20暂时只可以划线
            if (HidUsbCtrlFunc.IsTP20(_strDevPath))
            {
                // TP20 devices use a line-type list. Index 0 to 2 maps to none, square and round,
                // and anything else maps to double round; SaveSettings maps the indexes back the
                // same way.
                grbcutype.Visible = false;
                grbLineType.Visible = true;
                lblcuttype.Visible = cmbCutType.Visible = true;
                cmbCutType.Items.Clear();
                cmbCutType.Items.AddRange(new object[] { "无", "方点", "圆点","双圆点"});
                if (CurrentSettings.CutLineType == CutLineType.NoneCut)
                {
                    cmbCutType.SelectedIndex = 0;
                }
                else if (CurrentSettings.CutLineType == CutLineType.SquareCut)
                {
                    cmbCutType.SelectedIndex = 1;
                }
                else if (CurrentSettings.CutLineType == CutLineType.RoundCut)
                {
                    cmbCutType.SelectedIndex = 2;
                }
                else
                {
                    cmbCutType.SelectedIndex = 3;
                }
            }

            // 缆芯标签隐藏属性按钮 默认
            if (cbbModels.SelectedItem != null && "GP-H430F".Equals(cbbModels.SelectedItem.ToString()))
            {
                // Checks the selected model name, so it depends on InitPrint having selected an
                // entry.
                btnProperty.Visible = false;
            }

            // Runs after every layout change above. The helper receives the form's controls and
            // all instance fields found by reflection.
            ControlDpiHelper _controlDpiHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic));
            _controlDpiHelper.EditControl();
        }

        #region 初始化
        /// <summary>
        /// Relabels the three cut buttons for the given series and stores in each Tag the int that
        /// SaveSettings casts to CutType. The same label always carries the same number: 3 full
        /// cut, 2 half cut, 1 separator line, 0 none. Enabled flags and the interval and first-cut
        /// visibility are reset first, so repeated calls from cbbModels_SelectedIndexChanged start
        /// from the same base.
        /// </summary>
        private void InitCutOption(PrinterSeries ps)
        {
            rbCut0.Enabled = rbCut1.Enabled = rbCut2.Enabled = true;
            lblInterval.Visible = nudInterval.Visible = true;
            lblfirstcut.Visible = cmbfirstcut.Visible = false;
            switch (ps)
            {
                case PrinterSeries.LP50:
                case PrinterSeries.G_DPI_200:
                case PrinterSeries.G_DPI_300:
                    // A button is checked only if none is, so a choice InitFormByVO already made
                    // from CutType survives.
                    if (rbCut0.Checked == false && rbCut1.Checked == false && rbCut2.Checked == false) rbCut0.Checked = true;
                    rbCut0.Text = MultiLanguage.GetContorlText("全切") + "(&F)";
                    rbCut0.Tag = 3;
                    rbCut1.Text = MultiLanguage.GetContorlText("画分隔线") + "(&L)";
                    rbCut1.Tag = 1;
                    rbCut2.Text = MultiLanguage.GetContorlText("全无") + "(&N)";
                    rbCut2.Tag = 0;
                    lblfirstcut.Visible = cmbfirstcut.Visible = false;
                    lblInterval.Visible = nudInterval.Visible = false;
                    // For G-series printers with a known label serial, the two lists decide which
                    // buttons remain. A serial in the first list hides the separator-line button
                    // and leaves full cut checked. A serial in the second list keeps all three.
                    // Any other serial leaves only "none", moved into the first button's place and
                    // checked.
                    if (!string.IsNullOrEmpty(ShareMemery.PCUserAction.LableSn) && (ps == PrinterSeries.G_DPI_200 || ps == PrinterSeries.G_DPI_300))
                    {
                        var list1 = new string[] { "118063", "118064", "118086", "118087", "118088", "118089", "118090", "118091", "118092", "118093", "118163", "118164", "118165",
                                "118084", "118085"};
                        var list2 = new string[] { "118042", "118043", "118044", "118045", "118046", "118047", "118048", "118049", "118050", "118051", "118052", "118053",
                                "118054", "118055", "118056", "118057", "118058", "118059", "118060", "118061", "118062", "118107", "118094",
                                "118110", "118111", "118112", "118069", "118070", "118071", "118072", "118073", "118117", "118118", "118119",
                                "118120", "118121", "118122", "118123", "118124", "118125", "118126", "118127", "118128", "118129", "118130",
                                "118131", "118132", "118133", "118134", "118135", "118136", "118137", "118138", "118139", "118140", "118141",
                                "118142", "118143", "118144", "118145", "118157", "118158", "118159", "118160", "118161", "118162", "118066",
                                "118067", "118068", "118097", "118098", "118099", "118100", "118101", "118102", "118109", "118077", "118078",
                                "118079", "118080", "118081", "118082", "118083", "118113"};
                        if (list1.Contains(ShareMemery.PCUserAction.LableSn))
                        {
                            rbCut1.Checked = true;
                            rbCut1.Visible = false;
                            if (rbCut1.Checked) { rbCut0.Checked = true; }
                        }
                        else if (list2.Contains(ShareMemery.PCUserAction.LableSn))
                        {

                        }
                        else
                        {
                            rbCut0.Visible = false;
                            rbCut1.Visible = false;
                            rbCut2.Location = rbCut0.Location;
                            rbCut2.Checked = true;
                        }
                    }
                    break;
                case PrinterSeries.TP3000:
                    if (rbCut0.Checked == false && rbCut1.Checked == false && rbCut2.Checked == false) rbCut0.Checked = true;
                    rbCut0.Text = MultiLanguage.GetContorlText("半切") + "(&H)";
                    rbCut0.Tag = 2;
                    rbCut1.Text = MultiLanguage.GetContorlText("画分隔线") + "(&L)";
                    rbCut1.Tag = 1;
                    rbCut2.Text = MultiLanguage.GetContorlText("全无") + "(&N)";
                    rbCut2.Tag = 0;
                    // Devices using LZMA transfer have no cut interval, so its box is hidden.
                    if (UsbCtrlFunc.IsLzmaTransfer(_strDevPath))
                    {
                        lblInterval.Visible = nudInterval.Visible = false;
                    }
                    break;
                case PrinterSeries.BP7:
                    // BP7 puts "none" on the middle button. InitFormByVO follows this by checking
                    // rbCut1 for CutType.None on BP7.
                    if (rbCut0.Checked == false && rbCut1.Checked == false) rbCut0.Checked = true;
                    rbCut0.Text = MultiLanguage.GetContorlText("半切") + "(&H)";
                    rbCut0.Tag = 2;
                    rbCut1.Text = MultiLanguage.GetContorlText("全无") + "(&N)";
                    rbCut1.Tag = 0;
                    rbCut2.Text = MultiLanguage.GetContorlText("画分隔线") + "(&L)";
                    rbCut2.Tag = 1;
                    rbCut2.Visible = true;
                    break;
                case PrinterSeries.LCP80:
                case PrinterSeries.BP53:
                    if (rbCut0.Checked == false && rbCut1.Checked == false && rbCut2.Checked == false) rbCut0.Checked = true;
                    rbCut0.Text = MultiLanguage.GetContorlText("全切") + "(&F)";
                    rbCut0.Tag = 3;
                    // LCP80 and BP53 show the options, but none can be changed.
                    rbCut0.Enabled = false;
                    rbCut1.Text = MultiLanguage.GetContorlText("半切") + "(&H)";
                    rbCut1.Enabled = false;
                    rbCut1.Tag = 2;
                    rbCut2.Text = MultiLanguage.GetContorlText("全无") + "(&N)";
                    rbCut2.Enabled = false;
                    rbCut2.Tag = 0;
                    lblInterval.Visible = nudInterval.Visible = false;
                    break;
                case PrinterSeries.T5080s:
                case PrinterSeries.BP108:
                case PrinterSeries.BP106:
                case PrinterSeries.LCP_ML:
                case PrinterSeries.LCP_SL:
                case PrinterSeries.LCP_WL:
                case PrinterSeries.LPQC:
                case PrinterSeries.MP50_DPI_200:
                case PrinterSeries.MP50_DPI_300:
                case PrinterSeries.BP100:
                    // These series only disable the group and leave the Tags untouched.
                    // SaveSettings skips exactly these series when reading Tags, so the designer's
                    // string Tags are never cast there.
                    grbcutype.Enabled = false;
                    break;
                case PrinterSeries.KP_118:
                    if (rbCut0.Checked == false && rbCut1.Checked == false) rbCut0.Checked = true;
                    rbCut0.Text = MultiLanguage.GetContorlText("全切") + "(&F)";
                    rbCut0.Tag = 3;
                    rbCut1.Text = MultiLanguage.GetContorlText("划分割线") + "(&L)";
                    rbCut1.Tag = 1;
                    rbCut2.Text = MultiLanguage.GetContorlText("全无") + "(&N)";
                    rbCut2.Tag = 0;
                    rbCut2.Visible = true;
                    break;
                default:
                    if (rbCut0.Checked == false && rbCut1.Checked == false && rbCut2.Checked == false) rbCut0.Checked = true;
                    rbCut0.Text = MultiLanguage.GetContorlText("全切") + "(&F)";
                    rbCut0.Tag = 3;
                    rbCut1.Text = MultiLanguage.GetContorlText("半切") + "(&H)";
                    rbCut1.Tag = 2;
                    rbCut2.Text = MultiLanguage.GetContorlText("全无") + "(&N)";
                    rbCut2.Tag = 0;
                    break;
            }
            // In English the button texts are translated through GetContorlText, keeping the
            // original when it returns empty. The first-cut list becomes None/Cut, selected by
            // FirstCut.
            switch (MultiLanguage.DefaultLanguage)
            {
                case "English":
                    rbCut0.Text = GetContorlText(rbCut0.Text) == "" ? rbCut0.Text : GetContorlText(rbCut0.Text);
                    rbCut1.Text = GetContorlText(rbCut1.Text) == "" ? rbCut1.Text : GetContorlText(rbCut1.Text);
                    rbCut2.Text = GetContorlText(rbCut2.Text) == "" ? rbCut2.Text : GetContorlText(rbCut2.Text);
                    this.lblfirstcut.Text = "Lead Edge:";
                    this.cmbfirstcut.Items.Clear();
                    this.cmbfirstcut.Items.Add("None");
                    this.cmbfirstcut.Items.Add("Cut");
                    this.cmbfirstcut.SelectedIndex = CurrentSettings.FirstCut;
                    break;
            }
        }

        /// <summary>
        /// Translates a label such as "全切(&amp;F)": splitting at '(' gives the key "全切" and the
        /// tail "&amp;F)". The result is the translation plus "(" plus the tail, keeping the
        /// mnemonic. Text without "(&amp;", or a key with no translation, returns empty, and
        /// callers then keep the original text.
        /// </summary>
        private string GetContorlText(string str)
        {
            string text = "";
            string[] retortedStrs = null;
            if (str.Contains("(&"))
            {
                retortedStrs = str.Split('(').ToArray();
            }
            if (retortedStrs != null)
            {
                if (Language.getlang.Where(item => item.Key.Equals(retortedStrs[0])).FirstOrDefault().Value == null) return text;
                text = Language.getlang.Where(item => item.Key.Equals(retortedStrs[0])).FirstOrDefault().Value + "(" + retortedStrs[1];
            }
            return text;
        }

        /// <summary>
        /// 按VO数据初始化界面
        /// </summary>
        private void InitFormByVO()
        {
            // Copies CurrentSettings into the controls. Assigning NumericUpDown.Value outside
            // Minimum..Maximum throws, so the ranges a value needs are set first: the BP106 ±72
            // here and the clamp for the gap. The narrower per-series limits are set later in
            // Load.
            var drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (_currentPrinter == PrinterSeries.BP106)
            {
                nudHOffset.Maximum = 72;
                nudHOffset.Minimum = -72;
                nudVOffset.Maximum = 72;
                nudVOffset.Minimum = -72;
            }
            // The gap is kept within the box's range of 1 to 8 before being assigned, since
            // NumericUpDown rejects values outside its range.
            this.numGap.Value = Math.Max(numGap.Minimum, Math.Min(CurrentSettings.Gap, numGap.Maximum));
            // SelectedItem only takes effect when the text exists in Items. The Chinese names are
            // tried first, and for other languages the list is rebuilt in English below. Code 6
            // has no item of its own and shows as gap.
            if (CurrentSettings.PaperTypeSet == 2)
            {
                cmbPapeTyper.SelectedItem = "黑标";
            }
            else if (CurrentSettings.PaperTypeSet == 5)
            {
                cmbPapeTyper.SelectedItem = "黑标卡纸/卡贴";
            }
            else if (CurrentSettings.PaperTypeSet == 0)
            {
                cmbPapeTyper.SelectedItem = "连续";
            }
            else
            {
                cmbPapeTyper.SelectedItem = "间隙";
            }
            // 默认英文
            if (MultiLanguage.DefaultLanguage !="Chinese")
            {
                cmbPapeTyper.Items.Clear();
                var items = new List<string>() { "Gap", "BlackMark", "BlackCard/Sticker", "Continuous" };
                cmbPapeTyper.Items.AddRange(items.ToArray());
                if (CurrentSettings.PaperTypeSet == 2)
                {
                    cmbPapeTyper.SelectedItem = "BlackMark";
                }
                else if (CurrentSettings.PaperTypeSet == 5)
                {
                    cmbPapeTyper.SelectedItem = "BlackCard/Sticker";
                }
                else if (CurrentSettings.PaperTypeSet == 0)
                {
                    cmbPapeTyper.SelectedItem = "Continuous";
                }
                else
                {
                    cmbPapeTyper.SelectedItem = "Gap";
                }
            }

            this.cbOneByOne.Checked = CurrentSettings.OneByOne;
            // Only the upper side is limited here, against the designer maximum of 60000. Load's
            // later Maximum then pulls the value down to the series limit.
            this.nudDeepness.Value = (Math.Min(CurrentSettings.Deepness, nudDeepness.Maximum));
            this.nudCopy.Value = (CurrentSettings.Copy);
            // Speed is stored as a step number. SpeedTransformation turns 3 into "76.20mm", and
            // adding the suffix gives "76.20mm/秒" or "76.20mm/s", which matches a list item. BP108
            // and BP106 show the vertical offset negated, and SaveSettings negates it back.
            if (_currentPrinter == PrinterSeries.BP108)
            {
                cmbSpeed.Items.Clear();
                List<string> items = null;
                if (MultiLanguage.DefaultLanguage == "Chinese")
                {
                    items = new List<string>() { "50.80mm/秒", "76.20mm/秒", "101.60mm/秒", "127.00mm/秒", "152.40mm/秒", "177.80mm/秒" };
                }
                else
                {
                    items = new List<string>() { "50.80mm/s", "76.20mm/s", "101.60mm/s", "127.00mm/s", "152.40mm/s", "177.80mm/s" };
                }
                cmbSpeed.Items.AddRange(items.ToArray());
                this.cmbSpeed.SelectedItem = MultiLanguage.DefaultLanguage == "Chinese" ? SpeedTransformation(CurrentSettings.Speed.ToString()) + "/秒" : SpeedTransformation(CurrentSettings.Speed.ToString()) + "/s";
                this.nudVOffset.Value = CurrentSettings.VOffset * -1;
            }
            else if (_currentPrinter == PrinterSeries.BP106)
            {
                // BP106 adds a slower first step, 25.40mm, which is speed 1; BP108's list starts
                // at step 2.
                cmbSpeed.Items.Clear();
                List<string> items = null;
                if (MultiLanguage.DefaultLanguage == "Chinese")
                {
                    items = new List<string>() { "25.40mm/秒", "50.80mm/秒", "76.20mm/秒", "101.60mm/秒", "127.00mm/秒", "152.40mm/秒", "177.80mm/秒" };
                }
                else
                {
                    items = new List<string>() { "25.40mm/s", "50.80mm/s", "76.20mm/s", "101.60mm/s", "127.00mm/s", "152.40mm/s", "177.80mm/s" };
                }
                cmbSpeed.Items.AddRange(items.ToArray());

                this.cmbSpeed.SelectedItem = MultiLanguage.DefaultLanguage == "Chinese" ? SpeedTransformation(CurrentSettings.Speed.ToString()) + "/秒" : SpeedTransformation(CurrentSettings.Speed.ToString()) + "/s";

                this.nudVOffset.Value = CurrentSettings.VOffset * -1;
            }
            else if (_currentPrinter == PrinterSeries.KP_118)
            {
                // KP_118 speeds are stored as the displayed number. KPSpeedTransformation shows
                // any value not in the 15 to 60 list as 30.
                cmbSpeed.Items.Clear();
                List<string> items = new List<string>() { "15", "20", "25", "30", "35", "40", "45", "50", "55", "60" };
                cmbSpeed.Items.AddRange(items.ToArray());
                this.cmbSpeed.SelectedItem = KPSpeedTransformation(CurrentSettings.Speed.ToString());
            }
            else
            {
                // The second channel offset is loaded only for series without the BP/KP branches;
                // SaveSettings mirrors this split.
                this.nudVOffset.Value = CurrentSettings.VOffset;
                this.nudVOffset2.Value = CurrentSettings.VOffset2;

            }
            // The designer list is replaced so that index 0 is horizontal and index 1 vertical,
            // the order DieCutDirect is read and stored in.
            cmbdirect.Items.Clear();
            cmbdirect.Items.Add(MultiLanguage.GetContorlText("水平"));
            cmbdirect.Items.Add(MultiLanguage.GetContorlText("垂直"));
            this.nudInterval.Value = (CurrentSettings.Interval);
            this.nudHOffset.Value = (CurrentSettings.HOffset);
            this.nudCutDeepness.Value = (CurrentSettings.CutDeepness);



            // The row count comes from the page model, not the saved settings. A null model gives
            // 0, and a ColumnCount of 0 is shown as 1.
            GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(drawArea.PageModel.ModelJson);
            this.nuddiecutCount.Value = generalModel == null ? 0 : generalModel.ColumnCount == 0 ? 1 : generalModel.ColumnCount;
            // The page model's direction is applied first and then replaced further down by the
            // saved DieCutDirect.
            this.cmbdirect.SelectedIndex = drawArea.PageModel.DiecutDirect;
            this.chkdiecutSame.Checked = CurrentSettings.DieCutSame;
            if (CurrentSettings.RIBBONType == 0)
            {
                radioRIBBONNO.Checked = true;
            }
            else
            {
                radioRIBBONOFF.Checked = true;
            }
            // With more than one column the column gap is shown; with a single column the model's
            // die-cut gap is shown.
            if (nuddiecutCount.Value > 1)
            {
                this.nuddiecutGap.Value = generalModel == null ? 0 : generalModel.ColumnGap;
            }
            else
            {
                this.nuddiecutGap.Value = generalModel == null ? 0 : generalModel.DieCutGap;
            }
            this.cmbdirect.SelectedIndex = CurrentSettings.DieCutDirect;



            // With Excel data, a saved Excel range checks the Excel box and fills its text;
            // without one, all pages are selected. In both cases the current-page and custom
            // choices are locked.
            if (CurrentSettings.IsIncludeExcel && CurrentSettings.ExcelPrintRange.Length > 0)
            {
                lblsample.Text = string.Format("({0}:1-5)", MultiLanguage.GetContorlText("范例"));
                cbkPrintRange.Checked = true;
                txtPrintRange.Text = CurrentSettings.ExcelPrintRange;
                rbRangeCurrent.Enabled = false;
                rbRangeCustom.Enabled = false;
                rbRangeAll.Checked = false;
            }
            else if (CurrentSettings.IsIncludeExcel)
            {
                lblsample.Text = string.Format("({0}:1-5)", MultiLanguage.GetContorlText("范例"));
                rbRangeAll.Checked = true;
                rbRangeCurrent.Enabled = false;
                rbRangeCustom.Enabled = false;
            }
            else if (!CurrentSettings.IsIncludeExcel)
            {
                lblsample.Text = string.Format("({0}:1,3,5-12)", MultiLanguage.GetContorlText("范例"));
                rbRangeCurrent.Enabled = true;
                rbRangeCustom.Enabled = true;
                // PageRange codes: "*" means all pages, "#" means the current page, and any other
                // text is a custom range such as "1,3,5-12".
                if (CurrentSettings.PageRange.Equals("*"))
                {
                    rbRangeAll.Checked = true;
                }
                else if (CurrentSettings.PageRange.Equals("#"))
                {
                    rbRangeCurrent.Checked = true;
                }
                else
                {
                    rbRangeCustom.Checked = true;
                    tbRangeCustom.Text = CurrentSettings.PageRange;
                }
            }


            // The cut type picks the matching button. Values not listed leave the buttons as they
            // were, and InitCutOption later checks the first button if none is checked.
            switch (CurrentSettings.CutType)
            {
                // all
                case CutType.All:
                    rbCut0.Checked = true;
                    break;
                // half
                case CutType.Half:
                    rbCut1.Checked = true;
                    break;
                case CutType.None:
                    if (_currentPrinter == PrinterSeries.BP7)
                    {
                        rbCut1.Checked = true;
                    }
                    else
                    {
                        rbCut2.Checked = true;
                    }
                    break;
            }
            cmbfirstcut.SelectedIndex = CurrentSettings.FirstCut;
            switch (CurrentSettings.FlipType)
            {
                case FlipType.None:
                    rbFlipNone.Checked = true;
                    break;
                case FlipType.Horizontal:
                    rbFlipHorizontal.Checked = true;
                    break;
                case FlipType.Vercital:
                    rbFlipVercital.Checked = true;
                    break;
                case FlipType.Mirror:
                    rbFlipMirror.Checked = true;
                    break;
            }


        }
        #endregion
        #region 保存参数
        /// <summary>
        /// 最后时刻收集在UI控制上的参数，刷新到CurrentSettings
        /// </summary>
        private void SaveSettings()
        {
            // Reads every control back into CurrentSettings, then adds device path, type, dot
            // limit and page models, and saves the JSON. Later steps overwrite earlier ones: cut
            // type may be set up to three times, and page range twice.
            CurrentSettings.GrayscaleMode = checkGrayscaleMode.Checked;
            CurrentSettings.Copy = (int)nudCopy.Value;
            CurrentSettings.Gap = (int)numGap.Value;
            // Mapping by item text, Chinese or English, to the PaperTypeSet codes. Any
            // unrecognised text, or no selection, gives 1 (gap).
            if ("黑标".Equals(cmbPapeTyper.SelectedItem) || "BlackMark".Equals(cmbPapeTyper.SelectedItem))
            {
                CurrentSettings.PaperTypeSet = 2;
            }
            else if ("黑标卡纸/卡贴".Equals(cmbPapeTyper.SelectedItem) || "BlackCard/Sticker".Equals(cmbPapeTyper.SelectedItem))
            {
                CurrentSettings.PaperTypeSet = 5;
            }
            else if ("黑标卡贴".Equals(cmbPapeTyper.SelectedItem) || "BlackSticker".Equals(cmbPapeTyper.SelectedItem))
            {
                CurrentSettings.PaperTypeSet = 6;
            }
            else if ("连续".Equals(cmbPapeTyper.SelectedItem) || "Continuous".Equals(cmbPapeTyper.SelectedItem))
            {
                CurrentSettings.PaperTypeSet = 0;
            }
            else
            {
                CurrentSettings.PaperTypeSet = 1;
            }
            CurrentSettings.OneByOne = cbOneByOne.Checked;

            CurrentSettings.Deepness = (int)nudDeepness.Value;
            CurrentSettings.Interval = (int)nudInterval.Value;
            CurrentSettings.HOffset = (int)nudHOffset.Value;
            // Undoes the negation that InitFormByVO applied for BP108 and BP106. These two series
            // do not store VOffset2.
            if (_currentPrinter == PrinterSeries.BP108 || _currentPrinter == PrinterSeries.BP106)
            {
                CurrentSettings.VOffset = (int)nudVOffset.Value * (-1);
            }
            else
            {
                CurrentSettings.VOffset = (int)nudVOffset.Value;
                CurrentSettings.VOffset2 = (int)nudVOffset2.Value;
            }

            // If neither ribbon button is checked, RIBBONType keeps its previous value.
            if (radioRIBBONNO.Checked)
            {
                CurrentSettings.RIBBONType = 0;
            }
            else if (radioRIBBONOFF.Checked)
            {
                CurrentSettings.RIBBONType = 1;
            }

            CurrentSettings.CutDeepness = (int)nudCutDeepness.Value;
            CurrentSettings.ExcelCopy = cbExcelCopy.Checked;
            CurrentSettings.DieCutGap = (float)nuddiecutGap.Value;
            CurrentSettings.DieCutSame = chkdiecutSame.Checked;
            CurrentSettings.DieCutCount = (int)nuddiecutCount.Value;
            CurrentSettings.DieCutDirect = cmbdirect.SelectedIndex;
            // BP108 and BP106 map the shown speed back to its step, so "101.60mm/s" becomes "4"
            // and then 4. With no selection the speed is 3. The T50 group computes a speed from
            // the page content, KP_118 stores the shown number or 30, and every other series
            // stores 3.
            if (_currentPrinter == PrinterSeries.BP108)
            {
                CurrentSettings.Speed = cmbSpeed.SelectedItem == null ? 3 : (int)ValidationUtil.IntParse(SpeedTransformation(cmbSpeed.SelectedItem.ToString()));
            }
            else if (_currentPrinter == PrinterSeries.BP106)
            {
                CurrentSettings.Speed = cmbSpeed.SelectedItem == null ? 3 : (int)ValidationUtil.IntParse(SpeedTransformation(cmbSpeed.SelectedItem.ToString()));
            }
            else if (_currentPrinter == PrinterSeries.T5080s || _currentPrinter == PrinterSeries.LPQC || _currentPrinter == PrinterSeries.LCP_ML ||
                _currentPrinter == PrinterSeries.LCP_SL || _currentPrinter == PrinterSeries.LCP_WL ||
                _currentPrinter == PrinterSeries.MP50_DPI_200 || _currentPrinter == PrinterSeries.MP50_DPI_300)
            {
                CurrentSettings.Speed = GetT50Speed();
            }
            else if (_currentPrinter == PrinterSeries.KP_118)
            {
                CurrentSettings.Speed = cmbSpeed.SelectedItem == null ? 30 : (int)ValidationUtil.IntParse(KPSpeedTransformation(cmbSpeed.SelectedItem.ToString()));
            }
            else
            {
                CurrentSettings.Speed = 3;// 快速
            }
            var devType = HidUsbCtrlFunc.GetDevType(_strDevPath);
            // The cut type comes from the checked button's int Tag set by InitCutOption. The
            // excluded series are the ones whose InitCutOption case never sets Tags.
            if (_currentPrinter != PrinterSeries.T5080s && _currentPrinter != PrinterSeries.LPQC && _currentPrinter != PrinterSeries.LCP_ML &&
                _currentPrinter != PrinterSeries.LCP_SL && _currentPrinter != PrinterSeries.LCP_WL
                && _currentPrinter != PrinterSeries.BP108 && _currentPrinter != PrinterSeries.BP106 && _currentPrinter != PrinterSeries.MP50_DPI_200 && _currentPrinter != PrinterSeries.MP50_DPI_300 && _currentPrinter != PrinterSeries.BP100)
            {
                if (rbCut0.Checked)
                {
                    CurrentSettings.CutType = (CutType)rbCut0.Tag;
                }
                else if (rbCut1.Checked)
                {
                    CurrentSettings.CutType = (CutType)rbCut1.Tag;
                }
                else
                {
                    CurrentSettings.CutType = (CutType)rbCut2.Tag;
                }
                // TP20 always sends a half cut, and the line-type list chooses the line pattern
                // instead.
                if (HidUsbCtrlFunc.IsTP20(_strDevPath))
                {
                    CurrentSettings.CutType = CutType.Half;
                    // 对应划线类型
                    if (cmbCutType.SelectedIndex==0)
                    {
                        CurrentSettings.CutLineType = CutLineType.NoneCut;
                    }
                    else if (cmbCutType.SelectedIndex == 1)
                    {
                        CurrentSettings.CutLineType = CutLineType.SquareCut;
                    }
                    else if (cmbCutType.SelectedIndex == 2)
                    {
                        CurrentSettings.CutLineType = CutLineType.RoundCut;
                    }
                    else
                    {
                        CurrentSettings.CutLineType = CutLineType.DoubleRoundCut;
                    }
                }
            }
            // TP2000, and MP50 with continuous paper, take the cut type from the list index,
            // overriding the button result above.
            if (_currentPrinter == PrinterSeries.TP2000)
            {
                CurrentSettings.CutType = (CutType)cmbCutType.SelectedIndex;
            }
            if (_currentPrinter == PrinterSeries.MP50_DPI_200 || _currentPrinter == PrinterSeries.MP50_DPI_300)
            {
                if ("连续".Equals(cmbPapeTyper.SelectedItem) || "Continuous".Equals(cmbPapeTyper.SelectedItem))
                {
                    CurrentSettings.CutType = (CutType)cmbCutType.SelectedIndex;
                }
            }
            CurrentSettings.FirstCut = cmbfirstcut.SelectedIndex;
            // The range checks run in order, so whichever range button is checked decides. A
            // checked Excel box then forces "*" at the end, because the Excel range itself is kept
            // in ExcelPrintRange.
            if (rbRangeAll.Checked)
            {
                CurrentSettings.PageRange = "*";
                if (_currentPrinter == PrinterSeries.T5080s || _currentPrinter == PrinterSeries.LPQC || _currentPrinter == PrinterSeries.LCP_ML ||
                    _currentPrinter == PrinterSeries.LCP_SL || _currentPrinter == PrinterSeries.LCP_WL)
                {
                    CurrentSettings.PageRange = "*";
                    CurrentSettings.ExcelPrintRange = "";
                }
                // Without the Excel box checked, an all-pages print clears any earlier Excel
                // range.
                if (!cbkPrintRange.Checked)
                {
                    CurrentSettings.ExcelPrintRange = "";
                }
            }
            if (rbRangeCurrent.Checked)
            {
                CurrentSettings.PageRange = "#";
            }
            if (rbRangeCustom.Checked)
            {
                CurrentSettings.PageRange = tbRangeCustom.Text;
            }

            if (cbkPrintRange.Checked && !"*".Equals(CurrentSettings.PageRange))
            {
                CurrentSettings.PageRange = "*";
            }
            // Each flip button is tested separately; with none checked, FlipType keeps its
            // previous value.
            if (rbFlipNone.Checked)
            {
                CurrentSettings.FlipType = FlipType.None;
            }
            if (rbFlipHorizontal.Checked)
            {
                CurrentSettings.FlipType = FlipType.Horizontal;
            }
            if (rbFlipVercital.Checked)
            {
                CurrentSettings.FlipType = FlipType.Vercital;
            }
            if (rbFlipMirror.Checked)
            {
                CurrentSettings.FlipType = FlipType.Mirror;
            }

            // Device path and type are stored with the settings, and the type drives the dot limit
            // below.
            CurrentSettings.DevPath = this._strDevPath;
            CurrentSettings.DevType = UsbCtrlFunc.GetDevType(_strDevPath); ;
            #region 如果是多栏打印,控制右侧（入料端）输出边界(供入料端出口导纸板作闸门用)
            // Maximum printable dot value per device type code. Several codes share a value, and
            // any code not listed gets 672.
            switch (CurrentSettings.DevType)
            {
                case 8241:
                case 8248:
                case 8288:
                case 8289:
                    {
                        CurrentSettings.MaxDotValue = 672;
                        break;
                    }
                case 5125:
                case 8259:
                case 8280:
                    {
                        CurrentSettings.MaxDotValue = 80;
                        break;
                    }
                case 8250:
                case 8251:
                case 8256:
                case 8257:
                case 8258:
                case 8261:
                case 8263:
                case 8272:
                case 8273:
                case 8274:
                case 8275:
                    {
                        CurrentSettings.MaxDotValue = 160;
                        break;
                    }
                case 8277:
                    {
                        CurrentSettings.MaxDotValue = 160;
                        break;
                    }
                case 8233:
                case 8235:
                    { CurrentSettings.MaxDotValue = 96; break; }
                case 8336:
                case 8338:
                case 8339:
                    { CurrentSettings.MaxDotValue = 80; break; }
                case 8337:
                    {
                        CurrentSettings.MaxDotValue = 176;
                        break;
                    }
                case 8340:
                    {
                        CurrentSettings.MaxDotValue = 176;
                        break;
                    }
                case 8341:
                    {
                        CurrentSettings.MaxDotValue = 192;
                        break;
                    }
                case 8344:
                    CurrentSettings.MaxDotValue = 288;
                    break;
                case 8236:
                case 8238:
                case 8239:
                case 8290:
                case 8291:
                case 8325:
                case 8326:
                case 8327:
                case 8329:
                case 12544:
                case 12545:
                case 12546:
                case 12548:
                    {
                        CurrentSettings.MaxDotValue = 144;
                        break;
                    }
                case 8246:
                    {
                        CurrentSettings.MaxDotValue = 1824;
                        break;
                    }
                case 8320:
                    {
                        CurrentSettings.MaxDotValue = 2432;
                        break;
                    }
                case 8228:
                case 8229:
                case 8230:
                case 8242:
                case 8243:
                case 8244:
                case 8245:
                case 8247:
                case 12547:
                    {
                        CurrentSettings.MaxDotValue = 672;
                        break;
                    }
                case 50:
                case 5001:
                case 5002:
                case 5003:
                    {
                        CurrentSettings.MaxDotValue = 384;
                        break;
                    }
                case 80:
                case 8001:
                case 8002:
                    {
                        CurrentSettings.MaxDotValue = 576;
                        break;
                    }
                default:
                    {
                        CurrentSettings.MaxDotValue = 672;
                        break;
                    }
            }
            #endregion
            // The active document's paper and page models are attached for the print job. This
            // assumes an active document with a draw area.
            var drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            CurrentSettings.PaperModel = drawArea.PageBackground.Model;
            CurrentSettings.PageModel = drawArea.PageModel;
            CurrentSettings.RapidPrint = this.checkRapidPrint.Checked;

            // Write failures are swallowed; CurrentSettings in memory is still updated for the
            // current print.
            try
            {
                File.WriteAllText(printSettingFilePath, JsonConvert.SerializeObject(CurrentSettings));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// T50打印设置为60
        /// </summary>
        /// <returns></returns>
        private int GetT50Speed()
        {
            // Starts at 60 and drops to 20 when the active page holds any reverse-color item,
            // barcode, color image, or text of font size 16 or less. For example, a page with only
            // a 24-point text stays at 60, but adding a barcode gives 20. With no active document
            // the result is 60.
            int speed = 60;
            if (MainForm.Instance.CurrentActivatedPaintDocument != null &&
                    MainForm.Instance.CurrentActivatedPaintDocument.DrawArea != null)
            {
                List<DrawObject> items = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items;
                foreach (DrawObject item in items)
                {
                    if (item is DrawReverseColor)
                    {
                        speed = Math.Min(20, speed);
                    }
                    else if (item is DrawBarCode)
                    {
                        speed = Math.Min(20, speed);
                    }
                    else if (item is DrawImage)
                    {
                        // The image is scaled to the item's bounds before the color test. The
                        // first color image ends the loop, because the speed cannot go lower than
                        // 20.
                        var barmp = (Bitmap)((DrawImage)item).Image;
                        if (barmp != null)
                        {
                            barmp = UICommonUtil.ZoomPicture(barmp, (int)item.Bounds.Width, (int)item.Bounds.Height);
                            // 存在彩色图片，降低速率
                            if (UICommonUtil.IsRGBColorImage(barmp))
                            {
                                speed = Math.Min(20, speed);
                                break;
                            }
                        }
                    }
                    else if (item is DrawText)
                    {
                        if ((item as DrawText).FontSize <= 16)
                        {
                            speed = Math.Min(20, speed);
                        }
                    }
                }
            }
            return speed; ;
        }
        /// <summary>
        /// Converts in both directions: a shown speed with "/秒" or "/s" becomes its step "1" to
        /// "7", and a step becomes its millimetre text without the suffix. Anything else returns
        /// "127.00mm/s".
        /// </summary>
        private string SpeedTransformation(string speed)
        {
            switch (speed)
            {
                case "25.40mm/秒":
                    return "1";
                case "25.40mm/s":
                    return "1";
                case "50.80mm/秒":
                    return "2";
                case "50.80mm/s":
                    return "2";
                case "76.20mm/s":
                    return "3";
                case "76.20mm/秒":
                    return "3";
                case "101.60mm/s":
                    return "4";
                case "101.60mm/秒":
                    return "4";
                case "127.00mm/s":
                    return "5";
                case "127.00mm/秒":
                    return "5";
                case "152.40mm/s":
                    return "6";
                case "152.40mm/秒":
                    return "6";
                case "177.80mm/s":
                    return "7";
                case "177.80mm/秒":
                    return "7";

                case "1":
                    return "25.40mm";
                case "2":
                    return "50.80mm";
                case "3":
                    return "76.20mm";
                case "4":
                    return "101.60mm";
                case "5":
                    return "127.00mm";
                case "6":
                    return "152.40mm";
                case "7":
                    return "177.80mm";
                default:
                    return "127.00mm/s";
            }
        }
        /// <summary>
        /// Passes the ten known KP speeds through unchanged and returns "30" for anything else,
        /// including an empty or null-derived string.
        /// </summary>
        private string KPSpeedTransformation(string speed)
        {
            switch (speed)
            {
                case "15":
                    return "15";
                case "20":
                    return "20";
                case "25":
                    return "25";
                case "30":
                    return "30";
                case "35":
                    return "35";
                case "40":
                    return "40";
                case "45":
                    return "45";
                case "50":
                    return "50";
                case "55":
                    return "55";
                case "60":
                    return "60";
                default:
                    return "30";
            }
        }
        /// <summary>
        /// 校正页面范围字符串
        /// </summary>
        /// <returns></returns>
        private bool VerifyCustomRange()
        {
            // A range is valid when GetRangeCustomDic parses it without throwing. The text is
            // trimmed first, and the result itself is discarded.
            string rangeCustom = tbRangeCustom.Text.Trim();
            try
            {
                GetRangeCustomDic(rangeCustom);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 按字符串(如:1-3,5,7-10)生成字典,字典可以提高效率,因为这个函数会调用多次
        /// </summary>
        /// <param name="rangeCustom"></param>
        /// <returns></returns>
        public Dictionary<int, bool> GetRangeCustomDic(string rangeCustom)
        {
            // Builds zero-based page indexes. For example, "1-3,5" gives keys 0, 1, 2 and 4. A
            // repeated page such as "1,1" or "1-3,2" makes Dictionary.Add throw ArgumentException,
            // which VerifyCustomRange treats as invalid. A reversed range such as "5-3" adds
            // nothing.
            Dictionary<int, bool> dic = new Dictionary<int, bool>();

            foreach (var item in rangeCustom.Split(new char[] { ',' }))
            {
                if (item.IndexOf('-') > -1)
                {
                    int min = ValidationUtil.IntParse(item.Split(new char[] { '-' })[0]);
                    int max = ValidationUtil.IntParse(item.Split(new char[] { '-' })[1]);
                    for (int i = min; i <= max; i++)
                    {
                        dic.Add(i - 1, true);
                    }
                }
                else
                {
                    dic.Add(ValidationUtil.IntParse(item) - 1, true);
                }
            }

            return dic;
        }

        #endregion


        #region Event
        private void cbOneByOne_CheckedChanged(object sender, EventArgs e)
        {
            // Swaps the preview image between collated and uncollated print order.
            pbPrintOrder.Image = (cbOneByOne.Checked ? Properties.Resources._60x120_123_123 : Properties.Resources._60x120_11_22_33);
        }
        /// <summary>
        /// Runs only after FormClosing did not cancel, so SaveSettings sees a range that has
        /// already been checked. Cancel and other results leave CurrentSettings and the file
        /// unchanged.
        /// </summary>
        private void PrintSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                SaveSettings();
            }

        }

        /// <summary>
        /// 离开发生设定是否合法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An empty custom range falls back to all pages. Text in the Excel range box is stored
            // and skips the custom-range check. Otherwise an invalid custom range such as "1,1"
            // shows a message and keeps the dialog open.
            if (this.DialogResult == DialogResult.OK)
            {
                if (tbRangeCustom.Text.Trim() == "" && rbRangeCustom.Checked)
                {
                    rbRangeAll.Checked = true;
                }
                if (txtPrintRange.Text.Trim() != "")
                {
                    CurrentSettings.ExcelPrintRange = txtPrintRange.Text;
                }
                else if (rbRangeCustom.Checked && !VerifyCustomRange())
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("范围字符串格式不正确"));
                    e.Cancel = true;
                }
            }
        }

        private void rbRangeCustom_CheckedChanged(object sender, EventArgs e)
        {
            // The custom range text is editable only while its button is checked.
            this.tbRangeCustom.ReadOnly = !this.rbRangeCustom.Checked;
        }

        /// <summary>
        /// 执行刷新机型操作。无论是启动后刷新还是后续【手动刷新】都将执行此处动作
        /// 参考过程：打印机初始化过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // A manual refresh repeats the device scan. That scan clears SystemPrintDevice and the
            // model list and rebuilds them.
            InitPrint();
        }

        /// <summary>
        /// 获取当前连接的设备
        /// </summary>
        private void InitPrint()
        {
            // Clears the Windows-printer choice and both parallel lists, then gathers paths from
            // the HID, USB and OEM sources in that order. Empty paths are skipped, and each path
            // is kept only if the type check for the dialog's series accepts it.
            MainForm.Instance.SystemPrintDevice = "";
            cbbModels.Items.Clear();
            DevPathList.Clear();
            List<string> devList = new List<string>();
            devList.AddRange(HidUsbCtrlFunc.GetDevPaths());
            devList.AddRange(UsbCtrlFunc.GetDevPaths());
            //OEM设备列表
            devList.AddRange(OEMUsbCtrlFunc.GetDevPaths());

            foreach (string devPath in devList)
            {
                if (string.IsNullOrEmpty(devPath))
                {
                    continue;
                }
                if (_currentPrinter == PrinterSeries.LCP80)
                {
                    if (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.LP50)
                {
                    if (UsbCtrlFunc.IsLP(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.NONE)
                {
                    if (UsbCtrlFunc.IsMP(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.MP50_DPI_200)
                {
                    if (UsbCtrlFunc.IsMP50_DPI_200(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.MP50_DPI_300)
                {
                    if (UsbCtrlFunc.IsMP50_DPI_300(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.BP53)
                {
                    if (UsbCtrlFunc.IsSP(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.TP3000)
                {
                    if (UsbCtrlFunc.IsTP(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.BP7)
                {
                    if (UsbCtrlFunc.IsTP2000(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.TP2000)
                {
                    if (UsbCtrlFunc.IsTP3000(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.G_DPI_200)
                {
                    if (UsbCtrlFunc.IsG_DPI_200(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.G_DPI_300)
                {
                    if (UsbCtrlFunc.IsG_DPI_300(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.T5080s || _currentPrinter == PrinterSeries.LPQC || _currentPrinter == PrinterSeries.LCP_ML || _currentPrinter == PrinterSeries.LCP_SL ||
                    _currentPrinter == PrinterSeries.LCP_WL)
                {
                    if (HidUsbCtrlFunc.IsT5080(HidUsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(HidUsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.BP108)
                {
                    if (UsbCtrlFunc.IsBP106(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.BP106)
                {
                    if (UsbCtrlFunc.IsBP108(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.BP100)
                {
                    if (UsbCtrlFunc.IsA4(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
                else if (_currentPrinter == PrinterSeries.KP_118)
                {
                    if (UsbCtrlFunc.IsKP(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        this.cbbModels.Items.Add(UsbCtrlFunc.GetDevName(devPath));
                        DevPathList.Add(devPath);
                    }
                }
            }
            //同一个平台下有多个设备,端口分出来
            if (DevPathList.Count > 1)
            {
                // With several matching devices, each name gets a running number among the devices
                // with the same name, and nothing is selected automatically. The user's selection
                // then sets _strDevPath through cbbModels_SelectedIndexChanged.
                List<string> devNameList = new List<string>();
                for (int i = 0; i < cbbModels.Items.Count; i++)
                {
                    devNameList.Add(cbbModels.Items[i].ToString());
                }
                var rs = from p in devNameList
                         group p by p into g
                         select new { Count = g.Count(), Name = g.FirstOrDefault() };
                foreach (var g in rs)
                {
                    // Counting uses devNameList, the names as they were before suffixes were
                    // added. For example, ["A","A","B"] becomes "A  1", "A  2", "B  1"; a name
                    // that occurs once still gets " 1".
                    for (int i = 1, j = 0; j < devNameList.Count; j++)
                    {
                        if (devNameList[j].Equals(g.Name))
                        {
                            cbbModels.Items[j] = cbbModels.Items[j]?.ToString() + "  " + i.ToString();
                            i = i + 1;
                        }
                    }
                }
            }
            else if (DevPathList.Count > 0)
            {
                // A single device is selected automatically. Setting SelectedIndex raises
                // cbbModels_SelectedIndexChanged, which runs InitCutOption for that device's
                // series.
                _strDevPath = DevPathList[0];
                cbbModels.SelectedIndex = 0;
                lblerror.Text = "";
                lblstate.Text = MultiLanguage.GetContorlText("正常");
                lblUsbCableHint.Visible = false;
            }
            else
            {
                // With no USB device, BP108 and BP106 list every installed Windows printer. One
                // whose name contains BP106 or BP108 is selected and becomes SystemPrintDevice,
                // and the last such match wins. DevPathList stays empty, so selections go to the
                // Windows-printer branch of cbbModels_SelectedIndexChanged.
                if ((_currentPrinter == PrinterSeries.BP108 || _currentPrinter == PrinterSeries.BP106) && PrinterSettings.InstalledPrinters.Count > 0)
                {
                    int i = -1;
                    foreach (string itemName in PrinterSettings.InstalledPrinters)
                    {
                        i++;
                        cbbModels.Items.Add(itemName);
                        if (itemName.Contains("BP106")
                            || itemName.Contains("BP108"))
                        {
                            cbbModels.SelectedIndex = i;
                            MainForm.Instance.SystemPrintDevice = itemName;
                        }
                    }

                }
                else
                {
                    _strDevPath = "";
                    lblerror.Text = MultiLanguage.GetContorlText("请检查打印机电源是否开启，连线是否正确连接！");
                    lblstate.Text = "";
                }
            }
        }

        private void btnProperty_Click(object sender, EventArgs e)
        {
            // A Windows printer chosen by InitPrint takes precedence: its preferences dialog opens
            // through rundll32 with printui's PrintUIEntry, and the USB property form is not used.
            if (!string.IsNullOrEmpty(MainForm.Instance.SystemPrintDevice))
            {
                // 打开系统打印机设置界面
                try
                {

                    // Quotes are stripped so the name stays inside the single quoted /n argument.
                    // WaitForExit blocks this dialog until the printer window closes.
                    string printerName = cbbModels.SelectedItem.ToString().Replace("\"", "");
                    // 使用 rundll32 调用打印机设置界面
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = "rundll32.exe",
                        Arguments = "printui.dll,PrintUIEntry /e /n \"" + printerName + "\"",
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    };
                    Process process = new Process { StartInfo = startInfo };
                    process.Start();
                    process.WaitForExit();

                }
                catch (Exception ex)
                {
                    MessageBox.Show("无法打开打印机属性: " + ex.Message);
                }

                // Returns after the Windows printer dialog, even after an error, so the USB
                // property form is not opened as well.
                return;
            }
            // The property dialog below is reached only when there is no Windows printer and a
            // USB path is set.
            if (_strDevPath == "")
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("获取打印机属性失败！请重启打印机并刷新后重试。"), MultiLanguage.GetContorlText("错误"),
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The property form only receives the device path; its result is not used here.
            PrintSetup.frmProperty prn = new VelnoTix.DialogForms.PrintSetup.frmProperty();
            prn.DevPath = _strDevPath;
            if (prn.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {

            }
        }

        private void btnOption_Click(object sender, EventArgs e)
        {
            // Engraving options apply only to LCP80, matching the button's visibility in Load.
            if (_currentPrinter != PrinterSeries.LCP80)
            {
                return;
            }

            PrintSetup.frmLCPOption optionSet = new PrintSetup.frmLCPOption();
            var drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            // A page item titled "剪切框" forces print output, turns off cutting of the printable
            // area and allows the method to change, before the options form opens.
            foreach (DrawObject d in drawArea.items)
            {
                if (d.Title == "剪切框")
                {
                    CurrentSettings.Option.Method = OutputtingMethod.Print;
                    CurrentSettings.Option.CutPrintableArea = false;
                    CurrentSettings.Option.CanChangeMethod = true;
                    break;
                }
            }
            optionSet.OptionIn = CurrentSettings.Option;
            if (optionSet.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // A clone of the form's result is stored, so later changes inside the form's
                // object do not reach CurrentSettings.
                CurrentSettings.Option = optionSet.OptionOut.Clone();
            }
        }

        private void cbbModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The path is taken at the same index as the selected name, which relies on InitPrint
            // filling both lists together. The cut options are then relabeled for the series
            // reported by the selected device.
            if (cbbModels.SelectedIndex != -1 && cbbModels.SelectedItem.ToString() != ""
                && DevPathList != null && DevPathList.Count > 0)
            {
                this._strDevPath = DevPathList[cbbModels.SelectedIndex];
                PrinterSeries ps = UsbCtrlFunc.GetPrinterSeries(this._strDevPath);
                InitCutOption(ps);
                
            }
            else
            {
                // With no USB paths, the selection is treated as a Windows printer name. When no
                // printers are installed, nothing happens.
                if (PrinterSettings.InstalledPrinters.Count <= 0)
                {
                    return;
                }
                if (cbbModels.SelectedIndex != -1 && cbbModels.SelectedItem.ToString() != "")
                {
                    MainForm.Instance.SystemPrintDevice = cbbModels.SelectedItem.ToString();
                }
            }
        }

        /// <summary>
        /// 控制切的方式切换时切的深度控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioCutALL_CheckedChanged(object sender, EventArgs e)
        {
            // Cut deepness is editable only while the first cut button is checked. The handler is
            // keyed on the control name, so renaming the buttons would break it.
            switch (((RadioButton)sender).Name)
            {
                case "rbCut0":
                    this.nudCutDeepness.Enabled = true;
                    break;
                case "rbCut1":
                case "rbCut2":
                    this.nudCutDeepness.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// 选中时开启Excel打印范围的设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbkPrintRange_CheckedChanged(object sender, EventArgs e)
        {
            // The Excel range controls only take effect when the project has a multi-stage page.
            // Without one, checking the box just resets the dialog to all pages with the normal
            // range choices enabled.
            bool _tempVal = false;

            _tempVal = MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Exists(m => m.IsMultiStage == true);

            if (_tempVal)
            {
                this.lblsample.Text = string.Format("({0}:1-5)", MultiLanguage.GetContorlText("范例"));
                // Checking the Excel box clears all-pages and enables the Excel text. Unchecking
                // restores all-pages and empties the text.
                rbRangeAll.Checked = !cbkPrintRange.Checked;
                rbRangeCurrent.Enabled = false;
                rbRangeCustom.Enabled = false;
                tbRangeCustom.Enabled = false;
                if (cbkPrintRange.Checked)
                {
                    txtPrintRange.ReadOnly = false;
                    txtPrintRange.Enabled = true;
                }
                else
                {
                    txtPrintRange.ReadOnly = false;
                    txtPrintRange.Enabled = false;
                    txtPrintRange.Text = "";
                }
            }
            else
            {
                lblsample.Text = string.Format("({0}:1,3,5-12)", MultiLanguage.GetContorlText("范例"));
                rbRangeAll.Checked = true;
                rbRangeCurrent.Enabled = true;
                rbRangeCustom.Enabled = true;
                tbRangeCustom.Enabled = true;
                txtPrintRange.ReadOnly = true;
                txtPrintRange.Text = "";
            }
        }

        /// <summary>
        /// 离开时控制Excel打印范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbRangeAll_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the Excel range in step with the all-pages button. Without multi-stage pages,
            // the Excel box is cleared and the normal choices are re-enabled. With them, selecting
            // all pages clears and disables the Excel range.
            bool _tempVal = false;

            _tempVal = MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Exists(m => m.IsMultiStage == true);
            if (!_tempVal)
            {   //范例
                lblsample.Text = string.Format("({0}:1,3,5-12)", MultiLanguage.GetContorlText("范例"));
                rbRangeCurrent.Enabled = true;
                rbRangeCustom.Enabled = true;
                tbRangeCustom.Enabled = true;
                cbkPrintRange.Checked = false;
            }
            else
            {
                if (rbRangeAll.Checked)
                {
                    cbkPrintRange.Checked = false;
                    txtPrintRange.ReadOnly = false;
                    txtPrintRange.Enabled = false;
                    txtPrintRange.Text = "";
                }
                else
                {
                    txtPrintRange.Enabled = false;
                }
            }
        }
        private void btnsetcutor_Click(object sender, EventArgs e)
        {
            // Only reports a missing device in lblerror; with a device present it does nothing.
            string lblstate1 = "";

            if (_strDevPath == "")
            {
                lblstate1 = MultiLanguage.GetContorlText("无可用设备！");
                lblerror.Text = lblstate1;
                return;
            }

        }
        /// <summary>
        /// 白条补偿参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrtBc_Click(object sender, EventArgs e)
        {

            // The compensation form opens only for the listed device type codes; other devices, or
            // an empty path, get no reaction.
            if (!string.IsNullOrEmpty(_strDevPath))
            {
                int devType = HidUsbCtrlFunc.GetDevType(_strDevPath);
                switch (devType)
                {
                    case 8238:
                    case 8239:
                    case 8325:
                    case 8326:
                    case 8291:
                    case 8290:
                    case 12548:
                    case 8327:
                        {
                            VelnoTix.DialogForms.PrintSetup.frmPrtBcPara fp = new VelnoTix.DialogForms.PrintSetup.frmPrtBcPara(_strDevPath);
                            fp.ShowDialog();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// 纸张类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPapeTyper_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The gap box is disabled for continuous paper. The label reads black-mark height for
            // items containing "黑标" or "BlackMark", and gap otherwise. This handler is attached
            // only for the series listed in Load.
            this.labGap.Enabled = this.numGap.Enabled = !"连续".Equals(cmbPapeTyper.SelectedItem) && !"Continuous".Equals(cmbPapeTyper.SelectedItem);
            if (cmbPapeTyper.SelectedItem.Equals("间隙") || cmbPapeTyper.SelectedItem.Equals("Gap"))
            {
                labGap.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("间隙:");
            }
            else if (cmbPapeTyper.SelectedItem.ToString().Contains("黑标") || cmbPapeTyper.SelectedItem.ToString().Contains("BlackMark"))
            {
                labGap.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("黑标高度:");
            }
            else
            {
                labGap.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("间隙:");
            }
        }
        /// <summary>
        /// 设备设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeviceSet_Click(object sender, EventArgs e)
        {
            // Only TP devices open a settings form. A non-empty Environment value chooses the
            // first form; otherwise the second form receives the material code from
            // GetTPMaterialTypeCode.
            if (UsbCtrlFunc.IsDeviceSet(_strDevPath))
            {
                if (UsbCtrlFunc.IsTP(UsbCtrlFunc.GetDevType(_strDevPath)))
                {
                    
                    if (!string.IsNullOrEmpty(ShareMemery.Environment))
                    {
                        frmP100DeviceSet frmSet = new frmP100DeviceSet(this._strDevPath);
                        frmSet.ShowDialog();
                    }
                    else
                    {
                        frmP100DeviceSet2 frmSet = new frmP100DeviceSet2(this._strDevPath, this.GetTPMaterialTypeCode());
                        frmSet.ShowDialog();
                    }
                }
                else if (UsbCtrlFunc.IsTP3000(UsbCtrlFunc.GetDevType(_strDevPath)))
                {
                }
            }
        }
        private int GetTPMaterialTypeCode()
        {
            // SaveSettings runs first so that PaperModel reflects the active page. As a side
            // effect, it also stores the current controls into CurrentSettings and rewrites the
            // settings file.
            this.SaveSettings();
            // The paper type chooses a material, which is written into the shared PCUserAction as
            // well as used below. Types not listed count as PVC.
            switch (CurrentSettings.PaperModel.PaperType)
            {
                case PaperType.A4:
                case PaperType.Letter:
                case PaperType.Vellevia_TZe_131:
                case PaperType.Preset白底红字:
                case PaperType.Preset白底蓝字:
                case PaperType.Preset白底黑字:
                case PaperType.Vellevia_TZe_251:
                case PaperType.Vellevia_TZe_N251:
                    Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.MaterialType = Vellevia.LibCore.Utils.MaterialType.PVC;
                    break;
                case PaperType.Prest金色铜版纸:
                    Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.MaterialType = Vellevia.LibCore.Utils.MaterialType.PET;
                    break;
                case PaperType.Prest银色铜版纸:
                    Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.MaterialType = Vellevia.LibCore.Utils.MaterialType.BOPP;
                    break;
                case PaperType.Preset透明铜版纸:
                    Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.MaterialType = Vellevia.LibCore.Utils.MaterialType.TPU;
                    break;
                case PaperType.Vellevia_TZe_211:
                    Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.MaterialType = Vellevia.LibCore.Utils.MaterialType.TPU;
                    break;
                default:
                    Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.MaterialType = Vellevia.LibCore.Utils.MaterialType.PVC;
                    break;
            }
            //普通PVC材料
            if (Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.MaterialType == Vellevia.LibCore.Utils.MaterialType.PVC)
            {
                if (CurrentSettings.PaperModel.PaperType == PaperType.Vellevia_TZe_211)
                {
                    return 10;
                }
                else
                {
                    // PVC widths of 6, 9 and 12 give 1, 2 and 3. Any other PVC width falls through
                    // to the final return of 4.
                    if ((int)CurrentSettings.PaperModel.TapeWidth == 6)  // 6mm
                    {
                        return 1;
                    }
                    else if ((int)CurrentSettings.PaperModel.TapeWidth == 9)  // 9mm
                    {
                        return 2;
                    }
                    else if ((int)CurrentSettings.PaperModel.TapeWidth == 12)  // 12mm
                    {
                        return 3;
                    }
                }
            }
            //BOPP
            else if (Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.MaterialType == Vellevia.LibCore.Utils.MaterialType.BOPP)
            {
                // BOPP with min-material support and a width of 4 or less gives 11. Otherwise a
                // width of 5 or less gives 4, 7 or less gives 5, and anything wider gives 6; for
                // example, 8 mm gives 6.
                if (Vellevia.UsbDev.UsbCtrlFunc.IsSupportMinMat(_strDevPath))
                {
                    if ((int)CurrentSettings.PaperModel.TapeWidth <= 4)
                    {
                        return 11;
                    }
                }
                if ((int)CurrentSettings.PaperModel.TapeWidth <= 5)
                {
                    return 4;
                }
                else if ((int)CurrentSettings.PaperModel.TapeWidth <= 7)
                {
                    return 5;
                }
                else if ((int)CurrentSettings.PaperModel.TapeWidth <= 9)
                {
                    return 6;
                }
                else if ((int)CurrentSettings.PaperModel.TapeWidth <= 12)
                {
                    return 6;
                }
                return 6;
            }
            //PET
            else if (Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.MaterialType == Vellevia.LibCore.Utils.MaterialType.PET)
            {
                // PET with min-material support and a width below 4 gives 12. Otherwise the result
                // is 7 up to 6 mm, 8 up to 9 mm, 9 up to 12 mm, and 7 above that.
                if (Vellevia.UsbDev.UsbCtrlFunc.IsSupportMinMat(_strDevPath))
                {
                    if ((int)CurrentSettings.PaperModel.TapeWidth < 4)
                    {
                        return 12;
                    }
                }
                if ((int)CurrentSettings.PaperModel.TapeWidth <= 6)
                {
                    return 7;
                }
                else if ((int)CurrentSettings.PaperModel.TapeWidth <= 9)
                {
                    return 8;
                }
                else if ((int)CurrentSettings.PaperModel.TapeWidth <= 12)
                {
                    return 9;
                }
                return 7;
            }
            else if (Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.MaterialType == Vellevia.LibCore.Utils.MaterialType.TPU)
            {
                // Every TPU tape gives 10, whatever its width.
                return 10;
            }
            return 4;
        }
        #endregion

        /// <summary>
        /// Standard Form disposal: the container is disposed only when disposing and when it
        /// exists, then the base releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their designer defaults: gap 1 to 8, copies 1 to 10000, deepness
        /// 1 to 60000, both offsets from -100, and a second vertical offset of ±48. It wires Load,
        /// FormClosing and FormClosed, and the OK and Cancel buttons set DialogResult, which the
        /// closing handlers test.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grbdiecutSet = new System.Windows.Forms.GroupBox();
            this.cmbdirect = new System.Windows.Forms.ComboBox();
            this.lbldirect = new System.Windows.Forms.Label();
            this.lbldiecutGap = new System.Windows.Forms.Label();
            this.nuddiecutGap = new System.Windows.Forms.NumericUpDown();
            this.lbldiecutCount = new System.Windows.Forms.Label();
            this.chkdiecutSame = new System.Windows.Forms.CheckBox();
            this.nuddiecutCount = new System.Windows.Forms.NumericUpDown();
            this.grbLineType = new System.Windows.Forms.GroupBox();
            this.lblcuttype = new System.Windows.Forms.Label();
            this.cmbCutType = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labPaperType = new System.Windows.Forms.Label();
            this.cmbPapeTyper = new System.Windows.Forms.ComboBox();
            this.labelVOffset2 = new System.Windows.Forms.Label();
            this.nudVOffset2 = new System.Windows.Forms.NumericUpDown();
            this.labVOffset2 = new System.Windows.Forms.Label();
            this.labGap = new System.Windows.Forms.Label();
            this.numGap = new System.Windows.Forms.NumericUpDown();
            this.cmbSpeed = new System.Windows.Forms.ComboBox();
            this.labelVOffset = new System.Windows.Forms.Label();
            this.labelHOffset = new System.Windows.Forms.Label();
            this.lblspeed = new System.Windows.Forms.Label();
            this.lblExcelCopy = new System.Windows.Forms.Label();
            this.cbExcelCopy = new System.Windows.Forms.CheckBox();
            this.nudVOffset = new System.Windows.Forms.NumericUpDown();
            this.labVOffset = new System.Windows.Forms.Label();
            this.nudHOffset = new System.Windows.Forms.NumericUpDown();
            this.pbPrintOrder = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rbFlipMirror = new System.Windows.Forms.RadioButton();
            this.rbFlipVercital = new System.Windows.Forms.RadioButton();
            this.rbFlipHorizontal = new System.Windows.Forms.RadioButton();
            this.rbFlipNone = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbOneByOne = new System.Windows.Forms.CheckBox();
            this.nudDeepness = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudCopy = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtPrintRange = new System.Windows.Forms.TextBox();
            this.cbkPrintRange = new System.Windows.Forms.CheckBox();
            this.rbRangeCurrent = new System.Windows.Forms.RadioButton();
            this.lblsample = new System.Windows.Forms.Label();
            this.tbRangeCustom = new System.Windows.Forms.TextBox();
            this.rbRangeCustom = new System.Windows.Forms.RadioButton();
            this.rbRangeAll = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDeviceSet = new System.Windows.Forms.Button();
            this.checkRapidPrint = new System.Windows.Forms.CheckBox();
            this.btnPrtBc = new System.Windows.Forms.Button();
            this.checkGrayscaleMode = new System.Windows.Forms.CheckBox();
            this.radioRIBBONOFF = new System.Windows.Forms.RadioButton();
            this.radioRIBBONNO = new System.Windows.Forms.RadioButton();
            this.labBPType = new System.Windows.Forms.Label();
            this.btnsetcutor = new System.Windows.Forms.Button();
            this.chkContinuousPrint = new System.Windows.Forms.CheckBox();
            this.btnProperty = new System.Windows.Forms.Button();
            this.btnOption = new System.Windows.Forms.Button();
            this.lblerror = new System.Windows.Forms.Label();
            this.lblstate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.cbbModels = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grbcutype = new System.Windows.Forms.GroupBox();
            this.cmbfirstcut = new System.Windows.Forms.ComboBox();
            this.lblfirstcut = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.lblInterval = new System.Windows.Forms.Label();
            this.rbCut2 = new System.Windows.Forms.RadioButton();
            this.rbCut1 = new System.Windows.Forms.RadioButton();
            this.nudCutDeepness = new System.Windows.Forms.NumericUpDown();
            this.rbCut0 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblUsbCableHint = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grbdiecutSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuddiecutGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuddiecutCount)).BeginInit();
            this.grbLineType.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVOffset2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrintOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeepness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopy)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grbcutype.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCutDeepness)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(748, 543);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleName = "常用";
            this.tabPage1.Controls.Add(this.grbdiecutSet);
            this.tabPage1.Controls.Add(this.grbLineType);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.grbcutype);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(740, 515);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "常用";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grbdiecutSet
            // 
            this.grbdiecutSet.AccessibleName = "多排设置";
            this.grbdiecutSet.Controls.Add(this.cmbdirect);
            this.grbdiecutSet.Controls.Add(this.lbldirect);
            this.grbdiecutSet.Controls.Add(this.lbldiecutGap);
            this.grbdiecutSet.Controls.Add(this.nuddiecutGap);
            this.grbdiecutSet.Controls.Add(this.lbldiecutCount);
            this.grbdiecutSet.Controls.Add(this.chkdiecutSame);
            this.grbdiecutSet.Controls.Add(this.nuddiecutCount);
            this.grbdiecutSet.Location = new System.Drawing.Point(17, 363);
            this.grbdiecutSet.Name = "grbdiecutSet";
            this.grbdiecutSet.Size = new System.Drawing.Size(320, 144);
            this.grbdiecutSet.TabIndex = 3;
            this.grbdiecutSet.TabStop = false;
            this.grbdiecutSet.Text = "多排设置";
            // 
            // cmbdirect
            // 
            this.cmbdirect.FormattingEnabled = true;
            this.cmbdirect.Items.AddRange(new object[] {
            "垂直",
            "水平"});
            this.cmbdirect.Location = new System.Drawing.Point(209, 67);
            this.cmbdirect.Name = "cmbdirect";
            this.cmbdirect.Size = new System.Drawing.Size(76, 23);
            this.cmbdirect.TabIndex = 31;
            this.cmbdirect.Visible = false;
            // 
            // lbldirect
            // 
            this.lbldirect.AccessibleName = "方向:";
            this.lbldirect.Location = new System.Drawing.Point(129, 69);
            this.lbldirect.Name = "lbldirect";
            this.lbldirect.Size = new System.Drawing.Size(74, 19);
            this.lbldirect.TabIndex = 30;
            this.lbldirect.Text = "方向:";
            this.lbldirect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbldirect.Visible = false;
            // 
            // lbldiecutGap
            // 
            this.lbldiecutGap.AccessibleName = "间隙:";
            this.lbldiecutGap.Location = new System.Drawing.Point(6, 68);
            this.lbldiecutGap.Name = "lbldiecutGap";
            this.lbldiecutGap.Size = new System.Drawing.Size(60, 19);
            this.lbldiecutGap.TabIndex = 28;
            this.lbldiecutGap.Text = "间隙:";
            this.lbldiecutGap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nuddiecutGap
            // 
            this.nuddiecutGap.DecimalPlaces = 1;
            this.nuddiecutGap.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nuddiecutGap.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nuddiecutGap.Location = new System.Drawing.Point(78, 69);
            this.nuddiecutGap.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nuddiecutGap.Name = "nuddiecutGap";
            this.nuddiecutGap.Size = new System.Drawing.Size(45, 23);
            this.nuddiecutGap.TabIndex = 29;
            this.nuddiecutGap.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lbldiecutCount
            // 
            this.lbldiecutCount.AccessibleName = "数量:";
            this.lbldiecutCount.Location = new System.Drawing.Point(0, 34);
            this.lbldiecutCount.Name = "lbldiecutCount";
            this.lbldiecutCount.Size = new System.Drawing.Size(66, 19);
            this.lbldiecutCount.TabIndex = 25;
            this.lbldiecutCount.Text = "数量:";
            this.lbldiecutCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkdiecutSame
            // 
            this.chkdiecutSame.AccessibleName = "每排相同";
            this.chkdiecutSame.AutoSize = true;
            this.chkdiecutSame.Checked = true;
            this.chkdiecutSame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkdiecutSame.Location = new System.Drawing.Point(155, 34);
            this.chkdiecutSame.Name = "chkdiecutSame";
            this.chkdiecutSame.Size = new System.Drawing.Size(74, 19);
            this.chkdiecutSame.TabIndex = 27;
            this.chkdiecutSame.Text = "每排相同";
            this.chkdiecutSame.UseVisualStyleBackColor = true;
            // 
            // nuddiecutCount
            // 
            this.nuddiecutCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nuddiecutCount.Location = new System.Drawing.Point(78, 34);
            this.nuddiecutCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nuddiecutCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuddiecutCount.Name = "nuddiecutCount";
            this.nuddiecutCount.Size = new System.Drawing.Size(45, 23);
            this.nuddiecutCount.TabIndex = 26;
            this.nuddiecutCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // grbLineType
            // 
            this.grbLineType.AccessibleName = "切割方式";
            this.grbLineType.Controls.Add(this.lblcuttype);
            this.grbLineType.Controls.Add(this.cmbCutType);
            this.grbLineType.Location = new System.Drawing.Point(17, 359);
            this.grbLineType.Name = "grbLineType";
            this.grbLineType.Size = new System.Drawing.Size(320, 144);
            this.grbLineType.TabIndex = 7;
            this.grbLineType.TabStop = false;
            this.grbLineType.Text = "切割方式";
            this.grbLineType.Visible = false;
            // 
            // lblcuttype
            // 
            this.lblcuttype.AccessibleName = "方式:";
            this.lblcuttype.Location = new System.Drawing.Point(8, 25);
            this.lblcuttype.Name = "lblcuttype";
            this.lblcuttype.Size = new System.Drawing.Size(74, 19);
            this.lblcuttype.TabIndex = 32;
            this.lblcuttype.Text = "方式:";
            this.lblcuttype.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCutType
            // 
            this.cmbCutType.FormattingEnabled = true;
            this.cmbCutType.Items.AddRange(new object[] {
            "无",
            "划线",
            "半切",
            "砧板全切",
            "剪刀全切"});
            this.cmbCutType.Location = new System.Drawing.Point(87, 24);
            this.cmbCutType.Name = "cmbCutType";
            this.cmbCutType.Size = new System.Drawing.Size(85, 23);
            this.cmbCutType.TabIndex = 73;
            this.cmbCutType.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labPaperType);
            this.groupBox3.Controls.Add(this.cmbPapeTyper);
            this.groupBox3.Controls.Add(this.labelVOffset2);
            this.groupBox3.Controls.Add(this.nudVOffset2);
            this.groupBox3.Controls.Add(this.labVOffset2);
            this.groupBox3.Controls.Add(this.labGap);
            this.groupBox3.Controls.Add(this.numGap);
            this.groupBox3.Controls.Add(this.cmbSpeed);
            this.groupBox3.Controls.Add(this.labelVOffset);
            this.groupBox3.Controls.Add(this.labelHOffset);
            this.groupBox3.Controls.Add(this.lblspeed);
            this.groupBox3.Controls.Add(this.lblExcelCopy);
            this.groupBox3.Controls.Add(this.cbExcelCopy);
            this.groupBox3.Controls.Add(this.nudVOffset);
            this.groupBox3.Controls.Add(this.labVOffset);
            this.groupBox3.Controls.Add(this.nudHOffset);
            this.groupBox3.Controls.Add(this.pbPrintOrder);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.rbFlipMirror);
            this.groupBox3.Controls.Add(this.rbFlipVercital);
            this.groupBox3.Controls.Add(this.rbFlipHorizontal);
            this.groupBox3.Controls.Add(this.rbFlipNone);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.cbOneByOne);
            this.groupBox3.Controls.Add(this.nudDeepness);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.nudCopy);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(348, 169);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(387, 334);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // labPaperType
            // 
            this.labPaperType.AccessibleName = "纸张类型:";
            this.labPaperType.AutoSize = true;
            this.labPaperType.Location = new System.Drawing.Point(225, 200);
            this.labPaperType.Name = "labPaperType";
            this.labPaperType.Size = new System.Drawing.Size(58, 15);
            this.labPaperType.TabIndex = 69;
            this.labPaperType.Text = "纸张类型:";
            this.labPaperType.Visible = false;
            // 
            // cmbPapeTyper
            // 
            this.cmbPapeTyper.FormattingEnabled = true;
            this.cmbPapeTyper.Items.AddRange(new object[] {
            "间隙",
            "黑标",
            "黑标卡纸/卡贴",
            "连续"});
            this.cmbPapeTyper.Location = new System.Drawing.Point(289, 197);
            this.cmbPapeTyper.Name = "cmbPapeTyper";
            this.cmbPapeTyper.Size = new System.Drawing.Size(85, 23);
            this.cmbPapeTyper.TabIndex = 67;
            this.cmbPapeTyper.Visible = false;
            // 
            // labelVOffset2
            // 
            this.labelVOffset2.AutoSize = true;
            this.labelVOffset2.Location = new System.Drawing.Point(216, 271);
            this.labelVOffset2.Name = "labelVOffset2";
            this.labelVOffset2.Size = new System.Drawing.Size(0, 15);
            this.labelVOffset2.TabIndex = 72;
            this.labelVOffset2.Visible = false;
            // 
            // nudVOffset2
            // 
            this.nudVOffset2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudVOffset2.Location = new System.Drawing.Point(119, 265);
            this.nudVOffset2.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.nudVOffset2.Minimum = new decimal(new int[] {
            48,
            0,
            0,
            -2147483648});
            this.nudVOffset2.Name = "nudVOffset2";
            this.nudVOffset2.Size = new System.Drawing.Size(90, 23);
            this.nudVOffset2.TabIndex = 71;
            this.nudVOffset2.Visible = false;
            // 
            // labVOffset2
            // 
            this.labVOffset2.AccessibleName = "通道2垂直偏移:";
            this.labVOffset2.AutoSize = true;
            this.labVOffset2.Location = new System.Drawing.Point(0, 269);
            this.labVOffset2.Name = "labVOffset2";
            this.labVOffset2.Size = new System.Drawing.Size(89, 15);
            this.labVOffset2.TabIndex = 70;
            this.labVOffset2.Text = "通道2垂直偏移:";
            this.labVOffset2.Visible = false;
            // 
            // labGap
            // 
            this.labGap.AccessibleName = "间隙:";
            this.labGap.AutoSize = true;
            this.labGap.Location = new System.Drawing.Point(225, 166);
            this.labGap.Name = "labGap";
            this.labGap.Size = new System.Drawing.Size(34, 15);
            this.labGap.TabIndex = 68;
            this.labGap.Text = "间隙:";
            this.labGap.Visible = false;
            // 
            // numGap
            // 
            this.numGap.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numGap.Location = new System.Drawing.Point(289, 162);
            this.numGap.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numGap.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGap.Name = "numGap";
            this.numGap.Size = new System.Drawing.Size(85, 23);
            this.numGap.TabIndex = 28;
            this.numGap.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGap.Visible = false;
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.Location = new System.Drawing.Point(119, 265);
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.Size = new System.Drawing.Size(90, 23);
            this.cmbSpeed.TabIndex = 27;
            // 
            // labelVOffset
            // 
            this.labelVOffset.AutoSize = true;
            this.labelVOffset.Location = new System.Drawing.Point(216, 235);
            this.labelVOffset.Name = "labelVOffset";
            this.labelVOffset.Size = new System.Drawing.Size(0, 15);
            this.labelVOffset.TabIndex = 26;
            // 
            // labelHOffset
            // 
            this.labelHOffset.AutoSize = true;
            this.labelHOffset.Location = new System.Drawing.Point(215, 197);
            this.labelHOffset.Name = "labelHOffset";
            this.labelHOffset.Size = new System.Drawing.Size(0, 15);
            this.labelHOffset.TabIndex = 25;
            // 
            // lblspeed
            // 
            this.lblspeed.AccessibleName = "速度:";
            this.lblspeed.AutoSize = true;
            this.lblspeed.Location = new System.Drawing.Point(28, 267);
            this.lblspeed.Name = "lblspeed";
            this.lblspeed.Size = new System.Drawing.Size(34, 15);
            this.lblspeed.TabIndex = 23;
            this.lblspeed.Text = "速度:";
            // 
            // lblExcelCopy
            // 
            this.lblExcelCopy.AccessibleName = "如Excel有设置打印份数默认按照Excel的";
            this.lblExcelCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.6F);
            this.lblExcelCopy.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblExcelCopy.Location = new System.Drawing.Point(188, 118);
            this.lblExcelCopy.Name = "lblExcelCopy";
            this.lblExcelCopy.Size = new System.Drawing.Size(170, 33);
            this.lblExcelCopy.TabIndex = 22;
            this.lblExcelCopy.Text = "如Excel有设置打印份数默认按照Excel的";
            // 
            // cbExcelCopy
            // 
            this.cbExcelCopy.AccessibleName = "打印份数按照Excel设置的份数";
            this.cbExcelCopy.AutoSize = true;
            this.cbExcelCopy.Location = new System.Drawing.Point(170, 95);
            this.cbExcelCopy.Name = "cbExcelCopy";
            this.cbExcelCopy.Size = new System.Drawing.Size(188, 19);
            this.cbExcelCopy.TabIndex = 21;
            this.cbExcelCopy.Text = "打印份数按照Excel设置的份数";
            this.cbExcelCopy.UseVisualStyleBackColor = true;
            // 
            // nudVOffset
            // 
            this.nudVOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudVOffset.Location = new System.Drawing.Point(119, 229);
            this.nudVOffset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudVOffset.Name = "nudVOffset";
            this.nudVOffset.Size = new System.Drawing.Size(90, 23);
            this.nudVOffset.TabIndex = 19;
            // 
            // labVOffset
            // 
            this.labVOffset.AccessibleName = "垂直偏移:";
            this.labVOffset.Location = new System.Drawing.Point(5, 231);
            this.labVOffset.Name = "labVOffset";
            this.labVOffset.Size = new System.Drawing.Size(83, 19);
            this.labVOffset.TabIndex = 18;
            this.labVOffset.Text = "垂直偏移:";
            this.labVOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudHOffset
            // 
            this.nudHOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudHOffset.Location = new System.Drawing.Point(119, 192);
            this.nudHOffset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudHOffset.Name = "nudHOffset";
            this.nudHOffset.Size = new System.Drawing.Size(90, 23);
            this.nudHOffset.TabIndex = 15;
            // 
            // pbPrintOrder
            // 
            this.pbPrintOrder.Image = global::VelnoTix.Properties.Resources._60x120_123_123;
            this.pbPrintOrder.Location = new System.Drawing.Point(31, 70);
            this.pbPrintOrder.Name = "pbPrintOrder";
            this.pbPrintOrder.Size = new System.Drawing.Size(120, 60);
            this.pbPrintOrder.TabIndex = 11;
            this.pbPrintOrder.TabStop = false;
            // 
            // label8
            // 
            this.label8.AccessibleName = "水平偏移:";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(31, 194);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 15);
            this.label8.TabIndex = 13;
            this.label8.Text = "水平偏移:";
            // 
            // rbFlipMirror
            // 
            this.rbFlipMirror.AccessibleName = "水平垂直";
            this.rbFlipMirror.AutoSize = true;
            this.rbFlipMirror.Location = new System.Drawing.Point(296, 298);
            this.rbFlipMirror.Name = "rbFlipMirror";
            this.rbFlipMirror.Size = new System.Drawing.Size(73, 19);
            this.rbFlipMirror.TabIndex = 10;
            this.rbFlipMirror.TabStop = true;
            this.rbFlipMirror.Text = "水平垂直";
            this.rbFlipMirror.UseVisualStyleBackColor = true;
            // 
            // rbFlipVercital
            // 
            this.rbFlipVercital.AccessibleName = "垂直";
            this.rbFlipVercital.AutoSize = true;
            this.rbFlipVercital.Location = new System.Drawing.Point(219, 298);
            this.rbFlipVercital.Name = "rbFlipVercital";
            this.rbFlipVercital.Size = new System.Drawing.Size(49, 19);
            this.rbFlipVercital.TabIndex = 9;
            this.rbFlipVercital.TabStop = true;
            this.rbFlipVercital.Text = "垂直";
            this.rbFlipVercital.UseVisualStyleBackColor = true;
            // 
            // rbFlipHorizontal
            // 
            this.rbFlipHorizontal.AccessibleName = "水平";
            this.rbFlipHorizontal.AutoSize = true;
            this.rbFlipHorizontal.Location = new System.Drawing.Point(139, 298);
            this.rbFlipHorizontal.Name = "rbFlipHorizontal";
            this.rbFlipHorizontal.Size = new System.Drawing.Size(49, 19);
            this.rbFlipHorizontal.TabIndex = 8;
            this.rbFlipHorizontal.TabStop = true;
            this.rbFlipHorizontal.Text = "水平";
            this.rbFlipHorizontal.UseVisualStyleBackColor = true;
            // 
            // rbFlipNone
            // 
            this.rbFlipNone.AccessibleName = "无";
            this.rbFlipNone.AutoSize = true;
            this.rbFlipNone.Location = new System.Drawing.Point(83, 298);
            this.rbFlipNone.Name = "rbFlipNone";
            this.rbFlipNone.Size = new System.Drawing.Size(37, 19);
            this.rbFlipNone.TabIndex = 7;
            this.rbFlipNone.TabStop = true;
            this.rbFlipNone.Text = "无";
            this.rbFlipNone.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AccessibleName = "翻转:";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 298);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 15);
            this.label6.TabIndex = 6;
            this.label6.Text = "翻转:";
            // 
            // label5
            // 
            this.label5.AccessibleName = "小于10000";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(286, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 15);
            this.label5.TabIndex = 5;
            this.label5.Text = "小于10000";
            // 
            // cbOneByOne
            // 
            this.cbOneByOne.AccessibleName = "逐份打印(&Y)";
            this.cbOneByOne.AutoSize = true;
            this.cbOneByOne.Checked = true;
            this.cbOneByOne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOneByOne.Location = new System.Drawing.Point(170, 70);
            this.cbOneByOne.Name = "cbOneByOne";
            this.cbOneByOne.Size = new System.Drawing.Size(89, 19);
            this.cbOneByOne.TabIndex = 4;
            this.cbOneByOne.Text = "逐份打印(&Y)";
            this.cbOneByOne.UseVisualStyleBackColor = true;
            this.cbOneByOne.CheckedChanged += new System.EventHandler(this.cbOneByOne_CheckedChanged);
            // 
            // nudDeepness
            // 
            this.nudDeepness.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudDeepness.Location = new System.Drawing.Point(119, 159);
            this.nudDeepness.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudDeepness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDeepness.Name = "nudDeepness";
            this.nudDeepness.Size = new System.Drawing.Size(90, 23);
            this.nudDeepness.TabIndex = 3;
            this.nudDeepness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AccessibleName = "浓度:";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "浓度:";
            // 
            // nudCopy
            // 
            this.nudCopy.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudCopy.Location = new System.Drawing.Point(160, 26);
            this.nudCopy.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudCopy.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCopy.Name = "nudCopy";
            this.nudCopy.Size = new System.Drawing.Size(120, 23);
            this.nudCopy.TabIndex = 1;
            this.nudCopy.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AccessibleName = "份数(&C):";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "份数(&C):";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtPrintRange);
            this.groupBox2.Controls.Add(this.cbkPrintRange);
            this.groupBox2.Controls.Add(this.rbRangeCurrent);
            this.groupBox2.Controls.Add(this.lblsample);
            this.groupBox2.Controls.Add(this.tbRangeCustom);
            this.groupBox2.Controls.Add(this.rbRangeCustom);
            this.groupBox2.Controls.Add(this.rbRangeAll);
            this.groupBox2.Location = new System.Drawing.Point(18, 165);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 181);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // txtPrintRange
            // 
            this.txtPrintRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrintRange.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPrintRange.Location = new System.Drawing.Point(155, 122);
            this.txtPrintRange.Name = "txtPrintRange";
            this.txtPrintRange.ReadOnly = true;
            this.txtPrintRange.Size = new System.Drawing.Size(142, 25);
            this.txtPrintRange.TabIndex = 18;
            // 
            // cbkPrintRange
            // 
            this.cbkPrintRange.AccessibleName = "Excel打印范围";
            this.cbkPrintRange.AutoSize = true;
            this.cbkPrintRange.Location = new System.Drawing.Point(19, 129);
            this.cbkPrintRange.Name = "cbkPrintRange";
            this.cbkPrintRange.Size = new System.Drawing.Size(104, 19);
            this.cbkPrintRange.TabIndex = 17;
            this.cbkPrintRange.Text = "Excel打印范围";
            this.cbkPrintRange.UseVisualStyleBackColor = true;
            this.cbkPrintRange.CheckedChanged += new System.EventHandler(this.cbkPrintRange_CheckedChanged);
            // 
            // rbRangeCurrent
            // 
            this.rbRangeCurrent.AccessibleName = "当前页(&C)";
            this.rbRangeCurrent.AutoSize = true;
            this.rbRangeCurrent.Location = new System.Drawing.Point(19, 54);
            this.rbRangeCurrent.Name = "rbRangeCurrent";
            this.rbRangeCurrent.Size = new System.Drawing.Size(77, 19);
            this.rbRangeCurrent.TabIndex = 14;
            this.rbRangeCurrent.Text = "当前页(&C)";
            this.rbRangeCurrent.UseVisualStyleBackColor = true;
            // 
            // lblsample
            // 
            this.lblsample.AccessibleName = "(范例:1,3,5-12)";
            this.lblsample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblsample.Location = new System.Drawing.Point(133, 156);
            this.lblsample.Name = "lblsample";
            this.lblsample.Size = new System.Drawing.Size(125, 15);
            this.lblsample.TabIndex = 13;
            this.lblsample.Text = "(范例:1,3,5-12)";
            // 
            // tbRangeCustom
            // 
            this.tbRangeCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRangeCustom.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tbRangeCustom.Location = new System.Drawing.Point(122, 85);
            this.tbRangeCustom.Name = "tbRangeCustom";
            this.tbRangeCustom.ReadOnly = true;
            this.tbRangeCustom.Size = new System.Drawing.Size(175, 25);
            this.tbRangeCustom.TabIndex = 12;
            // 
            // rbRangeCustom
            // 
            this.rbRangeCustom.AccessibleName = "范围(&R)";
            this.rbRangeCustom.AutoSize = true;
            this.rbRangeCustom.Location = new System.Drawing.Point(19, 90);
            this.rbRangeCustom.Name = "rbRangeCustom";
            this.rbRangeCustom.Size = new System.Drawing.Size(66, 19);
            this.rbRangeCustom.TabIndex = 11;
            this.rbRangeCustom.Text = "范围(&R)";
            this.rbRangeCustom.UseVisualStyleBackColor = true;
            this.rbRangeCustom.CheckedChanged += new System.EventHandler(this.rbRangeCustom_CheckedChanged);
            // 
            // rbRangeAll
            // 
            this.rbRangeAll.AccessibleName = "全部(&A)";
            this.rbRangeAll.AutoSize = true;
            this.rbRangeAll.Checked = true;
            this.rbRangeAll.Location = new System.Drawing.Point(19, 18);
            this.rbRangeAll.Name = "rbRangeAll";
            this.rbRangeAll.Size = new System.Drawing.Size(64, 19);
            this.rbRangeAll.TabIndex = 10;
            this.rbRangeAll.TabStop = true;
            this.rbRangeAll.Text = "全部(&A)";
            this.rbRangeAll.UseVisualStyleBackColor = true;

            this.rbRangeAll.CheckedChanged += new System.EventHandler(this.rbRangeAll_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDeviceSet);
            this.groupBox1.Controls.Add(this.checkRapidPrint);
            this.groupBox1.Controls.Add(this.btnPrtBc);
            this.groupBox1.Controls.Add(this.checkGrayscaleMode);
            this.groupBox1.Controls.Add(this.radioRIBBONOFF);
            this.groupBox1.Controls.Add(this.radioRIBBONNO);
            this.groupBox1.Controls.Add(this.labBPType);
            this.groupBox1.Controls.Add(this.btnsetcutor);
            this.groupBox1.Controls.Add(this.chkContinuousPrint);
            this.groupBox1.Controls.Add(this.btnProperty);
            this.groupBox1.Controls.Add(this.btnOption);
            this.groupBox1.Controls.Add(this.lblerror);
            this.groupBox1.Controls.Add(this.lblstate);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.btnRead);
            this.groupBox1.Controls.Add(this.cbbModels);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(18, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(717, 152);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnDeviceSet
            // 
            this.btnDeviceSet.AccessibleName = "调机设置";
            this.btnDeviceSet.Location = new System.Drawing.Point(329, 111);
            this.btnDeviceSet.Name = "btnDeviceSet";
            this.btnDeviceSet.Size = new System.Drawing.Size(90, 30);
            this.btnDeviceSet.TabIndex = 29;
            this.btnDeviceSet.Text = "调机设置";
            this.btnDeviceSet.UseVisualStyleBackColor = true;
            this.btnDeviceSet.Visible = false;
            this.btnDeviceSet.Click += new System.EventHandler(this.btnDeviceSet_Click);
            // 
            // checkRapidPrint
            // 
            this.checkRapidPrint.AutoSize = true;
            this.checkRapidPrint.Location = new System.Drawing.Point(508, 88);
            this.checkRapidPrint.Name = "checkRapidPrint";
            this.checkRapidPrint.Size = new System.Drawing.Size(74, 19);
            this.checkRapidPrint.TabIndex = 28;
            this.checkRapidPrint.Text = "极速模式";
            this.checkRapidPrint.UseVisualStyleBackColor = true;
            this.checkRapidPrint.Visible = false;
            // 
            // btnPrtBc
            // 
            this.btnPrtBc.AccessibleName = "白条补偿";
            this.btnPrtBc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrtBc.Location = new System.Drawing.Point(329, 65);
            this.btnPrtBc.Name = "btnPrtBc";
            this.btnPrtBc.Size = new System.Drawing.Size(90, 30);
            this.btnPrtBc.TabIndex = 27;
            this.btnPrtBc.Text = "白条补偿";
            this.btnPrtBc.UseVisualStyleBackColor = true;
            this.btnPrtBc.Visible = false;
            this.btnPrtBc.Click += new System.EventHandler(this.btnPrtBc_Click);
            // 
            // checkGrayscaleMode
            // 
            this.checkGrayscaleMode.AutoSize = true;
            this.checkGrayscaleMode.Location = new System.Drawing.Point(508, 65);
            this.checkGrayscaleMode.Name = "checkGrayscaleMode";
            this.checkGrayscaleMode.Size = new System.Drawing.Size(74, 19);
            this.checkGrayscaleMode.TabIndex = 26;
            this.checkGrayscaleMode.Text = "灰度模式";
            this.checkGrayscaleMode.UseVisualStyleBackColor = true;
            // 
            // radioRIBBONOFF
            // 
            this.radioRIBBONOFF.AutoSize = true;
            this.radioRIBBONOFF.Location = new System.Drawing.Point(622, 28);
            this.radioRIBBONOFF.Name = "radioRIBBONOFF";
            this.radioRIBBONOFF.Size = new System.Drawing.Size(49, 19);
            this.radioRIBBONOFF.TabIndex = 25;
            this.radioRIBBONOFF.TabStop = true;
            this.radioRIBBONOFF.Text = "热敏";
            this.radioRIBBONOFF.UseVisualStyleBackColor = true;
            // 
            // radioRIBBONNO
            // 
            this.radioRIBBONNO.AutoSize = true;
            this.radioRIBBONNO.Location = new System.Drawing.Point(555, 27);
            this.radioRIBBONNO.Name = "radioRIBBONNO";
            this.radioRIBBONNO.Size = new System.Drawing.Size(61, 19);
            this.radioRIBBONNO.TabIndex = 24;
            this.radioRIBBONNO.TabStop = true;
            this.radioRIBBONNO.Text = "热转印";
            this.radioRIBBONNO.UseVisualStyleBackColor = true;
            // 
            // labBPType
            // 
            this.labBPType.AutoSize = true;
            this.labBPType.Location = new System.Drawing.Point(440, 28);
            this.labBPType.Name = "labBPType";
            this.labBPType.Size = new System.Drawing.Size(58, 15);
            this.labBPType.TabIndex = 23;
            this.labBPType.Text = "打印模式:";
            // 
            // btnsetcutor
            // 
            this.btnsetcutor.AccessibleName = "切刀调节";
            this.btnsetcutor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnsetcutor.Location = new System.Drawing.Point(330, 65);
            this.btnsetcutor.Name = "btnsetcutor";
            this.btnsetcutor.Size = new System.Drawing.Size(90, 30);
            this.btnsetcutor.TabIndex = 22;
            this.btnsetcutor.Text = "切刀调节";
            this.btnsetcutor.UseVisualStyleBackColor = true;
            this.btnsetcutor.Visible = false;
            this.btnsetcutor.Click += new System.EventHandler(this.btnsetcutor_Click);
            // 
            // chkContinuousPrint
            // 
            this.chkContinuousPrint.AccessibleName = "接续打印";
            this.chkContinuousPrint.AutoSize = true;
            this.chkContinuousPrint.Location = new System.Drawing.Point(444, 27);
            this.chkContinuousPrint.Name = "chkContinuousPrint";
            this.chkContinuousPrint.Size = new System.Drawing.Size(74, 19);
            this.chkContinuousPrint.TabIndex = 21;
            this.chkContinuousPrint.Text = "接续打印";
            this.chkContinuousPrint.UseVisualStyleBackColor = true;
            this.chkContinuousPrint.Visible = false;
            // 
            // btnProperty
            // 
            this.btnProperty.AccessibleName = "属性(&P)";
            this.btnProperty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnProperty.Location = new System.Drawing.Point(555, 113);
            this.btnProperty.Name = "btnProperty";
            this.btnProperty.Size = new System.Drawing.Size(90, 30);
            this.btnProperty.TabIndex = 20;
            this.btnProperty.Text = "属性(&P)";
            this.btnProperty.UseVisualStyleBackColor = true;
            this.btnProperty.Click += new System.EventHandler(this.btnProperty_Click);
            // 
            // btnOption
            // 
            this.btnOption.AccessibleName = "雕刻设置(&O)";
            this.btnOption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOption.Location = new System.Drawing.Point(444, 113);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(90, 30);
            this.btnOption.TabIndex = 19;
            this.btnOption.Text = "雕刻设置(&O)";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // lblerror
            // 
            this.lblerror.Location = new System.Drawing.Point(122, 111);
            this.lblerror.Name = "lblerror";
            this.lblerror.Size = new System.Drawing.Size(463, 23);
            this.lblerror.TabIndex = 18;
            // 
            // lblstate
            // 
            this.lblstate.Location = new System.Drawing.Point(122, 73);
            this.lblstate.Name = "lblstate";
            this.lblstate.Size = new System.Drawing.Size(198, 23);
            this.lblstate.TabIndex = 17;
            // 
            // label11
            // 
            this.label11.AccessibleName = "信息(&I):";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 113);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 15);
            this.label11.TabIndex = 16;
            this.label11.Text = "信息(&I):";
            // 
            // label10
            // 
            this.label10.AccessibleName = "状态(&S):";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 74);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 15);
            this.label10.TabIndex = 15;
            this.label10.Text = "状态(&S):";
            // 
            // btnRead
            // 
            this.btnRead.AccessibleName = "读取(&R)";
            this.btnRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRead.Location = new System.Drawing.Point(329, 19);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(90, 30);
            this.btnRead.TabIndex = 14;
            this.btnRead.Text = "读取(&R)";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // cbbModels
            // 
            this.cbbModels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbModels.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbModels.FormattingEnabled = true;
            this.cbbModels.Location = new System.Drawing.Point(122, 21);
            this.cbbModels.Name = "cbbModels";
            this.cbbModels.Size = new System.Drawing.Size(198, 25);
            this.cbbModels.TabIndex = 13;
            this.cbbModels.SelectedIndexChanged += new System.EventHandler(this.cbbModels_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AccessibleName = "机型(&I):";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "机型(&I):";
            // 
            // grbcutype
            // 
            this.grbcutype.AccessibleName = "切割方式";
            this.grbcutype.Controls.Add(this.cmbfirstcut);
            this.grbcutype.Controls.Add(this.lblfirstcut);
            this.grbcutype.Controls.Add(this.nudInterval);
            this.grbcutype.Controls.Add(this.lblInterval);
            this.grbcutype.Controls.Add(this.rbCut2);
            this.grbcutype.Controls.Add(this.rbCut1);
            this.grbcutype.Controls.Add(this.nudCutDeepness);
            this.grbcutype.Controls.Add(this.rbCut0);
            this.grbcutype.Controls.Add(this.label3);
            this.grbcutype.Location = new System.Drawing.Point(18, 359);
            this.grbcutype.Name = "grbcutype";
            this.grbcutype.Size = new System.Drawing.Size(320, 144);
            this.grbcutype.TabIndex = 2;
            this.grbcutype.TabStop = false;
            this.grbcutype.Text = "切割方式";
            // 
            // cmbfirstcut
            // 
            this.cmbfirstcut.FormattingEnabled = true;
            this.cmbfirstcut.Items.AddRange(new object[] {
            "不切",
            "全切"});
            this.cmbfirstcut.Location = new System.Drawing.Point(102, 108);
            this.cmbfirstcut.Name = "cmbfirstcut";
            this.cmbfirstcut.Size = new System.Drawing.Size(79, 23);
            this.cmbfirstcut.TabIndex = 18;
            //
            // lblfirstcut
            // 
            this.lblfirstcut.AccessibleName = "首段留白:";
            this.lblfirstcut.Location = new System.Drawing.Point(6, 112);
            this.lblfirstcut.Name = "lblfirstcut";
            this.lblfirstcut.Size = new System.Drawing.Size(90, 15);
            this.lblfirstcut.TabIndex = 17;
            this.lblfirstcut.Text = "首段留白:";
            this.lblfirstcut.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudInterval
            // 
            this.nudInterval.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudInterval.Location = new System.Drawing.Point(79, 69);
            this.nudInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(51, 23);
            this.nudInterval.TabIndex = 16;
            this.nudInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblInterval
            // 
            this.lblInterval.AccessibleName = "间隔(&I):";
            this.lblInterval.Location = new System.Drawing.Point(12, 71);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(61, 21);
            this.lblInterval.TabIndex = 14;
            this.lblInterval.Text = "间隔:";
            this.lblInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbCut2
            // 
            this.rbCut2.AccessibleName = "全无(&N)";
            this.rbCut2.AutoSize = true;
            this.rbCut2.Location = new System.Drawing.Point(213, 33);
            this.rbCut2.Name = "rbCut2";
            this.rbCut2.Size = new System.Drawing.Size(66, 19);
            this.rbCut2.TabIndex = 12;
            this.rbCut2.TabStop = true;
            this.rbCut2.Tag = "2";
            this.rbCut2.Text = "全无(&N)";
            this.rbCut2.UseVisualStyleBackColor = true;
            this.rbCut2.CheckedChanged += new System.EventHandler(this.radioCutALL_CheckedChanged);
            // 
            // rbCut1
            // 
            this.rbCut1.AccessibleName = "半切(&H)";
            this.rbCut1.AutoSize = true;
            this.rbCut1.Location = new System.Drawing.Point(122, 33);
            this.rbCut1.Name = "rbCut1";
            this.rbCut1.Size = new System.Drawing.Size(66, 19);
            this.rbCut1.TabIndex = 11;
            this.rbCut1.TabStop = true;
            this.rbCut1.Tag = "1";
            this.rbCut1.Text = "半切(&H)";
            this.rbCut1.UseVisualStyleBackColor = true;
            this.rbCut1.CheckedChanged += new System.EventHandler(this.radioCutALL_CheckedChanged);
            // 
            // nudCutDeepness
            // 
            this.nudCutDeepness.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudCutDeepness.Location = new System.Drawing.Point(102, 69);
            this.nudCutDeepness.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nudCutDeepness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCutDeepness.Name = "nudCutDeepness";
            this.nudCutDeepness.Size = new System.Drawing.Size(79, 23);
            this.nudCutDeepness.TabIndex = 13;
            this.nudCutDeepness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCutDeepness.Visible = false;
            // 
            // rbCut0
            // 
            this.rbCut0.AccessibleName = "全切(&F)";
            this.rbCut0.AutoSize = true;
            this.rbCut0.Location = new System.Drawing.Point(25, 33);
            this.rbCut0.Name = "rbCut0";
            this.rbCut0.Size = new System.Drawing.Size(64, 19);
            this.rbCut0.TabIndex = 10;
            this.rbCut0.TabStop = true;
            this.rbCut0.Tag = "0";
            this.rbCut0.Text = "全切(&F)";
            this.rbCut0.UseVisualStyleBackColor = true;
            this.rbCut0.CheckedChanged += new System.EventHandler(this.radioCutALL_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AccessibleName = "半切深度:";
            this.label3.Location = new System.Drawing.Point(6, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 21);
            this.label3.TabIndex = 12;
            this.label3.Text = "半切深度:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(660, 561);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleName = "确定";
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(545, 561);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 35);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblUsbCableHint
            // 
            this.lblUsbCableHint.AccessibleName = "请检查 USB 线是否支持数据传输功能，部分仅充电线无法正常使用。";
            this.lblUsbCableHint.ForeColor = System.Drawing.Color.Red;
            this.lblUsbCableHint.Location = new System.Drawing.Point(111, 9);
            this.lblUsbCableHint.Name = "lblUsbCableHint";
            this.lblUsbCableHint.Size = new System.Drawing.Size(649, 22);
            this.lblUsbCableHint.TabIndex = 30;
            this.lblUsbCableHint.Text = "请检查 USB 线是否支持数据传输功能，部分仅充电线无法正常使用。";
            this.lblUsbCableHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUsbCableHint.Visible = false;
            // 
            // PrintSettingsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleName = "打印设置";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(772, 608);
            this.Controls.Add(this.lblUsbCableHint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.Name = "PrintSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "             ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintSettingsForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PrintSettingsForm_FormClosed);
            this.Load += new System.EventHandler(this.PrintSettingsForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grbdiecutSet.ResumeLayout(false);
            this.grbdiecutSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuddiecutGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuddiecutCount)).EndInit();
            this.grbLineType.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVOffset2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrintOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeepness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopy)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grbcutype.ResumeLayout(false);
            this.grbcutype.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCutDeepness)).EndInit();
            this.ResumeLayout(false);
        }
        private Label label11;
        private Label lblspeed;
        private ComboBox cmbSpeed;
        /// <summary>
        /// Protected so derived forms can reach the buttons that set DialogResult to OK or Cancel.
        /// </summary>
        protected Button btnCancel;
        protected Button btnOk;
        private GroupBox groupBox1;
        private Button btnRead;
        /// <summary>
        /// Holds device names or Windows printer names. Its index doubles as the index into
        /// DevPathList.
        /// </summary>
        private ComboBox cbbModels;
        private Label label2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private GroupBox grbcutype;
        private NumericUpDown nudCopy;
        private Label label1;
        private Label label5;
        private CheckBox cbOneByOne;
        private NumericUpDown nudDeepness;
        private Label label4;
        private Label label6;
        private RadioButton rbFlipMirror;
        private RadioButton rbFlipVercital;
        private RadioButton rbFlipHorizontal;
        private RadioButton rbFlipNone;
        private TextBox tbRangeCustom;
        private RadioButton rbRangeCustom;
        private RadioButton rbRangeAll;
        private RadioButton rbRangeCurrent;
        private Label lblsample;
        /// <summary>
        /// The three cut buttons whose Tag holds the cut code set by InitCutOption; their labels
        /// and meaning change with the printer series.
        /// </summary>
        private RadioButton rbCut2;
        private RadioButton rbCut1;
        private RadioButton rbCut0;
        private NumericUpDown nudHOffset;
        private Label label8;
        private NumericUpDown nudInterval;
        private Label lblInterval;
        private Label label10;
        private PictureBox pbPrintOrder;
        private Label lblerror;
        private Label lblstate;
        private Button btnProperty;
        private Button btnOption;
        private NumericUpDown nudCutDeepness;
        private Label label3;
        /// <summary>
        /// Public so code outside the dialog can read the Excel range choice and text directly.
        /// </summary>
        public CheckBox cbkPrintRange;
        public TextBox txtPrintRange;
        private NumericUpDown nudVOffset;
        private Label labVOffset;
        private Label lblExcelCopy;
        public CheckBox cbExcelCopy;

        private CheckBox chkContinuousPrint;

        private ComboBox cmbfirstcut;
        private Label lblfirstcut;


        //多排设置
        private CheckBox chkdiecutSame;
        private Label lbldiecutCount;
        private NumericUpDown nuddiecutCount;
        private GroupBox grbdiecutSet;
        private Label lbldiecutGap;
        private NumericUpDown nuddiecutGap;

        private Button btnsetcutor;

        private Label labelVOffset;
        private Label labelHOffset;

        private RadioButton radioRIBBONOFF;
        private RadioButton radioRIBBONNO;
        private Label labBPType;

        private ComboBox cmbdirect;
        private Label lbldirect;


        private NumericUpDown numGap;
        private Label labGap;
        private CheckBox checkGrayscaleMode;
        private Button btnPrtBc;
        private CheckBox checkRapidPrint;

        private Label labelVOffset2;
        /// <summary>
        /// Shown only for TP2000 pages with more than one vertical channel. Its value is stored as
        /// VOffset2 for series other than BP108, BP106 and KP_118.
        /// </summary>
        private NumericUpDown nudVOffset2;
        private Label labVOffset2;
        private Button btnDeviceSet;
        private GroupBox grbLineType;
        private Label lblcuttype;
        private ComboBox cmbCutType;
        private Label labPaperType;
        /// <summary>
        /// Its item texts are matched literally in Load, InitFormByVO, SaveSettings and the
        /// paper-type handler, so renaming an item changes the stored paper type code.
        /// </summary>
        private ComboBox cmbPapeTyper;
        private Label lblUsbCableHint;
    }
}
