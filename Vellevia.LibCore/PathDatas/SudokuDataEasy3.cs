/*
 * Supplies eight outlines on a 0 to 6 coordinate range by parsing six hard-coded JSON strings,
 * several of which list more than one closed run of points. The eight list entries are built from
 * these six strings, with node2 and node4 each parsed twice. The list is rebuilt on every read. As
 * in the other layouts, any exception during the build is swallowed and an empty list is returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.PathDatas
{
    /// <summary>
    /// 数字数独矩阵3
    /// 最外轮廓边界和尺寸不变，群出九宫格的分割线中内侧的线会内缩
    /// </summary>
    class SudokuDataEasy3 : SudokuData
    {
        public override int Gap => 0;

        public override List<PathData> SudokuPathDatas
        {
            get
            {
                // All parsing sits inside the try, so a failure in any one string empties the
                // whole result.
                try
                {
                    List<PathData> pathDatas = new List<PathData>();
                    // node0 lists a square from (4,4) to (6,6) that returns to its first point. It
                    // is followed by a second run through (0,0), (0,6), (2,6), (2,2), (6,2) and
                    // (6,0), then back to the origin. The IsEmpty true entries are simply points
                    // at (0,0).
                    string node0 = "{\"Points\":[{\"IsEmpty\":false,\"X\":6.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":4.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0}],\"Types\":\"AAEBAYEAAQEBAQEBgQ==\"}";
                    // node2 holds two 6 by 2 bands, one from y 0 to 2 and one from y 4 to 6, with
                    // the strip between them left open.
                    string node2 = "{\"Points\":[{\"IsEmpty\":false,\"X\":6.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":4.0}],\"Types\":\"AAEBAYEAAQEBAYE=\"}";
                    string node3 = "{\"Points\":[{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0}],\"Types\":\"AAEBAYEAAQEBAQEBgQ==\"}";
                    // node4 is the vertical counterpart of node2: two bands 6 units tall, from x 0
                    // to 2 and from x 4 to 6.
                    string node4 = "{\"Points\":[{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0}],\"Types\":\"AAEBAYEAAQEBAYE=\"}";
                    string node5 = "{\"Points\":[{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0}],\"Types\":\"AAEBAYEAAQEBAQEBgQ==\"}";
                    string node6 = "{\"Points\":[{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0}],\"Types\":\"AAEBAYEAAQEBAQEBgQ==\"}";

                    // The sources for list indices 0 to 7 are node0, node2, node3, node4, node4,
                    // node5, node2 and node6, in that order. The pathData variable numbers follow
                    // the indices, not the node names.
                    PathData pathData0 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(node0);
                    PathData pathData1 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(node2);
                    PathData pathData2 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(node3);
                    // Parsing node4 a second time gives a separate object with equal points, so a
                    // change to one list entry does not show in the other.
                    PathData pathData3 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(node4);
                    PathData pathData4 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(node4);
                    PathData pathData5 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(node5);
                    PathData pathData6 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(node2);
                    PathData pathData7 = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>(node6);

                    // Callers see the entries in this index order. node3 appears once, at index 2,
                    // and node6 only at index 7.
                    pathDatas.Add(pathData0);
                    pathDatas.Add(pathData1);
                    pathDatas.Add(pathData2);
                    pathDatas.Add(pathData3);
                    pathDatas.Add(pathData4);
                    pathDatas.Add(pathData5);
                    pathDatas.Add(pathData6);
                    pathDatas.Add(pathData7);
                    return pathDatas;
                }
                catch (Exception)
                {
                }
                // Reached only after a caught exception, so callers cannot tell a failed build
                // from a layout with no outlines.
                return new List<PathData>();
            }
        }
    }
}
