/*
 * Measures a single run of text for layout. Vertical metrics come from the font family's design
 * units, scaled to pixels at the Graphics object's vertical DPI, and the width comes from the
 * native GDI text extent, with a GDI+ fallback. Measure fills a TextBoxInfo that DrawDebug and
 * GetBaselineY then read; no state is kept between calls.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 文字测量结果
    /// </summary>
    public struct TextBoxInfo
    {
        public string Text;
        public Font Font;

        public float Width;   // 文本宽度
        public float Height;  // 总高度

        public float Ascent;  // 上伸部
        public float Descent; // 下伸部

        public float TopPadding;    // 上部空白
        public float BottomPadding; // 底部空白

        public float BaselineOffset; // 基线相对 textbox 顶部的偏移
        public float LineSpacing;    // 单行行距（px）

        public override string ToString()
        {
            return $"Width={Width:F2}, Height={Height:F2}, BaselineOffset={BaselineOffset:F2}";
        }
    }

    /// <summary>
    /// 精确测量文本的 textbox 高度与排版指标（基于 FontFamily 原生度量，DPI 精确）
    /// </summary>
    public static class TextMetricsHelper
    {

        /// <summary>
        /// Matches the native SIZE layout of two 32-bit ints that GetTextExtentPoint32 fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SIZE
        {
            public int cx;
            public int cy;
        }

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetTextExtentPoint32(IntPtr hdc, string text, int len, out SIZE size);

        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr obj);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr obj);


        public static TextBoxInfo Measure(Graphics g, string text, Font font)
        {
            if (g == null) throw new ArgumentNullException(nameof(g));
            // Empty text is rejected too, with ArgumentNullException rather than
            // ArgumentException.
            if (string.IsNullOrEmpty(text)) throw new ArgumentNullException(nameof(text));
            if (font == null) throw new ArgumentNullException(nameof(font));

            var info = new TextBoxInfo
            {
                Text = text,
                Font = font
            };
            // ---------- 1. 字体原生度量 ----------
            var fam = font.FontFamily;
            var style = font.Style;

            int designAscent = fam.GetCellAscent(style);
            int designDescent = fam.GetCellDescent(style);
            int designLine = fam.GetLineSpacing(style);

            // Converts the point size to pixels, treating Font.Size as points; e.g. 12 pt at 96
            // DPI gives 16 px.
            float emSize = font.Size * g.DpiY / 72f; // 字体 em 尺寸（像素）

            info.Ascent = emSize * designAscent / designLine;
            info.Descent = emSize * designDescent / designLine;
            info.LineSpacing = emSize;
            // Height and LineSpacing are simply the em size, not ascent plus descent.
            info.Height = emSize;
            info.TopPadding = emSize * (designLine - designAscent) / designLine;
            info.BottomPadding = emSize * (designLine - (designAscent + designDescent)) / designLine;
            info.BaselineOffset = info.TopPadding + info.Ascent;

            // ---------- 2. 测量文本宽度 ----------
            info.Width = MeasureTextWidthGDI(g, text, font);

            return info;
        }

        /// <summary>
        /// 调试绘制（可视化文字框）
        /// </summary>
        public static void DrawDebug(Graphics g, float x, float y, TextBoxInfo box)
        {
            // Red marks the top edge, blue the baseline, and green the bottom of ascent plus
            // descent below the top padding.
            var penRed = new Pen(Color.Red, 1);
            var penBlue = new Pen(Color.Blue, 1);
            var penGreen = new Pen(Color.Green, 1);

            // textbox 外边框
            g.DrawLine(penRed, x, y, x + box.Width, y);

            // 基线
            g.DrawLine(penBlue, x, y + box.BaselineOffset, x + box.Width, y + box.BaselineOffset);

            // 字体 cell 高度
            float bottomY = y + box.TopPadding + box.Ascent + box.Descent;
            // With the sample metrics from Measure, the green line sits 20 px down while Height is
            // 16.
            g.DrawLine(penGreen, x, bottomY, x + box.Width, bottomY);
        }

        /// <summary>
        /// 计算精确位置：基线距离顶部坐标
        /// </summary>
        public static float GetBaselineY(float topY, TextBoxInfo box) => topY + box.BaselineOffset;

        // ---------------------------
        // 内部方法：精确宽度测量
        // ---------------------------

        /// <summary>
        /// 精确测量单行文本宽度，使用 GDI GetTextExtentPoint32
        /// </summary>
        private static float MeasureTextWidthGDI(Graphics g, string text, Font font)
        {
            // 获取设备上下文
            IntPtr hdc = g.GetHdc();
            // GetHdc holds the Graphics until ReleaseHdc, so no drawing through g may happen
            // before the release on either path.
            try
            {
            // The font handle is created for each call and is deleted after the old font has been
            // selected back into the device context.
            IntPtr hFont = font.ToHfont();
            IntPtr hOldFont = SelectObject(hdc, hFont);

            SIZE size;
            GetTextExtentPoint32(hdc, text, text.Length, out size);

            // 恢复旧字体
            SelectObject(hdc, hOldFont);
            DeleteObject(hFont);
            g.ReleaseHdc(hdc);

            // Whole-pixel width as reported by GDI, returned as a float.
            return size.cx;
            }
            catch (TypeLoadException)
            {
                // No gdi32 (Mono on Linux): the DC is handed back and GDI+ measures instead.
                g.ReleaseHdc(hdc);
                return g.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic).Width;
            }
        }
    }
}
