/*
 * Decodes raw printer status and register byte blocks into plain field classes, keeps per-job
 * printing counters, stores per-device high-speed on/off flags as small text files, and holds
 * print settings together with layout arithmetic. Both FromBytes decoders return a default object
 * when the buffer is under 140 bytes. Otherwise they read little-endian fields at fixed offsets,
 * and MAT_REG_7640 picks its offsets by device family through UsbCtrlFunc.
 * PrinterHighSpeedSettings sends devices accepted by UsbCtrlFunc.IsSupportHighSpeed to
 * TpHighSpeedSettings and keeps its own files for the rest. PrintSettingsVO scales tape lengths by
 * Dpi to get column counts, buffer counts and page bounds.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.UsbDev;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
	/// <summary>
	/// TP2000/SP600 打印机标志
	/// </summary>
	public class SP600_PRINTER_FLAG
	{
		/// <summary>
		/// Built from bytes 0 and 1 as a little-endian 16-bit value.
		/// </summary>
		public ushort SystemState;
		public byte FrameNum;
		public ushort CheckSum;
		public byte RibbonUsed;
		public byte RibbonState;
		public byte TPHType;

		/// <summary>
		/// Needs at least 8 bytes. A shorter array throws IndexOutOfRangeException partway through,
		/// so fields assigned before the failing index are updated and later ones keep their
		/// previous values.
		/// </summary>
		public void Refresh(byte[] b)
		{
			try
			{
				// Low byte first: with b[0]=0x34 and b[1]=0x12, the shift leaves 0x1200 and adding
				// b[0] gives 0x1234.
				SystemState = b[1];
				SystemState = (ushort)(SystemState << 8);
				SystemState += b[0];
				FrameNum = b[2];
				// Same little-endian pattern as SystemState, taken from bytes 3 (low) and 4
				// (high).
				CheckSum = b[4];
				CheckSum = (ushort)(CheckSum << 8);
				CheckSum += b[3];

				RibbonUsed = b[5];
				RibbonState = b[6];
				TPHType = b[7];
			}
			catch (Exception ex)
			{
				// The exception is shown in a message box and not rethrown, so the caller carries
				// on with the partly refreshed fields.
				MessageBox.Show(ex.Message);
			}
		}
	}
	/// <summary>
	/// 读拍摄寄存器数据
	/// </summary>
	public class MAT_REG_7640
	{
		/// <summary>
		/// Records which device type chose the decoding layout; FromBytes sets it even when it
		/// decodes nothing else.
		/// </summary>
		public int DevType = 0;
		public ushort L_Seq_Sn = 0;
		public byte SuitRib = 0;
		public byte L_Style = 0;
		public byte R_Seq_Sn = 0;
		public byte R_Color = 0;
		public byte P_Type = 0;
		public byte[] L_Type = new byte[14];
		public byte[] L_Order = new byte[14];
		public byte[] L_Gloss = new byte[14];
		public byte[] L_DrawNo = new byte[14];
		public byte L_Read_cm = 0;
		public byte L_Read_m = 0;
		public byte L_Read_mm = 0;
		public ushort L_DPI = 0;
		public byte L_OK = 0;
		public byte L_Rc0 = 0;
		public byte L_Rc1 = 0;
		public byte SizeCnt = 0;
		public int L_Read_lin = 0;
		public int L_Rema_lin = 0;
		public byte L_Color = 0;
		public byte L_Fig = 0;
		public byte L_CrPos = 0;
		public ushort L_Gap = 0;
		public ushort L_Top = 0;
		public ushort L_Bom = 0;
		public ushort L_Width = 0;
		public ushort L_Length = 0;
		public ushort B1_Bom = 0;
		public ushort B1_Ahead = 0;
		public ushort B1_Width = 0;
		public ushort B1_Length = 0;
		public ushort Blk2_Bom = 0;
		public ushort Blk2_Ahead = 0;
		public ushort Blk2_width = 0;
		public ushort Blk2_length = 0;
		public ushort[,] Htime = new ushort[13, 2];
		/// <summary>
		/// Returns an object with only DevType set when bt has fewer than 140 bytes, or when the
		/// type is neither LP nor MP/TP2000. Two-byte fields are little-endian: the higher offset
		/// is shifted left 8 and the lower offset is added.
		/// </summary>
		public static MAT_REG_7640 FromBytes(byte[] bt, int devType)
		{
			MAT_REG_7640 mar = new MAT_REG_7640();
			mar.DevType = devType;
			if (bt.Length < 140) return mar;
			if (UsbCtrlFunc.IsLP(devType))
			{
				//seq_sn 
				mar.L_Seq_Sn = (ushort)(((bt[1] & 0xFF) << 8) + (bt[0] & 0xFF));
				//YP_SN 
				mar.R_Seq_Sn = bt[0];
				//matstyle 
				mar.L_Style = bt[2];
				//rcolor 
				mar.R_Color = bt[3];
				//YP_Color 
				mar.L_Color = bt[4];
				//PrintMode
				mar.P_Type = bt[5];
				//fig 
				mar.L_Fig = bt[6];
				//edge 
				mar.L_CrPos = bt[7];
				//gap 
				mar.L_Gap = (ushort)(((bt[9] & 0xFF) << 8) + (bt[8] & 0xFF));
				//museichi
				mar.L_Width = (ushort)(((bt[11] & 0xFF) << 8) + (bt[10] & 0xFF));
				//kin 
				mar.L_Length = (ushort)(((bt[13] & 0xFF) << 8) + (bt[12] & 0xFF));
				//bar pilot 
				mar.B1_Bom = (ushort)(((bt[15] & 0xFF) << 8) + (bt[14] & 0xFF));
				// Bar pilot block: bottom, ahead, width and length at offsets 14..21, each a
				// little-endian pair.
				mar.B1_Ahead = (ushort)(((bt[17] & 0xFF) << 8) + (bt[16] & 0xFF));
				mar.B1_Width = (ushort)(((bt[19] & 0xFF) << 8) + (bt[18] & 0xFF));
				mar.B1_Length = (ushort)(((bt[21] & 0xFF) << 8) + (bt[20] & 0xFF));
				//block2 pilot 
				mar.Blk2_Bom = (ushort)(((bt[23] & 0xFF) << 8) + (bt[22] & 0xFF));
				// Block 2 pilot values at offsets 22..29, laid out in the same order as the bar
				// pilot block.
				mar.Blk2_Ahead = (ushort)(((bt[25] & 0xFF) << 8) + (bt[24] & 0xFF));
				mar.Blk2_width = (ushort)(((bt[27] & 0xFF) << 8) + (bt[26] & 0xFF));
				mar.Blk2_length = (ushort)(((bt[29] & 0xFF) << 8) + (bt[28] & 0xFF));
				//DPI
				mar.L_DPI = (ushort)(((bt[31] & 0xFF) << 8) + (bt[30] & 0xFF));
				// Single-byte status and read-position counters at offsets 32..37, in the order
				// cm, m, mm.
				mar.L_OK = bt[32];
				mar.L_Read_cm = bt[33];
				mar.L_Read_m = bt[34];
				mar.L_Read_mm = bt[35];
				mar.L_Rc0 = bt[36];
				mar.L_Rc1 = bt[37];
				// Four-byte little-endian counter at offsets 38..41. Because the target is int, a
				// top byte of 0x80 or more produces a negative value.
				mar.L_Read_lin = ((bt[41] & 0xFF) << 24) + ((bt[40] & 0xFF) << 16) + ((bt[39] & 0xFF) << 8) + (bt[38] & 0xFF);
				mar.L_Rema_lin = ((bt[45] & 0xFF) << 24) + ((bt[44] & 0xFF) << 16) + ((bt[43] & 0xFF) << 8) + (bt[42] & 0xFF);
				// Last field of the LP layout; bytes 47 and beyond are not read here.
				mar.SizeCnt = bt[46];
			}
			else if (UsbCtrlFunc.IsMP(devType) || UsbCtrlFunc.IsTP2000(devType))
			{
				// The MP/TP2000 layout differs from LP from byte 2 on: byte 2 is SuitRib, and
				// there is no style or print-mode byte.
				mar.L_Seq_Sn = (ushort)((bt[1] << 8) + bt[0]);
				mar.SuitRib = bt[2];
				mar.R_Color = bt[3];
				// Byte 3 goes into both colour fields, but R_Color is overwritten below with byte
				// 33.
				mar.L_Color = bt[3];
				mar.L_Fig = bt[4];
				mar.L_CrPos = bt[5];
				//check spec
				mar.L_Gap = (ushort)(((bt[7] & 0xFF) << 8) + (bt[6] & 0xFF));
				mar.L_Top = (ushort)(((bt[9] & 0xFF) << 8) + (bt[8] & 0xFF));
				mar.L_Bom = (ushort)(((bt[11] & 0xFF) << 8) + (bt[10] & 0xFF));
				mar.L_Width = (ushort)(((bt[13] & 0xFF) << 8) + (bt[12] & 0xFF));
				mar.L_Length = (ushort)(((bt[15] & 0xFF) << 8) + (bt[14] & 0xFF));
				mar.B1_Bom = (ushort)(((bt[17] & 0xFF) << 8) + (bt[16] & 0xFF));
				mar.B1_Ahead = (ushort)(((bt[19] & 0xFF) << 8) + (bt[18] & 0xFF));
				mar.B1_Width = (ushort)(((bt[21] & 0xFF) << 8) + (bt[20] & 0xFF));
				mar.B1_Length = (ushort)(((bt[23] & 0xFF) << 8) + (bt[22] & 0xFF));
				mar.Blk2_Bom = (ushort)(((bt[25] & 0xFF) << 8) + (bt[24] & 0xFF));
				mar.Blk2_Ahead = (ushort)(((bt[27] & 0xFF) << 8) + (bt[26] & 0xFF));
				mar.Blk2_width = (ushort)(((bt[29] & 0xFF) << 8) + (bt[28] & 0xFF));
				mar.Blk2_length = (ushort)(((bt[31] & 0xFF) << 8) + (bt[30] & 0xFF));
				// These single bytes take the place of the LP values: R_Seq_Sn is not the low byte
				// of L_Seq_Sn in this layout.
				mar.R_Seq_Sn = bt[32];
				mar.R_Color = bt[33];
				// The read counters come in the order mm, cm, m at offsets 34..36, unlike LP's cm,
				// m, mm at 33..35.
				mar.L_Read_mm = bt[34];
				mar.L_Read_cm = bt[35];
				mar.L_Read_m = bt[36];
			}
			return mar;
		}
	}
	/// <summary>
	/// 读特定寄存器数据
	/// </summary>
	public class MAR_REG
	{
		public ushort Ser_Sn;
		public byte L_Style;
		public byte R_Color;
		public byte L_Color;
		public byte P_Type;
		public byte L_Fig;
		public byte L_CrPos;
		public ushort L_Gap;
		public ushort L_Width;
		public ushort L_Length;
		public ushort B1_Bom;
		public ushort B1_Ahead;
		public ushort B1_Width;
		public ushort B1_Length;
		public ushort Blk2_Bom;
		public ushort Blk2_Ahead;
		public ushort Blk2_width;
		public ushort Blk2_length;
		public ushort ac1Htl;
		public ushort ac1Hth;
		public ushort ac2Htl;
		public ushort ac2Hth;
		public ushort ac3Htl;
		public ushort ac3Hth;
		public ushort pBufLen;
		public ushort L_DPI;
		public byte L_OK;
		public byte L_Read_cm;
		public byte L_Read_m;
		public byte L_Read_mm;
		public byte L_Rc0;
		public byte L_Rc1;
		public uint L_Read_lin;
		public uint L_Rema_lin;
		public byte SizeCnt;
		public ushort[] cb1Htl = new ushort[3];
		public ushort[] cb1Hth = new ushort[3];
		public ushort[] bt1Htl = new ushort[3];
		public ushort[] bt1Hth = new ushort[3];
		public ushort[] cb2Htl = new ushort[3];
		public ushort[] cb2Hth = new ushort[3];
		public ushort[] bt2Htl = new ushort[3];
		public ushort[] bt2Hth = new ushort[3];
		public ushort[] cb3Htl = new ushort[3];
		public ushort[] cb3Hth = new ushort[3];
		public char[] udYinWei = new char[6];

		/// <summary>
		/// Reads only the first 15 bytes, in a layout like MAT_REG_7640's LP branch but with byte 5
		/// skipped, so P_Type and every later field sit one byte further on. All other fields,
		/// including the arrays, keep their defaults, and a buffer under 140 bytes leaves
		/// everything at default.
		/// </summary>
		public static MAR_REG FromBytes(byte[] bt)
		{
			MAR_REG mar = new MAR_REG();
			if (bt.Length < 140) return mar;
			//seq_sn
			mar.Ser_Sn = (ushort)(((bt[1] & 0xFF) << 8) + (bt[0] & 0xFF));
			//matstyle
			mar.L_Style = bt[2];
			//rcolor
			mar.R_Color = bt[3];
			//YP_Color
			mar.L_Color = bt[4];
			//PrintMode
			mar.P_Type = bt[6];
			//fig
			mar.L_Fig = bt[7];
			//start position
			mar.L_CrPos = bt[8];
			//gap;
			mar.L_Gap = (ushort)(((bt[10] & 0xFF) << 8) + (bt[9] & 0xFF));
			//museichi;
			mar.L_Width = (ushort)(((bt[12] & 0xFF) << 8) + (bt[11] & 0xFF));
			//kin;
			mar.L_Length = (ushort)(((bt[14] & 0xFF) << 8) + (bt[13] & 0xFF));
			// Fields after L_Length are left at zero or at their allocated empty arrays.
			return mar;
		}
	}
	/// <summary>
	/// 打印过程中的参数数据
	/// </summary>
	public class PrintingControl
	{
		/// <summary>
		/// Starts as -1, the Win32 INVALID_HANDLE_VALUE.
		/// </summary>
		public System.IntPtr DevHandle = (System.IntPtr)(-1);
		public int CurrentFrame = 0;
		public int FrameTransferred = 0;
		public int FrameLeft = 0;
		public int ColumnLeft = 0;
		public int ErrorCode = 0;
		public bool PrintingStarted = false;
		public bool HalfCutStarted = false;
		public bool FullCutStarted = false;
		public ushort CheckSum = 0;
		//多区块时的参数
		public int CurrentBuf = 0;
		/// <summary>
		/// Each flag marks whether the matching buffer holds data when a job spans several buffers;
		/// CurrentBuf and BufWaitForPrint track which one is in use and which is queued.
		/// </summary>
		public bool Buf1Valid = false, Buf2Valid = false, Buf3Valid = false;
		public int BufWaitForPrint = 0;
		public int Copy = 0;
		public int SNCount = 0;
		public int PagePrinted = 0;
		public int CurrentPage = 0;
		public int CurrentSubPage = 0;
		//echo windows function FormatMessage
		public static string FormatMessage(int nError)
		{
			string enMessage = "";
			// Asks Windows for the text of a Win32 error code, letting the system allocate the
			// buffer, using neutral/default language and ignoring insert sequences. The text comes
			// back through the ref string of UsbCtrlFunc's import.
			UsbCtrlFunc.FormatMessage(UsbCtrlFunc.FORMAT_MESSAGE_ALLOCATE_BUFFER | UsbCtrlFunc.FORMAT_MESSAGE_FROM_SYSTEM | UsbCtrlFunc.FORMAT_MESSAGE_IGNORE_INSERTS, IntPtr.Zero, nError, UsbCtrlFunc.MAKELANGID(UsbCtrlFunc.LANG_NEUTRAL, UsbCtrlFunc.SUBLANG_DEFAULT), ref enMessage, 0, 0);
			return enMessage;
		}
		/// <summary>
		/// Copies field by field. Buf3Valid, HalfCutStarted and FullCutStarted are not among the
		/// copied fields, so the clone has them false. DevHandle is the same handle value in both
		/// instances.
		/// </summary>
		public PrintingControl Clone()
		{
			PrintingControl pc = new PrintingControl();
			pc.Buf1Valid = this.Buf1Valid;
			pc.Buf2Valid = this.Buf2Valid;
			pc.BufWaitForPrint = this.BufWaitForPrint;
			pc.CheckSum = this.CheckSum;
			pc.ColumnLeft = this.ColumnLeft;
			pc.Copy = this.Copy;
			pc.CurrentBuf = this.CurrentBuf;
			pc.CurrentFrame = this.CurrentFrame;
			pc.CurrentPage = this.CurrentPage;
			pc.CurrentSubPage = this.CurrentSubPage;
			// Only the handle value is copied, so both objects refer to the same open device.
			pc.DevHandle = this.DevHandle;
			pc.ErrorCode = this.ErrorCode;
			pc.FrameLeft = this.FrameLeft;
			pc.FrameTransferred = this.FrameTransferred;
			pc.PagePrinted = this.PagePrinted;
			pc.PrintingStarted = this.PrintingStarted;
			pc.SNCount = this.SNCount;
			return pc;
		}
	}

	/// <summary>
	/// TP纸带高速模式本机设置缓存
	/// </summary>
	public static class TpHighSpeedSettings
	{
		/// <summary>
		/// PID fragments this class keeps files for; a device passing IsSupportHighSpeed but
		/// matching none of these gets no setting path.
		/// </summary>
		private static readonly string[] SupportedPids = new[] { "400D", "400A", "402B", "400E", "400B", "402A" };
		/// <summary>
		/// Serialises this class's file reads and writes within the process; it does not coordinate
		/// with PrinterHighSpeedSettings' lock or with other processes.
		/// </summary>
		private static readonly object SyncRoot = new object();

		/// <summary>
		/// Returns null unless IsSupportHighSpeed accepts the path and the upper-cased path
		/// contains one of the PIDs, checked in array order. Example: a path containing "pid_400a"
		/// maps to a TpHighSpeed folder under local application data with file name PID_400A.txt.
		/// </summary>
		private static string GetSettingPath(string devicePath)
		{
			if (!UsbCtrlFunc.IsSupportHighSpeed(devicePath)) return null;

			// Upper-casing makes the PID match independent of how the device path is cased.
			string path = devicePath.ToUpperInvariant();
			foreach (string pid in SupportedPids)
			{
				if (path.Contains("PID_" + pid))
				{
					return System.IO.Path.Combine(
						Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
						"VelnoTix", "TpHighSpeed", "PID_" + pid + ".txt");
				}
			}
			return null;
		}

		public static bool IsEnabled(string devicePath)
		{
			string path = GetSettingPath(devicePath);
			if (path == null) return false;

			lock (SyncRoot)
			{
				try
				{
					// Enabled only when the file exists and its trimmed content is exactly "1"; a
					// missing file, "0", any other text, or an IO or access error all read as
					// false.
					return System.IO.File.Exists(path) && System.IO.File.ReadAllText(path).Trim() == "1";
				}
				catch (System.IO.IOException) { return false; }
				catch (UnauthorizedAccessException) { return false; }
			}
		}

		/// <summary>
		/// Throws ArgumentException for unsupported devices. IO errors propagate to the caller,
		/// unlike IsEnabled, which swallows them.
		/// </summary>
		public static void SetEnabled(string devicePath, bool enabled)
		{
			string path = GetSettingPath(devicePath);
			if (path == null) throw new ArgumentException("Unsupported TP printer", nameof(devicePath));

			lock (SyncRoot)
			{
				// Creates the folder on first use so WriteAllText does not fail on a missing
				// directory.
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
				System.IO.File.WriteAllText(path, enabled ? "1" : "0");
			}
		}
	}

	/// <summary>
	/// KP500/LCP系列打印机高速模式本机设置缓存
	/// </summary>
	public static class PrinterHighSpeedSettings
	{
		private static readonly object SyncRoot = new object();

		/// <summary>
		/// Checks run in order: null or empty is rejected, then TP high-speed devices, then 300-DPI
		/// G types or one-key G high speed, then LCP only for PID 4015 or 4022. Anything else is
		/// supported only if its type is KP.
		/// </summary>
		public static bool IsSupported(string devicePath)
		{
			if (string.IsNullOrEmpty(devicePath)) return false;
			if (UsbCtrlFunc.IsSupportHighSpeed(devicePath))
			{
				return true;
			}

			int type = UsbCtrlFunc.GetDevType(devicePath);
			if (UsbCtrlFunc.IsG_DPI_300(type) || UsbCtrlFunc.IsGOneKeyHighSpeed(devicePath))
			{
				return true;
			}

			string upper = devicePath.ToUpperInvariant();
			if (UsbCtrlFunc.IsLCP(type))
			{
				return upper.Contains("PID_4015") || upper.Contains("PID_4022");
			}
			return UsbCtrlFunc.IsKP(type);
		}

		/// <summary>
		/// Widens the plain check: a network-port path also counts when the caller says the series
		/// is KP500 or LCP_PLATE, since a network path carries no usable PID for the type checks.
		/// </summary>
		public static bool IsSupported(string devicePath, Vellevia.LibCore.Utils.PrinterSeries printerSeries)
		{
			if (IsSupported(devicePath))
			{
				return true;
			}
			return (printerSeries == Vellevia.LibCore.Utils.PrinterSeries.KP500
					|| printerSeries == Vellevia.LibCore.Utils.PrinterSeries.LCP_PLATE)
				   && ValidationUtil.IsNetPort(devicePath);
		}

		/// <summary>
		/// Returns null for unsupported devices and for TP high-speed devices, whose flags
		/// TpHighSpeedSettings keeps instead. Network ports get a hashed file name; USB paths use
		/// the eight characters starting at "PID_".
		/// </summary>
		private static string GetSettingPath(string devicePath, Vellevia.LibCore.Utils.PrinterSeries printerSeries)
		{
			if (!IsSupported(devicePath, printerSeries))
			{
				return null;
			}

			string path = devicePath.ToUpperInvariant();
			if (UsbCtrlFunc.IsSupportHighSpeed(devicePath))
			{
				return null;
			}

			if (ValidationUtil.IsNetPort(devicePath))
			{
				// 不要用 PID（全为 0）；IP 作为设备指纹，与其他软件共用时需指向同一文件路径
				using (var sha = System.Security.Cryptography.SHA256.Create())
				{
					// Hashing the upper-cased path gives a fixed-length name that is valid as a
					// file name whatever characters the address contains.
					byte[] hash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(path));
					// BitConverter.ToString gives upper-case hex pairs joined by dashes; removing
					// the dashes leaves 64 hex characters.
					string fp = BitConverter.ToString(hash).Replace("-", "");
					return System.IO.Path.Combine(
						Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
						"VelnoTix", "HighSpeed", "KP_NET_" + fp + ".txt");
				}
			}

			int pidIndex = path.IndexOf("PID_", StringComparison.Ordinal);
			// Needs "PID_" followed by four more characters; a truncated path yields no file
			// rather than a short name.
			if (pidIndex < 0 || path.Length < pidIndex + 8)
			{
				return null;
			}

			// The prefix keeps KP, LCP and G devices with the same PID in separate files. Example:
			// an LCP path containing PID_4015 becomes LCP_PID_4015.txt.
			string prefix = UsbCtrlFunc.IsKP(UsbCtrlFunc.GetDevType(devicePath))
				? "KP"
				: (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(devicePath)) ? "LCP" : "G");
			return System.IO.Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
				"VelnoTix", "HighSpeed", prefix + "_" + path.Substring(pidIndex, 8) + ".txt");
		}

		public static bool IsEnabled(string devicePath)
		{
			// Uses the Unkonw series, so a network path counts as supported only if the
			// single-argument IsSupported accepts it.
			return IsEnabled(devicePath, Vellevia.LibCore.Utils.PrinterSeries.Unkonw);
		}

		public static bool IsEnabled(string devicePath, Vellevia.LibCore.Utils.PrinterSeries printerSeries)
		{
			if (!IsSupported(devicePath, printerSeries))
			{
				return false;
			}

			// TP high-speed devices are read from TpHighSpeedSettings' files, so both entry points
			// see the same flag.
			if (UsbCtrlFunc.IsSupportHighSpeed(devicePath))
			{
				return TpHighSpeedSettings.IsEnabled(devicePath);
			}

			string path = GetSettingPath(devicePath, printerSeries);
			if (path == null) return false;

			lock (SyncRoot)
			{
				try
				{
					// Same rule as TpHighSpeedSettings: only a trimmed "1" means enabled, and IO
					// or access errors read as false.
					return System.IO.File.Exists(path) && System.IO.File.ReadAllText(path).Trim() == "1";
				}
				catch (System.IO.IOException) { return false; }
				catch (UnauthorizedAccessException) { return false; }
			}
		}

		public static void SetEnabled(string devicePath, bool enabled)
		{
			// Same Unkonw default as the IsEnabled overload, so network KP500/LCP paths need the
			// series-taking overload to be writable.
			SetEnabled(devicePath, Vellevia.LibCore.Utils.PrinterSeries.Unkonw, enabled);
		}

		public static void SetEnabled(string devicePath, Vellevia.LibCore.Utils.PrinterSeries printerSeries, bool enabled)
		{
			if (!IsSupported(devicePath, printerSeries))
			{
				throw new ArgumentException("Unsupported printer", nameof(devicePath));
			}

			if (UsbCtrlFunc.IsSupportHighSpeed(devicePath))
			{
				// Writes through TpHighSpeedSettings so a later IsEnabled call, which reads there
				// too, sees the change.
				TpHighSpeedSettings.SetEnabled(devicePath, enabled);
				return;
			}

			string path = GetSettingPath(devicePath, printerSeries);
			// Reached for a supported USB path whose "PID_" part is missing or too short.
			if (path == null) throw new ArgumentException("Unsupported printer path", nameof(devicePath));

			lock (SyncRoot)
			{
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
				System.IO.File.WriteAllText(path, enabled ? "1" : "0");
			}
		}
	}
	/// <summary>
	/// 打印参数的数据封装类
	/// </summary>
	public class PrintSettingsVO
	{
		//打印参数
		public int Copy { get; set; } = 1;
		public bool ExcelCopy { get; set; } = false;
		public int PaperTypeSet { get; set; }
		public bool IsAutoSize { get; set; }
		public CutType CutType { get; set; } = CutType.None;
		public CutLineType CutLineType { get; set; } = CutLineType.None;
		public int PeelType { get; set; } = 0;
		public int Deepness { get; set; } = 4;
		public int RedDeepness { get; set; } = 3;
		public int Speed { get; set; } = 3;
		public bool UsePrinterSet { get; set; } = false;
		public int HeatTimeOffset { get; set; } = 0;
		public KPMatSource MatSource { get; set; } = KPMatSource.Official;
		public int ThirdPartyHeatTime { get; set; } = 0;
		public bool SmartMatHeat { get; set; } = true;
		public int BPTuneSpeed { get; set; } = 0;
		public int Gap { get; set; } = 3;
		public bool DieCutSame { get; set; } = true;
		public int DieCutDirect { get; set; } = 1;
		public int DieCutCount { get; set; } = 1;
		public int FirstCut { get; set; } = 0;
		public int RIBBONType { get; set; } = 0;
		public bool AntiColor { get; set; } = false;
		public float Dpi { get; set; } = 8;
		public float DieCutGap { get; set; } = 0.0f;
		public int CutDeepness { get; set; } = 4;
		public string DevPath { get; set; } = "";
		public int DevType { get; set; } = 0;
		public int MaxDotValue { get; set; } = 672;
		public bool OneByOne { get; set; } = true;
		public bool GrayscaleMode { get; set; } = false;
		public bool GrayHDMode { get; set; } = false;
		public FlipType FlipType { get; set; } = FlipType.None;
		public int Interval { get; set; } = 1;
		public int HOffset { get; set; } = 0;
		public float HOffsetMM { get; set; } = 0.0f;
		public bool IsDatabase { get; set; } = false;
		public int VOffset { get; set; } = 0;
		public float VOffsetMM { get; set; } = 0.0f;
		public int VOffset2 { get; set; } = 0;
		public bool IsIncludeExcel { get; set; } = false;
		public string ExcelPrintRange { get; set; } = "";
		public string PageRange { get; set; } = "*";

		public bool ContinuousPrint { get; set; } = false;
		//低压线缆打印机参数
		private LCPOption _lcpOption = new LCPOption();
		public LCPOption Option
		{
			get { return _lcpOption; }
			set
			{
				_lcpOption = value;
			}
		}
		//TP3000电压电流参数
		private TP3000_MedPara _TP3000Option = new TP3000_MedPara();
		public TP3000_MedPara TP3000Option
		{
			get { return _TP3000Option; }
			set
			{
				_TP3000Option = value;
			}
		}
		//打印机型
		private Vellevia.LibCore.Utils.PrinterSeries _CurrentPrinter = Vellevia.LibCore.Utils.PrinterSeries.KP500;
		public Vellevia.LibCore.Utils.PrinterSeries CurrentPrinter
		{
			get { return _CurrentPrinter; }
			set
			{
				_CurrentPrinter = value;
			}
		}
		//标签纸类
		public Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel PaperModel { get; set; } = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel();
		//布局信息
		public Vellevia.LibCore.DrawObjects.PageBackgrounds.PageModelData PageModel { get; set; } = new Vellevia.LibCore.DrawObjects.PageBackgrounds.PageModelData();

		//Clone 
		public PrintSettingsVO Clone()
		{
			// Copies every property one by one; a property added to the class must also be added
			// here, or the clone gets its default.
			PrintSettingsVO settingsVO = new PrintSettingsVO();
			settingsVO.Copy = this.Copy;
			settingsVO.CutType = this.CutType;
			settingsVO.Deepness = this.Deepness;
			settingsVO.RedDeepness = this.RedDeepness;
			settingsVO.DevPath = this.DevPath;
			settingsVO.DevType = this.DevType;
			settingsVO.Dpi = this.Dpi;
			settingsVO.FlipType = this.FlipType;
			settingsVO.Interval = this.Interval;
			settingsVO.IsAutoSize = this.IsAutoSize;
			settingsVO.IsDatabase = this.IsDatabase;
			settingsVO.RIBBONType = this.RIBBONType;
			settingsVO.AntiColor = this.AntiColor;
			settingsVO.MaxDotValue = this.MaxDotValue;
			settingsVO.HOffset = this.HOffset;
			settingsVO.HOffsetMM = this.HOffsetMM;
			settingsVO.OneByOne = this.OneByOne;
			settingsVO.PaperTypeSet = this.PaperTypeSet;
			settingsVO.ExcelCopy = this.ExcelCopy;
			settingsVO.PeelType = this.PeelType;
			settingsVO.GrayscaleMode = this.GrayscaleMode;
			settingsVO.VOffset2 = this.VOffset2;
			// This deep-copies the nested option and model objects so the clone can be edited
			// separately.
			settingsVO.Option = this.Option.Clone();
			settingsVO.TP3000Option = this.TP3000Option.Clone();
			settingsVO.PageModel = this.PageModel.Clone();
			settingsVO.PageRange = this.PageRange;
			settingsVO.PaperModel = this.PaperModel.Clone();
			settingsVO.VOffset = this.VOffset;
			settingsVO.VOffsetMM = this.VOffsetMM;
			settingsVO.CutDeepness = this.CutDeepness;
			settingsVO.IsIncludeExcel = this.IsIncludeExcel;
			settingsVO.ExcelPrintRange = this.ExcelPrintRange;
			settingsVO.ContinuousPrint = this.ContinuousPrint;
			settingsVO.FirstCut = this.FirstCut;
			settingsVO.Speed = this.Speed;
			settingsVO.UsePrinterSet = this.UsePrinterSet;
			settingsVO.HeatTimeOffset = this.HeatTimeOffset;
			settingsVO.MatSource = this.MatSource;
			settingsVO.ThirdPartyHeatTime = this.ThirdPartyHeatTime;
			settingsVO.SmartMatHeat = this.SmartMatHeat;
			settingsVO.BPTuneSpeed = this.BPTuneSpeed;
			settingsVO.Gap = this.Gap;
			settingsVO.DieCutCount = this.DieCutCount;
			settingsVO.DieCutGap = this.DieCutGap;
			settingsVO.DieCutSame = this.DieCutSame;
			settingsVO.DieCutDirect = this.DieCutDirect;
			settingsVO.CutLineType = this.CutLineType;
			settingsVO.GrayHDMode = this.GrayHDMode;
			settingsVO.CurrentPrinter = this.CurrentPrinter;
			return settingsVO;
		}
		/// <summary>
		/// Converts tape length into dot columns by multiplying by Dpi. Plates subtract 3 units
		/// plus one hole width for single-side holes or two for corner and double holes. Example:
		/// TapeLength 40, HoleWidth 5, Dpi 8, HoleStyle Left gives (40-5-3)*8+0.5 = 256.5,
		/// truncated to 256.
		/// </summary>
		public int GetColumnCount()
		{
			int nCol = 0;
			if (PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.Plate)
			{
				Vellevia.LibCore.DrawObjects.PageBackgrounds.PlateModel pm = PaperModel as Vellevia.LibCore.DrawObjects.PageBackgrounds.PlateModel;
				if (pm.HoleStyle == Vellevia.LibCore.DrawObjects.PageBackgrounds.HoleStyle.Left ||
					pm.HoleStyle == Vellevia.LibCore.DrawObjects.PageBackgrounds.HoleStyle.Right ||
					pm.HoleStyle == Vellevia.LibCore.DrawObjects.PageBackgrounds.HoleStyle.Top ||
					pm.HoleStyle == Vellevia.LibCore.DrawObjects.PageBackgrounds.HoleStyle.Bottom)
					nCol = (int)((PaperModel.TapeLength - pm.HoleWidth - 3) * Dpi + 0.5f);
				else if (pm.HoleStyle == Vellevia.LibCore.DrawObjects.PageBackgrounds.HoleStyle.LeftTop ||
						 pm.HoleStyle == Vellevia.LibCore.DrawObjects.PageBackgrounds.HoleStyle.LeftBottom ||
						 pm.HoleStyle == Vellevia.LibCore.DrawObjects.PageBackgrounds.HoleStyle.LeftDouble ||
						 pm.HoleStyle == Vellevia.LibCore.DrawObjects.PageBackgrounds.HoleStyle.RightDouble)
					nCol = (int)((PaperModel.TapeLength - pm.HoleWidth * 2 - 3) * Dpi + 0.5f);
				else
					nCol = (int)((PaperModel.TapeLength) * Dpi + 0.5f - 3 * Dpi);
			}
			else
				nCol = (int)(PaperModel.TapeLength * Dpi + 0.5f);
			return nCol;
		}
		/// <summary>
		/// Columns per buffer are buffer bytes minus a header, divided by bytes per column
		/// (MaxDotValue/8). Example with MaxDotValue 672 (84 bytes per column): HID gives 4074/84 =
		/// 48, and a 16384 buffer gives 16362/84 = 194. MaxDotValue below 8 makes the divisor zero.
		/// </summary>
		public int GetMaxColumnPerBuf()
		{
			if (DevType == 8238 || DevType == 8239 ||
				DevType == 8325 || DevType == 8326 ||
				DevType == 8291 || DevType == 8290 ||
				DevType == 8233 || DevType == 8235 ||
				DevType == 1638 ||
				DevType == 12545 ||
				DevType == 12546 ||
				DevType == 12548 ||
				DevType == 8327 ||
				DevType == 8329)
			{
				// The listed types use the smaller 4096-byte buffer when HID transport is enabled.
				if (HidUsbCtrlFunc.IsEnabled)
				{
					return ((4096 - 22) / (this.MaxDotValue / 8));
				}
				else
				{
					return ((16384 - 22) / (this.MaxDotValue / 8));
				}
			}
			else if (DevType == 8230)
				return 520;
			else if (DevType == 12547 || DevType == 8242 || DevType == 8243 || DevType == 8244)
				return 194;
			else if (DevType == 12545 || DevType == 8236)
				return ((4096 - 22) / (this.MaxDotValue / 8));
			else
				return ((16384 - 14) / (this.MaxDotValue / 8));
		}
		/// <summary>
		/// (cols + max) / max equals cols/max rounded down plus one. Example: 256 columns with 194
		/// per buffer gives 450/194 = 2. An exact multiple such as 388 gives 3.
		/// </summary>
		public int GetBufNeeded()
		{
			int maxColumnPerBuf = GetMaxColumnPerBuf();
			return ((GetColumnCount() + maxColumnPerBuf) / maxColumnPerBuf);
		}
		/// <summary>
		/// Takes the print bounds of one label at Dpi, then adds (count-1) repeats of tape size
		/// minus spacing in each direction. Example: HCount 3, TapeLength 40, HSpace 2, Dpi 8 adds
		/// 2*38*8 = 608 to the width. Each addition is truncated to int before it is added.
		/// </summary>
		public SizeF GetPaperSize()
		{
			Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape gs = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape(this.PaperModel);
			gs.DPI = this.Dpi;
			gs.InitPage();
			RectangleF rf = gs.PaperPrintBounds;
			rf.Width += (int)((PaperModel.TapeLength - PaperModel.HSpace) * (PaperModel.HCount - 1) * this.Dpi);
			rf.Height += (int)((PaperModel.TapeWidth - PaperModel.VSpace) * (PaperModel.VCount - 1) * this.Dpi);
			return (rf.Size);
		}
		public RectangleF GetValidBounds()
		{
			// The layout JSON is parsed only to take its Padding, which is applied after InitPage
			// in both branches below.
			var currentPageModel = Newtonsoft.Json.JsonConvert.DeserializeObject<Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel>(PageModel.ModelJson);
			RectangleF rf = new RectangleF();
			// Plate paper on an SP device measures with the plate shape; every other combination
			// uses the general shape.
			if (PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.Plate && HidUsbCtrlFunc.IsSP(DevType))
			{
				Vellevia.LibCore.DrawObjects.PageBackgrounds.Plate pl = new Vellevia.LibCore.DrawObjects.PageBackgrounds.Plate(PaperModel as Vellevia.LibCore.DrawObjects.PageBackgrounds.PlateModel);
				pl.DPI = Dpi;
				pl.InitPage();
				pl.Padding = currentPageModel.Padding;
				rf = pl.PaperAvailableBounds;
			}
			else
			{
				Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape gs = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape(PaperModel);
				gs.DPI = this.Dpi;
				if (PaperModel.TapeWidth == 320)//特殊处理:HD2.5
				{
					// The shape's DPI is forced to 8 here, whatever this.Dpi holds.
					gs.DPI = 8;
				}
				gs.InitPage();
				gs.Padding = currentPageModel.Padding;
				rf = gs.PaperAvailableBounds;
			}
			if (PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.Label)
			{
				// Side effect: label paper also gets the layout's padding written into this
				// object's PaperModel, which later calls on the same settings then see.
				PaperModel.Padding = currentPageModel.Padding;//大标签特殊处理
			}
			return rf;
		}
	}
}
