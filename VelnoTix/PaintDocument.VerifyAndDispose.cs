/*
 * Reads spreadsheet data held in ShareMemery to set the tape length for certain printer series,
 * inspects the current page's items for multi-stage pages, serial numbers and multi-count
 * barcodes, and releases designer components on dispose. CheckExcelAuto reads only the global
 * Excel data, the draw area's background model and the main form's toolbar, so it can run whenever
 * that data changes. The three Verify methods read CurrentPageVO and return a flag without
 * changing it.
 */
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using System;
using System.Data;
using System.Linq;

namespace VelnoTix
{
    public partial class PaintDocument: WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region 绘图变量
        #region 自动设置纸带长度
        /// <summary>
        /// Sets the tape length from the first spreadsheet row of the first column whose string
        /// form contains "段长", and only for the listed printer series. For example, "120.7" parses
        /// to 120.7f, becomes 121 through Convert.ToInt32 and is passed to AttributeValue after
        /// auto length is switched off. Any exception is swallowed, so a failure leaves the toolbar
        /// as it was.
        /// </summary>
        private void CheckExcelAuto(bool isAuto = false)
        {
            try
            {
                if(ShareMemery.PrintExcel?.ExcelData == null)
                    return;
                // Stops early when the page has no background model or CheckMaterial rejects it.
                if (DrawArea?.PageBackground?.Model == null || !DrawArea.CheckMaterial(DrawArea.PageBackground.Model))
                    return;
                object[] duanChang = null;
                //发送到纸带才需要设置
                if (MainForm.Instance._currentPrinter==PrinterSeries.PrinterZK  ||
                    MainForm.Instance._currentPrinter == PrinterSeries.PrinterZKYPL300 ||
                    MainForm.Instance._currentPrinter == PrinterSeries.PrinterZKYPL420 ||
                    MainForm.Instance._currentPrinter==PrinterSeries.KPC2CThermal||
                    MainForm.Instance._currentPrinter == PrinterSeries.TYPE1M||
                    MainForm.Instance._currentPrinter == PrinterSeries.KPC2CThermalNoFeed ||
                    MainForm.Instance._currentPrinter == PrinterSeries.KPC2CThermalCutter
                    )
                {
                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                    {
                        var columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();

                        string tpString = ShareMemery.PrintExcel.ExcelData.Columns[columnName].ToString();

                        //列名中有段长
                        if (tpString.Contains("段长"))
                        {
                            if (duanChang == null)
                            {
                                duanChang = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                            }
                            //段长属性数据整体转为数组
                            duanChang = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                            // Only the first matching column is used.
                            break;
                        }
                    }
                    // If the table has no rows, duanChang is empty, so indexing [0] throws and the
                    // catch below ends the method.
                    if (duanChang != null && duanChang[0] != null && !string.IsNullOrEmpty(duanChang[0].ToString()))
                    {
                        float lengthM;
                        // An unparsable value leaves the length unchanged, but isAuto is still
                        // applied below.
                        if (float.TryParse(duanChang[0].ToString(), out lengthM))
                        {
                            MainForm.Instance.paintToolbarGroupPage.AutoLength(false, false);
                            MainForm.Instance.paintToolbarGroupPage.AttributeValue(Convert.ToInt32(lengthM));
                        }
                        
                        // Runs after any explicit length is set, so auto length ends up switched
                        // back on.
                        if (isAuto)
                        {
                            //剪切自动长度(打印过后自动设置纸带长度)
                            MainForm.Instance.paintToolbarGroupPage.AutoLength(true, true);
                        }
                    }
                }
            }
            catch { }
        }
        #endregion
        #endregion
        #region 包含特殊对象的区域
        /// <summary>
        /// 验证是否含有同步库 有不用遍历对象所有属性
        /// </summary>
        /// <returns></returns>
        public bool VerifyDrawAreaDB()
        {
            // The result is just the page's IsMultiStage flag.
            if (CurrentPageVO.IsMultiStage)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 验证是否含有符号 有标记该 属性才需要重绘
        /// </summary>
        /// <returns></returns>
        public bool VerifyDrawAreaSymbol()
        {
            if (CurrentPageVO.Items.Count>0)
            {
                for (int i = 0; i < CurrentPageVO.Items.Count; i++)
                {
                    // Matches on the stored full type name rather than on a deserialized object,
                    // so no item JSON is parsed here.
                    if (CurrentPageVO.Items[i].ClassName== "Vellevia.LibCore.DrawObjects.DrawSerialNumber")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 验证是否含有条码文本
        /// </summary>
        /// <returns></returns>
        public bool VerifyDrawAreaBarCode()
        {
            if (CurrentPageVO.Items.Count > 0)
            {
                for (int i = 0; i < CurrentPageVO.Items.Count; i++)
                {
                    if (CurrentPageVO.Items[i].ClassName == "Vellevia.LibCore.DrawObjects.DrawBarCode")
                    {
                        // Each barcode item is deserialized with the shared
                        // jsonSerializerSettings, and the loop returns at the first one whose
                        // Count exceeds 1.
                        DrawBarCode drawObject = JsonConvert.DeserializeObject<DrawBarCode>(CurrentPageVO.Items[i].Json,jsonSerializerSettings);
                        if (drawObject.Count > 1)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion
        #region 窗口事件
        /// <summary>
        /// Components are released only on an explicit dispose, and the base DockContent is
        /// disposed last in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
