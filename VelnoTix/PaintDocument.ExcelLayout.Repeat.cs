/*
 * Turns the columns chosen in the shared spreadsheet state (CloudModels.ShareMemery.PrintExcel)
 * into bound text or barcode objects on the current page. Each builder either reuses selected
 * objects or creates new ones. It fills DataGridViewColumnIndexList with table column indexes and
 * asks the object to bind its data. It then marks the current page multi-stage, rebuilds the page
 * record and shows the Excel tab. In merge mode one object takes every matching column; otherwise
 * there is one object per chosen column, paired by position with the selection.
 * VerifyDrawAreaObject reports on bound or serial objects in the project, and ClearData strips
 * spreadsheet-bound items when the data source path differs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelnoTix.Global;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using WeifenLuo.WinFormsUI.Docking;
using ZXing;
using CloudModels = Vellevia.LibCore.CloudModels;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {
        /// <summary>
        /// Builds text objects from the chosen spreadsheet columns. Only isMerge without isVertical
        /// takes the single merged-object branch; a vertical merge request falls into the
        /// per-column branch, although the page still records isMerge as passed.
        /// </summary>
        internal void ExcelDataToLayoutByText(bool isMerge = false, bool includeTitle = false, bool isTrim = false, bool isVertical = false, bool isRotate = false, bool isWordWrap = false, bool isBindCurrentObject = false, string columnSplit = "",bool IsFirstColumnMerge = false)
        {
            try
            {
                // Only one page may carry spreadsheet layout. If any other page is already
                // multi-stage, the call returns silently; the current page being multi-stage does
                // not stop it.
                if (ProjectVO.Pages.Exists(m => m.IsMultiStage && CurrentPageVO.Name != m.Name))
                {
                    return;
                }
                // The rotate flag is written to shared state before the checks below, so it is
                // stored even when the call is then refused.
                CloudModels.ShareMemery.PrintExcel.IsRotate180 = isRotate;
                // Text layout is refused with a warning when either check reports true; the
                // message text is looked up through MultiLanguage.
                if (VerifyDrawAreaSymbol() || VerifyDrawAreaBarCode())
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("已存在条码、序号对象，不可重复使用"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                CheckExcelAuto(false);
                // The available paper width is passed to every bind call below as the layout
                // width.
                var paperSizeWidth = PaperAvailableBounds.Width;
                var model = JsonConvert.DeserializeObject<GeneralModel>(this.DrawArea.PageModel.ModelJson);

                if (isMerge && !isVertical)
                {
                    DrawText drawText = null;
                    // An object is reused only when binding is requested and the first selected
                    // object is a DrawText; otherwise a new text object is created in the else
                    // branch.
                    if (isBindCurrentObject && DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawText)
                    {
                        drawText = DrawArea.SelectionObjects[0] as DrawText;
                        if (isVertical)
                        {
                            ((DrawText)drawText).Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                        }
                        else
                        {
                            ((DrawText)drawText).Orientation = Vellevia.LibCore.DrawObjects.Orientation.Normal;
                        }
                        // These flags mark the reused object as spreadsheet-bound and merged,
                        // carrying the trim, column-split and word-wrap choices into its binding.
                        drawText.IsBdExcel = true;
                        drawText.IsTrim = isTrim;
                        drawText.IsMerge = true;
                        drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                        ((DrawText)drawText).ColumnSplit = columnSplit;
                        ((DrawText)drawText).InEdit = false;
                        ((DrawText)drawText).IsWordWrap = isWordWrap;
                        {
                            // The list is rebuilt from scratch so a reused object keeps no earlier
                            // column binding.
                            drawText.DataGridViewColumnIndexList = new List<int>();
                            drawText.IsIncludeTitle = includeTitle;
                            {
                                // Columns are walked in table order, not ColumnName order. For
                                // table columns A, B, C and ColumnName [C, A], the list becomes
                                // [0, 2]. The column whose header equals the literal compared here
                                // is always skipped, and columns not chosen are ignored.
                                for (int colum = 0; colum < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; colum++)
                                {
                                    if (CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[colum].ToString() == "打印份数")
                                    {
                                        continue;
                                    }
                                    else if (CloudModels.ShareMemery.PrintExcel.ColumnName.IndexOf(CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[colum].ToString()) >= 0)
                                    {
                                        drawText.DataGridViewColumnIndexList.Add(colum);
                                    }
                                    else
                                    {

                                    }
                                }
                            }
                            // With no matching column, the selected object is removed from the
                            // draw area rather than left with an empty binding.
                            if (drawText.DataGridViewColumnIndexList.Count > 0)
                            {
                                // The merged binding receives the whole index list at once,
                                // together with the paper width.
                                drawText.BindMergeExcelData(includeTitle, paperSizeWidth);//合并是横向所以是宽度
                                drawText.Text.Trim();
                            }
                            else
                            {
                                DrawArea.RemoveObject(drawText);
                            }
                        }
                    }
                    else {
                        // A new merged object covers the available paper area. Its height is at
                        // least 1.5 times the default font size: a 20-point default in a 24-high
                        // area gives (int)30, and Max picks 30.
                        drawText = new DrawText(
                            PaperAvailableBounds.X,
                            PaperAvailableBounds.Y,
                            PaperAvailableBounds.Width,
                            Math.Max(PaperAvailableBounds.Height, (int)(DrawArea.DefaultFontFormat.FontSize * 1.5)));
                        // Centring is set only for the N7 printer series: always vertically, and
                        // horizontally only when the page does not auto-size.
                        if (MainForm.Instance._currentPrinter == PrinterSeries.N7)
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
                        // The fill border is made invisible so the bound text carries no outline.
                        drawText.FillFormat.LineStyle = LineStyle.Invisiable;
                        drawText.ColorFormat = DrawArea.DefaultColorFormat.Clone();
                        ((DrawText)drawText).IsIncludeTitle = includeTitle;
                        drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                        if (isVertical)
                        {
                            ((DrawText)drawText).Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                        }
                        else
                        {
                            ((DrawText)drawText).Orientation = Vellevia.LibCore.DrawObjects.Orientation.Normal;
                        }
                        drawText.IsBdExcel = true;
                        drawText.IsTrim = isTrim;
                        drawText.IsMerge = true;
                        drawText.InEdit = false;
                        drawText.IsWordWrap = isWordWrap;
                        ((DrawText)drawText).ColumnSplit = columnSplit;
                        {
                            drawText.DataGridViewColumnIndexList = new List<int>();
                            for (int colum = 0; colum < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; colum++)
                            {
                                if (CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[colum].ToString() == "打印份数")
                                {
                                    continue;
                                }
                                else if (CloudModels.ShareMemery.PrintExcel.ColumnName.IndexOf(CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[colum].ToString()) >= 0)
                                {
                                    drawText.DataGridViewColumnIndexList.Add(colum);
                                }
                                else
                                {

                                }
                            }
                            // The new object is added and selected only when at least one column
                            // matched; otherwise it never reaches the draw area.
                            if (drawText.DataGridViewColumnIndexList.Count > 0)
                            {
                                drawText.BindMergeExcelData(includeTitle, paperSizeWidth);//合并是横向所以是宽度
                                drawText.Text.Trim();
                                drawText.Selected = true;
                                DrawArea.AddNewObject(drawText);
                            }
                            else
                            {

                            }
                        }
                    }
                }
                else
                {
                    // This is per-column mode. Returning on an empty ColumnName also keeps the
                    // font-size division below from using a zero count.
                    if (CloudModels.ShareMemery.PrintExcel.ColumnName.Count == 0)
                        return;
                    // Font size shrinks so each chosen column fits a 1.5-line slot of the paper
                    // height. It is capped at the default size and floored at the smallest offered
                    // size. Example: height 60, four columns, default 14 gives 60 / 6 = 10, so 10
                    // is used unless the smallest option is larger.
                    var fontSize = Math.Min(PaperAvailableBounds.Height / (CloudModels.ShareMemery.PrintExcel.ColumnName.Count * 1.5f), (float)DrawArea.DefaultFontFormat.FontSize);
                    fontSize = Math.Max(fontSize, DrawArea.FontSizeOptions.Min());
                    // The loop index is also the selection index, so the n-th chosen column pairs
                    // with the n-th selected object. Skipping the reserved column still advances
                    // both.
                    for (int columnIndex = 0; columnIndex < CloudModels.ShareMemery.PrintExcel.ColumnName.Count; columnIndex++)
                    {
                        if (CloudModels.ShareMemery.PrintExcel.ColumnName[columnIndex] == "打印份数")
                        {
                            continue;
                        }
                        DrawText drawText = null;
                        // Reuse needs at least columnIndex + 1 selected objects with a DrawText at
                        // that position; otherwise a new object is made for this column.
                        if (isBindCurrentObject && DrawArea.SelectionObjects.Count > columnIndex && DrawArea.SelectionObjects[columnIndex] is DrawText)
                        {
                            drawText = DrawArea.SelectionObjects[columnIndex] as DrawText;
                            if (isVertical)
                            {
                                ((DrawText)drawText).Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                            }
                            else
                            {
                                ((DrawText)drawText).Orientation = Vellevia.LibCore.DrawObjects.Orientation.Normal;
                            }
                            drawText.IsBdExcel = true;
                            drawText.IsTrim = isTrim;
                            drawText.IsWordWrap = isWordWrap;
                            {
                                drawText.DataGridViewColumnIndexList = new List<int>();
                                drawText.IsIncludeTitle = includeTitle;
                                drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                                // The chosen name is looked up in the table columns; IndexOf gives
                                // -1 when the name is absent there.
                                var index = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(CloudModels.ShareMemery.PrintExcel.ColumnName[columnIndex]);
                                if (index >= 0)
                                {
                                    drawText.DataGridViewColumnIndexList.Add(index);
                                    drawText.BindExcelData(index, includeTitle, paperSizeWidth);
                                    // In per-column mode the merge flag follows includeTitle
                                    // instead of being cleared.
                                    drawText.IsMerge = includeTitle;
                                    drawText.Text.Trim();
                                }
                                else
                                {
                                    // A reused object whose column is missing from the table is
                                    // removed from the draw area.
                                    DrawArea.RemoveObject(drawText);
                                }
                            }
                        }
                        else
                        {
                            // New per-column objects are at most twice the default font size tall:
                            // a default of 12 gives 24 unless the area is shorter. All of them
                            // start at the same top-left corner of the paper area.
                            drawText = new DrawText(
                            PaperAvailableBounds.X,
                            PaperAvailableBounds.Y,
                            PaperAvailableBounds.Width,
                            Math.Min(PaperAvailableBounds.Height, (int)(DrawArea.DefaultFontFormat.FontSize * 2)));
                            if (MainForm.Instance._currentPrinter == PrinterSeries.N7)
                            {
                                drawText.IsCenterX = !DrawArea.PageAutoSize;
                                drawText.IsCenterY = true;
                                drawText.PaperAvailableBounds = DrawArea.PaperAvailableBounds;
                            }
                            drawText.FitFontSize = true;
                            drawText.FitBounds = false;
                            drawText.FontFormat = DrawArea.DefaultFontFormat.Clone();
                            // Only newly created objects get the computed fontSize; reused objects
                            // keep their own font.
                            drawText.FontFormat.FontSize = fontSize;
                            drawText.FontFormat.SSScript = SSScript.Normal;
                            drawText.FillFormat = new FillFormat();
                            drawText.FillFormat.LineStyle = LineStyle.Invisiable;
                            drawText.ColorFormat = DrawArea.DefaultColorFormat.Clone();
                            drawText.IsIncludeTitle = includeTitle;
                            drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                            if (isVertical)
                            {
                                ((DrawText)drawText).Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                            }
                            else
                            {
                                ((DrawText)drawText).Orientation = Vellevia.LibCore.DrawObjects.Orientation.Normal;
                            }
                            drawText.IsBdExcel = true;
                            drawText.IsTrim = isTrim;
                            drawText.IsWordWrap = isWordWrap;
                            {
                                drawText.DataGridViewColumnIndexList = new List<int>();
                                var index = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(CloudModels.ShareMemery.PrintExcel.ColumnName[columnIndex]);
                                if (index >= 0)
                                {
                                    drawText.DataGridViewColumnIndexList.Add(index);
                                    drawText.BindExcelData(index, includeTitle, paperSizeWidth);
                                    drawText.IsMerge = includeTitle;
                                    drawText.Text.Trim();
                                    drawText.Selected = true;
                                    DrawArea.AddNewObject(drawText);
                                }
                                else
                                {

                                }
                            }
                        }

                    }
                }
				// When objects were created rather than reused and the draw area holds more than
				// one item, CommandVercitalSplit is run over them. Reused objects keep their
				// positions.
				if (!isBindCurrentObject)
				{
					if (DrawArea.items.Count > 1)
					{
						DrawArea.CommandVercitalSplit();
					}
				}
                DrawArea.Invalidate();

                // The settings are stored on the page before BuildCurrentPageVO runs, so the
                // rebuilt record carries them. The multi-stage flag is what the guard at the top
                // and VerifyDrawAreaObject test.
                CurrentPageVO.IsMultiStage = true;
                CurrentPageVO.IncludeTitle = includeTitle;
                CurrentPageVO.IsMerge = isMerge;
                CurrentPageVO.IsRatate180 = isRotate;
                {
                    BuildCurrentPageVO();
                }
                // The Excel tab is added and selected only when it is missing; if it is already
                // present, the current tab selection is left alone.
                if (!MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Contains(MainForm.Instance.m_rightsideToolForm.tabExcelControl))
                {
                    MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Add(MainForm.Instance.m_rightsideToolForm.tabExcelControl);
                    MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedTab = MainForm.Instance.m_rightsideToolForm.tabExcelControl;
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as a warning with the exception message and swallowed, so
                // objects already added or removed before it stay as they are.
                MessageBox.Show(ex.Message, MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
            }
        }

        /// <summary>
        /// This is the barcode counterpart of the text builder. There is no multi-stage guard and
        /// no reserved-column skip, and only the multi-stage and include-title page flags are
        /// written.
        /// </summary>
        internal void ExcelDataToLayoutByBarCode(bool isMerge = false, bool includeTitle = false, bool isBindCurrentObject = false, string format = "QR CODE",bool IsFirstColumnMerge = false)
        {
            try
            {
                // With no chosen columns, the method returns before any check, warning or object
                // change.
                if (CloudModels.ShareMemery.PrintExcel.ColumnName.Count == 0)
                    return;
                // QR_CODE is the fallback when format matches no display name. String.Equals makes
                // the match exact and case-sensitive.
                var model = BarcodeFormat.QR_CODE;
                if (VerifyDrawAreaSymbol() || VerifyDrawAreaBarCode())
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("已存在条码、序号对象，不可重复使用"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var barcodeFormat = BarcodeFormatVO.GetList();
                if (barcodeFormat.Exists(g => g.DisplayName.Equals(format)))
                {
                    model = BarcodeFormatVO.GetList().Where(g => g.DisplayName.Equals(format)).FirstOrDefault().Format;
                }
                CheckExcelAuto(false);
                if (isMerge)
                {
                    DrawBarCode drawText = null;
                    if (isBindCurrentObject && DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawBarCode)
                    {
                        drawText = DrawArea.SelectionObjects[0] as DrawBarCode;
                        drawText.IsBdExcel = true;
                        drawText.IsMerge = true;
                        drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                        drawText.DataGridViewColumnIndexList = new List<int>();
                        // Here columns follow ColumnName order, so ColumnName [C, A] over table
                        // columns A, B, C gives [2, 0]. Names absent from the table are skipped.
                        for (int colum = 0; colum < CloudModels.ShareMemery.PrintExcel.ColumnName.Count; colum++)
                        {
                            var index = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(CloudModels.ShareMemery.PrintExcel.ColumnName[colum]);
                            if (index > -1)
                            {
                                drawText.DataGridViewColumnIndexList.Add(index);
                            }
                        }
                        if (drawText.DataGridViewColumnIndexList.Count > 0)
                        {
                            drawText.IsIncludeTitle = includeTitle;
                            // Barcode binding takes no width, and the bitmap is regenerated after
                            // binding so it shows the bound data.
                            drawText.BindMergeExcelData(includeTitle);
                            drawText.InitBitmap();
                        }
                        else
                        {
                            // A reused barcode with no matching column is removed from the draw
                            // area.
                            DrawArea.RemoveObject(drawText);
                        }
                    }
                    else {
                        drawText = new DrawBarCode();
                        // New barcodes get 60 by 60 encoding options and a fixed 200 by 200 box at
                        // (100, 100), whatever the paper size.
                        drawText.BarcodeOptions = new ZXing.Common.EncodingOptions { Width = 60, Height = 60 };
                        drawText.BarcodeFormat = model;
                        drawText.Bounds = new RectangleF(100, 100, 200, 200);
                        drawText.IsBdExcel = true;
                        drawText.IsMerge = true;
                        drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                        drawText.DataGridViewColumnIndexList = new List<int>();
                        for (int colum = 0; colum < CloudModels.ShareMemery.PrintExcel.ColumnName.Count; colum++)
                        {
                            var index = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(CloudModels.ShareMemery.PrintExcel.ColumnName[colum]);
                            if (index > -1)
                            {
                                drawText.DataGridViewColumnIndexList.Add(index);
                            }
                        }
                        // If no column matches, the new barcode is simply not added.
                        if (drawText.DataGridViewColumnIndexList.Count > 0)
                        {
                            drawText.IsIncludeTitle = includeTitle;
                            drawText.BindMergeExcelData(includeTitle);
                            drawText.InitBitmap();
                            DrawArea.AddNewObject(drawText, false);
                        }
                    }
                }
                else
                {
                    // Per-column barcodes pair the n-th chosen column with the n-th selected
                    // object, as in the text builder.
                    for (int colum = 0; colum < CloudModels.ShareMemery.PrintExcel.ColumnName.Count; colum++)
                    {
                        DrawBarCode drawText = null;
                        if (isBindCurrentObject && DrawArea.SelectionObjects.Count > colum && DrawArea.SelectionObjects[colum] is DrawBarCode)
                        {
                            drawText = DrawArea.SelectionObjects[colum] as DrawBarCode;
                            drawText.IsMerge = false;
                            drawText.IsBdExcel = true;
                            drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                            drawText.DataGridViewColumnIndexList = new List<int>();
                            var index = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(CloudModels.ShareMemery.PrintExcel.ColumnName[colum]);
                            if (index > -1)
                            {
                                drawText.DataGridViewColumnIndexList.Add(index);
                                drawText.IsIncludeTitle = includeTitle;
                                drawText.BindExcelData(index, includeTitle);
                                drawText.InitBitmap();
                            }
                            else
                            {
                                // A reused barcode whose column is missing from the table is
                                // removed.
                                DrawArea.RemoveObject(drawText);
                            }
                        }
                        else {
                            drawText = new DrawBarCode();
                            drawText.BarcodeOptions = new ZXing.Common.EncodingOptions { Width = 60, Height = 60 };
                            drawText.BarcodeFormat = model;
                            drawText.Bounds = new RectangleF(100, 100, 200, 200);
                            drawText.IsMerge = false;
                            drawText.IsBdExcel = true;
                            drawText.IsIncludeTitle = includeTitle;
                            drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                            drawText.DataGridViewColumnIndexList = new List<int>();
                            var index = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(CloudModels.ShareMemery.PrintExcel.ColumnName[colum]);
                            if (index > -1)
                            {
                                drawText.DataGridViewColumnIndexList.Add(index);
                                drawText.BindExcelData(index, includeTitle);
                                drawText.InitBitmap();
                                DrawArea.AddNewObject(drawText, false);
                            }
                        }
                    }
                }
                DrawArea.Invalidate();
                // Unlike the text builder, the merge and rotate flags are not written to the page
                // here.
                CurrentPageVO.IsMultiStage = true;
                CurrentPageVO.IncludeTitle = includeTitle;
                {
                    BuildCurrentPageVO();
                }
                if (!MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Contains(MainForm.Instance.m_rightsideToolForm.tabExcelControl))
                {
                    MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Add(MainForm.Instance.m_rightsideToolForm.tabExcelControl);
                    MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedTab = MainForm.Instance.m_rightsideToolForm.tabExcelControl;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Returns 1 as soon as any page is multi-stage; otherwise pages are walked in order. For
        /// type 3, the first page holding any barcode decides the result: the number of its
        /// barcodes whose Count exceeds 1, which may be 0. For type 2, the result is 2 when a page
        /// holds the serial-number class name. Any other type, or no match, gives 0.
        /// </summary>
        public int VerifyDrawAreaObject(int type)
        {
            if (ProjectVO.Pages.Exists(s => s.IsMultiStage))
            {
                return 1;
            }
            else {
                for (int i = 0; i < ProjectVO.Pages.Count; i++)
                {
                    if (type == 3)
                    {
                        if (ProjectVO.Pages[i].Items.Exists(s => s.ClassName == "Vellevia.LibCore.DrawObjects.DrawBarCode"))
                        {
                            var resultCount = 0;
                            for (int j = 0; j < ProjectVO.Pages[i].Items.Count; j++)
                            {
                                if (ProjectVO.Pages[i].Items[j].ClassName == "Vellevia.LibCore.DrawObjects.DrawBarCode")
                                {
                                    // Items are stored as JSON and deserialized with the shared
                                    // settings just to read Count; a null result is not counted.
                                    var item = JsonConvert.DeserializeObject<DrawBarCode>(ProjectVO.Pages[i].Items[j].Json, jsonSerializerSettings);
                                    if (item != null)
                                    {
                                        if (item.Count > 1)
                                        {
                                            resultCount++;
                                        }
                                    }
                                }
                            }
                            // The method returns from the first page with barcodes, so later pages
                            // are not inspected for type 3.
                            return resultCount;
                        }
                    }
                    else if (type == 2)
                    {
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
        /// Removes spreadsheet-bound items only when path differs from GlobalParam.ConnectionString
        /// and a connection string is set; otherwise nothing changes and the preview is not
        /// refreshed.
        /// </summary>
        public void ClearData(string path)
        {
            if (path != GlobalParam.ConnectionString && !string.IsNullOrEmpty(GlobalParam.ConnectionString))
            {
                for (int i = 0; i < ProjectVO.Pages.Count; i++)
                {
                    // Only multi-stage pages are scanned, since only they can hold bound items.
                    if (ProjectVO.Pages[i].IsMultiStage)
                    {
                        for (int j = 0; j < ProjectVO.Pages[i].Items.Count; j++)
                        {
                            var json = ProjectVO.Pages[i].Items[j].Json;
                            // The stored JSON is deserialized with the shared settings, and the
                            // resulting object's type decides which check below applies.
                            var item = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                            if (item is DrawText)
                            {
                                var itemDraw = item as DrawText;
                                if (itemDraw.IsBdExcel)
                                {
                                    // After removing item j, the index steps back so the item that
                                    // slid into slot j is checked next. The page loses its
                                    // multi-stage flag once any bound item is removed.
                                    ProjectVO.Pages[i].Items.Remove(ProjectVO.Pages[i].Items[j]);
                                    ProjectVO.Pages[i].IsMultiStage = false;
                                    j--;
                                }
                            }
                            if (item is DrawBarCode)
                            {
                                var itemDraw = item as DrawBarCode;
                                if (itemDraw.IsBdExcel)
                                {
                                    ProjectVO.Pages[i].Items.Remove(ProjectVO.Pages[i].Items[j]);
                                    ProjectVO.Pages[i].IsMultiStage = false;
                                    j--;
                                }
                            }
                        }
                    }
                }
                // The page preview is rebuilt whenever the path check passes, even if no item was
                // removed.
                MainForm.Instance.m_rightsideToolForm.IsUpdate = true;
                MainForm.Instance.m_rightsideToolForm.InitPagesPreview(ProjectVO);
            }
        }
    }
}
