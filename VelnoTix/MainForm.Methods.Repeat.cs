/*
 * Converts the pages of the active document into a flat device file and reads such a file back
 * into pages; three menu handlers at the end pass database actions on to the database window.
 * Export walks the chosen page range and turns each text, serial-number or Excel-bound entry into
 * bytes plus a FileInf_Struct record. It fills in a shared FileCom_Struct header and hands all
 * three to SaveFileExport. Import takes the same three back from ImportFileExport, slices the byte
 * stream by each record's bytelen and rebuilds one page per record. Both directions share the
 * desreg layout: a size code in bits 4-7, 0x4 for rotation, 0x2 for underline and 0x1 for hollow.
 */
using AsNum.XFramework;
using VelnoTix.DialogForms;
using Vellevia.LibCore;
using Vellevia.LibCore.BarcodeLib;
using Vellevia.LibCore.BarcodeLib.Barcode;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Controls;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.PrintDrv;
using Vellevia.LibCore.Utils;
using Vellevia.SpData;
using Vellevia.SpData.DataAccess;
using Vellevia.SpData.Model;
using Vellevia.UsbDev;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Vellevia.LibCore.CloudModels.Notes;
using VelnoTix.Properties;
using System.Text;
using VelnoTix.Tool;
using Vellevia.LibCore.Universal;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix
{
    public partial class MainForm
    {
        #region 导出为测试文件
        /// <summary>
        /// Builds the export from the pages in the preview list between the dialog's Start and End,
        /// which are 1-based and raised to 1 when below it. Each entry's bytes go into txt, each
        /// entry's record into fileInfoList, and the whole-file settings into fcs. When the dialog
        /// is cancelled or no page in the range has items, nothing is saved.
        /// </summary>
        private void mniFileExport_Click(object sender, EventArgs e)
		{
            if (_currentActivatedPaintDocument == null)
				return;
            // A single struct is filled for each kind of entry and then added to the list. Because
            // the list takes a copy of a struct, every field that matters is set again before each
            // Add.
            FileCom_Struct fcs = new FileCom_Struct();
            FileInf_Struct fis = new FileInf_Struct();
            FileInf_Struct fis1 = new FileInf_Struct();
            FileInf_Struct fis2 = new FileInf_Struct();

            // Writes the current page and its model JSON into ProjectVO first, so the paper type
            // parsed below reflects the page as shown and not an older saved state.
            _currentActivatedPaintDocument.BuildCurrentPageVO();
            _currentActivatedPaintDocument.ProjectVO.PageModel = _currentActivatedPaintDocument.DrawArea.PageModel.Clone();
            _currentActivatedPaintDocument.ProjectVO.PageModel.ModelJson = _currentActivatedPaintDocument.DrawArea.GetModelJson();
            int pageCounter = 0;
            ExportFileForm frm = new ExportFileForm();
            if(frm.ShowDialog() == DialogResult.OK)
            {
                // Indices run from Start-1 to End-1 on the preview list items. For example, Start
                // 2 and End 4 visit items 1, 2 and 3.
                int startValue = frm.Start >= 1 ? frm.Start : 1;
                int endValue = frm.End >= 1 ? frm.End : 1;
                //检查导出内容个数
                for(int i =startValue - 1; i < endValue; i++)
                {
                    // Only pages that have at least one item count. pageCounter later seeds
                    // pitchnum, the number of entries the loop below may write.
                    PageVO pageVO = m_rightsideToolForm.listViewPagesPreview.Items[i].Tag as PageVO;
                    if(pageVO.Items.Count > 0)
                    {
                        pageCounter++;
                    }
                }
                if(pageCounter == 0)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("无导出内容!"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // Cut is read before the dialog is closed, since it is the only dialog value
                    // still needed after this point.
                    int cut = frm.Cut;
                    frm.Close();
                    List<FileInf_Struct> fileInfoList = new List<FileInf_Struct>();
                    List<byte> txt = new List<byte>();
                    int totalLen = 0;
                    // Stays 1 if the model JSON fails to parse, because the catch below swallows
                    // the error and keeps the default.
                    int fileType = 1;
                    try
                    {
                        var parseObj = JsonConvert.DeserializeObject<GeneralModel>(CurrentActivatedPaintDocument.ProjectVO.PageModel.ModelJson);
                        if (parseObj != null)
                        {
                            // Run-flat tape only maps widths of exactly 6, 9 or 12 to codes 1-3,
                            // and any other width falls back to 2. Thermal and crimp tape compare
                            // the width truncated to an int, so a 9.5 crimp tape counts as 9 and
                            // gets code 8.
                            if(parseObj.PaperType == PaperType.TubeRunFlat)
                            {
                                //跑马  6 9 12
                                if (parseObj.TapeWidth == 6f)
                                    fileType = 1;
                                else if (parseObj.TapeWidth == 9f)
                                    fileType = 2;
                                else if (parseObj.TapeWidth == 12f)
                                    fileType = 3;
                                else
                                    fileType = 2;
                            }
                            else if (parseObj.PaperType == PaperType.Thermal)
                            {
                                //热缩 5_1 7 9_1 12
                                if ((int)parseObj.TapeWidth <= 5)
                                    fileType = 4;
                                else if ((int)parseObj.TapeWidth <= 7)
                                    fileType = 5;
                                else if ((int)parseObj.TapeWidth <= 9)
                                    fileType = 6;
                                else if ((int)parseObj.TapeWidth <= 12)
                                    fileType = 6;
                                else
                                    fileType = 6;
                            }
                            else if (parseObj.PaperType == PaperType.Crimp)
                            {
                                if ((int)parseObj.TapeWidth <= 6)
                                    fileType = 7;
                                else if ((int)parseObj.TapeWidth <= 9)
                                    fileType = 8;
                                else if ((int)parseObj.TapeWidth <= 12)
                                    fileType = 9;
                                else
                                    fileType = 8;
                            }
                            else if (ShareMemery.PCUserAction.MaterialType == MaterialType.Label)
                            {
                                //标签
                                fileType = 10;
                            }
                            else
                            {
                                //跑马小
                                fileType = 5;
                            }
                        }
                    }
                    catch
                    {
                       
                    }
                    // fileType is stored in the header as Mat; import reads Mat back to pick the
                    // label size and position.
                    fcs.Mat = (byte)fileType;
                    fcs.Cut = (byte)cut;
                    fcs.indexsn = 0;
                    fcs.buchanint = 0;
                    fcs.buchandec = 0;
                    // Starts as the number of non-empty pages, capped at 255 to fit a byte.
                    // Serial-number and Excel pages raise it below, because one page can yield
                    // many entries.
                    fcs.pitchnum = (byte)Math.Min(pageCounter, byte.MaxValue);
                    fcs.Palie = 0;
                    fcs.Ziju = 0;
                    // Palie is 0 for centred and 1 for distributed text. Any other alignment keeps
                    // the 0 set just above.
                    if (_currentActivatedPaintDocument.DrawArea.DefaultFontFormat.HorizontalAlignment == HorizontalAlignment.Centered)
                        fcs.Palie = 0;
                    else if (_currentActivatedPaintDocument.DrawArea.DefaultFontFormat.HorizontalAlignment == HorizontalAlignment.Distribute)
                        fcs.Palie = 1;
                    // The cast to byte keeps the low 8 bits, so a spacing of -2 is stored as 254.
                    // Import turns values above 0x7F back into negatives.
                    fcs.Ziju = (byte)(_currentActivatedPaintDocument.DrawArea.DefaultFontFormat.CharacterSpacing.Value);
                    // Running entry index. It becomes each record's stadr and hao, and it is the
                    // total record count passed to SaveFileExport.
                    int stadrCounter = 0;
                    bool isFirst = false;
                    float fontSize = 0;
                    for (int i = startValue -1; i < endValue; i++)
                    {
                        PageVO pageVO = m_rightsideToolForm.listViewPagesPreview.Items[i].Tag as PageVO;
                        DrawText dt = null;
                        DrawSerialNumber sn = null;
                        // These four flags are created fresh for each page but carry over between
                        // the serial values or Excel rows of that page. Once an item without
                        // underline is seen, isPintou blocks later items from setting underline.
                        // Once an item that is not hollow is seen, isUnderlineStart blocks later
                        // items from setting hollow.
                        var isUnderline = false;
                        var isPintou = false;
                        var isPintouStart = false;
                        var isUnderlineStart = false;
                        // Single-stage pages take only the first DrawText or DrawSerialNumber in
                        // item order. The break stops the scan, so later items on the page are not
                        // exported.
                        if (!pageVO.IsMultiStage)
                        {
                            foreach (var item in pageVO.Items)
                            {
                                if (item.ClassName.Equals("Vellevia.LibCore.DrawObjects.DrawText"))
                                {
                                    dt = JsonConvert.DeserializeObject<DrawText>(item.Json);
                                    fontSize = (float)dt.CurrentFontFormat.FontSize.Value;
                                    isFirst = true;
                                    break;
                                }
                                else if (item.ClassName.Equals("Vellevia.LibCore.DrawObjects.DrawSerialNumber"))
                                {
                                    sn = JsonConvert.DeserializeObject<DrawSerialNumber>(item.Json);
                                    isFirst = true;
                                    break;
                                }
                            }

                            if (dt != null)
                            {
                                fis.stadr = (byte)stadrCounter;//因为只会生成一组内容
                                fis.hao = (byte)stadrCounter;
                                fis.width = (byte)pageVO.PageLength;
                                // Page copies apply only to plain text entries, with at least 1.
                                // Serial and Excel entries always use repet 1, because they
                                // already write one record per value.
                                fis.repet = Math.Max((byte)pageVO.PageCopy, (byte)1);
                                // FindFontSize gives a 0-6 code, and the shift puts it in the high
                                // nibble. For example, 24pt gives code 3, which becomes 0x30, so
                                // the low bits stay free for the style flags.
                                fis.desreg = FindFontSize(fontSize);
                                fis.desreg = fis.desreg << 4;
                                if (dt != null)
                                {
                                    if (dt.Orientation == Orientation.Rotation90)
                                    {
                                        fis.desreg = fis.desreg | 0x4;
                                    }
                                }
                                fis.bytelen = 0;
                                if (dt.FontFormat.Underline == true)
                                {
                                    if (!isPintou)
                                        isUnderline = true;
                                }
                                else
                                {
                                    isUnderline = false;
                                    isPintou = true;
                                }
                                if (dt.FontFormat.Effect == FontEffect.Hollow)
                                {
                                    if (!isUnderlineStart)
                                        isPintouStart = true;
                                }
                                else
                                {
                                    isPintouStart = false;
                                    isUnderlineStart = true;
                                }
                                // Line breaks become spaces because 0x0A is the entry separator in
                                // txt. Only leading and trailing NULs are trimmed.
                                char[] charArray = dt.Text.Replace("\n", " ").Replace("\r", " ").Trim('\0').ToCharArray();
                                for (int j = 0; j < charArray.Length; j++)
                                {
                                    // The next character is passed because, for the two special
                                    // device serial prefixes, IsChinese decides whether a 0x00
                                    // starts a pair by looking at the character after it.
                                    char nextC = j + 1 < charArray.Length ? charArray[j + 1] : '\0';

                                    // Single-byte characters are cast straight to byte, keeping
                                    // only the low 8 bits. Two-byte characters are written as
                                    // their two gb2312 bytes.
                                    if (!IsChinese(charArray[j], nextC))
                                    {
                                        txt.Add((byte)charArray[j]);
                                        totalLen++;
                                        fis.bytelen++;
                                    }
                                    else
                                    {
                                        byte[] charByte = System.Text.Encoding.GetEncoding("gb2312").GetBytes(charArray[j].ToString());
                                        if (charByte != null)
                                        {
                                            txt.Add(charByte[0]);
                                            txt.Add(charByte[1]);
                                            totalLen += 2;
                                            fis.bytelen += 2;
                                        }
                                    }
                                }
                                // The separator counts in totalLen but not in bytelen. So bytelen
                                // is the text length alone, which is how import slices each entry
                                // back out.
                                txt.Add(0x0A);
                                totalLen++;
                                // Hollow takes priority: when both hollow and underline apply,
                                // only bit 0x1 is set.
                                if (isPintouStart)
                                {
                                    fis.desreg = fis.desreg | 0x1;
                                }
                                else if (isUnderline)
                                {
                                    fis.desreg = fis.desreg | 0x2;
                                }
                                fileInfoList.Add(fis);
                                stadrCounter++;
                                isFirst = false;
                                fontSize = 0;
                            }
                            if (sn != null)
                            {
                                int num = sn.SNCount;
                                // One page yields SNCount entries instead of one, so the count
                                // grows by SNCount-1. For example, 3 non-empty pages with one
                                // holding 5 serial values give 3+4=7.
                                fcs.pitchnum = (byte)Math.Min(fcs.pitchnum + num - 1, byte.MaxValue);
                                for (int j = 0; j < num; j++)
                                {
                                    //传入序列号值
                                    sn.SNIndex = j;
                                    // Setting SNIndex and rebuilding makes SNText hold the j-th
                                    // value of the sequence.
                                    sn.BuildText();
                                    string content = sn.SNText;
                                    fontSize = (float)sn.FontFormat.FontSize.Value;
                                    fis1.stadr = (byte)stadrCounter;
                                    fis1.hao = (byte)stadrCounter;
                                    fis1.width = (byte)pageVO.PageLength;
                                    fis1.repet = 1;
                                    fis1.desreg = FindFontSize(fontSize);
                                    fis1.desreg = fis1.desreg << 4;
                                    if (dt != null)
                                    {
                                        if (dt.Orientation == Orientation.Rotation90)
                                        {
                                            fis1.desreg = fis1.desreg | 0x4;
                                        }
                                    }
                                    fis1.bytelen = 0;
                                    if (sn.FontFormat.Underline == true)
                                    {
                                        if (!isPintou)
                                            isUnderline = true;
                                    }
                                    else
                                    {
                                        isUnderline = false;
                                        isPintou = true;
                                    }
                                    if (sn.FontFormat.Effect == FontEffect.Hollow)
                                    {
                                        if (!isUnderlineStart)
                                            isPintouStart = true;
                                    }
                                    else
                                    {
                                        isPintouStart = false;
                                        isUnderlineStart = true;
                                    }
                                    char[] charArray = content.Replace("\n", " ").Replace("\r", " ").Trim('\0').ToCharArray();
                                    for (int k = 0; k < charArray.Length; k++)
                                    {
                                        char nextC = k + 1 < charArray.Length ? charArray[k + 1] : '\0';

                                        if (!IsChinese(charArray[k], nextC))
                                        {
                                            txt.Add((byte)charArray[k]);
                                            totalLen++;
                                            fis1.bytelen++;
                                        }
                                        else
                                        {
                                            byte[] charByte = System.Text.Encoding.GetEncoding("gb2312").GetBytes(charArray[k].ToString());
                                            if (charByte != null)
                                            {
                                                txt.Add(charByte[0]);
                                                txt.Add(charByte[1]);
                                                totalLen += 2;
                                                fis1.bytelen += 2;
                                            }
                                        }
                                    }
                                    txt.Add(0x0A);
                                    totalLen++;
                                    if (isPintouStart)
                                    {
                                        fis1.desreg = fis1.desreg | 0x1;
                                    }
                                    else if (isUnderline)
                                    {
                                        fis1.desreg = fis1.desreg | 0x2;
                                    }
                                    fileInfoList.Add(fis1);
                                    stadrCounter++;
                                    isFirst = false;
                                    fontSize = 0;
                                    // Stops once the entry count reaches pitchnum, which was
                                    // capped at 255. This keeps the record count within what the
                                    // byte fields can express.
                                    if (stadrCounter == fcs.pitchnum)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (stadrCounter == fcs.pitchnum)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // In multi-stage mode each Excel row becomes one entry, so the page
                            // adds its row count minus one to pitchnum.
                            fcs.pitchnum = (byte)Math.Min(fcs.pitchnum + ShareMemery.PrintExcel.ExcelData.Rows.Count - 1, byte.MaxValue);
                            for (int h = 0; h < ShareMemery.PrintExcel.ExcelData.Rows.Count; h++)
                            {
                                foreach (var item in pageVO.Items)
                                {
                                    if (item.ClassName.Equals("Vellevia.LibCore.DrawObjects.DrawText"))
                                    {
                                        dt = JsonConvert.DeserializeObject<DrawText>(item.Json);
                                        // Bound texts get the row index and rebind so that Text
                                        // holds that row's value. Unbound texts export the same
                                        // text for every row.
                                        if (dt.IsBdExcel == true)
                                        {
                                            dt.RowIndex = h;
                                            dt.BindDbData(pageVO.IncludeTitle, 0);
                                        }
                                        else
                                        {
                                            dt = JsonConvert.DeserializeObject<DrawText>(item.Json);
                                        }
                                        fontSize = (float)dt.CurrentFontFormat.FontSize.Value;
                                        isFirst = true;
                                        break;
                                    }
                                }
                                // isFirst is true only when this row found a DrawText. Rows on
                                // pages without text write no record.
                                if (isFirst)
                                {
                                    if (dt != null)
                                    {
                                        // Multi-stage text overrides the header's Palie and Ziju
                                        // with its own format, so the text processed last decides
                                        // them for the whole file.
                                        if (dt.FontFormat.HorizontalAlignment == HorizontalAlignment.Centered)
                                            fcs.Palie = 0;
                                        else if (dt.FontFormat.HorizontalAlignment == HorizontalAlignment.Distribute)
                                            fcs.Palie = 1;
                                        fcs.Ziju = (byte)(dt.FontFormat.CharacterSpacing.Value);
                                    }
                                    fis2.stadr = (byte)stadrCounter;//因为只会生成一组内容
                                    fis2.hao = (byte)stadrCounter;
                                    fis2.width = (byte)pageVO.PageLength;
                                    fis2.repet = 1;
                                    fis2.desreg = FindFontSize(fontSize);
                                    fis2.desreg = fis2.desreg << 4;
                                    if (dt != null)
                                    {
                                        if (dt.Orientation == Orientation.Rotation90)
                                        {
                                            fis2.desreg = fis2.desreg | 0x4;
                                        }
                                    }
                                    fis2.bytelen = 0;
                                    if (dt != null)
                                    {
                                        if (dt.FontFormat.Underline == true)
                                        {
                                            if (!isPintou)
                                                isUnderline = true;
                                        }
                                        else
                                        {
                                            isUnderline = false;
                                            isPintou = true;
                                        }
                                        if (dt.FontFormat.Effect == FontEffect.Hollow)
                                        {
                                            if (!isUnderlineStart)
                                                isPintouStart = true;
                                        }
                                        else
                                        {
                                            isPintouStart = false;
                                            isUnderlineStart = true;
                                        }
                                        char[] charArray = dt.Text.Replace("\n", " ").Replace("\r", " ").Trim('\0').ToCharArray();
                                        for (int j = 0; j < charArray.Length; j++)
                                        {
                                            char nextC = j + 1 < charArray.Length ? charArray[j + 1] : '\0';

                                            if (!IsChinese(charArray[j], nextC))
                                            {
                                                txt.Add((byte)charArray[j]);
                                                totalLen++;
                                                fis2.bytelen++;
                                            }
                                            else
                                            {
                                                byte[] charByte = System.Text.Encoding.GetEncoding("gb2312").GetBytes(charArray[j].ToString());
                                                if (charByte != null)
                                                {
                                                    txt.Add(charByte[0]);
                                                    txt.Add(charByte[1]);
                                                    totalLen += 2;
                                                    fis2.bytelen += 2;
                                                }
                                            }
                                        }
                                        txt.Add(0x0A);
                                        totalLen++;
                                    }
                                    if (isPintouStart)
                                    {
                                        fis2.desreg = fis2.desreg | 0x1;
                                    }
                                    else if (isUnderline)
                                    {
                                        fis2.desreg = fis2.desreg | 0x2;
                                    }
                                    fileInfoList.Add(fis2);
                                    stadrCounter++;
                                    isFirst = false;
                                    fontSize = 0;
                                }
                                if (stadrCounter == fcs.pitchnum)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One 0x00 ends the whole stream and counts in totallen. For example, entries
                    // "AB" and "C" give A B 0A C 0A 00, so totallen is 6 and the bytelens are 2
                    // and 1.
                    txt.Add(0x00);
                    totalLen++;
                    fcs.totallen = totalLen;
                    // Can still be zero when the range had items but none of them was a text or
                    // serial number.
                    if (stadrCounter == 0)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("无导出内容!"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        if (_currentActivatedPaintDocument == null)
                            return;
                        // Receives the byte stream, the header, the per-entry records and the
                        // record count in that order.
                        _currentActivatedPaintDocument.SaveFileExport(txt, fcs, fileInfoList, stadrCounter);
                    }
                }
            }
		}

        /// <summary>
        /// Maps a point size to the device size code by upper bounds. For example, 16 or less gives
        /// 1, 24 gives 3, 60 gives 0, and anything above 72 falls back to 4. FindFontIndex maps
        /// each code back to the upper bound of its band.
        /// </summary>
        int FindFontSize(float fontSize)
        {
            int result = 4;
            if (fontSize <= 16)
            {
                result = 1;
            }
            else if (fontSize <= 20)
            {
                result = 2;
            }
            else if (fontSize <= 28)
            {
                result = 3;
            }
            else if (fontSize <= 32)
            {
                result = 4;
            }
            else if (fontSize <= 44)
            {
                result = 5;
            }
            else if (fontSize <= 52)
            {
                result = 6;
            }
            else if (fontSize <= 72)
            {
                result = 0;
            }
            else
            {
                result = 4;
            }
            return result;
        }

        #endregion
        #region 导入测试文件
        /// <summary>
        /// Clears the document's sub-pages and rebuilds them from an imported file. Each record
        /// becomes one page, holding either a serial-number object or a text object, and its bytes
        /// are taken in order from originCount.
        /// </summary>
        private void tsmImportFile_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null || _currentActivatedPaintDocument.DrawArea == null)
                return;
            List<byte> originCount = new List<byte>();
            FileCom_Struct fcs = new FileCom_Struct();
            List<FileInf_Struct> fcs_info = new List<FileInf_Struct>();
            // Fills the raw bytes, the header and the per-entry records. When there are no records
            // the document is left as it is.
            _currentActivatedPaintDocument.ImportFileExport(ref originCount, ref fcs, ref fcs_info);
            if (fcs_info == null || fcs_info.Count == 0)
                return;
            var drawArea = _currentActivatedPaintDocument.DrawArea;
            var currentActivatedPaintDocument = this.CurrentActivatedPaintDocument;
            // Default position and height come from the paper's usable area. Recognised Mat codes
            // override the Y offset and the height, in multiples of drawArea.DPI.
            var preSize = currentActivatedPaintDocument.DrawArea.PageBackground.PaperAvailableBounds;
            float textMarginToBorderRect = 4f;
            Point beginLocation = new Point(preSize.X,preSize.Y);
            int height = preSize.Height;
            string velleviaPaper = "";
            // Mat picks the label geometry and the paper code used to look up the page model. For
            // example, Mat 2 places text one DPI unit down and seven units tall.
            if (fcs.Mat == 0x1)
            {
                beginLocation.Y = (int)(1 * drawArea.DPI);
                height = (int)(4 * drawArea.DPI);
                velleviaPaper = "11001";
            }
            else if (fcs.Mat == 0x2)
            {
                beginLocation.Y = (int)(1 * drawArea.DPI);
                height = (int)(7 * drawArea.DPI);
                velleviaPaper = "11002";
            }
            else if (fcs.Mat == 0x3)
            {
                beginLocation.Y = (int)(2 * drawArea.DPI);
                height = (int)(8 * drawArea.DPI);
                velleviaPaper = "11003";
            }
            else if (fcs.Mat == 0x4)
            {
                beginLocation.Y = (int)(1 * drawArea.DPI);
                height = (int)(3 * drawArea.DPI);
                velleviaPaper = "11004";
            }
            else if (fcs.Mat == 0x5)
            {
                beginLocation.Y = (int)(1 * drawArea.DPI);
                height = (int)(5 * drawArea.DPI);
                velleviaPaper = "11005";
            }
            else if (fcs.Mat == 0x6)
            {
                beginLocation.Y = (int)(1 * drawArea.DPI);
                height = (int)(7 * drawArea.DPI);
                velleviaPaper = "11006";
            }
            else if (fcs.Mat == 0x7)
            {
                beginLocation.Y = (int)(0.5 * drawArea.DPI);
                height = (int)(4 * drawArea.DPI);
                velleviaPaper = "11007-1";
            }
            else if (fcs.Mat == 0x8)
            {
                beginLocation.Y = (int)(0.5 * drawArea.DPI);
                height = (int)(7 * drawArea.DPI);
                velleviaPaper = "11007-3";
            }
            else if (fcs.Mat == 0x9)
            {
                beginLocation.Y = (int)(1 * drawArea.DPI);
                height = (int)(10 * drawArea.DPI);
                velleviaPaper = "11007-5";
            }
            else if (fcs.Mat == 0xA)
            {
                beginLocation.Y = (int)(0.5 * drawArea.DPI);
                height = (int)(4 * drawArea.DPI);
                velleviaPaper = "11010";
            }
            else if (fcs.Mat == 0xB)
            {
                beginLocation.Y = (int)(0.5 * drawArea.DPI);
                height = (int)(4 * drawArea.DPI);
                velleviaPaper = "11004-1";
            }
            else if (fcs.Mat == 0xC)
            {
                beginLocation.Y = (int)(0.3 * drawArea.DPI);
                height = (int)(3.6 * drawArea.DPI);
                velleviaPaper = "11007-0";
            }
            string brand = "";
            string size = "";
            // Switches the page model only when both brand and size are found for the paper code.
            // Otherwise the current model is kept.
            PrinterManager.GetLabelKind(velleviaPaper, new PrinterSerieVO { PrinterSerie = PrinterSeries.HS }, ref brand, ref size);
            if (!String.IsNullOrEmpty(brand) && !String.IsNullOrEmpty(size))
            {
                paintToolbarGroupPage.SetSelectedPageModel(brand, size);
            }
            int counter = 0;
            // Existing sub-pages are removed first, so the imported records alone decide the page
            // count.
            currentActivatedPaintDocument.DeleteAllSubPages();
            // Suppresses object events while many objects are added in bulk. It is turned back on
            // after the loop.
            DrawObject.IgnoreEvent = true;
            int standraCounter = 0;
            bool isSpecialCase = false;
            for (int i = 0; i < fcs_info.Count; i++)
            {
                PageVO pv = null;
                // Reuses a page that is still there and otherwise creates a new one, so there is
                // one page per record.
                if (counter < currentActivatedPaintDocument.ProjectVO.Pages.Count)
                {
                    pv = currentActivatedPaintDocument.ProjectVO.Pages[i];
                    currentActivatedPaintDocument.SelectTabPage(pv);
                }
                else
                {
                    pv = currentActivatedPaintDocument.CreateNewSubPage();
                }
                // Width and repet from each record become the page length and copy count.
                pv.PageLength = fcs_info[i].width;
                pv.PageCopy = fcs_info[i].repet;
                counter++;
                //mn20c没有长度，需要自己计算
                if(pv.PageLength == 0)
                {
                    // A zero length marks the file as needing automatic page length after all
                    // objects are placed.
                    isSpecialCase = true;
                }
                string txt = string.Empty;
                // bytelen bytes are copied from the running offset. The offset then moves past
                // them and, at the end of the loop, past one more byte.
                byte[] itemArray = new byte[fcs_info[i].bytelen];
                Array.Copy(originCount.ToArray(), standraCounter, itemArray, 0, itemArray.Length);
                standraCounter+= fcs_info[i].bytelen;
                // A first byte of 0x97, 0x9A or 0x99 marks a serial-number entry. Any other entry
                // is rebuilt as plain text.
                if (itemArray.Length > 0 && (itemArray[0] == 0x9A || itemArray[0] == 0x99 || itemArray[0] == 0x97))
                {
                    // The object is as wide as the page length minus the 4-unit text margin,
                    // scaled by DPI.
                    DrawSerialNumber sn = new DrawSerialNumber(beginLocation, new Size((int)(drawArea.DPI * (pv.PageLength - textMarginToBorderRect)), height));
                    sn.FitFontSize = false;
                    sn.FitBounds = true;
                    sn.FontFormat = drawArea.DefaultFontFormat.Clone();
                    sn.FillFormat = new FillFormat();
                    sn.ColorFormat = drawArea.DefaultColorFormat.Clone();
                    sn.PaperAvailableBounds = drawArea.PaperAvailableBounds;
                    //特殊
                    sn.FontFormat.HorizontalAlignment = fcs.Palie == 0 ? HorizontalAlignment.Centered : HorizontalAlignment.Distribute;
                    // Formatting is the reverse of the export: Palie 0 means centred and any other
                    // value means distributed.
                    sn.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
                    // Reads Ziju as a signed byte. For example, 254 becomes -2 and 5 stays 5.
                    sn.FontFormat.CharacterSpacing = fcs.Ziju > 0x7F ? (int)(fcs.Ziju - 0x100) : (int)fcs.Ziju;
                    // The high nibble of desreg is the size code. FindFontIndex turns it back into
                    // a point size.
                    sn.FontFormat.FontSize = FindFontIndex((fcs_info[i].desreg & 0xF0) >> 4);
                    sn.FontFormat.Underline = (fcs_info[i].desreg & 0x2) > 0;
                    sn.FontFormat.Effect = (fcs_info[i].desreg & 0x1) > 0 ? FontEffect.Hollow : FontEffect.None;
                    // The masked bit is cast directly, so Orientation receives either 0 or 4.
                    sn.Orientation = (Orientation)(fcs_info[i].desreg & 0x4);
                    sn.FillFormat.LineStyle = LineStyle.Solid100;
                    sn.PrefixContent = "";
                    sn.SuffixContent = "";
                    // Placeholder range; each marker branch below replaces it with values read
                    // from the bytes.
                    sn.StartValue = "1";
                    sn.EndValue = "10";
                    sn.Interval = 1;
                    var itemArrayList = itemArray.ToList();
                    // Layout: marker, start as two big-endian bytes, then the end as the two bytes
                    // just before the last marker, then a gb2312 suffix. For example, 97 00 01 00
                    // 0A 97 41 gives start 1, end 10 and suffix "A".
                    if (itemArray[0] == 0x97)
                    {
                        sn.SNStyle = SNStyle.CountUp;
                        sn.StartValue = ((itemArray[1] << 8) + itemArray[2]).ToString();
                        // LastIndexOf finds the closing marker. The two bytes before it are the
                        // end value.
                        int length = itemArrayList.LastIndexOf(0x97);
                        sn.EndValue = ((itemArray[length - 2] << 8) + itemArray[length - 1]).ToString();
                        itemArrayList.RemoveRange(0, length + 1);
                        // Everything after the closing marker becomes the suffix text.
                        sn.SuffixContent = System.Text.Encoding.GetEncoding("gb2312").GetString(itemArrayList.ToArray());
                    }
                    else if (itemArray[0] == 0x9A)
                    {
                        sn.SNStyle = SNStyle.Repeater;
                        sn.StartValue = ((itemArray[1] << 8) + itemArray[2]).ToString();
                        int length = itemArrayList.LastIndexOf(0x9A);
                        sn.EndValue = ((itemArray[length - 2] << 8) + itemArray[length - 1]).ToString();
                        itemArrayList.RemoveRange(0, length + 1);
                        sn.SuffixContent = System.Text.Encoding.GetEncoding("gb2312").GetString(itemArrayList.ToArray());

                    }
                    else if (itemArray[0] == 0x99)
                    {
                        //不断电编码器只有01-99循环的
                        sn.SNStyle = SNStyle.Circulation;
                        // Same byte layout as the other two markers; only the sequence style
                        // differs.
                        sn.StartValue = ((itemArray[1] << 8) + itemArray[2]).ToString();
                        int length = itemArrayList.LastIndexOf(0x99);
                        sn.EndValue = ((itemArray[length - 2] << 8) + itemArray[length - 1]).ToString();
                        itemArrayList.RemoveRange(0, length + 1);
                        sn.SuffixContent = System.Text.Encoding.GetEncoding("gb2312").GetString(itemArrayList.ToArray());
                    }
                    sn.RatioResize = true;
                    sn.BuildText();
                    drawArea.AddNewObject(sn, isAddHistory: false, resumeModified: true);
                }
                else
                {
                    // Devices whose serial starts with either of these two prefixes use a mixed
                    // encoding, which is decoded one byte or one byte pair at a time.
                    if (ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0028A") || ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0014B"))
                    {
                        for (int bIndex = 0; bIndex< itemArray.Length; bIndex++)
                        {
                            // A byte above 0x07 is one gb2312 character on its own.
                            if(itemArray[bIndex] > 0x07)
                            {
                                txt += System.Text.Encoding.GetEncoding("gb2312").GetString(new byte[] { itemArray[bIndex] });
                            }
                            else if(itemArray[bIndex] == 0x00 && (bIndex + 1) < itemArray.Length && itemArray[bIndex+1] >= 0xC0)
                            {
                                // A 0x00 followed by a byte of 0xC0 or more is one UTF-16 code
                                // unit stored big-endian. For example, 00 C5 decodes as U+00C5.
                                txt += System.Text.Encoding.Unicode.GetString(new byte[] { itemArray[bIndex+1], itemArray[bIndex] });
                                bIndex ++;
                            }
                            else if (itemArray[bIndex] < 0x07 && (bIndex + 1) < itemArray.Length)
                            {
                                // Any other byte below 0x07, when followed by another byte, also
                                // forms a big-endian pair; for example, 04 10 decodes as U+0410. A
                                // lone 0x07, or a low byte at the very end, adds nothing.
                                txt += System.Text.Encoding.Unicode.GetString(new byte[] { itemArray[bIndex + 1], itemArray[bIndex] });
                                bIndex++;
                            }
                            else
                            {

                            }
                        }
                    }
                    else
                    {
                        // All other devices store the whole entry as gb2312.
                        txt = System.Text.Encoding.GetEncoding("gb2312").GetString(itemArray);
                    }
                    // Created empty with the page-wide rectangle. The text is set afterwards so
                    // that the formatting below applies to it.
                    DrawText dt = drawArea.AddNewDrawText(new Rectangle(beginLocation.X, beginLocation.Y, (int)(drawArea.DPI * (pv.PageLength - textMarginToBorderRect)), height),"","",false);
                    dt.FontFormat.HorizontalAlignment = fcs.Palie == 0 ? HorizontalAlignment.Centered : HorizontalAlignment.Distribute;
                    dt.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
                    dt.FontFormat.CharacterSpacing = fcs.Ziju > 0x7F ? (int)(fcs.Ziju - 0x100) : (int)fcs.Ziju;
                    dt.FontFormat.FontSize = FindFontIndex((fcs_info[i].desreg & 0xF0) >> 4);
                    dt.FontFormat.Underline = (fcs_info[i].desreg & 0x2) > 0;
                    dt.FontFormat.Effect = (fcs_info[i].desreg & 0x1) > 0 ? FontEffect.Hollow : FontEffect.None;
                    dt.Orientation = (Orientation)(fcs_info[i].desreg & 0x4);               
                    // The text is set after the formats; character attributes are then rebuilt and
                    // the changes applied, in that order.
                    dt.InitText(txt);
                    dt.BuildCharacterAttributes();
                    dt.ApplyChanged();
                }
                // Steps over one byte after each entry, in line with the 0x0A separator that
                // export appends after each entry's text.
                standraCounter++;
            }
            // Events are re-enabled before the background rebuild and repaint, so the toolbar
            // refresh sees the final objects.
            DrawObject.IgnoreEvent = false;
            drawArea.BuildPageBackground();
            drawArea.Invalidate();
            paintToolbarGroupPage.UpdateInfoByDrawArea();
            // Runs only when some record had a zero width, so page lengths are derived from the
            // content.
            if(isSpecialCase)
            {
                paintToolbarGroupPage.AutoLength(true, true);
            }
        }
        /// <summary>
        /// Inverse of FindFontSize: returns the upper bound of each code's band. Code 0 and any
        /// unknown code give 72, so 24pt exported as code 3 comes back as 28pt.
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
        /// Decides whether a character takes two bytes in the export. The two special device serial
        /// prefixes use the control-character pair rule; all other devices count the character's
        /// gb2312 bytes.
        /// </summary>
        public static bool IsChinese(char c,char nextC = '\0')
        {
            if (ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0028A") || ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0014B"))
            {
                // For those devices, any character above 0x07 is single-byte. A 0x00 followed by a
                // character of 0xC0 or more, or any character below 0x07, counts as a pair;
                // exactly 0x07 does not.
                if (c > 0x07)
                {
                    return false;
                }
                else if (c == 0x00 && nextC >= 0xC0)
                {
                    return true;
                }
                else if (c < 0x07)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // True when gb2312 encodes the character as two bytes. ASCII characters encode as
                // one and so return false.
                return System.Text.Encoding.GetEncoding("gb2312").GetByteCount(c.ToString()) == 2;
            }
        }
        #endregion

        #region Db接口
        /// <summary>
        /// The three database menu items forward their clicks unchanged to the matching handlers on
        /// the database window.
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


        #endregion

    }
}
