namespace VelnoTix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ESBasic;
    using ESBasic.ObjectManagement;
    using ESBasic.Security;
    using ZXing;
    using ZXing.QrCode;
    using ZXing.Common;
    using Vellevia.LibCore;
    using Newtonsoft.Json;

    using Vellevia.LibCore.DrawObjects;
    using Vellevia.LibCore.Utils;
    using WeifenLuo.WinFormsUI.Docking;
    using VelnoTix.DialogForms;
    using Vellevia.LibCore.CloudModels;
    using VelnoTix.DrawObjectPropertyForms;
    using Vellevia.LibCore.DrawObjects.PageBackgrounds;

    public partial class PaintDocument : DockContent
    {
        internal void MergeDataToLayoutByText(DataGridView dbView, int rowIndex, List<int> columnIndexList)
        {
            // Any exception ends the text merge with nothing reported, for example bad model JSON
            // or a flag with fewer than two sub-areas. Objects already added stay on the page.
            try
            {
                // The model JSON is read once as GeneralModel only to learn the paper type. Flag
                // pages read it again as FlagModel, because only that model yields the per-area
                // sub-bounds.
                var gatemodel = Newtonsoft.Json.JsonConvert.DeserializeObject<GeneralModel>(this.DrawArea.PageModel.ModelJson);
                if (gatemodel.PaperType == PaperType.Flag)
                {
                    var flagmodel = Newtonsoft.Json.JsonConvert.DeserializeObject<FlagModel>(this.DrawArea.PageModel.ModelJson);
                    var flagShape = new FlagShape(flagmodel);
                    var avsubbounds = flagShape.PaperAvailableSubBounds;
                    // On flag paper the first row goes into sub-area 0, in a box half the
                    // sub-area's height. A 300x120 sub-area gives a 300x60 box. The box is fitted
                    // to bounds and the font size is kept.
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
                    vtext.BindDbData();
                    this.DrawArea.AddNewObject(vtext, false, true);
                    // The following row fills sub-area 1. When the merged row is the last in the
                    // grid, only sub-area 0 gets text.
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
                        text.BindDbData();
                        this.DrawArea.AddNewObject(text, false, true);

                    }
                }
                else
                {
                    // The height is at least 1.5 times the default font size. A font size of 20
                    // with a 12-high printable area gives a height of 30.
                    DrawText text = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, PaperAvailableBounds.Width, Math.Max(PaperAvailableBounds.Height, (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5)));
                    // For these series the font shrinks to fit the box rather than the box
                    // growing. Other series keep the fit settings the constructor gives.
                    if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaTablePrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaAndroidPrinter || DrawArea.PrinterSerie.PrinterSerie==PrinterSeries.System)
                    {
                        text = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, PaperAvailableBounds.Width, Math.Max(PaperAvailableBounds.Height, (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5)));
                        text.FitFontSize = true;
                        text.FitBounds = false;
                    }
                    else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.CylinderPrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaCircularPrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.CircularPrinter)
                    {
                        // Round and cylinder printers get a square box whose side is the height
                        // value above. Its width no longer follows the paper width.
                        text = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, Math.Max(PaperAvailableBounds.Height, (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5)), Math.Max(PaperAvailableBounds.Height, (int)((double)this.DrawArea.DefaultFontFormat.FontSize * 1.5)));
                        text.FitFontSize = true;
                        text.FitBounds = false;
                    }
                    // Formats are cloned so later edits to this object leave the drawing area's
                    // defaults unchanged.
                    text.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
                    text.FillFormat = new FillFormat();
                    text.FillFormat.LineStyle = LineStyle.LineDriverNull;
                    text.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
                    text.DataGridView = dbView;
                    text.DataGridViewRowIndex = rowIndex;
                    text.DataGridViewColumnIndexList = columnIndexList;
                    text.BindDbData();
                    text.Text.Trim();
                    this.DrawArea.AddNewObject(text, false, true);

                    // Centering is applied only for the same three series that fit the font size.
                    if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaTablePrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaAndroidPrinter || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.System)
                    {
                        text.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                        this.DrawArea.CommandAlginCenter();
                    }
                }

                this.DrawArea.Invalidate();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Unlike the text merge this has no try block, so a bad model JSON or a missing sub-area
        /// throws to the caller.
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
                // The QR code is encoded at 60x60 and drawn in a 200x200 box at the sub-area
                // origin. Non-flag pages always place it at (100,100), whatever the paper bounds.
                vbarcode.BarcodeOptions = new EncodingOptions() { Width = 60, Height = 60 };
                vbarcode.BarcodeFormat = BarcodeFormat.QR_CODE;
                vbarcode.Bounds = new RectangleF(avsubbounds[0].X, avsubbounds[0].Y, 200, 200);
                vbarcode.DataGridView = dbView;
                vbarcode.DataGridViewRowIndex = rowIndex;
                vbarcode.DataGridViewColumnIndexList = columnIndexList;
                vbarcode.BindDbData();
                this.DrawArea.AddNewObject(vbarcode, false, true);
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
                    barcode.BindDbData();
                    this.DrawArea.AddNewObject(barcode, false, true);
                }
            }
            else
            {
                DrawBarCode barcode = new DrawBarCode();
                barcode.BarcodeOptions = new EncodingOptions() { Width = 60, Height = 60 };
                barcode.BarcodeFormat = BarcodeFormat.QR_CODE;
                barcode.Bounds = new RectangleF(100, 100, 200, 200);
                barcode.DataGridView = dbView;
                barcode.DataGridViewRowIndex = rowIndex;
                barcode.DataGridViewColumnIndexList = columnIndexList;
                barcode.BindDbData();
                this.DrawArea.AddNewObject(barcode, false, true);
            }
            this.DrawArea.Invalidate();
        }
        internal void MergeDataToLayoutByTitle(DataGridView dbView, List<int> columnIndexList)
        {

            // A null grid or list adds nothing. An empty list adds a text object with an empty
            // title.
            if (dbView == null || columnIndexList == null)
                return;
            string title = "";
            for (var i = 0; i < columnIndexList.Count; i++)
            {
                // Each column index is shifted by one, so index 0 reads grid column 1 and grid
                // column 0 is never used as a title. Header texts are joined with no separator, so
                // "Name" and "Port" give "NamePort". An index at the last column throws when the
                // header is read.
                title += dbView.Columns[columnIndexList[i] + 1].HeaderText;
            }
            // Here the height is exactly 1.5 times the font size, with no minimum from the paper
            // height.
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
            // FitFontSize ends up true for every printer series, including those the branches
            // above did not set.
            text.FitFontSize = true;
            text.FillFormat.LineStyle = LineStyle.LineDriverNull;
            text.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
            text.InitText(title);
            text.BuildCharacterAttributes(true);
            this.DrawArea.AddNewObject(text, false, true);
        }

        private void tsmProperty_Click(object sender, EventArgs e)
        {
            this.ShowDrawObjectProperty();
        }

        /// <summary>
        /// 打开DrawObject的属性找单.
        /// </summary>
        public void ShowDrawObjectProperty()
        {
            // Only the first selected object is edited. An empty selection does nothing.
            if (this.DrawArea.SelectionObjects.Count == 0)
                return;
            DrawObject drawObj = this.DrawArea.SelectionObjects[0];
            Type t = drawObj.GetType();
            // Exact type checks come first, so subclasses of these three fall through to the
            // is-checks below. Those run in order, and an object matching several goes to the
            // first match.
            if (t == typeof(DrawText))
            {
                TextForm textProperty = new TextForm(drawObj);
                textProperty.ShowDialog(this);
            }
            else if (t == typeof(DrawPathText))
            {
                // The dialog edits a clone. Text, direction, scale and bounds are copied back only
                // on OK, so Cancel leaves the object unchanged.
                PathTextForm pathTextProperty = new PathTextForm((DrawPathText)drawObj.Clone());
                if (pathTextProperty.ShowDialog(this) == DialogResult.OK)
                {
                    if (pathTextProperty.DrawObject != null)
                    {
                        ((DrawPathText)drawObj).Text = pathTextProperty.DrawObject.Text;
                        ((DrawPathText)drawObj).Direction = pathTextProperty.DrawObject.Direction;
                        ((DrawPathText)drawObj).FreeScale = pathTextProperty.DrawObject.FreeScale;
                        ((DrawPathText)drawObj).ChangeBounds(pathTextProperty.DrawObject.Bounds);
                    }
                }
            }
            else if (t == typeof(DrawBarCode))
            {
                string oldContent = ((DrawBarCode)drawObj).Content;
                BarcodeFormat oldFormat = ((DrawBarCode)drawObj).BarcodeFormat;
                BarCodeForm barcodeProperty = new BarCodeForm(drawObj);
                barcodeProperty.ShowDialog(this);
                ((DrawImage)drawObj)._tmpImage = null;
                ((DrawBarCode)drawObj).InitBitmap();
            }
            else if (drawObj is DrawCable)
            {
                CableForm Property = new CableForm(drawObj);
                Property.ShowDialog(this);
            }
            else if (drawObj is DrawDecorativeFrame)
            {
                RectangleForm frame = new RectangleForm(drawObj);
                frame.ShowDialog(this);
            }

            else if (drawObj is DrawDatetime)
            {
                DateTimeForm frame = new DateTimeForm(drawObj);
                frame.ShowDialog(this);
            }
            else if (drawObj is DrawTagMark)
            {
                RectangleForm frame = new RectangleForm(drawObj);
                frame.ShowDialog(this);
            }

            else if (drawObj is DrawSerialNumber)
            {
                SerialNumberForm sNumber = new SerialNumberForm(drawObj);
                sNumber.ShowDialog(this);
            }
            else if (drawObj is DrawTable)
            {
                TableForm dTabel = new TableForm(drawObj);
                dTabel.ShowDialog(this);
            }

            else if (drawObj is DrawOleObject)
            {
                OleObjectDialog oleObjectProperty = new OleObjectDialog(drawObj as DrawOleObject);
                oleObjectProperty.ShowDialog(this);
            }
            else if (drawObj is DrawRfid)
            {
                RfidForm rfidProperty = new RfidForm(drawObj);
                rfidProperty.ShowDialog(this);
            }

            else if (drawObj is DrawImage)
            {
                ImageForm imageProperty = new ImageForm(drawObj);
                imageProperty.ShowDialog(this);
            }
            //弧形文本
            else if (drawObj is DrawArrangeText)
            {
                ArrangeTextForm textProperty = new ArrangeTextForm(drawObj as DrawArrangeText);
                textProperty.ShowDialog();
            }
            else if (drawObj is DrawPowerIdentification)
            {
                RectangleForm drPower = new RectangleForm(drawObj);
                drPower.ShowDialog(this);
            }
            else if (drawObj is DrawTerminalStrip)
            {
                ((DrawTerminalStrip)drawObj).BlockWidthA = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                TerminalStripForm dTerminal = new TerminalStripForm((DrawTerminalStrip)drawObj.Clone());
                if (dTerminal.ShowDialog(this) == DialogResult.OK)
                {
                    DrawTerminalStrip terminalnClone = (DrawTerminalStrip)dTerminal.DrawObject;
                    // Edits are copied back only when both BlockWidthB and Contents are non-empty,
                    // since the product is zero if either count is zero. Cancel or an empty result
                    // leaves the original strip untouched.
                    if (terminalnClone != null && (terminalnClone.BlockWidthB.Count*terminalnClone.Contents.Count) != 0)
                    {
                        ((DrawTerminalStrip)drawObj).BlockWidthA = terminalnClone.BlockWidthA;
                        ((DrawTerminalStrip)drawObj).BlockWidthB = terminalnClone.BlockWidthB;
                        ((DrawTerminalStrip)drawObj).BlockWidthAContent = terminalnClone.BlockWidthAContent;
                        ((DrawTerminalStrip)drawObj).BlockWidthBContent = terminalnClone.BlockWidthBContent;
                        ((DrawTerminalStrip)drawObj).BolerLineStyle = terminalnClone.BolerLineStyle;
                        ((DrawTerminalStrip)drawObj).Contents = terminalnClone.Contents;
                        ((DrawTerminalStrip)drawObj).SplitStyle = terminalnClone.SplitStyle;
                        ((DrawTerminalStrip)drawObj).Orientation = terminalnClone.Orientation;
                        // For this printer series the tape follows the strip width. Page width,
                        // model JSON and background are updated in that order, so the serialized
                        // model and the redrawn background both carry the new width.
                        if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.PrivaliaAndroidPrinter)
                        {
                            DrawArea.PageBackground.Model.TapeWidth = ((DrawTerminalStrip)drawObj).BlockWidthA / DrawArea.DPI;

                            DrawArea.CurrentPageVO.PageWidth = DrawArea.PageBackground.Model.TapeWidth;
                            DrawArea.PageModel.ModelJson = Newtonsoft.Json.JsonConvert.SerializeObject(DrawArea.PageBackground.Model);
                            DrawArea.RefreshPageBackground();
                        }
                    }
                }
            }
            else if (drawObj is DrawCablePort)
            {
                // Cell keys are captured before the dialog so FillDrawCablePort can compare old
                // and new contents.
                List<string> oldContents = ((DrawCablePort)drawObj).CableCells.Select(g => g.Key).ToList();
                CablePortForm cablePort = new CablePortForm((DrawCablePort)drawObj.Clone());
                if (cablePort.ShowDialog(this) == DialogResult.OK)
                {
                    DrawCablePort cablePortClone = (DrawCablePort)cablePort.DrawObject;
                    ((DrawCablePort)drawObj).RowNum = cablePort.DrawObject.RowNum;
                    ((DrawCablePort)drawObj).ColumnNum = cablePort.DrawObject.ColumnNum;
                    ((DrawCablePort)drawObj).MinColumnWidth = cablePort.DrawObject.MinColumnWidth;
                    ((DrawCablePort)drawObj).Orientation = cablePort.DrawObject.Orientation;
                    ((DrawCablePort)drawObj).OutlineStyle = cablePort.DrawObject.OutlineStyle;
                    ((DrawCablePort)drawObj).OutlineWidth = cablePort.DrawObject.OutlineWidth;
                    ((DrawCablePort)drawObj).InlineStyle = cablePort.DrawObject.InlineStyle;
                    ((DrawCablePort)drawObj).InlineWidth = cablePort.DrawObject.InlineWidth;
                    ((DrawCablePort)drawObj).SpaceStyle = cablePort.DrawObject.SpaceStyle;
                    ((DrawCablePort)drawObj).SpaceWidth = cablePort.DrawObject.SpaceWidth;
                    ((DrawCablePort)drawObj).TotalRowHeight = cablePort.DrawObject.TotalRowHeight;
                    ((DrawCablePort)drawObj).OrderStyle = cablePort.DrawObject.OrderStyle;
                    this.DrawArea.FillDrawCablePort((DrawCablePort)drawObj, oldContents);
                    this.DrawArea.UnselectAll();
                }
                // The port is deselected and the dialog disposed on both OK and Cancel.
                drawObj.Selected = false;
                cablePort.Dispose();
            }
            else
            {
                // Any other type falls back to the rectangle dialog.
                RectangleForm frame = new RectangleForm(drawObj);
                frame.ShowDialog(this);
            }
            this.DrawArea.Invalidate();
        }

        public void ShowDrawTableProperty()
        {
            // This acts only when the first selected object is a DrawTable.
            if (this.DrawArea.SelectionObjects.Count == 0)
                return;
            DrawObject drawObj = this.DrawArea.SelectionObjects[0];
            Type t = drawObj.GetType();

            if (drawObj is DrawTable)
            {
                TableForm dTabel = new TableForm(drawObj);
                dTabel.ShowDialog(this);
            }
        }

        private void tsbReverse_Click(object sender, EventArgs e)
        {
            DrawArea.CommandReverseColor();
        }

        public void ReverseColor()
        {
            DrawArea.CommandReverseColor();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // The toolbar forwards to the main form's buttons so both paths run the same handler.
            MainForm.Instance.flatButtonSave.PerformClick();
        }

        private void tsbPreview_Click(object sender, EventArgs e)
        {
            MainForm.Instance.flatButtonPrintPreview.PerformClick();
        }

        private void tsbprint_Click(object sender, EventArgs e)
        {
            MainForm.Instance.flatButtonPrint.PerformClick();
        }

        private void tsbPurchase_Click(object sender, EventArgs e)
        {
            // Nothing opens when the check fails or the package name matches none of the four.
            if (this.IsInternetAvailable())
            {
                if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                {
                    System.Diagnostics.Process.Start("https://www.labelstore.example/");
                }
                else if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
                {
                    System.Diagnostics.Process.Start("https://www.vendorsite.example/");
                }
                else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
                {
                    System.Diagnostics.Process.Start("https://www.vendorsite.example/indexen");
                }
                else if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
                {
                    System.Diagnostics.Process.Start("https://www.vendorsite.example/indexen");
                }
            }
        }

        // 判断网络是否可用
        private bool IsInternetAvailable()
        {
            // The check resolves a fixed host name. Any exception, such as a lookup failure,
            // counts as no network.
            try
            {
                System.Net.Dns.GetHostEntry("www.baidu.com");//www.baidu.com为一个网址
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
    }
}
