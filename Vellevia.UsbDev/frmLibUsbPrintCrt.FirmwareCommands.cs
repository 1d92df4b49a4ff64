/*
 * Drives a USB label printer through HidUsbCtrlFunc. FirmwareUpdate reads the device's serial and
 * version block, asks a web API for firmware and streams it back to the device. DoPrint checks the
 * device and runs one print job: it hands most device families to their own print routines and
 * runs the SP family inline. Every device call goes through the SendCmd, BulkWrite and BulkRead
 * wrappers, which first require formHandleDic to map _strDevPath to this form's formHandle, so a
 * device claimed by another window refuses commands. The two-argument SendCmd writes into the
 * shared _btAnswer buffer and refreshes the status parser for the current family, which is where
 * the printed-page count and print state read by DoPrint come from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
	public partial class frmLibUsbPrintCrt : Form
	{
		/// <summary>
		/// Returns true both when firmware was written and when nothing needed doing, and errMsg
		/// carries the localized message to show. Every return, the catch included, passes through
		/// the finally block that calls ClosePrinter.
		/// </summary>
		public bool FirmwareUpdate(out string errMsg)
		{
			errMsg = "";
			try
			{
				if (!OpenPrinter())
				{
					errMsg = MultiLanguage.GetContorlText("无可用设备！");
					return false;
				}

				// The device type is stored in the shared PCUserAction record so it can go into
				// the firmware request below.
				ShareMemery.PCUserAction.DeviceType = HidUsbCtrlFunc.GetDevType(_strDevPath);

				// The serial is read from ShareMemery.PCUserAction.DeviceSn after GetMatSn(false),
				// and an empty serial there is treated the same as no device.
				GetMatSn(false);
				if (String.IsNullOrEmpty(ShareMemery.PCUserAction.DeviceSn))
				{
					errMsg = MultiLanguage.GetContorlText("无可用设备！");
					return false;
				}
				// Length of the random challenge read from the device and of the code written back
				// to it.
				const int btAnsLeng = 16;

				// Model keys in this list and the next go to the firmware check with no revision
				// gate; Contains compares them by exact, case-sensitive equality.
				string[] g20Devs = new[] { "K0001B", "SP0001D", "SP0002F", "SP0003D", "SP0006B", "SP0008A", "SP0009A" };
				string[] g150Devs = new[]
				{
					"G0015B", "G0018B", "G0028B", "G0033A", "G0034A", "G0042B", "G0043A", "G0052A", "G0053A", "G0054A",
					"G0055A", "G0056A", "G0057A", "G0058A", "G0059A", "G0060A", "G0063A", "G0064A", "G0065A", "G0066A",
					"G0081A", "G0082A", "G0083A", "G0084A", "G0085A", "G0086A", "G0087A", "G0088A", "G0089A", "G0078A",
					"G0077A", "G0079A", "G0080A", "G0029A", "G0051A", "G0067A", "G0068A", "G0024A", "D0011A", "D0013B",
					"D0014A", "D0015A", "D0018A", "D0019A"
				};
				// Models in this list go on only when the device reports a revision that sorts at
				// or above 2.0.0.
				string[] tDevs = new[]
				{
					"TP0003D", "TP0003E", "TP0004D", "TP0004E", "TP0005E", "TP0005F", "TP0005G", "TP0009B", "TP0013E",
					"TP0013F", "TP0013G", "TP0013Y", "TP0013Z", "TP0014B", "TP0022A", "TP0023A", "TP0023Z", "TP0024A",
					"TP0024Z", "TP0027A", "TP0028A", "TP0029B", "TP0032A", "TP0037A", "TP0037B", "TP0040A", "TP0042A",
					"TP0043A", "TP0045A", "TP0046A", "TP0047A", "TP0051A", "TP0052A", "TP0053A", "TP0055A", "TP0056A",
					"TP0057A", "P0001B", "P0002B", "P0004B", "P0005B", "P0006A", "P0007A", "P0008B", "P0009B", "P0010A",
					"P0011A", "P0012A", "P0013A", "P0001C", "P0002C", "P0004C", "P0005C", "P0008C", "P0009C", "P0011B"
				};
				// The model key is the serial with its last 10 characters dropped, so a serial
				// shorter than 10 characters throws here and the method returns false.
				string typeS = ShareMemery.PCUserAction.DeviceSn.Substring(0, ShareMemery.PCUserAction.DeviceSn.Length - 10);
				if (tDevs.Contains(typeS) || g20Devs.Contains(typeS) || g150Devs.Contains(typeS))
				{
					byte[] answer = new byte[16];
					var monitorInfos = new List<string>();
					bool needFirmWareUpdate = false;
					if (g20Devs.Contains(typeS) || g150Devs.Contains(typeS))
					{
						needFirmWareUpdate = true;
					}
					else if (tDevs.Contains(typeS))
					{
						monitorInfos.Add("1.读取机器版本:" + DateTime.Now.ToString("HH:mm:ss"));
						// CMD_READ_REV writes its reply into the 16-byte answer buffer, which is
						// decoded as text with the system default code page and trimmed.
						if (SendCmd(CMD_READ_REV, 0, answer))
						{
							string matSn = Encoding.Default.GetString(answer).Trim();
							// String.Compare orders the text as strings, not as numbers, so
							// "2.1.0" passes and "1.9.9" does not; on a failed read or a lower
							// revision the flag stays false and the method ends with the
							// up-to-date message.
							if (String.Compare(matSn, "2.0.0") >= 0)
							{
								needFirmWareUpdate = true;
								// A status inquiry and a 10 ms pause come before the
								// firmware-version read.
								SendCmd(CMD_INQUIRY_STA, 0);
								Thread.Sleep(10);
							}
						}
					}

					if (needFirmWareUpdate)
					{
						monitorInfos.Add("2.读取固件版本:" + DateTime.Now.ToString("HH:mm:ss"));
						for (int i = 0; i < answer.Length; i++)
						{
							answer[i] = 0;
						}
						// Command 0xc5 returns the version block decoded below; if it fails,
						// control drops to the up-to-date return.
						if (SendCmd(0xc5, 0, answer))
						{
							// A zero at byte 6, the PCB version, ends the method as success with
							// no request sent and errMsg left empty.
							if (answer[6] == 0)
							{
								return true;
							}
							// Request body for the firmware service; Random is filled after the
							// next device read.
							var fvp = new FirmwareVersionParam
							{
								TerminalType = 3,
								UserId = ShareMemery.ID,
								DeviceSn = ShareMemery.PCUserAction.DeviceSn,
								DeviceType = ShareMemery.PCUserAction.DeviceType,
								Lang = 0,
								NeedFirmwareData = true,
								TerminalPackageName = ShareMemery.PackageName,
								TerminalVerNo = ShareMemery.Version
							};
							// The location fields are copied only when a location lookup result
							// exists.
							if (ShareMemery.Location.result != null)
							{
								fvp.Area = ShareMemery.PCUserAction.Area;
								fvp.City = ShareMemery.PCUserAction.City;
								fvp.Province = ShareMemery.PCUserAction.Province;
							}

							// Bytes 0 and 1 form a little-endian 16-bit number, so 0x34 then 0x12
							// gives 0x1234, sent as "4660"; bytes 7 and 8 are read the same way,
							// while bytes 4 and 6 are single-byte values.
							fvp.RibbonVerNo = ((answer[0] & 0xff) + ((answer[1] & 0xff) << 8)).ToString();
							fvp.RibbonPasswordTableVerNo = (answer[4] & 0xff).ToString();
							fvp.PcbVerNo = (answer[6] & 0xff).ToString();
							fvp.LocalDataVerNo = ((answer[7] & 0xff) + ((answer[8] & 0xff) << 8)).ToString();
							monitorInfos.Add("3.读取随机数:" + DateTime.Now.ToString("HH:mm:ss"));
							var bufPrint = new byte[btAnsLeng];
							// The 16-byte reply to command 0xD5 is copied into fvp.Random and sent
							// with the request; if the read fails, the method ends with the
							// up-to-date message.
							if (SendCmd(0xD5, 0, bufPrint))
							{
								for (int i = 0; i < bufPrint.Length; i++)
								{
									// This assumes fvp.Random already holds at least 16 entries; a
									// shorter array throws and the method returns false.
									fvp.Random[i] = bufPrint[i];
								}
								monitorInfos.Add("4.联网获取固件:" + DateTime.Now.ToString("HH:mm:ss"));
								// Network failures from here on return false, as do device
								// failures below.
								if (!CheckNet())
								{
									errMsg = MultiLanguage.GetContorlText("更新失败");
									return false;
								}
								// The parameters are posted as JSON; an empty reply, a null Result
								// or a ResultCode of -1 all fail with the same message.
								string resultJson = WebApiUtils.HttpPost("https://api.labelprinter.example:8788/api/upload/GetFirmwareFile", JsonConvert.SerializeObject(fvp));
								if (String.IsNullOrEmpty(resultJson))
								{
									errMsg = MultiLanguage.GetContorlText("更新失败");
									return false;
								}
								var result = JsonConvert.DeserializeObject<Result>(resultJson);
								if (result == null || result.ResultCode == -1)
								{
									errMsg = MultiLanguage.GetContorlText("更新失败");
									return false;
								}
								// ResultValue is serialized and parsed again so its loosely typed
								// value becomes a FirmwareVersion.
								var fv = JsonConvert.DeserializeObject<FirmwareVersion>(JsonConvert.SerializeObject(result.ResultValue));
								// Only NeedUpdate or ForceNeedUpdate lets the update continue;
								// otherwise the method returns true without touching the device
								// again.
								if (!fv.NeedUpdate && !fv.ForceNeedUpdate)
								{
									errMsg = MultiLanguage.GetContorlText("当前已是最新版本");
									return true;
								}
								monitorInfos.Add("5.下发认证数据:" + DateTime.Now.ToString("HH:mm:ss"));
								// The service's RandomCode overwrites the challenge buffer element
								// by element, so only its first 16 entries are used, and fewer
								// than 16 throws into the catch.
								for (int i = 0; i < bufPrint.Length; i++)
								{
									bufPrint[i] = (byte)fv.RandomCode[i];
								}
								bool deviceOk = false;
								// Authentication runs three steps in order: 0xD6 announces the
								// 16-byte length, the bulk write sends the code, and a 4-byte bulk
								// read collects the reply. deviceOk becomes true only once all
								// three succeed.
								if (SendCmd(0xD6, (ushort)bufPrint.Length))
								{
									var byts4 = new byte[4];

									if (BulkWrite(bufPrint, bufPrint.Length))
									{
										if (BulkRead(byts4, 4))
										{
											deviceOk = true;
											monitorInfos.Add("6.下发固件程序:" + DateTime.Now.ToString("HH:mm:ss"));
											// With no firmware bytes, only a forced update acts:
											// command 0xd3 carries ForceNeedUpdateVal cast to 16
											// bits, followed by a one-second pause. deviceOk stays
											// true whether or not 0xd3 succeeds.
											if (fv.FirmwareData == null || fv.FirmwareData.Length == 0)
											{
												monitorInfos.Add("8.强制升级:" + DateTime.Now.ToString("HH:mm:ss"));
												//强制更新
												if (fv.ForceNeedUpdate)
												{
													ushort wValue = (ushort)fv.ForceNeedUpdateVal;
													if (SendCmd(0xd3, wValue, answer))
													{
														Thread.Sleep(1000);
													}
												}
											}
											else
											{
												// Each firmware element is cast to a byte into
												// fileData.
												var fileData = new byte[fv.FirmwareData.Length];
												for (int i = 0; i < fileData.Length; i++)
												{
													fileData[i] = (byte)fv.FirmwareData[i];
												}
												// Only NeedUpdate sends the image; when only
												// ForceNeedUpdate is set and data is present,
												// nothing is written and the method still reports
												// completion.
												if (fileData != null && fv.NeedUpdate)
												{
													var answer8 = new byte[8];
													int packageSize = fileData.Length;
													int packageMaxSize = 4096;
													// Blocks hold 4096 bytes. A 10000-byte image gives
													// cnt = 10000 / 4096 + 1 = 3, with blocks of 4096,
													// 4096 and 10000 - 8192 = 1808 bytes.
													for (int i = 0, cnt = (packageSize / packageMaxSize + 1); i < cnt; i++)
													{
														int retryTimes = 100;
														if (SendCmd(0x11, 0, answer8))
														{
															// Before each block, status command 0x11 is polled
															// every 20 ms while bit 0 of byte 0 or bit 2 of byte
															// 1 is set, for at most 100 retries, roughly two
															// seconds.
															while ((answer8[0] & 0x01) == 1 || (answer8[1] & 0x04) == 0x04)
															{
																if (!SendCmd(0x11, 0, answer8))
																{
																	break;
																}
																Thread.Sleep(20);
																retryTimes--;
																if (retryTimes <= 0)
																{
																	break;
																}
															}
														}
														// Running out of retries abandons the transfer and
														// marks the update failed.
														if (retryTimes <= 0)
														{
															deviceOk = false;
															break;
														}

														// Each block is announced with 0xd0, which carries
														// its size, index and FirmwareType. It is then
														// written by bulk transfer and acknowledged by a
														// 4-byte read, and a failure at any of these steps
														// stops the loop with deviceOk false.
														ushort packageblockSize = (ushort)Math.Min(packageMaxSize, packageSize - packageMaxSize * i);
														var packageblockData = new byte[packageblockSize];
														Array.Copy(fileData, packageMaxSize * i, packageblockData, 0, packageblockSize);
														if (!SendCmd(0xd0, packageblockSize, (ushort)i, (byte)fv.FirmwareType, byts4))
														{
															deviceOk = false;
															break;
														}
														if (!BulkWrite(packageblockData, packageblockSize))
														{
															deviceOk = false;
															break;
														}
														if (!BulkRead(byts4, 4))
														{
															deviceOk = false;
															break;
														}
													}
													monitorInfos.Add("7.缓冲区数据发送完成:" + DateTime.Now.ToString("HH:mm:ss"));
													// After the last block the same busy wait runs once
													// more, but running out of retries here does not
													// fail the update.
													if (SendCmd(0x11, 0, answer8))
													{
														int retryTimes = 100;
														while ((answer8[0] & 0x01) == 1 || (answer8[1] & 0x04) == 0x04)
														{
															if (!SendCmd(0x11, 0, answer8))
															{
																break;
															}
															Thread.Sleep(20);
															retryTimes--;
															if (retryTimes <= 0)
															{
																break;
															}
														}
													}

													// Command 0xd2 follows the transfer, then a
													// one-second pause; its result is not checked.
													SendCmd(0xd2, 0, answer);
													Thread.Sleep(1000);
												}
											}
										}
									}
								}
								// Device-side failures end here as a failed update.
								if (!deviceOk)
								{
									errMsg = MultiLanguage.GetContorlText("更新失败");
									return false;
								}
								monitorInfos.Add("9.更新完成:" + DateTime.Now.ToString("HH:mm:ss"));
								errMsg = MultiLanguage.GetContorlText("更新完成");
								return true;
							}
						}
					}
					errMsg = MultiLanguage.GetContorlText("当前已是最新版本");
					return true;
				}
			}
			catch
			{
				// Any exception in the sequence, a failed deserialization or a null
				// FirmwareVersion among them, ends as a failed update.
				errMsg = MultiLanguage.GetContorlText("更新失败");
				return false;
			}
			finally
			{
				ClosePrinter();
			}
			// Devices outside the listed models skip the update and report success.
			return true;
		}

		/// <summary>
		/// Sends a vendor request into the shared _btAnswer and refreshes the status parser chosen
		/// by _devtype, logging both the request and the hex reply to cmdQueue. Returns false when
		/// another form owns the device, when the family matches no branch, or when the transfer
		/// fails.
		/// </summary>
		public bool SendCmd(short wIndex, ushort wValue)
		{
			// The request is logged before the ownership check, so refused commands still appear
			// in the log.
			cmdQueue.Enqueue(string.Format("w={0}", wIndex));
			// Only the form recorded for this device path in formHandleDic may send; any other
			// form gets the busy message and false.
			if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle)
			{
				SetMsg(MultiLanguage.GetContorlText("设备忙，稍后再试"), string.Empty);
				return false;
			}

			// Cleared first so a short reply leaves zeros rather than bytes from the previous
			// command.
			Array.Clear(_btAnswer, 0, _btAnswer.Length);
			if (HidUsbCtrlFunc.IsT5080(_devtype))
			{
				// The timeout is 200 here and 500 in the SP branch; T5080 refreshes its status
				// only for the five print-control commands.
				if (HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue, _btAnswer, 200) > 0)
				{
					if (wIndex == this.CMD_BUF_FULL || wIndex == this.CMD_INQUIRY_STA || wIndex == CMD_CHECK_DEVICE || wIndex == CMD_STATR_PRINT || wIndex == CMD_STOP_PRINT)
					{
						_T5080ptFlag.Refresh(_btAnswer);
						if (_T5080ptFlag.printingStation)
						{
							_nPagePrinted = _T5080ptFlag.pPageCnt;
							try
							{
								// The page count goes to the UI only when it lies between 1 and
								// the job's page total. BeginInvoke queues the update on the
								// form's thread, and DoEvents lets pending messages run.
								if (_nPagePrinted > 0 && _nPagePrinted <= _printPageCnt)
								{
									this.BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
									Application.DoEvents();
								}
							}
							catch
							{ }
						}
					}
					cmdQueue.Enqueue("r=" + BitConverter.ToString(_btAnswer));
					return true;
				}
			}
			else if (HidUsbCtrlFunc.IsSP(_devtype))
			{
				// The SP branch fails only on a negative return, so a zero return still counts as
				// success and refreshes the status.
				if (HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue, _btAnswer, 500) < 0)
				{
					return false;
				}
				_SPptFlag.Refresh(_btAnswer);
				if (_SPptFlag.fStaReg.PrtSta)
				{
					_nPagePrinted = _SPptFlag.pPageCnt;
					try
					{
						if (_nPagePrinted > 0 && _nPagePrinted <= _printPageCnt)
						{
							this.BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
							Application.DoEvents();
						}
					}
					catch
					{ }
				}
				cmdQueue.Enqueue("r=" + BitConverter.ToString(_btAnswer));
				return true;
			}
			else if (HidUsbCtrlFunc.IsTP(_devtype))
			{
				if (HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue, _btAnswer, 200) > 0)
				{
					_P76ptFlag.Refresh(_btAnswer);
					// TP, MP5056 and G update the page count only on CMD_INQUIRY_STA while
					// printing, without the range check used for T5080 and SP.
					if (_P76ptFlag.FSTA_REG.PrtSta && wIndex == CMD_INQUIRY_STA)
					{
						_nPagePrinted = _P76ptFlag.pPageCnt;
						try
						{
							this.BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
						}
						catch
						{ }
						Application.DoEvents();
					}
					cmdQueue.Enqueue("r=" + BitConverter.ToString(_btAnswer));
					return true;
				}
			}
			else if (HidUsbCtrlFunc.IsMP5056(_devtype))
			{
				if (HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue, _btAnswer, 200) > 0)
				{
					_MP50ptFlag.Refresh(_btAnswer);
					if (_MP50ptFlag.PrtSta && wIndex == CMD_INQUIRY_STA)
					{
						_nPagePrinted = _MP50ptFlag.pPageCnt;
						try
						{
							this.BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
						}
						catch
						{ }
						Application.DoEvents();
					}
					cmdQueue.Enqueue("r=" + BitConverter.ToString(_btAnswer));
					return true;
				}
			}
			else if (HidUsbCtrlFunc.IsG(_devtype))
			{
				if (HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue, _btAnswer, 200) > 0)
				{
					_GptFlag.Refresh(_btAnswer);
					if (_GptFlag.PrtSta && wIndex == CMD_INQUIRY_STA)
					{
						_nPagePrinted = _GptFlag.pPageCnt;
						try
						{
							this.BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
						}
						catch
						{ }
						Application.DoEvents();
					}
					cmdQueue.Enqueue("r=" + BitConverter.ToString(_btAnswer));
					return true;
				}
			}
			// The SP branch always returns from inside; the other families reach here when the
			// transfer returns zero or less.
			return false;
		}

		/// <summary>
		/// Two-value form that answers only for T5080, MP5056 and G, so SP and TP always get false.
		/// Unlike the two-argument form, it writes nothing to cmdQueue.
		/// </summary>
		public bool SendCmd(short wIndex, ushort wValue1, ushort wValue2)
		{
			if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle)
			{
				SetMsg(MultiLanguage.GetContorlText("设备忙，稍后再试"), string.Empty);
				return false;
			}

			Array.Clear(_btAnswer, 0, _btAnswer.Length);
			if (HidUsbCtrlFunc.IsT5080(_devtype) || HidUsbCtrlFunc.IsMP5056(_devtype) || HidUsbCtrlFunc.IsG(_devtype))
			{
				if (HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue1, wValue2, _btAnswer, 200) > 0)
				{
					if (wIndex == CMD_BUF_FULL || wIndex == CMD_INQUIRY_STA || wIndex == CMD_CHECK_DEVICE || wIndex == CMD_STATR_PRINT || wIndex == CMD_STOP_PRINT)
					{
						if (HidUsbCtrlFunc.IsT5080(_devtype))
						{
							_T5080ptFlag.Refresh(_btAnswer);
							if (_T5080ptFlag.printingStation)
							{
								_nPagePrinted = _T5080ptFlag.pPageCnt;
								try
								{
									if (_nPagePrinted > 0 && _nPagePrinted <= _printPageCnt)
									{
										this.BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
										Application.DoEvents();
									}
								}
								catch
								{ }
							}
						}
						else if (HidUsbCtrlFunc.IsMP5056(_devtype))
						{
							_MP50ptFlag.Refresh(_btAnswer);
							if (_MP50ptFlag.PrtSta)
							{
								_nPagePrinted = _MP50ptFlag.pPageCnt;
								try
								{
									if (_nPagePrinted > 0 && _nPagePrinted <= _printPageCnt)
									{
										this.BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
										Application.DoEvents();
									}
								}
								catch
								{ }
							}
						}
						else if (HidUsbCtrlFunc.IsG(_devtype))
						{
							_GptFlag.Refresh(_btAnswer);
							if (_GptFlag.PrtSta)
							{
								_nPagePrinted = _GptFlag.pPageCnt;
								try
								{
									if (_nPagePrinted > 0 && _nPagePrinted <= _printPageCnt)
									{
										this.BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
										Application.DoEvents();
									}
								}
								catch
								{ }
							}
						}
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Raw request into a buffer the caller owns: no family branching, no status parsing, no
		/// logging and no busy message, and the buffer is cleared first.
		/// </summary>
		public bool SendCmd(short wIndex, ushort wValue, byte[] answer)
		{
			if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle) return false;
			Array.Clear(answer, 0, answer.Length);
			int n = 0;
			n = HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue, answer, 200);
			return n > 0;
		}

		/// <summary>
		/// Block-announcement form used by the firmware transfer; it passes the block's size, index
		/// and file type.
		/// </summary>
		public bool SendCmd(short wIndex, ushort packageSize, ushort packageIndex, byte fileType, byte[] answer)
		{
			if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle) return false;
			Array.Clear(answer, 0, answer.Length);
			int n = 0;
			n = HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, packageSize, packageIndex, fileType, answer, 200);
			return n > 0;
		}

		/// <summary>
		/// Both bulk transfers use the same ownership check and count as success only for a
		/// positive result, with a timeout of 500 unless one is given.
		/// </summary>
		public bool BulkWrite(byte[] data, int length, int timeOut = 500)
		{
			if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle) return false;
			return HidUsbCtrlFunc.BulkWrite(hdev, data, length, timeOut) > 0;
		}

		public bool BulkRead(byte[] btRead, int length, int timeOut = 500)
		{
			if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle) return false;
			return HidUsbCtrlFunc.BulkRead(hdev, btRead, length, timeOut) > 0;
		}

		/// <summary>
		/// Runs one print job for setting on the current device. The SP family is handled here; G,
		/// T5080 and TP hand off to their own routines, and any other family returns false. Page
		/// totals and images come from _allImages.
		/// </summary>
		private bool DoPrint(PrintSettingsVO setting, List<Image> printImgs)
		{
			try
			{
				// The print record and the command log are created once and kept across later
				// calls; a failure here is reported and printing still goes on.
				if (null == PrintRecord)
				{
					PrintRecord = new PrintRecord();
					PrintRecord.PrintSetting = JsonConvert.SerializeObject(CurrentSetting);
					PrintRecord.ProjectVO = JsonConvert.SerializeObject(currentGeneral);
				}
				if (null == cmdQueue)
				{
					cmdQueue = new FixedSizeQueue<string>(1000);
				}
			}
			catch (Exception ex)
			{
				CommonUtil.Report(ex);
			}
			try
			{
				this.BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
			}
			catch
			{ }
			// The cancel flag is reset before the device opens, so a cancel left from an earlier
			// job does not stop this one.
			_bCancelled = false;
			try
			{
				if (!OpenPrinter())
				{
					SetMsg(string.Empty, MultiLanguage.GetContorlText("无可用设备！"));
					return false;
				}

				this.DPI_X = this.DPI_Y = CurrentSetting.Dpi;
				ShareMemery.PCUserAction.DeviceType = HidUsbCtrlFunc.GetDevType(_strDevPath);
				// 检查当前图片打印机类型
				if (!HidUsbCtrlFunc.IsEquality(_devtype, setting.DevType))
				{
					SetMsg(string.Empty, MultiLanguage.GetContorlText("当前的打印机类型不匹配，无法打印！"));
					return false;
				}
				// _devtype takes the setting's family only after IsEquality has accepted the
				// device's family against it.
				_devtype = setting.DevType;
				// With no prepared images, PrintCount sets the page total; the printed and
				// transferred counts are reset before any device work.
				_printPageCnt = ((_allImages.Count == 0) ? PrintCount : _allImages.Count);
				_transferPageCnt = _printPageCnt;
				_nPagePrinted = 0;
				try
				{
					this.BeginInvoke(updatePrtContIn, new object[] { _printPageCnt.ToString() });
					_nTransfered = 0;
					this.BeginInvoke(updatePrtCnt, new object[] { "0" });
				}
				catch
				{ }
				ShareMemery.PCUserAction.TemplateWidth = (int)setting.PaperModel.Width;
				ShareMemery.PCUserAction.TemplateHeight = (int)setting.PaperModel.Height;
				ShareMemery.PCUserAction.UserId = ShareMemery.ID;
				ShareMemery.PCUserAction.PrintLength = 0;
				ShareMemery.PCUserAction.PrintLabelCount = 0;
				// The paper type picks the material recorded in PCUserAction, and unlisted types
				// fall back to the same material as the small label papers.
				switch (setting.PaperModel.PaperType)
				{
					case PaperType.bqn30x30:
					case PaperType.bqn30x40:
					case PaperType.bqn40x30:
					case PaperType.sp15v:
					case PaperType.sp15vdj:
					case PaperType.sp15vwm:
					case PaperType.tp30x30:
					case PaperType.tp30x40:
						ShareMemery.PCUserAction.MaterialType = MaterialType.资料纸;
						break;
					case PaperType.gmszdjbq:
						ShareMemery.PCUserAction.MaterialType = MaterialType.缆线套管;
						break;
					case PaperType.my:
						ShareMemery.PCUserAction.MaterialType = MaterialType.耐高温热缩标签纸;
						break;
					case PaperType.tpxk:
						ShareMemery.PCUserAction.MaterialType = MaterialType.铜牌;
						break;
					case PaperType.udzjybq:
						ShareMemery.PCUserAction.MaterialType = MaterialType.铜牌;
						break;
					case PaperType.sp115w:
						ShareMemery.PCUserAction.MaterialType = MaterialType.空心纸带;
						break;
					default:
						ShareMemery.PCUserAction.MaterialType = MaterialType.资料纸;
						break;
				}

				// The order of checks decides the route: G first, then T5080, then SP, then TP.
				if (HidUsbCtrlFunc.IsG(_devtype))
				{
					return GDoPrint();
				}
				if (HidUsbCtrlFunc.IsT5080(_devtype))
				{
					return TDoPrint();
				}
				if (HidUsbCtrlFunc.IsSP(_devtype))
				{
					// SP uses its own command codes and a 0x4000-byte buffer, set on the shared
					// fields so that later SendCmd calls and status checks use them.
					_bufLength = 0x4000;
					CMD_BUF_FULL = 0x10;
					CMD_INQUIRY_STA = 0x12;
					CMD_STATR_PRINT = 0x13;
					CMD_STOP_PRINT = 0x14;
					CMD_CHECK_DEVICE = 0x18;
					CMD_RD_LAB_DPI = 0x24;
					SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), string.Empty);
					// The device check is sent first, then WaitComOk waits for it to finish, and a
					// true result from DevCheckErrMsg ends the job before printing starts.
					if (!SendCmd(CMD_CHECK_DEVICE, 0))
					{
						SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
						return false;
					}
					if (!WaitComOk())
					{
						SetMsg(string.Empty, MultiLanguage.GetContorlText("设备检测命令超时"));
						return false;
					}

					if (DevCheckErrMsg(false))
						return false;
					// When _SPptFlag.mStaReg.QjgNeedClr is set, needClrFlag is set so the finally
					// block leaves the printer open, and the job ends as failure.
					if (_SPptFlag.mStaReg.QjgNeedClr)
					{
						SetMsg(MultiLanguage.GetContorlText("清洁辊需要清洁"), string.Empty);
						try
						{
							this.BeginInvoke(needClr);
						}
						catch { }
						needClrFlag = true;
						return false;
					}

					CurrentSetting.MaxDotValue = 672;
					//设置dpi
					float dpiY = CurrentSetting.Dpi;
					// Vertical DPI comes from the reply value SendData. A value of 560 gives 672 /
					// 56 = 12.0 and is kept; 700 gives 9.6, outside 11 to 13, and becomes 11.8. A
					// failed read keeps CurrentSetting.Dpi.
					if (CurrentSetting.PaperModel.PaperType == PaperType.tpxk)
					{
						if (SendCmd(CMD_RD_LAB_DPI, 0))
						{
							dpiY = 672f / (_SPptFlag.SendData / 10f);
							if (dpiY > 13f || dpiY < 11f)
							{
								dpiY = 11.8f;
							}
						}
					}
					else
					{
						if (SendCmd(0x25, 0))
						{
							dpiY = 672f / (_SPptFlag.SendData / 10f);
							if (dpiY > 13f || dpiY < 11f)
							{
								dpiY = 11.8f;
							}
						}
					}
					// Horizontal DPI is fixed at 11.8 for SP.
					DPI_X = 11.8f;
					DPI_Y = dpiY;
					//set mat
					if (!SendCmd(CMDUSB_SET_MAT, GetSPMaterialTypeCode(setting.PaperModel.PaperType)))
					{
						SetMsg(string.Empty, MultiLanguage.GetContorlText("设置材料失败！"));
						return false;
					}
					SetMsg(MultiLanguage.GetContorlText("启动打印..."), string.Empty);
					if (!StartSP())
					{
						SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印失败"));
						return false;
					}
					try
					{
						this.BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
					}
					catch
					{ }
					_transferPageCnt = _printPageCnt;
					// Images are sent one at a time; a failed send or a cancel stops the printer
					// and fails the job, and each page sent adds its length and one label to
					// PCUserAction.
					for (int i = 0; i < _allImages.Count; i++)
					{
						if (!SPPrintImage(_allImages[i], _allPageTapLengths[i]) || _bCancelled)
						{
							StopPrint();
							try
							{
								this.BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
							}
							catch
							{ }
							return false;
						}
						ShareMemery.PCUserAction.PrintLength += (int)this._currentprintPageLength;
						ShareMemery.PCUserAction.PrintLabelCount += 1;
					}

					// check status
					while (true)
					{
						// Status is polled every 100 ms until the print-state bit clears or a
						// cancel stops the printer, and a failed poll fails the job.
						System.Threading.Thread.Sleep(100);
						if (!SendCmd(CMD_INQUIRY_STA, 0))
						{
							SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
							return false;
						}
						SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);

						if (!_SPptFlag.fStaReg.PrtSta)
							break;

						if (_bCancelled)
						{
							StopPrint();
							break;
						}
					}
					try
					{
						this.BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
					}
					catch
					{ }
					// Success requires the page count taken from the device status to equal the
					// job total, so a cancelled or short run returns false.
					if (this._nPagePrinted == _printPageCnt)
					{
						SetMsg(MultiLanguage.GetContorlText("打印已完成"), string.Empty);
						return true;
					}
					return false;
				}
				if (HidUsbCtrlFunc.IsTP(_devtype))
				{
					// TP printing waits, checking every 100 ms, until IsFirmwareUpdate is false.
					while (IsFirmwareUpdate)
					{
						Thread.Sleep(100);
					}
					return TPDoPrint();
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				if (!needClrFlag)
				{
					ClosePrinter();
				}
			}
			// Families matched by none of the branches, and exceptions, end here as failure.
			return false;
		}
	}
}
