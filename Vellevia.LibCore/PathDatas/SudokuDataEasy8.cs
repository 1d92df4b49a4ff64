/*
 * Supplies a single PathData parsed with Json.NET from one embedded JSON string, unlike the
 * eight-entry shapes above. The returned list therefore has one entry when parsing succeeds and
 * none when it fails. The coordinates run from 9 to 291 across and 1 to 99 down. That is much
 * larger than the 0 to 10 range of the strip shapes, so any size matching has to happen outside
 * this property. Every read parses the string again and builds a new list.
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
    class SudokuDataEasy8 : SudokuData
    {
        /// <summary>
        /// Gap is fixed at zero for this shape.
        /// </summary>
        public override int Gap => 0;
        /// <summary>
        /// Every read runs the full Json.NET parse again; nothing is stored between calls.
        /// </summary>
        public override List<PathData> SudokuPathDatas
        {
            get
            {
                // The try means a string Json.NET cannot read ends in an empty list rather than an
                // exception reaching the caller.
                try
                {
                    // The list is created before parsing, but it is only returned if the parse
                    // below succeeds.
                    var PathDatas = new List<PathData>();
                    // The points start with an outline spanning X 15 to 285 and Y 7 to 93,
                    // followed by a second run 2.8 units inside it on every side. After that come
                    // four groups clustered at (285, 93), (15, 93), (285, 7) and (15, 7), in that
                    // order. Each group first reaches 6 units from its centre and then 4.6 units.
                    // The Types string must stay aligned entry for entry with these points.
                    var A = @"{""Points"":[{""IsEmpty"":false,""X"":285.0,""Y"":17.9},{""IsEmpty"":false,""X"":279.0,""Y"":17.9},{""IsEmpty"":false,""X"":274.0,""Y"":13.0},{""IsEmpty"":false,""X"":274.0,""Y"":7.0},{""IsEmpty"":false,""X"":26.0,""Y"":7.0},{""IsEmpty"":false,""X"":26.0,""Y"":13.0},{""IsEmpty"":false,""X"":21.1,""Y"":17.9},{""IsEmpty"":false,""X"":15.0,""Y"":17.9},{""IsEmpty"":false,""X"":15.0,""Y"":82.1},{""IsEmpty"":false,""X"":21.0,""Y"":82.1},{""IsEmpty"":false,""X"":26.0,""Y"":87.0},{""IsEmpty"":false,""X"":26.0,""Y"":93.0},{""IsEmpty"":false,""X"":274.0,""Y"":93.0},{""IsEmpty"":false,""X"":274.0,""Y"":87.0},{""IsEmpty"":false,""X"":278.9,""Y"":82.1},{""IsEmpty"":false,""X"":285.0,""Y"":82.1},{""IsEmpty"":false,""X"":285.0,""Y"":17.9},{""IsEmpty"":false,""X"":282.2,""Y"":79.6},{""IsEmpty"":false,""X"":276.900024,""Y"":80.7},{""IsEmpty"":false,""X"":272.7,""Y"":84.9},{""IsEmpty"":false,""X"":271.5,""Y"":90.2},{""IsEmpty"":false,""X"":28.5,""Y"":90.2},{""IsEmpty"":false,""X"":27.4,""Y"":84.8999939},{""IsEmpty"":false,""X"":23.2,""Y"":80.7},{""IsEmpty"":false,""X"":17.8,""Y"":79.6},{""IsEmpty"":false,""X"":17.8,""Y"":20.4},{""IsEmpty"":false,""X"":23.0999985,""Y"":19.3},{""IsEmpty"":false,""X"":27.3,""Y"":15.0999994},{""IsEmpty"":false,""X"":28.5,""Y"":9.799999},{""IsEmpty"":false,""X"":271.5,""Y"":9.799999},{""IsEmpty"":false,""X"":272.6,""Y"":15.0999994},{""IsEmpty"":false,""X"":276.8,""Y"":19.3},{""IsEmpty"":false,""X"":282.2,""Y"":20.4},{""IsEmpty"":false,""X"":282.2,""Y"":79.6},{""IsEmpty"":false,""X"":285.0,""Y"":87.0},{""IsEmpty"":false,""X"":281.7,""Y"":87.0},{""IsEmpty"":false,""X"":279.0,""Y"":89.7},{""IsEmpty"":false,""X"":279.0,""Y"":93.0},{""IsEmpty"":false,""X"":279.0,""Y"":96.3},{""IsEmpty"":false,""X"":281.7,""Y"":99.0},{""IsEmpty"":false,""X"":285.0,""Y"":99.0},{""IsEmpty"":false,""X"":288.3,""Y"":99.0},{""IsEmpty"":false,""X"":291.0,""Y"":96.3},{""IsEmpty"":false,""X"":291.0,""Y"":93.0},{""IsEmpty"":false,""X"":291.0,""Y"":89.7},{""IsEmpty"":false,""X"":288.3,""Y"":87.0},{""IsEmpty"":false,""X"":285.0,""Y"":87.0},{""IsEmpty"":false,""X"":285.0,""Y"":97.6},{""IsEmpty"":false,""X"":282.5,""Y"":97.6},{""IsEmpty"":false,""X"":280.4,""Y"":95.5},{""IsEmpty"":false,""X"":280.4,""Y"":93.0},{""IsEmpty"":false,""X"":280.4,""Y"":90.5},{""IsEmpty"":false,""X"":282.5,""Y"":88.4},{""IsEmpty"":false,""X"":285.0,""Y"":88.4},{""IsEmpty"":false,""X"":287.5,""Y"":88.4},{""IsEmpty"":false,""X"":289.6,""Y"":90.5},{""IsEmpty"":false,""X"":289.6,""Y"":93.0},{""IsEmpty"":false,""X"":289.6,""Y"":95.5},{""IsEmpty"":false,""X"":287.5,""Y"":97.6},{""IsEmpty"":false,""X"":285.0,""Y"":97.6},{""IsEmpty"":false,""X"":15.0,""Y"":87.0},{""IsEmpty"":false,""X"":11.7,""Y"":87.0},{""IsEmpty"":false,""X"":9.0,""Y"":89.7},{""IsEmpty"":false,""X"":9.0,""Y"":93.0},{""IsEmpty"":false,""X"":9.0,""Y"":96.3},{""IsEmpty"":false,""X"":11.7,""Y"":99.0},{""IsEmpty"":false,""X"":15.0,""Y"":99.0},{""IsEmpty"":false,""X"":18.3,""Y"":99.0},{""IsEmpty"":false,""X"":21.0,""Y"":96.3},{""IsEmpty"":false,""X"":21.0,""Y"":93.0},{""IsEmpty"":false,""X"":21.0,""Y"":89.7},{""IsEmpty"":false,""X"":18.4,""Y"":87.0},{""IsEmpty"":false,""X"":15.0,""Y"":87.0},{""IsEmpty"":false,""X"":15.0,""Y"":97.6},{""IsEmpty"":false,""X"":12.5,""Y"":97.6},{""IsEmpty"":false,""X"":10.4,""Y"":95.5},{""IsEmpty"":false,""X"":10.4,""Y"":93.0},{""IsEmpty"":false,""X"":10.4,""Y"":90.5},{""IsEmpty"":false,""X"":12.5,""Y"":88.4},{""IsEmpty"":false,""X"":15.0,""Y"":88.4},{""IsEmpty"":false,""X"":17.5,""Y"":88.4},{""IsEmpty"":false,""X"":19.6,""Y"":90.5},{""IsEmpty"":false,""X"":19.6,""Y"":93.0},{""IsEmpty"":false,""X"":19.6,""Y"":95.5},{""IsEmpty"":false,""X"":17.6,""Y"":97.6},{""IsEmpty"":false,""X"":15.0,""Y"":97.6},{""IsEmpty"":false,""X"":285.0,""Y"":13.0},{""IsEmpty"":false,""X"":288.3,""Y"":13.0},{""IsEmpty"":false,""X"":291.0,""Y"":10.3},{""IsEmpty"":false,""X"":291.0,""Y"":7.0},{""IsEmpty"":false,""X"":291.0,""Y"":3.69999981},{""IsEmpty"":false,""X"":288.3,""Y"":1.0},{""IsEmpty"":false,""X"":285.0,""Y"":1.0},{""IsEmpty"":false,""X"":281.7,""Y"":1.0},{""IsEmpty"":false,""X"":279.0,""Y"":3.7},{""IsEmpty"":false,""X"":279.0,""Y"":7.0},{""IsEmpty"":false,""X"":279.0,""Y"":10.3},{""IsEmpty"":false,""X"":281.7,""Y"":13.0},{""IsEmpty"":false,""X"":285.0,""Y"":13.0},{""IsEmpty"":false,""X"":285.0,""Y"":2.4},{""IsEmpty"":false,""X"":287.5,""Y"":2.4},{""IsEmpty"":false,""X"":289.6,""Y"":4.5},{""IsEmpty"":false,""X"":289.6,""Y"":7.0},{""IsEmpty"":false,""X"":289.6,""Y"":9.5},{""IsEmpty"":false,""X"":287.5,""Y"":11.6},{""IsEmpty"":false,""X"":285.0,""Y"":11.6},{""IsEmpty"":false,""X"":282.5,""Y"":11.6},{""IsEmpty"":false,""X"":280.4,""Y"":9.5},{""IsEmpty"":false,""X"":280.4,""Y"":7.00000048},{""IsEmpty"":false,""X"":280.4,""Y"":4.500001},{""IsEmpty"":false,""X"":282.5,""Y"":2.4},{""IsEmpty"":false,""X"":285.0,""Y"":2.4},{""IsEmpty"":false,""X"":15.0,""Y"":13.0},{""IsEmpty"":false,""X"":18.3,""Y"":13.0},{""IsEmpty"":false,""X"":21.0,""Y"":10.3},{""IsEmpty"":false,""X"":21.0,""Y"":7.0},{""IsEmpty"":false,""X"":21.0,""Y"":3.69999981},{""IsEmpty"":false,""X"":18.3,""Y"":1.0},{""IsEmpty"":false,""X"":15.0,""Y"":1.0},{""IsEmpty"":false,""X"":11.7000008,""Y"":1.0},{""IsEmpty"":false,""X"":9.0,""Y"":3.7},{""IsEmpty"":false,""X"":9.0,""Y"":7.0},{""IsEmpty"":false,""X"":9.0,""Y"":10.3},{""IsEmpty"":false,""X"":11.7,""Y"":13.0},{""IsEmpty"":false,""X"":15.0,""Y"":13.0},{""IsEmpty"":false,""X"":15.0,""Y"":2.4},{""IsEmpty"":false,""X"":17.5,""Y"":2.4},{""IsEmpty"":false,""X"":19.6,""Y"":4.5},{""IsEmpty"":false,""X"":19.6,""Y"":7.0},{""IsEmpty"":false,""X"":19.6,""Y"":9.5},{""IsEmpty"":false,""X"":17.5,""Y"":11.6},{""IsEmpty"":false,""X"":15.0,""Y"":11.6},{""IsEmpty"":false,""X"":12.5,""Y"":11.6},{""IsEmpty"":false,""X"":10.4,""Y"":9.5},{""IsEmpty"":false,""X"":10.4,""Y"":7.0},{""IsEmpty"":false,""X"":10.4,""Y"":4.5},{""IsEmpty"":false,""X"":12.5,""Y"":2.4},{""IsEmpty"":false,""X"":15.0,""Y"":2.4}],""Types"":""AAMDAwEDAwMBAwMDAQMDA4EAAwMDAQMDAwEDAwMBAwMDgQADAwMDAwMDAwMDA4MAAwMDAwMDAwMDAwODAAMDAwMDAwMDAwMDgwADAwMDAwMDAwMDA4MAAwMDAwMDAwMDAwODAAMDAwMDAwMDAwMDgwADAwMDAwMDAwMDA4MAAwMDAwMDAwMDAwOD""}";
                    // hehe is the only parsed result. If Json.NET throws here, control jumps to
                    // the catch and the list built above is discarded.
                    var hehe = JsonConvert.DeserializeObject<PathData>(A);
                    PathDatas.Add(hehe);
                    // On success the list holds exactly this one entry.
                    return PathDatas;
                }
                catch (Exception) { }
                // This is reached only after a parse failure; it returns an empty list rather than
                // null.
                return new List<PathData>();
            }
        }
    }
}
