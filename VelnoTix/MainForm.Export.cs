/*
 * Two menu actions on the active paint document live here. ExportImageName takes names, optional
 * images and copy counts from a dialog and rebuilds the document as one page per name: a scaled
 * image sits at the left and the name is centred in the space that remains. mniFileExport_Click
 * first copies the current page and page model into the project. It then takes a page range and
 * cut setting from an export dialog and turns the chosen pages into three things: a FileCom_Struct
 * header, one FileInf_Struct per label, and one byte buffer holding every label's encoded text.
 * Both methods return at once when _currentActivatedPaintDocument is null, and the export ends by
 * passing its results to SaveFileExport.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;
using AsNum.Aliexpress.Interface;
using VelnoTix.DialogForms;
using WeifenLuo.WinFormsUI.Docking;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix
{
    #region "主窗体"
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        #region 数据连接 导入 & 导出
      
        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="type">0是导出</param>
        public void ExportImageName(int type = 0)
        {
            // Nothing is built without an active document. If the dialog is cancelled, the try
            // block is skipped and only the dispose at the end runs.
            if (_currentActivatedPaintDocument == null)
                return;

            

            // drawArea is taken once, before any page is selected or created, and every logo and
            // text object for every name is added through this same reference.
            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            VelnoTix.DialogForms.frmNameDataSnap frm = new DialogForms.frmNameDataSnap();

            // The dialog is modal to this form, and its Names, Images and PrintCopys lists are
            // read only after it returns OK.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    CurrentActivatedPaintDocument.Model = PaperModel.Model.Bitmap;
                    var doc = CurrentActivatedPaintDocument;
                    Rectangle bounds =  doc.DrawArea.PageBackground.PaperAvailableBounds;
                    int namesDone = 0;
                    List<DrawObject> drawObjectsTmp = new List<DrawObject>();
                    // Sub-pages are deleted before the loop. The loop then reuses whatever pages
                    // remain in ProjectVO.Pages before it creates new ones.
                    doc.DeleteAllSubPages();
                    // IgnoreEvent stays set while objects are added and formatted for every name.
                    // The finally block clears it even when an exception ends the loop part way,
                    // and that exception is swallowed by the empty catch.
                    DrawObject.IgnoreEvent = true;
                    for (int i = 0; i < frm.Names.Count(); i++)
                    {
                        // namesDone counts the names handled so far and always equals i. Pages that
                        // already exist are selected and reused. Once the names outnumber the
                        // pages, a new sub-page is created for each further name.
                        if (namesDone < doc.ProjectVO.Pages.Count)
                        {
                            doc.SelectTabPage(doc.ProjectVO.Pages[i]);
                        }
                        else
                        {
                            doc.CreateNewSubPage();
                            foreach (var item in drawObjectsTmp)
                            {
                                drawArea.AddNewObject(item, false, true);
                            }
                        }
                        namesDone++;
                        // PrintCopys may be shorter than Names. Pages past its end keep the
                        // PageCopy value they already had.
                        if (frm.PrintCopys.Count > i)
                        {
                            doc.ProjectVO.Pages[i].PageCopy = frm.PrintCopys[i];
                        }
                        DrawImage logo = null;
                        // A missing entry or a null image leaves logo null. The name's text box
                        // then spans the whole available width.
                        if (frm.Images.Count > i && frm.Images[i] != null)
                        {
                            // The dialog's image is copied into a new Bitmap, and every scaling
                            // step below works on that copy.
                            Bitmap bitmapTemp = new Bitmap(frm.Images[i]);
                            // There are two layouts. An image shorter than the printable height is
                            // thumbnailed with its own height and width, placed at the left edge
                            // and centred vertically: with an available height of 100 and an image
                            // 60 high, top = (100 - 60) / 2 = 20. A taller image is thumbnailed
                            // with the printable height for both arguments and placed at the full
                            // available bounds.
                            if (bitmapTemp.Height < drawArea.PageBackground.PaperAvailableBounds.Height)
                            {
                                Bitmap image = DrawImage.GetThumbnail(bitmapTemp, bitmapTemp.Height, bitmapTemp.Width);
                                int top = (drawArea.PageBackground.PaperAvailableBounds.Height - image.Height) / 2;
                                logo = new DrawImage(image, new Rectangle(drawArea.PageBackground.PaperAvailableBounds.X, drawArea.PageBackground.PaperAvailableBounds.Y + top, image.Width, image.Height));
                            }
                            else
                            {
                                Bitmap image = DrawImage.GetThumbnail(bitmapTemp, drawArea.PageBackground.PaperAvailableBounds.Height, drawArea.PageBackground.PaperAvailableBounds.Height);
                                logo = new DrawImage(image, drawArea.PageBackground.PaperAvailableBounds);
                            }
                            // The logo is marked as not a custom symbol before it is added to the
                            // page.
                            logo.IsCustomeSymbol = false;
                            drawArea.AddNewObject(logo, false, true);
                        }

                        // The text box starts where the logo ends. With bounds at X 10 and 300
                        // wide and a logo 80 wide, the text box starts at X 90 and is 220 wide.
                        // With no logo the width is 0 and the box covers the whole area.
                        int width = logo != null ? (int)logo.Bounds.Width : 0;
                        //添加区域
                        DrawText dt = drawArea.AddNewDrawText(new Rectangle(drawArea.PaperAvailableBounds.Location.X + width, drawArea.PaperAvailableBounds.Location.Y,
                          drawArea.PaperAvailableBounds.Width - width, drawArea.PaperAvailableBounds.Height), "", "", false);


                        //添加初始文字
                        var name = frm.Names[i];
                        // Both alignments are set to centre on the object's FontFormat first. The
                        // name is then loaded, character attributes are built, changes are
                        // applied, and finally the paper-middle alignment command runs.
                        DrawObject dobj = dt as DrawObject;
                        {
                            dobj.FontFormat.HorizontalAlignment = HorizontalAlignment.Center;
                            dobj.FontFormat.VerticalAlignment = VerticalAlignment.Center;
                            dt.InitText(name);
                            dt.BuildCharacterAttributes(false);
                            dobj.ApplyChanged();
                            drawArea.CommandPaperAlginMiddle();
                        }
                        // The background is rebuilt and the area repainted once per name, after
                        // that name's objects are in place.
                        drawArea.BuildPageBackground(false);
                        drawArea.Invalidate();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // This runs on both the normal and the exception path, so IgnoreEvent is false
                    // again when the method leaves the dialog branch.
                    DrawObject.IgnoreEvent = false;
                }
            }
            // The dialog is disposed on both the OK and the cancel path.
            frm.Dispose();
        }



        /// <summary>
        /// 导出文件
        /// </summary>
        private void mniFileExport_Click(object sender, EventArgs e)
        {
            // BuildCurrentPageVO runs before any page data are read. The page list used below
            // comes from the preview list's item tags.
            if (_currentActivatedPaintDocument == null)
                return;
            _currentActivatedPaintDocument.BuildCurrentPageVO();

            // The project receives a clone of the draw area's page model along with that model's
            // JSON. That JSON is deserialised further down to choose the material code.
            _currentActivatedPaintDocument.ProjectVO.PageModel = _currentActivatedPaintDocument.DrawArea.PageModel.Clone();
            _currentActivatedPaintDocument.ProjectVO.PageModel.ModelJson = _currentActivatedPaintDocument.DrawArea.GetModelJson();
            int pageCount = 0;
            ExportFileForm exportFrm = new ExportFileForm();
            if (exportFrm.ShowDialog() == DialogResult.OK)
            {
                // Start and End values below 1 become 1, and the loops run from start - 1 to end -
                // 1, so the range is one-based and inclusive. For example, start 2 and end 4 visit
                // preview items 1, 2 and 3.
                int start = exportFrm.Start >= 1 ? exportFrm.Start : 1;
                int end = exportFrm.End >= 1 ? exportFrm.End : 1;

                for (int i = start - 1; i < end; i++)
                {
                    // This first pass counts only pages in the range whose Items list is not
                    // empty. The count is the header's initial record count, which serial-number
                    // and Excel pages can later raise.
                    PageVO pageProject = (m_rightsideToolForm.listViewPagesPreview.Items[i].Tag as PageVO);
                    if (pageProject.Items.Count > 0)
                    {
                        pageCount++;
                    }
                }
                // When no page in the range has items, the user gets the localised message and
                // nothing is exported.
                if (pageCount == 0)
                {
                    MessageBox.Show(Vellevia.LibCore.MultiLanguage.GetContorlText("无导出内容!"), Vellevia.LibCore.MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The cut value is read from the dialog before it is closed, and it later goes
                // into the header as a byte.
                int cut = exportFrm.Cut;
                exportFrm.Close();

                // plist receives one record per label. filetxt receives the text of all labels
                // back to back, each ended by 0x0A, plus a final 0x00. len1 counts every byte
                // placed in filetxt.
                List<FileInf_Struct> plist = new List<FileInf_Struct>();
                List<byte> filetxt = new List<byte>();
                int len1 = 0;
                // mat starts at 1 and keeps that value if the model JSON deserialises to null or
                // throws, because the catch below is empty.
                byte mat = 1;
                GeneralModel g;
                try
                {
                    g = JsonConvert.DeserializeObject<GeneralModel>(CurrentActivatedPaintDocument.ProjectVO.PageModel.ModelJson);

                    if (g != null)
                    {
                        // The material code is chosen from the paper type and tape width. Common
                        // paper compares the float width exactly: 6, 9 and 12 give 1, 2 and 3, and
                        // any other width, such as 6.5, gives 2. HSE truncates the width: up to 5
                        // gives 4, up to 7 gives 5, and anything above gives 6, so 8.5 becomes 8
                        // and yields 6.
                        if (g.PaperType== PaperType.Common)
                        {
                            float width = g.TapeWidth;
                            if (width == 6) mat = 1;
                            else if (width == 9) mat = 2;
                            else if (width == 12) mat = 3;
                            else mat = 2;
                        }else if(g.PaperType == PaperType.HSE)
                        {
                            if ((int)g.TapeWidth <= 5) mat = 4;
                            else if ((int)g.TapeWidth <= 7) mat = 5;
                            else if ((int)g.TapeWidth <= 9) mat = 6;
                            else if ((int)g.TapeWidth <= 12) mat = 6;
                            else mat = 6;
                        }
                        else if (g.PaperType ==  PaperType.PVC_鳗鱼)
                        {
                            // PVC widths are truncated too: up to 6 gives 7, up to 9 gives 8, up
                            // to 12 gives 9, and wider tape gives 8. Every other paper type falls
                            // through to the user's material type, where FIBER gives 10 and any
                            // other gives 5.
                            if ((int)g.TapeWidth <= 6) mat = 7;
                            else if ((int)g.TapeWidth <= 9) mat = 8;
                            else if ((int)g.TapeWidth <= 12) mat = 9;
                            else mat = 8;
                        }
                        else if (ShareMemery.PCUserAction.MaterialType == (MaterialType.FIBER))
                        {
                            mat = 10;
                        }
                        else
                        {
                            mat = 5;
                        }
                    }
                }
                catch { }
                // The header starts zeroed. indexsn, buchanint and buchandec stay 0, and pitchnum
                // starts from the non-empty page count, capped at 255.
                FileCom_Struct capa = default(FileCom_Struct);
                capa.Mat =mat;
                capa.Cut = (byte)cut;
                capa.indexsn = 0;
                capa.buchanint = 0;
                capa.buchandec = 0;
                capa.pitchnum = (byte)Math.Min(pageCount, byte.MaxValue);
                capa.Palie = 0;
                capa.Ziju = 0;
                // Palie is 1 only for right alignment. Centre, and any other alignment, leave it 0
                // from the line above.
                if (_currentActivatedPaintDocument.DrawArea.DefaultFontFormat.HorizontalAlignment==HorizontalAlignment.Center)
                {
                    capa.Palie = 0;
                }
                else if (_currentActivatedPaintDocument.DrawArea.DefaultFontFormat.HorizontalAlignment == HorizontalAlignment.Right)
                {
                    capa.Palie = 1;
                }
              
                // Character spacing from the default font format is truncated to a byte. Excel
                // pages below may overwrite both this value and Palie.
                capa.Ziju = (byte)_currentActivatedPaintDocument.DrawArea.DefaultFontFormat.CharacterSpacing.Value;

                // recordIndex counts the records written so far and becomes both stadr and hao of
                // the next record. isWord and fs persist across iterations and are reset after
                // each record is added.
                int recordIndex = 0;
                bool isWord = false;
                float fs = 0;

                // This second pass builds one record per label. recordIndex is the running record index
                // across all pages in export order.
                for (int i = start - 1; i < end; i++)
                {
                    PageVO pageProject = (m_rightsideToolForm.listViewPagesPreview.Items[i].Tag as PageVO);
                    DrawText dt = null;
                    DrawSerialNumber dc = null;
                    // The underline and italic state is tracked per page. Once a non-underlined or
                    // non-italic element has been seen on the page, lUnder or lItatic stays true,
                    // and later underlined or italic elements on that page no longer set the flag.
                    bool isUnderlineTitle = false;
                    bool isItalicTitle = false;
                    bool lUnder=false;
                    bool lItatic = false;
                    // For an ordinary page, the search stops at the first DrawText or
                    // DrawSerialNumber item and ignores all others. A page with neither produces
                    // no record even though the first pass counted it.
                    if (!pageProject.IsMultiStage)
                    {
                        foreach (DrawItemVO item in pageProject.Items)
                        {
                            if (item.ClassName.Equals("Vellevia.LibCore.DrawObjects.DrawText"))
                            {
                                dt = JsonConvert.DeserializeObject<Vellevia.LibCore.DrawObjects.DrawText>(item.Json);
                                fs = dt.CurrentFontFormat.FontSize.Value;
                                isWord = true;
                                break;
                            }
                            else if (item.ClassName.Equals("Vellevia.LibCore.DrawObjects.DrawSerialNumber"))
                            {
                                dc = JsonConvert.DeserializeObject<Vellevia.LibCore.DrawObjects.DrawSerialNumber>(item.Json);
                                isWord = true;
                                break;
                            }
                        }
                        if (dt != null)
                        {
                            #region 单个元素
                            // Each record's width is the page length cast to a byte. repet takes
                            // the page's copy count with a floor of 1, so a copy count of 0 still
                            // prints once.
                            FileInf_Struct capb = default(FileInf_Struct);
                            capb.stadr = (byte)recordIndex;
                            capb.hao = (byte)recordIndex;
                            capb.width = (byte)pageProject.PageLength;
                            capb.repet = Math.Max((byte)pageProject.PageCopy, (byte)1);
                            // The font code from FindFontSize is shifted into the upper four bits,
                            // leaving the low bits for flags: 0x04 for vertical, 0x01 for italic
                            // and 0x02 for underline. For example, a code of 3 gives 0x30,
                            // vertical text makes it 0x34, and italic then makes it 0x35.
                            capb.desreg = FindFontSize(fs);
                            capb.desreg = (byte)(capb.desreg << 4);
                            if (dt != null)
                            {
                                if (dt.Orientation == Orientation.Vertical)
                                {
                                    capb.desreg = (byte)(capb.desreg | (0x04));
                                }
                            }
                            capb.bytelen = 0;

                            if (dt.FontFormat.Underline == true)
                            {
                                if (lUnder == false)
                                    isUnderlineTitle = true;
                            }
                            else
                            {
                                isUnderlineTitle = false;
                                lUnder = true;
                            }

                           if (dt.FontFormat.Italic == true)
                            {
                                if (lItatic == false)
                                    isItalicTitle = true;
                            }
                            else
                            {
                                isItalicTitle = false;
                                lItatic = true;
                            }

                            // Line breaks become spaces, so each label's text occupies one line in
                            // the buffer. Null characters are trimmed from both ends.
                            char[] plines = dt.Text.Replace("\n", " ").Replace("\r", " ").Trim('\0').ToCharArray();
                            for (int k = 0; k < plines.Length; k++)
                            {
                                // IsChinese is also given the following character, or '\0' at the
                                // end of the text. A character it rejects is cast to a single
                                // byte, which keeps only its low 8 bits. A character it accepts is
                                // GB2312-encoded, and two bytes are appended. For example, "A中"
                                // gives a bytelen of 3 and adds 4 to len1 once the terminator is
                                // counted.
                                char c = k + 1 < plines.Length ? plines[k + 1] : '\0';
                                if (!IsChinese(plines[k], c))
                                {
                                    filetxt.Add((byte)plines[k]);
                                    len1 += 1;
                                    capb.bytelen += 1;
                                }
                                else
                                {
                                    Byte[] chs = System.Text.Encoding.GetEncoding("gb2312").GetBytes(plines[k].ToString());
                                    if (chs != null)
                                    {
                                        filetxt.Add((byte)chs[0]);
                                        filetxt.Add((byte)chs[1]);
                                        len1 += 2;
                                        capb.bytelen += 2;
                                    }
                                }
                            }
                            // 0x0A ends this record's text. len1 counts it, but the record's
                            // bytelen does not.
                            filetxt.Add(0x0a);
                            len1++;
                            // Italic takes precedence, so a record never carries both the italic
                            // and the underline bit.
                            if (isItalicTitle)
                            {
                                capb.desreg = (byte)(capb.desreg | (0x01));
                            }
                            else if (isUnderlineTitle)
                            {
                                capb.desreg = (byte)(capb.desreg | (0x02));
                            }

                            plist.Add(capb);

                            // recordIndex advances only after the record is added, so the next
                            // record gets the next stadr and hao.
                            recordIndex += 1;
                            isWord = false;
                            fs = 0;
                            #endregion
                        }
                        if (dc != null)
                        {
                            #region 序列号
                            // Each of the snc serial values becomes its own record with repet 1.
                            // SNIndex is set to k and BuildText is called before SNText is read.
                            int snc = dc.SNCount;
                            // The serial page was counted once in pageCount, so it adds snc - 1 records
                            // to the count. For example, pageCount 3 and snc 10 give 12.
                            capa.pitchnum = (byte)Math.Min(capa.pitchnum + snc - 1, byte.MaxValue);
                            for (int k = 0; k < snc; k++)
                            {
                                // The same deserialised serial object is reused. Its index changes
                                // on each pass, and its font size is read again for every record.
                                dc.SNIndex = k;
                                dc.BuildText();
                                string sn = dc.SNText;
                                fs = dc.FontFormat.FontSize.Value;
                                FileInf_Struct capb = default(FileInf_Struct);
                                capb.stadr = (byte)recordIndex;
                                capb.hao = (byte)recordIndex;
                                capb.width = (byte)pageProject.PageLength;
                                capb.repet = 1;
                                capb.desreg = FindFontSize(fs);
                                capb.desreg = (byte)(capb.desreg << 4);
                                if (dt != null)
                                {
                                    if (dt.Orientation == Orientation.Vertical)
                                    {
                                        capb.desreg = (byte)(capb.desreg | (0x04));
                                    }
                                }
                                capb.bytelen = 0;

                                if (dc.FontFormat.Underline == true)
                                {
                                    if (lUnder == false)
                                        isUnderlineTitle = true;
                                }
                                else
                                {
                                    isUnderlineTitle = false;
                                    lUnder = true;
                                }

                                if (dc.FontFormat.Italic == true)
                                {
                                    if (lItatic == false)
                                        isItalicTitle = true;
                                }
                                else
                                {
                                    isItalicTitle = false;
                                    lItatic = true;
                                }

                                char[] plines = sn.Replace("\n", " ").Replace("\r", " ").Trim('\0').ToCharArray();
                                for (int k1 = 0; k1 < plines.Length; k1++)
                                {
                                    char c = k1 + 1 < plines.Length ? plines[k1 + 1] : '\0';
                                    if (!IsChinese(plines[k1], c))
                                    {
                                        filetxt.Add((byte)plines[k1]);
                                        len1 += 1;
                                        capb.bytelen += 1;
                                    }

                                    else
                                    {
                                        Byte[] chs = System.Text.Encoding.GetEncoding("gb2312").GetBytes(plines[k1].ToString());
                                        if (chs != null)
                                        {
                                            filetxt.Add(chs[0]);
                                            filetxt.Add(chs[1]);
                                            len1 += 2;
                                            capb.bytelen += 2;
                                        }
                                    }
                                }
                                filetxt.Add(0x0A);
                                len1++;
                                if (isItalicTitle)
                                {
                                    capb.desreg = (byte)(capb.desreg | (0x01));
                                }
                                else if (isUnderlineTitle)
                                {
                                    capb.desreg = (byte)(capb.desreg | (0x02));
                                }
                                plist.Add(capb);
                                recordIndex += 1;
                                isWord = false;
                                fs = 0;
                                // Once recordIndex reaches pitchnum, no more serial records are written.
                                // The check after this block also ends the page loop.
                                if (recordIndex == capa.pitchnum)
                                {
                                    break;
                                }
                            }

                            #endregion
                        }
                        // This check also runs after a plain text page, so once the record count
                        // reaches pitchnum, no further pages in the range are read.
                        if (recordIndex == capa.pitchnum)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Each Excel row adds one record beyond the page already counted in pageCount,
                        // and the total is capped at 200.
                        capa.pitchnum = (byte)Math.Min(capa.pitchnum + ShareMemery.PrintExcel.ExcelData.Rows.Count - 1, 200);
                        // Each Excel row adds at most one record, built from the first DrawText on
                        // the page. That item is deserialised afresh from JSON for every row.
                        for (int k = 0; k < ShareMemery.PrintExcel.ExcelData.Rows.Count; k++)
                        {
                            foreach (DrawItemVO item in pageProject.Items)
                            {
                                if (item.ClassName.Equals("Vellevia.LibCore.DrawObjects.DrawText"))
                                {

                                    dt = JsonConvert.DeserializeObject<Vellevia.LibCore.DrawObjects.DrawText>(item.Json);
                                    // A text bound to Excel gets the row index and binds the row's
                                    // data, passing the page's IncludeTitle setting. An unbound
                                    // text produces the same text for every row.
                                    if (dt.IsBdExcel)
                                    {
                                        dt.RowIndex = k;
                                        dt.BindDbData(pageProject.IncludeTitle, 0);
                                    }
                                    else
                                    {
                                        dt = JsonConvert.DeserializeObject<Vellevia.LibCore.DrawObjects.DrawText>(item.Json);

                                    }
                                    fs = dt.CurrentFontFormat.FontSize.Value;

                                    isWord = true;
                                    break;
                                }

                            }
                            #region 单个元素

                            // Rows add a record only when the page has a DrawText. In that case
                            // the header's alignment and spacing are overwritten by that text's
                            // format, so the last Excel text processed decides both.
                            if (isWord)
                            {
                                if (dt != null)
                                {
                                    if (dt.FontFormat.HorizontalAlignment == HorizontalAlignment.Center)
                                    {
                                        capa.Palie = 0;
                                    }
                                    else if (dt.FontFormat.HorizontalAlignment == HorizontalAlignment.Right)
                                    {
                                        capa.Palie = 1;
                                    }
                                    capa.Ziju = (byte)dt.FontFormat.CharacterSpacing.Value;
                                }




                            FileInf_Struct capb = default(FileInf_Struct);
                            capb.stadr = (byte)recordIndex;
                            capb.hao = (byte)recordIndex;
                            // Excel records use the same layout as plain text records, but repet
                            // is always 1 whatever the page's copy count.
                            capb.width = (byte)pageProject.PageLength;
                            capb.repet = 1;
                            capb.desreg = FindFontSize(fs);
                            capb.desreg = (byte)(capb.desreg << 4);
                            if (dt != null)
                            {
                                if (dt.Orientation == Orientation.Vertical)
                                {
                                    capb.desreg = (byte)(capb.desreg | (0x04));
                                }
                            }
                            capb.bytelen = 0;
                            if (dt != null)
                            {
                                if (dt.FontFormat.Underline == true)
                                {
                                    if (lUnder == false)
                                        isUnderlineTitle = true;
                                }
                                else
                                {
                                    isUnderlineTitle = false;
                                    lUnder = true;
                                }

                                if (dt.FontFormat.Italic == true)
                                {
                                    if (lItatic == false)
                                        isItalicTitle = true;
                                }
                                else
                                {
                                    isItalicTitle = false;
                                    lItatic = true;
                                }
                                // The row text is flattened and encoded byte by byte with the same
                                // rules as plain text pages, and it is ended by 0x0A.
                                char[] plines = dt.Text.Replace("\n", " ").Replace("\r", " ").Trim('\0').ToCharArray();
                                for (int k1 = 0; k1 < plines.Length; k1++)
                                {
                                    char c = k1 + 1 < plines.Length ? plines[k1 + 1] : '\0';
                                    if (!IsChinese(plines[k1], c))
                                    {
                                        filetxt.Add((byte)plines[k1]);
                                        len1 += 1;
                                        capb.bytelen += 1;
                                    }

                                    else
                                    {
                                        Byte[] chs = System.Text.Encoding.GetEncoding("gb2312").GetBytes(plines[k1].ToString());
                                        if (chs != null)
                                        {
                                            filetxt.Add(chs[0]);
                                            filetxt.Add(chs[1]);
                                            len1 += 2;
                                            capb.bytelen += 2;
                                        }
                                    }
                                }
                                filetxt.Add(0x0A);
                                len1++;
                            }
                            if (isItalicTitle)
                            {
                                capb.desreg = (byte)(capb.desreg | (0x01));
                            }
                            else if (isUnderlineTitle)
                            {
                                capb.desreg = (byte)(capb.desreg | (0x02));
                            }
                            plist.Add(capb);
                            recordIndex += 1;
                            isWord = false;
                            fs = 0;
                            }
                            #endregion
                            // The row loop stops at pitchnum or at 200 records. Only the row loop
                            // ends here; the page loop goes on to the next page in the range.
                            if (recordIndex == capa.pitchnum || recordIndex == 200)
                                break;
                            
                        }

                    }
                }
                
                // A final 0x00 ends the whole buffer, and totallen includes it. For example, the
                // records "AB" and "C" give 3 + 2 + 1 = 6.
                filetxt.Add(0x00);
                len1++;
                capa.totallen = len1;
                
                // No records can result even when pages were counted, if those pages hold no text
                // or serial-number item. In that case the user gets the same message and nothing
                // is saved.
                if (recordIndex==0)
                {
                    MessageBox.Show(Vellevia.LibCore.MultiLanguage.GetContorlText("无导出内容!"), Vellevia.LibCore.MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (_currentActivatedPaintDocument == null)
                    return;
                // The buffer, header, record list and record count are handed to the document
                // together. The count equals the number of entries in plist.
                _currentActivatedPaintDocument.SaveFileExport(filetxt, capa, plist, recordIndex);

            }
        }

      
        #endregion
       
    }
    #endregion"主窗体"


}
