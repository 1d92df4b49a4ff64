/*
 * DrawText keeps the INewDataSourceHost settings as plain auto-properties. Defaults are style
 * SNStyle0_999, empty start, end, prefix and suffix strings, interval and count 1, and an empty
 * column list.
 */
using System.Collections.Generic;

namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawText : INewDataSourceHost
    {
        public SNStyle NewSerialStyle { get; set; } = SNStyle.SNStyle0_999;
        public string NewSerialStartValue { get; set; } = "";
        public string NewSerialEndValue { get; set; } = "";
        public int NewSerialInterval { get; set; } = 1;
        public string NewSerialPrefix { get; set; } = "";
        public string NewSerialSuffix { get; set; } = "";
        public int NewSerialCount { get; set; } = 1;
        public List<int> NewExcelColumnIndexList { get; set; } = new List<int>();
    }
}
