/*
 * Holds checks that read the current page and the shared Excel print data, plus the form's
 * disposal. CheckExcelAuto works only for six printer series: it finds the first Excel column
 * whose name contains the marker text and feeds that column's first value into the toolbar's
 * length setting. The three Verify methods each return a flag from CurrentPageVO: whether the page
 * is multi-stage, has a serial-number object, or has a barcode with a Count above one. Dispose
 * releases the designer components before the base DockContent cleanup.
 */
#pragma warning disable CS8974
#pragma warning disable CA1416

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VelnoTix.Classes;
using VelnoTix.CloudOperation;
using VelnoTix.Common.Json;
using VelnoTix.CommonOperation;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.Properties;
using VelnoTix.ViewModels;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudApi;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.CloudModels.Models;
using Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.ColorCollection;
using Vellevia.LibCore.Common;
using Vellevia.LibCore.Langues;
using Vellevia.LibCore.LogHelper;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Utils.Dependency;
using Vellevia.LibCore.View;
using System;
using System.CodeDom;
using System.Collections.Concurrent;
using System.Data;
using System.Deployment.Internal;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {
        /// <summary>
        /// When isAuto is true, auto length is switched back on after the value is applied, so the
        /// first row's value acts as a starting value rather than a fixed one.
        /// </summary>
        void CheckExcelAuto(bool isAuto = false)
        {
            // Any exception is swallowed, so failures leave the toolbar as it was. For example, a
            // table with no rows gives an empty array, and reading its first entry throws.
            try
            {


                object[] datas = null;
                if (MainForm.Instance._currentPrinter ==
                    PrinterSeries.TP76i ||
                    MainForm.Instance._currentPrinter == PrinterSeries.TP80A ||
                    MainForm.Instance._currentPrinter == PrinterSeries.TP76I2 ||
                    MainForm.Instance._currentPrinter == PrinterSeries.TP78I

                    || MainForm.Instance._currentPrinter == PrinterSeries.TP73I ||
                    MainForm.Instance._currentPrinter == PrinterSeries.TP76_Pro)
                {
                    // Scans the columns in order and stops at the first match, so only one column
                    // is ever used.
                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                    {
                        var name = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                        if (ShareMemery.PrintExcel.ExcelData.Columns[name].ToString().Contains("段长"))
                        {
                            if (datas == null)
                            {
                                datas = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                            }
                            // Copies that column's value from every row into datas, in row order.
                            datas = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(name)).ToArray();
                            break;
                        }
                    }


                    // Only the first row's value is used, and a null or empty first value skips
                    // everything below, including the isAuto step.
                    if (datas != null && datas[0] != null && !string.IsNullOrEmpty(datas[0].ToString()))
                    {

                        // A non-numeric text fails the parse and leaves the length unchanged, but
                        // the isAuto step below still runs.
                        if (float.TryParse(datas[0].ToString(), out var val1))
                        {
                            MainForm.Instance.paintToolbarGroupPage.AutoLength(false, false);

                            // Convert.ToInt32 rounds half to even: 12.6 becomes 13 and 12.5
                            // becomes 12.
                            MainForm.Instance.paintToolbarGroupPage.AttributeValue(Convert.ToInt32(val1));
                        }

                        // This runs whenever the first value is present, whether or not it parsed
                        // as a number.
                        if (isAuto)
                        {
                            MainForm.Instance.paintToolbarGroupPage.AutoLength(true, true);
                        }



                    }
                }

            }
            catch { }
        }


        public bool VerifyDrawAreaDB()
        {

            if (CurrentPageVO.IsMultiStage)
            {
                return true;
            }


            return false;
        }

        public bool VerifyDrawAreaSymbol()
        {
            if (CurrentPageVO.Items.Count > 0)
            {
                for (int i = 0; i < CurrentPageVO.Items.Count; i++)
                {
                    // Items are matched by their stored class-name text, so a renamed type would
                    // no longer match.
                    if (CurrentPageVO.Items[i].ClassName == "Vellevia.LibCore.DrawObjects.DrawSerialNumber")
                    {
                        return true;
                    }
                }
            }


            return false;
        }


        public bool VerifyDrawAreaBarCode()
        {
            if (CurrentPageVO.Items.Count > 0)
            {
                for (int i = 0; i < CurrentPageVO.Items.Count; i++)
                {
                    if (CurrentPageVO.Items[i].ClassName == "Vellevia.LibCore.DrawObjects.DrawBarCode")
                    {


                        // Each barcode item is rebuilt from its JSON to read Count. The first
                        // barcode whose Count is above one returns true, and the rest are not
                        // deserialized.
                        var drawitem = JsonConvert.DeserializeObject<DrawBarCode>(CurrentPageVO.Items[i].Json, jsonSerializerSettings);

                        if (drawitem.Count > 1)
                        {
                            return true;
                        }
                    }
                }
            }


            return false;
        }


        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
