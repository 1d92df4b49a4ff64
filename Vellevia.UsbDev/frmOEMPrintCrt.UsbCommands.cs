/*
 * Sends printer commands and raw data over either a USB device handle or a TCP socket, choosing
 * the path from `_strDevPath` and the byte layout from `_devtype` (KP or MP5056 on the network).
 * The `SendCmd` overloads clear the answer buffer, then either issue a USB vendor request with a
 * 200 ms timeout or build a framed packet, send it and copy the reply past its header. For status
 * commands, the first overload also refreshes the shared MP50, T5080 or KP status objects and
 * posts the printed page count to the form. `BulkWrite` and `BulkRead` follow the same USB or
 * network split for raw data, and every method returns false when no branch matches.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
    public partial class frmOEMPrintCrt : System.Windows.Forms.Form
    {
		#region device control  vendor req, bulk write read

		public bool SendCmd(short wIndex, ushort wValue1, ushort wValue2)
		{
			// Clearing first means a failed or short reply leaves zeros, not bytes from the
			// previous command.
			Array.Clear(_btAnswer, 0, _btAnswer.Length);
			if (OEMUsbCtrlFunc.IsEnabled && ValidationUtil.IsUsbPort(_strDevPath))
			{
				// If `IsMyDevice` fails, a busy message is shown and nothing is sent.
				if (!IsMyDevice())
				{
					SetMsg(MultiLanguage.GetContorlText("设备忙，稍后再试"), string.Empty);
					return false;
				}
				// Only a positive `VendorReq` result counts as success; otherwise control reaches
				// the final return false.
				if (OEMUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue1, wValue2, _btAnswer, 200) > 0)
				{
					//处理打印状态
					if (wIndex == CMD_BUF_FULL || wIndex == CMD_INQUIRY_STA || wIndex == CMD_CHECK_DEVICE || wIndex == CMD_STATR_PRINT ||
						wIndex == CMD_STOP_PRINT)
					{
						// Status parsing is chosen by device type; other USB device types only get
						// the raw answer in `_btAnswer`.
						if (UsbCtrlFunc.IsMP5056(_devtype))
						{
							_MP50ptFlag.Refresh(_btAnswer);
							if (_MP50ptFlag.PrtSta)
							{
								_nPagePrinted = _MP50ptFlag.pPageCnt;
								// The count is posted only when it lies between 1 and
								// `_printPageCnt`, so a zero or out-of-range value never
								// overwrites the form's counter.
								if (_nPagePrinted > 0 && _nPagePrinted <= _printPageCnt)
								{
									try
									{
										// Any exception from posting to the form is swallowed, so
										// the command still returns true.
										SafeBeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
									}
									catch
									{
									}
								}
							}
						}
						else if (UsbCtrlFunc.IsT5080(_devtype))
						{
							_T5080ptFlag.Refresh(_btAnswer);
							if (_T5080ptFlag.printingStation)
							{
								_nPagePrinted = _T5080ptFlag.pPageCnt;
								if (_nPagePrinted > 0 && _nPagePrinted <= _printPageCnt)
								{
									try
									{
										SafeBeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
									}
									catch
									{
									}
								}
							}
						}
					}
					return true;
				}
			}
			else if (ValidationUtil.IsNetPort(_strDevPath))
			{
				if (UsbCtrlFunc.IsKP(_devtype))
				{
					// The KP frame is 10 bytes: fixed bytes 0-1, wValue1 big-endian in 2-3, the
					// command in 4, fixed bytes 5-7, and wValue2 big-endian in 8-9. For example,
					// wValue1 = 0x0102 gives 0x01 then 0x02.
					byte[] btCmd = new byte[10];
					btCmd[0] = 0xC0;
					btCmd[1] = 0x40;
					btCmd[2] = (byte)(wValue1 >> 8);
					btCmd[3] = (byte)(wValue1 & 0xFF);
					btCmd[4] = (byte)wIndex;
					btCmd[5] = 0x00;
					btCmd[6] = 8;
					btCmd[7] = 0x00;
					btCmd[8] = (byte)(wValue2 >> 8);
					btCmd[9] = (byte)(wValue2 & 0xFF);
					byte[] btTemp = new byte[64];
					tcpSocket.Send(btCmd);
					tcpSocket.Receive(btTemp);
					// The reply's first byte is skipped, so at most 63 bytes reach `_btAnswer`.
					Array.Copy(btTemp, 1, _btAnswer, 0, Math.Min(btTemp.Length - 1, _btAnswer.Length));
					// Status replies refresh the KP status that the KP print loop reads.
					if (wIndex == CMD_BUF_FULL || wIndex == CMD_INQUIRY_STA || wIndex == CMD_CHECK_DEVICE || wIndex == CMD_STATR_PRINT ||
						wIndex == CMD_STOP_PRINT)
					{
						_KPFlag.Refresh(_btAnswer);
					}
					return true;
				}
				else if (UsbCtrlFunc.IsMP5056(_devtype))
				{
					// The MP5056 frame starts with 0x7e 0x5a, puts the command in byte 7 and a
					// checksum in bytes 8-9, and stores values little-endian in 12-15, the reverse
					// of the KP order.
					byte[] btData = new byte[16];
					btData[0] = 0x7e;
					btData[1] = 0x5a;

					//protocol length
					btData[2] = 0x0c;
					btData[3] = 0;
					btData[4] = 16;
					btData[5] = 1;

					btData[6] = 0xAA;
					btData[7] = (byte)wIndex;
					btData[8] = 0x00;//check sum
					btData[9] = 0x00;
					btData[10] = 0;
					btData[11] = 1;
					btData[12] = (byte)wValue1;
					btData[13] = (byte)(wValue1 >> 8);
					btData[14] = (byte)wValue2;
					btData[15] = (byte)(wValue2 >> 8);
					// The checksum is the sum of bytes 10-15, stored low byte first. With wValue1
					// = 0x0102 and wValue2 = 0 it is 0+1+2+1+0+0 = 4, giving btData[8] = 4 and
					// btData[9] = 0.
					int nSum = 0;
					for (int i = 10; i < 16; i++)
					{
						nSum += btData[i] & 0xFF;
					}
					btData[8] = (byte)nSum;
					btData[9] = (byte)(nSum >> 8);
					byte[] ss = new byte[128];
					// Leftover bytes are drained so the following Receive reads this command's
					// reply, not stale data.
					while (tcpSocket.Available > 0)
					{
						tcpSocket.Receive(ss);
					}
					Array.Clear(ss, 0, ss.Length);
					tcpSocket.Send(btData);
					tcpSocket.Receive(ss);
					// Status replies carry their payload from offset 14.
					Array.Copy(ss, 14, _btAnswer, 0, Math.Min(ss.Length - 14, _btAnswer.Length));
					if (wIndex == CMD_BUF_FULL || wIndex == CMD_INQUIRY_STA || wIndex == CMD_CHECK_DEVICE || 
						wIndex == CMD_STATR_PRINT || wIndex == CMD_STOP_PRINT)
					{
						Array.Copy(ss, 14, _btAnswer, 0, Math.Min(ss.Length - 14, _btAnswer.Length));
						_MP50ptFlag.Refresh(_btAnswer);
						if (_MP50ptFlag.PrtSta)
						{
							_nPagePrinted = _MP50ptFlag.pPageCnt;
							if (_nPagePrinted > 0 && _nPagePrinted <= _printPageCnt)
							{
								try
								{
									SafeBeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
								}
								catch
								{
								}
							}
						}
					}
					else
					{
						// Other commands take their answer from offset 22, eight bytes further in.
						Array.Copy(ss, 22, _btAnswer, 0, Math.Min(ss.Length - 14 - 8, _btAnswer.Length));
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Unlike the first overload, this one fills the caller's buffer, shows no busy message and
		/// refreshes no status objects.
		/// </summary>
		public bool SendCmd(short wIndex, ushort wValue, byte[] answer)
		{
			Array.Clear(answer, 0, answer.Length);
			if (OEMUsbCtrlFunc.IsEnabled && ValidationUtil.IsUsbPort(_strDevPath))
			{
				if (!IsMyDevice()) return false;
				return OEMUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue, answer, 200) > 0;
			}
			else if (ValidationUtil.IsNetPort(_strDevPath))
			{
				if (UsbCtrlFunc.IsKP(_devtype))
				{
					// This KP frame is only 8 bytes because there is no second value.
					byte[] btCmd = new byte[8];
					btCmd[0] = 0xC0;
					btCmd[1] = 0x40;
					btCmd[2] = (byte)(wValue >> 8);
					btCmd[3] = (byte)(wValue & 0xFF);
					btCmd[4] = (byte)wIndex;
					btCmd[5] = 0x00;
					btCmd[6] = 8;
					btCmd[7] = 0x00;
					byte[] btTemp = new byte[64];
					tcpSocket.Send(btCmd);
					tcpSocket.Receive(btTemp);
					Array.Copy(btTemp, 1, answer, 0, Math.Min(btTemp.Length - 1, answer.Length));
					return true;
				}
				else if (UsbCtrlFunc.IsMP5056(_devtype))
				{
					byte[] btData = new byte[16];
					btData[0] = 0x7e;
					btData[1] = 0x5a;

					//protocol length
					btData[2] = 0x0c;
					btData[3] = 0;
					btData[4] = 16;
					btData[5] = 1;

					btData[6] = 0xAA;
					btData[7] = (byte)wIndex;
					btData[8] = 0x00;//check sum
					btData[9] = 0x00;
					btData[10] = 0;
					btData[11] = 1;
					// Bytes 14-15 stay zero but are still included in the checksum.
					btData[12] = (byte)wValue;
					btData[13] = (byte)(wValue >> 8);
					int nSum = 0;
					for (int i = 10; i < 16; i++)
					{
						nSum += btData[i] & 0xFF;
					}
					btData[8] = (byte)nSum;
					btData[9] = (byte)(nSum >> 8);
					byte[] ss = new byte[128];
					while (tcpSocket.Available > 0)
					{
						tcpSocket.Receive(ss);
					}
					Array.Clear(ss, 0, ss.Length);
					tcpSocket.Send(btData);
					tcpSocket.Receive(ss);
					if (wIndex == CMD_BUF_FULL || wIndex == CMD_INQUIRY_STA || wIndex == CMD_CHECK_DEVICE || wIndex == CMD_STATR_PRINT ||
						wIndex == CMD_STOP_PRINT)
					{
						Array.Copy(ss, 14, answer, 0, Math.Min(ss.Length - 14, answer.Length));
					}
					else
					{
						Array.Copy(ss, 22, answer, 0, Math.Min(ss.Length - 14 - 8, answer.Length));
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// File-transfer command, handled only over USB or by a KP network device; an MP5056 on the
		/// network returns false.
		/// </summary>
		public bool SendCmd(short wIndex, ushort packageSize, ushort packageIndex, byte fileType, byte[] answer)
		{
			Array.Clear(answer, 0, answer.Length);
			if (OEMUsbCtrlFunc.IsEnabled && ValidationUtil.IsUsbPort(_strDevPath))
			{
				if (!IsMyDevice()) return false;
				return OEMUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, packageSize, packageIndex, fileType, answer, 200) > 0;
			}
			else if (ValidationUtil.IsNetPort(_strDevPath))
			{
				if (UsbCtrlFunc.IsKP(_devtype))
				{
					byte[] btTemp = new byte[64];
					// Same KP header as above, with packageIndex big-endian in bytes 8-9 and
					// fileType in byte 10.
					byte[] btCmd = new byte[11];
					btCmd[0] = 0xC0;
					btCmd[1] = 0x40;
					btCmd[2] = (byte)(packageSize >> 8);
					btCmd[3] = (byte)(packageSize & 0xFF);
					btCmd[4] = (byte)wIndex;
					btCmd[5] = 0x00;
					btCmd[6] = 8;
					btCmd[7] = 0x00;
					btCmd[8] = (byte)(packageIndex >> 8);
					btCmd[9] = (byte)(packageIndex & 0xFF);
					btCmd[10] = fileType;
					tcpSocket.Send(btCmd);
					tcpSocket.Receive(btTemp);
					Array.Copy(btTemp, 1, answer, 0, Math.Min(btTemp.Length - 1, answer.Length));
					return true;
				}
			}
			return false;
		}

		public bool BulkWrite(byte[] data, int length, int timeOut = 500)
		{
			if (OEMUsbCtrlFunc.IsEnabled && ValidationUtil.IsUsbPort(_strDevPath))
			{
				if (!IsMyDevice()) return false;
				return OEMUsbCtrlFunc.BulkWrite(hdev, data, length, timeOut) > 0;
			}
			else if (ValidationUtil.IsNetPort(_strDevPath))
			{
				// A KP device gets the whole array in one Send, regardless of `length`.
				if (UsbCtrlFunc.IsKP(_devtype))
				{
					tcpSocket.Send(data);
					return true;
				}
				else if(UsbCtrlFunc.IsMP5056(_devtype))
				{
					// This is the ceiling of data.Length / 500. For example, 1200 bytes give 3
					// chunks of 500, 500 and 200.
					int nLen = (data.Length + 500 - 1) / 500;
					for (int i = 0; i < nLen; i++)
					{
						// Each 512-byte packet has a 12-byte header, with the chunk index in byte
						// 10 and the chunk count in byte 11, followed by up to 500 data bytes; any
						// unused tail stays zero.
						byte[] btTemp = new byte[512];
						btTemp[0] = 0x7e;
						btTemp[1] = 0x5a;
						btTemp[2] = 0xfc;
						btTemp[3] = 0x01;
						btTemp[4] = 16;
						btTemp[5] = 2;
						btTemp[6] = 0xAA;
						btTemp[7] = 0xBB;
						btTemp[8] = 0;//check sum
						btTemp[9] = 0;
						btTemp[10] = (byte)i;
						btTemp[11] = (byte)nLen;
						Array.Copy(data, i * 500, btTemp, 12, Math.Min(500, data.Length - i * 500));
						int nSum = 0;
						// The checksum covers bytes 10 through 511, including the zero padding.
						for (int j = 10; j < btTemp.Length; j++)
						{
							nSum += btTemp[j] & 0xFF;
						}
						btTemp[8] = (byte)nSum;
						btTemp[9] = (byte)(nSum >> 8);
						tcpSocket.Send(btTemp);
						// Packets are paced 120 ms apart, so 3 chunks take at least 360 ms.
						Thread.Sleep(120);
					}
					return true;
				}
			}
			return false;
		}
		public bool BulkRead(byte[] btRead, int length, int timeOut = 500)
		{
			if (OEMUsbCtrlFunc.IsEnabled && ValidationUtil.IsUsbPort(_strDevPath))
			{
				if (!IsMyDevice()) return false;
				return OEMUsbCtrlFunc.BulkRead(hdev, btRead, length, timeOut) > 0;
			}
			else if (ValidationUtil.IsNetPort(_strDevPath))
			{
				if (UsbCtrlFunc.IsKP(_devtype))
				{
					tcpSocket.Receive(btRead);
					return true;
				}
				else if (UsbCtrlFunc.IsMP5056(_devtype))
				{
					byte[] ss = new byte[128];
					// Polls up to 50 times, 20 ms apart, so it waits about 1 second before giving
					// up and returning false.
					int nCount = 50;
					while (nCount > 0 && tcpSocket.Available == 0)
					{
						Thread.Sleep(20);
						nCount--;
					}
					if (tcpSocket.Available > 0)
					{
						tcpSocket.Receive(ss);
						// The 14-byte reply header is skipped, as in `SendCmd`'s status replies.
						Array.Copy(ss, 14, btRead, 0, Math.Min(ss.Length - 14, btRead.Length));
						return true;
					}
				}
			}
			return false;
		}

		#endregion
	}
}
