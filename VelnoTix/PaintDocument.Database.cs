/*
 * Places objects that draw data from a DataGridView onto the label canvas, and attaches or
 * detaches that grid afterwards. The text and bar code merges build one object per row, point it
 * at the grid, a row and a column list, call BindDbData, and add it with DrawArea.AddNewObject.
 * Flag paper has two sub-areas, and they get the chosen row and the row after it. The title merge
 * adds fixed text made from column headers. BuildDbBind and ReleaseDbBind work only on objects in
 * the active layer that already carry a binding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using WeifenLuo.WinFormsUI.Docking;
using ZXing;
using ZXing.Common;

namespace VelnoTix
{
    /// <summary>
    /// The database merge and bind members the database window (DatabaseForm) calls, moved
    /// from the left-out copy of PaintDocument (its PaintDocument.ObjectProperty.Repeat.cs and PaintDocument.OpenAndObjectMenu.Repeat.cs).
    /// </summary>
    public partial class PaintDocument : DockContent
    {
        /// <summary>
        /// Adds one bound text object, or two on flag paper, for rowIndex. Any exception is caught
        /// here, so a failed merge adds nothing further and does not repaint.
        /// </summary>
        internal void MergeDataToLayoutByText(DataGridView dbView, int rowIndex, List<int> columnIndexList)
        {
            try
            {
                // The model JSON is first read as GeneralModel only to learn the paper type. Flag
                // paper is then read again as FlagModel to get its sub-area geometry.
                var gatemodel = Newtonsoft.Json.JsonConvert.DeserializeObject<GeneralModel>(this.DrawArea.PageModel.ModelJson);
                if (gatemodel.PaperType == PaperType.Flag)
                {
                    var flagmodel = Newtonsoft.Json.JsonConvert.DeserializeObject<FlagModel>(this.DrawArea.PageModel.ModelJson);
                    var flagShape = new FlagShape(flagmodel);
                    // Indices 0 and 1 are both used below, so the flag shape is expected to give
                    // at least two sub-areas.
                    var avsubbounds = flagShape.PaperAvailableSubBounds;
                    // The text box is half the sub-area's height. For example, a sub-area 100 high
                    // gives a box 50 high at its top-left corner.
                    DrawText vtext = new DrawText(avsubbounds[0].X, avsubbounds[0].Y, avsubbounds[0].Width, avsubbounds[0].Height / 2);
                    vtext.AreaIndex = 0;
                    vtext.FitBounds = true;
                    vtext.FitFontSize = false;
                    vtext.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
                    vtext.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Right;
                    vtext.FillFormat = new FillFormat();
                    vtext.FillFormat.LineStyle = LineStyle.LineDriverNull;
                    vtext.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
                    vtext.DataGridView = dbView;
                    vtext.DataGridViewRowIndex = rowIndex;
                    vtext.DataGridViewColumnIndexList = columnIndexList;
                    // A list of more than one column marks the object as a merge of those columns.
                    // For example, columns {2, 5} give IsMerge true.
                    vtext.IsMerge = columnIndexList.Count > 1;
                    vtext.BindDbData();
                    this.DrawArea.AddNewObject(vtext, false, true);
                    // The second sub-area takes the next grid row, and only if that row exists.
                    // For example, rowIndex 4 with RowCount 5 becomes 5, which is not below 5, so
                    // only area 0 is filled.
                    rowIndex++;
                    if (rowIndex < dbView.RowCount)
                    {
                        DrawText text = new DrawText(avsubbounds[1].X, avsubbounds[1].Y, avsubbounds[1].Width, avsubbounds[1].Height / 2);
                        text.AreaIndex = 1;
                        text.FitBounds = true;
                        text.FitFontSize = false;
                        text.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
                        text.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Right;
                        text.FillFormat = new FillFormat();
                        text.FillFormat.LineStyle = LineStyle.LineDriverNull;
                        text.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
                        text.DataGridView = dbView;
                        text.DataGridViewRowIndex = rowIndex;
                        text.DataGridViewColumnIndexList = columnIndexList;
                        text.IsMerge = columnIndexList.Count > 1;
                        text.BindDbData();
                        this.DrawArea.AddNewObject(text, false, true);

                    }
                }
                else
                {
                    // The box height is the larger of the paper's available height and 1.5 times
                    // the default font size. For example, font size 12 gives 18, so paper 40 high
                    // keeps 40. Printer series not named below keep this object with its own fit
                    // settings.
                    DrawText text = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, PaperAvailableBounds.Width, Math.Max(PaperAvailableBounds.Height, (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5)));
                    // For these series the font is scaled to the box instead of the box fitting
                    // the text.
                    if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaTablePrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaAndroidPrinter || DrawArea.PrinterSerie.PrinterSerie==PrinterSeries.System)
                    {
                        text = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, PaperAvailableBounds.Width, Math.Max(PaperAvailableBounds.Height, (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5)));
                        text.FitFontSize = true;
                        text.FitBounds = false;
                    }
                    else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.CylinderPrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaCircularPrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.CircularPrinter)
                    {
                        // Circular and cylinder printers get a square box whose side is that
                        // height value, so the paper width is not used.
                        text = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, Math.Max(PaperAvailableBounds.Height, (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5)), Math.Max(PaperAvailableBounds.Height, (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5)));
                        text.FitFontSize = true;
                        text.FitBounds = false;
                    }
                    // The formats and binding below apply to whichever box the branches chose.
                    text.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
                    text.FillFormat = new FillFormat();
                    text.FillFormat.LineStyle = LineStyle.LineDriverNull;
                    text.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
                    text.DataGridView = dbView;
                    text.DataGridViewRowIndex = rowIndex;
                    text.DataGridViewColumnIndexList = columnIndexList;
                    text.IsMerge = columnIndexList.Count > 1;
                    text.BindDbData();
                    text.Text.Trim();
                    this.DrawArea.AddNewObject(text, false, true);

                    // For these series the text is centred after it has been added, and the draw
                    // area's centre-align command runs.
                    if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaTablePrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaAndroidPrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.System)
                    {
                        text.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                        this.DrawArea.CommandAlginCenter();
                    }
                }

                // One repaint covers both the flag path and the single-object path.
                this.DrawArea.Invalidate();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same row layout as the text merge, but each object is a QR code. Nothing here catches
        /// exceptions, so a JSON or binding failure reaches the caller.
        /// </summary>
        internal void MergeDataToLayoutByBarcode(DataGridView dbView, int rowIndex, List<int> columnIndexList)
        {
            
            var gatemodel = Newtonsoft.Json.JsonConvert.DeserializeObject<GeneralModel>(this.DrawArea.PageModel.ModelJson);
            if (gatemodel.PaperType == PaperType.Flag)
            {
                var flagmodel = Newtonsoft.Json.JsonConvert.DeserializeObject<FlagModel>(this.DrawArea.PageModel.ModelJson);
                
                var flagShape = new FlagShape(flagmodel);
                var avsubbounds = flagShape.PaperAvailableSubBounds;
                DrawBarCode vbarcode = new DrawBarCode();
                vbarcode.AreaIndex = 0;
                // The encoder works at 60 by 60, while the object is placed with 200 by 200 bounds
                // at the sub-area's corner.
                vbarcode.BarcodeOptions = new EncodingOptions() { Width = 60, Height = 60 };
                vbarcode.BarcodeFormat = BarcodeFormat.QR_CODE;
                vbarcode.Bounds = new RectangleF(avsubbounds[0].X, avsubbounds[0].Y, 200, 200);
                vbarcode.DataGridView = dbView;
                vbarcode.DataGridViewRowIndex = rowIndex;
                vbarcode.DataGridViewColumnIndexList = columnIndexList;
                vbarcode.IsMerge = columnIndexList.Count > 1;
                vbarcode.BindDbData();
                this.DrawArea.AddNewObject(vbarcode, false, true);
                // As with text, area 1 gets the next row only when it lies below RowCount.
                rowIndex++;
                if (rowIndex < dbView.RowCount)
                {
                    DrawBarCode barcode = new DrawBarCode();
                    barcode.AreaIndex = 1;
                    barcode.BarcodeOptions = new EncodingOptions() { Width = 60, Height = 60 };
                    barcode.BarcodeFormat = BarcodeFormat.QR_CODE;
                    barcode.Bounds = new RectangleF(avsubbounds[1].X, avsubbounds[1].Y, 200, 200);
                    barcode.DataGridView = dbView;
                    barcode.DataGridViewRowIndex = rowIndex;
                    barcode.DataGridViewColumnIndexList = columnIndexList;
                    barcode.IsMerge = columnIndexList.Count > 1;
                    barcode.BindDbData();
                    this.DrawArea.AddNewObject(barcode, false, true);
                }
            }
            else
            {
                // Paper that is not a flag gets one code at a fixed position (100, 100), with no
                // AreaIndex set.
                DrawBarCode barcode = new DrawBarCode();
                barcode.BarcodeOptions = new EncodingOptions() { Width = 60, Height = 60 };
                barcode.BarcodeFormat = BarcodeFormat.QR_CODE;
                barcode.Bounds = new RectangleF(100, 100, 200, 200);
                barcode.DataGridView = dbView;
                barcode.DataGridViewRowIndex = rowIndex;
                barcode.DataGridViewColumnIndexList = columnIndexList;
                barcode.IsMerge = columnIndexList.Count > 1;
                barcode.BindDbData();
                this.DrawArea.AddNewObject(barcode, false, true);
            }
            this.DrawArea.Invalidate();
        }
        /// <summary>
        /// Adds static text naming the chosen columns; this text is not bound to any row.
        /// </summary>
        internal void MergeDataToLayoutByTitle(DataGridView dbView, List<int> columnIndexList)
        {

            // An empty list passes this check and still adds a text object with an empty title.
            if (dbView == null || columnIndexList == null)
                return;
            string title = "";
            for (var i = 0; i < columnIndexList.Count; i++)
            {
                // Each list index is shifted by one to reach its grid column. Index 0 reads the
                // header of the second column, and headers "Name" and "Size" join with no
                // separator into "NameSize".
                title += dbView.Columns[columnIndexList[i] + 1].HeaderText;
            }
            // Unlike the row merge, the height here is only 1.5 times the font size and is not
            // raised to the paper height.
            DrawText text = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, PaperAvailableBounds.Width, (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5));
            if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaTablePrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaAndroidPrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.System) 
            {
                text = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, PaperAvailableBounds.Width, (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5));
                text.FitFontSize = true;
                text.FitBounds = false;
            } else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.CylinderPrinter|| DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaCircularPrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.CircularPrinter)
            {
                text = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5), (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5));
                text.FitFontSize = true;
                text.FitBounds = false;

            }
            text.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
            text.FillFormat = new FillFormat();
            // FitFontSize is set again after the branches, so every printer series scales the
            // font.
            text.FitFontSize = true;
            text.FillFormat.LineStyle = LineStyle.LineDriverNull;
            text.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
            // The title is set as fixed text with no grid, row or columns, so BuildDbBind will not
            // touch it later.
            text.InitText(title);
            text.BuildCharacterAttributes(true);
            this.DrawArea.AddNewObject(text, false, true);
        }

        /// <summary>
        /// Only objects in the active layer are visited, and each one handles its own release.
        /// </summary>
        internal void ReleaseDbBind()
        {
            for (var i = 0; i < DrawArea.ActiveLayer.Graphics.Count; i++)
            {
                var item = DrawArea.ActiveLayer.Graphics[i];
                item.ReleaseDbBind();
            }
        }
        /// <summary>
        /// 关联数据库数据
        /// </summary>
        /// <param name="dataGridView">数据源</param>
        /// <param name="isConnect">是否连接数据标识</param>
        internal void BuildDbBind(DataGridView dataGridView, bool isConnect)
        {
            // Objects with a null or empty column list are skipped. Passing false clears the grid
            // but keeps the column list, so a later call with true attaches the grid again.
            for (var i = 0; i < DrawArea.ActiveLayer.Graphics.Count; i++)
            {
                var drawObject = DrawArea.ActiveLayer.Graphics[i];
                if (drawObject.DataGridViewColumnIndexList != null)
                {
                    if (drawObject.DataGridViewColumnIndexList.Count > 0)
                    {
                        if (!isConnect)
                        {
                            drawObject.DataGridView = null;
                        }
                        else
                        {
                            drawObject.DataGridView = dataGridView;
                        }
                    }
                }
            }
        }
    }
}
