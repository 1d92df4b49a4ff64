/*
 * Collects the print dialog's controls into CurrentSettings and writes them to
 * printSettingFilePath as JSON. It also runs the fine-tune band used by KP and BP series printers.
 * SaveSettings first fixes the device path and type from the kind of port selected. It then
 * recomputes the printer series and DPI from that type, so every later series check, offset and
 * cut rule follows the saved device. InitPrinterSetBand loads the saved heat values into fields
 * and builds the sliders while _printerSetIniting holds the event handlers off. After that, the
 * handlers keep _heatOffset, _thirdPartyHeatTime and _thirdPartyRange in step with the sliders,
 * and SaveSettings copies those fields back only while the band is visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia;
using Vellevia.EventBus;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;

namespace VelnoTix.DialogForms
{
    public partial class PrintSettingsForm :Form
    {
        /// <summary>
        /// Save settings
        /// </summary>
        private void SaveSettings()
		{
			// USB devices are checked against _strDevPath, and their type is queried from the
			// device. Serial and network choices use the combo text instead. A network device
			// takes its type from the series already selected, and a series missing from the list
			// below leaves DevType at its previous value.
			if(ValidationUtil.IsUsbPort(_strDevPath))
			{
				CurrentSettings.DevPath = _strDevPath;
				CurrentSettings.DevType = UsbCtrlFunc.GetDevType(_strDevPath);
			}
			else if (ValidationUtil.IsSerialPort(cbbModels.Text))
			{
				// A serial port gets the same fixed type value as the BPSunjin network branch
				// below.
				CurrentSettings.DevType = 13316;
				CurrentSettings.DevPath = cbbModels.Text;
			}
			else if (ValidationUtil.IsNetPort(cbbModels.Text))
			{
				CurrentSettings.DevPath = cbbModels.Text;
				if(_currentPrinter==PrinterSeries.KP)
				{
					CurrentSettings.DevType = 8449;
				}else if(_currentPrinter == PrinterSeries.KPPlus)
				{
					CurrentSettings.DevType = 8451;
				}
				else if(_currentPrinter == PrinterSeries.BPSunjin)
				{
					CurrentSettings.DevType = 13316;
				}
				else if(_currentPrinter == PrinterSeries.BP58)
				{
					CurrentSettings.DevType = 13315;
				}
				else if (_currentPrinter == PrinterSeries.BP57)
				{
					CurrentSettings.DevType = 13318;
				}
				else if (_currentPrinter == PrinterSeries.T50S)
				{
					CurrentSettings.DevType = 8550;
				}
				else if (_currentPrinter == PrinterSeries.E30)
				{
					CurrentSettings.DevType = 8547;
				}
				else if (_currentPrinter == PrinterSeries.E30_Plus)
				{
					CurrentSettings.DevType = 8548;
				}
			}			
			else
			{
				// Any other text names a Windows printer: the job takes the system printer route
				// instead of going to the device used before.
				CurrentSettings.DevPath = cbbModels.Text;
				MainForm.Instance.SystemPrintDevice = cbbModels.Text;
			}
			// The series is rebuilt from DevType, so all later checks follow the stored device
			// type. In the system-printer branch DevType is untouched, so the series comes from
			// whatever type was saved before.
			_currentPrinter = UsbCtrlFunc.GetPrinterSeries(CurrentSettings.DevType);
            // Dpi has to be set here, before the offsets, because both offsets are the millimetre
            // value multiplied by it.
            CurrentSettings.Dpi = PrinterManager.GetPrinterDPI(_currentPrinter, null);
            CurrentSettings.CurrentPrinter = CurrentPrinter;
            CurrentSettings.GrayHDMode = checkGrayHDMode.Checked;
            CurrentSettings.GrayscaleMode = checkGrayscaleMode.Checked;
            CurrentSettings.Option.DevRibFirst = chkDevRibFirst.Checked;
            CurrentSettings.AntiColor = chkAntiColor.Checked;            
            CurrentSettings.Copy = (int)nudCopy.Value;
            CurrentSettings.Gap = (int)numGap.Value;
			CurrentSettings.PaperTypeSet = GetPaperTypeSetFromSelection(cmbPapeTyper.SelectedItem);
			CurrentSettings.OneByOne=cbOneByOne.Checked;
			CurrentSettings.Deepness = (int)nudDeepness.Value;
			CurrentSettings.RedDeepness = (int)nudRedDeepness.Value;
			CurrentSettings.Interval = (int)nudInterval.Value;
			// Adding 0.5 before the int cast rounds positive results to the nearest dot. For
			// example, 1.3 mm at Dpi 8 gives 10.4 + 0.5 = 10.9, which becomes 10. A negative value
			// truncates toward zero instead: -10.4 + 0.5 becomes -9. The raw millimetre value is
			// kept next to the dot value.
			CurrentSettings.HOffset = (int)(((float)this.nudHOffset.Value * CurrentSettings.Dpi)+0.5f);
            CurrentSettings.HOffsetMM = (float)this.nudHOffset.Value;
			if((_currentPrinter==PrinterSeries.BP58)|| (_currentPrinter==PrinterSeries.BPSunjin)|| (_currentPrinter==PrinterSeries.BP57))
			{
                CurrentSettings.VOffset = (int)((float)this.nudVOffset.Value * CurrentSettings.Dpi + 0.5f);
                CurrentSettings.VOffsetMM = (float)this.nudVOffset.Value;
			}
			else
			{
                CurrentSettings.VOffset = (int)(((float)this.nudVOffset.Value * CurrentSettings.Dpi) + 0.5f);
                CurrentSettings.VOffsetMM = (float)this.nudVOffset.Value;
			}
			// When neither ribbon radio is checked, RIBBONType keeps its previous value.
			if(radioRIBBONNO.Checked)
			{
				CurrentSettings.RIBBONType = 0;
			}
			else if (this.radioRIBBONOFF.Checked)
			{
				CurrentSettings.RIBBONType = 1;
			}
			CurrentSettings.CutDeepness = (int)this.nudCutDeepness.Value;
			CurrentSettings.ExcelCopy = cbExcelCopy.Checked;
			CurrentSettings.DieCutGap = (float)nuddiecutGap.Value;
			CurrentSettings.DieCutSame = chkdiecutSame.Checked;
			CurrentSettings.DieCutCount = (int)nuddiecutCount.Value;
			CurrentSettings.DieCutDirect = cmbdirect.SelectedIndex;

			// BP and KPSmall series turn the displayed speed text into a level with
			// SpeedTransformation, and use 3 when nothing is selected. For example, "76.20mm/s"
			// maps to "3", which is stored as 3.
			if (_currentPrinter == PrinterSeries.BP58)
			{
				CurrentSettings.Speed = cmbSpeed.SelectedItem == null ? 3 : ValidationUtil.IntParse(SpeedTransformation(cmbSpeed.SelectedItem.ToString())); 
			}
			else if(_currentPrinter == PrinterSeries.BPSunjin)
			{
				CurrentSettings.Speed = cmbSpeed.SelectedItem == null ? 3 : ValidationUtil.IntParse(SpeedTransformation(cmbSpeed.SelectedItem.ToString())); 
			}
			else if (_currentPrinter == PrinterSeries.BP57)
			{
				CurrentSettings.Speed = cmbSpeed.SelectedItem == null ? 3 : ValidationUtil.IntParse(SpeedTransformation(cmbSpeed.SelectedItem.ToString()));
			}
			else if (_currentPrinter == PrinterSeries.KPSmall)
			{
				CurrentSettings.Speed = cmbSpeed.SelectedItem == null ? 3 : ValidationUtil.IntParse(SpeedTransformation(cmbSpeed.SelectedItem.ToString()));
			}
			else if (_currentPrinter == PrinterSeries.G50_L|| _currentPrinter == PrinterSeries.G50ne || _currentPrinter == PrinterSeries.G50|| _currentPrinter == PrinterSeries.T50_X4|| _currentPrinter == PrinterSeries.T50S|| _currentPrinter == PrinterSeries.G50S|| _currentPrinter == PrinterSeries.G50_Plus|| _currentPrinter == PrinterSeries.E30|| _currentPrinter == PrinterSeries.E30_Plus)
			{
				// This family takes its speed from the document content, not from the speed combo.
				CurrentSettings.Speed = GetT50Speed();
			}else if(_currentPrinter == PrinterSeries.KP || _currentPrinter == PrinterSeries.KPPlus)
			{
				// KP reads the combo's SelectedValue string. For example, "45" maps to 45, and any
				// value not in the table maps to 30.
				CurrentSettings.Speed = KPSpeedTransformation(cmbSpeed.SelectedValue.ToString());
			}
			else
			{
				//GO打印机速度未支持
				if (_currentPrinter == PrinterSeries.GO)//GO一键打印机(经典型)
				{
				}
				else if (_currentPrinter == PrinterSeries.GOOneKey || (_currentPrinter == PrinterSeries.T50_Plus	&&UsbCtrlFunc.IsGOneKeyHighSpeed(_strDevPath)))//GO增强一键打印机(高速5/8ips)
                {
					// The plain GO branch above leaves Speed at its previously saved value. This
					// branch and the remaining ones store level 3.
					CurrentSettings.Speed = 3;
                }
				else if (_currentPrinter == PrinterSeries.T50 && UsbCtrlFunc.IsSupportHighSpeed(_strDevPath))//经典T50
				{
					CurrentSettings.Speed = 3;
				}
				else
				{
					CurrentSettings.Speed = 3;
				}
                
            }
			// InitPrinterSetBand shows the band only for KP and BP series. For every other series,
			// the fine-tune values stay exactly as they were loaded.
			if (grbPrinterSet.Visible)
			{
				// 总开关：是否使用打印机设置
				CurrentSettings.UsePrinterSet = chkUsePrinterSet.Checked;
				
				// 发热时间偏移
				CurrentSettings.HeatTimeOffset = _heatOffset;

				// 耗材类型（0=官方，>0=第三方）
				CurrentSettings.MatSource = GetSelectedMatSource();

				// 第三方耗材发热时间
				CurrentSettings.ThirdPartyHeatTime = _thirdPartyHeatTime;

				// 智能耗材发热可用时才保存（未启用时保持原值）
				if (_smartMatHeatEnabled)
				{
					CurrentSettings.SmartMatHeat = chkSmartMatHeat.Checked;
				}
				
				bool isBPTuneDevice = _currentPrinter == PrinterSeries.BP58 ||
				                      _currentPrinter == PrinterSeries.BPSunjin ||
				                      _currentPrinter == PrinterSeries.BP57;
				
				// 速度：BP 存到 BPTuneSpeed；其他机型仅在启用打印微调时使用滑块速度
				if (isBPTuneDevice)
				{
					// BP devices keep the slider speed apart in BPTuneSpeed, so Speed keeps the
					// combo value set above. For KP with fine-tune checked, the slider value
					// replaces that combo-based Speed.
					CurrentSettings.BPTuneSpeed = sliderSpeed.Value;
				}
				else if (CurrentSettings.UsePrinterSet)
				{
					CurrentSettings.Speed = sliderSpeed.Value;
				}
			}
			
			// Series outside this list take their cut type from the Tag of the checked radio while
			// the cut group is enabled.
			if (_currentPrinter != PrinterSeries.G50_L && _currentPrinter != PrinterSeries.G50ne && _currentPrinter != PrinterSeries.G50
				&& _currentPrinter != PrinterSeries.T50_X4 && _currentPrinter != PrinterSeries.T50S && _currentPrinter != PrinterSeries.G50S
				&& _currentPrinter != PrinterSeries.G50_Plus && _currentPrinter != PrinterSeries.BP58 && _currentPrinter != PrinterSeries.BPSunjin
				&& _currentPrinter != PrinterSeries.BP57 && _currentPrinter != PrinterSeries.E30 && _currentPrinter != PrinterSeries.E30_Plus
				&& _currentPrinter != PrinterSeries.M50 && _currentPrinter != PrinterSeries.T50_Plus && _currentPrinter != PrinterSeries.GOOneKey)
            {
				if(grbcutype.Enabled)
				{
					if(rbCut0.Checked)
					{
						CurrentSettings.CutType = (CutType)this.rbCut0.Tag;
					}
					else if(rbCut1.Checked)
					{
						CurrentSettings.CutType = (CutType)this.rbCut1.Tag;
					}
					else
					{
						CurrentSettings.CutType = (CutType)this.rbCut2.Tag;
					}
				}
				// A TP20 device always cuts with Cut1 and takes its line type from the combo
				// index. Index 0, 1 and 2 map in order, and any other index, including -1 with
				// nothing selected, gives CUT_LINE_ALL.
				if (UsbCtrlFunc.IsTP20(_strDevPath))
				{
					CurrentSettings.CutType = CutType.Cut1;
					if (cmbCutType.SelectedIndex == 0)
					{
						CurrentSettings.CutLineType = CutLineType.CUT_LINE_NOT;
					}
					else if (cmbCutType.SelectedIndex == 1)
					{
						CurrentSettings.CutLineType = CutLineType.CUT_LINE_SINGLE;
					}
					else if (cmbCutType.SelectedIndex == 2)
					{
						CurrentSettings.CutLineType = CutLineType.CUT_LINE_HALF;
					}
					else
					{
						CurrentSettings.CutLineType = CutLineType.CUT_LINE_ALL;
					}
				}
				
            }
			// The cut blocks run in order, so a later matching block overrides an earlier one.
			// KPSmall casts the combo index straight to CutType, which relies on the combo items
			// being in the same order as the enum.
			if (_currentPrinter == PrinterSeries.KPSmall)
			{
				CurrentSettings.CutType = (CutType)cmbCutType.SelectedIndex;
            }
			// BP间隔切刀：每页切 → 3，间隔切 → 0
			if (_bpIntervalCutShown && (_currentPrinter == PrinterSeries.BP58 || _currentPrinter == PrinterSeries.BPSunjin || _currentPrinter == PrinterSeries.BP57))
			{
				// This only applies once ShowBPIntervalCut has rearranged the cut group and set
				// _bpIntervalCutShown.
				CurrentSettings.CutType = rbCut0.Checked ? CutType.Cut3 : CutType.Cut0;
			}
			if (_currentPrinter == PrinterSeries.E30 || _currentPrinter == PrinterSeries.E30_Plus)
			{
				// E30 devices honour the cut combo only when CheckMaterial on the page toolbar
				// group returns true. Otherwise they cut with Cut0.
				if (MainForm.Instance.paintToolbarGroupPage.CheckMaterial())
				{
					CurrentSettings.CutType = (CutType)cmbCutType.SelectedIndex;
				}
				else
				{
					CurrentSettings.CutType = CutType.Cut0;
				}
			}
			if (_currentPrinter == PrinterSeries.T50_Plus || _currentPrinter == PrinterSeries.GOOneKey)
			{
				// These series match on the localized item text rather than on the index. Index 0
				// or -1 gives Cut0, and text matching none of the four labels leaves CutType
				// unchanged.
				if (cmbCutType.SelectedIndex > 0)
				{
					if (cmbCutType.SelectedItem.ToString() == MultiLanguage.GetContorlText("全无"))
					{
						CurrentSettings.CutType = CutType.Cut0;
					}
					else if (cmbCutType.SelectedItem.ToString() == MultiLanguage.GetContorlText("划线"))
					{
						CurrentSettings.CutType = CutType.Cut1;
					}
					else if (cmbCutType.SelectedItem.ToString() == MultiLanguage.GetContorlText("半切"))
					{
						CurrentSettings.CutType = CutType.Cut2;
					}
					else if (cmbCutType.SelectedItem.ToString() == MultiLanguage.GetContorlText("全切"))
					{
						CurrentSettings.CutType = CutType.Cut3;
					}
				}
				else
				{
					CurrentSettings.CutType = CutType.Cut0;
				}
			}
			
			// FirstCut is reset to 1 on every save, whatever the first-cut controls show.
			CurrentSettings.FirstCut = 1;
			// PageRange uses "*" for all pages, "#" for the current page, and the raw text for a
			// custom range. The radios are checked in that order, so the last checked one wins.
			if(rbRangeAll.Checked)
			{
				CurrentSettings.PageRange = "*";
				if(_currentPrinter==PrinterSeries.G50_L|| _currentPrinter==PrinterSeries.G50ne || _currentPrinter==PrinterSeries.G50|| _currentPrinter==PrinterSeries.T50_X4 || _currentPrinter==PrinterSeries.T50S|| _currentPrinter==PrinterSeries.G50S ||_currentPrinter==PrinterSeries.G50_Plus)
				{
					CurrentSettings.PageRange = "*";
					// ExcelPrintRange is cleared for all-page printing on the listed series, and
					// also whenever the print-range box is unchecked.
					CurrentSettings.ExcelPrintRange = "";
				}		
				if (!this.cbkPrintRange.Checked)
				{
					CurrentSettings.ExcelPrintRange = "";
				}		
			}
			if(rbRangeCurrent.Checked)
				CurrentSettings.PageRange = "#";
			if(rbRangeCustom.Checked)
				CurrentSettings.PageRange = tbRangeCustom.Text;
			// A checked print-range box forces "*" even when the current-page or custom radio was
			// chosen.
			if(cbkPrintRange.Checked)//这个不需要自定义条件 只要满足就可以
			{
				if(!"*".Equals(CurrentSettings.PageRange))
					CurrentSettings.PageRange = "*";	
			}	
			// If no flip radio is checked, FlipType keeps its previous value.
			if(rbFlipNone.Checked)
				CurrentSettings.FlipType = FlipType.None;
			if (rbFlipHorizontal.Checked)
				CurrentSettings.FlipType = FlipType.Horizontal;
			if (rbFlipVercital.Checked)
				CurrentSettings.FlipType = FlipType.Vercital;
			if (rbFlipMirror.Checked)
				CurrentSettings.FlipType = FlipType.Mirror;

			// Paper and page models come from the active document's draw area, so the saved
			// settings describe the layout being printed.
			DrawArea drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
			CurrentSettings.PaperModel = InlineTailHelper.GetPrintModel(drawArea.PageBackground.Model);
			CurrentSettings.PageModel = drawArea.PageModel;

			try
			{
				// Write failures are swallowed, so CurrentSettings in memory still holds the new
				// values even when the file is not updated.
				File.WriteAllText(printSettingFilePath, JsonConvert.SerializeObject(CurrentSettings));
			}
			catch
			{

			}
		}

        /// <summary>
        /// 显示BP切刀方式分组（每页切 / 间隔切），并适当放大窗口，不遮盖确定按钮。
        /// 多次调用只生效一次。
        /// </summary>
        private void ShowBPIntervalCut()
        {
            // The flag makes the layout move and window growth happen only once. For the four
            // device types listed below, nothing is changed and the flag stays false, so every
            // call checks the device again.
            if (_bpIntervalCutShown)
                return;

            int ntype = UsbCtrlFunc.GetDevType(_strDevPath);
            if (ntype == 262 || ntype == 263 ||
                ntype == 264 || ntype == 265)
            {
            }
            else
            {
                //页面上的布局
                grbcutype.Location = new Point(grbdiecutSet.Left, grbdiecutSet.Bottom + 6);
                // The cut group sits directly under the die-cut group with a 6 px gap, at the same
                // width, with a fixed height of 58.
                grbcutype.Size = new Size(grbdiecutSet.Width, 58);
                rbCut0.Location = new Point(25, 26);
                rbCut1.Location = new Point(100, 26);
                // 间隔切刀下的间隔编辑框
                lblInterval.Location = new Point(175, 28);
                nudInterval.Location = new Point(240, 25);

                //隐藏之前EXCEL 的布局
                rbCut2.Visible = lblfirstcut.Visible = cmbfirstcut.Visible = label3.Visible = nudCutDeepness.Visible = false;

                // 显示间隔编辑框及其标签
                lblInterval.Visible = nudInterval.Visible = true;
                // The interval box starts out editable only while rbCut0 is checked.
                nudInterval.Enabled = rbCut0.Checked;

                //显示切刀的布局
                grbcutype.Visible = true;
                grbcutype.Enabled = true;
                // 适当放大窗口，使新增的切刀方式分组不遮盖下方的确定按钮
                int extra = grbcutype.Height + 6; // 额外空间
                // With the 58 px group, extra is 64: the window grows by 64 and moves up by 32
                // when that keeps its top at or below screen zero. The growth is therefore split
                // above and below.
                Height += extra;
                if ((Top - extra / 2) >= 0)
                {
                    Top -= extra / 2;
                }
                _bpIntervalCutShown = true;
            }
        }

        #region 打印微调

        /// <summary>
        /// 初始化“打印机设置”子模块（KP / BP）：启用打印微调、打印速度、发热时长、耗材类型、智能耗材发热。
        /// 其他机型整条隐藏。
        /// </summary>
        private void InitPrinterSetBand()
        {
            bool isKPDevice = _currentPrinter == PrinterSeries.KP || _currentPrinter == PrinterSeries.KPPlus;
            bool isBPTuneDevice = _currentPrinter == PrinterSeries.BP58 || _currentPrinter == PrinterSeries.BPSunjin || _currentPrinter == PrinterSeries.BP57;
            // Clearing both flags makes GetSelectedMatSource report OFFICIAL and IsSmartMatHeatOn
            // report false, so SaveSettings and the handlers behave as for official material.
            if (!isKPDevice && !isBPTuneDevice)
            {
                _matSourceEnabled = false;
                _smartMatHeatEnabled = false;
                ShowPrinterSetBand(false);
            }
            else
            {
                chkUsePrinterSet.Text = MultiLanguage.GetContorlText("启用打印微调");
                sliderSpeed.Title = MultiLanguage.GetContorlText("打印速度");
                sliderHeat.Title = MultiLanguage.GetContorlText("发热时长");
                sliderSpeed.LeftText = MultiLanguage.GetContorlText("减慢");
                sliderSpeed.RightText = MultiLanguage.GetContorlText("加快");

                // While this flag is set, the combo, checkbox and slider handlers return at once.
                // That stops them from overwriting the loaded values as the controls are filled,
                // and the flag must be cleared again at the end.
                _printerSetIniting = true;
                // 重载已保存的设置
                _heatOffset = CurrentSettings.HeatTimeOffset;
                _thirdPartyHeatTime = CurrentSettings.ThirdPartyHeatTime;

                // 耗材类型：仅 KP 显示
                _matSourceEnabled = isKPDevice;
                lblMatSource.Visible = cmbMatSource.Visible = isKPDevice;
                if (isKPDevice)
                {
                    lblMatSource.Text = MultiLanguage.GetContorlText("耗材类型");
                    cmbMatSource.Items.Clear();
                    cmbMatSource.Items.Add(MultiLanguage.GetContorlText("官方"));
                    cmbMatSource.Items.Add("PVC");
                    cmbMatSource.Items.Add(MultiLanguage.GetContorlText("反光"));
                    cmbMatSource.Items.Add(MultiLanguage.GetContorlText("铝制覆膜"));
                    // A saved material source outside the four items falls back to index 0. For
                    // example, a saved 7 shows as official.
                    int savedSource = (int)CurrentSettings.MatSource;
                    cmbMatSource.SelectedIndex = (savedSource >= 0 && savedSource < cmbMatSource.Items.Count) ? savedSource : 0;
                }

                // 智能耗材发热：仅支持的 BP 设备显示，与打印微调并排；其他机型打印微调回到原位
                _smartMatHeatEnabled = isBPTuneDevice && UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(_strDevPath));
                chkSmartMatHeat.Visible = _smartMatHeatEnabled;
                if (_smartMatHeatEnabled)
                {
                    chkSmartMatHeat.Text = MultiLanguage.GetContorlText("智能耗材发热");
                    chkSmartMatHeat.Location = new Point(16, 16);
                    // With smart heating shown, the two checkboxes sit side by side at x 16 and x
                    // 382.
                    chkUsePrinterSet.Location = new Point(382, 16);
                    chkSmartMatHeat.Checked = CurrentSettings.SmartMatHeat;
                }
                else
                {
                    chkUsePrinterSet.Location = new Point(16, 16);
                }

				if (isKPDevice)
				{
					sliderSpeed.ValueFormatter = null; // 默认：整数
					// A saved KP speed of zero or less starts the slider at 25.
					sliderSpeed.SetRange(KPSpeedMin, KPSpeedMax, 1, CurrentSettings.Speed <= 0 ? 25 : CurrentSettings.Speed);
				}
				else
				{
					// BP：滑块范围 1..BPTuneSpeedMax。
					// 起始值优先用已保存的 BPTuneSpeed，没有时退回耗材表默认速度，再不行用保存的速度或 3。
					int initialSpeed = CurrentSettings.BPTuneSpeed;
					// For example, if BPTuneSpeed is 0, the table lookup fails and the saved Speed
					// is 5, the slider starts at 5. If Speed is also 0, it starts at 3.
					if (initialSpeed <= 0)
					{
						if (!TryGetBPTableSpeed(out initialSpeed))
							initialSpeed = CurrentSettings.Speed <= 0 ? 3 : CurrentSettings.Speed;
					}
					sliderSpeed.ValueFormatter = null;
					sliderSpeed.SetRange(1, BPTuneSpeedMax, 1, initialSpeed);
				}
				sliderHeat.ValueFormatter = null;
				// This call must follow the speed slider setup, because the third-party heat range
				// is looked up by the current speed slider value.
				ApplyHeatSliderMode();

				ShowPrinterSetBand(true);
				// Third-party material forces fine-tune on even when the saved setting has it off.
				chkUsePrinterSet.Checked = CurrentSettings.UsePrinterSet || (int)GetSelectedMatSource() != (int)KPMatSource.OFFICIAL;
				ApplyPrinterSetEnabled();
				_printerSetIniting = false;
			}
		}

		// ---------- 耗材 ----------

		private KPMatSource GetSelectedMatSource()
		{
			// The combo index is cast to KPMatSource, which relies on the item order filled in
			// InitPrinterSetBand matching the enum values. An index of 0 or -1, or a disabled
			// material combo, gives OFFICIAL.
			return (_matSourceEnabled && cmbMatSource.SelectedIndex > 0)
				? (KPMatSource)cmbMatSource.SelectedIndex : KPMatSource.OFFICIAL;
		}

		/// <summary>
		/// 按当前耗材类型/速度应用发热滑块。官方：-100..100，绑定 HeatTimeOffset；
		/// 第三方：使用按速度查到的发热时长范围，绑定 ThirdPartyHeatTime。
		/// </summary>
		private void ApplyHeatSliderMode()
		{
			KPMatSource source = GetSelectedMatSource();
			// The range is found by material and the nearest entry for the current speed slider
			// value. Official material clears it, and that null is what every handler uses to pick
			// offset mode.
			_thirdPartyRange = source == KPMatSource.OFFICIAL
				? null : KP_THIRDPARTY_HEATRANGE_MAP.FindNearest(source, sliderSpeed.Value);
			if (_thirdPartyRange == null)
			{
				sliderHeat.LeftText = (-100).ToString();
				sliderHeat.RightText = 100.ToString();
				sliderHeat.SetRange(-100, 100, 1, _heatOffset);
				// Reading the slider back keeps _heatOffset equal to the value the slider actually
				// shows after SetRange.
				_heatOffset = sliderHeat.Value;
				return;
			}
			// 第三方：没有时长时给一个落在范围里的中间时长，并把滑块刷新到该范围
			if (_thirdPartyHeatTime <= 0) _thirdPartyHeatTime = GetRangeMiddle(_thirdPartyRange);
			sliderHeat.LeftText = _thirdPartyRange.MinHeatTime.ToString();
			sliderHeat.RightText = _thirdPartyRange.MaxHeatTime.ToString();
			// Third-party heat time moves in steps of 100 within the range's limits.
			sliderHeat.SetRange(_thirdPartyRange.MinHeatTime, _thirdPartyRange.MaxHeatTime, 100, _thirdPartyHeatTime);
			_thirdPartyHeatTime = sliderHeat.Value;
		}

		/// <summary>取范围中点，向下取整到 100 的整倍数并限制在范围内</summary>
		private static int GetRangeMiddle(KP_THIRDPARTY_HEATRANGE range)
		{
			// For example, a range of 800..1450 gives a mid of 1125, which is floored to 1100 and
			// then clamped to the range.
			int mid = (range.MinHeatTime + range.MaxHeatTime) / 2;
			return range.Clamp((mid / 100) * 100);
		}

		/// <summary>
		/// 切换耗材类型：切到第三方时清空旧时长并自动启用打印微调，然后刷新发热滑块。
		/// </summary>
		private void cmbMatSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			// During initialization the combo is being filled, and InitPrinterSetBand applies the
			// heat mode itself.
			if (_printerSetIniting) return;
			bool isThirdParty = GetSelectedMatSource() != KPMatSource.OFFICIAL;
			if (isThirdParty)
			{
				// Clearing the time makes ApplyHeatSliderMode start from the middle of the new
				// material's range instead of carrying over a time from another material.
				_thirdPartyHeatTime = 0;
				// 切到第三方耗材时自动启用打印微调
				chkUsePrinterSet.Checked = true;
			}
			ApplyHeatSliderMode();
			ApplyPrinterSetEnabled();
		}

		/// <summary>
		/// 第三方耗材：速度改变时查新的发热时长范围，把当前时长按相对位置投影到新范围（100 的整倍数）。
		/// 官方耗材不走这里。
		/// </summary>
		private void sliderSpeed_ValueChanged(object sender, EventArgs e)
		{
			if (_printerSetIniting || _thirdPartyRange == null) return;
			KP_THIRDPARTY_HEATRANGE before = _thirdPartyRange;
			KP_THIRDPARTY_HEATRANGE after = KP_THIRDPARTY_HEATRANGE_MAP.FindNearest(before.MatSource, sliderSpeed.Value);
			// The check compares references, so a speed that still resolves to the same range
			// entry leaves the heat time untouched.
			if (after == null || after == before) return;
			// 新速度对应的区间里保留「当前进度」：min + (old 进度 × new 区间长度)，再吸附到 100 整倍数
			int before_len = before.MaxHeatTime - before.MinHeatTime;
			int after_len = after.MaxHeatTime - after.MinHeatTime;
			// A range with zero length has no position to keep, so the midpoint, 0.5, is used.
			double progress = before_len > 0 ? (double)(_thirdPartyHeatTime - before.MinHeatTime) / before_len : 0.5;
			// For example, 1500 in 1000..2000 has progress 0.5. In a new range of 1250..1650
			// (length 400), that gives 0.5 × 400 / 100 = 2, so 200 and a result of 1450. The step
			// of 100 is counted from the new minimum, not from zero.
			int raw = after.MinHeatTime + (int)Math.Round(progress * after_len / 100) * 100;
			_thirdPartyHeatTime = after.Clamp(raw);
			// Reapplying the mode refreshes the slider's limits and end labels for the new range,
			// and sets the slider to the projected time.
			ApplyHeatSliderMode();
		}

		private void sliderHeat_ValueChanged(object sender, EventArgs e)
		{
			// The slider value goes to whichever field matches the current mode: third-party heat
			// time when a range is active, and the heat offset otherwise.
			if (_printerSetIniting) return;
			if (_thirdPartyRange != null)
				_thirdPartyHeatTime = sliderHeat.Value;
			else
				_heatOffset = sliderHeat.Value;
		}

		/// <summary>显示/隐藏「打印机设置」分组，并上下平移下方既有分组。</summary>
		private void ShowPrinterSetBand(bool show)
		{
			grbPrinterSet.Visible = show;
			// Visibility is always updated. The shift flag makes sure the groups below and the
			// window move only when the state actually changes, so repeated calls with the same
			// value do nothing more.
			if (show == _printerSetBandShifted) return;
			int delta = show ? PrinterSetBandShift : -PrinterSetBandShift;
			groupBox2.Top += delta;
			groupBox3.Top += delta;
			grbcutype.Top += delta;
			grbLineType.Top += delta;
			grbdiecutSet.Top += delta;
			Height += delta;
			// Hiding gives a negative delta, so the window shrinks and its top moves down by half.
			// As in ShowBPIntervalCut, the change is spread above and below.
			if ((Top - delta / 2) >= 0)
			{
				Top -= delta / 2;
			}
			_printerSetBandShifted = show;
		}

		/// <summary>
		/// 按打印微调开关和智能耗材发热状态启用/置灰微调控件。
		/// </summary>
		private void ApplyPrinterSetEnabled()
		{
			bool smart = IsSmartMatHeatOn();
			// The sliders are live only when fine-tune is checked and smart heating is off. The
			// checkbox itself is locked while smart heating is on or third-party material is
			// selected, because third-party material already forces it on.
			bool on = chkUsePrinterSet.Checked && !smart;
			// 智能耗材发热开启时，微调复选框和滑块均置灰
			chkUsePrinterSet.Enabled = !smart && GetSelectedMatSource() == KPMatSource.OFFICIAL;
			sliderSpeed.Enabled = on;
			sliderHeat.Enabled = on;
			// 速度下拉随微调启用状态联动
			if (grbPrinterSet.Visible)
			{
				// The speed combo works opposite to the sliders, so only one speed source can be
				// edited at a time.
				cmbSpeed.Enabled = !on;
				lblspeed.Enabled = !on;
			}
		}

		private void chkUsePrinterSet_CheckedChanged(object sender, EventArgs e)
		{
			ApplyPrinterSetEnabled();
		}

		/// <summary>当前智能耗材发热是否生效</summary>
		private bool IsSmartMatHeatOn()
		{
			return _smartMatHeatEnabled && chkSmartMatHeat.Checked;
		}

		/// <summary>
		/// 智能耗材发热开关。关闭时滑块回到耗材表默认速度、发热偏移归零，并启用打印微调。
		/// </summary>
		private void chkSmartMatHeat_CheckedChanged(object sender, EventArgs e)
		{
			if (_printerSetIniting) return;
			if (!chkSmartMatHeat.Checked)
			{
				int bpTableSpeed;
				// If the table has no speed, the slider keeps its current value. Either way the
				// heat offset returns to 0 and fine-tune is switched on.
				if (TryGetBPTableSpeed(out bpTableSpeed)) sliderSpeed.Value = bpTableSpeed;
				_heatOffset = 0;
				ApplyHeatSliderMode();
				chkUsePrinterSet.Checked = true;
			}
			ApplyPrinterSetEnabled();
		}


		/// <summary>
		/// 从耗材表读出当前耗材的默认速度（限制在 1..BPTuneSpeedMax）；拿不到返回 false。
		/// </summary>
		private bool TryGetBPTableSpeed(out int speed)
		{
			speed = 0;
			// The lookup uses the label and ribbon material IDs held in ShareMemery.
			MatHeatResult result = MatHeatTable.Instance.Resolve(new MatHeatRequest
			{
				LabelMedID = ShareMemery.MatLabelMedID,
				RibbonMedID = ShareMemery.MatRibbonMedID,
			});
			if (result == null || result.Speed <= 0) return false;
			// A table speed above BPTuneSpeedMax is cut down to that maximum, and the result is
			// never below 1.
			speed = Math.Max(1, Math.Min(BPTuneSpeedMax, result.Speed));
			return true;
		}

		/// <summary>
		/// 按文档内容选速度：反色、条码、字号 ≤ 16 的文本或彩色图片用 20，否则用最高速度。
		/// </summary>
		private int GetT50Speed()
		{
			if (MainForm.Instance.CurrentActivatedPaintDocument == null ||
			    MainForm.Instance.CurrentActivatedPaintDocument.DrawArea == null)
			{
				return KPSpeedMax;
			}
			List<DrawObject> items = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items;
			// The first object that needs care returns 20 at once. An empty document, or one with
			// no such object, runs at KPSpeedMax.
			foreach (DrawObject drawObject in items)
			{
				if (drawObject is DrawReverseColor || drawObject is DrawBarCode) return 20;
				if (drawObject is DrawText && drawObject.FontSize <= 16) return 20;
				// 彩色图片 → 20
				DrawImage drawImage = drawObject as DrawImage;
				Bitmap image = drawImage != null ? drawImage.Image as Bitmap : null;
				if (image != null && UICommonUtil.IsRGBColorImage(image)) return 20;
			}
			return KPSpeedMax;
		}

		private string SpeedTransformation(string speed) 
		{ 
			// The mapping works both ways. Display text with either unit suffix becomes a level
			// string, one level per 25.40 mm/s, so "152.40mm/s" maps to "6". A level "1" to "10"
			// becomes millimetre text without a unit. Anything else gives "127.00mm".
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
				case "203.20mm/s":
					return "8";
				case "203.20mm/秒":
					return "8";
				case "228.60mm/s":
					return "9";
				case "228.60mm/秒":
					return "9";
				case "254.00mm/s":
					return "10";
				case "254.00mm/秒":
					return "10";

				//从库取出来的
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
				case "8":
					return "203.20mm";
				case "9":
					return "228.60mm";
				case "10":
					return "254.00mm";
				default:
					return "127.00mm";
			}

		}
		/// <summary>
		/// KP打印机速度转换
		/// </summary>
		/// <param name="speed"></param>
		/// <returns></returns>
		private int KPSpeedTransformation(string speed)
		{
			// "15" and "60" map to KPSpeedMin and KPSpeedMax, and the other steps map to their
			// literal numbers. Any other string gives 30.
			switch (speed)
			{
				case "15":
					return KPSpeedMin;
				case "20":
					return 20;
				case "25":
					return 25;
				case "30":
					return 30;
				case "35":
					return 35;
				case "40":
					return 40;
				case "45":
					return 45;
				case "50":
					return 50;
                case "55":
					return 55;
                case "60":
					return KPSpeedMax;
                default:
					return 30;

			}
		}
		//验证自定义范围
		private bool VerifyCustomRange()
		{
			Dictionary<int, bool> pageRangeDic;
			// The text is trimmed and the parsed page dictionary is discarded. Only whether the
			// custom range parses is reported.
			return TryBuildRangeCustomDic(tbRangeCustom.Text.Trim(), out pageRangeDic);
		}

		#endregion
	}
}
