/*
 * A borderless, always-on-top toolbar that changes the view of the main window's active paint
 * document. It steps the zoom scale through a fixed list, switches the label between horizontal
 * and vertical orientation, and applies a background color. Each handler reads
 * QuavitixMainFrom.Instance.CurrentActivatedPaintDocument and leaves the document alone when that
 * is null. Most handlers then activate the main form so focus returns there. The zoom label's text
 * also serves as the current position in the zoom list. Native calls let the grip panel drag the
 * window and give it a shadow, drawn by DWM or by a class style when composition is off.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Vellevia.LibCore.Lansavio;
using VelnoTix.LansaVio;
using Vellevia.Forms.LansaVioUI;
using Vellevia.Utils;

namespace VelnoTix.LansaVio
{
    /// <summary>
    /// 缩放
    /// </summary>
    public partial class MainZoomBoard : Form
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SetClassLong")]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "GetClassLong")]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);
        const int CS_DropSHADOW = 0x20000; // Auto Drop Shadow
        const int GCL_STYLE = (-26);                        //设置自动阴影的参数
        /// <summary>
        /// Set each time CreateParams is read, and read later by WndProc to decide whether to
        /// extend the DWM frame.
        /// </summary>
        private bool m_aeroEnabled;                     //判断是否是win7或者win10系统，如果不是，就不用重绘
        private const int CS_DROPSHADOW = 0x00020000;
        private const int WM_NCPAINT = 0x0021;
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_NCHITTEST = 0x0084;
        /// <summary>
        /// HTCLIENT and HTCAPTION are the two hit-test results swapped at the end of WndProc.
        /// </summary>
        private const int HTCLIENT = 0x0001;
        private const int HTCAPTION = 0x0002;
        
        /// <summary>
        /// ReleaseCapture and SendMessage are used together in panel1_MouseDown to hand a drag over
        /// to Windows.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();//拖动控件时需要调用的函数1
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);//拖动控件时需要调用的函数2

        /// <summary>
        /// 圆角属性
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, // x-coordinate of upper-left corner
           int nTopRect, // y-coordinate of upper-left corner
           int nRightRect, // x-coordinate of lower-right corner
           int nBottomRect, // y-coordinate of lower-right corner
           int nWidthEllipse, // width of ellipse
           int nHeightEllipse // height of ellipse
          );
        /// <summary>
        /// Frame edge widths passed to DwmExtendFrameIntoClientArea; WndProc uses 1 on every side.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MARGINS
        {
            public int leftWidth;
            public int rightWidth;
            public int topHeight;
            public int bottomHeight;
        }
        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);
        [DllImport("dwmapi.dll")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);
        [DllImport("dwmapi.dll")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);
        

        #region 缩放比例
        /// <summary>
        /// Ordered from smallest to largest, and the zoom buttons move one step along it from the
        /// entry matching labZoomProportion.Text. Entries must stay unique and match the label text
        /// exactly. "1:1" is the only entry without '%', and its scale comes from the tape length
        /// instead of a percentage.
        /// </summary>
        private readonly List<string> zoomList = new List<string>() 
        {
            "1:1","10%","25%","50%","75%","100%","125%","150%","175%","200%","300%","400%","500%"
        };
        #endregion


        /// <summary>
        /// 横 竖 标识
        /// </summary>
        public bool isHorizontal = true;

        public MainZoomBoard()
        {
            InitializeComponent();
            // Double buffering, with all painting in WM_PAINT, reduces flicker when the toolbar
            // redraws.
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // Kept above other windows so the toolbar stays visible over the main form it
            // controls.
            TopMost = true;
            // Called after InitializeComponent so the form's controls already exist; the out
            // message is discarded.
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out string msg);
            // Starting color, which is also what gets applied if the first dialog is cancelled.
            colorDialog1.Color = System.Drawing.Color.White;

        
        }

        /// <summary>
        /// Only a single left click starts a drag; double clicks and other buttons are ignored.
        /// </summary>
        private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Clicks == 1)
            {
                if (e.Button == MouseButtons.Left)
                {
                        //这两句代码是最核心的代码
                        ReleaseCapture();
                        // Capture is released first, then 0xA1 is sent with HTCAPTION's value 2.
                        // Windows then treats the press as one on a caption bar, so the borderless
                        // form follows the mouse until release.
                        SendMessage(Handle, 0xA1, 0x002, 0);
            
                }
            }
        }
        
        private void palMouseDown_MouseUp(object sender, MouseEventArgs e)
        {
            // Focus goes back to the main form once the drag ends.
            QuavitixMainFrom.Instance.Activate();
        }

        private void palMouseDown_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the grip also hands focus back to the main form.
            QuavitixMainFrom.Instance.Activate();
            
        }
        /// <summary>
        /// 背景设置
        /// </summary>
        private void btnImg1_BtnClick(object sender, EventArgs e)
        {
            
            // The dialog result is not checked, so Cancel reapplies whatever color the dialog
            // already held.
            colorDialog1.ShowDialog();
            var color = colorDialog1.Color;
            // The color goes to three places: this toolbar, the main form, and the active
            // document's draw area when one exists.
            BackColor = color;
            QuavitixMainFrom.Instance.SetBackColor(color);
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument?.SetDrawAreaColor(color);
            QuavitixMainFrom.Instance.Activate();
        }

        /// <summary>
        /// 放大
        /// </summary>
        private void btnZoomMax_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // The label text is the lookup key: from the designer's "100%" (index 5), a click
                // moves to "125%" (index 6).
                var currentZoom = labZoomProportion.Text;
                string netxZoom="";
                for(int i = 0; i < zoomList.Count; i++)
                {
                    if (zoomList[i].Equals(currentZoom))
                    {
                        // At "500%", the last entry, the method returns at once, leaving the
                        // label, scale, scrolling and focus unchanged.
                        if (i == zoomList.Count - 1) { return; }
                            netxZoom = zoomList[i+1];
                    }
                }
                labZoomProportion.Text = netxZoom;
                float scale;
                if (netxZoom.IndexOf("%") > -1)
                {
                    // "125%" becomes "125", parses to 125 and is divided to give a scale of 1.25.
                    scale = ValidationUtil.IntParse(netxZoom.Replace("%", "")) / 100f;

                    DrawAreaScale(scale);
                }
                else
                {
                    var drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.PaintBoard.DrawArea;
                    // The scale is the tape length in millimetres divided by that length converted
                    // by UICommonUtil.MillimetersToPixelsWidth.
                    scale = drawArea.PageBackground.Model.TapeLength / UICommonUtil.MillimetersToPixelsWidth(drawArea.PageBackground.Model.TapeLength);
                    DrawAreaScale(scale);
                }
            }
            // Scroll bars and draw-area position are refreshed after the scale change; these calls
            // are skipped when no document is active.
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument?.UpdateScrollState();
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument?.UpdateDrawAreaPosition();
            QuavitixMainFrom.Instance.Activate();
        }

        /// <summary>
        /// 缩小
        /// </summary>
        private void btnZoomMin_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                var currentZoom = labZoomProportion.Text;
                string netxZoom = "";
                for (int i = 0; i < zoomList.Count; i++)
                {
                    if (zoomList[i].Equals(currentZoom))
                    {
                        // At "1:1", index 0, the method returns at once. From "10%", a click moves
                        // to "1:1" and takes the else branch below.
                        if (i == 0) { return; }
                        netxZoom = zoomList[i-1];
                    }
                }
                labZoomProportion.Text = netxZoom;
                float scale;
                if (netxZoom.IndexOf("%") > -1)
                {
                    scale = ValidationUtil.IntParse(netxZoom.Replace("%", "")) / 100f;

                    DrawAreaScale(scale);
                }
                else
                {
                    var drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.PaintBoard.DrawArea;
                    scale = drawArea.PageBackground.Model.TapeLength / UICommonUtil.MillimetersToPixelsWidth(drawArea.PageBackground.Model.TapeLength);
                    DrawAreaScale(scale);
                }
            }
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument?.UpdateScrollState();
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument?.UpdateDrawAreaPosition();
            QuavitixMainFrom.Instance.Activate();

        }
        /// <summary>
        /// 设置标签横向设置
        /// </summary>
        private void btnLableNO_BtnClick(object sender, EventArgs e)
        {

            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea != null)
                {
                    var drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;

                    // isHorizontal records the orientation last chosen from this toolbar; it is
                    // not read back from the document.
                    isHorizontal = true;
                    // The background orientation is set and refreshed first, then the frame object
                    // is turned using PaperAvailableBounds.
                    drawArea.PageBackground.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
                    drawArea.RefreshPageBackground();
                    
                    // The frame is found by the full type name of DrawKTFrame; if the document has
                    // none, only the background changes.
                    var obj = drawArea.GetObjectByTypeName(typeof(Vellevia.LibCore.DrawObjects.DrawKTFrame).ToString());
                    if (obj != null)
                    {
                        ((Vellevia.LibCore.DrawObjects.DrawKTFrame)obj).SetDirection((int)Vellevia.LibCore.DrawObjects.Orientation.Horizontal, drawArea.PaperAvailableBounds);

                    }

                    drawArea.Invalidate();
                    // The page preview list is invalidated as well, so its thumbnail redraws with
                    // the new orientation.
                    QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.lvPagesPreview.Invalidate();
                }
            }
            QuavitixMainFrom.Instance.Activate();

        }
        /// <summary>
        /// 设置标签纵向设置
        /// </summary>
        private void btnLabelTop_BtnClick(object sender, EventArgs e)
        {

            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea != null)
                {
                    var drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;

                    // Same steps as the horizontal handler, using Vertical and clearing
                    // isHorizontal.
                    isHorizontal = false;
                    drawArea.PageBackground.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                    drawArea.RefreshPageBackground();

                    var obj = drawArea.GetObjectByTypeName(typeof(Vellevia.LibCore.DrawObjects.DrawKTFrame).ToString());
                    if (obj != null)
                    {
                        ((Vellevia.LibCore.DrawObjects.DrawKTFrame)obj).SetDirection((int)Vellevia.LibCore.DrawObjects.Orientation.Vertical, drawArea.PaperAvailableBounds);

                    }

                    drawArea.Invalidate();
                    QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.lvPagesPreview.Invalidate();
                }
            }
            QuavitixMainFrom.Instance.Activate();
        }


        /// <summary>
        /// 恢复画板比例
        /// </summary>
        /// <param name="scale"></param>
        private void DrawAreaScale(float scale)
        {
            // Returns without change when there is no active document.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
                return;
            var drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.PaintBoard.DrawArea;
            // The scale is set on the PaintBoard's draw area; callers then update scroll state and
            // position.
            drawArea.ZoomScale = scale;
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ScrollTo(0, 0);//缩放比改变后，画布左上角于窗口左上角对齐

            drawArea.Invalidate();
        }

        /// <summary>
        /// 增加阴影
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // This runs on every read, which happens when the window handle is created, so
                // m_aeroEnabled is set before WndProc handles creation and non-client paint.
                m_aeroEnabled = CheckAeroEnabled();

                CreateParams cp = base.CreateParams;
                // Without composition the class style draws the shadow; with composition, the DWM
                // frame set up in WndProc does.
                if (!m_aeroEnabled)
                    cp.ClassStyle |= CS_DROPSHADOW;

                return cp;
            }
        }

        /// <summary>
        /// 判断win版本是否大于6.0
        /// </summary>
        /// <returns></returns>
        private bool CheckAeroEnabled()
        {
            // Requires Windows NT version 6 or later for the DWM call; older systems return false.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
            {
                // enabled stays 0 unless the call sets it, which gives false.
                int enabled = 0; DwmIsCompositionEnabled(ref enabled);
                return (enabled == 1) ? true : false;
            }
            return false;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                // With composition on, non-client rendering is enabled (attribute 2, value 2) and
                // the frame is extended 1 pixel on each side. DWM then draws a shadow around the
                // borderless form.
                case WM_NCPAINT:                        // box shadow  
                    if (m_aeroEnabled)
                    {
                        int attrValue = 2;
                        int response = DwmSetWindowAttribute(Handle, 2, ref attrValue, sizeof(int));

                        MARGINS margins = new MARGINS()
                        {
                            bottomHeight = 1,
                            leftWidth = 1,
                            rightWidth = 1,
                            topHeight = 1
                        };
                        int a = DwmExtendFrameIntoClientArea(Handle, ref margins);
                    }
                    break;
                // 0x0001 is the window-creation message, so the same DWM setup also runs once when
                // the window is created.
                case 0x0001:
                    if (m_aeroEnabled)
                    {
                        int attrValue = 2;
                        DwmSetWindowAttribute(Handle, 2, ref attrValue, sizeof(int));

                        MARGINS margins = new MARGINS()
                        {
                            bottomHeight = 1,
                            leftWidth = 1,
                            rightWidth = 1,
                            topHeight = 1
                        };
                        DwmExtendFrameIntoClientArea(Handle, ref margins);
                    }
                    break;
                default:
                    break;



            }

            // The base class handles the message first, so the hit-test result exists before it is
            // changed.
            base.WndProc(ref m);
            // Hits on the form's own client area become caption hits, so a press there drags the
            // window; child controls receive their own hit tests and are not affected.
            if (m.Msg == WM_NCHITTEST && (int)m.Result == HTCLIENT) m.Result = (IntPtr)HTCAPTION;
        }

    }
}
