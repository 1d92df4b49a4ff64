/*
 * Builds a small print-progress dialog and adapts it into an upgrade transport. The dialog has a
 * status line, an error line, page and printed counters, pause and resume buttons, and a timer. A
 * nested channel sends every open, close, command and bulk transfer through the form's own printer
 * methods. Device type and serial number are stored in shared state for other code to read.
 * BradyStatus turns a status reply of at least 168 bytes into media, firmware and length fields,
 * and can subtract two snapshots.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Vellevia.LibCore.CloudModels;
using Vellevia.Forms;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
	public partial class frmOEMPrintCrt : System.Windows.Forms.Form
	{
		public delegate void UpdatePrtContIn(string msg);

		public delegate void UpdateBtn(string msg);

		public delegate void UpdatePrtCnt(string msg);

		public delegate void ResultPrint(bool result);

		public delegate void UpdatePrtCaption(string caption);

		public delegate void UpdateTxt(string state, string error);

		/// <summary>
		/// These static maps are shared by every instance of the form in the process, not kept per
		/// window.
		/// </summary>
		private static Dictionary<string, IntPtr> deviceHandleDic = new Dictionary<string, IntPtr>();

		private static Dictionary<string, string> formHandleDic = new Dictionary<string, string>();

		private static readonly object _staticDevLock = new object();

		/// <summary>
		/// timerStart gets no Interval or Enabled setting here, so it keeps the WinForms defaults
		/// (100 ms, stopped) until other code changes them. The resume button starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblmsg = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.PrtCntEdit = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.PrtContIn = new System.Windows.Forms.TextBox();
			this.btnAssStop = new System.Windows.Forms.Button();
			this.timerStart = new System.Windows.Forms.Timer(this.components);
			this.lblerror = new System.Windows.Forms.Label();
			this.picReDo = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblmsg
			// 
			this.lblmsg.AccessibleName = "准备就绪";
			this.lblmsg.Location = new System.Drawing.Point(28, 48);
			this.lblmsg.Name = "lblmsg";
			this.lblmsg.Size = new System.Drawing.Size(250, 15);
			this.lblmsg.TabIndex = 11;
			this.lblmsg.Text = "准备就绪";
			this.lblmsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.AccessibleName = "已打印数量：";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(174, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 12);
			this.label2.TabIndex = 30;
			this.label2.Text = "已打印数量：";
			// 
			// PrtCntEdit
			// 
			this.PrtCntEdit.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.PrtCntEdit.Location = new System.Drawing.Point(257, 109);
			this.PrtCntEdit.Name = "PrtCntEdit";
			this.PrtCntEdit.ReadOnly = true;
			this.PrtCntEdit.Size = new System.Drawing.Size(46, 21);
			this.PrtCntEdit.TabIndex = 29;
			this.PrtCntEdit.Text = "0";
			// 
			// label11
			// 
			this.label11.AccessibleName = "总共页数：";
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(12, 112);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(65, 12);
			this.label11.TabIndex = 28;
			this.label11.Text = "总共页数：";
			// 
			// PrtContIn
			// 
			this.PrtContIn.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.PrtContIn.Location = new System.Drawing.Point(99, 108);
			this.PrtContIn.Name = "PrtContIn";
			this.PrtContIn.ReadOnly = true;
			this.PrtContIn.Size = new System.Drawing.Size(39, 21);
			this.PrtContIn.TabIndex = 27;
			this.PrtContIn.Text = "1";
			// 
			// btnAssStop
			// 
			this.btnAssStop.AccessibleName = "暂停打印";
			this.btnAssStop.Location = new System.Drawing.Point(115, 79);
			this.btnAssStop.Name = "btnAssStop";
			this.btnAssStop.Size = new System.Drawing.Size(76, 23);
			this.btnAssStop.TabIndex = 31;
			this.btnAssStop.Text = "暂停打印";
			this.btnAssStop.UseVisualStyleBackColor = true;
			this.btnAssStop.Click += new System.EventHandler(this.btnAssStop_Click);
			// 
			// timerStart
			// 
			this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
			// 
			// lblerror
			// 
			this.lblerror.ForeColor = System.Drawing.Color.Red;
			this.lblerror.Location = new System.Drawing.Point(28, 20);
			this.lblerror.Name = "lblerror";
			this.lblerror.Size = new System.Drawing.Size(250, 15);
			this.lblerror.TabIndex = 32;
			this.lblerror.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picReDo
			// 
			this.picReDo.AccessibleName = "继续打印";
			this.picReDo.Location = new System.Drawing.Point(227, 79);
			this.picReDo.Name = "picReDo";
			this.picReDo.Size = new System.Drawing.Size(76, 23);
			this.picReDo.TabIndex = 36;
			this.picReDo.Text = "继续打印";
			this.picReDo.UseVisualStyleBackColor = true;
			this.picReDo.Visible = false;
			this.picReDo.Click += new System.EventHandler(this.picReDo_Click);
			// 
			// frmOEMPrintCrt
			// 
			this.AccessibleName = "打印";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(315, 152);
			this.Controls.Add(this.picReDo);
			this.Controls.Add(this.lblerror);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.PrtCntEdit);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.PrtContIn);
			this.Controls.Add(this.lblmsg);
			this.Controls.Add(this.btnAssStop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOEMPrintCrt";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "打印";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintCrt_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 新厂家设备升级传输通道。实现 <see cref="UpgradeChannelBase"/> 抽象基类，
		/// 将读写委托给 <see cref="frmOEMPrintCrt"/> 的方法，每次读写时使用其当前的设备句柄。
		/// </summary>
		private class BPUpgradeChannel : UpgradeChannelBase
		{
			private readonly frmOEMPrintCrt _form;

			/// <summary>读取设备指令响应超时（毫秒）。</summary>
			private const int ReadTimeoutMs = 5000;
			/// <summary>写 USB 数据超时（毫秒）。</summary>
			private const int WriteTimeoutMs = 500;

			public BPUpgradeChannel(frmOEMPrintCrt form)
			{
				_form = form;
			}

			/// <summary>
			/// If OpenPrinter fails, this returns false and leaves the shared DeviceType untouched.
			/// For a USB path the type comes from the path; otherwise the form's current _devtype
			/// is used.
			/// </summary>
			public override bool Open()
			{
				if (!_form.OpenPrinter())
				{
					return false;
				}
				if (Vellevia.Utils.ValidationUtil.IsUsbPort(_form._strDevPath))
				{
					ShareMemery.PCUserAction.DeviceType = UsbCtrlFunc.GetDevType(_form._strDevPath);
				}
				else
				{
					ShareMemery.PCUserAction.DeviceType = _form._devtype;
				}
				return true;
			}

			public override void Close()
			{
				_form.ClosePrinter();
			}

			public override string GetDeviceSn()
			{
				// Command 104 asks for a 20-byte reply. A reply of 10 bytes or fewer is ignored,
				// and the method then returns whatever serial number was stored before.
				byte[] devSnBytes = SendCmdReturn(104, null, 20);
				if (devSnBytes != null && devSnBytes.Length > 10)
				{
					string devSn = System.Text.Encoding.ASCII.GetString(devSnBytes).Replace("\0", "").Trim();
					string hardVer = "";
					int devType;
					// If the lookup fails, _devtype keeps its earlier value and is still written
					// to the shared DeviceType.
					if (UsbCtrlFunc.GetBP_Type_Name(devSn, out hardVer, out devType))
					{
						_form._devtype = devType;
					}
					ShareMemery.PCUserAction.DeviceSn = devSn;
					ShareMemery.PCUserAction.DeviceType = _form._devtype;
				}
				return ShareMemery.PCUserAction.DeviceSn;
			}

			public override int GetDeviceType()
			{
				return ShareMemery.PCUserAction.DeviceType;
			}

			public override bool SendCmd(byte cmd, byte[] param)
			{
				return _form.TP3000SendCmd(cmd, 0, param);
			}

			public override byte[] SendCmdReturn(byte cmd, byte[] param, int readLen)
			{
				if (!OEMUsbCtrlFunc.IsEnabled || !Vellevia.Utils.ValidationUtil.IsUsbPort(_form._strDevPath))
				{
					// 非 USB 路径（BP/UDP）：维持原路径不动
					return _form.TP3000SendCmdReturn(cmd, 0, param, readLen);
				}
				try
				{
					// If the device belongs to someone else, the user sees a busy message and null
					// is returned, the same result as a failed read.
					if (!_form.IsMyDevice())
					{
						_form.SetMsg(Vellevia.LibCore.MultiLanguage.GetContorlText("设备忙，稍后再试"), string.Empty);
						return null;
					}
					byte[] sendBuff = (param == null)
						? new TP3000_RXFRAME_CMDINF(cmd, null).ToBytes()
						: new TP3000_RXFRAME_CMDINF(cmd, param).ToBytes();
					byte[] readBuff = new byte[readLen];
					byte[] drained;
					// Stale bytes read before the send come back in drained. They are only written
					// to the debug log.
					int n = OEMUsbCtrlFunc.WriteRead(_form.hdev, sendBuff, readBuff, WriteTimeoutMs, ReadTimeoutMs, out drained);
					if (drained.Length > 0)
					{
						System.Diagnostics.Debug.WriteLine(
							$"BPUpgradeChannel 0x{cmd:X2} 发送前收掉旧回复 {drained.Length} 字节: {System.BitConverter.ToString(drained)}");
					}
					// The whole readLen buffer is returned when any bytes arrive. Unfilled
					// trailing bytes stay zero.
					return n > 0 ? readBuff : null;
				}
				catch
				{
					// Any exception from framing or I/O becomes null, so callers cannot tell a
					// timeout from a fault.
					return null;
				}
			}

			public override bool BulkWrite(byte[] data)
			{
				return _form.TP3000BulkWrite(data);
			}

			public override bool BulkRead(byte[] buffer, int length)
			{
				return _form.TP3000BulkRead(buffer, length, ReadTimeoutMs);
			}

			public override bool BulkRead(byte[] buffer, int length, int timeoutMs)
			{
				return _form.TP3000BulkRead(buffer, length, timeoutMs);
			}
		}
	}

	/// <summary>Brady 打印机状态。</summary>
	public class BradyStatus
	{
		public string MediaName = "";
		public string Firmware = "";
		public double MediaWidthMm = 0;
		public int RemainingCount = -1;
		public double TotalLengthIn = 0;
		public double RemainingLengthIn = 0;

		public byte[] Raw;
		/// <summary>
		/// 168 equals 0xA8, the same minimum Parse checks, so every Parse result reports Ok.
		/// </summary>
		public bool Ok { get { return Raw != null && Raw.Length >= 168; } }

		/// <summary>本次打印消耗的余长（英寸）。</summary>
		public static double ConsumedIn(BradyStatus before, BradyStatus after)
		{
			if (before == null || after == null) return 0;
			// The result is positive when the remaining length shrank. For example, 12.500 before
			// and 12.250 after gives 0.25 in.
			return before.RemainingLengthIn - after.RemainingLengthIn;
		}

		public static BradyStatus Parse(byte[] b)
		{
			if (b == null || b.Length < 0xA8) return null;
			var s = new BradyStatus();
			s.Raw = b;
			// Byte 7 gives the name length and the name starts at offset 8. A length that runs
			// past the buffer leaves MediaName empty.
			int nameLen = b[7];
			if (nameLen > 0 && 8 + nameLen <= b.Length)
				s.MediaName = AsciiZ(b, 8, nameLen);
			s.Firmware = AsciiZ(b, 32, 16);
			// Width is in tenths of a millimetre and lengths in thousandths of an inch. A raw 1000
			// gives 100.0 mm, and a raw 12500 gives 12.5 in.
			s.MediaWidthMm = LE32(b, 0x98) / 10.0;
			// Raw values of 2^31 or more turn negative after the cast.
			s.RemainingCount = (int)LE32(b, 0x9C);
			s.TotalLengthIn = LE32(b, 0xA0) / 1000.0;
			s.RemainingLengthIn = LE32(b, 0xA4) / 1000.0;
			return s;
		}
		static string AsciiZ(byte[] b, int off, int max)
		{
			var sb = new StringBuilder();
			// Reading stops at the first zero byte, after max bytes, or at the buffer end. Each
			// byte maps straight to one char.
			for (int i = 0; i < max && off + i < b.Length; i++)
			{
				byte c = b[off + i];
				if (c == 0) break;
				sb.Append((char)c);
			}
			return sb.ToString().Trim();
		}
		static uint LE32(byte[] b, int off)
		{
			// Offsets past the end give 0. Parse's length check keeps all four reads in range,
			// since 0xA4 + 4 = 168.
			if (off + 4 > b.Length) return 0;
			return (uint)(b[off] | b[off + 1] << 8 | b[off + 2] << 16 | b[off + 3] << 24);
		}
		public override string ToString()
		{
			if (!Ok) return "状态读取失败";
			return string.Format("介质={0} 固件={1} 宽={2}mm 剩余={3}张 余长={4}in/总长={5}in",
				MediaName, Firmware, MediaWidthMm.ToString("F1"), RemainingCount,
				RemainingLengthIn.ToString("F2"), TotalLengthIn.ToString("F2"));
		}
	}
}
