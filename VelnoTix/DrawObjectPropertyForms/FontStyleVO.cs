/*
 * Pairs display names with System.Drawing FontStyle flags. A static factory returns them as a
 * fresh list in a fixed order, and ToString shows the name.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoTix.DrawObjectPropertyForms
{
    public class FontStyleVO
    {
        public string Name { get; set; } = "普通";
        /// <summary>
        /// FontStyle is a flags enum, so an entry can combine styles.
        /// </summary>
        public FontStyle Style { get; set; } = FontStyle.Regular;

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Four entries: regular, italic, bold, and bold combined with italic through a bitwise OR.
        /// </summary>
        public static List<FontStyleVO> GetFontStyles()
        {
            List<FontStyleVO> list = new List<FontStyleVO>();
            list.Add(new FontStyleVO() { Name = "普通", Style = FontStyle.Regular });
            list.Add(new FontStyleVO() { Name = "斜体", Style = FontStyle.Italic });
            list.Add(new FontStyleVO() { Name = "粗体", Style = FontStyle.Bold });
            list.Add(new FontStyleVO() { Name = "粗斜体", Style = FontStyle.Bold | FontStyle.Italic });
            return list;
        }
    }
}
