/*
 * Opens property dialogs for the drawing objects on the page and handles several toolbar commands.
 * ShowDrawObjectProperty takes the first selected object from DrawArea, picks a dialog by its
 * type, and ends by invalidating DrawArea so the canvas repaints. Some dialogs get the live
 * object; the path-text, terminal-strip and cable-port dialogs get a clone whose values are copied
 * back only on OK. A terminal-strip edit can also change the page's tape width, page width and
 * serialized model. The save, preview and print buttons forward to MainForm buttons, and purchase
 * opens a web page chosen by package name after a DNS-based network check.
 */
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

        /// <summary>
        /// Context-menu entry point; it opens the same dialogs as the public
        /// ShowDrawObjectProperty.
        /// </summary>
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
            // With several objects selected, the others are ignored here.
            DrawObject drawObj = this.DrawArea.SelectionObjects[0];
            Type t = drawObj.GetType();
            // Exact type checks come first, so subclasses of these three fall through to the
            // is-checks below. Those run in order, and an object matching several goes to the
            // first match.
            if (t == typeof(DrawText))
            {
                // TextForm receives the live object, not a clone, so the result of ShowDialog is
                // not checked here.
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
                    // Guards against the dialog returning OK without an edited object, which would
                    // otherwise throw on the property reads below.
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
                // The barcode dialog works on the live object. Its dialog result is not checked,
                // so the steps after it run on OK and Cancel alike.
                BarCodeForm barcodeProperty = new BarCodeForm(drawObj);
                // After the dialog closes, the cached _tmpImage is cleared and InitBitmap is
                // called, so the barcode image is rebuilt from the object's current settings
                // before the repaint at the end of the method.
                barcodeProperty.ShowDialog(this);
                ((DrawImage)drawObj)._tmpImage = null;
                ((DrawBarCode)drawObj).InitBitmap();
            }
            else if (drawObj is DrawCable)
            {
                // Each is-check below matches subclasses as well, so a new type derived from one
                // of these classes reaches that class's dialog unless a branch placed earlier
                // matches it first.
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
                // The exact-type check for DrawBarCode above runs first, so barcodes never reach
                // this general image dialog.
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
                // BlockWidthA is set on the original before it is cloned, so the dialog starts
                // from the current tape width in pixels. For example, TapeWidth 0.5 at DPI 300
                // gives 150 after the int cast. This write stays on the original even if the
                // dialog is cancelled.
                TerminalStripForm dTerminal = new TerminalStripForm((DrawTerminalStrip)drawObj.Clone());
                if (dTerminal.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog's DrawObject is cast back to DrawTerminalStrip before its block
                    // widths and contents are checked.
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
                            // Reverses the conversion made before the dialog by dividing the pixel
                            // width by DPI, so the page's tape width follows the edited
                            // BlockWidthA.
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
                // Like the terminal strip, the cable port is edited through a clone. Fourteen
                // layout and style properties are then copied onto the original one by one.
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
                    // FillDrawCablePort gets the original port and the keys captured before the
                    // dialog, after all layout properties have been copied, so it works with the
                    // final row and column counts.
                    this.DrawArea.FillDrawCablePort((DrawCablePort)drawObj, oldContents);
                    // UnselectAll runs only on OK. The Selected flag on the port itself is cleared
                    // below in either case.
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
            // The canvas is redrawn after every branch, whether or not anything changed.
            this.DrawArea.Invalidate();
        }

        /// <summary>
        /// Opens TableForm the same way the DrawTable branch of ShowDrawObjectProperty does.
        /// Selections of any other type are ignored here.
        /// </summary>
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

        /// <summary>
        /// The toolbar handler and the public ReverseColor both call DrawArea.CommandReverseColor,
        /// which reverses the colours.
        /// </summary>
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

        /// <summary>
        /// Preview and print forward to MainForm.Instance the same way save does.
        /// </summary>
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
                // The package-name constants are compared against ShareMemery.PackageName in
                // order, and only the first match opens a page.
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
                    // The last two package names open the same page.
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
                // Dns.GetHostEntry is synchronous, so the click handler waits until the lookup
                // succeeds or fails before anything opens.
                System.Net.Dns.GetHostEntry("www.baidu.com");//www.baidu.com为一个网址
                return true;
            }
            catch (Exception e)
            {
                // The caught exception is discarded, so a missing network and any other lookup
                // error look the same to the caller.
                return false;
            }
        }
    }
}
