/*
 * Declares Win32 message and IME constants, P/Invoke signatures for imm32.dll and user32.dll, and
 * the structures those calls marshal, for helper code that queries and adjusts a window's input
 * method. A context obtained with ImmGetContext must be given back with ImmReleaseContext for the
 * same window once the caller is done with it.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// Win32 API
    /// </summary>
	public class Ime32
	{
		/// <summary>
		/// Standard Windows message identifiers; WM_KEYDOWN and WM_KEYFIRST share 0x100 because
		/// key-down is the first key message.
		/// </summary>
		public const int WM_KEYDOWN = 0x100;
		public const int WM_KEYFIRST = 0x100;
		public const int WM_KEYUP = 0x101;
		public const int WM_IME_SETCONTEXT = 0x0281;
		public const int WM_IME_CHAR = 0x0286;
		public const int WM_CHAR = 0x0102;
		public const int WM_DRAWCLIPBOARD = 0x308;
		public const int WM_CHANGECBCHAIN = 0x030D;
		public const int WM_PASTE = 0x302;
		public const int WM_IME_COMPOSITION = 0x010F;
		public const int WM_IME_ENDCOMPOSITION = 0x010E;
		/// <summary>
		/// GCS_COMPSTR and GCS_RESULTSTR select which string ImmGetCompositionStringW copies: the
		/// in-progress composition or the finished result.
		/// </summary>
		public const int GCS_COMPSTR = 0x0008;
		public const int WM_CONVERTREQUESTEX = 0x0108;
		public const int WM_IME_KEYLAST = 0x010F;
        public const int WM_IME_KEYUP = 0x291;
		public const int WM_IME_KEYDOWN = 0x290;
        public const int WM_IME_REQUEST = 0x288;
        public const int WM_IME_SELECT = 0x285;
        public const int WM_IME_COMPOSITIONFULL = 0x284;
        public const int WM_IME_NOTIFY = 0x282;
        public const int WM_IME_STARTCOMPOSITION = 0x10D;
        public const int WM_IME_CONTROL = 0x283;
        public const int NI_COMPOSITIONSTR = 0x15;
		public const int CPS_COMPLETE = 0x0001;
		public const int GCS_RESULTSTR = 0x0800;
		public const int HC_ACTION = 0;
        public const int PM_REMOVE = 0x001;
        /// <summary>
        /// IME_CMODE_FULLSHAPE is a bit flag tested with &amp; against the conversion mode from
        /// ImmGetConversionStatus; IME_CHOTKEY_SHAPE_TOGGLE is the hotkey id passed to
        /// ImmSimulateHotKey to flip that mode.
        /// </summary>
        public const int IME_CMODE_FULLSHAPE = 0x00000008;
        public const int IME_CHOTKEY_SHAPE_TOGGLE = (0x11);
        /// <summary>
        /// Sent as the wParam of WM_IME_CONTROL together with a LOGFONT.
        /// </summary>
        public const int IMC_SETCOMPOSITIONFONT = 0x000A;

		//1.取得输入法上下文，IMM imm32.dll
		[DllImport("imm32.dll")]
		public static extern IntPtr ImmGetContext(IntPtr hWnd);

		//2.释放上下文
		[DllImport("imm32.dll")]
		public static extern int ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

		//3.建立输入法的视窗关系
		[DllImport("imm32.dll")]
		public static extern IntPtr ImmAssociateContext(IntPtr hWnd, IntPtr hIMC);

		/// <summary>
		/// Fills lPBuf with UTF-16 bytes, so dwBufLen and the return value count bytes, not
		/// characters.
		/// </summary>
		[DllImport("imm32.dll")]
		public static extern int ImmGetCompositionStringW(IntPtr hIMC, int dwIndex, byte[] lPBuf, int dwBufLen);

		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// COMPOSITIONFORM is a struct, so ref passes its address as the native pointer the API
		/// expects.
		/// </summary>
		[DllImport("imm32.dll")]
		public static extern bool ImmSetCompositionWindow(IntPtr hIMC, ref COMPOSITIONFORM lpCompForm);

		[DllImport("imm32.dll", CharSet = CharSet.Auto)]
		public static extern bool ImmNotifyIME(IntPtr hIMC, int dwAction, int dwIndex, int dwValue);

		/// <summary>
		/// LOGFONT is a class with sequential layout, so it is marshaled by reference and the
		/// receiver gets a pointer to a filled LOGFONT.
		/// </summary>
		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, LOGFONT IParam);

		[DllImport("imm32.dll")]
		public static extern bool ImmGetOpenStatus(IntPtr himc);

		[DllImport("imm32.dll")]
		public static extern bool ImmSetOpenStatus(IntPtr himc, bool b);

		[DllImport("imm32.dll")]
		public static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);
        
		[DllImport("imm32.dll")]
		public static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);
		
		//得到窗口的WND类。
		[DllImport("imm32.dll")]
		public static extern IntPtr ImmGetDefaultIMEWnd(IntPtr hWnd);

		//定义Lofont结构
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public class LOGFONT
		{
			public int lfHeight;
			public int lfWidth;
			public int lfEscapement;
			public int lfOrientation;
			public int lfWeight;
			public byte lfItalic;
			public byte lfUnderline;
			public byte lfStrikeOut;
			public byte lfCharSet;
			public byte lfOutPrecision;
			public byte lfClipPrecision;
			public byte lfQuality;
			public byte lfPitchAndFamily;
            /// <summary>
            /// The face name is marshaled inline as a fixed 32-character buffer, so a name must fit
            /// in 32 characters including its terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string lfFaceName;
		}

        /// <summary>
        /// Family values are ORed with a pitch from LFPitch into lfPitchAndFamily, e.g. FF_MODERN |
        /// FIXED_PITCH = 0x30 | 0x1 = 0x31.
        /// </summary>
        public class LFFontFamilies
        {
            public const byte FF_DONTCARE = 0x0;
            public const byte FF_ROMAN = 0x10;
            public const byte FF_SWISS = 0x20;
            public const byte FF_MODERN = 0x30;
            public const byte FF_SCRIPT = 0x40;
            public const byte FF_DECORATIVE = 0x50;
        }

        public class LFPitch
        {
            public const byte DEFAULT_PITCH = 0x0;
            public const byte FIXED_PITCH = 0x1;
            public const byte VARIABLE_PITCH = 0x2;
            public const byte MONO_FONT = 0x8;
        }

        /// <summary>
        /// System.Drawing.Point is two ints in sequence, so it lines up with the native point
        /// member between dwStyle and rcArea.
        /// </summary>
        public struct COMPOSITIONFORM
        {
            public uint dwStyle;
            public System.Drawing.Point ptCurrentPos;
            public RECT rcArea;
        }

        public struct POINTAPI
        {
            public int x;
            public int y;
        }

        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
    }
}
