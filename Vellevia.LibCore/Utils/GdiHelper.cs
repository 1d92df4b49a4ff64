using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 画布共享的绘制状态（缩放、平移、纸张区域、对齐线）和选择框等绘制方法
    /// </summary>
    public static class GdiHelper
    {
        /// <summary>
        /// 当前缩放比例
        /// </summary>
        public static float ZoomScale { get; set; } = 1f;

        /// <summary>
        /// 画布平移量
        /// </summary>
        public static float OffsetX { get; set; }
        public static float OffsetY { get; set; }

        /// <summary>
        /// 当前纸张可用区域
        /// </summary>
        public static Rectangle PaperAvailableBounds { get; set; }

        /// <summary>
        /// 正在拖动画布
        /// </summary>
        public static bool DrawMove { get; set; }

        /// <summary>
        /// 拖动图元时显示对齐线
        /// </summary>
        public static bool DrawLocationLine { get; set; }

        /// <summary>
        /// 多选时不画单个图元的控制点
        /// </summary>
        public static bool DrawTracker { get; set; }

        /// <summary>
        /// 自动对齐的偏移
        /// </summary>
        public static float AutoAlignX { get; set; }
        public static float AutoAlignY { get; set; }

        /// <summary>
        /// 对齐参考线（左、中、右、上、中、下）
        /// </summary>
        public static List<float> AlignLeft { get; } = new List<float>();
        public static List<float> AlignMiddle { get; } = new List<float>();
        public static List<float> AlignRight { get; } = new List<float>();
        public static List<float> AlignTop { get; } = new List<float>();
        public static List<float> AlignCenter { get; } = new List<float>();
        public static List<float> AlignBottom { get; } = new List<float>();

        /// <summary>
        /// 拖动时的虚框（GDI+ 没有异或画法，直接以给定画笔画出）
        /// </summary>
        public static void DrawXORRectangle(Graphics g, Pen pen, RectangleF rect)
        {
            RectangleF r = DrawHelper.GetNormalizedRectangle(rect);
            g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
        }

        public static void DrawXORLine(Graphics g, Pen pen, float x1, float y1, float x2, float y2)
        {
            g.DrawLine(pen, x1, y1, x2, y2);
        }

        /// <summary>
        /// 选中文字的底色：半透明填充，其下文字仍可看清
        /// </summary>
        public static void DrawXORFillRect(Graphics g, Rectangle rect, Color color)
        {
            using (Brush brush = new SolidBrush(Color.FromArgb(96, color)))
            {
                g.FillRectangle(brush, rect);
            }
        }

        /// <summary>
        /// 选择框
        /// </summary>
        public static void DrawSelectRectangle(Graphics g, Pen pen, RectangleF rect)
        {
            RectangleF r = DrawHelper.GetNormalizedRectangle(rect);
            using (Pen dash = (Pen)pen.Clone())
            {
                dash.DashStyle = DashStyle.Dash;
                g.DrawRectangle(dash, r.X, r.Y, r.Width, r.Height);
            }
        }
    }
}
