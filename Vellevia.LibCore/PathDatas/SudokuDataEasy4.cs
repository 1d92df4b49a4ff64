/*
 * Supplies a fixed shape as eight PathData entries through the SudokuData base type. Each entry is
 * stored as a JSON string and parsed with Json.NET into a System.Drawing.Drawing2D.PathData. The
 * Add calls then put the entries in a set order, so each entry keeps a fixed index. Nothing is
 * cached, so every read of SudokuPathDatas parses all eight strings again and returns a new list.
 * Any exception while parsing is swallowed and an empty list comes back instead.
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
    class SudokuDataEasy4 : SudokuData
    {
        /// <summary>
        /// Gap is fixed at zero for this shape.
        /// </summary>
        public override int Gap => 0;
        /// <summary>
        /// Each read builds new PathData objects, so changes a caller makes to a returned entry do
        /// not carry into the next read.
        /// </summary>
        public override List<PathData> SudokuPathDatas
        {
            get
            {
                // One try block covers every parse below, so a single bad string fails the whole
                // property; the list is never left half filled.
                try
                {
                    // This list is only returned if all eight parses succeed; on an exception it
                    // is dropped and the empty list at the end is returned instead.
                    var PathDatas = new List<PathData>();
                    //左上
                    var A = @"{""Points"":[{""IsEmpty"":false,""X"":10.0,""Y"":4.0},{""IsEmpty"":false,""X"":10.0,""Y"":0.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":4.0,""Y"":0.0},{""IsEmpty"":false,""X"":4.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":8.0,""Y"":4.0},{""IsEmpty"":false,""X"":8.0,""Y"":0.0},{""IsEmpty"":false,""X"":10.0,""Y"":0.0},{""IsEmpty"":false,""X"":10.0,""Y"":4.0},{""IsEmpty"":false,""X"":8.0,""Y"":4.0},{""IsEmpty"":false,""X"":8.0,""Y"":4.0}],""Types"":""AAEAAQEBAYEAAQEBAYE=""}";
                    //右上
                    var B = @"{""Points"":[{""IsEmpty"":false,""X"":8.0,""Y"":4.0},{""IsEmpty"":false,""X"":8.0,""Y"":0.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":2.0,""Y"":0.0},{""IsEmpty"":false,""X"":2.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":0.0},{""IsEmpty"":false,""X"":8.0,""Y"":0.0},{""IsEmpty"":false,""X"":8.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0}],""Types"":""AAEAAQEBAYEAAQEBAYE=""}";
                    //右上
                    var C = @"{""Points"":[{""IsEmpty"":false,""X"":10.0,""Y"":4.0},{""IsEmpty"":false,""X"":10.0,""Y"":0.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":2.0,""Y"":0.0},{""IsEmpty"":false,""X"":2.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":0.0},{""IsEmpty"":false,""X"":10.0,""Y"":0.0},{""IsEmpty"":false,""X"":10.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0}],""Types"":""AAEAAQEBAYEAAQEBAYE=""}";
                    //左一
                    var D = @"{""Points"":[],""Types"":""AAEAAQEBAYEAAQEBAYE=""}";
                    //右一
                    var E = @"{""Points"":[],""Types"":""AAEAAQEBAYEAAQEBAYE=""}";
                    //左下
                    var F = @"{""Points"":[{""IsEmpty"":false,""X"":10.0,""Y"":4.0},{""IsEmpty"":false,""X"":10.0,""Y"":0.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":4.0,""Y"":0.0},{""IsEmpty"":false,""X"":4.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":8.0,""Y"":4.0},{""IsEmpty"":false,""X"":8.0,""Y"":0.0},{""IsEmpty"":false,""X"":10.0,""Y"":0.0},{""IsEmpty"":false,""X"":10.0,""Y"":4.0},{""IsEmpty"":false,""X"":8.0,""Y"":4.0},{""IsEmpty"":false,""X"":8.0,""Y"":4.0}],""Types"":""AAEAAQEBAYEAAQEBAYE=""}";
                    //右下
                    var G = @"{""Points"":[{""IsEmpty"":false,""X"":8.0,""Y"":4.0},{""IsEmpty"":false,""X"":8.0,""Y"":0.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":2.0,""Y"":0.0},{""IsEmpty"":false,""X"":2.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":0.0},{""IsEmpty"":false,""X"":8.0,""Y"":0.0},{""IsEmpty"":false,""X"":8.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0}],""Types"":""AAEAAQEBAYEAAQEBAYE=""}";
                    //右下
                    var H = @"{""Points"":[{""IsEmpty"":false,""X"":10.0,""Y"":4.0},{""IsEmpty"":false,""X"":10.0,""Y"":0.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":true,""X"":0.0,""Y"":0.0},{""IsEmpty"":false,""X"":2.0,""Y"":0.0},{""IsEmpty"":false,""X"":2.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":0.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":0.0},{""IsEmpty"":false,""X"":10.0,""Y"":0.0},{""IsEmpty"":false,""X"":10.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0},{""IsEmpty"":false,""X"":6.0,""Y"":4.0}],""Types"":""AAEAAQEBAYEAAQEBAYE=""}";
                    //解析成PathData
                    var PathData1 = JsonConvert.DeserializeObject<PathData>(B);
                    // Json.NET reads Points into a PointF array and reads Types, a base64 string,
                    // into a byte array; both arrays end up on the new PathData.
                    var PathData2 = JsonConvert.DeserializeObject<PathData>(C);
                    // D and E list no points, so the entries at indexes 3 and 4 have an empty
                    // Points array alongside their Types bytes.
                    var PathData3 = JsonConvert.DeserializeObject<PathData>(D);
                    var PathData4 = JsonConvert.DeserializeObject<PathData>(E);
                    // F matches A point for point, and G and H match B and C, so the last three
                    // entries repeat the first three.
                    var PathData5 = JsonConvert.DeserializeObject<PathData>(F);
                    var PathData6 = JsonConvert.DeserializeObject<PathData>(G);
                    var PathData7 = JsonConvert.DeserializeObject<PathData>(H);
                    // A is parsed last into PathData8, but the Add calls put it first.
                    var PathData8 = JsonConvert.DeserializeObject<PathData>(A);
                    //加入相应位置
                    PathDatas.Add(PathData8);
                    // The resulting order is A, B, C, D, E, F, G, H at indexes 0 to 7. Swapping
                    // any two Add calls moves a piece to another index.
                    PathDatas.Add(PathData1);
                    PathDatas.Add(PathData2);
                    PathDatas.Add(PathData3);
                    PathDatas.Add(PathData4);
                    PathDatas.Add(PathData5);
                    PathDatas.Add(PathData6);
                    PathDatas.Add(PathData7);
                    // On success the list always holds eight entries, two of them with no points.
                    return PathDatas;
                }
                catch (Exception) { }
                // This is reached only after the try block threw; an empty list, not null, reports
                // the failure.
                return new List<PathData>();
            }
        }
    }
}
