/*
 * Holds a label serial string and two integer lists; the constructor sets nothing, so both lists
 * start null.
 */
using System.Collections.Generic;

namespace Vellevia.LibCore.Utils
{
    public partial class LabelHeatVO
    {
        public LabelHeatVO()
        {

        }
        public string LabelSN { get; set; }

        public List<int> LabelHeatH { get; set; }

        public List<int> LabelHeatL { get; set; }
    }
}
