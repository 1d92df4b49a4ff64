namespace Vellevia.Forms
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Stops a control (and its children) from repainting while a batch of changes runs; Dispose
    /// turns painting back on and repaints once. Lock returns null where WM_SETREDRAW is not
    /// available (no handle yet, or no user32 under Mono), so callers check for null.
    /// </summary>
    public sealed class RedrawLocker : IDisposable
    {
        private const int WM_SETREDRAW = 0x000B;
        private const int GWL_STYLE = -16;
        private const int WS_CLIPCHILDREN = 0x02000000;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        private readonly Control _control;
        private bool _disposed;

        private RedrawLocker(Control control)
        {
            _control = control;
        }

        public static RedrawLocker Lock(Control control)
        {
            if (control == null || control.IsDisposed || !control.IsHandleCreated) return null;
            try
            {
                SendMessage(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
                return new RedrawLocker(control);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Locks again, e.g. after work that turned painting back on for the control.</summary>
        public void Relock()
        {
            if (_disposed || _control.IsDisposed || !_control.IsHandleCreated) return;
            try { SendMessage(_control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero); }
            catch (Exception) { }
        }

        /// <summary>Sets WS_CLIPCHILDREN on the locked control.</summary>
        public void EnableClipChildren()
        {
            EnableClipChildren(_control);
        }

        /// <summary>Sets WS_CLIPCHILDREN, so the control does not paint over its children.</summary>
        public static void EnableClipChildren(Control control)
        {
            if (control == null || control.IsDisposed || !control.IsHandleCreated) return;
            try
            {
                int style = GetWindowLong(control.Handle, GWL_STYLE);
                if ((style & WS_CLIPCHILDREN) == 0)
                    SetWindowLong(control.Handle, GWL_STYLE, style | WS_CLIPCHILDREN);
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            if (_control.IsDisposed || !_control.IsHandleCreated) return;
            try
            {
                SendMessage(_control.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            }
            catch (Exception)
            {
            }
            _control.Refresh();
        }
    }
}
