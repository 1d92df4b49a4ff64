/*
 * Imports label records from a connected device into the active paint document, and checks whether
 * a document can be printed. tsmImportFile_Click gets a byte buffer, a shared settings struct and
 * per-record info from ImportFileExport. It picks a label layout from the struct's Mat code, then
 * walks the records in order, reusing or creating one page per record. Each page gets either a
 * serial-number object or a text object. FindFontIndex turns a record's font code into a size, and
 * FindFontSize maps sizes back to codes. The other handlers forward database menu actions, open
 * print preview, deep-copy the project for printing, and block printing when the USB printer's
 * series and DPI don't match the document's.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using AsNum.Aliexpress.Interface;
using System.Text;
using VelnoTix.DialogForms;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.UsbDev;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.CloudModels;
using Vellevia.Utils;
using NLog;
using Newtonsoft.Json;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;
namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        private void tsmImportFile_Click(object sender, EventArgs e)
        {
            // With no active document or drawing area there is nowhere to place imported objects,
            // so the import does nothing.
            if (_currentActivatedPaintDocument == null || _currentActivatedPaintDocument.DrawArea == null)
                return;
            List<byte> bData = new List<byte>();
            FileCom_Struct fcStruct = new FileCom_Struct();
            var infs = new List<FileInf_Struct>();
            // ImportFileExport fills all three by ref: bData holds every record's bytes back to
            // back, fcStruct holds settings shared by all records, and infs holds one entry per
            // record with its byte length, width, repeat count and style bits.
            this._currentActivatedPaintDocument.ImportFileExport(ref bData, ref fcStruct, ref infs);
            if (infs == null || infs.Count == 0)
                return;
            DrawArea drawArea = this._currentActivatedPaintDocument.DrawArea;
            PaintDocument paintDocument = this.CurrentActivatedPaintDocument;
            // Defaults used when Mat matches no case below: objects start at the top-left of the
            // paper's available area and take its full height, and labelImage stays empty.
            var rect = paintDocument.DrawArea.PageBackground.PaperAvailableBounds;
            float offset = 4f;
            Point pos = new Point(rect.X, rect.Y);
            int height = rect.Height;
            string labelImage = "";
            // Each Mat code sets the top position, the object height and a label identifier, with
            // position and height given as multiples of drawArea.DPI. For example, with DPI 8, Mat
            // 3 gives pos.Y 16 and height 64.
            if (fcStruct.Mat == 1)
            {
                pos.Y = (int)(1f * drawArea.DPI);
                height = (int)(4f * drawArea.DPI);
                labelImage = "11001";
            }
            else if (fcStruct.Mat == 2)
            {
                pos.Y = (int)(1f * drawArea.DPI);
                height = (int)(7f * drawArea.DPI);
                labelImage = "11002";
            }
            else if (fcStruct.Mat == 3)
            {

                pos.Y = (int)(2f * drawArea.DPI);
                height = (int)(8f * drawArea.DPI);
                labelImage = "11003";
            }
            else if (fcStruct.Mat == 4)
            {
                pos.Y = (int)(1f * drawArea.DPI);
                height = (int)(3f * drawArea.DPI);
                labelImage = "11004";
            }
            else if (fcStruct.Mat == 5)
            {
                pos.Y = (int)(1f * drawArea.DPI);
                height = (int)(5f * drawArea.DPI);
                labelImage = "11005";
            }
            else if (fcStruct.Mat == 6)
            {
                pos.Y = (int)(1f * drawArea.DPI);
                height = (int)(7f * drawArea.DPI);
                labelImage = "11006";
            }
            else if (fcStruct.Mat == 7)
            {
                pos.Y = (int)(0.5f * drawArea.DPI);
                height = (int)(4f * drawArea.DPI);
                labelImage = "11007-1";
            }
            else if (fcStruct.Mat == 8)
            {
                pos.Y = (int)(0.5f * drawArea.DPI);
                height = (int)(7f * drawArea.DPI);
                labelImage = "11007-3";
            }
            else if (fcStruct.Mat == 9)
            {
                pos.Y = (int)(1f * drawArea.DPI);
                height = (int)(10f * drawArea.DPI);
                labelImage = "11007-5";
            }
            else if (fcStruct.Mat == 10)
            {
                pos.Y = (int)(0.5f * drawArea.DPI);
                height = (int)(4f * drawArea.DPI);
                labelImage = "11010";
            }
            else if (fcStruct.Mat == 11)
            {
                pos.Y = (int)(0.5f * drawArea.DPI);
                height = (int)(4f * drawArea.DPI);
                labelImage = "11004-1";
            }
            else if (fcStruct.Mat == 12)
            {
                pos.Y = (int)(0.3f * drawArea.DPI);
                height = (int)(3.6f * drawArea.DPI);
                labelImage = "11007-0";
            }

            string serieid = "";
            string seriemodelstockid = "";
            // Looks up the label identifier under printer series e0101 and returns the matching
            // series id and model stock id by ref.
            PrinterManager.GetLabelKind(labelImage, new PrinterSerieVO { PrinterSerie = PrinterSeries.e0101 }, ref serieid, ref seriemodelstockid, "", "", null);
            // The toolbar's page model changes only when both ids were found; otherwise the
            // current selection is kept.
            if (!string.IsNullOrEmpty(serieid) && !string.IsNullOrEmpty(seriemodelstockid))
            {
                this.paintToolbarGroupPage.SetSelectedPageModel(serieid, seriemodelstockid);
            }

            int pagesDone = 0;
            // Pages left from earlier content are removed before the records are laid out.
            paintDocument.DeleteAllSubPages();
            // Object events stay suppressed while many objects are added in bulk, and are switched
            // back on after the loop.
            DrawObject.IgnoreEvent = true;
            int index = 0;
            bool autoLength = false;
            for (int i = 0; i < infs.Count; i++)
            {
                PageVO page = null;
                // pagesDone grows with i, so an existing page at that position is reused and a new page
                // is created once the existing ones run out.
                if (pagesDone < paintDocument.ProjectVO.Pages.Count)
                {
                    page = paintDocument.ProjectVO.Pages[i];
                    paintDocument.SelectTabPage(page);

                }
                else
                {
                    page = paintDocument.CreateNewSubPage();

                }
                // A record width of 0 marks the page for automatic length, which is applied after
                // all pages are built.
                page.PageLength = infs[i].width;
                page.PageCopy = infs[i].repet;
                pagesDone++;
                if (page.PageLength == 0f)
                {
                    autoLength = true;
                }
                string text = string.Empty;
                byte[] record = new byte[infs[i].bytelen];
                // index is the running offset into bData; record takes the next bytelen bytes, so
                // infs must list the records in the same order as the buffer.
                Array.Copy(bData.ToArray(), index, record, 0, record.Length);
                index += infs[i].bytelen;
                // True only when the first byte is 151, 153 or 154; those records become
                // serial-number objects and every other record becomes text.
                if (record.Length > 0 && (!(record[0] != 154 && record[0] != 153) || record[0] == 151))
                {
                    // Width is (PageLength - 4) × DPI. For example, PageLength 30 at DPI 8 gives
                    // 208.
                    DrawSerialNumber drawSN = new DrawSerialNumber(pos, new Size((int)(drawArea.DPI * (page.PageLength - offset)), height));
                    drawSN.FitFontSize = false;
                    drawSN.FitBounds = true;
                    drawSN.FontFormat = drawArea.DefaultFontFormat.Clone();
                    drawSN.FillFormat = new FillFormat();
                    drawSN.ColorFormat = drawArea.DefaultColorFormat.Clone();
                    drawSN.PaperAvailableBounds = drawArea.PaperAvailableBounds;
                    // Palie 0 right-aligns the content; any other value centres it.
                    drawSN.FontFormat.HorizontalAlignment = (fcStruct.Palie == 0) ? HorizontalAlignment.Right : HorizontalAlignment.Center;
                    drawSN.FontFormat.VerticalAlignment = VerticalAlignment.Center;
                    // Ziju is read as a signed byte, so 200 becomes -56 spacing and 127 or less is
                    // used as is.
                    drawSN.FontFormat.CharacterSpacing = (fcStruct.Ziju > 127) ? fcStruct.Ziju - 256 : fcStruct.Ziju;
                    // desreg packs the style: the high nibble is the font code, bit 1 is
                    // underline, bit 0 is bold and bit 2 is orientation (cast as 0 or 4). For
                    // example, desreg 0x35 gives code 3 (size 28), bold on, underline off and
                    // orientation value 4.
                    drawSN.FontFormat.FontSize = FindFontIndex((infs[i].desreg & 240) >> 4);
                    drawSN.FontFormat.Underline = (infs[i].desreg & 2) > 0;
                    drawSN.FontFormat.Bold = (infs[i].desreg & 1) > 0;
                    drawSN.Orientation = (Orientation)(infs[i].desreg & 4);
                    drawSN.FillFormat.LineStyle = LineStyle.Dash;
                    drawSN.PrefixContent = "";
                    drawSN.SuffixContent = "";
                    drawSN.StartValue = "1";
                    drawSN.EndValue = "10";
                    drawSN.Interval = 1;
                    var bytes = record.ToList();
                    // Serial records are read the same way for all three markers. Bytes 1–2 hold
                    // the big-endian start value. The two bytes before the last marker hold the
                    // end value, and the bytes after that marker are the GB2312 suffix. For
                    // example, 151,0,5,1,0,151,65 gives start 5, end 256 and suffix "A".
                    if (record[0] == 151)
                    {
                        drawSN.SNStyle = SNStyle.UpFixedDigital;
                        drawSN.StartValue = ((record[1] << 8) + record[2]).ToString();
                        var pos1 = bytes.LastIndexOf(151);
                        drawSN.EndValue = ((record[pos1 - 2] << 8) + record[pos1 - 1]).ToString();
                        bytes.RemoveRange(0, pos1 + 1);
                        drawSN.SuffixContent = Encoding.GetEncoding("gb2312").GetString(bytes.ToArray());
                    }
                    else if (record[0] == 154)
                    {
                        drawSN.SNStyle = SNStyle.UpRandom;
                        drawSN.StartValue = ((record[1] << 8) + record[2]).ToString();
                        var pos1 = bytes.LastIndexOf(154);
                        drawSN.EndValue = ((record[pos1 - 2] << 8) + record[pos1 - 1]).ToString();
                        bytes.RemoveRange(0, pos1 + 1);
                        drawSN.SuffixContent = Encoding.GetEncoding("gb2312").GetString(bytes.ToArray());
                    }
                    else if (record[0] == 153)
                    {
                        drawSN.SNStyle = SNStyle.DownFixedDigital;
                        drawSN.StartValue = ((record[1] << 8) + record[2]).ToString();
                        var pos1 = bytes.LastIndexOf(153);
                        drawSN.EndValue = ((record[pos1 - 2] << 8) + record[pos1 - 1]).ToString();
                        bytes.RemoveRange(0, pos1 + 1);
                        drawSN.SuffixContent = Encoding.GetEncoding("gb2312").GetString(bytes.ToArray());
                    }

                    // BuildText produces the displayed serial text from the start, end and style
                    // set above, before the object is added to the area.
                    drawSN.RatioResize = true; drawSN.BuildText();
                    drawArea.AddNewObject(drawSN, false, true);
                }
                else
                {
                    // For these device serial prefixes, text is decoded byte by byte instead of as
                    // one GB2312 string.
                    if (ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0028A") || ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0014B"))
                    {
                        for (int k = 0; k < record.Length; k++)
                        {
                            // Bytes above 7 are single GB2312 characters.
                            if (record[k] > 7)
                            {
                                text += Encoding.GetEncoding("gb2312").GetString(new byte[] { record[k] });
                            }
                            else if (record[k] == 0 && k + 1 < record.Length && record[k + 1] >= 0xc0)
                            {

                                // A 0 byte followed by 0xC0 or more starts a two-byte character.
                                // The pair is swapped because Encoding.Unicode is little-endian,
                                // so bytes 0x00,0xC5 give U+00C5.
                                text += Encoding.Unicode.GetString(new byte[] { record[k + 1], record[k] });
                                k++;
                            }
                            else if (record[k] < 7 && k + 1 < record.Length)
                            {
                                text += Encoding.Unicode.GetString(new byte[] { record[k + 1], record[k] });
                                k++;
                            }
                        }
                    }
                    else
                    {
                        text = Encoding.GetEncoding("gb2312").GetString(record);
                    }
                    // Text objects get the same position, width and style rules as serial objects,
                    // but are created through the area and filled with the decoded string
                    // afterwards.
                    DrawText drawText = drawArea.AddNewDrawText(new Rectangle(pos.X, pos.Y, (int)(drawArea.DPI * (page.PageLength - offset)), height), "", "", false);
                    drawText.FontFormat.HorizontalAlignment = fcStruct.Palie == 0 ? HorizontalAlignment.Right : HorizontalAlignment.Center;
                    drawText.FontFormat.VerticalAlignment = VerticalAlignment.Center;
                    drawText.FontFormat.CharacterSpacing = (fcStruct.Ziju > 127) ? fcStruct.Ziju - 256 : fcStruct.Ziju;
                    drawText.FontFormat.FontSize = FindFontIndex((infs[i].desreg & 240) >> 4);
                    drawText.FontFormat.Underline = (infs[i].desreg & 2) > 0;
                    drawText.FontFormat.Bold = (infs[i].desreg & 1) > 0;
                    drawText.Orientation = (Orientation)(infs[i].desreg & 4);
                    drawText.InitText(text);
                    drawText.BuildCharacterAttributes(false);
                    drawText.ApplyChanged();

                }
                // Advances past one more byte after each record, so the records in bData are read
                // with one byte between them.
                index++;
            }
            DrawObject.IgnoreEvent = false;
            // Rebuilding the page background and refreshing the toolbar pick up the page lengths
            // and copy counts set in the loop.
            drawArea.BuildPageBackground(false);
            drawArea.Invalidate();
            this.paintToolbarGroupPage.UpdateInfoByDrawArea();
            if (autoLength)
            {
                // Runs only if at least one record had width 0.
                this.paintToolbarGroupPage.AutoLength(true, true);
            }
        }

        /// <summary>
        /// Maps a font size to the nearest code at or above it: ≤16→1, ≤20→2, ≤28→3, ≤32→4, ≤44→5,
        /// ≤52→6, ≤72→0, and anything larger→4. For example, 24 gives 3.
        /// </summary>
        private int FindFontSize(float fontSize)
        {
            int sizeCode = 4;
            if (fontSize <= 16f)
            {
                sizeCode = 1;
            }
            else
            {
                if (fontSize <= 20f)
                {
                    sizeCode = 2;
                }
                else
                {
                    if (fontSize <= 28f)
                    {
                        sizeCode = 3;
                    }
                    else
                    {
                        if (fontSize <= 32f)
                        {
                            sizeCode = 4;
                        }
                        else
                        {
                            if (fontSize <= 44f)
                            {
                                sizeCode = 5;
                            }
                            else
                            {
                                if (fontSize <= 52f)
                                {
                                    sizeCode = 6;
                                }
                                else
                                {
                                    if (fontSize <= 72f)
                                    {
                                        sizeCode = 0;
                                    }
                                    else
                                    {
                                        sizeCode = 4;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return sizeCode;
        }



        /// <summary>
        /// Inverse of the font code in desreg: codes 1–6 give 16, 20, 28, 32, 44 and 52, and every
        /// other code, including 0, gives 72.
        /// </summary>
        private int FindFontIndex(int index)
        {
            switch (index)
            {
                case 1:
                    return 16;
                case 2:
                    return 20;
                case 3:
                    return 28;
                case 4:
                    return 32;
                case 5:
                    return 44;
                case 6:
                    return 52;
                default:
                    return 72;
            }
        }

        /// <summary>
        /// Tells whether a character takes a two-byte slot, using the same per-device rule as the
        /// import decoder.
        /// </summary>
        public static bool IsChinese(char c, char nextC = '\0')
        {
            if (ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0028A") || ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0014B"))
            {
                // For the listed devices, only codes below 7 count, which includes 0 whatever
                // nextC is; 7 and above do not.
                if (c > 7)
                {
                    return false;
                }
                else if (c == 0 && nextC >= 0xc0)
                {
                    return true;
                }
                else if (c < 7)
                {
                    return true;
                }
                return false;

            }
            else
            {
                // Other devices count a character as two-byte when GB2312 encodes it in two bytes.
                return Encoding.GetEncoding("gb2312").GetByteCount(c.ToString()) == 2;

            }
        }



        /// <summary>
        /// The database menu items only forward to the database window's own handlers.
        /// </summary>
        private void tsmDbConnect_Click(object sender, EventArgs e)
        {
            m_databaseWindow.TsmConnect_Click(sender, e);
        }

        private void tsmDbDisconnect_Click(object sender, EventArgs e)
        {
            m_databaseWindow.TsmDisconnect_Click(sender, e);
        }

        private void tsmDbChange_Click(object sender, EventArgs e)
        {
            m_databaseWindow.TsmChange_Click(sender, e);
        }
        private void tsmPrintPreview_Click(object sender, EventArgs e)
        {
            if (this.CurrentActivatedPaintDocument == null)
                return;
            // The current page's edits are written into ProjectVO before the preview reads it.
            CurrentActivatedPaintDocument.BuildCurrentPageVO();
            PrintPreviewForm printPreviewForm = new PrintPreviewForm(this.CurrentActivatedPaintDocument.ProjectVO);
            printPreviewForm.ShowDialog(this);
            printPreviewForm.Dispose();
        }

        /// <summary>
        /// Makes a deep copy by a JSON round trip, so the print job works on a separate ProjectVO.
        /// DateParseHandling.None keeps date-like strings as strings instead of turning them into
        /// dates.
        /// </summary>
        private ProjectVO BuildPrintProjectCopy()
        {
            try
            {
                JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings();
                jsonSerializerSettings.DateParseHandling = DateParseHandling.None;
                return JsonConvert.DeserializeObject<ProjectVO>(JsonConvert.SerializeObject(CurrentActivatedPaintDocument.ProjectVO), jsonSerializerSettings);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "复制打印文档失败");
                MessageBox.Show(this, MultiLanguage.GetContorlText("打印数据准备失败，请重试"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
        }

        /// <summary>
        /// 文档的打印机系列与当前通过USB连接的打印机不是同一系列，且DPI差值 ≥3 时视为不匹配。
        /// </summary>
        private static bool IsPrintDpiMismatch(ProjectVO project, PrintSettingsVO settings)
        {
            // A document with no printer series, or settings with no device path, is never treated
            // as a mismatch.
            if (project?.PrinterSerie == null || string.IsNullOrEmpty(settings.DevPath))
                return false;
            // Only a USB-connected printer of known series is checked; other ports are let
            // through.
            if (!ValidationUtil.IsUsbPort(settings.DevPath) || settings.CurrentPrinter == PrinterSeries.Unkown)
                return false;
            if (PrinterManager.IsSamePrinterSerie(project.PrinterSerie.PrinterSerie, settings.CurrentPrinter))
                return false;
            // For example, document DPI 8 and printer DPI 12 differ by 4 and block printing, while
            // 8 and 10 differ by 2 and pass.
            return Math.Abs(project.DPI - settings.Dpi) >= 3;
        }

        /// <summary>
        /// Returns true when printing may go ahead; otherwise the user is warned and false is
        /// returned.
        /// </summary>
        private bool CheckPrintDpi(ProjectVO project, PrintSettingsVO settings)
        {
            if (!IsPrintDpiMismatch(project, settings))
                return true;
            MessageBox.Show(this, MultiLanguage.GetContorlText("当前文档和连接的打印机不是同一系列，打印尺寸会不对，请重新选择耗材后再打印"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }
    }
}
