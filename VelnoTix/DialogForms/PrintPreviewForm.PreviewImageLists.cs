/*
 * Renders the loaded project's pages into label images for previewing and printing, and rebuilds
 * _pageTapLengths, a list of lengths taken from each page's PageLength or the paper size.
 * BuildPrintSetImageList walks every page. For each one it loads the page onto paintBoard with
 * LoadPage and picks one branch: serial number, barcode, Excel rows, checked database grid rows or
 * plain copies. The branch binds data into the draw objects, invalidates the draw area and
 * captures the result with BuildPrintImageTemplate. BuildPrintImageTemplateList runs the same
 * branches for page 0 alone, mostly with a single render, and returns bare images. Both methods
 * change shared state: the Excel table, the settings' IsDatabase flag and the pages' item Json.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Lansavio;
using ZXing.Common;
using Newtonsoft.Json;
using VelnoTix.LansaVio;
using Vellevia.UsbDev;
using Vellevia.Forms;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.CloudModels;
using MultiLanguage = Vellevia.LibCore.MultiLanguage;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;
 

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        /// <summary>
        /// 重写打印预览 生成图片方式 预览
        /// </summary>
        public List<PrintPreviewForm.PrintPreviewPage> BuildPrintSetImageList(out bool _IsTrue)
        {
            // pages pairs each rendered image with its Num caption; it is what the caller gets
            // back, including when the database branch returns early.
            List<PrintPreviewForm.PrintPreviewPage> pages = new List<PrintPreviewForm.PrintPreviewPage>();
            // _pageTapLengths is a field shared with the rest of the form, so it is emptied first;
            // leftover entries from an earlier build would shift every position the branches below
            // insert at or remove from.
            _pageTapLengths.Clear();
            // _IsTrue ends up true on every return path of this method, the early return from the
            // database branch included.
            _IsTrue = true;
            List<Image> images = new List<Image>();
            // Settings come from PrintSetings when running as the LansaVio editor package.
            // IsAutoSize is read from, and IsDatabase written to, whichever object is chosen here.
            PrintSettingsVO currentSettings = PrintSettingsForm.CurrentSettings;
            if (ShareMemery.PackageName == ShareMemery.PackageName_LansaVioEditor)
            {
                currentSettings = PrintSetings.CurrentSettings;
            }
            // pageIndexes is 0, 1, ..., Pages.Count - 1 in order; with no pages both loops below
            // do nothing and an empty list is returned.
            List<int> pageIndexes = new List<int>();
            for (int j = 0; j < _projectVO.Pages.Count; j++)
            {
                pageIndexes.Add(j);
            }
            bool flag = true;
            _IsTrue = flag;
            if (flag)
            {
                // Seeds one PageLength per copy of each page, in page order: PageCopy 2 and 1 give
                // [L0, L0, L1]. Branches below insert, append or remove against this list. The
                // plain-copy branch adds nothing, so its copies keep these seeded lengths. pageIndexes
                // holds each index once, so the inner test matches once per copy.
                for (int i = 0; i < _projectVO.Pages.Count; i++)
                {
                    for (int y = 0; y < _projectVO.Pages[i].PageCopy; y++)
                    {
                        for (int x = 0; x < pageIndexes.Count; x++)
                        {
                            if (pageIndexes[x] == i)
                                _pageTapLengths.Add(_projectVO.Pages[i].PageLength);
                        }
                    }
                }
                int item = 0;
                foreach (int i in pageIndexes)
                {
                    PageVO pageVO = _projectVO.Pages[i];
                    // LoadPage puts page i onto paintBoard before the three getters below are
                    // called, and each branch renders whatever the draw area then holds.
                    LoadPage(i);
                    // Branches are tried in a fixed order and only one runs per page: a serial
                    // number wins over a barcode, both win over IsMultiStage, and database objects
                    // are used only when none of those apply.
                    DrawBarCode drawBarCode = GetDrawBarCode();
                    DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();
                    List<DrawObject> dBDrawObjectList = GetDBDrawObjectList();
                    if (drawSerialNumber != null)
                    {
                        item = 0;
                        // pagePos is the index of this page's first seeded length. Example:
                        // PageCopy 2, 1 and 3 on pages 0 to 2 give pagePos 3 for page 2, because
                        // pages 0 and 1 seeded three entries before it.
                        int pagePos = 0;
                        for (int p = 0; p < i; p++) pagePos += _projectVO.Pages[p].PageCopy;
                        // One render per copy; the inner loop runs once per copy with l equal to
                        // 0.
                        for (int k = 0; k < pageVO.PageCopy; k++)
                        {
                            for (int l = 0; l < 1; l++)
                            {
                                // SNIndex is 0 on every pass and BuildText is called after it is
                                // set, so each copy's text is built from index 0.
                                drawSerialNumber.SNIndex = l;
                                drawSerialNumber.BuildText();
                                // SetSerialNumber and Invalidate come before
                                // BuildPrintImageTemplate, so the image is captured after the
                                // rebuilt serial number has been set.
                                SetSerialNumber(drawSerialNumber);
                                paintBoard.DrawArea.Invalidate();
                                // BuildPrintImageTemplate can return null; then no preview page,
                                // image or length is added for that copy, though the removal after
                                // the loop still runs.
                                Image image = BuildPrintImageTemplate();
                                if (image != null)
                                {
                                    images.Add(image);
                                    // The caption shows the serial range from StartValue to
                                    // EndValue and is the same for every copy of this page.
                                    pages.Add(new PrintPreviewForm.PrintPreviewPage
                                    {
                                        Num = "序号:(" + drawSerialNumber.StartValue + "-" + drawSerialNumber.EndValue + ")",
                                        Image = image
                                    });
                                    // The length is a side of paperBounds divided by the project
                                    // DPI, rounded to nearest by adding 0.5 before the int cast:
                                    // landscape uses Height, otherwise Width. Example: Width 800
                                    // and DPI 12 give 66.67 + 0.5 = 67.17, stored as 67.
                                    int length = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Landscape)
                                    {
                                        length = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                    }
                                    else
                                    {
                                        length = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                    }
                                    // Inserts at the page's position, the sum of PageCopy over
                                    // earlier pages, not at the end, so it lands
                                    // ahead of the lengths seeded for this page. Worked: page 0
                                    // with PageCopy 2 is seeded [P, P]; two renders give [len,
                                    // len, P, P], and the RemoveAt(pagePos) after the loop leaves [len,
                                    // P, P].
                                    _pageTapLengths.Insert(pagePos, length);
                                }
                                item++;
                            }
                        }
                        // ResetSNIndex runs once after all copies, and SetSerialNumber is then
                        // called again with the reset object.
                        drawSerialNumber.ResetSNIndex();
                        SetSerialNumber(drawSerialNumber);
                        // Removes one entry at the page's position, which is the length inserted last.
                        // If no image rendered, it removes a seeded entry instead. It throws
                        // ArgumentOutOfRangeException when the list holds pagePos entries or fewer.
                        _pageTapLengths.RemoveAt(pagePos);
                    }
                    else if (drawBarCode != null)
                    {
                        // Renders PageCopy times drawBarCode.Count images and appends each length
                        // at the end, leaving this page's seeded lengths in place. Example:
                        // PageCopy 2 and Count 3 give six images and six appended lengths, plus
                        // the two seeded entries.
                        for (int m = 0; m < pageVO.PageCopy; m++)
                        {
                            for (int count = 0; count < drawBarCode.Count; count++)
                            {
                                // Index selects the barcode entry that BindSnData binds; it runs
                                // from 0 to Count - 1 again for every copy.
                                drawBarCode.Index = count;
                                drawBarCode.BindSnData();
                                paintBoard.DrawArea.Invalidate();
                                Image image = BuildPrintImageTemplate();
                                if (image != null)
                                {
                                    images.Add(image);
                                    // The caption is drawBarCode.Count, so every image from this
                                    // page shows the same number.
                                    pages.Add(new PrintPreviewForm.PrintPreviewPage
                                    {
                                        Num = drawBarCode.Count.ToString(),
                                        Image = image
                                    });
                                    int length = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Landscape)
                                    {
                                        length = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                    }
                                    else
                                    {
                                        length = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                    }
                                    _pageTapLengths.Add(length);
                                }
                            }
                        }
                        // ResetIndex runs once, after every copy and index has been rendered.
                        drawBarCode.ResetIndex();
                    }
                    else if (pageVO.IsMultiStage)
                    {
                        // The first entry of _pageTapLengths is dropped before this branch appends
                        // its own length; RemoveAt throws ArgumentOutOfRangeException if the list
                        // is empty at this point.
                        _pageTapLengths.RemoveAt(0);
                        bool headerInserted = false;
                        // The names-row check runs only when MultiLanguage.IsMinimal is false;
                        // when it is true the table is used as it stands.
                        if (!MultiLanguage.IsMinimal)
                        {
                            // dr is a new row holding each column's name in its own cell; it is
                            // compared against row 0's first and last cells, so the table needs at
                            // least one row here.
                            DataRow dr = ShareMemery.PrintExcel.ExcelData.NewRow();
                            for (int k = 0; k < ShareMemery.PrintExcel.ExcelData.Columns.Count; k++)
                            {
                                dr[k] = ShareMemery.PrintExcel.ExcelData.Columns[k].ColumnName;
                            }
                            //原excel表内含表头字段
                            if (object.Equals(ShareMemery.PrintExcel.ExcelData.Rows[0][0], dr[0])
                                && object.Equals(ShareMemery.PrintExcel.ExcelData.Rows[0][ShareMemery.PrintExcel.ExcelData.Columns.Count - 1], dr[ShareMemery.PrintExcel.ExcelData.Columns.Count - 1]))
                            { }
                            else//原excel表内没有表头字段
                            {
                                // Either way, row 1 now holds the first data row, which is the row
                                // that RowIndex 1 below reads.
                                ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(dr, 0);
                                headerInserted = true;
                            }
                        }
                        {
                            // Both loops run a single time, with mm 1 and k 0, so one image is
                            // rendered for the page.
                            for (int mm = 1; mm < 2; mm++)
                            {
                                // _currentPageGraphics is cleared so it holds only the objects
                                // built in this pass.
                                _currentPageGraphics.Clear();
                                for (int k = 0; k < 1; k++)
                                {
                                    for (int l = 0; l < pageVO.Items.Count; l++)
                                    {
                                        // Each item is rebuilt from its Json with
                                        // jsonSerializerSettings, giving fresh objects; the type
                                        // of the result decides how it is bound.
                                        string json = pageVO.Items[l].Json;
                                        Object tempClass = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                        // Every item's Json must deserialize to a DrawObject: for
                                        // anything else the cast gives null and reading
                                        // RotationAngle throws NullReferenceException.
                                        RotationAngle rotationAngle = (tempClass as DrawObject).RotationAngle;
                                        if (tempClass is DrawText)//文本
                                        {
                                            DrawText tempdt = tempClass as DrawText;
                                            if (tempdt.IsBdExcel != null && tempdt.IsBdExcel == true)
                                            {
                                                // BindDbData is called after RowIndex is set to mm,
                                                // with the page's IncludeTitle and the object's
                                                // width truncated to an int.
                                                tempdt.RowIndex = mm;
                                                tempdt.BindDbData(pageVO.IncludeTitle, (int)tempdt.Bounds.Width);
                                                // A bound text is kept only when it is longer than
                                                // one character and not made only of NUL characters;
                                                // otherwise it is left off the page and its Json is
                                                // not rewritten. Example: two NUL characters have
                                                // length 2 but trim to 0, and "A" has length 1, so
                                                // both are dropped.
                                                if (tempdt.Text.Length > 1 && tempdt.Text.Trim('\0').Length >= 1)
                                                {
                                                    // Writing the bound object back means
                                                    // pageVO.Items[l].Json now holds the bound state, so
                                                    // any later deserialization of this item starts from
                                                    // it.
                                                    pageVO.Items[l].Json = JsonConvert.SerializeObject(tempdt, jsonSerializerSettings);
                                                    _currentPageGraphics.Add(tempdt);
                                                }
                                            }
                                            else
                                            {
                                                // Texts not bound to Excel are added as
                                                // deserialized, with no row binding.
                                                DrawObject dt = tempClass as DrawObject;
                                                _currentPageGraphics.Add(dt);
                                            }
                                        }
                                        else if (tempClass is DrawBarCode)//绑定条码
                                        {
                                            DrawBarCode tempBc = tempClass as DrawBarCode;
                                            if (tempBc.IsBdExcel != null && tempBc.IsBdExcel == true)
                                            {
                                                // Bound barcodes are always kept, with no check on
                                                // their content, and their Json is rewritten as the
                                                // texts' is.
                                                tempBc.RowIndex = mm;
                                                tempBc.BindDbData(pageVO.IncludeTitle, 0);
                                                pageVO.Items[l].Json = JsonConvert.SerializeObject(tempBc, jsonSerializerSettings);
                                                _currentPageGraphics.Add(tempBc);
                                            }
                                            else//不绑定条码
                                            {
                                                DrawObject dt = tempClass as DrawObject;
                                                _currentPageGraphics.Add(dt);
                                            }
                                        }
                                        else
                                        {
                                            DrawObject dt = tempClass as DrawObject;
                                            _currentPageGraphics.Add(dt);
                                        }
                                    }
                                    // The active layer is emptied and refilled from
                                    // _currentPageGraphics, so the render shows only the objects
                                    // kept above.
                                    paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                    for (int j = 0; j < _currentPageGraphics.Count; j++)
                                    {
                                        // When mm equals the last row index, every object's
                                        // RowIndex is set to 0 before it is added. Example: an
                                        // inserted names row plus one data row gives Rows.Count 2,
                                        // so mm 1 matches and RowIndex becomes 0.
                                        if (mm == ShareMemery.PrintExcel.ExcelData.Rows.Count - 1)
                                        {
                                            _currentPageGraphics[j].RowIndex = 0;
                                        }
                                        paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[j]);
                                    }
                                    paintBoard.DrawArea.Invalidate();
                                    // IsAutoSize comes from whichever settings object was chosen
                                    // at the top; AutoAdjustPage runs after Invalidate and before
                                    // the render.
                                    if (currentSettings.IsAutoSize)
                                    {
                                        paintBoard.DrawArea.AutoAdjustPage();
                                    }
                                    Image image = BuildPrintImageTemplate();
                                    if (image != null)
                                    {
                                        // The caption counts Rows.Count - 1 while any inserted
                                        // names row is still in the table, so one header row is
                                        // left out. Example: five data rows plus the inserted
                                        // names row give Excel:(5).
                                        pages.Add(new PrintPreviewForm.PrintPreviewPage
                                        {
                                            Num = "Excel:(" + (ShareMemery.PrintExcel.ExcelData.Rows.Count - 1).ToString() + ")" + Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText("条"),
                                            Image = image
                                        });
                                        images.Add(image);
                                        int length = 0;
                                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Landscape)
                                        {
                                            length = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                        }
                                        else
                                        {
                                            length = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                        }
                                        _pageTapLengths.Add(length);
                                    }
                                }
                            }
                        }
                        // Row 0 is removed only when it was inserted above, so a sheet that already
                        // began with its names keeps that row.
                        if (headerInserted) ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);

                    }
                    else if (dBDrawObjectList.Count > 0)
                    {
                        // The loaded page model's ModelJson is parsed here only to read PaperType,
                        // which chooses between the multiline and single-row bindings below.
                        GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(paintBoard.DrawArea.PageModel.ModelJson);
                        // IsDatabase is set on the settings object chosen at the top, before any
                        // rows are checked, so it stays set even when the warning path returns.
                        currentSettings.IsDatabase = true;
                        List<int> checkedRows = new List<int>();
                        // Each copy pass scans the whole grid for rows whose first cell reads "1".
                        // checkedRows is cleared at the start of each copy pass, so rows 3 and 5 with
                        // PageCopy 2 give [3, 5] in each pass, and each pass renders two labels.
                        DataGridView dataGridView = MainForm.Instance.m_databaseWindow.GetDataGridView();
                        for (int n = 0; n < pageVO.PageCopy; n++)
                        {
                            checkedRows.Clear();
                            for (int row = 0; row < dataGridView.RowCount; row++)
                            {
                                // A row counts only when its first cell is non-null and its string
                                // form is exactly "1"; rows with any other value are skipped.
                                if (dataGridView.Rows[row].Cells[0].Value != null && dataGridView.Rows[row].Cells[0].Value.ToString() == "1")
                                {
                                    checkedRows.Add(row);
                                }
                            }
                            if (checkedRows.Count != 0)
                            {
                                // In multiline mode one label can draw from several checked rows,
                                // with each object's AreaIndex used as an offset into checkedRows.
                                if (generalModel.PaperType == PaperType.Multiline)
                                {
                                    // increment carries over between labels: once set, it keeps
                                    // its value until another AreaIndex 1 object sets it again.
                                    int increment = 0;
                                    List<float?> listFontSize = dBDrawObjectList.Select((DrawObject g) => g.FontFormat.FontSize).ToList();
                                    for (int checkedIndex = 0; checkedIndex < checkedRows.Count; checkedIndex++)
                                    {
                                        // firstAreaObject is reset for every label, so the
                                        // comparison below uses this label's AreaIndex 0 object.
                                        DrawObject firstAreaObject = null;
                                        for (int objIndex = 0; objIndex < dBDrawObjectList.Count; objIndex++)
                                        {
                                            DrawObject dbObject = dBDrawObjectList[objIndex];
                                            dbObject.DataGridView = dataGridView;
                                            // checkedIndex is a position in checkedRows, offset by the object's
                                            // AreaIndex and mapped to the checked grid row. Past
                                            // the last checked row it falls back to checkedRows[checkedIndex].
                                            // Example: checkedRows [3, 5], checkedIndex 1, AreaIndex 1 gives row 5.
                                            dbObject.DataGridViewRowIndex = ((checkedIndex + dbObject.AreaIndex >= checkedRows.Count) ? checkedRows[checkedIndex] : checkedRows[checkedIndex + dbObject.AreaIndex]);
                                            if (dbObject.AreaIndex == 0)
                                            {
                                                firstAreaObject = dbObject;
                                            }
                                            // When the AreaIndex 1 object reads the same first
                                            // column as the AreaIndex 0 object before it, increment
                                            // becomes 1. Each label then takes two positions. Both
                                            // objects need a non-empty
                                            // DataGridViewColumnIndexList.
                                            if (dbObject.AreaIndex == 1 && firstAreaObject != null)
                                            {
                                                if (dbObject.DataGridViewColumnIndexList[0] == firstAreaObject.DataGridViewColumnIndexList[0])
                                                {
                                                    increment = 1;
                                                }
                                                else
                                                {
                                                    increment = 0;
                                                }
                                            }
                                            // BindDbData runs after the grid and row index have
                                            // been set on the object.
                                            dbObject.BindDbData();
                                        }
                                        // This adds to the loop's own step: with increment 1, checkedIndex
                                        // runs 0, 2, 4. An AreaIndex 0 object must come before the
                                        // AreaIndex 1 object in the list for increment to change.
                                        checkedIndex += increment;
                                        // Multiline labels add images and lengths, but no entries
                                        // to pages.
                                        paintBoard.DrawArea.Invalidate();
                                        Image image = BuildPrintImageTemplate();
                                        if (image != null)
                                        {
                                            images.Add(image);
                                            int length = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Landscape)
                                            {
                                                length = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                            }
                                            else
                                            {
                                                length = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                            }
                                            _pageTapLengths.Add(length);
                                        }
                                    }
                                }
                                else
                                {
                                    // Font sizes are read once, before any label is bound, and
                                    // written back to every object on each label, so each label
                                    // starts from the same sizes whatever an earlier BindDbData
                                    // left; fontSizes is indexed by objIndex in dBDrawObjectList's
                                    // order.
                                    List<float?> fontSizes = dBDrawObjectList.Select((DrawObject g) => g.FontFormat.FontSize).ToList();
                                    for (int checkedIndex = 0; checkedIndex < checkedRows.Count; checkedIndex++)
                                    {
                                        for (int objIndex = 0; objIndex < dBDrawObjectList.Count; objIndex++)
                                        {
                                            DrawObject dbObject = dBDrawObjectList[objIndex];
                                            dbObject.DataGridView = dataGridView;
                                            // In this mode every object on a label reads the same
                                            // checked row, and one label is rendered per checked
                                            // row.
                                            dbObject.DataGridViewRowIndex = checkedRows[checkedIndex];
                                            dbObject.FontFormat.FontSize = fontSizes.ElementAt(objIndex);
                                            dbObject.BindDbData();
                                        }
                                        paintBoard.DrawArea.Invalidate();
                                        Image image = BuildPrintImageTemplate();
                                        if (image != null)
                                        {
                                            images.Add(image);
                                            int length = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Landscape)
                                            {
                                                length = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                            }
                                            else
                                            {
                                                length = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                            }
                                            _pageTapLengths.Add(length);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no checked rows the warning is shown; when it returns OK,
                                // the pages built so far are returned and later copies and pages
                                // are skipped.
                                if (MessageBox.Show(MultiLanguage.GetContorlText("请选择需要打印内容"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                                {
                                    return pages;
                                }
                            }
                        }
                    }
                    else
                        for (int j = 0; j < pageVO.PageCopy; j++)
                        {
                            // Pages with no bindings are rendered PageCopy times as loaded, with
                            // an empty caption, each copy from its own BuildPrintImageTemplate
                            // call.
                            Image image = BuildPrintImageTemplate();
                            if (image != null)
                            {
                                pages.Add(new PrintPreviewForm.PrintPreviewPage
                                {
                                    Num = "",
                                    Image = image
                                });
                                images.Add(image);
                            }
                        }
                }
            }

            // pages holds one entry per non-null image from the serial, barcode, Excel and plain
            // branches.
            return pages;
        }
        /// <summary>
        /// 循环模式打印
        /// </summary>
        public List<Image> BuildPrintImageTemplateList(out bool _IsTrue)
        {
            // This method shares _pageTapLengths with the page build, so the list is cleared here
            // and then reseeded with a single entry from page 0's PageLength.
            _pageTapLengths.Clear();
            _IsTrue = true;
            List<Image> images = new List<Image>();
            // This method always reads PrintSettingsForm.CurrentSettings; unlike the page build,
            // it does not switch to PrintSetings for the LansaVio editor package.
            PrintSettingsVO currentSettings = PrintSettingsForm.CurrentSettings;
            string pageRange = currentSettings.PageRange;
            bool flag = true;
            // Only page 0 is processed: pageIndexes holds just 0 and pageVO is always Pages[0], so
            // the project needs at least one page.
            List<int> pageIndexes = new List<int> { 0 };
            _IsTrue = true;
            _pageTapLengths.Add(_projectVO.Pages[0].PageLength);
            if (flag)
            {
                int item = 0;
                foreach (int j in pageIndexes)
                {
                    PageVO pageVO = _projectVO.Pages[0];
                    // LoadPage(0) puts page 0 on paintBoard before the getters below read it.
                    LoadPage(j);
                    DrawBarCode drawBarCode = GetDrawBarCode();
                    DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();
                    List<DrawObject> dBDrawObjectList = GetDBDrawObjectList();
                    if (drawSerialNumber != null)
                    {
                        item = 0;
                        // Both loops run once, so a single serial-number image is rendered with
                        // SNIndex 0, whatever PageCopy says.
                        for (int k = 0; k < 1; k++)
                        {
                            for (int l = 0; l < 1; l++)
                            {
                                drawSerialNumber.SNIndex = l;
                                drawSerialNumber.BuildText();
                                SetSerialNumber(drawSerialNumber);
                                paintBoard.DrawArea.Invalidate();
                                Image image = BuildPrintImageTemplate();
                                if (image != null)
                                {
                                    images.Add(image);
                                    int length = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Landscape)
                                    {
                                        length = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                    }
                                    else
                                    {
                                        length = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                    }
                                    // Inserting at index 0 here and removing at index 0 after the
                                    // loop leaves only the seeded entry. Example: seeded [P], a
                                    // render gives [len, P], and RemoveAt(0) leaves [P]; with no
                                    // image, RemoveAt(0) removes P and the list ends up empty.
                                    _pageTapLengths.Insert(j, length);
                                }
                                item++;
                            }
                        }
                        drawSerialNumber.ResetSNIndex();
                        SetSerialNumber(drawSerialNumber);
                        _pageTapLengths.RemoveAt(j);
                    }
                    else if (drawBarCode != null)
                    {
                        // One barcode render with Index 0, appended after the seeded entry, so [P]
                        // becomes [P, len].
                        for (int m = 0; m < 1; m++)
                        {
                            for (int barcodeIndex = 0; barcodeIndex < 1; barcodeIndex++)
                            {
                                drawBarCode.Index = barcodeIndex;
                                drawBarCode.BindSnData();
                                paintBoard.DrawArea.Invalidate();
                                Image image = BuildPrintImageTemplate();
                                if (image != null)
                                {
                                    images.Add(image);
                                    int length = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Landscape)
                                    {
                                        length = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                    }
                                    else
                                    {
                                        length = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                    }
                                    _pageTapLengths.Add(length);
                                }
                            }
                        }
                        drawBarCode.ResetIndex();
                    }
                    else if (pageVO.IsMultiStage)//寻找模板中的Excel数据内容
                    {
                        // The seeded entry is removed and replaced by the length appended after
                        // the render, so a rendered page leaves [len].
                        _pageTapLengths.RemoveAt(0);
                        bool headerInserted = false;
                        if (!MultiLanguage.IsMinimal)
                        {   //以下考虑①新建模板字段和excel字段相同②字段名包含excel字段，此时会重复加入表头行
                            DataRow dr = ShareMemery.PrintExcel.ExcelData.NewRow();
                            for (int k = 0; k < ShareMemery.PrintExcel.ExcelData.Columns.Count; k++)
                            {
                                dr[k] = ShareMemery.PrintExcel.ExcelData.Columns[k].ColumnName;
                            }
                            //原excel表内含表头字段
                            if (object.Equals(ShareMemery.PrintExcel.ExcelData.Rows[0][0], dr[0])
                                && object.Equals(ShareMemery.PrintExcel.ExcelData.Rows[0][ShareMemery.PrintExcel.ExcelData.Columns.Count - 1], dr[ShareMemery.PrintExcel.ExcelData.Columns.Count - 1]))
                            { }
                            else//原excel表内没有表头字段
                            {
                                ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(dr, 0);
                                headerInserted = true;
                            }
                        }
                        // A single pass binds every Excel-bound object to RowIndex 1, the first
                        // data row.
                        _currentPageGraphics.Clear();
                        for (int l = 0; l < pageVO.Items.Count; l++)
                        {
                            string json = pageVO.Items[l].Json;
                            Object tempClass = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                            RotationAngle rotationAngle = (tempClass as DrawObject).RotationAngle;
                            if (tempClass is DrawText)
                            {
                                DrawText tempdt = tempClass as DrawText;
                                // Text binding and the kept-text length check follow the page
                                // build's Excel branch, with RowIndex fixed at 1.
                                if (tempdt.IsBdExcel)
                                {
                                    tempdt.RowIndex = 1;
                                    tempdt.BindDbData(pageVO.IncludeTitle, (int)tempdt.Bounds.Width);
                                    if (tempdt.Text.Length > 1 && tempdt.Text.Trim('\0').Length >= 1)
                                    {
                                        pageVO.Items[l].Json = JsonConvert.SerializeObject(tempdt, jsonSerializerSettings);
                                        _currentPageGraphics.Add(tempdt);
                                    }
                                }
                                else
                                {
                                    DrawObject dt = tempClass as DrawObject;
                                    _currentPageGraphics.Add(dt);
                                }
                            }
                            else if (tempClass is DrawBarCode)
                            {
                                DrawBarCode tempBc = tempClass as DrawBarCode;
                                if (tempBc.IsBdExcel != null && tempBc.IsBdExcel == true)
                                {
                                    // Barcodes bind RowIndex 1 here, as texts do. Row 0
                                    // is the header row when IsMinimal is false.
                                    tempBc.RowIndex = 1;
                                    tempBc.BindDbData(pageVO.IncludeTitle, 0);
                                    pageVO.Items[l].Json = JsonConvert.SerializeObject(tempBc, jsonSerializerSettings);
                                    _currentPageGraphics.Add(tempBc);
                                }
                                else
                                {
                                    DrawObject dt = tempClass as DrawObject;
                                    _currentPageGraphics.Add(dt);
                                }
                            }
                            else
                            {
                                DrawObject dt = tempClass as DrawObject;
                                _currentPageGraphics.Add(dt);
                            }
                        }
                        paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                        // Unlike the page build, RowIndex is not set to 0 here before the objects
                        // are added to the active layer.
                        for (int k = 0; k < _currentPageGraphics.Count; k++)
                        {
                            paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[k]);
                        }
                        paintBoard.DrawArea.Invalidate();
                        if (currentSettings.IsAutoSize)
                        {
                            paintBoard.DrawArea.AutoAdjustPage();
                        }
                        // One image is produced for the whole table, rendered after the optional
                        // AutoAdjustPage.
                        Image image = BuildPrintImageTemplate();
                        if (image != null)
                        {
                            images.Add(image);
                            int length = 0;
                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Landscape)
                            {
                                length = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                            }
                            else
                            {
                                length = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                            }
                            _pageTapLengths.Add(length);
                        }
                        // Removed only when it was inserted above.
                        if (headerInserted) ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);

                    }
                    else if (dBDrawObjectList.Count > 0)
                    {
                        // The database branch repeats the page build's, and it honours
                        // pageVO.PageCopy even though the other branches here render only once.
                        GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(paintBoard.DrawArea.PageModel.ModelJson);
                        // IsDatabase is set on PrintSettingsForm.CurrentSettings, the only
                        // settings object this method reads.
                        currentSettings.IsDatabase = true;
                        List<int> checkedRows = new List<int>();
                        DataGridView dataGridView = MainForm.Instance.m_databaseWindow.GetDataGridView();
                        // checkedRows is cleared at the start of each copy pass, as in the page build above.
                        for (int n = 0; n < pageVO.PageCopy; n++)
                        {
                            checkedRows.Clear();
                            for (int row = 0; row < dataGridView.RowCount; row++)
                            {
                                if (dataGridView.Rows[row].Cells[0].Value != null && dataGridView.Rows[row].Cells[0].Value.ToString() == "1")
                                {
                                    checkedRows.Add(row);
                                }
                            }
                            if (checkedRows.Count != 0)
                            {
                                if (generalModel.PaperType == PaperType.Multiline)
                                {
                                    int increment = 0;
                                    List<float?> listFontSize = dBDrawObjectList.Select((DrawObject g) => g.FontFormat.FontSize).ToList();
                                    for (int checkedIndex = 0; checkedIndex < checkedRows.Count; checkedIndex++)
                                    {
                                        DrawObject firstAreaObject = null;
                                        for (int objIndex = 0; objIndex < dBDrawObjectList.Count; objIndex++)
                                        {
                                            DrawObject dbObject = dBDrawObjectList[objIndex];
                                            dbObject.DataGridView = dataGridView;
                                            // Row choice by AreaIndex works as in the page build.
                                            // Example: checkedRows [3, 5] with checkedIndex 0 and
                                            // AreaIndex 1 gives row 5; checkedIndex 1 with
                                            // AreaIndex 1 runs past the end and falls back to row
                                            // 5 as well.
                                            dbObject.DataGridViewRowIndex = ((checkedIndex + dbObject.AreaIndex >= checkedRows.Count) ? checkedRows[checkedIndex] : checkedRows[checkedIndex + dbObject.AreaIndex]);
                                            if (dbObject.AreaIndex == 0)
                                            {
                                                firstAreaObject = dbObject;
                                            }
                                            if (dbObject.AreaIndex == 1 && firstAreaObject != null)
                                            {
                                                if (dbObject.DataGridViewColumnIndexList[0] == firstAreaObject.DataGridViewColumnIndexList[0])
                                                {
                                                    increment = 1;
                                                }
                                                else
                                                {
                                                    increment = 0;
                                                }
                                            }
                                            dbObject.BindDbData();
                                        }
                                        // With increment 1, each label consumes two checked rows.
                                        // Example: checkedRows [2, 4, 7, 9] gives labels whose
                                        // AreaIndex 0 objects read rows 2 and 7.
                                        checkedIndex += increment;
                                        paintBoard.DrawArea.Invalidate();
                                        Image image = BuildPrintImageTemplate();
                                        if (image != null)
                                        {
                                            images.Add(image);
                                            int length = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Landscape)
                                            {
                                                length = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                            }
                                            else
                                            {
                                                length = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                            }
                                            _pageTapLengths.Add(length);
                                        }
                                    }
                                }
                                else
                                {
                                    // Each label binds all objects to one checked row, after
                                    // restoring their captured font sizes.
                                    List<float?> fontSizes = dBDrawObjectList.Select((DrawObject g) => g.FontFormat.FontSize).ToList();
                                    for (int checkedIndex = 0; checkedIndex < checkedRows.Count; checkedIndex++)
                                    {
                                        for (int objIndex = 0; objIndex < dBDrawObjectList.Count; objIndex++)
                                        {
                                            DrawObject dbObject = dBDrawObjectList[objIndex];
                                            dbObject.DataGridView = dataGridView;
                                            dbObject.DataGridViewRowIndex = checkedRows[checkedIndex];
                                            dbObject.FontFormat.FontSize = fontSizes.ElementAt(objIndex);
                                            dbObject.BindDbData();
                                        }
                                        paintBoard.DrawArea.Invalidate();
                                        Image image = BuildPrintImageTemplate();
                                        if (image != null)
                                        {
                                            images.Add(image);
                                            int length = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Landscape)
                                            {
                                                length = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                            }
                                            else
                                            {
                                                length = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                            }
                                            _pageTapLengths.Add(length);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no checked rows the warning is shown and, on OK, the images
                                // rendered so far are returned.
                                if (MessageBox.Show(MultiLanguage.GetContorlText("请选择需要打印内容"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                                {
                                    return images;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without bindings, a single image is rendered and no length is added, so
                        // the seeded entry stands.
                        for (int k = 0; k < 1; k++)
                        {
                            Image image = BuildPrintImageTemplate();
                            if (image != null)
                            {
                                images.Add(image);
                            }
                        }
                    }
                }
            }

            // images holds one entry per non-null render from whichever branch ran for page 0.
            return images;
        }
    }
}
