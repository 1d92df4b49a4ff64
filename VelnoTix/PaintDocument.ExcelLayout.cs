/*
 * Lays out the rows of a loaded spreadsheet on the current page as text and barcode objects. It
 * either binds existing template objects to columns by title or builds new objects from the column
 * list. The shared spreadsheet in ShareMemery.PrintExcel is the data source for every path. Each
 * successful import marks the current page as multi-stage, stores the title and merge settings,
 * rebuilds the page model and refreshes the preview. ExcelDataToLayoutByBarCode tries template
 * binding first and creates new barcodes only when no template object was bound; errors are
 * appended to a dated log file in the startup folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelnoTix.Global;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using WeifenLuo.WinFormsUI.Docking;
using ZXing;
using ZXing.Common;

namespace VelnoTix
{
	public partial class PaintDocument : DockContent
	{
		/// <summary>
		/// Returns true only when at least one template object on the active layer was bound to a
		/// spreadsheet column. Callers use false to fall back to building new objects. forBarCode
		/// picks whether only barcodes or only text objects are bound.
		/// </summary>
		private bool TryBindTemplatePropertiesToExcel(bool includeTitle, bool isTrim = false, bool isWordWrap = false, string columnSplit = "", bool isFirstColumnMerge = false, bool forBarCode = false)
		{
			try
			{
				if (ShareMemery.PrintExcel?.ExcelData == null)
				{
					return false;
				}
				if (ShareMemery.PrintExcel.ColumnName == null || ShareMemery.PrintExcel.ColumnName.Count == 0)
				{
					return false;
				}
				if (DrawArea?.ActiveLayer?.Graphics == null)
				{
					return false;
				}
				// CheckExcelAuto runs only after every precondition passes, so an early false
				// return leaves the page untouched.
				CheckExcelAuto(false);
				bool bound = false;
				// The printable width is passed to text objects as their line length; barcodes get
				// 0 instead.
				int length = PaperAvailableBounds.Width;
				for (int i = 0; i < DrawArea.ActiveLayer.Graphics.Count; i++)
				{
					DrawObject drawObject = DrawArea.ActiveLayer.Graphics[i];
					if (!IsTemplateExcelObject(drawObject, forBarCode))
					{
						continue;
					}
					int columnIndex = GetSelectedExcelColumnIndex(drawObject.DataColumnName);
					if (columnIndex < 0)
					{
						continue;
					}
					BindTemplateObjectToExcelColumn(drawObject, columnIndex, includeTitle, isTrim, isWordWrap, columnSplit, isFirstColumnMerge, length);
					bound = true;
				}
				// When no object matched a column, the page flags and preview stay as they were.
				if (!bound)
				{
					return false;
				}
				DrawArea.Invalidate();
				CurrentPageVO.IsMultiStage = true;
				CurrentPageVO.IncludeTitle = includeTitle;
				// Template binding always maps one column per object, so the page is recorded as
				// not merged.
				CurrentPageVO.IsMerge = false;
				BuildCurrentPageVO();
				RefreshExcelPreviewAfterImport();
				RefreshTemplatePropertiesPanel();
				return true;
			}
			catch (Exception ex)
			{
				// Each exception is appended to a log file named after the current day. Returning
				// false lets the barcode import fall back to creating new objects.
				File.AppendAllText(Application.StartupPath + "\\error_" + DateTime.Now.ToString("yyyyMMdd") + ".txt", ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// An object qualifies only if it names a data column and its data format is "Text" (case
		/// ignored). It must also be a DrawBarCode when forBarCode is set, or a DrawText when it is
		/// not.
		/// </summary>
		private bool IsTemplateExcelObject(DrawObject drawObject, bool forBarCode)
		{
			if (drawObject == null || string.IsNullOrWhiteSpace(drawObject.DataColumnName) || !"Text".Equals(drawObject.DataColumnFormat, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			return forBarCode ? drawObject is DrawBarCode : drawObject is DrawText;
		}

		/// <summary>
		/// Matches the object's column title against the selected column names, trimmed and
		/// ignoring case, and takes the first match. It returns the position of the untrimmed name
		/// in the data table, or -1 when nothing matches or the name is not a table column.
		/// Example: a title " price " matches a selected column "Price".
		/// </summary>
		private int GetSelectedExcelColumnIndex(string templateTitle)
		{
			if (string.IsNullOrWhiteSpace(templateTitle))
			{
				return -1;
			}
			string title = templateTitle.Trim();
			foreach (string columnName in ShareMemery.PrintExcel.ColumnName)
			{
				if (string.Equals(columnName?.Trim(), title, StringComparison.OrdinalIgnoreCase))
				{
					return ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(columnName);
				}
			}
			return -1;
		}

		/// <summary>
		/// Resets the object to unmerged, single-column binding that starts at row 0. The DrawText
		/// branch returns early, so an object gets only the settings for its own type.
		/// </summary>
		private void BindTemplateObjectToExcelColumn(DrawObject drawObject, int columnIndex, bool includeTitle, bool isTrim, bool isWordWrap, string columnSplit, bool isFirstColumnMerge, int length)
		{
			drawObject.IsBdExcel = true;
			drawObject.IsMerge = false;
			drawObject.IsIncludeTitle = includeTitle;
			drawObject.IsFirstColumnMerge = isFirstColumnMerge;
			drawObject.RowIndex = 0;
			drawObject.DataGridViewColumnIndexList = new List<int> { columnIndex };
			DrawText drawText = drawObject as DrawText;
			if (drawText != null)
			{
				drawText.IsTrim = isTrim;
				drawText.IsWordWrap = isWordWrap;
				drawText.ColumnSplit = columnSplit;
				drawText.InEdit = false;
				drawText.BindExcelData(columnIndex, includeTitle, length);
				// Character attributes are rebuilt after binding so the text's formatting follows
				// the newly loaded cell value.
				drawText.BuildCharacterAttributes(false);
				return;
			}
			DrawBarCode drawBarCode = drawObject as DrawBarCode;
			if (drawBarCode != null)
			{
				drawBarCode.BindExcelData(columnIndex, includeTitle, 0);
				// The barcode bitmap is regenerated so the drawing shows the bound value rather
				// than the old content.
				drawBarCode.InitBitmap();
			}
		}

		/// <summary>
		/// Builds barcode objects from the selected columns when no template barcode could be
		/// bound. With isMerge, one barcode encodes all columns together; otherwise each column
		/// gets its own barcode. With isBindCurrentObject, selected barcodes are reused instead of
		/// creating new ones.
		/// </summary>
		internal void ExcelDataToLayoutByBarCode(bool isMerge = false, bool includeTitle = false, bool isBindCurrentObject = false, string format = "QR CODE", bool IsFirstColumnMerge = false)
		{
			try
			{
				if (ShareMemery.PrintExcel.ColumnName.Count == 0)
				{
					return;
				}
				BarcodeFormat barcodeFormat = BarcodeFormat.QR_CODE;
				// A successful template binding ends the method here. The duplicate-object check
				// and the format lookup below then never run.
				if (TryBindTemplatePropertiesToExcel(includeTitle, false, false, "", IsFirstColumnMerge, true))
				{
					return;
				}
				if (VerifyDrawAreaSymbol() || VerifyDrawAreaBarCode())
				{
					MessageBox.Show(MultiLanguage.GetContorlText("已存在条码、序号对象，不可重复使用"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				List<BarcodeFormatVO> formats = BarcodeFormatVO.GetList();
				// An unknown display name keeps the QR code default.
				if (formats.Exists(g => g.DisplayName.Equals(format)))
				{
					barcodeFormat = BarcodeFormatVO.GetList().Where(g => g.DisplayName.Equals(format)).FirstOrDefault().Format;
				}
				CheckExcelAuto(false);
				if (isMerge)
				{
					DrawBarCode drawBarCode = null;
					// Only the first selected object is reused in merge mode, and only if it is a
					// barcode.
					if (isBindCurrentObject && DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawBarCode)
					{
						drawBarCode = (DrawBarCode)DrawArea.SelectionObjects[0];
						drawBarCode.IsBdExcel = true;
						drawBarCode.IsMerge = true;
						drawBarCode.IsFirstColumnMerge = IsFirstColumnMerge;
						drawBarCode.DataGridViewColumnIndexList = new List<int>();
						for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++)
						{
							int columnIndex = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
							if (columnIndex > -1)
							{
								drawBarCode.DataGridViewColumnIndexList.Add(columnIndex);
							}
						}
						if (drawBarCode.DataGridViewColumnIndexList.Count > 0)
						{
							drawBarCode.IsIncludeTitle = includeTitle;
							drawBarCode.BindMergeExcelData(includeTitle, 0);
							drawBarCode.InitBitmap();
						}
						else
						{
							// A reused barcode with no matching data column is removed from the
							// drawing instead of being left unbound.
							DrawArea.RemoveObject(drawBarCode);
						}
					}
					else
					{
						drawBarCode = new DrawBarCode();
						drawBarCode.BarcodeOptions = new EncodingOptions { Width = 60, Height = 60 };
						drawBarCode.BarcodeFormat = barcodeFormat;
						// New merged barcodes get a fixed 200×200 box at (100,100). They are added
						// only when at least one column matched, so nothing is created for an
						// all-missing column list.
						drawBarCode.Bounds = new RectangleF(100f, 100f, 200f, 200f);
						drawBarCode.IsBdExcel = true;
						drawBarCode.IsMerge = true;
						drawBarCode.IsFirstColumnMerge = IsFirstColumnMerge;
						drawBarCode.DataGridViewColumnIndexList = new List<int>();
						for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++)
						{
							int columnIndex = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
							if (columnIndex > -1)
							{
								drawBarCode.DataGridViewColumnIndexList.Add(columnIndex);
							}
						}
						if (drawBarCode.DataGridViewColumnIndexList.Count > 0)
						{
							drawBarCode.IsIncludeTitle = includeTitle;
							drawBarCode.BindMergeExcelData(includeTitle, 0);
							drawBarCode.InitBitmap();
							DrawArea.AddNewObject(drawBarCode, false, true);
						}
					}
				}
				else
				{
					// Each barcode gets a square side equal to the shorter paper edge divided by
					// the column count, capped by the paper width and never below 1. Example:
					// 400×300 paper with 3 columns gives 300/3 = 100.
					int size = Math.Max(Math.Min(Math.Min(PaperAvailableBounds.Width, PaperAvailableBounds.Height) / Math.Max(ShareMemery.PrintExcel.ColumnName.Count, 1), PaperAvailableBounds.Width), 1);
					for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++)
					{
						DrawBarCode drawBarCode = null;
						// The i-th column is paired with the i-th selected object. When fewer
						// objects are selected, or that object is not a barcode, a new one is
						// created for the column.
						if (isBindCurrentObject && DrawArea.SelectionObjects.Count > i && DrawArea.SelectionObjects[i] is DrawBarCode)
						{
							drawBarCode = (DrawBarCode)DrawArea.SelectionObjects[i];
							drawBarCode.IsMerge = false;
							drawBarCode.IsBdExcel = true;
							drawBarCode.IsFirstColumnMerge = IsFirstColumnMerge;
							drawBarCode.DataGridViewColumnIndexList = new List<int>();
							int columnIndex = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
							if (columnIndex > -1)
							{
								drawBarCode.DataGridViewColumnIndexList.Add(columnIndex);
								drawBarCode.IsIncludeTitle = includeTitle;
								drawBarCode.BindExcelData(columnIndex, includeTitle, 0);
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
							// All new barcodes start at the top-left of the printable area. The
							// vertical split below then spreads them out.
							drawBarCode.Bounds = new RectangleF(PaperAvailableBounds.X, PaperAvailableBounds.Y, size, size);
							drawBarCode.IsMerge = false;
							drawBarCode.IsBdExcel = true;
							drawBarCode.IsIncludeTitle = includeTitle;
							drawBarCode.IsFirstColumnMerge = IsFirstColumnMerge;
							drawBarCode.DataGridViewColumnIndexList = new List<int>();
							int columnIndex = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
							if (columnIndex > -1)
							{
								drawBarCode.DataGridViewColumnIndexList.Add(columnIndex);
								drawBarCode.BindExcelData(columnIndex, includeTitle, 0);
								drawBarCode.InitBitmap();
								drawBarCode.Selected = true;
								DrawArea.AddNewObject(drawBarCode, true, true);
							}
						}
					}
					// Splitting is skipped when binding to selected objects, so their existing
					// positions are kept.
					if (!isBindCurrentObject && DrawArea.items.Count > 1)
					{
						DrawArea.CommandVercitalSplit(true);
					}
				}
				DrawArea.Invalidate();
				CurrentPageVO.IsMultiStage = true;
				CurrentPageVO.IncludeTitle = includeTitle;
				BuildCurrentPageVO();
				RefreshExcelPreviewAfterImport();
			}
			catch (Exception ex)
			{
				File.AppendAllText(Application.StartupPath + "\\error_" + DateTime.Now.ToString("yyyyMMdd") + ".txt", ex.ToString());
			}
		}

		/// <summary>
		/// Creates one object per column group. Columns with a format name in columnFormats become
		/// barcodes of that format, and the rest become text. The fixed print-copies column is
		/// skipped. It refuses to run if another page already holds an import or the page already
		/// has a barcode or serial-number object.
		/// </summary>
		internal void ExcelDataToLayoutByColumnTypes(Dictionary<string, string> columnFormats, bool includeTitle = false, bool isTrim = false, bool isWordWrap = false, bool isFirstColumnMerge = false, bool isMerge = false, string columnSplit = "")
		{
			try
			{
				if (ShareMemery.PrintExcel.ColumnName == null || ShareMemery.PrintExcel.ColumnName.Count == 0)
				{
					return;
				}
				if (ProjectVO.Pages.Exists(m => m.IsMultiStage && CurrentPageVO.Name != m.Name))
				{
					MessageBox.Show(MultiLanguage.GetContorlText("其他段已导入excel，不可重复导入"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (VerifyDrawAreaSymbol() || VerifyDrawAreaBarCode())
				{
					MessageBox.Show(MultiLanguage.GetContorlText("已存在条码、序号对象，不可重复使用"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				CheckExcelAuto(false);
				List<BarcodeFormatVO> formats = BarcodeFormatVO.GetList();
				int length = PaperAvailableBounds.Width;
				List<string> groupKeys = new List<string>();
				Dictionary<string, List<int>> groupColumns = new Dictionary<string, List<int>>();
				Dictionary<string, string> groupFormats = new Dictionary<string, string>();
				for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++)
				{
					string columnName = ShareMemery.PrintExcel.ColumnName[i];
					if (columnName == "打印份数")
					{
						continue;
					}
					int columnIndex = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(columnName);
					if (columnIndex < 0)
					{
						continue;
					}
					string columnFormat = null;
					if (columnFormats != null)
					{
						columnFormats.TryGetValue(columnName, out columnFormat);
					}
					// With isMerge, all text columns share the key "T:" and barcode columns with
					// the same format share one key, so each group becomes a single object.
					// Without it, the column position is appended, so every column gets its own
					// object. Example: columns A (text), B and C (QR) give "T:" [A] and "B:QR
					// CODE" [B, C] when merged, and three keys otherwise.
					string key = (string.IsNullOrEmpty(columnFormat) ? "T:" : "B:" + columnFormat) + (isMerge ? "" : "#" + i);
					// groupKeys keeps the first-seen order of the groups, so objects are created
					// in column order.
					if (!groupColumns.ContainsKey(key))
					{
						groupColumns[key] = new List<int>();
						groupFormats[key] = columnFormat;
						groupKeys.Add(key);
					}
					groupColumns[key].Add(columnIndex);
				}
				if (groupKeys.Count == 0)
				{
					return;
				}
				int groupCount = Math.Max(groupKeys.Count, 1);
				// Barcode side uses the same rule as the barcode-only import, but divides by the
				// group count instead of the column count.
				int barcodeSize = Math.Max(Math.Min(Math.Min(PaperAvailableBounds.Width, PaperAvailableBounds.Height) / groupCount, PaperAvailableBounds.Width), 1);
				// Font size is the smaller of the default size and the paper height divided by 1.5
				// times the group count. It is then raised to the smallest offered size. Example:
				// height 300 with 3 groups gives 66.7, so a default of 12 is kept.
				float fontSize = Math.Min(PaperAvailableBounds.Height / (groupCount * 1.5f), DrawArea.DefaultFontFormat.FontSize.Value);
				fontSize = Math.Max(fontSize, Vellevia.LibCore.DrawArea.FontSizeOptions.Min());
				foreach (string key in groupKeys)
				{
					List<int> columnIndexes = groupColumns[key];
					int firstColumnIndex = columnIndexes[0];
					string formatName = groupFormats[key];
					if (!string.IsNullOrEmpty(formatName))
					{
						BarcodeFormat barcodeFormat = BarcodeFormat.QR_CODE;
						// A format name with no matching entry falls back to QR code.
						BarcodeFormatVO formatVO = formats.Where(g => g.DisplayName.Equals(formatName)).FirstOrDefault();
						if (formatVO != null)
						{
							barcodeFormat = formatVO.Format;
						}
						DrawBarCode drawBarCode = new DrawBarCode();
						drawBarCode.BarcodeOptions = new EncodingOptions { Width = 60, Height = 60 };
						drawBarCode.BarcodeFormat = barcodeFormat;
						drawBarCode.Bounds = new RectangleF(PaperAvailableBounds.X, PaperAvailableBounds.Y, barcodeSize, barcodeSize);
						drawBarCode.IsMerge = isMerge;
						drawBarCode.IsBdExcel = true;
						drawBarCode.IsIncludeTitle = includeTitle;
						drawBarCode.IsFirstColumnMerge = isFirstColumnMerge;
						drawBarCode.DataGridViewColumnIndexList = new List<int>(columnIndexes);
						if (isMerge)
						{
							// Merged barcodes take their content from all grouped columns,
							// starting at row 0.
							drawBarCode.UpdateExcelBarCode(0, true, includeTitle);
						}
						else
						{
							drawBarCode.BindExcelData(firstColumnIndex, includeTitle, 0);
						}
						drawBarCode.InitBitmap();
						drawBarCode.Selected = true;
						DrawArea.AddNewObject(drawBarCode, true, true);
					}
					else
					{
						float? textHeight = DrawArea.DefaultFontFormat.FontSize * 2;
						// Text boxes span the printable width and are twice the default font size
						// tall, but never taller than the printable area.
						DrawText drawText = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, PaperAvailableBounds.Width, Math.Min(PaperAvailableBounds.Height, (int)textHeight.Value));
						PrinterSeries currentPrinter = MainForm.Instance._currentPrinter;
						// Centering is applied only for the T80, T80Plus, T50, E10 and E11 series.
						// Horizontal centering is turned off when the page sizes itself
						// automatically.
						if (!(currentPrinter != PrinterSeries.T80 && currentPrinter != PrinterSeries.T80Plus && currentPrinter != PrinterSeries.T50 && currentPrinter != PrinterSeries.E10) || currentPrinter == PrinterSeries.E11)
						{
							drawText.IsCenterX = !DrawArea.PageAutoSize;
							drawText.IsCenterY = true;
							drawText.PaperAvailableBounds = DrawArea.PaperAvailableBounds;
						}
						drawText.FitFontSize = true;
						drawText.FitBounds = false;
						drawText.FontFormat = DrawArea.DefaultFontFormat.Clone();
						drawText.FontFormat.FontSize = fontSize;
						drawText.FontFormat.SSScript = SSScript.None;
						drawText.FillFormat = new FillFormat();
						drawText.FillFormat.LineStyle = LineStyle.None;
						drawText.ColorFormat = DrawArea.DefaultColorFormat.Clone();
						drawText.IsIncludeTitle = includeTitle;
						drawText.IsFirstColumnMerge = isFirstColumnMerge;
						drawText.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
						drawText.IsBdExcel = true;
						drawText.IsTrim = isTrim;
						drawText.IsWordWrap = isWordWrap;
						drawText.DataGridViewColumnIndexList = new List<int>(columnIndexes);
						if (isMerge)
						{
							drawText.IsMerge = true;
							drawText.ColumnSplit = columnSplit;
							drawText.InEdit = false;
							drawText.UpdateExcelText(0, true, includeTitle, length);
							// Merged text joins its columns with columnSplit and applies the
							// change at once. The unmerged branch binds only the group's single
							// column.
							drawText.ApplyChanged();
						}
						else
						{
							drawText.IsMerge = includeTitle;
							drawText.BindExcelData(firstColumnIndex, includeTitle, length);
						}
						drawText.Selected = true;
						DrawArea.AddNewObject(drawText, true, true);
					}
				}
				// When more than one object exists, they are split vertically across the page so
				// the new objects do not overlap at the top-left corner.
				if (DrawArea.items.Count > 1)
				{
					DrawArea.CommandVercitalSplit(true);
				}
				DrawArea.Invalidate();
				CurrentPageVO.IsMultiStage = true;
				CurrentPageVO.IncludeTitle = includeTitle;
				CurrentPageVO.IsMerge = isMerge;
				BuildCurrentPageVO();
				// Auto-sized pages are resized after the page model is rebuilt so they fit the new
				// objects.
				if (DrawArea.PageAutoSize)
				{
					DrawArea.AutoAdjustPage();
				}
				RefreshExcelPreviewAfterImport();
			}
			catch (Exception ex)
			{
				File.AppendAllText(Application.StartupPath + "\\error_" + DateTime.Now.ToString("yyyyMMdd") + ".txt", ex.ToString());
			}
		}

		/// <summary>
		/// Returns 1 whenever any page already holds a spreadsheet import, whatever type is asked
		/// for. For type 3, the first page with a barcode decides the result: the count of its
		/// barcodes whose Count exceeds 1. For type 2, it returns 2 when a serial-number object
		/// exists on a page. Otherwise it returns 0.
		/// </summary>
		public int VerifyDrawAreaObject(int type)
		{
			if (ProjectVO.Pages.Exists(s => s.IsMultiStage))
			{
				return 1;
			}
			for (int i = 0; i < ProjectVO.Pages.Count; i++)
			{
				if (type == 3 && ProjectVO.Pages[i].Items.Exists(s => s.ClassName == "Vellevia.LibCore.DrawObjects.DrawBarCode"))
				{
					int count = 0;
					for (int j = 0; j < ProjectVO.Pages[i].Items.Count; j++)
					{
						if (ProjectVO.Pages[i].Items[j].ClassName == "Vellevia.LibCore.DrawObjects.DrawBarCode")
						{
							// Page items are stored as JSON, so each barcode is deserialized to
							// read its Count.
							DrawBarCode drawBarCode = JsonConvert.DeserializeObject<DrawBarCode>(ProjectVO.Pages[i].Items[j].Json, jsonSerializerSettings);
							if (drawBarCode != null && drawBarCode.Count > 1)
							{
								count++;
							}
						}
					}
					return count;
				}
				if (type == 2 && ProjectVO.Pages[i].Items.Exists(s => s.ClassName == "Vellevia.DrawObjects.DrawSerialNumber"))
				{
					return 2;
				}
			}
			return 0;
		}

		/// <summary>
		/// Removes spreadsheet-bound text and barcode items from imported pages when the data
		/// source path differs from the current connection string. Nothing happens when the path is
		/// unchanged or no connection string is set.
		/// </summary>
		public void ClearData(string path)
		{
			if (path == GlobalParam.ConnectionString || string.IsNullOrEmpty(GlobalParam.ConnectionString))
			{
				return;
			}
			for (int i = 0; i < ProjectVO.Pages.Count; i++)
			{
				if (!ProjectVO.Pages[i].IsMultiStage)
				{
					continue;
				}
				// Items are walked from the end, so removing one does not shift the positions of
				// items not yet visited.
				for (int j = ProjectVO.Pages[i].Items.Count - 1; j >= 0; j--)
				{
					string json = ProjectVO.Pages[i].Items[j].Json;
					// The serializer settings must keep type information for the "is DrawText" and
					// "is DrawBarCode" checks to match.
					object item = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
					if (item is DrawText)
					{
						DrawText drawText = item as DrawText;
						if (drawText.IsBdExcel)
						{
							ProjectVO.Pages[i].Items.Remove(ProjectVO.Pages[i].Items[j]);
							// A page loses its imported flag as soon as any bound item is removed
							// from it.
							ProjectVO.Pages[i].IsMultiStage = false;
						}
					}
					if (item is DrawBarCode)
					{
						DrawBarCode drawBarCode = item as DrawBarCode;
						if (drawBarCode.IsBdExcel)
						{
							ProjectVO.Pages[i].Items.Remove(ProjectVO.Pages[i].Items[j]);
							ProjectVO.Pages[i].IsMultiStage = false;
						}
					}
				}
			}
			// The side panel is marked for update and its page previews are rebuilt from the
			// edited project.
			MainForm.Instance.m_rightsideToolForm.IsUpdate = true;
			MainForm.Instance.m_rightsideToolForm.InitPagesPreview(ProjectVO);
		}

		/// <summary>
		/// Only G15 and G16 printers check the page background's material. They are refused when no
		/// material model is set or the check fails. Other printers, and any exception, allow the
		/// segment length.
		/// </summary>
		private bool SegmentLengthAllowedByMaterial()
		{
			try
			{
				PrinterSeries printer = MainForm.Instance._currentPrinter;
				if (printer == PrinterSeries.G15 || printer == PrinterSeries.G16)
				{
					return DrawArea?.PageBackground?.Model != null && DrawArea.CheckMaterial(DrawArea.PageBackground.Model);
				}
			}
			catch
			{
			}
			return true;
		}
	}
}
