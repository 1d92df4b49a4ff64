/*
 * Supplies eight path outlines for one layout by parsing the same embedded JSON text eight times,
 * once for each list entry. The getter rebuilds the list and re-parses the text on every read of
 * SudokuPathDatas. If any step throws, it returns an empty list instead.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using Newtonsoft.Json;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.PathDatas
{
    class SudokuDataThin1 : SudokuData
    {
        /// <summary>
        /// Reports a constant gap of 1, where SudokuDataThin2 reports 0. The getter below never
        /// reads this value, so the coordinates stay the same whatever gap is reported.
        /// </summary>
        public override int Gap => 1;

        public override List<PathData> SudokuPathDatas
        {
            get
            {
                try
                {
                    List<PathData> pathDatas = new List<PathData>();

                    // Holds 29 point entries whose X and Y values run from 0 to 7, plus a base64
                    // Types string. The last entry repeats the first, at (5, 4).
                    string jsonString = "{\"Points\":[{\"IsEmpty\":false,\"X\":5.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":4.0}],\"Types\":\"AAEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAYE=\"}";

                    // Each call builds a new object from the text, so the eight entries are
                    // separate instances. A change made to one does not show in the others.
                    PathData pathData = JsonConvert.DeserializeObject<PathData>(jsonString);
                    PathData pathData2 = JsonConvert.DeserializeObject<PathData>(jsonString);
                    PathData pathData3 = JsonConvert.DeserializeObject<PathData>(jsonString);
                    PathData pathData4 = JsonConvert.DeserializeObject<PathData>(jsonString);
                    PathData pathData5 = JsonConvert.DeserializeObject<PathData>(jsonString);
                    PathData pathData6 = JsonConvert.DeserializeObject<PathData>(jsonString);
                    PathData pathData7 = JsonConvert.DeserializeObject<PathData>(jsonString);
                   PathData  pathData8 = JsonConvert.DeserializeObject<PathData>(jsonString);
                    pathDatas.Add(pathData);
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

                    // Any failure while parsing or adding yields an empty list rather than an
                    // exception. A caller therefore cannot tell bad data apart from a layout that
                    // has no paths.
                    return new List<PathData>();
                }
                
            }
        }
    }
}
