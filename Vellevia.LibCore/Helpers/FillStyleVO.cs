/*
 * Option items for fill style pickers. Each item holds a pattern or a texture value plus a display
 * Name, which ToString returns so list controls show it. GetPatternList puts White and Black from
 * HatchStyleEx first, then each distinct HatchStyle value in numeric order. GetTextureList lists
 * every TextureStyle except None.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Vellevia.LibCore.Helpers
{
    /// <summary>
    /// 填充样式选项：图案（FillPattern：HatchStyle，或 1000 以上的 HatchStyleEx）或纹理（FillTexture：TextureStyle）
    /// </summary>
    public class FillStyleVO
    {
        /// <summary>
        /// 图案，-1 为无
        /// </summary>
        public int FillPattern { get; set; } = -1;

        /// <summary>
        /// 纹理，0 为无
        /// </summary>
        public int FillTexture { get; set; } = 0;

        public string Name { get; set; } = "";

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// 图案列表：纯白、纯黑，再是各种阴影线（同值的别名只列一次）
        /// </summary>
        public static List<FillStyleVO> GetPatternList()
        {
            List<FillStyleVO> list = new List<FillStyleVO>
            {
                new FillStyleVO { FillPattern = (int)HatchStyleEx.White, Name = "White" },
                new FillStyleVO { FillPattern = (int)HatchStyleEx.Black, Name = "Black" },
            };
            // HatchStyle has aliases such as Min and Max that share values with other members, so
            // Distinct keeps one item per value. The name shown is whatever ToString gives for
            // that value.
            foreach (int value in Enum.GetValues(typeof(HatchStyle)).Cast<int>().Distinct().OrderBy(v => v))
            {
                list.Add(new FillStyleVO { FillPattern = value, Name = ((HatchStyle)value).ToString() });
            }
            return list;
        }

        /// <summary>
        /// 纹理列表（不含无）
        /// </summary>
        public static List<FillStyleVO> GetTextureList()
        {
            return Enum.GetValues(typeof(TextureStyle)).Cast<TextureStyle>()
                .Where(t => t != TextureStyle.None)
                .Select(t => new FillStyleVO { FillTexture = (int)t, Name = t.ToString() })
                .ToList();
        }
    }
}
