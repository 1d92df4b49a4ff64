using System.Drawing;
using Vellevia.UsbDev;

namespace Vellevia.UsbDev
{
    // Moved here from UsbDev's JdlConstants.cs: PrinterManager's colour mapping needs it in LibCore.
    /// <summary>
    /// Stored as a byte; the order of the members sets their numeric values, starting at zero.
    /// </summary>
    public enum RibLabColor : byte {
        Orange,
        Transparent,
        White,
        Black,
        Red,
        Blue,
        Yellow,
        Green,
        Pink,
        Silver
    }
}

namespace Vellevia.LibCore.Utils
{
    public static partial class PrinterManager
    {
        /// <summary>
        /// 颜色转碳带颜色编号，未列出的颜色为黑色（同 frmPrintCrt.Color2Enum）
        /// </summary>
        public static RibLabColor Color2Enum(Color c)
        {
            if (c == Color.Orange) return RibLabColor.Orange;
            if (c == Color.Transparent) return RibLabColor.Transparent;
            if (c == Color.White) return RibLabColor.White;
            if (c == Color.Black) return RibLabColor.Black;
            if (c == Color.Red) return RibLabColor.Red;
            if (c == Color.Blue) return RibLabColor.Blue;
            if (c == Color.Yellow) return RibLabColor.Yellow;
            if (c == Color.Green) return RibLabColor.Green;
            if (c == Color.Pink) return RibLabColor.Pink;
            if (c == Color.Silver) return RibLabColor.Silver;
            return RibLabColor.Black;
        }

        /// <summary>
        /// 碳带颜色编号转颜色；透明、银色和未知编号为白色（同 frmPrintCrt.Enum2Color，不是 Color2Enum 的逆运算）
        /// </summary>
        public static Color Enum2Color(RibLabColor rlc)
        {
            switch (rlc)
            {
                case RibLabColor.Orange: return Color.Orange;
                case RibLabColor.Black: return Color.Black;
                case RibLabColor.Red: return Color.Red;
                case RibLabColor.Blue: return Color.Blue;
                case RibLabColor.Yellow: return Color.Yellow;
                case RibLabColor.Green: return Color.Green;
                case RibLabColor.Pink: return Color.Pink;
                default: return Color.White;
            }
        }
    }
}
