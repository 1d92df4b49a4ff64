/*
 * Places spreadsheet column data on the current label page, either as a text object or as
 * barcodes, and reports what the page already holds. Text binding takes a column index from the
 * caller and either rebinds the selected text or barcode or adds a new text object; barcode
 * binding maps each name in ShareMemery.PrintExcel.ColumnName to an index in ExcelData.Columns.
 * Both binding methods then mark the current page as multi-stage, reset and recount
 * singleStagePageCount, and end by calling PageView. The Verify methods read CurrentPageVO's
 * stored item records by ClassName string and JSON, not the live drawing objects. Both binding
 * methods catch and discard every exception, so a failure ends them with no message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using Vellevia.LibCore.Utils;
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.Forms;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using ZXing;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using ShareMemery = Vellevia.LibCore.CloudModels.ShareMemery;
using PageBackgrounds = Vellevia.LibCore.DrawObjects.PageBackgrounds;

namespace VelnoTix.LansaVio
{
    public partial class PaintDocument
    {
        /// <summary>
        /// Excel数据绑定
        /// </summary>
        internal void ExcelDataToLayoutByText(bool isMerge, bool includeTitle, int columnIndex)
        {
            // Everything below runs inside a catch-all, so a failure at any step simply stops the
            // method and skips the PageView refresh.
            try
            {

                // With no page selected, the first preview item is focused; if the preview list is
                // empty, Items[0] throws and the catch ends the method.
                if (this.lvPagesPreview.SelectedItems.Count == 0)
                {
                    this.lvPagesPreview.FocusedItem = this.lvPagesPreview.Items[0];
                }

                // Text binding is refused while the page holds a serial-number item or a barcode
                // item whose Count is above 1; the user gets a tip and nothing is changed.
                if (VerifyDrawAreaSymbol() || VerifyDrawAreaBarCode())
                {
                    FrmTips.ShowTips(QuavitixMainFrom.Instance, MultiLanguage.GetContorlText("已存在条码、序号对象，不可重复使用"), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.AutoSize, new Size(300, 50));
                    return;
                }
                // A selected object is rebound in place; with no selection a new text object is
                // created in the else branch below.
                if (this.DrawArea.FirstSelectionObject != null)
                {
                    if (this.DrawArea.FirstSelectionObject is DrawText)
                    {
                        DrawText text = this.DrawArea.FirstSelectionObject as DrawText;
                        // An already-bound text collects columns: the new index is appended and
                        // the binding switches to merged, e.g. a list of [2] called with 5 becomes
                        // [2,5]. Nothing checks for duplicates, so the same column passed twice is
                        // listed twice.
                        if (text.IsBdExcel)
                        {
                            text.RowIndex = 1;
                            text.DataGridViewRowIndex = 1;
                            text.DataGridViewColumnIndexList.Add(columnIndex);
                            text.IsBdExcel = true;
                            text.IsMerge = true;
                            text.BindMergeExcelData(includeTitle, 0);

                            text.Text.Trim();
                        }
                        else
                        {
                            // An unbound text becomes a single-column binding: it binds to
                            // columnIndex first and only then has its list replaced with that one
                            // column.
                            text.RowIndex = 1;
                            text.DataGridViewRowIndex = 1;
                            text.BindExcelData(columnIndex, includeTitle, 0);
                            text.DataGridViewColumnIndexList = new List<int>
                            {
                                 columnIndex
                            };
                            text.IsBdExcel = true;
                            text.IsMerge = false;
                            text.Text.Trim();
                        }
                    }
                    else if (this.DrawArea.FirstSelectionObject is DrawBarCode)
                    {
                        DrawBarCode barCode = this.DrawArea.FirstSelectionObject as DrawBarCode;
                        // Barcodes follow the same rule as text: a bound barcode gains the column
                        // and becomes merged, an unbound one is bound to this column alone.
                        if (barCode.IsBdExcel)
                        {

                            barCode.RowIndex = 1;
                            barCode.DataGridViewRowIndex = 1;
                            barCode.DataGridViewColumnIndexList.Add(columnIndex);
                            barCode.IsBdExcel = true;
                            barCode.IsMerge = true;
                            barCode.BindMergeExcelData(includeTitle, 0);

                        }
                        else
                        {
                            barCode.RowIndex = 1;
                            barCode.DataGridViewRowIndex = 1;
                            barCode.BindExcelData(columnIndex, includeTitle, 0);
                            barCode.DataGridViewColumnIndexList = new List<int>
                            {
                                 columnIndex
                            };
                            barCode.IsBdExcel = true;
                            barCode.IsMerge = false;
                        }
                    }

                    // The multi-stage flag is set on the draw area's page record and on every
                    // entry in pages with the same PageOrderIndex. This path does not set
                    // IncludeTitle or recount singleStagePageCount, unlike the new-object path
                    // below.
                    this.DrawArea.CurrentPageVO.IsMultiStage = true;
                    this.pages.ForEach(item =>
               {
                   if (item.PageOrderIndex == this.CurrentPageVO.PageOrderIndex)
                   {
                       item.IsMultiStage = true;
                   }
               });
                    this.DrawArea.Invalidate();

                }
                else
                {
                    PageBackgrounds.GeneralModel model = JsonConvert.DeserializeObject<PageBackgrounds.GeneralModel>(this.DrawArea.PageModel.ModelJson);

                    if (isMerge)//合并模式下插入excel 单元格中文数据
                    {
                        // Height is the larger of the printable area's height and 1.5 times the
                        // default font size, e.g. a 12 pt font gives at least 18. The font size is
                        // read through .Value, so a null size throws and the catch ends the
                        // method.
                        DrawText text = new DrawText(this.PaperAvailableBounds.X, this.PaperAvailableBounds.Y, this.PaperAvailableBounds.Width, Math.Max(this.PaperAvailableBounds.Height, (int)(this.DrawArea.DefaultFontFormat.FontSize * 1.5).Value));
                        text.FitFontSize = true;
                        text.FitBounds = false;
                        text.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
                        text.FillFormat = new FillFormat();
                        text.FillFormat.LineStyle = LineStyle.None;
                        text.FontFormat.HorizontalAlignment = HorizontalAlignment.Left;
                        text.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
                        text.IsBdExcel = true;
                        text.DataGridViewRowIndex = 1;
                        // The merged text starts with only this one column, and the list is set
                        // before binding so the merge uses that column.
                        text.DataGridViewColumnIndexList = new List<int>
                            {
                                  columnIndex
                            };
                        text.BindMergeExcelData(includeTitle, 0);
                        text.IsMerge = true;
                        text.Text.Trim();
                        this.DrawArea.AddNewObject(text, false, true);
                    }
                    else
                    {

                        // Same construction as the merged branch, but the text is bound to the
                        // single column before its column list is set and it is left unmerged.
                        DrawText text = new DrawText(this.PaperAvailableBounds.X, this.PaperAvailableBounds.Y, this.PaperAvailableBounds.Width, Math.Max(this.PaperAvailableBounds.Height, (int)(this.DrawArea.DefaultFontFormat.FontSize * 1.5).Value));
                        text.FitFontSize = true;
                        text.FitBounds = false;
                        text.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
                        text.FillFormat = new FillFormat();
                        text.FillFormat.LineStyle = LineStyle.None;
                        text.FontFormat.HorizontalAlignment = HorizontalAlignment.Left;
                        text.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
                        text.IsBdExcel = true;
                        text.DataGridViewRowIndex = 1;
                        text.BindExcelData(columnIndex, includeTitle, 0);
                        text.DataGridViewColumnIndexList = new List<int>
                            {
                                  columnIndex
                            };
                        text.IsMerge = false;
                        text.Text.Trim();
                        this.DrawArea.AddNewObject(text, false, true);
                    }

                    // The page is aligned left after the new text is added, in step with the left
                    // alignment given to its font.
                    this.DrawArea.CommandAlginLeft();

                    this.DrawArea.Invalidate();

                    this.CurrentPageVO.IsMultiStage = true;
                    // IncludeTitle is recorded on the page only on this new-object path.
                    this.CurrentPageVO.IncludeTitle = includeTitle;
                    // singleStagePageCount ends up as the number of pages still not multi-stage after the current
                    // page has been marked.
                    singleStagePageCount = 0;
                    for (int i = 0; i < this.pages.Count; i++)
                    {
                        if (this.pages[i].PageOrderIndex == this.CurrentPageVO.PageOrderIndex)
                            this.pages[i].IsMultiStage = true;
                        if (!this.pages[i].IsMultiStage)
                        {
                            singleStagePageCount++;
                        }
                    }
                }

                // Reached by both branches, but not when the guard above returned early or an
                // exception was caught.
                this.PageView();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 生成文本
        /// </summary>
        internal void BuildText(string str)
        {
            // Builds a plain, unbound text with the same sizing and default formats as the
            // spreadsheet text: IsBdExcel false, row 0 and an empty column list. It is centered
            // rather than left-aligned, and with no try block its exceptions reach the caller.
            DrawText text = new DrawText(this.PaperAvailableBounds.X, this.PaperAvailableBounds.Y,
                this.PaperAvailableBounds.Width,
                Math.Max(this.PaperAvailableBounds.Height, (int)(this.DrawArea.DefaultFontFormat.FontSize * 1.5).Value));
            text.FitFontSize = true;
            text.FitBounds = false;
            text.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
            text.FillFormat = new FillFormat();
            text.FillFormat.LineStyle = LineStyle.None;
            text.FontFormat.HorizontalAlignment = HorizontalAlignment.Left;
            text.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
            text.IsBdExcel = false;
            text.DataGridViewRowIndex = 0;
            text.InitText(str);
            text.DataGridViewColumnIndexList = new List<int>();
            text.IsMerge = false;
            text.Text.Trim();
            this.DrawArea.AddNewObject(text, false, true);
            this.DrawArea.CommandAlginCenter();
            this.DrawArea.Invalidate();

        }

        /// <summary>
        /// 同列数据中Excel数据转条码绑定
        /// </summary>
        internal void ExcelDataToLayoutByBarCode(bool isMerge = false, bool includeTitle = false, bool isBindCurrentObject = false, string format = "QR CODE")
        {
            try
            {
                // QR_CODE is kept when no entry's DisplayName equals format exactly; the string
                // comparison is case-sensitive.
                BarcodeFormat fomat = BarcodeFormat.QR_CODE;
                List<BarcodeFormatVO> vos = BarcodeFormatVO.GetList();
                if (vos.Exists(g => g.DisplayName.Equals(format)))
                {
                    fomat = BarcodeFormatVO.GetList().Where(g => g.DisplayName.Equals(format)).FirstOrDefault().Format;
                }

                // Merged mode yields one barcode carrying every mapped column; the else branch
                // makes one barcode per column name.
                if (isMerge)
                {

                    DrawBarCode barCode = null;
                    // The current selection is reused only when isBindCurrentObject is set and the
                    // first selected object is a barcode; otherwise a new barcode is made even if
                    // something is selected.
                    if (isBindCurrentObject && this.DrawArea.SelectionObjects.Count > 0 && this.DrawArea.SelectionObjects[0] is DrawBarCode)
                    {
                        barCode = (DrawBarCode)this.DrawArea.SelectionObjects[0];
                        barCode.IsBdExcel = true;
                        barCode.IsMerge = true;
                        barCode.DataGridViewColumnIndexList = new List<int>();
                        // Column names are turned into DataTable indexes and names not found are
                        // skipped, e.g. names ["A","C"] over columns A, B, C give [0,2].
                        for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++)
                        {
                            var j = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
                            if (j > -1)
                            {
                                barCode.DataGridViewColumnIndexList.Add(j);
                            }
                        }
                        if (barCode.DataGridViewColumnIndexList.Count > 0)
                        {
                            barCode.IsIncludeTitle = includeTitle;
                            barCode.BindMergeExcelData(includeTitle, 0);
                            barCode.InitBitmap();
                        }
                        else
                        {
                            // A reused barcode that ends up with no matching column is taken off
                            // the page instead of being left half-bound.
                            this.DrawArea.RemoveObject(barCode);
                        }
                    }
                    else
                    {
                        // A new barcode is placed at a fixed 200 by 200 box at (100,100) with 60
                        // by 60 encoding options, and is added only if at least one column name
                        // matched; otherwise it is dropped.
                        barCode = new DrawBarCode();
                        barCode.BarcodeOptions = new ZXing.Common.EncodingOptions { Width = 60, Height = 60 };
                        barCode.BarcodeFormat = fomat;
                        barCode.Bounds = new RectangleF(100, 100, 200, 200);
                        barCode.IsBdExcel = true;
                        barCode.IsMerge = true;
                        barCode.DataGridViewColumnIndexList = new List<int>();
                        barCode.IsIncludeTitle = includeTitle;
                        for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++)
                        {
                            var j = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
                            if (j > -1)
                            {
                                barCode.DataGridViewColumnIndexList.Add(j);
                            }
                        }
                        if (barCode.DataGridViewColumnIndexList.Count > 0)
                        {
                            barCode.BindMergeExcelData(includeTitle, 0);
                            barCode.InitBitmap();
                            this.DrawArea.AddNewObject(barCode, false, true);
                        }
                    }
                }
                else
                {
                    // Column names and selected objects are paired by position: name i goes to
                    // SelectionObjects[i] when that exists and is a barcode, else to a new
                    // barcode. With names ["A","C"] over columns A, B, C, the barcodes get [0] and
                    // [2].
                    for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++)
                    {

                        DrawBarCode barCode;
                        if (isBindCurrentObject && this.DrawArea.SelectionObjects.Count > i && this.DrawArea.SelectionObjects[i] is DrawBarCode)
                        {
                            barCode = (DrawBarCode)this.DrawArea.SelectionObjects[i];
                            barCode.IsMerge = false;
                            barCode.IsBdExcel = true;
                            barCode.DataGridViewColumnIndexList = new List<int>();
                            var j = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
                            if (j > -1)
                            {
                                barCode.DataGridViewColumnIndexList.Add(j);
                                barCode.IsIncludeTitle = includeTitle;
                                barCode.BindExcelData(j, includeTitle, 0);
                                barCode.InitBitmap();
                            }
                            else
                            {
                                // A reused barcode whose column name is not in the table is
                                // removed from the page.
                                this.DrawArea.RemoveObject(barCode);
                            }
                        }
                        else
                        {
                            barCode = new DrawBarCode();
                            barCode.BarcodeOptions = new ZXing.Common.EncodingOptions { Width = 60, Height = 60 };
                            barCode.BarcodeFormat = fomat;
                            // Every new barcode made in this loop gets the same fixed bounds, so
                            // several columns give barcodes placed on top of one another.
                            barCode.Bounds = new RectangleF(100, 100, 200, 200);
                            barCode.IsMerge = false;
                            barCode.IsBdExcel = true;
                            barCode.IsIncludeTitle = includeTitle;
                            barCode.DataGridViewColumnIndexList = new List<int>();
                            var j = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
                            if (j > -1)
                            {
                                barCode.DataGridViewColumnIndexList.Add(j);
                                barCode.BindExcelData(j, includeTitle, 0);
                                barCode.InitBitmap();
                                // A new barcode is added only when its column name matched;
                                // otherwise it is discarded.
                                this.DrawArea.AddNewObject(barCode, false, true);
                            }
                        }
                    }

                }
                // The page flags are set and BuildCurrentPageVO is called whichever mode ran, even
                // when no barcode was bound or added.
                this.DrawArea.Invalidate();
                this.CurrentPageVO.IsMultiStage = true;
                this.CurrentPageVO.IncludeTitle = includeTitle;
                this.BuildCurrentPageVO();
                if (this.DrawArea.PageAutoSize)
                {
                    this.DrawArea.AutoAdjustPage();
                }
                // This count stops at the first multi-stage page, so it counts only leading
                // single-stage pages, e.g. [single, single, multi, single] gives 2. The text
                // method counts every single-stage page in pages, which would give 3 here.
                singleStagePageCount = 0;
                for (int i = 0; i < this._projectVO.Pages.Count; i++)
                {
                    if (!this._projectVO.Pages[i].IsMultiStage)
                    {
                        singleStagePageCount++;
                    }
                    else
                    {
                        break;
                    }
                }
                this.PageView();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// 根据DrawArea验证是否有多段数据
        /// </summary>
        public bool VerifyDrawAreaDB()
        {
            // Reports only the current page's stored multi-stage flag, not the objects on the draw
            // area.
            if (this.CurrentPageVO.IsMultiStage)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 根据DrawArea验证是否有序号
        /// </summary>
        public bool VerifyDrawAreaSymbol()
        {
            // Serial numbers are found by exact match of the stored ClassName against the full
            // type name; the first match returns true.
            if (this.CurrentPageVO.Items.Count > 0)
            {
                for (int i = 0; i < this.CurrentPageVO.Items.Count; i++)
                {
                    if (this.CurrentPageVO.Items[i].ClassName == "Vellevia.LibCore.DrawObjects.DrawSerialNumber")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 根据DrawArea验证是否有多段条码
        /// </summary>
        public bool VerifyDrawAreaBarCode()
        {
            if (this.CurrentPageVO.Items.Count > 0)
            {
                for (int i = 0; i < this.CurrentPageVO.Items.Count; i++)
                {
                    if (this.CurrentPageVO.Items[i].ClassName == "Vellevia.LibCore.DrawObjects.DrawBarCode")
                    {
                        // Each barcode item is rebuilt from its JSON with jsonSerializerSettings,
                        // and the first one whose Count is above 1 returns true.
                        DrawBarCode barcode = JsonConvert.DeserializeObject<DrawBarCode>(this.CurrentPageVO.Items[i].Json, jsonSerializerSettings);
                        if (barcode.Count > 1)
                        {
                            return true;
                        }

                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 根据项目验证
        /// </summary>
        public int VerifyDrawAreaObject()
        {
            //是否有文本合并
            if (this.ProjectVO.Pages.Exists(s => s.IsMultiStage))
            {
                // Result codes: 1 when any project page is multi-stage, which takes precedence
                // over the page checks; otherwise 2 for a serial number, 3 for a barcode with
                // Count above 1, and 0 for neither or for a page with no items.
                return 1;
            }
            else
            {
                // The loop runs over the current page's item count, and the Exists checks
                // ignore i.
                for (int i = 0; i < this.CurrentPageVO.Items.Count; i++)
                {
                    // Items are matched by exact comparison with this ClassName string, so only
                    // records whose stored name is this text count.
                    if (this.CurrentPageVO.Items.Exists(s => s.ClassName == "HandyLabels.LibCore.DrawObjects.DrawSerialNumber"))
                    {
                        return 2;
                    }
                    if (this.CurrentPageVO.Items.Exists(s => s.ClassName == "HandyLabels.LibCore.DrawObjects.DrawBarCode"))
                    {
                        // FirstOrDefault takes the first such barcode on the current page, which
                        // the Exists check above guarantees is there.
                        DrawBarCode barcode = JsonConvert.DeserializeObject<DrawBarCode>(this.CurrentPageVO.Items.Where(s => s.ClassName == "HandyLabels.LibCore.DrawObjects.DrawBarCode").FirstOrDefault().Json, jsonSerializerSettings);
                        // A barcode with Count of 1 or less does not return here; the loop repeats
                        // the same checks and the method ends with 0.
                        if (barcode.Count > 1)
                        {
                            return 3;
                        }
                    }
                }

            }


            return 0;
        }
    }
}
