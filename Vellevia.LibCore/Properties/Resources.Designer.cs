// Stands in for the missing Resources.resx and its designer class: the images are blank
// placeholders of a fitting size, the cursors simple line shapes, all made in code.
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;

namespace Vellevia.LibCore.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new PlaceholderResourceManager();
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap printdirection => new Bitmap(30, 30);
        internal static Bitmap printdirectionDown => new Bitmap(30, 30);
        internal static Bitmap printdirectionv => new Bitmap(30, 30);
        internal static Bitmap rfid => new Bitmap(64, 32);

        /// <summary>竖排文字的光标（横向的 I 形）</summary>
        internal static byte[] IbeamVertical => MakeCursor(new[] { new[] { 8, 16, 24, 16 }, new[] { 8, 12, 8, 20 }, new[] { 24, 12, 24, 20 } });
        /// <summary>拖动表格横线的光标</summary>
        internal static byte[] crsHSplit => MakeCursor(new[] { new[] { 6, 15, 26, 15 }, new[] { 6, 17, 26, 17 }, new[] { 16, 6, 16, 13 }, new[] { 16, 19, 16, 26 }, new[] { 14, 8, 18, 8 }, new[] { 14, 24, 18, 24 } });
        /// <summary>拖动表格竖线的光标</summary>
        internal static byte[] crsVSplit => MakeCursor(new[] { new[] { 15, 6, 15, 26 }, new[] { 17, 6, 17, 26 }, new[] { 6, 16, 13, 16 }, new[] { 19, 16, 26, 16 }, new[] { 8, 14, 8, 18 }, new[] { 24, 14, 24, 18 } });

        /// <summary>
        /// 32x32 单色 .cur 文件，热点在中心；每条线为水平或竖直的 {x0, y0, x1, y1}
        /// </summary>
        private static byte[] MakeCursor(int[][] lines)
        {
            byte[] xor = new byte[128];
            byte[] and = new byte[128];
            for (int i = 0; i < and.Length; i++) and[i] = 0xFF;
            foreach (int[] l in lines)
            {
                for (int y = l[1]; y <= l[3]; y++)
                    for (int x = l[0]; x <= l[2]; x++)
                    {
                        int row = 31 - y; // 自下而上
                        and[row * 4 + x / 8] &= (byte)~(0x80 >> (x % 8));
                    }
            }
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((short)0); w.Write((short)2); w.Write((short)1);
            w.Write((byte)32); w.Write((byte)32); w.Write((byte)2); w.Write((byte)0);
            w.Write((short)16); w.Write((short)16);
            w.Write(40 + 8 + 128 + 128); w.Write(22);
            w.Write(40); w.Write(32); w.Write(64); w.Write((short)1); w.Write((short)1);
            w.Write(0); w.Write(256); w.Write(0); w.Write(0); w.Write(2); w.Write(0);
            w.Write(0); w.Write(0x00FFFFFF);
            w.Write(xor); w.Write(and);
            w.Flush();
            return ms.ToArray();
        }

        /// <summary>
        /// 按名称取资源：纹理（Texture_*）为 16x16 的空白图
        /// </summary>
        private class PlaceholderResourceManager : ResourceManager
        {
            public override object GetObject(string name)
            {
                return GetObject(name, null);
            }

            public override object GetObject(string name, CultureInfo culture)
            {
                if (name != null && name.StartsWith("Texture_"))
                {
                    Bitmap bitmap = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(bitmap))
                        g.Clear(Color.White);
                    return bitmap;
                }
                return null;
            }
        }
    }
}
