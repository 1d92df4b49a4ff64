/*
 * Turns the columns of the shared Excel data in ShareMemery.PrintExcel into text or barcode
 * objects on the draw area. It makes either one object per chosen column or one merged object that
 * holds all chosen columns, and it can rebind the objects already selected instead of creating new
 * ones. Both layout methods look up each name in PrintExcel.ColumnName in ExcelData and store the
 * matching indices on the object before binding the data. They then mark the current page as
 * multi-stage, rebuild the page model, optionally resize the page, show the Excel tab and
 * recompute the count field. VerifyDrawAreaObject reads the serialized page items to report
 * multi-stage pages, barcodes or serial numbers. ClearData strips Excel-bound text and barcode
 * items from multi-stage pages when the given path differs from the stored connection string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelnoTix.Global;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using WeifenLuo.WinFormsUI.Docking;
using ZXing;
using ZXing.Common;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;


namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {

        #region execel公共方法

        /// <summary>
        /// Builds Excel-bound DrawText objects from the chosen columns. The merged path runs only
        /// when isMerge is true and isVertical is false, so a vertical request always gets one
        /// object per column even with isMerge set. With isBindCurrentObject the selected text
        /// objects are reused and rebound; otherwise new objects are laid over the available paper
        /// bounds. Any exception is shown in a warning box rather than rethrown.
        /// </summary>
        internal void ExcelDataToLayoutByText(bool isMerge = false, bool includeTitle = false,bool isTrim=false,bool isVertical=false,bool isRotate=false,bool isWordWrap=false,bool isBindCurrentObject = false,string columnSplit="",bool IsFirstColumnMerge = false)
        {
            try
            {
                // Only one page may carry the Excel multi-stage layout. If a page with a different
                // name already has it, the method returns silently without a message. The current
                // page may itself be multi-stage, so running again on the same page is allowed.
                if (_projectVO.Pages.Exists(m=>{
                 return m.IsMultiStage is true && CurrentPageVO.Name != m.Name;  })){
                    return;
                }

                // The rotate flag goes into the shared print state before the checks below, so it
                // stays set even when the method then stops at the barcode/serial warning.
                ShareMemery.PrintExcel.IsRotate180 = isRotate;
                if (VerifyDrawAreaSymbol() || VerifyDrawAreaBarCode())
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("已存在条码、序号对象，不可重复使用"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                CheckExcelAuto(false);

                // The available paper width is captured once and passed to every text bind call
                // below.
                int pageWidth =   PaperAvailableBounds.Width;
                GeneralModel modelObj = Newtonsoft.Json.JsonConvert.DeserializeObject<GeneralModel>(DrawArea.PageModel.ModelJson);

                if (isMerge && isVertical is false)
                {
                    //合并数据到一个文本框里面去

                    DrawText drawText = null;
                    // Rebinding needs the first selected object to be a DrawText. If the selection
                    // is empty or starts with another type, a new merged object is created
                    // instead.
                    if (isBindCurrentObject && DrawArea.SelectionObjects.Count > 0 && (DrawArea.SelectionObjects[0] is DrawText))
                    {
                        drawText = (DrawText)DrawArea.SelectionObjects[0];

                        if (isVertical)
                        {
                            drawText.Orientation = Orientation.Vertical;
                        }
                        else
                        {
                            drawText.Orientation = Orientation.Horizontal;
                        }

                        drawText.IsBdExcel = true;
                        drawText.DataGridViewRowIndex = 0;
                        drawText.IsTrim = isTrim;
                        drawText.IsMerge = true;


                        drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                        drawText.ColumnSplit = columnSplit;

                        drawText.InEdit = false;
                        drawText.IsWordWrap = isWordWrap;

                        // The index list is replaced rather than appended to, so columns from an
                        // earlier binding of this object are dropped.
                        drawText.DataGridViewColumnIndexList = new List<int>();

                        drawText.IsIncludeTitle = includeTitle;

                        // Indices are collected in ExcelData column order, not in ColumnName
                        // order, and the 打印份数 column is never included. Example: data columns [名称,
                        // 打印份数, 价格, 编号] with ColumnName [编号, 名称, 打印份数] give the list [0, 3].
                        for (int k = 0; k < ShareMemery.PrintExcel.ExcelData.Columns.Count; k++)
                        {
                            if (ShareMemery.PrintExcel.ExcelData.Columns[k].ToString() == "打印份数")
                            {
                                continue;
                            }
                            if ((ShareMemery.PrintExcel.ColumnName.IndexOf(ShareMemery.PrintExcel.ExcelData.Columns[k].ToString()) >= 0))
                            {
                                drawText.DataGridViewColumnIndexList.Add(k);
                            }
                        }

                        // Binding happens only when at least one chosen name matches a data
                        // column. A reused object with no match is removed from the draw area
                        // instead.
                        if (drawText.DataGridViewColumnIndexList.Count > 0)
                        {
                            drawText.BindMergeExcelData(includeTitle, pageWidth);
                            drawText.Text.Trim();
                        }
                        else
                        {
                            DrawArea.RemoveObject(drawText);
                        }
                    }
                    else
                    {
                        int startX = PaperAvailableBounds.X;
                        int startY = PaperAvailableBounds.Y;
                        int width = PaperAvailableBounds.Width;
                        int height = PaperAvailableBounds.Height;



                        // The new box is as wide as the available area, and its height is the
                        // larger of the available height and 1.5 times the default font size,
                        // truncated to int. Example: an available height of 40 with font size 12
                        // gives max(40, 18) = 40, while an available height of 10 gives 18.
                        DrawText drawText = new DrawText(startX, startY, width, Math.Max(height,(int)(DrawArea.DefaultFontFormat.FontSize*1.5)));
                        // On the X6 printer series the text is always centred vertically. It is
                        // centred horizontally only when the page is not auto-sized, and it takes
                        // the draw area's paper bounds for that centring.
                        if (MainForm.Instance._currentPrinter == PrinterSeries.X6)
                        {
                            drawText.IsCenterX = !DrawArea.PageAutoSize;
                            drawText.IsCenterY = true;
                            drawText.PaperAvailableBounds = DrawArea.PaperAvailableBounds;
                        }
                        drawText.FitFontSize = true;
                        drawText.FitBounds = false;
                        // Font and colour start from the draw area defaults through Clone(), and
                        // the script setting is forced to normal whatever the default holds.
                        drawText.FontFormat = DrawArea.DefaultFontFormat.Clone();

                        drawText.FontFormat.SSScript = SSScript.Normal;

                        drawText.FillFormat = new FillFormat();
                        drawText.FillFormat.LineStyle = LineStyle.None;
                        drawText.ColorFormat = DrawArea.DefaultColorFormat.Clone();

                        drawText.IsIncludeTitle = includeTitle;

                        drawText.IsFirstColumnMerge = IsFirstColumnMerge;

                        if (isVertical)
                        {
                            drawText.Orientation =Orientation.Vertical;
                        }
                        else
                        {
                            drawText.Orientation =Orientation.Horizontal;
                        }
                        drawText.IsBdExcel = true;
                        drawText.DataGridViewRowIndex = 0;
                        drawText.IsTrim = isTrim;
                        drawText.IsMerge = true;
                        drawText.InEdit = false;
                        drawText.IsWordWrap = isWordWrap;

                        drawText.ColumnSplit = columnSplit;
                        drawText.DataGridViewColumnIndexList = new List<int>();

                        for (int k = 0; k < ShareMemery.PrintExcel.ExcelData.Columns.Count; k++)
                        {
                            if (ShareMemery.PrintExcel.ExcelData.Columns[k].ToString() == "打印份数")
                            {
                                continue;
                            }
                            if ((ShareMemery.PrintExcel.ColumnName.IndexOf(ShareMemery.PrintExcel.ExcelData.Columns[k].ToString()) >= 0))
                            {
                                drawText.DataGridViewColumnIndexList.Add(k);
                            }

                        }

                        // The new object is added and selected only when at least one column
                        // matched. Otherwise it is never added, and the user sees no message.
                        if (drawText.DataGridViewColumnIndexList.Count > 0)
                        {
                            drawText.BindMergeExcelData(includeTitle,pageWidth);
                            drawText.Text.Trim();
                            drawText.Selected = true;
                            DrawArea.AddNewObject(drawText, true, true);
                        }
                    }

                }
                else
                {
                    //不合并数据
                    for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++)
                    {
                        // A selected column name of 打印份数 produces no object.
                        if (ShareMemery.PrintExcel.ColumnName[i].ToString() == "打印份数")
                        {
                            continue;
                        }

                        // Position i in ColumnName is also used as the position in the selection,
                        // so the i-th selected object is paired with the i-th chosen column. A
                        // skipped 打印份数 entry still uses up its selection slot. When the selection
                        // is shorter than the column list, the remaining columns get new objects.
                        DrawText drawText = null;
                        if (isBindCurrentObject && DrawArea.SelectionObjects.Count > i && (DrawArea.SelectionObjects[i] is DrawText))
                        {
                            drawText = (DrawText)DrawArea.SelectionObjects[i];

                            if (isVertical)
                            {
                                drawText.Orientation = Orientation.Vertical;
                            }
                            else
                            {
                                drawText.Orientation = Orientation.Horizontal;
                            }

                            drawText.IsBdExcel = true;
                            drawText.DataGridViewRowIndex = 0;
                            drawText.IsTrim = isTrim;
                            drawText.IsWordWrap = isWordWrap;

                            drawText.DataGridViewColumnIndexList = new List<int>();

                            drawText.IsIncludeTitle = includeTitle;

                            drawText.IsFirstColumnMerge = IsFirstColumnMerge;

                            // IndexOf yields -1 when no data column has this name, and in that
                            // case the reused object is removed from the draw area.
                            int k = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
                            if (k >= 0)
                            {
                                drawText.DataGridViewColumnIndexList.Add(k);
                                // Each per-column object binds exactly one column index. IsMerge
                                // is then set from includeTitle, so in this path the merge flag
                                // follows the title option rather than isMerge.
                                drawText.BindExcelData(k, includeTitle, pageWidth);
                                drawText.IsMerge = includeTitle;
                                drawText.Text.Trim();
                            }
                            else
                            {
                                DrawArea.RemoveObject(drawText);
                            }

                        }
                        else
                        {
                            int startX = PaperAvailableBounds.X;
                            int startY = PaperAvailableBounds.Y;
                            int width = PaperAvailableBounds.Width;
                            int height = PaperAvailableBounds.Height;


                            // Here the height is the smaller of the available height and twice the
                            // default font size, truncated to int. Example: an available height of
                            // 40 with font size 12 gives min(40, 24) = 24, and font size 10.5
                            // gives (int)21.0 = 21.
                            drawText = new DrawText(startX, startY, width,System.Math.Min(height, (int)(DrawArea.DefaultFontFormat.FontSize*2)));

                            if (MainForm.Instance._currentPrinter == PrinterSeries.X6)
                            {
                                drawText.IsCenterX = !DrawArea.PageAutoSize;
                                drawText.IsCenterY = true;
                                drawText.PaperAvailableBounds = DrawArea.PaperAvailableBounds;
                            }

                            drawText.FitFontSize = true;
                            drawText.FitBounds = false;

                            drawText.FontFormat = DrawArea.DefaultFontFormat.Clone();
                            drawText.FontFormat.SSScript = SSScript.Normal;

                            drawText.FillFormat = new FillFormat();
                            drawText.FillFormat.LineStyle = LineStyle.None;
                            drawText.ColorFormat = DrawArea.DefaultColorFormat.Clone();
                            drawText.IsIncludeTitle = includeTitle;
                            drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                            if (isVertical)
                            {
                                drawText.Orientation = Orientation.Vertical;
                            }
                            else
                            {
                                drawText.Orientation = Orientation.Horizontal;
                            }

                            drawText.IsBdExcel = true;
                            drawText.DataGridViewRowIndex = 0;
                            drawText.IsTrim = isTrim;
                            drawText.IsWordWrap = isWordWrap;
                            drawText.DataGridViewColumnIndexList = new List<int>();

                            int k = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
                            // A name missing from the data produces no object; the new DrawText is
                            // simply dropped.
                            if (k >= 0)
                            {
                                drawText.DataGridViewColumnIndexList.Add(k);
                                drawText.BindExcelData(k, includeTitle, pageWidth);
                                drawText.IsMerge = includeTitle;
                                drawText.Text.Trim();
                                drawText.Selected = true;
                                DrawArea.AddNewObject(drawText, true, true);
                            }
                        }
                    }

                }

                // Automatic vertical splitting is skipped when existing objects were rebound.
                // Otherwise it runs only when the draw area holds 3 to 9 items inclusive, and it
                // counts every item on the area, not just the ones added here. For example, 4
                // items are split, but 2 or 10 are not.
                if (!isBindCurrentObject)
                {
                    if (DrawArea.items.Count < 10 && DrawArea.items.Count > 2)
                    {
                        DrawArea.CommandVercitalSplit(true);
                    }
                }

                DrawArea.Invalidate();

                // These page flags record the layout choices. IsMultiStage is what the guard at
                // the start of this method checks on later calls from other pages.
                CurrentPageVO.IsMultiStage = true;
                CurrentPageVO.IncludeTitle = includeTitle;
                CurrentPageVO.IsMerge = isMerge;
                CurrentPageVO.IsRatate180 = isRotate;

                // The page model is rebuilt only after the objects and page flags are in place,
                // and auto-sizing follows it.
                BuildCurrentPageVO();



                if (DrawArea.PageAutoSize)
                {
                    DrawArea.AutoAdjustPage();
                }

                // The Excel tab is added and selected only when it is not already on the
                // right-hand tool form, so repeated calls do not add it twice. In minimal mode it
                // is never shown.
                if (MultiLanguage.IsMinimal is false)
                {
                    if (MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Contains(MainForm.Instance.m_rightsideToolForm.tabExcelControl) is false)
                    {
                        MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Add(MainForm.Instance.m_rightsideToolForm.tabExcelControl);
                        MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedTab = MainForm.Instance.m_rightsideToolForm.tabExcelControl;
                    }
                }

                // count ends as the number of pages before the first multi-stage page, which is
                // that page's index, or the total page count if no page is multi-stage. Example:
                // page flags [false, false, true, false] give 2.
                count = 0;
                for (int i = 0; i < _projectVO.Pages.Count; i++)
                {
                    if (_projectVO.Pages[i].IsMultiStage == false)
                    {
                        count += 1;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported only by the exception message. Settings made before the
                // failure, such as the rotate flag or a changed index list, stay as they are.
                MessageBox.Show(ex.Message, MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
            }

        }

        /// <summary>
        /// 当合并数据后，每个条码对象都会绑定数据
        /// </summary>
        internal void ExcelDataToLayoutByBarCode(bool isMerge = false, bool includeTitle = false, bool isBindCurrentObject = false, string format = "QR CODE", bool IsFirstColumnMerge = false)
        {
            // Unlike the text path, this method has no multi-stage page guard and no check for
            // existing barcodes or serial numbers; it goes straight to binding.
            try
            {
                // The format defaults to QR code and is replaced by the first list entry whose
                // DisplayName equals format exactly. An unknown name silently falls back to QR
                // code.
                BarcodeFormat barcodeFormat = BarcodeFormat.QR_CODE;
                List<BarcodeFormatVO> vos = BarcodeFormatVO.GetList();
                if (vos.Exists(g => g.DisplayName.Equals(format)))
                {
                    barcodeFormat = BarcodeFormatVO.GetList().Where(g => g.DisplayName.Equals(format)).FirstOrDefault().Format;
                }
                CheckExcelAuto(false);
                if (isMerge)
                {
                    DrawBarCode drawBarCode = null;


                    // Rebinding uses the first selected object only if it is a DrawBarCode;
                    // otherwise a new merged barcode is created.
                    if (isBindCurrentObject && DrawArea.SelectionObjects.Count > 0 && (DrawArea.SelectionObjects[0] is DrawBarCode))
                    {
                        drawBarCode = (DrawBarCode)DrawArea.SelectionObjects[0];

                        drawBarCode.IsBdExcel = true;
                        drawBarCode.IsMerge = true;
                        drawBarCode.IsFirstColumnMerge = IsFirstColumnMerge;

                        drawBarCode.DataGridViewColumnIndexList = new List<int>();

                        // Here indices follow ColumnName order rather than data column order, and
                        // a 打印份数 entry is kept if it names a data column. Example: ColumnName [编号,
                        // 名称] over data columns [名称, 价格, 编号] gives [2, 0].
                        for (int k = 0; k < ShareMemery.PrintExcel.ColumnName.Count; k++)
                        {
                            int index = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[k]);
                            if (index > -1)
                            {
                                drawBarCode.DataGridViewColumnIndexList.Add(index);
                            }
                        }
                        if (drawBarCode.DataGridViewColumnIndexList.Count > 0)
                        {
                            drawBarCode.IsIncludeTitle = includeTitle;
                            // Barcodes bind with a width argument of 0, where text passes the
                            // paper width. InitBitmap is called only after the data is bound.
                            drawBarCode.BindMergeExcelData(includeTitle, 0);
                            drawBarCode.InitBitmap();
                        }
                        else
                        {
                            DrawArea.RemoveObject(drawBarCode);
                        }
                    }
                    else
                    {
                        // New barcodes get fixed 60×60 encoding options, a fixed 200×200 box at
                        // (100, 100) regardless of the paper bounds, and the resolved format. A
                        // rebound barcode keeps the format it already had.
                        drawBarCode = new DrawBarCode();
                        drawBarCode.BarcodeOptions = new EncodingOptions { Width = 60, Height = 60 };
                        drawBarCode.BarcodeFormat = barcodeFormat;

                        drawBarCode.Bounds = new RectangleF(100, 100, 200, 200);

                        drawBarCode.IsBdExcel = true;
                        drawBarCode.IsMerge = true;
                        drawBarCode.IsFirstColumnMerge = IsFirstColumnMerge;

                        drawBarCode.DataGridViewColumnIndexList = new List<int>();

                        for (int k = 0; k < ShareMemery.PrintExcel.ColumnName.Count; k++)
                        {
                            int index = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[k]);
                            if (index > -1)
                            {
                                drawBarCode.DataGridViewColumnIndexList.Add(index);
                            }
                        }
                        if (drawBarCode.DataGridViewColumnIndexList.Count > 0)
                        {
                            drawBarCode.IsIncludeTitle = includeTitle;
                            drawBarCode.BindMergeExcelData(includeTitle, 0);
                            drawBarCode.InitBitmap();

                            // The merged barcode is added only when some column matched; otherwise
                            // it is dropped without a message.
                            DrawArea.AddNewObject(drawBarCode, false, true);
                        }
                    }


                }
                else
                {
                    for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++)
                    {

                        DrawBarCode drawBarCode = null;

                        // As in the text path, the i-th selected object is paired with the i-th
                        // chosen column, but no 打印份数 entry is skipped here.
                        if (isBindCurrentObject && DrawArea.SelectionObjects.Count > i && (DrawArea.SelectionObjects[i] is DrawBarCode))
                        {
                            drawBarCode = (DrawBarCode)DrawArea.SelectionObjects[i];
                            // IsMerge is forced false for each per-column barcode, whereas the
                            // text path sets it from includeTitle.
                            drawBarCode.IsMerge = false;
                            drawBarCode.IsBdExcel = true;

                            drawBarCode.IsFirstColumnMerge = IsFirstColumnMerge;

                            drawBarCode.DataGridViewColumnIndexList = new List<int>();

                            // A name missing from the data removes the reused barcode from the
                            // draw area.
                            int index = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
                            if (index > -1)
                            {
                                drawBarCode.DataGridViewColumnIndexList.Add(index);
                                drawBarCode.IsIncludeTitle = includeTitle;
                                drawBarCode.BindExcelData(index, includeTitle, 0);
                                drawBarCode.InitBitmap();
                            }
                            else
                            {
                                DrawArea.RemoveObject(drawBarCode);
                            }

                        }
                        else
                        {
                            drawBarCode = new DrawBarCode();
                            drawBarCode.BarcodeOptions = new EncodingOptions { Width = 60, Height = 60 };
                            drawBarCode.BarcodeFormat = barcodeFormat;

                            drawBarCode.Bounds = new RectangleF(100, 100, 200, 200);
                            drawBarCode.IsMerge = false;
                            drawBarCode.IsBdExcel = true;
                            drawBarCode.IsIncludeTitle = includeTitle;

                            drawBarCode.IsFirstColumnMerge = IsFirstColumnMerge;
                            drawBarCode.DataGridViewColumnIndexList = new List<int>();

                            // For a new barcode, a name missing from the data means the object is
                            // never added.
                            int index = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
                            if (index > -1)
                            {
                                drawBarCode.DataGridViewColumnIndexList.Add(index);
                                drawBarCode.BindExcelData(index, includeTitle, 0);
                                drawBarCode.InitBitmap();
                                DrawArea.AddNewObject(drawBarCode, false, true);
                            }
                        }


                    }
                }
                // After binding, only IsMultiStage and IncludeTitle are recorded on the page.
                // IsMerge and the rotate flag keep whatever values they had before.
                DrawArea.Invalidate();

                CurrentPageVO.IsMultiStage = true;
                CurrentPageVO.IncludeTitle = includeTitle;

                BuildCurrentPageVO();

                if (DrawArea.PageAutoSize)
                {
                    DrawArea.AutoAdjustPage();
                }

                // This uses the same leading-page count as the text path, but here it runs before
                // the Excel tab is shown.
                count = 0;
                for (int i = 0; i < _projectVO.Pages.Count; i++)
                {
                    if (_projectVO.Pages[i].IsMultiStage == false)
                    {
                        count += 1;
                    }
                    else
                    {
                        break;
                    }
                }

                if (MultiLanguage.IsMinimal is false)
                {
                    if (MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Contains(MainForm.Instance.m_rightsideToolForm.tabExcelControl) is false)
                    {
                        MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Add(MainForm.Instance.m_rightsideToolForm.tabExcelControl);
                        MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedTab = MainForm.Instance.m_rightsideToolForm.tabExcelControl;
                    }
                }

            }
            catch (Exception ex)
            {
                // As in the text path, an exception is shown as a warning, and any objects already
                // added stay on the draw area.
                MessageBox.Show(ex.Message, MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns 1 whenever any page is multi-stage, whatever the type. Otherwise, for type 3 it
        /// returns the number of barcodes whose Count exceeds 1 on the first page that has any
        /// barcode. For type 2 it returns 2 as soon as a page holds a serial-number item. All other
        /// cases return 0.
        /// </summary>
        public int VerifyDrawAreaObject(int type)//type=2 序号 type=3条码
        {
            if (ProjectVO.Pages.Exists(s => { return s.IsMultiStage; }))
            {
                return 1;
            }
            else
            {
                for (int i = 0; i < this.ProjectVO.Pages.Count; i++)
                {
                    if (type == 3)
                    {
                        // Items are matched by their stored ClassName string. Each matching item's
                        // Json is deserialized to read Count, and an item that deserializes to
                        // null is not counted. Example: a first barcode page with Counts 1, 3 and
                        // 5 returns 2.
                        if (ProjectVO.Pages[i].Items.Exists(s => s.ClassName == "Vellevia.LibCore.DrawObjects.DrawBarCode"))
                        {
                            int barCount = 0;
                            for (int j = 0; j < ProjectVO.Pages[i].Items.Count; j++)
                            {
                                if (ProjectVO.Pages[i].Items[j].ClassName == "Vellevia.LibCore.DrawObjects.DrawBarCode")
                                {
                                    DrawBarCode drawObj = JsonConvert.DeserializeObject<DrawBarCode>(ProjectVO.Pages[i].Items[j].Json, jsonSerializerSettings);
                                    if (drawObj != null)
                                    {
                                        if (drawObj.Count > 1)
                                        {
                                            barCount += 1;
                                        }
                                    }
                                }
                            }
                            // This return ends the search at the first page holding barcodes, even
                            // when barCount is 0, so later pages are never examined.
                            return barCount;
                        }
                    }
                    if (type == 2)
                    {
                        // The serial-number test only needs one matching ClassName on any page; it
                        // returns without deserializing anything.
                        if (ProjectVO.Pages[i].Items.Exists(s => s.ClassName == "Vellevia.DrawObjects.DrawSerialNumber"))
                        {
                            return 2;
                        }
                    }

                }

                return 0;
            }
        }




        /// <summary>
        /// Runs only when path differs from GlobalParam.ConnectionString and that string is not
        /// empty. Every Excel-bound DrawText or DrawBarCode on a multi-stage page is then removed,
        /// and the page loses its multi-stage flag. The page previews are rebuilt only in that
        /// case.
        /// </summary>
        public void ClearData(string path)
        {
            if (path != GlobalParam.ConnectionString && !string.IsNullOrEmpty(GlobalParam.ConnectionString))
            {
                for (int i = 0; i < ProjectVO.Pages.Count; i++)
                {
                    if (ProjectVO.Pages[i].IsMultiStage)
                    {
                        for (int j = 0; j < ProjectVO.Pages[i].Items.Count; j++)
                        {
                            string json = ProjectVO.Pages[i].Items[j].Json;
                            // Each item is deserialized without a target type using the class's
                            // jsonSerializerSettings. Only results that are DrawText or
                            // DrawBarCode are examined, and every other item stays.
                            object obj = Newtonsoft.Json.JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                            if (obj is DrawText)
                            {
                                DrawText drawText = obj as DrawText;
                                if (drawText.IsBdExcel)
                                {
                                    // Removing the item at j shifts later items down, so j-- makes
                                    // the loop revisit the same position. continue skips the
                                    // barcode test for the removed item. The page stays in the
                                    // loop after its flag is cleared, so its remaining items are
                                    // still checked.
                                    ProjectVO.Pages[i].Items.Remove(ProjectVO.Pages[i].Items[j]);
                                    ProjectVO.Pages[i].IsMultiStage = false;
                                    j--;
                                    continue;
                                }
                            }

                            if (obj is DrawBarCode)
                            {
                                DrawBarCode drawBarCode = obj as DrawBarCode;
                                if (drawBarCode.IsBdExcel)
                                {
                                    ProjectVO.Pages[i].Items.Remove(ProjectVO.Pages[i].Items[j]);
                                    ProjectVO.Pages[i].IsMultiStage = false;
                                    // The same j-- step keeps the loop from skipping the item that
                                    // moves into the removed barcode's slot.
                                    j--;
                                }
                            }
                        }

                    }
                }
                // The right-hand tool form is marked for update, and its page previews are rebuilt
                // from ProjectVO so the removals appear there.
                MainForm.Instance.m_rightsideToolForm.IsUpdate = true;
                MainForm.Instance.m_rightsideToolForm.InitPagesPreview(ProjectVO);
            }
        }
        #endregion
    }
}
