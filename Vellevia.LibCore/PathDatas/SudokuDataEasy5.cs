/*
 * Supplies an eight-piece outline as PathData entries parsed from embedded JSON with Json.NET.
 * Four strings (A, C, F and H) hold nine points each, spread over 0 to 8 on both axes. The other
 * four (B, D, E and G) hold five points each, all within a 4 by 1 or 1 by 4 box. The getter parses
 * the strings in a mixed order and adds them so the list reads H, B, F, D, E, C, G, A. Parsing
 * runs again on every read, and any exception gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;

namespace Vellevia.LibCore.PathDatas
{
    /// <summary>
    /// 形状数独一
    /// </summary>
    class SudokuDataEasy5 : SudokuData
    {
        /// <summary>
        /// Gap is fixed at zero for this shape.
        /// </summary>
        public override int Gap => 0;
        /// <summary>
        /// Each read returns new objects, so a caller that edits one entry does not change later
        /// reads.
        /// </summary>
        public override List<PathData> SudokuPathDatas
        {
            get
            {
                // A single try guards all eight parses; if any one fails, none of the results are
                // returned.
                try
                {
                    var PathDatas = new List<PathData>();
                    //左上
                    var A = @"{""Points"":[{""IsEmpty"":false,""X"":1.0,""Y"":8.0},{""IsEmpty"":false,""X"":0.0,""Y"":8.0},{""IsEmpty"":false,""X"":0.0,""Y"":3.582},{""IsEmpty"":false,""X"":3.582,""Y"":0.0},{""IsEmpty"":false,""X"":8.0,""Y"":0.0},{""IsEmpty"":false,""X"":8.0,""Y"":1.0},{""IsEmpty"":false,""X"":4.134,""Y"":1.0},{""IsEmpty"":false,""X"":1.0,""Y"":4.134},{""IsEmpty"":false,""X"":1.0,""Y"":8.0}],""Types"":""AAEDAwMBAwOD""}";
                    //右上
                    var B = @"{""Points"":[{""IsEmpty"":false,""X"":4.0,""Y"":1.0},{""IsEmpty"":false,""X"":0.0,""Y"":1.0},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":4.0,""Y"":0.0},{""IsEmpty"":false,""X"":4.0,""Y"":1.0}],""Types"":""AAEBAYE=""}";
                    //右上
                    var C = @"{""Points"":[{""IsEmpty"":false,""X"":0.0,""Y"":1.0},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":4.418,""Y"":0.0},{""IsEmpty"":false,""X"":8.0,""Y"":3.866},{""IsEmpty"":false,""X"":8.0,""Y"":8.0},{""IsEmpty"":false,""X"":7.0,""Y"":8.0},{""IsEmpty"":false,""X"":7.0,""Y"":4.418},{""IsEmpty"":false,""X"":3.866,""Y"":1.0},{""IsEmpty"":false,""X"":0.0,""Y"":1.0}],""Types"":""AAEDAwMBAwOD""}";
                    //左一
                    var D = @"{""Points"":[{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":1.0,""Y"":0.0},{""IsEmpty"":false,""X"":1.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0}],""Types"":""AAEBAYE=""}";
                    //右一
                    var E = @"{""Points"":[{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":1.0,""Y"":0.0},{""IsEmpty"":false,""X"":1.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0}],""Types"":""AAEBAYE=""}";
                    //左下
                    var F = @"{""Points"":[{""IsEmpty"":false,""X"":8.0,""Y"":7.0},{""IsEmpty"":false,""X"":8.0,""Y"":8.0},{""IsEmpty"":false,""X"":3.582,""Y"":8.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.134},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":1.0,""Y"":0.0},{""IsEmpty"":false,""X"":1.0,""Y"":3.582},{""IsEmpty"":false,""X"":4.134,""Y"":7.0},{""IsEmpty"":false,""X"":8.0,""Y"":7.0}],""Types"":""AAEDAwMBAwOD""}";
                    //右下
                    var G = @"{""Points"":[{""IsEmpty"":false,""X"":4.0,""Y"":1.0},{""IsEmpty"":false,""X"":0.0,""Y"":1.0},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":4.0,""Y"":0.0},{""IsEmpty"":false,""X"":4.0,""Y"":1.0}],""Types"":""AAEBAYE=""}";
                    //右下
                    var H = @"{""Points"":[{""IsEmpty"":false,""X"":7.0,""Y"":0.0},{""IsEmpty"":false,""X"":8.0,""Y"":0.0},{""IsEmpty"":false,""X"":8.0,""Y"":4.418},{""IsEmpty"":false,""X"":4.418,""Y"":8.0},{""IsEmpty"":false,""X"":0.0,""Y"":8.0},{""IsEmpty"":false,""X"":0.0,""Y"":7.0},{""IsEmpty"":false,""X"":3.866,""Y"":7.0},{""IsEmpty"":false,""X"":7.0,""Y"":3.866},{""IsEmpty"":false,""X"":7.0,""Y"":0.0}],""Types"":""AAEDAwMBAwOD""}";
                    //解析成PathData
                    var PathData8 = JsonConvert.DeserializeObject<PathData>(H);
                    // The variable numbers do not follow the string letters: PathData8 comes from
                    // H, PathData2 from F, PathData5 from C and PathData7 from A. List positions
                    // must therefore be read from the Add calls, not from the string names.
                    var PathData1 = JsonConvert.DeserializeObject<PathData>(B);
                    var PathData2 = JsonConvert.DeserializeObject<PathData>(F);
                    // D and E hold identical points, and so do B and G, so indexes 3 and 4 match,
                    // as do indexes 1 and 6.
                    var PathData3 = JsonConvert.DeserializeObject<PathData>(D);
                    var PathData4 = JsonConvert.DeserializeObject<PathData>(E);
                    var PathData5 = JsonConvert.DeserializeObject<PathData>(C);
                    var PathData6 = JsonConvert.DeserializeObject<PathData>(G);
                    var PathData7 = JsonConvert.DeserializeObject<PathData>(A);
                    //加入相应位置
                    PathDatas.Add(PathData8);
                    // Index 0 is H, then B, F, D, E, C, G, and A at index 7.
                    PathDatas.Add(PathData1);
                    PathDatas.Add(PathData2);
                    PathDatas.Add(PathData3);
                    PathDatas.Add(PathData4);
                    PathDatas.Add(PathData5);
                    PathDatas.Add(PathData6);
                    PathDatas.Add(PathData7);
                    // On success the list always has eight entries.
                    return PathDatas;
                }
                catch (Exception) { }
                // This is reached only when a parse threw; the caller gets an empty list rather
                // than null.
                return new List<PathData>();
            }
        }
    }
}
