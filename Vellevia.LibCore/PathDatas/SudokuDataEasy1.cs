/*
 * Builds a fixed list of eight path outlines for this layout by parsing hard-coded JSON strings
 * with Json.NET, one string per entry. Nothing is cached: each read of SudokuPathDatas parses
 * every string again and returns a new list in a fixed order. If any parse throws, the whole
 * result is an empty list, never a partial one.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;

namespace Vellevia.LibCore.PathDatas
{
    class SudokuDataEasy1 : SudokuData
    {
        public override int Gap => 0;
        /// <summary>
        /// 数字数独矩阵
        /// 保持原图形的边界和尺寸不变
        /// </summary>
        public override List<PathData> SudokuPathDatas
        {
            // Because the list is rebuilt on each read, a caller may add, remove or reorder
            // entries without changing what the next read returns.
            get
            {
                // The try spans the whole build, so a malformed string in any of the eight entries
                // sends control to the empty-list return below.
                try
                {
                    List<PathData> pathDatas = new List<PathData>();
                    // Each string holds a Points array of X/Y objects and a Types value. IsEmpty
                    // is true exactly where X and Y are both zero, so the coordinates alone fix
                    // the shape. All coordinates here lie between 0 and 8: node1 spans the full 8
                    // by 8 square, while node2 covers only 4 by 1. Types is stored encoded, so
                    // changing the number of points needs a matching Types value.
                    string node1 = "{\"Points\":[{\"IsEmpty\":false,\"X\":1.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":3.582},{\"IsEmpty\":false,\"X\":3.582,\"Y\":0.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":4.134,\"Y\":1.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.134},{\"IsEmpty\":false,\"X\":1.0,\"Y\":8.0}],\"Types\":\"AAEDAwMBAwOD\"}";
                    string node2 = "{\"Points\":[{\"IsEmpty\":false,\"X\":4.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":1.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":1.0}],\"Types\":\"AAEBAYE=\"}";
                    string node3 = "{\"Points\":[{\"IsEmpty\":false,\"X\":0.0,\"Y\":1.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.418,\"Y\":0.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":3.866},{\"IsEmpty\":false,\"X\":8.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":4.418},{\"IsEmpty\":false,\"X\":3.866,\"Y\":1.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":1.0}],\"Types\":\"AAEDAwMBAwOD\"}";
                    // node4 and node5 are the same 1 by 4 strip, and node2 and node7 are the same
                    // 4 by 1 strip. Each is parsed separately, so the list holds distinct objects.
                    string node4 = "{\"Points\":[{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0}],\"Types\":\"AAEBAYE=\"}";
                    string node5 = "{\"Points\":[{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0}],\"Types\":\"AAEBAYE=\"}";
                    string node6 = "{\"Points\":[{\"IsEmpty\":false,\"X\":8.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":3.582,\"Y\":8.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.134},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":3.582},{\"IsEmpty\":false,\"X\":4.134,\"Y\":7.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":7.0}],\"Types\":\"AAEDAwMBAwOD\"}";
                    string node7 = "{\"Points\":[{\"IsEmpty\":false,\"X\":4.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":1.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":1.0}],\"Types\":\"AAEBAYE=\"}";
                    string node8 = "{\"Points\":[{\"IsEmpty\":false,\"X\":7.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":4.418},{\"IsEmpty\":false,\"X\":4.418,\"Y\":8.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":3.866,\"Y\":7.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":3.866},{\"IsEmpty\":false,\"X\":7.0,\"Y\":0.0}],\"Types\":\"AAEDAwMBAwOD\"}";

                    // An exception in any of these eight calls skips every Add below.
                    PathData pathData1 = JsonConvert.DeserializeObject<PathData>(node1);
                    PathData pathData2 = JsonConvert.DeserializeObject<PathData>(node2);
                    PathData pathData3 = JsonConvert.DeserializeObject<PathData>(node3);
                    PathData pathData4 = JsonConvert.DeserializeObject<PathData>(node4);
                    PathData pathData5 = JsonConvert.DeserializeObject<PathData>(node5);
                    PathData pathData6 = JsonConvert.DeserializeObject<PathData>(node6);
                    PathData pathData7 = JsonConvert.DeserializeObject<PathData>(node7);
                    PathData pathData8 = JsonConvert.DeserializeObject<PathData>(node8);

                    // The add order sets each outline's list index, from index 0 for node1 to
                    // index 7 for node8.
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
                // Reached only when the try block threw. The exception is dropped, so callers get
                // an empty list with no error.
                return new List<PathData>();
            }
        }
    }
}
