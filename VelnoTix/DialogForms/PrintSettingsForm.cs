/*
 * Prepares the print settings dialog when it loads, before the user sees it. It reads the last
 * saved settings from a JSON file and, if that works, copies them into CurrentSettings, adjusting
 * some values for the active page layout and the user's account data. It then sets control
 * visibility, numeric ranges, cut-type lists and positions from the selected printer series, the
 * connected USB device and the current material. The steps run in a fixed order: settings are
 * loaded first, then InitFormByVO, InitPrint and InitCutOption run, then device-specific overrides
 * apply, then DPI scaling and focus are set last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore;
using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.Config;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Properties;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using Encoding = System.Text.Encoding;
using DevInfo = Vellevia.UsbDev.DevInfo;
using Size = System.Drawing.Size;
using Point = System.Drawing.Point;
using UsbCtrlFunc = Vellevia.UsbDev.UsbCtrlFunc;
using VelnoTix.Utils;
using System.Collections.Concurrent;

namespace VelnoTix.DialogForms
{
    public partial class PrintSettingsForm : Form
    {
        private void PrintSettingsForm_Load(object sender, EventArgs e)
        {
            // The device path comes from the main window on every load, so it takes precedence
            // over any path stored in the settings file.
            _strDevPath = MainForm.Instance.DevPath;

            //Read Setting FromFile
            PrintSettingsVO newVo = null;
            // A missing file, an unreadable file or bad JSON leaves newVo null. The whole restore
            // block is then skipped and CurrentSettings keeps whatever values it already held.
            try
            {
                if (File.Exists(printSettingFilePath))
                {
                    newVo = JsonConvert.DeserializeObject<PrintSettingsVO>(File.ReadAllText(printSettingFilePath));
                }
            }
            catch { }

            string languageMark;
            if (newVo != null)
            {
                // The layout JSON of the active page decides the fixed paper types below and
                // provides the default die-cut gap.
                var pageModel = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageModel;
                GeneralModel layout = JsonConvert.DeserializeObject<GeneralModel>(pageModel.ModelJson);
                // Certain layout paper types replace the saved paper-type index with a fixed
                // value. For example, a WheelCut62X30 layout gives 2 whatever was saved. Any other
                // type keeps the saved index.
                int paperTypeSet = newVo.PaperTypeSet;
                if (layout.PaperType == PaperType.WheelCut80X80)
                {
                    paperTypeSet = 5;
                }
                else if (layout.PaperType == PaperType.WheelCut80X80_1)
                {
                    paperTypeSet = 5;
                }
                else if (layout.PaperType == PaperType.WheelCut62X30)
                {
                    paperTypeSet = 2;
                }
                else if (layout.PaperType == PaperType.IndexCardPaper)
                {
                    paperTypeSet = 1;
                }
                else if (layout.PaperType == PaperType.VeryThinPaperPaper)
                {
                    paperTypeSet = 0;
                }
                // The saved Option object replaces the current one, but the chromatic printing
                // flag is taken from the session that is running, not from the file.
                bool tempChromatic= CurrentSettings.Option.ChromaticPrinting;
                CurrentSettings.Option = newVo.Option;
                CurrentSettings.TP3000Option = newVo.TP3000Option;
                CurrentSettings.GrayscaleMode = newVo.GrayscaleMode;
                CurrentSettings.GrayHDMode = newVo.GrayHDMode;
                CurrentSettings.Option.ChromaticPrinting = tempChromatic;
                CurrentSettings.ContinuousPrint = newVo.ContinuousPrint;
                // Dpi comes from the active drawing area, not from the file. The offset limits set
                // later divide by this value.
                CurrentSettings.Dpi = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;

                //Load Setting
                CurrentSettings.CutDeepness = newVo.CutDeepness;
                CurrentSettings.CutType = newVo.CutType;
                CurrentSettings.Deepness = newVo.Deepness;
                CurrentSettings.RedDeepness = newVo.RedDeepness;
                CurrentSettings.DieCutCount = newVo.DieCutCount;
                CurrentSettings.DieCutDirect = newVo.DieCutDirect;
                CurrentSettings.DieCutGap = newVo.DieCutGap;
                CurrentSettings.DieCutSame = newVo.DieCutSame;
                CurrentSettings.FirstCut = newVo.FirstCut;
                CurrentSettings.FlipType = newVo.FlipType;
                // The saved device path is used only when the main window has no path.
                CurrentSettings.DevPath = string.IsNullOrEmpty(_strDevPath) ? newVo.DevPath : _strDevPath;
                // When a user UUID is present, a nonzero account gap wins; a zero gap falls back
                // to the layout's die-cut gap. Without a UUID the layout gap is always used.
                if (!string.IsNullOrEmpty(PCUserAction.UUID))
                {
                    CurrentSettings.Gap = PCUserAction.Gap == 0 ? layout.DieCutGap : PCUserAction.Gap;
                }
                else
                {
                    CurrentSettings.Gap =
                        layout.DieCutGap;
                }
                // A nonzero account paper type overrides the value chosen above. For example,
                // account value 0 with a WheelCut80X80 layout gives 5, and account value 3 gives
                // 3.
                CurrentSettings.PaperTypeSet =
                    PCUserAction.PaperType == 0 ? paperTypeSet : PCUserAction.PaperType;
                CurrentSettings.Interval = newVo.Interval;
                CurrentSettings.OneByOne = newVo.OneByOne;
                CurrentSettings.RIBBONType = newVo.RIBBONType;
                CurrentSettings.AntiColor = newVo.AntiColor;
                CurrentSettings.Speed = newVo.Speed;
                CurrentSettings.UsePrinterSet = newVo.UsePrinterSet;
                CurrentSettings.HeatTimeOffset = newVo.HeatTimeOffset;
                CurrentSettings.MatSource = newVo.MatSource;
                CurrentSettings.ThirdPartyHeatTime = newVo.ThirdPartyHeatTime;
                CurrentSettings.SmartMatHeat = newVo.SmartMatHeat;
                CurrentSettings.BPTuneSpeed = newVo.BPTuneSpeed;
                CurrentSettings.VOffset = newVo.VOffset;
                CurrentSettings.HOffset = newVo.HOffset;
                // When the saved millimetre offset is zero but the raw offset is not, the
                // millimetre value is derived by dividing by the saved Dpi. For example, HOffset
                // 16 at Dpi 8 gives 2. These derived values are what get copied into
                // CurrentSettings.
                if (newVo.HOffsetMM == 0 && newVo.HOffset!=0)
                {
                    newVo.HOffsetMM = (float) (newVo.HOffset/ newVo.Dpi);
                }
                if (newVo.VOffsetMM == 0 && newVo.VOffset != 0)
                {
                    newVo.VOffsetMM = (float)(newVo.VOffset / newVo.Dpi);
                }
                CurrentSettings.VOffsetMM = newVo.VOffsetMM;
                CurrentSettings.HOffsetMM = newVo.HOffsetMM;
                CurrentSettings.CutLineType = newVo.CutLineType;
                string templateId = string.Empty;
                // Each link in the active document chain is checked, so templateId stays empty if
                // any of them is null.
                if (MainForm.Instance.CurrentActivatedPaintDocument!=null && MainForm.Instance.CurrentActivatedPaintDocument.DrawArea!=null&&MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageModel!=null)
                {
                    templateId = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageModel.ID;
                }
                // The offsets are reset to zero only when a template id was already recorded and
                // differs from the current page's id. An empty stored id never gets updated here,
                // and it causes no reset.
                if (!PrintTemplateId.Equals(templateId)&&!string.IsNullOrEmpty(PrintTemplateId))
                {
                    PrintTemplateId = templateId;
                    CurrentSettings.VOffset = 0;
                    CurrentSettings.HOffset = 0;
                    CurrentSettings.VOffsetMM = 0;
                    CurrentSettings.HOffsetMM= 0;
                }


            }
            //Set UI by language
            MultiLanguage.LoadLeftAndRight(this, MainForm.OldLanguage, out languageMark);

            // The line-type group starts hidden. Later branches for specific printers turn it back
            // on.
            grbLineType.Visible = false;

            if (_currentPrinter != PrinterSeries.Armor100)
            {
                this.btnOption.Visible = false;
            }
            // The Properties button is hidden by default for other device types. The KT360, KT500
            // and GP268 branch can show it again below.
            if(UsbCtrlFunc.GetDevType(this._strDevPath)!=0x2036)
            {
                btnProperty.Visible = false;
            }
            // Chromatic printing forces the page range to "#", a single copy and no one-by-one
            // printing, and it locks the matching controls so the user cannot change them.
            if (CurrentSettings.Option.ChromaticPrinting)
            {
                CurrentSettings.PageRange = "#";
                this.groupBox2.Enabled = false;
                CurrentSettings.Copy = 1;
                this.nudCopy.Enabled = false;
                CurrentSettings.OneByOne = false;
                this.cbOneByOne.Enabled = false;
            }
            // For these series, a BP device type raises the gap limit to 45. A configured system
            // print device brings back the Properties button that was hidden just above.
            if (this._currentPrinter == PrinterSeries.KT360 || _currentPrinter == PrinterSeries.KT500 || _currentPrinter == PrinterSeries.GP268)
            {
                if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(this._strDevPath)))
                {
                    numGap.Maximum = 45;
                }
                if (!string.IsNullOrEmpty(MainForm.Instance.SystemPrintDevice))
                {
                    btnProperty.Visible = true;
                }
            }
            // Only these series get the paper-type change handler and see the gap and paper-type
            // controls. The USB cable hint appears when no device path is known.
            if (_currentPrinter == PrinterSeries.XPrinter450B || _currentPrinter == PrinterSeries.XPrinter320B  || _currentPrinter == PrinterSeries.G421|| _currentPrinter == PrinterSeries.G432
                    || _currentPrinter == PrinterSeries.G431|| _currentPrinter == PrinterSeries.KT450)
            {
                cmbPapeTyper.SelectedIndexChanged += cmbPapeTyper_SelectedIndexChanged;
                this.labGap.Visible = labPaperType.Visible = numGap.Visible = cmbPapeTyper.Visible= true;

                lblUsbCableHint.Visible = string.IsNullOrEmpty(this._strDevPath);
                if (UsbCtrlFunc.IsSupportDoubleColor(_strDevPath, PCUserAction.LableSn))
                {
                }
            }
            // Print range entry is enabled only when the interface language is Chinese and the
            // settings include Excel data.
            txtPrintRange.Enabled = cbkPrintRange.Enabled = MultiLanguage.DefaultLanguage == "Chinese" && CurrentSettings.IsIncludeExcel;
            this.lblsample.Text = String.Format("({0}:1,3,5-12)", MultiLanguage.GetContorlText("范例"));


            // Form values are filled from CurrentSettings before the printer-specific code below.
            // The limits and visibility set afterwards therefore take effect after those values
            // are already in the controls.
            this.InitFormByVO();

            InitPrint();

            InitCutOption(_currentPrinter);

            // The minimum darkness is set after the init calls, so the lower bound is 1 for every
            // printer.
            nudDeepness.Minimum = 1;

            // Offsets are always shown in millimetres. Their limits are computed per series as a
            // fixed count divided by CurrentSettings.Dpi.
            this.labelHOffset.Text = "mm";
            this.labelVOffset.Text = "mm";
            // Armor115 locks the darkness control and shows the USB hint when no device is
            // connected.
            if (_currentPrinter == PrinterSeries.Armor115 )
            {
                lblUsbCableHint.Visible = string.IsNullOrEmpty(this._strDevPath);
            
                  this.nudDeepness.Enabled = false;
            }
            else if (_currentPrinter == PrinterSeries.TP20)
            {
                // On a TP20 device the vertical offset range is ±24/Dpi and the horizontal range
                // is ±96/Dpi. For example, at Dpi 8 these give ±3 and ±12.
                if (UsbCtrlFunc.IsTP20(this._strDevPath))
                {
                    this.grbLineType.Text = MultiLanguage.GetContorlText("分割线");
                    this.nudVOffset.Maximum = (decimal) (24f / CurrentSettings.Dpi);
                    this.nudVOffset.Minimum = (decimal) (-24f / CurrentSettings.Dpi);
                    this.nudHOffset.Maximum = (decimal) (96f / CurrentSettings.Dpi);
                    this.nudHOffset.Minimum = (decimal) (-96f / CurrentSettings.Dpi);
                }
                else
                {
                    // Other devices in the TP20 series allow ±24/Dpi horizontally. Vertically they
                    // allow ±48/Dpi if DIY is supported, otherwise ±12/Dpi.
                    this.nudHOffset.Maximum = (decimal) (24f / CurrentSettings.Dpi);
                    this.nudHOffset.Minimum = (decimal) (-24f / CurrentSettings.Dpi);
                    if (UsbCtrlFunc.IsSupportDIY(this._strDevPath))
                    {
                        this.nudVOffset.Maximum = (decimal) (48f / CurrentSettings.Dpi);
                        this.nudVOffset.Minimum = (decimal) (-48f / CurrentSettings.Dpi);
                    }
                    else
                    {
                        this.nudVOffset.Maximum = (decimal) (12f / CurrentSettings.Dpi);
                        this.nudVOffset.Minimum = (decimal) (-12f / CurrentSettings.Dpi);
                    }
                }
                // The PrtBc button is shown only when the device supports it, the language is
                // Chinese and the series is TP20.
                if ((UsbCtrlFunc.IsSupportPrtbc(this._strDevPath) && (MultiLanguage.DefaultLanguage == "Chinese")))
                {
                    this.btnPrtBc.Visible = (this._currentPrinter == PrinterSeries.TP20);
                }
            }
            else if (_currentPrinter == PrinterSeries.TP3000A|| _currentPrinter == PrinterSeries.GT380)
            {
                // TP3000A and GT380 have the tightest offset ranges: ±8/Dpi horizontally and
                // ±5/Dpi vertically.
                this.lblUsbCableHint.Visible = string.IsNullOrEmpty(this._strDevPath);
                this.nudHOffset.Maximum = (decimal)(8f / CurrentSettings.Dpi);
                this.nudHOffset.Minimum = (decimal)(-8f / CurrentSettings.Dpi);
                this.nudVOffset.Maximum = (decimal)(5f / CurrentSettings.Dpi);
                this.nudVOffset.Minimum = (decimal)(-5f / CurrentSettings.Dpi);
            }
            else if (_currentPrinter == PrinterSeries.KPSpeedMin)
            {
                // KPSpeedMin uses ±8/Dpi on both axes.
                this.lblUsbCableHint.Visible = string.IsNullOrEmpty(this._strDevPath);
                this.nudHOffset.Maximum = (decimal)(8f / CurrentSettings.Dpi);
                this.nudHOffset.Minimum = (decimal)(-8f / CurrentSettings.Dpi);
                this.nudVOffset.Maximum = (decimal)(8f / CurrentSettings.Dpi);
                this.nudVOffset.Minimum = (decimal)(-8f / CurrentSettings.Dpi);
            }
             else if (_currentPrinter == PrinterSeries.KP699)
            {
                // KP699 uses ±12/Dpi on both axes.
                this.lblUsbCableHint.Visible = string.IsNullOrEmpty(this._strDevPath);
                this.nudHOffset.Maximum = (decimal)(12f / CurrentSettings.Dpi);
                this.nudHOffset.Minimum = (decimal)(-12f / CurrentSettings.Dpi);
                this.nudVOffset.Maximum = (decimal)(12f / CurrentSettings.Dpi);
                this.nudVOffset.Minimum = (decimal)(-12f / CurrentSettings.Dpi);
            }
            // Cut depth stays editable only for TP20, Kt3X and GP3120TNU. The GP3120TNU block
            // further down enables it again explicitly.
            if((this._currentPrinter != PrinterSeries.TP20)&&(this._currentPrinter != PrinterSeries.Kt3X)&&(this._currentPrinter != PrinterSeries.GP3120TNU))
            {
                this.nudCutDeepness.Enabled = false;
            }
            // The upper darkness limit depends on the series. The first matching branch wins, and
            // the fallback is 7.
            if (_currentPrinter == PrinterSeries.XPrinter450B || _currentPrinter == PrinterSeries.XPrinter320B 
                || _currentPrinter == PrinterSeries.G421 || _currentPrinter == PrinterSeries.G432
                || _currentPrinter == PrinterSeries.G431|| _currentPrinter==PrinterSeries.G310|| _currentPrinter == PrinterSeries.KT450)
            {
                this.nudDeepness.Maximum = 9;
            }
            else if (PrinterSeries.GT500 == _currentPrinter)
            {
                this.nudDeepness.Maximum = 7;
            }
            else if (PrinterSeries.Gp3120TNA == _currentPrinter)
            {
                this.nudDeepness.Maximum = 20;
            }
            else if (PrinterSeries.GP3160TN == _currentPrinter || PrinterSeries.Gp3120TND == _currentPrinter)
            {
                this.nudDeepness.Maximum = 30;
            }
            else if (_currentPrinter == PrinterSeries.KT360 || _currentPrinter == PrinterSeries.KT500 || _currentPrinter == PrinterSeries.GP268)
            {
                // For the KT and GP268 family, a BP device type or a model name that is a network
                // or serial port allows up to 30.
                if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(this._strDevPath)))
                {
                    this.nudDeepness.Maximum = 30;
                }
                else
                {
                    if (ValidationUtil.IsNetPort(cbbModels.Text) || ValidationUtil.IsSerialPort(cbbModels.Text))
                    {
                        this.nudDeepness.Maximum = 30;
                    }
                    else
                    {
                        this.nudDeepness.Maximum = KPSpeedMin;
                    }
                }
            }
            else if (UsbCtrlFunc.GetDevType(this._strDevPath) == 0x3303)
            {
                this.nudDeepness.Maximum = 30;
            }
            else
            {
                this.nudDeepness.Maximum = 7;
            }

            // The checkboxes get default positions here. Some printer branches below move the
            // grayscale and anti-color boxes to sit beside the Properties button.
            chkDevRibFirst.Location = new Point(540, 28);
            chkDevRibFirst.Checked = CurrentSettings.Option.DevRibFirst;
            checkGrayscaleMode.Location = new Point(440, 28);
            checkGrayscaleMode.Checked = CurrentSettings.GrayscaleMode;
            chkAntiColor.Checked = CurrentSettings.AntiColor;
            checkGrayHDMode.Location = new Point(540, 28);
            // HD grayscale is offered only when the device and label serial support it. Otherwise
            // it is hidden and unchecked, so an unsupported mode cannot stay selected.
            if (UsbCtrlFunc.IsSupportHD(_strDevPath, PCUserAction.LableSn))
            {
                checkGrayHDMode.Visible = true;
                checkGrayHDMode.Checked = CurrentSettings.GrayHDMode;
            }
            else
            {
                checkGrayHDMode.Visible = false;
                checkGrayHDMode.Checked = false;
            }
            // The KT and GP268 family shows die-cut, speed, ribbon and anti-color options but
            // hides cut type and direction. Its die-cut count and gap are read-only.
            if ((_currentPrinter == PrinterSeries.KT360) || (_currentPrinter == PrinterSeries.KT500) || (_currentPrinter == PrinterSeries.GP268))
            {
                this.chkAntiColor.Visible = this.grbdiecutSet.Visible = this.lbldiecutGap.Visible = this.nuddiecutGap.Visible = this.chkdiecutSame.Visible = this.lbldiecutCount.Visible = this.nuddiecutCount.Visible = this.lblspeed.Visible = this.radioRIBBONNO.Visible = this.radioRIBBONOFF.Visible = this.labBPType.Visible = this.cmbSpeed.Visible = true;
                this.grbcutype.Visible = this.lbldirect.Visible = this.cmbdirect.Visible = false;
                checkGrayscaleMode.Location = new Point(btnProperty.Location.X, 65);
                chkAntiColor.Location = new Point(btnProperty.Location.X + checkGrayscaleMode.Size.Width, 65);
                nuddiecutCount.Enabled = false;
                nuddiecutGap.Enabled = false;
                ShowBPIntervalCut();
            }
            else if (_currentPrinter == PrinterSeries.Gp3120TNA)
            {
                // Gp3120TNA shows only the ribbon choice among these option groups.
                this.grbdiecutSet.Visible = this.lbldiecutGap.Visible = this.nuddiecutGap.Visible = this.chkdiecutSame.Visible = this.lbldiecutCount.Visible = this.nuddiecutCount.Visible = this.lblspeed.Visible = this.cmbSpeed.Visible = false;
                this.grbcutype.Visible = this.lbldirect.Visible = this.cmbdirect.Visible = false;
                this.radioRIBBONNO.Visible = this.radioRIBBONOFF.Visible = this.labBPType.Visible = true;
                checkGrayscaleMode.Location = new Point(btnProperty.Location.X, 65);

            }
            else if (_currentPrinter == PrinterSeries.Gp920)
            {
                // Gp920 shows the die-cut controls and direction. They are locked when the current
                // material check passes.
                this.grbdiecutSet.Visible = this.lbldiecutGap.Visible = this.nuddiecutGap.Visible = this.chkdiecutSame.Visible = this.lbldiecutCount.Visible = this.nuddiecutCount.Visible = this.lbldirect.Visible = this.cmbdirect.Visible = true;
                this.lblspeed.Visible = this.radioRIBBONNO.Visible = this.radioRIBBONOFF.Visible = this.labBPType.Visible = this.cmbSpeed.Visible = false;
                nuddiecutCount.Enabled = true;
                nuddiecutGap.Enabled = true;
                if (MainForm.Instance.paintToolbarGroupPage.CheckMaterial())
                {
                    nuddiecutCount.Enabled = false;
                    nuddiecutGap.Enabled = false;
                    chkdiecutSame.Enabled = false;
                    cmbdirect.Enabled = false;
                }
            }
            else if (_currentPrinter == PrinterSeries.GP3160TN|| _currentPrinter == PrinterSeries.Gp3120TND)
            {
                // GP3160TN and Gp3120TND show the cut-type group and speed. Ribbon-first appears
                // only in chromatic mode.
                this.grbdiecutSet.Visible = this.lbldiecutGap.Visible = this.nuddiecutGap.Visible = this.chkdiecutSame.Visible = this.lbldiecutCount.Visible = this.nuddiecutCount.Visible = this.lblspeed.Visible = this.radioRIBBONNO.Visible = this.radioRIBBONOFF.Visible = this.labBPType.Visible = this.cmbSpeed.Visible = false;
                this.lbldirect.Visible = this.cmbdirect.Visible = false;
                this.grbcutype.Visible = true;
                this.lblspeed.Visible = this.cmbSpeed.Visible = true;
                this.chkDevRibFirst.Visible = CurrentSettings.Option.ChromaticPrinting;
            }

            else if (_currentPrinter == PrinterSeries.Armor100)
            {
                // Armor100 hides every optional group. Ribbon-first appears only in chromatic
                // mode.
                this.grbdiecutSet.Visible = this.lbldiecutGap.Visible = this.nuddiecutGap.Visible = this.chkdiecutSame.Visible = this.lbldiecutCount.Visible = this.nuddiecutCount.Visible = this.lblspeed.Visible = this.radioRIBBONNO.Visible = this.radioRIBBONOFF.Visible = this.labBPType.Visible = this.cmbSpeed.Visible = false;
                this.lbldirect.Visible = this.cmbdirect.Visible = false;
                this.grbcutype.Visible = false;
                this.lblspeed.Visible = this.cmbSpeed.Visible = false;
                this.chkDevRibFirst.Visible = CurrentSettings.Option.ChromaticPrinting;
            }
            else
            {
                // Every other series hides the die-cut, speed and ribbon controls and shows the
                // cut-type group. KP699 and KPSpeedMin get the ribbon radios back, and the
                // device-settings button appears when the device reports support for it.
                if (UsbCtrlFunc.IsDeviceSet(_strDevPath))
                {
                    this.btnDeviceSet.Visible = true;
                }

                this.grbdiecutSet.Visible =
                    this.lbldiecutGap.Visible =
                        this.nuddiecutGap.Visible =
                            this.chkdiecutSame.Visible =
                                this.lbldiecutCount.Visible =
                                    this.nuddiecutCount.Visible =
                                        this.lblspeed.Visible =
                                            this.radioRIBBONNO.Visible =
                                                this.radioRIBBONOFF.Visible =
                                                    this.labBPType.Visible = this.cmbSpeed.Visible = this.labBPType.Visible = false;
                this.lbldirect.Visible = this.cmbdirect.Visible = false;
                this.grbcutype.Visible = true;
                if (_currentPrinter == PrinterSeries.KP699 || _currentPrinter == PrinterSeries.KPSpeedMin)
                {
                    this.radioRIBBONNO.Visible = this.radioRIBBONOFF.Visible = true;
                }
            }
            #region TP100C
            // GP3120TNU swaps the cut-type group for a cut-type dropdown whose list depends on the
            // device type. The selection is taken from the saved cut type, or 0 when nothing was
            // loaded. Any exception in this block is swallowed, so the dialog still opens.
            if (_currentPrinter == PrinterSeries.GP3120TNU)
            {
                try
                {
                    List<string> cutTypeTexts = new List<string>();
                    if (UsbCtrlFunc.GetDevType(this._strDevPath) == 0x3300)
                    {
                        cutTypeTexts = new List<string> { "无", "划线", "半切", "砧板全切", "剪刀全切" };
                    }
                    else
                    {
                        cutTypeTexts = new List<string> { "无", "划线", "半切", "全切" };
                    }
                    this.grbcutype.Visible = false;
                    this.grbLineType.Visible = true;
                    this.lblcuttype.Visible = this.cmbCutType.Visible = true;
                    this.lblspeed.Visible = this.cmbSpeed.Visible = true;

                    this.cmbCutType.Items.Clear();
                    this.cmbCutType.Items.AddRange(cutTypeTexts.ToArray());
                    this.cmbCutType.SelectedIndex = newVo != null ? (int)newVo.CutType : 0;
                    
                    this.grbdiecutSet.Visible = false;

                    //加切纸深度
                    label3.Visible = nudCutDeepness.Visible = true;
                    nudCutDeepness.Enabled = true;
                    nudCutDeepness.Maximum = 50;
                    // The cut-depth control and its label move from the hidden cut-type group into
                    // the visible line-type group, so they remain on screen.
                    grbcutype.Controls.Remove(nudCutDeepness);
                    grbcutype.Controls.Remove(label3);
                    grbLineType.Controls.Add(nudCutDeepness);
                    grbLineType.Controls.Add(label3);
                }
                catch
                {

                }

            }
            #endregion
            #region KP699
            // KPSpeedMin and KP699 offer a four-entry cut list only when the material check
            // passes. Otherwise the dropdown is hidden.
            if (_currentPrinter == PrinterSeries.KPSpeedMin || _currentPrinter == PrinterSeries.KP699)
            {
                if (MainForm.Instance.paintToolbarGroupPage.CheckMaterial())
                {
                    this.grbcutype.Visible = false;
                    this.grbLineType.Visible = true;
                    this.lblcuttype.Visible = this.cmbCutType.Visible = true;
                    this.cmbCutType.Items.Clear();
                    this.cmbCutType.Items.AddRange(new string[] { MultiLanguage.GetContorlText("无"), MultiLanguage.GetContorlText("全切"), MultiLanguage.GetContorlText("点分隔线"), MultiLanguage.GetContorlText("虚线分隔线") });
                    this.cmbCutType.SelectedIndex = newVo != null ? (int)newVo.CutType : 0;
                }
                else
                {
                    this.lblcuttype.Visible = this.cmbCutType.Visible = false;
                }
            }
            #endregion
            #region THT330
            // For TP3000A and GT380 with a label serial, the label serial decides the options.
            // Listed serials allow only none/full cut or only none/line cut, and the saved index
            // is used only when it is within range, else 0.
            if (_currentPrinter == PrinterSeries.TP3000A || _currentPrinter == PrinterSeries.GT380)
            {
                if (!string.IsNullOrEmpty(PCUserAction.LableSn))
                {
                    this.grbcutype.Visible = false;
                    this.grbLineType.Visible = true;
                    this.lblcuttype.Visible = this.cmbCutType.Visible = true;
                    string[] fullNoOnlyFullCut = new string[] { "118063", "118064", "118086", "118087", "118088", "118089", "118090", "118091", "118092", "118093", "118163", "118164", "118165", "118084", "118085", "11832769", "11832770", "11832771", "11832772", "11832773", "11832774", "118264", "118281", "118290", "118291", "118292", "118293", "118306" };

                    string[] fullNoOnlyLineCut = new string[] { "118070", "118071", "118072", "118073", "118287", "118288", "118300" };
                    if (fullNoOnlyFullCut.Contains(PCUserAction.LableSn))
                    {
                        this.cmbCutType.Items.Clear();
                        this.cmbCutType.Items.AddRange(new string[] { MultiLanguage.GetContorlText("全无"), MultiLanguage.GetContorlText("全切") });
                        this.cmbCutType.SelectedIndex = newVo != null && (int)newVo.CutType >= 0 && (int)newVo.CutType < this.cmbCutType.Items.Count ? (int)newVo.CutType : 0;
                    }
                    else if (fullNoOnlyLineCut.Contains(PCUserAction.LableSn))
                    {
                        this.cmbCutType.Items.Clear();
                        this.cmbCutType.Items.AddRange(new string[] { MultiLanguage.GetContorlText("全无"), MultiLanguage.GetContorlText("划线") });
                        this.cmbCutType.SelectedIndex = newVo != null && (int)newVo.CutType >= 0 && (int)newVo.CutType < this.cmbCutType.Items.Count ? (int)newVo.CutType : 0;
                    }
                    else if (MainForm.Instance.paintToolbarGroupPage.CheckMaterial())
                    {
                        this.cmbCutType.Items.Clear();
                        // Half cut is added only when the device path contains one of these
                        // product ids, case-insensitively. A saved type that is not in the list
                        // gives IndexOf -1, which falls back to 0. For example, a saved Half on a
                        // device without those ids selects None.
                        var has0Device = _strDevPath.IndexOf("PID_209F", StringComparison.OrdinalIgnoreCase) >= 0 || _strDevPath.IndexOf("PID_20A5", StringComparison.OrdinalIgnoreCase) >= 0
                        || _strDevPath.IndexOf("PID_20A7", StringComparison.OrdinalIgnoreCase) >= 0;
                        List<CutType> supportList = new List<CutType> { CutType.None, CutType.All };
                        if (has0Device)
                            supportList.Add(CutType.Half);
                        supportList.Add(CutType.All2);
                        this.cmbCutType.Items.Clear();
                        foreach (var type in supportList)
                        {
                            this.cmbCutType.Items.Add(MultiLanguage.GetContorlText(GetCutTypeText(type)));
                        }
                        var selIndex = newVo != null ? supportList.IndexOf(newVo.CutType) : 0;
                        this.cmbCutType.SelectedIndex = selIndex >= 0 ? selIndex : 0;
                    }
                    else
                    {
                        // When no cut options apply, the selection is cleared and the cut type is
                        // forced to None, so a previously saved cut is not sent.
                        this.cmbCutType.SelectedIndex = -1;
                        CurrentSettings.CutType = CutType.None;
                        this.lblcuttype.Visible = this.cmbCutType.Visible = false;
                    }

                }
            }
            #endregion
            #region  TP20
            // A TP20 device always gets a dotted-line list. The saved CutLineType is mapped to an
            // index: NONE to 0, SQUARE to 1, CIRCULAR to 2, and any other value to 3.
            if (Vellevia.UsbDev.UsbCtrlFunc.IsTP20(_strDevPath))
            {
                this.grbcutype.Visible = false;
                this.grbLineType.Visible = true;
                this.lblcuttype.Visible = this.cmbCutType.Visible = true;
                this.cmbCutType.Items.Clear();
                this.cmbCutType.Items.AddRange(new string[] { MultiLanguage.GetContorlText("无"), MultiLanguage.GetContorlText("方点"), MultiLanguage.GetContorlText("圆点"), MultiLanguage.GetContorlText("双圆点") });
                if (CurrentSettings.CutLineType == CutLineType.NONE)
                {
                    this.cmbCutType.SelectedIndex = 0;

                }
                else if (CurrentSettings.CutLineType == CutLineType.SQUARE)
                {
                    this.cmbCutType.SelectedIndex = 1;
                }
                else if (CurrentSettings.CutLineType == CutLineType.CIRCULAR)
                {
                    this.cmbCutType.SelectedIndex = 2;
                }
                else
                {
                    this.cmbCutType.SelectedIndex = 3;
                }
            }
            #endregion
            // This model name hides the Properties button, overriding every earlier visibility
            // rule because it runs last.
            if (cbbModels.SelectedItem != null && "GP-H430F".Equals(cbbModels.SelectedItem.ToString()))
            {
                btnProperty.Visible = false;
            }
            // DPI adjustment receives the form's controls and all of its instance fields, public
            // and private. It runs after every visibility, position and range change above.
            ControlDpiHelper dpiHelper = new ControlDpiHelper(Controls, GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
            dpiHelper.EditControl();


            //Focus in copy and selected the default value.
            if (!CurrentSettings.Option.ChromaticPrinting)
            {
                this.ActiveControl = nudCopy;
                nudCopy.Focus();
                nudCopy.Select(0, nudCopy.Value.ToString().Length);
            }
        }
    }
}
