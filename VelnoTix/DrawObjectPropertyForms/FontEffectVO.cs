/*
 * Offers the font effects a user can pick as name/effect pairs, built by a static factory into a
 * list in a fixed order. ToString returns Name, so list controls that show items by their text
 * display the name.
 */
using System.Collections.Generic;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// Pairs a display name with a FontEffect value.
    /// </summary>
    public class FontEffectVO
    {
        /// <summary>
        /// The default name only applies to instances created without one. Every entry from the
        /// factory sets its own.
        /// </summary>
        public string Name { get; set; } = "普通";
        public FontEffect Effect { get; set; } = FontEffect.None;

        public override string ToString() => Name;

        /// <summary>
        /// A new list is built on each call, so callers may change it freely. The first entry is
        /// FontEffect.None.
        /// </summary>
        public static List<FontEffectVO> GetFontEffects()
        {
            var list = new List<FontEffectVO>();
            list.Add(new FontEffectVO { Name = "无", Effect = FontEffect.None });
            list.Add(new FontEffectVO { Name = "阴影浅", Effect = FontEffect.ShadowLight });
            list.Add(new FontEffectVO { Name = "阴影", Effect = FontEffect.Shadow });
            list.Add(new FontEffectVO { Name = "水平", Effect = FontEffect.Level });
            list.Add(new FontEffectVO { Name = "轮廓线", Effect = FontEffect.Profile });
            list.Add(new FontEffectVO { Name = "包围线", Effect = FontEffect.Baowei });
            list.Add(new FontEffectVO { Name = "外框", Effect = FontEffect.Out });
            list.Add(new FontEffectVO { Name = "颜色反转", Effect = FontEffect.Reverse });
            return list;
        }
    }
}
