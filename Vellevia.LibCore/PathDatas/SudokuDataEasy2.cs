/*
 * Supplies eight outlines for another layout by parsing hard-coded JSON strings into PathData
 * objects on every read of SudokuPathDatas. Coordinates here stay within 0 to 4, and the entries
 * come in two shapes: four 2 by 2 squares and four 4 by 4 L-shaped outlines. Any exception while
 * parsing leaves the caller with an empty list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;

namespace Vellevia.LibCore.PathDatas
{
    /// <summary>
    /// 数字数独矩阵2
    /// 保持原图形的边界和尺寸不变
    /// </summary>
    class SudokuDataEasy2 : SudokuData
    {
        public override int Gap => 0;

        public override List<PathData> SudokuPathDatas
        {
            get
            {
                // Because the try covers the whole build, one bad string discards all eight
                // entries, not just the faulty one.
                try
                {
                    List<PathData> pathDatas = new List<PathData>();
                    // node1 runs (4,0), (4,2), (2,2), (2,4), (0,4), (0,0) and back to (4,0). That
                    // is the 4 by 4 square minus its 2 by 2 corner from (2,2) to (4,4). node3,
                    // node6 and node8 are the same size, each with a different corner cut away.
                    string node1 = "{\"Points\":[{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0}],\"Types\":\"AAEBAQEBgQ==\"}";
                    // node2, node4, node5 and node7 are identical strings for the 2 by 2 square.
                    // Each still gets its own Deserialize call and its own object.
                    string node2 = "{\"Points\":[{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0}],\"Types\":\"AAEBAYE=\"}";
                    string node3 = "{\"Points\":[{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0}],\"Types\":\"AAEBAQEBgQ==\"}";
                    string node4 = "{\"Points\":[{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0}],\"Types\":\"AAEBAYE=\"}";
                    string node5 = "{\"Points\":[{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0}],\"Types\":\"AAEBAYE=\"}";
                    // This outline starts and ends on the origin, which is why its first and last
                    // points carry IsEmpty true. The flag follows from X and Y both being zero.
                    string node6 = "{\"Points\":[{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0}],\"Types\":\"AAEBAQEBgQ==\"}";
                    string node7 = "{\"Points\":[{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0}],\"Types\":\"AAEBAYE=\"}";
                    string node8 = "{\"Points\":[{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0}],\"Types\":\"AAEBAQEBgQ==\"}";

                    PathData pathData1 = JsonConvert.DeserializeObject<PathData>(node1);
                    PathData pathData2 = JsonConvert.DeserializeObject<PathData>(node2);
                    PathData pathData3 = JsonConvert.DeserializeObject<PathData>(node3);
                    PathData pathData4 = JsonConvert.DeserializeObject<PathData>(node4);
                    PathData pathData5 = JsonConvert.DeserializeObject<PathData>(node5);
                    PathData pathData6 = JsonConvert.DeserializeObject<PathData>(node6);
                    PathData pathData7 = JsonConvert.DeserializeObject<PathData>(node7);
                    PathData pathData8 = JsonConvert.DeserializeObject<PathData>(node8);

                    // The L-shaped outlines land at indices 0, 2, 5 and 7 and the squares at 1, 3,
                    // 4 and 6. Keep this order when editing, since the list carries no other label
                    // for each entry.
                    pathDatas.Add(pathData1);
                    pathDatas.Add(pathData2);
                    pathDatas.Add(pathData3);
                    pathDatas.Add(pathData4);
                    pathDatas.Add(pathData5);
                    pathDatas.Add(pathData6);
                    pathDatas.Add(pathData7);
                    pathDatas.Add(pathData8);
                    return pathDatas;
                }
                catch (Exception)
                {
                }
                // Returned only after a caught exception, which is neither logged nor rethrown.
                return new List<PathData>();
            }
        }
    }
}
