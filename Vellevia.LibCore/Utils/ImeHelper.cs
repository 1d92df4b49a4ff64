/*
 * Adjusts the IME attached to a control window through the imm32 calls in Ime32: turning
 * full-shape mode off, placing the composition window at a point, and setting its font. Methods
 * that look up a context themselves get it with ImmGetContext and release it in a finally block,
 * so each early return still hands it back. The overload that receives a context releases it
 * itself. Font changes go to the window's default IME window via WM_IME_CONTROL instead of through
 * a context.
 */
using System;


namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 输入法IME操作辅助类
    /// </summary>
    public class ImeHelper
    {
        /// <summary>
        /// 改变输入法
        /// </summary>
        /// <param name="hWnd">控件的句柄</param>
        public static void ChangeControlIme(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero) return;

            IntPtr hImc = IntPtr.Zero;

            try
            {

                hImc = Ime32.ImmGetContext(hWnd);

                // A window with no input context yields zero; returning here runs the finally,
                // which skips the release because hImc is still zero.
                if (hImc == IntPtr.Zero) return;

                // With the IME closed there is no conversion mode to change, so nothing is done.
                if (!Ime32.ImmGetOpenStatus(hImc)) return;

                int status = 0;
                int convmode = 0;

                //判断输入模式
                if (Ime32.ImmGetConversionStatus(hImc, ref status, ref convmode))
                {
                    // The first out value holds the conversion-mode bits; e.g. a mode of 0x09 has
                    // the 0x08 bit set, so the hotkey is simulated, while 0x01 leaves the mode
                    // alone.
                    if ((status & Ime32.IME_CMODE_FULLSHAPE) != 0)//你的系统是中文输入法
                    {
                        //关闭中文输入法,切换成英文输入法
                        Ime32.ImmSimulateHotKey(hWnd, Ime32.IME_CHOTKEY_SHAPE_TOGGLE);
                        return;
                    }
                }
            }
            finally
            {
                if (hImc != IntPtr.Zero)
                {
                    //使用完IntPtr指针后一定要释放
                    Ime32.ImmReleaseContext(hWnd, hImc);
                }
            }
        }

        /// <summary>
        /// 设置输入法窗体的位置
        /// </summary>
        /// <param name="hImc">输入章窗体指针</param>
        /// <param name="hWnd">控件句柄</param>
        /// <param name="x">x坐标，窗体的左侧坐标为基准</param>
        /// <param name="y">y坐标，窗体的下侧坐标为基准</param>
        public static void ImmSetCompositionWindow(IntPtr hImc, IntPtr hWnd, int x, int y)
        {
            // With either handle zero the method returns without touching or releasing the
            // context.
            if (hWnd == IntPtr.Zero || hImc == IntPtr.Zero) return;

            Ime32.COMPOSITIONFORM compform;

            compform = new Ime32.COMPOSITIONFORM();

            // Only the style and position are filled in; rcArea keeps the all-zero default of a
            // new struct.
            compform.dwStyle = 0x0002;

            compform.ptCurrentPos = new System.Drawing.Point(x, y);

            // The context passed in is released right after this call, so the caller gives up hImc
            // here and must not release or reuse it afterwards.
            Ime32.ImmSetCompositionWindow(hImc, ref compform);

            //使用完IntPtr指针后一定要释放
            Ime32.ImmReleaseContext(hWnd, hImc);
        }

        /// <summary>
        /// 设置输入法窗体的位置
        /// </summary>
        /// <param name="hWnd">控件句柄</param>
        /// <param name="x">x坐标，窗体的左侧坐标为基准</param>
        /// <param name="y">y坐标，窗体的下侧坐标为基准</param>
        public static void ImmSetCompositionWindow(IntPtr hWnd, int x, int y)
        {
            if (hWnd == IntPtr.Zero) return;

            IntPtr hImc = IntPtr.Zero;
            
            try
            {

                // Here the method gets its own context, so the caller holds no handle and the
                // finally releases it even if a later step throws.
                hImc = Ime32.ImmGetContext(hWnd);

                if (hImc == IntPtr.Zero) return;

                Ime32.COMPOSITIONFORM compform;

                compform = new Ime32.COMPOSITIONFORM();

                compform.dwStyle = 0x0002;

                compform.ptCurrentPos = new System.Drawing.Point(x, y);

                Ime32.ImmSetCompositionWindow(hImc, ref compform);
            }
            finally
            {
                if (hImc != IntPtr.Zero)
                {
                    //使用完IntPtr指针后一定要释放
                    Ime32.ImmReleaseContext(hWnd, hImc);
                }
            }
        }

        /// <summary>
        /// 设置输入法窗体的字体
        /// </summary>
        /// <param name="hWnd">控件句柄</param>
        /// <param name="handle">IME窗口句柄</param>
        /// <param name="lf">字体</param>
        public static void ImmSetCompositionFont(IntPtr hWnd, IntPtr handle, Ime32.LOGFONT lf)
        {
            // The font goes to the default IME window of handle, found through
            // ImmGetDefaultIMEWnd, so no input context is acquired or released here.
            if (handle == IntPtr.Zero || lf == null) return;

            //格式化输入法的预定义字符信息字体
            Ime32.SendMessage(Ime32.ImmGetDefaultIMEWnd(handle),
                        Ime32.WM_IME_CONTROL,
                        Ime32.IMC_SETCOMPOSITIONFONT, lf);
        }

        /// <summary>
        /// 设置输入法窗体的字体
        /// </summary>
        /// <param name="hWnd">控件句柄</param>
        /// <param name="lf">字体</param>
        public static void ImmSetCompositionFont(IntPtr hWnd, Ime32.LOGFONT lf)
        {
            // Same as the overload above, with the control's own handle used to find its default
            // IME window.
            if (hWnd == IntPtr.Zero || lf == null) return;

            //格式化输入法的预定义字符信息字体
            Ime32.SendMessage(Ime32.ImmGetDefaultIMEWnd(hWnd),
                        Ime32.WM_IME_CONTROL,
                        Ime32.IMC_SETCOMPOSITIONFONT, lf);
        }
    }
}
