/*
 * Builds the same eight-shape set as the 9-unit version, scaled to a 7-unit grid. Each shape is
 * parsed from its JSON literal with Newtonsoft.Json into a new PathData on every read, and nothing
 * is kept between calls. The shapes go into the list in a fixed order, and any parse failure turns
 * the whole result into an empty list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.PathDatas
{
    internal class SudokuDataThin3 : SudokuData
    {
        /// <summary>
        /// Zero, the same as the 9-unit variant, so only the outline coordinates tell the two sets
        /// apart.
        /// </summary>
        public override int Gap => 0;

        /// <summary>
        /// Indexes match the add order, top at 0 through all at 7, which mirrors the 9-unit class
        /// so that a positional consumer can use either set.
        /// </summary>
        public override List<PathData> SudokuPathDatas
        {
            get
            {
                try
                {
                    var pathDatas = new List<PathData>();

                    // Width-2 L along the top and left edges, with its outer length cut to 7: it
                    // runs (7,0), (7,2), (2,2), (2,7), (0,7), the origin, (7,0).
                    var top = "{\"Points\":[{\"IsEmpty\":false,\"X\":7.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":7.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":0.0}],\"Types\":\"AAEBAQEBgQ==\"}";
                    // A 7 by 2 top bar that starts and ends at the origin.
                    var topLeft = "{\"Points\":[{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0}],\"Types\":\"AAEBAYE=\"}";
                    // Begins at (0,2), passes the origin, and steps through (4,0), (4,2), (7,2),
                    // (7,7), (3,7) and (3,2) before returning to (0,2).
                    var topRight = "{\"Points\":[{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0}],\"Types\":\"AAEBAQEBAQGB\"}";

                    // Several runs of points packed into one literal, with repeats such as (2,0)
                    // and (4,2) kept as given; any change to Points needs a matching change to
                    // Types.
                    var left =
                        "{\"Points\":[{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0}],\"Types\":\"AAEBAQEBAYEAAQEBAQEBAYEAAQEBAQEBAQGB\"}";

                    // A plain 4 by 7 rectangle from the origin.
                    var middle = "{\"Points\":[{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":7.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0}],\"Types\":\"AAEBAYE=\"}";

                    // Stair outline through (7,3), (7,7), (2,7), (2,4), (0,4), the origin, (2,0)
                    // and (2,3), closing at (7,3).
                    var right = "{\"Points\":[{\"IsEmpty\":false,\"X\":7.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":3.0}],\"Types\":\"AAEBAQEBAQGB\"}";

                    // A 7 by 4 rectangle, the same as middle with its axes swapped.
                    var bottom = "{\"Points\":[{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0}],\"Types\":\"AAEBAYE=\"}";

                    // A 7 by 7 square with a 3 by 3 top-left notch; the notch keeps the same size
                    // as in the 9-unit set while the outer edge shrinks from 9 to 7.
                    var all = "{\"Points\":[{\"IsEmpty\":false,\"X\":3.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":3.0}],\"Types\":\"AAEBAQEBgQ==\"}";

                    // Each call makes a fresh object, and an exception from any of these eight
                    // calls abandons the rest.
                    var all1 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(top);
                    var all2 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(topLeft);
                    var all3 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(topRight);
                    var all4 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(left);
                    var all5 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(middle);
                    var all6 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(right);
                    var all7 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(bottom);
                    var all8 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(all);

                    pathDatas.Add(all1);
                    pathDatas.Add(all2);
                    pathDatas.Add(all3);
                    pathDatas.Add(all4);
                    pathDatas.Add(all5);
                    pathDatas.Add(all6);
                    pathDatas.Add(all7);
                    pathDatas.Add(all8);

                    return pathDatas;
                }
                catch (Exception)
                {
                }
                // Only an exception lands here, and it yields an empty list instead of the shapes
                // parsed so far.
                return new List<PathData>();
            }
        }
    }
}
