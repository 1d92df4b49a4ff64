/*
 * Reads the loaded label's kind and model from the connected printer on a thread-pool thread and
 * sends the result to the UI thread. The device is queried through the HID path when DevPath is in
 * its device list, and otherwise through the OEM path with Instance.DevPath. The result goes back
 * by BeginInvoke of updateLabel. The finally block clears readLabelWorkerRunning and, while the
 * form is still alive, turns timeReadlabel back on, so the next timed read can start even after a
 * failure.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AsNum.Aliexpress.Interface;
using Vellevia.crop.frmLabel;
using VelnoTix.Dialog;
using VelnoTix.Dialog.NpcQRManager;
using VelnoTix.FilePrint;
using VelnoTix.Utils;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;

namespace VelnoTix
{
	public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
	{
		public static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

		/// <summary>
		/// 重固件讯息回显示委申名
		/// </summary>
		/// <param name="isUpdate">是否自动更新真成功</param>
		/// <param name="errMsg">错误讯息</param>
		public delegate void UpdateFirmware(bool isUpdate, string errMsg);
		/// <summary>
		/// 固件讯息回显示委托
		/// </summary>
		/// <param name="kind">标签种类</param>
		/// <param name="model">机型号</param>
		/// <param name="dpi">dpi</param>
		public delegate void UpdateLabel(string kind, string model, float dpi, bool needRefresh);
		/// <summary>
		/// 委托
		/// </summary>
		public delegate void WatcherUSBDEVICE();

		public static string OldLanguage = "";
		
		private void dh() => timeReadlabel.Enabled = true;

		#region 读取标签

		/// <summary>
		/// Returns at once, because all the work runs on the pool. Any exception during the read is
		/// swallowed: the updateLabel call is skipped, but the finally cleanup still runs.
		/// </summary>
		private void readLabelThreadAsync()
		{
			ThreadPool.QueueUserWorkItem(_ =>
			{
				try
				{
					bool needRefresh = false;
					bool defaultArcModel = false;
					string kind = "";
					string model = "";
					string model2 = "";
					bool directFeed = false;
					// dpi is passed by ref to the HID read, so it starts at the current drawing
					// DPI.
					float dpi = drawAreaDPI;

					var printerSeries = _currentPrinter;
					if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(DevPath))
					{
						// While a firmware update runs, the device is not queried, and the method
						// posts an empty kind and model with needRefresh false.
						if (!frmLibUsbPrintCrt.IsFirmwareUpdate)
						{
							frmLibUsbPrintCrt printer = new frmLibUsbPrintCrt(DevPath);
							if (printer.GetMatSpecail(printerSeries, ref model2, ref model, ref directFeed, ref dpi, ref defaultArcModel))
							{
								if (!kindCurrent.Equals(model2) || !modelCurrent.Equals(model))
								{
									needRefresh = true;
									// A zero or negative DPI from the device leaves drawAreaDPI as
									// it was.
									if (dpi > 0)
									{
										drawAreaDPI = dpi;
									}
								}
							}
						}
					}
					else if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(Instance.DevPath))
					{
						frmOEMPrintCrt printer = new frmOEMPrintCrt(Instance.DevPath);
						if (printer.GetMatSpecail(printerSeries, out model2, out model, out directFeed, out defaultArcModel, false))
						{
							if (!kindCurrent.Equals(model2) || !modelCurrent.Equals(model))
							{
								needRefresh = true;
							}
						}
					}
					// Posted in every case that does not throw, including when no device matched.
					// In that case kind and model are empty and needRefresh is false.
					BeginInvoke(updateLabel, model2, model, drawAreaDPI, needRefresh);
				}
				catch (Exception)
				{
				}
				finally
				{
					// Cleared before the timer is re-enabled, so the flag is already 0 when the
					// next tick can fire.
					Interlocked.Exchange(ref readLabelWorkerRunning, 0);
					try
					{
						// BeginInvoke needs a live window handle, and the surrounding try also
						// absorbs a dispose that races past these checks.
						if (!IsDisposed && IsHandleCreated && SupportAutoReadLabel())
						{
							BeginInvoke(new Action(() => timeReadlabel.Enabled = true));
						}
					}
					catch { }
				}
			});
		}

		#endregion
	}
}
