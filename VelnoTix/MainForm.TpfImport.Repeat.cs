/*
 * Imports a device-side file into the active paint document, building one sub-page per record it
 * holds. It reads the material code, the record list and their packed bytes through
 * ImportFileExport, then sets the label model, the text box position and the height from the
 * material code. Records whose first byte is 0x97, 0x99 or 0x9a become serial-number objects; the
 * rest become text. FindFontIndex decodes the font-size field, FindFontSize maps a size back to
 * that field, and IsChinese applies the device-dependent byte rules. Draw-object events are
 * switched off during the build and restored before the redraw and the toolbar update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Management;
using System.IO;
using System.Linq;
using System.Text;

using System.Timers;
using NLog;
using WeifenLuo.WinFormsUI.Docking;

using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using VelnoTix.UserControls;
using VelnoTix.DialogForms;
using VelnoTix.EditArea;
using VelnoTix.Hardwares;
using VelnoTix.Update;
using VelnoTix.Helpers;
using VelnoTix.Language;
using AsNum.Aliexpress.Interface;
using static Vellevia.LibCore.Utils.PrinterManager;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix
{
    /// <summary>
    /// The interface of editor.
    /// </summary>
    public partial class MainForm: MdiNo3DForm, IScreenShoterObserver
    {
        #region File events
        private void tsmImportFile_Click(object sender, EventArgs e)
        {

            // Nothing is imported without an active document that has a draw area.
            if (_currentActivatedPaintDocument == null || _currentActivatedPaintDocument.DrawArea == null) return;
            List<byte> datalist = new List<byte>();
            FileCom_Struct filecom = new FileCom_Struct();
            List<FileInf_Struct> lsinfs = new List<FileInf_Struct>();
            // datalist receives the packed bytes of every record. filecom receives the shared
            // settings. lsinfs receives one entry per record, with its width, repeat count, style
            // register and byte length.
            _currentActivatedPaintDocument.ImportFileExport(ref datalist, ref filecom, ref lsinfs);
            if (lsinfs == null || lsinfs.Count == 0) return;

            var drawArea = _currentActivatedPaintDocument.DrawArea;
            var paintPage = CurrentActivatedPaintDocument;
            // If filecom.Mat is not 1 to 12, the box keeps the paper's available bounds and
            // barCutKind stays empty.
            var bounds = paintPage.DrawArea.PageBackground.PaperAvailableBounds;
            float cutMargin = 4;
            Point pt = new Point(bounds.X, bounds.Y);
            int height = bounds.Height;
            string barCutKind = "";
            if (filecom.Mat == 1)
            {
                // Each material code fixes the top offset and height as multiples of drawArea.DPI.
                // For example, Mat 3 at a DPI of 8 gives pt.Y = 16 and height = 64.
                pt.Y = (int)(1 * drawArea.DPI);
                height = (int)(4 * drawArea.DPI);
                barCutKind = "11001";
            }
            else if (filecom.Mat == 2)
            {
                pt.Y = (int)(1 * drawArea.DPI);
                height = (int)(7 * drawArea.DPI);
                barCutKind = "11002";
            }
            else if (filecom.Mat == 3)
            {
                pt.Y = (int)(2 * drawArea.DPI);
                height = (int)(8 * drawArea.DPI);
                barCutKind = "11003";
            }
            else if (filecom.Mat == 4)
            {
                pt.Y = (int)(1 * drawArea.DPI);
                height = (int)(3 * drawArea.DPI);
                barCutKind = "11004";
            }else if (filecom.Mat == 5)
            {
                pt.Y = (int)(1 * drawArea.DPI);
                height = (int)(5 * drawArea.DPI);
                barCutKind = "11005";
            }
            else if (filecom.Mat == 6)
            {
                pt.Y = (int)(1 * drawArea.DPI);
                height = (int)(7 * drawArea.DPI);
                barCutKind = "11006";
            }
            else if (filecom.Mat == 7)
            {
                pt.Y = (int)(0.5 * drawArea.DPI);
                height = (int)(4 * drawArea.DPI);
                barCutKind = "11007-1";
            }
            else if (filecom.Mat == 8)
            {
                pt.Y = (int)(0.5 * drawArea.DPI);
                height = (int)(7 * drawArea.DPI);
                barCutKind = "11007-3";
            }
            else if (filecom.Mat == 9)
            {
                pt.Y = (int)(1 * drawArea.DPI);
                height = (int)(10 * drawArea.DPI);
                barCutKind = "11007-5";
            }
            else if (filecom.Mat == 10)
            {
                pt.Y = (int)(0.5 * drawArea.DPI);
                height = (int)(4 * drawArea.DPI);
                barCutKind = "11010";
            }
            else if (filecom.Mat == 11)
            {
                pt.Y = (int)(0.5 * drawArea.DPI);
                height = (int)(4 * drawArea.DPI);
                barCutKind = "11004-1";
            }
            else if (filecom.Mat == 12)
            {
                pt.Y = (int)(0.3 * drawArea.DPI);
                height = (int)(3.6 * drawArea.DPI);
                barCutKind = "11007-0";
            }

            var labelKind = "";
            var tapeColor = "";
            // GetLabelKind is always queried as the QR series. The toolbar model changes only when
            // both outputs come back non-empty.
            GetLabelKind(barCutKind, new PrinterSerieVO() { PrinterSerie = PrinterSeries.SERIE_QR }, ref labelKind, ref tapeColor);
            if (!string.IsNullOrEmpty(labelKind) && !string.IsNullOrEmpty(tapeColor))
            {
                paintToolbarGroupPage.SetSelectedPageModel(labelKind, tapeColor);
            }

			// num counts the pages used so far, so it equals index at every check.
			int num = 0;
			//清空每个模板时页面
			paintPage.DeleteAllSubPages();
			// Draw-object events are switched off for the bulk build and restored after it.
			bool prevIgnoreEvent = DrawObject.IgnoreEvent;
			DrawObject.IgnoreEvent = true;
            // curDataIndex is the read position in datalist. It moves past each record's bytes,
            // plus one more byte at the end of each pass.
            int curDataIndex = 0;
            bool isAutoLength = false;
            for (int index = 0; index < lsinfs.Count; index++)
            {
                PageVO pageVO = null;

                // Pages still listed in ProjectVO are reused and selected. Past their count, new
                // sub-pages are created.
                if (num < paintPage.ProjectVO.Pages.Count)
                {
                    pageVO = paintPage.ProjectVO.Pages[index];
                    paintPage.SelectTabPage(pageVO);
                }
                else
                {
                    pageVO = paintPage.CreateNewSubPage();
                }
                pageVO.PageLength = (float)lsinfs[index].width;
                pageVO.PageCopy = (int)lsinfs[index].repet;
                num++;
                // A zero width on any record makes the toolbar's AutoLength run once all pages are
                // built.
                if (pageVO.PageLength == 0)
                {
                    isAutoLength = true;
                }
                string str = string.Empty;
                byte[] bytes = new byte[lsinfs[index].bytelen];
                // Array.Copy throws if datalist holds fewer bytes than the record claims. bytes[0]
                // below requires each record to be at least one byte long.
                System.Array.Copy(datalist.ToArray(), curDataIndex, bytes, 0, bytes.Length);
                curDataIndex += lsinfs[index].bytelen;
                if (bytes[0] == 0x9a || bytes[0] == 0x99 || bytes[0] == 0x97)
                {
                    // The box width is the page length minus the 4-unit cutMargin, times DPI. For
                    // example, PageLength 30 at a DPI of 8 gives 208.
                    var dsn = new DrawSerialNumber(pt, new Size((int)(drawArea.DPI * (pageVO.PageLength - cutMargin)), height));
                    dsn.FitFontSize = false;
                    dsn.FitBounds = true;
                    dsn.FontFormat = drawArea.DefaultFontFormat.Clone();
                    dsn.FillFormat = new FillFormat();
                    dsn.ColorFormat = drawArea.DefaultColorFormat.Clone();
                    dsn.PaperAvailableBounds = drawArea.PaperAvailableBounds;
                    // A Palie of 0 gives left alignment, and any other value centres the text.
                    dsn.FontFormat.HorizontalAlignment = (filecom.Palie == 0) ? HorizontalAlignment.Left : HorizontalAlignment.Center;
                    dsn.FontFormat.VerticalAlignment = VerticalAlignment.Center;
                    // Ziju is read as a signed byte, so 250 becomes -6.
                    dsn.FontFormat.CharacterSpacing = (int)((filecom.Ziju > 127) ? (filecom.Ziju - 256) : filecom.Ziju);
                    // The upper four bits of desreg are masked and shifted down, giving the
                    // index that FindFontIndex maps to a point size.
                    dsn.FontFormat.FontSize = FindFontIndex((lsinfs[index].desreg & 240) >> 4);
                    // desreg bit 1 sets underline, bit 0 sets bold, and bit 2 passes through as
                    // the Orientation value, so it is either 0 or 4. For example, 0x35 gives size
                    // index 3 (28), bold, no underline and orientation 4.
                    dsn.FontFormat.Underline = (lsinfs[index].desreg & 2) > 0;
                    dsn.FontFormat.Effect = ((lsinfs[index].desreg & 1) > 0) ? FontEffect.Bold : FontEffect.None;
                    dsn.Orientation = (Orientation)(lsinfs[index].desreg & 4);
                    dsn.FillFormat.LineStyle = LineStyle.Solid;
                    dsn.PrefixContent = "";

                    dsn.SuffixContent = "";
                    dsn.StartValue = "1";
                    dsn.EndValue = "10";
                    dsn.Interval = 1;

                    // The three branches differ only in the marker byte and SNStyle. Bytes 1 and 2
                    // are the big-endian start value. The two bytes before the last marker are the
                    // end value. The bytes after that marker are the gb2312 suffix. For example,
                    // 97 00 01 00 0A 97 41 42 gives a start of 1, an end of 10 and the suffix
                    // "AB".
                    List<byte> sufList = bytes.ToList();
                    if (bytes[0] == 0x97)
                    {
                        dsn.SNStyle = SNStyle.Increase;
                        dsn.StartValue = ((bytes[1] << 8) + bytes[2]).ToString();
                        int lastIndex = sufList.LastIndexOf(0x97);
                        dsn.EndValue = ((bytes[lastIndex - 2] << 8) + bytes[lastIndex - 1]).ToString();
                        sufList.RemoveRange(0, lastIndex + 1);
                        dsn.SuffixContent = Encoding.GetEncoding("gb2312").GetString(sufList.ToArray());
                    }
                    else if (bytes[0] == 0x9a)
                    {
                        dsn.SNStyle = SNStyle.Random;
                        dsn.StartValue = ((bytes[1] << 8) + bytes[2]).ToString();
                        int lastIndex = sufList.LastIndexOf(0x9a);
                        dsn.EndValue = ((bytes[lastIndex - 2] << 8) + bytes[lastIndex - 1]).ToString();
                        sufList.RemoveRange(0, lastIndex + 1);
                        dsn.SuffixContent = Encoding.GetEncoding("gb2312").GetString(sufList.ToArray());
                    }
                    else if (bytes[0] == 0x99)
                    {
                        dsn.SNStyle = SNStyle.Interval;
                        dsn.StartValue = ((bytes[1] << 8) + bytes[2]).ToString();
                        int lastIndex = sufList.LastIndexOf(0x99);
                        dsn.EndValue = ((bytes[lastIndex - 2] << 8) + bytes[lastIndex - 1]).ToString();
                        sufList.RemoveRange(0, lastIndex + 1);
                        dsn.SuffixContent = Encoding.GetEncoding("gb2312").GetString(sufList.ToArray());
                    }

                    // BuildText runs after every property and value is set, and the object is
                    // added to the area last.
                    dsn.RatioResize = true;

                    dsn.BuildText();

                    drawArea.AddNewObject(dsn);
                }
                else
                {
                    // For serial numbers starting with these two prefixes, each byte is decoded
                    // separately, with the same rules as IsChinese. Every other device decodes the
                    // whole record as gb2312.
                    if (ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0028A") || ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0014B"))
                    {
                        //中文处理
                        for (int i = 0; i < bytes.Length; i++)
                        {
                            // A byte above 0x07 is decoded alone as a single gb2312 byte.
                            if (bytes[i] > 0x07)
                            {
                                str += Encoding.GetEncoding("gb2312").GetString(new byte[] { bytes[i] });
                            }
                            else if (bytes[i] == 00 && i + 1 < bytes.Length && bytes[i + 1] >= 0xc0)
                            {
                                // A zero byte followed by a byte of 0xC0 or more is a big-endian
                                // UTF-16 unit. The two bytes are swapped for little-endian
                                // Encoding.Unicode and the second byte is consumed.
                                str += Encoding.Unicode.GetString(new byte[] { bytes[i + 1], bytes[i] });
                                i++;
                            }
                            else if (bytes[i] < 0x07 && i + 1 < bytes.Length)
                            {
                                // A byte below 0x07 is also treated as the high half of a UTF-16
                                // unit. For example, 04 10 becomes U+0410. A 0x07 byte, or a low
                                // byte with nothing after it, adds nothing.
                                str += Encoding.Unicode.GetString(new byte[] { bytes[i + 1], bytes[i] });
                                i++;
                            }
                            else { }
                        }
                    }
                    else
                    {
                        str = Encoding.GetEncoding("gb2312").GetString(bytes);
                    }
                    // The text object is added empty and then formatted with the same rules as
                    // serial numbers. After that, InitText, BuildCharacterAttributes and
                    // ApplyChanged run in that order.
                    DrawText text = drawArea.AddNewDrawText(new Rectangle(pt.X, pt.Y, (int)(drawArea.DPI * (pageVO.PageLength - cutMargin)), height), "", "", false);

                    text.FontFormat.HorizontalAlignment = (filecom.Palie == 0) ? HorizontalAlignment.Left : HorizontalAlignment.Center;
                    text.FontFormat.VerticalAlignment = VerticalAlignment.Center;
                    text.FontFormat.CharacterSpacing = (int)((filecom.Ziju > 127) ? (filecom.Ziju - 256) : filecom.Ziju);
                    text.FontFormat.FontSize = FindFontIndex((lsinfs[index].desreg & 240) >> 4);
                    text.FontFormat.Underline = (lsinfs[index].desreg & 2) > 0;
                    text.FontFormat.Effect = ((lsinfs[index].desreg & 1) > 0 ? FontEffect.Bold : FontEffect.None);
                    text.Orientation = (Orientation)(lsinfs[index].desreg & 4);
                    text.InitText(str);
                    text.BuildCharacterAttributes();
                    text.ApplyChanged();
                }

                // Skips the single byte that follows each record in datalist.
                curDataIndex ++;
            }
            // Event handling is restored before BuildPageBackground and Invalidate rebuild and
            // redraw the area, and before the toolbar reads the new state.
            DrawObject.IgnoreEvent = prevIgnoreEvent;
            drawArea.BuildPageBackground();
            drawArea.Invalidate();

            paintToolbarGroupPage.UpdateInfoByDrawArea();
            if (isAutoLength)
            {
                paintToolbarGroupPage.AutoLength(true,true);
            }
        }

        /// <summary>
        /// Maps a point size to the size index used in desreg, the reverse of FindFontIndex. Each
        /// size falls into the first band whose upper limit it does not exceed, so 24 gives 3.
        /// Sizes from 53 to 72 give 0, and anything larger gives 4.
        /// </summary>
        private int FindFontSize(float fontSize)
        {
            int selIndex = 4;
            if (fontSize <= 16)
            {
                selIndex = 1;
            }
            else if (fontSize <= 20)
            {
                selIndex = 2;
            }
            else if (fontSize <= 28)
            {
                selIndex = 3;
            }
            else if (fontSize <= 32)
            {
                selIndex = 4;
            }
            else if (fontSize <= 44)
            {
                selIndex = 5;
            }
            else if (fontSize <= 52)
            {
                selIndex = 6;
            }
            else if (fontSize <= 72)
            {
                selIndex = 0;
            }
            else
            {
                selIndex = 4;
            }
            return selIndex;
        }

        /// <summary>
        /// Index 0, and every index outside 1 to 6, returns 72. The four-bit field in desreg can
        /// hold up to 15, so 7 to 15 also give 72.
        /// </summary>
        private int FindFontIndex(int index)
        {
            switch(index) {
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
                default://0
                    return 72;
            }
        }

        /// <summary>
        /// For the two serial prefixes, a character of 0 to 6 counts as Chinese. The exception is
        /// 0, which counts only when nextC is 0xC0 or more. 7 and above never count. Other devices
        /// count a character as Chinese when gb2312 encodes it in two bytes.
        /// </summary>
        public static bool IsChinese(char c, char nextC = '\0')
        {
            if (ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0028A") || ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0014B"))
            {
                if (c > 7) {
                    return false;
                } else if (c == 0 && nextC >= 0xc0)
                {
                    return true;
                } else if (c < 7)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return (Encoding.GetEncoding("gb2312").GetByteCount(c.ToString()) == 2);
            }
        }

        private void tsmDbConnect_Click(object sender, EventArgs e)
        {
        }

        private void tsmDbDisconnect_Click(object sender, EventArgs e)
        {
        }

        private void tsmDbChange_Click(object sender, EventArgs e)
        {
        }

        private void tsmPrintPreview_Click(object sender, EventArgs e)
        {
            // The preview needs an active document.
            if (CurrentActivatedPaintDocument == null)
                return;
            // The current page is rebuilt into its PageVO before ProjectVO is handed to the
            // preview.
            CurrentActivatedPaintDocument.BuildCurrentPageVO();
            PrintPreviewForm previewPrintForm = new PrintPreviewForm(CurrentActivatedPaintDocument.ProjectVO);
            // The preview is modal, so it is disposed only after the user closes it.
            previewPrintForm.ShowDialog(this);
            previewPrintForm.Dispose();
        }

        #endregion File events
    }
}
