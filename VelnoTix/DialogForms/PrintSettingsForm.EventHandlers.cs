/*
 * Handles the events of the print settings dialog. It turns a custom page-range string into
 * zero-based page indexes, checks and saves the choices when the dialog closes with OK, and finds
 * connected printers for the current printer series. InitPrint fills cbbModels and the parallel
 * DevPathList, and cbbModels_SelectedIndexChanged maps the chosen index back to _strDevPath. The
 * property, barcode, device-set and closing handlers then read _strDevPath. The range radio
 * buttons and the range checkbox set each other's state, depending on whether any page of the
 * active document is multi-stage, and _settingsSavedOnClosing stops SaveSettings from running
 * twice in one close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Diagnostics;

using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using VelnoTix.DialogForms;
using Vellevia.Utils;

namespace VelnoTix.DialogForms
{
	public partial class PrintSettingsForm : Form
	{
		/// <summary>
		/// Parses a comma-separated list of one-based pages and ranges into a set of zero-based
		/// page indexes, each with the value true. An empty group, a non-number, a value below 1 or
		/// a group with more than one dash makes it return false, and dic may then already hold the
		/// entries parsed before the bad group. Example: "1,3,5-7" gives keys 0,2,4,5,6 and "3-1"
		/// gives 2,1,0.
		/// </summary>
		private bool TryBuildRangeCustomDic(string rangeCustom, out Dictionary<int, bool> dic)
		{
			dic = new Dictionary<int, bool>();
			if (string.IsNullOrWhiteSpace(rangeCustom))
				return false;
			// Normalizes the full-width comma first, so either separator can be typed.
			rangeCustom = rangeCustom.Replace('，', ',');
			var groups = rangeCustom.Split(new[] { ',' });
			foreach (var group in groups)
			{
				var groupTrim = group.Trim();
				// Empty groups from ",," or from a leading or trailing comma reject the whole
				// string instead of being skipped, so "1," fails.
				if (string.IsNullOrEmpty(groupTrim))
					return false;
				if (groupTrim.Contains("-"))
				{
					// "-3" splits into an empty first part that fails to parse, so negative
					// numbers are rejected here as well as below.
					var strTemp = groupTrim.Split(new[] { '-' });
					if (strTemp.Length != 2)
						return false;
					int x, y;
					if (!int.TryParse(strTemp[0].Trim(), out x) || !int.TryParse(strTemp[1].Trim(), out y))
						return false;
					if (x < 1 || y < 1)
						return false;
					// The step sign lets a descending range count down to y. Both ends are
					// included, so "4-4" yields the single key 3.
					var step = x <= y ? 1 : -1;
					var p = x;
					for (;;)
					{
						// Keys are zero-based, and overlapping groups such as "1-3,2" collapse
						// into one entry per page.
						dic[p - 1] = true;
						if (p == y)
							break;
						p += step;
					}
				}
				else
				{
					int x;
					if (!int.TryParse(groupTrim, out x))
						return false;
					if (x < 1)
						return false;
					dic[x - 1] = true;
				}
			}

			return dic.Count > 0;
		}

		/// <summary>
		/// Throwing wrapper over TryBuildRangeCustomDic for callers that want the index set
		/// directly. Any rejected string, including null or blank, raises FormatException.
		/// </summary>
		public Dictionary<int, bool> GetRangeCustomDic(string rangeCustom)
		{
			Dictionary<int, bool> dic;
			if (!TryBuildRangeCustomDic(rangeCustom, out dic))
				throw new FormatException("范围字符串格式不正确");
			return dic;
		}

		private void cbOneByOne_CheckedChanged(object sender, EventArgs e)
		{
			pbPrintOrder.Image = cbOneByOne.Checked ? Properties.Resources._60x120_123_123 : Properties.Resources._60x120_11_22_33;
		}

		private void PrintSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Utils.ControlFontDisposer.DisposeOwnedFonts(this);
			// Clearing the flag lets the same form instance save again on OK the next time it is
			// shown.
			_settingsSavedOnClosing = false;
		}

		/// <summary>
		/// Only an OK result is checked; any other DialogResult closes without checks or saving.
		/// The steps run in order: range fallback, range storage, syntax check, page-count check,
		/// deepness warning, device check, save. Each failure sets e.Cancel so the dialog stays
		/// open.
		/// </summary>
		private void PrintSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			switch (DialogResult)
			{
				case DialogResult.OK:
					//2020/05/09 检查Excel范围设置
					if (tbRangeCustom.Text.Trim() == "" && rbRangeCustom.Checked)
					{
						// An empty custom range falls back to all pages before validation, so it
						// never reaches VerifyCustomRange.
						rbRangeAll.Checked = true;
					}
					//变量界面记忆
					if (txtPrintRange.Text.Trim() != "")
					{
						// ExcelPrintRange is stored trimmed and before any check, so it is kept
						// even if a later step cancels the close.
						CurrentSettings.ExcelPrintRange = txtPrintRange.Text.Trim();
					}
					else
					{
						CurrentSettings.ExcelPrintRange = string.Empty;
					}
					if (rbRangeCustom.Checked && !VerifyCustomRange())
					{
						MessageBox.Show(this, MultiLanguage.GetContorlText("范围字符串格式不正确"));
						e.Cancel = true;
						// break ends the OK case with the close cancelled, so the page-count check
						// and the save are skipped.
						break;
					}

                    if (rbRangeCustom.Checked && !string.IsNullOrWhiteSpace(tbRangeCustom.Text.Trim()))
                    {
                        Dictionary<int, bool> dic;
                        if (TryBuildRangeCustomDic(tbRangeCustom.Text.Trim(), out dic))
                        {
                            // The page count comes from the main window's active document. With 10
                            // pages, "11" gives key 10, which is >= 10 and is rejected, while "10"
                            // gives key 9 and passes.
                            var total = MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Count;
                            foreach (var idx in dic.Keys)
                            {
                                if (idx >= total)
                                {
                                    MessageBox.Show(this,
                                        string.Format(MultiLanguage.GetContorlText("打印范围超出页面范围！总页数为 {0} 页。"), total),
                                        MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }

					// The warning appears only above 26 and only when the device at _strDevPath
					// passes the BP type check. Choosing Cancel keeps the dialog open.
					if (nudDeepness.Value > 26 && UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(_strDevPath)))
					{
						if (!(MessageBox.Show("浓度设置过高，可能热烫坏打印头。是否继续?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK))
						{
							e.Cancel = true;
							return;
						}
					}
					//设备是否列出来
					if (string.IsNullOrEmpty(cbbModels.Text))
					{
						MessageBox.Show(this, MultiLanguage.GetContorlText("无可用设备！"));
						e.Cancel = true;
					}
					else if (!_settingsSavedOnClosing)
					{
						try
						{
							SaveSettings();
							// The flag is set only after SaveSettings succeeds, so a failed save
							// shows an error, keeps the form open and lets the next OK try again.
							_settingsSavedOnClosing = true;
						}
						catch (Exception)
						{
							MessageBox.Show(this, MultiLanguage.GetContorlText("打印设置失败"));
							e.Cancel = true;
						}
					}
					break;
			}
		}

		private void rbRangeCustom_CheckedChanged(object sender, EventArgs e)
		{
			tbRangeCustom.ReadOnly = !rbRangeCustom.Checked;
		}

		/// <summary>
		/// Handles a network address typed into cbbModels, for the KP, BP DPI and MP5056 series. If
		/// GetMatSpecail succeeds and ShareMemery holds a device serial, the model name goes to the
		/// main window's status label and the method returns without a rescan. Every other case
		/// falls through to InitPrint; text that is not a network address is cleared first.
		/// </summary>
		private void btnRead_Click(object sender, EventArgs e)
		{
			var strDevPath = cbbModels.Text;
			if (!string.IsNullOrEmpty(strDevPath))
			{
				if (ValidationUtil.IsNetPort(strDevPath))
				{
					// Clears the status label first, so a stale model name does not stay if
					// identification fails.
					MainForm.Instance.tsblblPrintName.Text = "";
					var org = "";
					var typeCode="";
					var typeName = "";
					bool bMustMachModel;



					using (Vellevia.UsbDev.frmOEMPrintCrt dlg = new Vellevia.UsbDev.frmOEMPrintCrt(strDevPath))
					{
						// The dialog is given the current series before the material query runs.
						dlg.CurrentSetting.CurrentPrinter = _currentPrinter;
						if (_currentPrinter == PrinterSeries.SERIES_KP_1||_currentPrinter== PrinterSeries.SERIES_KP_2)
						{
							//KP机型
							if (dlg.GetMatSpecail(CurrentPrinter, out typeCode, out typeName, out bMustMachModel, out org))
							{
								if (!string.IsNullOrEmpty(ShareMemery.PCUserAction.DeviceSn))
								{
									MainForm.Instance.DevPath = strDevPath;
									int intType = 0;
									string devName = "";
									if (UsbCtrlFunc.GetKP_Type_Name(ShareMemery.PCUserAction.DeviceSn, out devName, out intType))
									{
										MainForm.Instance.tsblblPrintName.Text = MultiLanguage.GetContorlText("当前机型：") + devName;
									}

									// Returns even when the name lookup fails, so a recognised
									// network device is not followed by a device rescan.
									return;
								}
							}

							//BP机型
						}
						else if (_currentPrinter == PrinterSeries.SERIES_BP_DPI_200 || _currentPrinter == PrinterSeries.SERIES_BP_DPI_300 || _currentPrinter == PrinterSeries.SERIES_BP_DPI_600)
						{
							if (dlg.GetMatSpecail(CurrentPrinter, out typeCode, out typeName, out bMustMachModel, out org))
							{
								if (!string.IsNullOrEmpty(ShareMemery.PCUserAction.DeviceSn))
								{
									string strMsg = "";
									int Type = 0;

									if (UsbCtrlFunc.GetBP_Type_Name(ShareMemery.PCUserAction.DeviceSn, out strMsg, out Type))
									{
										MainForm.Instance.tsblblPrintName.Text = MultiLanguage.GetContorlText("当前机型：") + strMsg;
									}

									return;
								}
							}

							//MP5056机型

						}
						else if (_currentPrinter == PrinterSeries.SERIES_MP_5056_2_INCH || _currentPrinter == PrinterSeries.SERIES_MP_5056_3_INCH)
						{
							if (dlg.GetMatSpecail(CurrentPrinter, out typeCode, out typeName, out bMustMachModel, out org))
							{
								if (!string.IsNullOrEmpty(ShareMemery.PCUserAction.DeviceSn))
								{
									MainForm.Instance.DevPath = strDevPath;
									int intType = 0;
									string devName = "";
									if (UsbCtrlFunc.GetMP_Type_Name(ShareMemery.PCUserAction.DeviceSn, out devName, out intType))
									{
										MainForm.Instance.tsblblPrintName.Text = MultiLanguage.GetContorlText("当前机型：") + devName;
									}

									return;
								}
							}
						}
					}
				}
				else
				{
					// Clears text that is not a network address, so InitPrint starts from an empty
					// box.
					cbbModels.Text = string.Empty;
				}
			}
			InitPrint();         
		}


		/// <summary>
		/// 刷新设备
		/// </summary>
		public void InitPrint()
		{
			try
			{
				// Detaches the selection handler while items are cleared and added, and reattaches
				// it in finally even if enumeration throws. Otherwise each SelectedIndex change
				// made here would rewrite _strDevPath and the cut options.
				cbbModels.SelectedIndexChanged -= cbbModels_SelectedIndexChanged;
				// Resets SystemPrintDevice, so it is set again only if a system printer is chosen
				// below.
				MainForm.Instance.SystemPrintDevice = "";
				cbbModels.Items.Clear();
				DevPathList.Clear();
				var ports = new List<string>();
				// Merges the paths from the three enumerators, then filters each one by the
				// current series. cbbModels and DevPathList are always appended together, so item
				// i of the box matches DevPathList[i].
				ports.AddRange(HidUsbCtrlFunc.GetDevPaths());
				ports.AddRange(UsbCtrlFunc.GetDevPaths()); 
				ports.AddRange(OEMUsbCtrlFunc.GetDevPaths());
				foreach (var port in ports)
				{
					if (String.IsNullOrEmpty(port))
					{
						continue;
					}
					else if (_currentPrinter == PrinterSeries.SERIES_LCP_TAPE)
					{
						if (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_LP)
					{
						if (UsbCtrlFunc.IsLP(UsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_MP)
					{
						if (UsbCtrlFunc.IsMP(UsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_MP_5056_2_INCH || _currentPrinter == PrinterSeries.SERIES_MP_5056_3_INCH)
					{
						if (UsbCtrlFunc.IsMP5056(UsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_SP)
					{
						if (UsbCtrlFunc.IsSP(UsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_TP)
					{
						if (UsbCtrlFunc.IsTP(UsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_TP2000)
					{
						if (UsbCtrlFunc.IsTP2000(UsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_TP3000_6000)
					{
						if (UsbCtrlFunc.IsTP30006000(UsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_G || _currentPrinter == PrinterSeries.SERIES_HT2p)
					{
						if (UsbCtrlFunc.IsG(UsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_JN
						|| _currentPrinter == PrinterSeries.SERIES_SPASPEED
						|| _currentPrinter == PrinterSeries.SERIES_JMPASPEED
						|| _currentPrinter == PrinterSeries.SERIES_JNASPEED
						|| _currentPrinter == PrinterSeries.SERIES_MINI
						|| _currentPrinter == PrinterSeries.SERIES_PT_10)
					{
						// These series are matched by the HID helper's type and name, while every
						// other branch uses UsbCtrlFunc.
						if (HidUsbCtrlFunc.IsT5080(HidUsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(HidUsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_BP || _currentPrinter == PrinterSeries.SERIES_MATE1)
					{
						// BP and MATE1 accept a device of any of the three resolution types.
						if ((UsbCtrlFunc.IsBPDPI200(UsbCtrlFunc.GetDevType(port))) || (UsbCtrlFunc.IsBPDPI300(UsbCtrlFunc.GetDevType(port))) || (UsbCtrlFunc.IsBPDPI600(UsbCtrlFunc.GetDevType(port))))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_PA_A4)
					{
						if (UsbCtrlFunc.IsA4(UsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
					else if (_currentPrinter == PrinterSeries.SERIES_KP_1 || _currentPrinter == PrinterSeries.SERIES_KP_2)
					{
						if (UsbCtrlFunc.IsKP(UsbCtrlFunc.GetDevType(port)))
						{
							cbbModels.Items.Add(UsbCtrlFunc.GetDevName(port));
							DevPathList.Add(port);
						}
					}
				}
				//如果设备列表大于1个，需要附加第N个序号，如果等于1或者0个则不需要附加
				if (DevPathList.Count > 1)
				{
					List<string> new_Items = new List<string>();
					for (int i = 0; i < cbbModels.Items.Count; i++)
					{
						new_Items.Add(cbbModels.Items[i].ToString());
					}
					// Grouping by an anonymous type that wraps the string compares by value, so
					// each distinct name forms one group.
					var group = from p in new_Items
								group p by new { p } into g
								select new { Count = g.Count(), BranchName = g.FirstOrDefault() };
					foreach (var it in group)
					{
						// j restarts at 1 for each name. new_Items keeps the unsuffixed names, so
						// matching still works after the box items have been renamed.
						for (int j = 1, i = 0; i < new_Items.Count; i++)
						{
							if (new_Items[i].Equals(it.BranchName))
							{
								cbbModels.Items[i] = cbbModels.Items[i] + "  " + j.ToString();
								j++;
							}
						}
					}
				}
				else if (DevPathList.Count > 0)
				{
					// A single device is selected automatically. The handler is detached, so
					// _strDevPath is set directly here.
					_strDevPath = DevPathList[0];
					cbbModels.SelectedIndex = 0;
					lblerror.Text = "";
					lblstate.Text = MultiLanguage.GetContorlText("正常");
					lblUsbCableHint.Visible = false;
				}
				else
				{
					ports.Clear();
					if (_currentPrinter == PrinterSeries.SERIES_BP || _currentPrinter == PrinterSeries.SERIES_MATE1 || _currentPrinter == PrinterSeries.SERIES_BP2 || _currentPrinter == PrinterSeries.SERIES_KP_1 || _currentPrinter == PrinterSeries.SERIES_KP_2 || _currentPrinter == PrinterSeries.SERIES_MP_5056_2_INCH
						|| _currentPrinter == PrinterSeries.SERIES_MP_5056_3_INCH)
					{
						// With no USB match, BP, MATE1 and BP2 fall back to serial ports and
						// select the last one. If there are none, every installed system printer
						// is listed, and the last one whose name contains BP106 or BP108 becomes
						// the selection and SystemPrintDevice. These fallback items have no
						// DevPathList entry.
						if (_currentPrinter == PrinterSeries.SERIES_BP || _currentPrinter == PrinterSeries.SERIES_MATE1 || _currentPrinter == PrinterSeries.SERIES_BP2)
						{
							ports.AddRange(SerialPortCtrlFunc.GetComPorts());
							if (ports.Count > 0)
							{
								foreach (var port in ports)
								{
									cbbModels.Items.Add(port);
								}
								cbbModels.SelectedIndex = ports.Count - 1;
							}
							else
							{
								if (PrinterSettings.InstalledPrinters.Count > 0)
								{
									var printerIndex = -1;
									foreach (string sPrinterName in PrinterSettings.InstalledPrinters)
									{
										printerIndex++;
										cbbModels.Items.Add(sPrinterName);
										if (sPrinterName.Contains("BP106") || sPrinterName.Contains("BP108"))
										{
											cbbModels.SelectedIndex = printerIndex;
											MainForm.Instance.SystemPrintDevice = sPrinterName;
										}
									}
								}
							}
						}
					}

					//IP端口 直接连接
					string strIP = "";
					int iPort = 0;
					// A network address is shown as typed text with no list selection, for every
					// series that takes one: the saved DevPath, or else the address the network
					// printer dialog stored, which the main window hands over as its DevPath.
					string netPath = ValidationUtil.IsNetPort(CurrentSettings.DevPath) ? CurrentSettings.DevPath : _strDevPath;
					// An address that parses as IP and port is shown as free text with no list
					// selection. Otherwise _strDevPath is cleared and the power and cable hint is
					// shown.
					if (ValidationUtil.IPPortParse(netPath, out strIP, out iPort))
					{
						cbbModels.SelectedIndex = -1;
						cbbModels.Text = netPath;
					}
					else
					{
						_strDevPath = "";
						lblerror.Text = MultiLanguage.GetContorlText("请检查打印机电源是否开启，连线是否正确连接！");
						lblstate.Text = "";
					}
				}
			}
			catch
			{
			}
			finally
			{
				cbbModels.SelectedIndexChanged += cbbModels_SelectedIndexChanged;
			}
		}

		/// <summary>
		/// When a system printer is active, opens the Windows printer preferences for the selected
		/// item and waits for that window to close. Otherwise opens the device property dialog for
		/// _strDevPath, refusing when no path is set.
		/// </summary>
		private void btnProperty_Click(object sender, EventArgs e)
		{
			
			if (!string.IsNullOrEmpty(MainForm.Instance.SystemPrintDevice))
			{
				// 直接调用系统打印机属性窗口
				try
				{
					// A null SelectedItem throws inside this try and is reported by the same
					// message box as a failed launch.
					var printerName = cbbModels.SelectedItem.ToString();
					
					var processStartInfo = new ProcessStartInfo
					{
						FileName = "rundll32.exe",
						Arguments = $"printui.dll,PrintUIEntry /e /n \"{printerName}\"",
						UseShellExecute = false,
						CreateNoWindow = true,
						RedirectStandardOutput = true,
						RedirectStandardError = true
					};

					var process = new System.Diagnostics.Process();
					process.StartInfo = processStartInfo;
					process.Start();
					// WaitForExit blocks the dialog's UI thread until the printer UI is closed.
					process.WaitForExit();
				}
				catch (Exception ex)
				{
					MessageBox.Show($"无法打开打印机属性: {ex.Message}");
				}
			}
			else
			{

				if (_strDevPath == "")
				{
					MessageBox.Show(this, MultiLanguage.GetContorlText("获取打印机属性失败！请重启打印机并刷新后重试。"), MultiLanguage.GetContorlText("错误"),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				var frmProperty = new PrintSetup.frmProperty();
				frmProperty.DevPath = _strDevPath;
				if (frmProperty.ShowDialog(this) == DialogResult.OK)
				{
				}
			}
		}

		/// <summary>
		/// Only the LCP tape series has options here. A draw item with the matching title forces
		/// Forward output and turns CutPrintableArea off before the dialog opens. The options are
		/// replaced by a clone of the dialog's result only on OK.
		/// </summary>
		private void btnOption_Click(object sender, EventArgs e)
		{
			if (_currentPrinter == PrinterSeries.SERIES_LCP_TAPE)
			{
				PrintSetup.frmLCPOption dlg = new PrintSetup.frmLCPOption();
				DrawArea drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
				foreach (var item in drawArea.items)
				{
					if (item.Title == "剪切框")
					{
						CurrentSettings.Option.Method = Vellevia.UsbDev.OutputtingMethod.Forward;
						CurrentSettings.Option.CutPrintableArea = false;
						break;
					}
				}
				dlg.OptionIn = CurrentSettings.Option;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					CurrentSettings.Option = dlg.OptionOut.Clone();
				}
			}
		}

		/// <summary>
		/// A selected item is mapped through DevPathList only while that list is non-empty, and the
		/// cut options are then reloaded for that device's series. Otherwise a selected non-empty
		/// item is taken as a system printer name, as for the fallback printers InitPrint lists.
		/// </summary>
		private void cbbModels_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbbModels.SelectedIndex != -1 && cbbModels.SelectedItem.ToString() != ""&& DevPathList != null &&DevPathList.Count > 0)
			{
				_strDevPath = DevPathList[cbbModels.SelectedIndex];
				PrinterSeries DevSeries = Vellevia.UsbDev.UsbCtrlFunc.GetPrinterSeries(_strDevPath);
                InitCutOption(DevSeries);
			}
			else
			{//系统打印机

				if (PrinterSettings.InstalledPrinters.Count > 0 &&
						  cbbModels.SelectedIndex != -1 && cbbModels.SelectedItem.ToString() != "")
				{
					MainForm.Instance.SystemPrintDevice = cbbModels.SelectedItem.ToString();
				}

			}
		}

		/// <summary>
		/// Shared by the cut radio buttons and switched on the control name: the cut depth can be
		/// edited only with rbCut0. The interval follows rbCut0 only when _bpIntervalCutShown is
		/// set.
		/// </summary>
		private void radioCutALL_CheckedChanged(object sender, EventArgs e)
		{
			switch (((RadioButton)sender).Name)
			{
				case "rbCut0":
					nudCutDeepness.Enabled = true;
					break;
				case "rbCut1":
				case "rbCut2":
					nudCutDeepness.Enabled = false;
					break;
			}
            if (_bpIntervalCutShown) nudInterval.Enabled = rbCut0.Checked;
		}

		/// <summary>
		/// With multi-stage pages, the checkbox turns the free-text range on or off and the
		/// page-range radios stay disabled. Without them, the radios are re-enabled, All is forced
		/// on and the text range is emptied.
		/// </summary>
		private void cbkPrintRange_CheckedChanged(object sender, EventArgs e)
		{

			bool bIsMultiStage = false;//查询页面中是否有多阶

			bIsMultiStage = MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Exists(m => m.IsMultiStage == true);

			if (bIsMultiStage == true)
			{
				lblsample.Text = $"({MultiLanguage.GetContorlText("范例")}:1-5)";
				// Setting rbRangeAll can raise rbRangeAll_CheckedChanged, which writes
				// cbkPrintRange.Checked back. It writes false only when All becomes checked, which
				// matches an unchecked box, so the two handlers settle.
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
				lblsample.Text = $"({MultiLanguage.GetContorlText("范例")}:1,3,5-12)";
				rbRangeAll.Checked = true;
				rbRangeCurrent.Enabled = true;
				rbRangeCustom.Enabled = true;
				tbRangeCustom.Enabled = true;
				txtPrintRange.ReadOnly = true;
				txtPrintRange.Text = "";
			}
		}

		/// <summary>
		/// Mirrors cbkPrintRange_CheckedChanged. With multi-stage pages, choosing All unchecks the
		/// range box and empties the text range, and any other choice only disables the text box.
		/// </summary>
		private void rbRangeAll_CheckedChanged(object sender, EventArgs e)
		{
			bool bIsMultiStage = false;//查询页面中是否有多阶

			bIsMultiStage = MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Exists(m => m.IsMultiStage == true);


			if (bIsMultiStage == false)
			{
				lblsample.Text = $"({MultiLanguage.GetContorlText("范例")}:1,3,5-12)";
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

		/// <summary>
		/// Shows the no-device text in lblerror when no path is set; with a device it does nothing.
		/// </summary>
		private void btnsetcutor_Click(object sender, EventArgs e)
		{
			string str = "";
			if (_strDevPath == "")
			{
				str = MultiLanguage.GetContorlText("无可用设备！");
				lblerror.Text = str;
			}
		}
		/// <summary>
		/// Opens the barcode parameter dialog only for the listed HID device types; any other type,
		/// or no path, is ignored.
		/// </summary>
		private void btnPrtBc_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(_strDevPath))
			{
				var type = HidUsbCtrlFunc.GetDevType(_strDevPath);

				if (type == HidUsbCtrlFunc.DevType_T50 || type == HidUsbCtrlFunc.DevType_T50M || type==HidUsbCtrlFunc.DevType_T50P 
					|| type == HidUsbCtrlFunc.DevType_MT800 || type == HidUsbCtrlFunc.DevType_T50Max || type == HidUsbCtrlFunc.DevType_T50PRO
					|| type == HidUsbCtrlFunc.DevType_H3 || type == HidUsbCtrlFunc.DevType_MX30 )
				{
					PrintSetup.frmPrtBcPara frmBcPara = new PrintSetup.frmPrtBcPara(_strDevPath);
					frmBcPara.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Items are compared as Chinese or English literals. Continuous paper disables the gap
		/// input, and a black-mark item switches the label text; any other item keeps the gap
		/// label.
		/// </summary>
		private void cmbPapeTyper_SelectedIndexChanged(object sender, EventArgs e)
		{
			labGap.Enabled = numGap.Enabled = !"连续".Equals(cmbPapeTyper.SelectedItem) && !"Continuous".Equals(cmbPapeTyper.SelectedItem);
			if (cmbPapeTyper.SelectedItem.Equals("间隙") || cmbPapeTyper.SelectedItem.Equals("Gap")) labGap.Text = MultiLanguage.GetContorlText("间隙:");
			else if (cmbPapeTyper.SelectedItem.ToString().Contains("黑标") || cmbPapeTyper.SelectedItem.ToString().Contains("BlackMark")) labGap.Text = MultiLanguage.GetContorlText("黑标高度:");
			else labGap.Text = MultiLanguage.GetContorlText("间隙:");
		}

		/// <summary>
		/// Opens the device-settings dialog only for TP devices that IsDeviceSet accepts. The test
		/// environment uses frmP100DeviceSet, and otherwise frmP100DeviceSet2 receives the TP
		/// material type code.
		/// </summary>
		private void btnDeviceSet_Click(object sender, EventArgs e)
		{
			if (UsbCtrlFunc.IsDeviceSet(_strDevPath))
			{
				if (UsbCtrlFunc.IsTP(UsbCtrlFunc.GetDevType(_strDevPath)))
				{
					if (ShareMemery.Environment.Equals(ShareMemery.Environment_Test))
					{
						frmP100DeviceSet dlg = new frmP100DeviceSet(_strDevPath);
						dlg.ShowDialog();
					}
					else
					{
						frmP100DeviceSet2 dlg = new frmP100DeviceSet2(_strDevPath, GetTPMaterialTypeCode());
						dlg.ShowDialog();
					}
				}
			}
		}		
	}
}
