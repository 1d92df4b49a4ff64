/*
 * Adds the serial-number settings and Excel column binding edited in the data source panel, which
 * makes DrawBarCode an INewDataSourceHost.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawBarCode : INewDataSourceHost
    {
        /// <summary>
        /// These New-prefixed serial settings are separate properties from StartValue, EndValue,
        /// Interval and the other serial properties of DrawBarCode.
        /// </summary>
        public SNStyle NewSerialStyle { get; set; } = SNStyle.SNStyle0_999;
        public string NewSerialStartValue { get; set; } = "";
        public string NewSerialEndValue { get; set; } = "";
        public int NewSerialInterval { get; set; } = 1;
        public string NewSerialPrefix { get; set; } = "";
        public string NewSerialSuffix { get; set; } = "";
        public int NewSerialCount { get; set; } = 1;
        /// <summary>
        /// 数据源面板绑定的 Excel 列：the data source tab's name for DataGridViewColumnIndexList, which BindDbData reads
        /// </summary>
        [JsonIgnore]
        public List<int> NewExcelColumnIndexList { get => DataGridViewColumnIndexList; set => DataGridViewColumnIndexList = value; }
    }
}
