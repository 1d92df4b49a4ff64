/*
 * Wraps an on/off underline choice so it can be offered as a list of options.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace VelnoTix.DrawObjectPropertyForms
{
    public class UnderlineStyleVO
    {
        public bool LineStyle { get; set; } = false;

        /// <summary>
        /// Returns a new two-item list, with off first and then on.
        /// </summary>
        public static List<UnderlineStyleVO> GetList()
        {
            List<UnderlineStyleVO> list=new List<UnderlineStyleVO>();
            list.Add(new UnderlineStyleVO() {LineStyle=false });
            list.Add(new UnderlineStyleVO() {LineStyle=true });
            return list;
        }
    }
}
