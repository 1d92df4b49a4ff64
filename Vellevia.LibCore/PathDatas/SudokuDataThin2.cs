/*
 * Supplies eight path outlines for a zero-gap layout, each parsed from its own embedded JSON text
 * and added to the list in order from jsonString through jsonString8. The SudokuPathDatas getter
 * creates a fresh list and fresh objects on every read, so each caller gets independent copies.
 * Unlike the single-string layout with gap 1, a parse failure here is not swallowed: the exception
 * is rethrown to whoever reads the property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using Newtonsoft.Json;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.PathDatas
{
    class SudokuDataThin2 : SudokuData
    {
        /// <summary>
        /// A constant gap of 0. Nothing in the getter below reads it, so the coordinates do not
        /// change with the reported gap.
        /// </summary>
        public override int Gap => 0;

        public override List<PathData> SudokuPathDatas
        {
            get
            {
                try
                {
                    List<PathData> pathDatas = new List<PathData>();

                    // Holds 25 point entries and a base64 Types string. The fifth entry is flagged
                    // IsEmpty true with X and Y of 0. The first point (7, 2) recurs as the
                    // thirteenth entry, and (1, 4) and (7, 7) each appear three times.
                    string jsonString = "{\"Points\":[{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":7.0}],\"Types\":\"AAEBAQEBAQEBAQEBgQABAQEBgQABAQEBgQ==\"}";
                    // Eleven point entries with X from 0 to 16 and Y from 0 to 6, and the third
                    // entry is flagged IsEmpty true. jsonString7 holds exactly the same text, so
                    // list entries two and seven match in content but are still separate objects.
                    string jsonString2 = "{\"Points\":[{\"IsEmpty\":false,\"X\":16.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":4.0}],\"Types\":\"AAEBAYEAAQEBAYE=\"}";
                    // Shares its Types string with jsonString, jsonString6 and jsonString8. Like
                    // them it has 25 point entries, here with coordinates between 0 and 8 and none
                    // flagged IsEmpty.
                    string jsonString3 = "{\"Points\":[{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":6.0}],\"Types\":\"AAEBAQEBAQEBAQEBgQABAQEBgQABAQEBgQ==\"}";
                    // Eleven entries with X from 0 to 6 and Y from 0 to 16, the X and Y ranges of
                    // jsonString2 swapped. It uses the same Types string as jsonString2, and its
                    // eighth entry is flagged IsEmpty true.
                    string jsonString4 = "{\"Points\":[{\"IsEmpty\":false,\"X\":4.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":16.0}],\"Types\":\"AAEBAYEAAQEBAYE=\"}";
                    // Identical text to jsonString4, so the fourth and fifth list entries start
                    // out equal in content.
                    string jsonString5 = "{\"Points\":[{\"IsEmpty\":false,\"X\":4.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":16.0}],\"Types\":\"AAEBAYEAAQEBAYE=\"}";
                    string jsonString6 = "{\"Points\":[{\"IsEmpty\":false,\"X\":8.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0}],\"Types\":\"AAEBAQEBAQEBAQEBgQABAQEBgQABAQEBgQ==\"}";
                    string jsonString7 = "{\"Points\":[{\"IsEmpty\":false,\"X\":16.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":2.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":4.0}],\"Types\":\"AAEBAYEAAQEBAYE=\"}";
                    // The second entry is flagged IsEmpty true. Otherwise it has the same 25-entry
                    // count and Types string as jsonString.
                    string jsonString8 = "{\"Points\":[{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":1.0}],\"Types\":\"AAEBAQEBAQEBAQEBgQABAQEBgQABAQEBgQ==\"}";

                    // Each string is parsed once into a new object. If any parse throws, the
                    // strings after it are not parsed and no list is returned.
                    PathData pathData = JsonConvert.DeserializeObject<PathData>(jsonString);
                    PathData pathData2 = JsonConvert.DeserializeObject<PathData>(jsonString2);
                    PathData pathData3 = JsonConvert.DeserializeObject<PathData>(jsonString3);
                    PathData pathData4 = JsonConvert.DeserializeObject<PathData>(jsonString4);
                    PathData pathData5 = JsonConvert.DeserializeObject<PathData>(jsonString5);
                    PathData pathData6 = JsonConvert.DeserializeObject<PathData>(jsonString6);
                    PathData pathData7 = JsonConvert.DeserializeObject<PathData>(jsonString7);
                    PathData pathData8 = JsonConvert.DeserializeObject<PathData>(jsonString8);
                   
                    // Adding in this fixed order puts jsonString's object at index 0 and
                    // jsonString8's at index 7. Reordering these lines changes which outline each
                    // index holds.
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
                catch (Exception ex )
                {
                    // Rethrows the caught exception unchanged, keeping its stack trace. A parse
                    // failure thus reaches the reader of SudokuPathDatas instead of turning into
                    // an empty list.
                    throw;
                }     
            }
        }
    }
}
