/*
 * Builds eight fixed outline shapes on a 9-unit grid. Each shape is a JSON literal holding a
 * Points array and a base64 Types string, and Newtonsoft.Json turns it into a PathData every time
 * the list is read. Nothing is cached, so each read parses all eight strings again and hands back
 * a new list. If any parse fails, the result is an empty list rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.PathDatas
{
    internal class SudokuDataThick3 : SudokuData
    {
        /// <summary>
        /// Overrides the base value with zero; the 7-unit variant returns the same zero.
        /// </summary>
        public override int Gap => 0;

        /// <summary>
        /// The add order below fixes each shape's index, from top at 0 to all at 7, so a consumer
        /// that selects shapes by position depends on that order.
        /// </summary>
        public override List<PathData> SudokuPathDatas
        {
            get
            {
                try
                {
                    var pathDatas = new List<PathData>();

                    // Width-2 L along the top and left edges: it runs from (9,0) down to (9,2), in
                    // to (2,2), down to (2,9), out to (0,9), then through the origin back to
                    // (9,0).
                    var top = "{\"Points\":[{\"IsEmpty\":false,\"X\":9.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":9.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":0.0}],\"Types\":\"AAEBAQEBgQ==\"}";
                    // A 9 by 2 bar along the top edge, with the walk starting and ending at (9,0)
                    // instead of the origin.
                    var topLeft = "{\"Points\":[{\"IsEmpty\":false,\"X\":9.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":0.0}],\"Types\":\"AAEBAYE=\"}";
                    // A step outline that climbs from (9,4) through (9,9), (3,9), (3,2) and (0,2),
                    // crosses the origin, then follows (5,0), (5,2), (7,2), (7,4) back to its
                    // start.
                    var topRight = "{\"Points\":[{\"IsEmpty\":false,\"X\":9.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":4.0}],\"Types\":\"AAEBAQEBAQEBAYE=\"}";

                    // Much longer than the other shapes and keeps repeated points such as (2,0)
                    // and (8,3) as given; when editing, keep the Types string in step with this
                    // Points array.
                    var left =
                        "{\"Points\":[{\"IsEmpty\":false,\"X\":1.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":3.0}],\"Types\":\"AAEBAQEBAYEAAQEBAQEBAYEAAQEBAQEBAQEBAQEBAQEBAYE=\"}";

                    // A plain 6 by 9 rectangle that starts and ends at the origin.
                    var middle = "{\"Points\":[{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":9.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0}],\"Types\":\"AAEBAYE=\"}";

                    // Stair outline from (9,3) through (9,9), (4,9), (4,7), (2,7), (2,5), (0,5),
                    // the origin, (2,0) and (2,3), closing back at (9,3).
                    var right = "{\"Points\":[{\"IsEmpty\":false,\"X\":9.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":5.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":3.0}],\"Types\":\"AAEBAQEBAQEBAYE=\"}";

                    // A 9 by 6 rectangle, the same as middle with width and height swapped.
                    var bottom = "{\"Points\":[{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0}],\"Types\":\"AAEBAYE=\"}";

                    // The full 9 by 9 square with a 3 by 3 notch cut from the top-left corner,
                    // walked from the inner notch corner (3,3).
                    var all = "{\"Points\":[{\"IsEmpty\":false,\"X\":3.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":3.0}],\"Types\":\"AAEBAQEBgQ==\"}";

                    // The strings are parsed one by one, so a malformed literal throws here, skips
                    // every later parse, and sends control to the catch.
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
                // Reached only after an exception; any partly filled list is discarded, so callers
                // get zero shapes and never a partial subset.
                return new List<PathData>();
            }
        }
    }
}
