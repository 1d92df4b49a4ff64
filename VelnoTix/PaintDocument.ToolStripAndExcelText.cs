/*
 * Keeps the main toolbar free of stray separators, saves custom page templates, applies toolbar
 * colour, fit, clear, favourite and grid-line commands to the drawing area, and turns imported
 * Excel columns into text objects. For separators, ItemAdded attaches an AvailableChanged handler
 * to each new item, and the add, remove and availability events all run one tidy pass. That pass
 * is guarded by a flag because the pass itself changes separator availability. The Excel import
 * runs in a fixed order: guard checks, an optional rebind, a data refresh, then merged or
 * per-column text objects. After that it records page state, adjusts the page and shows the Excel
 * preview tab.
 */
using Newtonsoft.Json;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula.Functions;
using NPOI.XWPF.UserModel;
using VelnoTix.Properties;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using static Vellevia.LibCore.CloudModels.ShareMemery;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {
        //工具栏动态显隐后会留下相邻分隔符/首尾分隔符，ToolStrip 不会自动清理 → 1.5W 出现 “|” 之类的残影。
        private void toolStripMain_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            // The handler is removed before it is added, so an item that is removed and added
            // again gets exactly one subscription and does not run the tidy pass twice per change.
            e.Item.AvailableChanged -= toolStripMainItem_AvailableChanged;
            e.Item.AvailableChanged += toolStripMainItem_AvailableChanged;
            TidyToolStripSeparators();
        }

        private void toolStripMain_ItemRemoved(object sender, ToolStripItemEventArgs e)
        {
            TidyToolStripSeparators();
        }

        private void toolStripMainItem_AvailableChanged(object sender, EventArgs e)
        {
            TidyToolStripSeparators();
        }

        private void TidyToolStripSeparators()
        {
            // Setting Available on a separator raises its own AvailableChanged, and separators
            // carry the same handler. The flag makes those nested calls return at once instead of
            // recursing into another pass.
            if (_tidyingSeparators) return;
            _tidyingSeparators = true;
            // Layout is suspended so that the several separator visibility changes below cause one
            // relayout rather than one per change.
            toolStripMain.SuspendLayout();
            try
            {
                // Once any available non-separator item has been seen, this flag stays true for
                // the rest of the pass. It only decides whether a separator has something before
                // it.
                bool hasVisibleItemSinceSeparator = false;
                // Each separator is held here until the next available item decides its fate.
                // Example: [Sep1, A, Sep2, Sep3, B hidden, C, Sep4] hides Sep1 (nothing before
                // it), hides Sep2 (Sep3 follows it directly), shows Sep3 when C arrives, and hides
                // Sep4 at the end.
                ToolStripSeparator pendingSeparator = null;
                foreach (ToolStripItem item in toolStripMain.Items)
                {
                    ToolStripSeparator sep = item as ToolStripSeparator;
                    if (sep != null)
                    {
                        // A second separator arriving while one is still pending hides the earlier
                        // one, so a run of separators shrinks to its last member.
                        if (pendingSeparator != null) pendingSeparator.Available = false;
                        pendingSeparator = sep;
                        continue;
                    }
                    // Hidden items are skipped entirely, so they neither count as content nor
                    // release a pending separator.
                    if (!item.Available) continue;
                    if (pendingSeparator != null)
                    {
                        // The separator is shown only if some visible item came before it. A
                        // leading separator is therefore hidden.
                        pendingSeparator.Available = hasVisibleItemSinceSeparator;
                        pendingSeparator = null;
                    }
                    hasVisibleItemSinceSeparator = true;
                }
                // A separator still pending when the loop ends has no visible item after it, so it
                // is hidden.
                if (pendingSeparator != null) pendingSeparator.Available = false;
            }
            finally
            {
                // Running in finally means layout resumes and the guard is cleared even if an item
                // setter throws; otherwise later tidy passes would be skipped for good.
                toolStripMain.ResumeLayout();
                _tidyingSeparators = false;
            }
        }
        /// <summary>
        /// Writes the custom page as a project file, then replaces its entry in the series'
        /// templates.json. Any exception gives false, but a .set file already written by then stays
        /// on disk.
        /// </summary>
        private bool SaveDIYFile(ProjectVO diyProjectVO)
        {

            try
            {
                //先保存DIY文件的模板配置
                var pageModel = diyProjectVO.PageModel;
                // Both paths stay empty for printer series not listed below. The first write then
                // throws, and the method returns false.
                string diystr = "";
                string templatesPath = "";

                //BP3/BP5
                if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.BP3 || diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.BP5 || diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.C20L)
                {
                    // The BP3, BP5 and C20L series all share one template folder; each page model
                    // is stored as custom\<page name>.set beside templates.json.
                    templatesPath = Application.StartupPath + "\\templates\\DIY\\BP_DPI_200\\templates.json";
                    diystr = Application.StartupPath + "\\templates\\DIY\\BP_DPI_200\\custom\\" + pageModel.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP)
                {
                    templatesPath = Application.StartupPath + "\\templates\\DIY\\SP\\templates.json";
                    diystr = Application.StartupPath + "\\templates\\DIY\\SP\\custom\\" + pageModel.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T50PLUS || diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T50M2
                        || diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.DisplayPaper || diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.QLPX
                        || diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.TVFilm || diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.Jerky)
                {
                    templatesPath = Application.StartupPath + "\\templates\\DIY\\T50Plus\\templates.json";
                    diystr = Application.StartupPath + "\\templates\\DIY\\T50Plus\\custom\\" + pageModel.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T50HF)
                {
                    templatesPath = Application.StartupPath + "\\templates\\DIY\\T50\\templates.json";
                    diystr = Application.StartupPath + "\\templates\\DIY\\T50\\custom\\" + pageModel.Name + ".set";
                }
                // The path is set before the project is created and before pageModel is added to
                // the template list, so the template entry points at its .set file.
                pageModel.TemplateFilePath = diystr;

                // The project is built from the page model alone and then serialized to JSON,
                // overwriting any earlier file with the same page name.
                var newproj = ProjectManager.CreateNewProject(diyProjectVO.PrinterSerie, null, pageModel, "自定义");
                File.WriteAllText(diystr, JsonConvert.SerializeObject(newproj));

                //再更新模板文件
                string diyTemplateStr = File.ReadAllText(templatesPath);
                // The template file is read and parsed fresh each time, so edits made to it since
                // the last save are kept.
                var diylabelKinds = JsonConvert.DeserializeObject<List<LabelKindVO>>(diyTemplateStr);

                // Any existing entry with the same page name is dropped before the new model is
                // appended, so saving twice replaces rather than duplicates. Only the first label
                // kind in the file is searched and updated.
                diylabelKinds[0].PageModels.RemoveAll(g => g.Name.Equals(pageModel.Name));

                // The page's own model JSON is parsed only to pull out its embedded background
                // image.
                GeneralModel diypageModel = JsonConvert.DeserializeObject<GeneralModel>(pageModel.ModelJson);
                if (!string.IsNullOrEmpty(diypageModel.BackgroundImgBase64))
                {
                    // The Base64 background is decoded and written to Resources under the model's
                    // BackgroundImg name. The stream and image are disposed once the file is
                    // written.
                    var diyByte = Convert.FromBase64String(diypageModel.BackgroundImgBase64);
                    using (MemoryStream diyStream = new MemoryStream(diyByte))
                    using (var backgroundImg = Image.FromStream(diyStream, true, true))
                    {
                        string imgPath = Application.StartupPath + "\\Resources\\" + diypageModel.BackgroundImg;
                        //将图像保存到文件，找到原包含图片目录，对应名称保存
                        backgroundImg.Save(imgPath);
                    }
                }

                diylabelKinds[0].PageModels.Add(pageModel);
                // The whole list, including unchanged label kinds, is serialized back over
                // templates.json.
                File.WriteAllText(templatesPath, JsonConvert.SerializeObject(diylabelKinds));
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// The colour buttons act as a radio group. The clicked button is checked and all others
        /// cleared, then the checked button is mapped to a colour for the area's defaults.
        /// </summary>
        private void tsbCrlCorlorClick(object sender, EventArgs e)
        {
            ToolStripButton but = (ToolStripButton)sender;
            Color color;
            // Every item in tlsColors is treated as a ToolStripButton and unchecked before the
            // sender is checked, so exactly one colour stays checked.
            for (int i = 0; i < this.tlsColors.Items.Count; i++)
            {
                ToolStripButton item = this.tlsColors.Items[i] as ToolStripButton;
                item.Checked = false;
            }
            but.Checked = true;
            // Black is the starting value and also the final fallback when no mapped button is
            // checked.
            color = Color.Black;
            if (this.tsbClrBlack.Checked)
            {
                color = Color.Black;
            }
            else if (this.tsbClrRed.Checked)
            {
                color = Color.Red;
            }
            else if (this.tsbClrBlue.Checked)
            {
                color = Color.Blue;
            }
            else if (this.tsbClrWhite.Checked)
            {
                color = Color.White;
            }
            else if (this.tsbClrGreen.Checked)
            {
                color = Color.Green;
            }
            else if (this.tsbClrDarkGreen.Checked)
            {
                color = Color.DarkGreen;
            }
            else if (this.tsbClrDarkBlue.Checked)
            {
                color = Color.DarkBlue;
            }
            else if (this.tsbClrYellow.Checked)
            {
                color = Color.Yellow;
            }
            else if (this.tsbClrGray.Checked)
            {
                color = Color.Gray;
            }
            else if (this.tsbClrOrange.Checked)
            {
                color = Color.Orange;
            }
            else if (this.tsbClrTransparent.Checked)
            {
                color = Color.Transparent;
            }
            else if (this.tsbClrGold.Checked)
            {
                color = Color.Gold;
            }
            else
            {
                color = Color.Black;
            }

            // Transparent only touches the fill. A solid fill becomes transparent, and an already
            // transparent fill is restored to the line colour, so clicking Transparent twice
            // toggles fill on and off.
            if (color == Color.Transparent)
            {
                if (this.DrawArea.DefaultColorFormat.FillColor != Color.Transparent)
                {
                    this.DrawArea.DefaultColorFormat.FillColor = color;
                }
                else
                    this.DrawArea.DefaultColorFormat.FillColor = this.DrawArea.DefaultColorFormat.LineColor;
            }
            else
            {
                // Any solid colour is written to line, font and fill together, replacing earlier
                // per-part colours.
                this.DrawArea.DefaultColorFormat.LineColor = this.DrawArea.DefaultColorFormat.FontColor = this.DrawArea.DefaultColorFormat.FillColor = color;
            }
            // The chosen defaults are pushed to the front colour only after all three parts are
            // set.
            this.ChangeFrontColor();
        }
        /// <summary>
        /// 自适应纸张大小
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void tsmAdaptive_Click(object sender, EventArgs e)
        {
            // Each selected object is resized to the paper's printable area, inset so its outline
            // stays inside that area.
            List<DrawObject> selectionObjects = DrawArea.SelectionObjects;

            Rectangle availableRect = DrawArea.PageBackground.PaperAvailableBounds;


            foreach (var item in selectionObjects)
            {
                // The line weight comes from the object's fill format, then the area default, then
                // 0.
                float lineWeight = item.FillFormat?.LineWeight ?? DrawArea.DefaultFillFormat.LineWeight ?? 0f;
                // Half the line weight is inset on each side so a stroke centred on the edge stays
                // inside. Example: available (10,10,200,100) with weight 2 gives (11,11,198,98),
                // and the later Inflate(-1,-1) makes it (12,12,196,96).
                RectangleF bounds = new RectangleF(availableRect.X + lineWeight / 2, availableRect.Y + lineWeight / 2, availableRect.Width - lineWeight, availableRect.Height - lineWeight);
                if (item is DrawText)
                {
                    DrawText drawText = item as DrawText;
                    // Text objects stretch their box to the bounds instead of resizing the font,
                    // and are centred both ways.
                    drawText.FitFontSize = false;
                    drawText.FitBounds = true;

                    drawText.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.HorCenter;
                    drawText.FontFormat.VerticalAlignment = Vellevia.LibCore.VerticalAlignment.VerCenter;
                }
                else if (item is DrawDecorativeFrame)
                {
                    // Decorative frames take bounds supplied by the draw area and skip the
                    // line-weight inset and the extra 1-unit shrink.
                    item.ChangeBounds(DrawArea.GetDecorativeFrameBounds());
                    continue;
                }
                else if (item is DrawTable)
                {
                    // Tables are offset by the full line weight but shrunk by only one weight.
                    // With the numbers above this gives (12,12,198,98), then (13,13,196,96) after
                    // the inflate.
                    bounds = new RectangleF(availableRect.X + lineWeight, availableRect.Y + lineWeight, availableRect.Width - lineWeight, availableRect.Height - lineWeight);
                }
                // All objects except decorative frames are pulled in by one more unit on every
                // side before the bounds are applied.
                bounds.Inflate(-1, -1);
                item.ChangeBounds(bounds);
            }
            this.DrawArea.Invalidate();
        }
        /// <summary>
        /// 清空对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmClear_Click(object sender, EventArgs e)
        {
            // Only the first selected object is checked, and only a table reacts: its cells are
            // cleared and the area is redrawn. Any other selection does nothing.
            if (this.DrawArea.SelectionObjects != null && this.DrawArea.SelectionObjects.Count > 0)
            {
                if (this.DrawArea.SelectionObjects[0] is DrawTable)
                {
                    this.DrawArea.CommandClearCell(this.DrawArea.SelectionObjects[0] as DrawTable);
                    this.DrawArea.Invalidate();
                }
            }
        }

        private void tsbCollect_Click(object sender, EventArgs e)
        {
            // With nothing selected, a warning is shown. Otherwise the right-side tool form adds
            // the selection to favourites.
            if (this.DrawArea.SelectionObjects.Count <= 0)
                MessageBox.Show(MultiLanguage.GetContorlText("请选择需要收藏的对象"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            {
                MainForm.Instance.m_rightsideToolForm.AddDrawObject2Favorite();
            }
        }
        private void tsbgridline_Click(object sender, EventArgs e)
        {
            // The local button is flipped first, then its state is mirrored to the main form's
            // button and to whether the grid width control is enabled.
            this.tsbgridline.Checked = !this.tsbgridline.Checked;
            MainForm.Instance.tsbgridline.Checked = this.tsbgridline.Checked;
            if (MainForm.Instance.tsbgridline.Checked) MainForm.Instance.gridLinesWidth.Enabled = true;
            else
                MainForm.Instance.gridLinesWidth.Enabled = false;
            DrawArea drawArea = this.PaintBoard.DrawArea;

            drawArea.SetGridLineVisible(this.tsbgridline.Checked);
            // Each toggle resets the grid spacing to 5 times the area's DPI, truncated to int. For
            // example, DPI 8 gives 40, replacing any width set earlier.
            drawArea.GridLinesWidth = (int)(5.0 * drawArea.DPI);
            drawArea.Invalidate();
        }
        private void autoText_Click(object sender, EventArgs e)
        {
            DrawArea.CommandAutoText();
        }

        /// <summary>excel 导入后保证预览切到 Excel 数据 Tab。</summary>
        private void RefreshExcelPreviewAfterImport()
        {
            // With no main form or right-side form, the method returns and nothing happens.
            var rightSideToolForm = MainForm.Instance?.m_rightsideToolForm;
            if (rightSideToolForm == null) return;
            // If the Excel tab is missing, it is added and selected. If it is present but not
            // selected, it is only selected. Only when it is already selected is
            // InitDrawItemsPreview called directly.
            if (!rightSideToolForm.tabControlExtra.TabPages.Contains(rightSideToolForm.tabExcelControl))
            {
                rightSideToolForm.tabControlExtra.TabPages.Add(rightSideToolForm.tabExcelControl);
                rightSideToolForm.tabControlExtra.SelectedTab = rightSideToolForm.tabExcelControl;
                return;
            }
            if (rightSideToolForm.tabControlExtra.SelectedTab != rightSideToolForm.tabExcelControl)
            {
                rightSideToolForm.tabControlExtra.SelectedTab = rightSideToolForm.tabExcelControl;
                return;
            }
            rightSideToolForm.InitDrawItemsPreview();
        }

        /// <summary>
        /// Excel批量数据文字转图形
        /// </summary>
        /// <param name="isMerge"></param>
        /// <param name="includeTitle"></param>
        /// <param name="isTrim"></param>
        /// <param name="isVertical"></param>
        /// <param name="isRotate"></param>
        /// <param name="isWordWrap"></param>
        /// <param name="isBindCurrentObject"></param>
        /// <param name="columnSplit"></param>
        internal void ExcelDataToLayoutByText(bool isMerge = false, bool includeTitle = false, bool isTrim = false, bool isVertical = false, bool isRotate = false, bool isWordWrap = false, bool isBindCurrentObject = false, string columnSplit = "", bool IsFirstColumnMerge = false)
        {
            try
            {
                // Only one page may hold an Excel import. Another page already marked IsMultiStage
                // blocks this one, while the current page may import again.
                if (ProjectVO.Pages.Exists(m => m.IsMultiStage && CurrentPageVO.Name != m.Name))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("其他段已导入excel，不可重复导入"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //导入excel旋转180
                PrintExcel.IsRotate180 = isRotate;

                //已经绑定，那么增删改后需要同步分段数,表头等影响拆分的变化 
                if (TryBindTemplatePropertiesToExcel(includeTitle, isTrim, isWordWrap, columnSplit, IsFirstColumnMerge, false))
                {
                    return;
                }

                //存在条码或序号时不让导入excel
                if (VerifyDrawAreaSymbol() || VerifyDrawAreaBarCode())
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("已存在条码、序号对象，不可重复使用"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //刷新下excel数据，明细里含题头之类的一些控制
                CheckExcelAuto(false);

                // The paper's printable width is passed to every bind call below.
                int templateWidth = PaperAvailableBounds.Width;
                GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(this.DrawArea.PageModel.ModelJson);


                DrawText drawText;
                // A single merged text object is built only when merging horizontally. Vertical
                // layout, with or without isMerge, takes the per-column branch below.
                if (isMerge && !isVertical)
                {
                    drawText = null;
                    // Binding reuses the first selected object when it is a DrawText; otherwise a
                    // new merged object is created.
                    if (isBindCurrentObject && DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawText)
                    {
                        drawText = (DrawText)DrawArea.SelectionObjects[0];
                        if (isVertical)
                        {
                            drawText.Orientation = Orientation.Vertical;
                        }
                        else
                        {
                            drawText.Orientation = Orientation.Horizontal;
                        }
                        drawText.IsBdExcel = true;
                        drawText.IsTrim = isTrim;
                        drawText.IsMerge = true;
                        drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                        drawText.ColumnSplit = columnSplit;
                        drawText.InEdit = false;
                        drawText.IsWordWrap = isWordWrap;
                        drawText.DataGridViewColumnIndexList = new List<int>();
                        drawText.IsIncludeTitle = includeTitle;
                        // Indexes are collected in the DataTable's column order for every column
                        // listed in ColumnName, except the 打印份数 column. Example: columns [名称,
                        // 打印份数, 价格] with ColumnName [价格, 名称] give [0, 2].
                        for (int i = 0; i < PrintExcel.ExcelData.Columns.Count; i++)
                        {
                            if (PrintExcel.ExcelData.Columns[i].ToString() == "打印份数")
                            {
                                continue;
                            }
                            if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ColumnName.IndexOf(PrintExcel.ExcelData.Columns[i].ToString()) >= 0)
                            {
                                drawText.DataGridViewColumnIndexList.Add(i);
                            }
                            else
                            {
                                continue;
                            }
                        }
                        if (drawText.DataGridViewColumnIndexList.Count > 0)
                        {
                            drawText.BindMergeExcelData(includeTitle, templateWidth);
                            drawText.Text.Trim();
                        }
                        else
                        {
                            // When no column matches, the selected text object is removed from the
                            // area.
                            DrawArea.RemoveObject(drawText);
                        }
                    }
                    else
                    {
                        int startX = this.PaperAvailableBounds.X;
                        int startY = this.PaperAvailableBounds.Y;
                        int width = this.PaperAvailableBounds.Width;
                        int height = this.PaperAvailableBounds.Height;
                        // The new merged box is at least 1.5 times the default font size tall.
                        // Example: paper height 20 with font 30 gives 45.
                        double? mergedHeight = this.DrawArea.DefaultFontFormat.FontSize * 1.5;
                        drawText = new DrawText(startX, startY, width, Math.Max(height, (int)mergedHeight.Value));
                        // For these printer series the text is always centred vertically, and
                        // centred horizontally only when the page does not auto-size.
                        if (MainForm.Instance._currentPrinter == PrinterSeries.T50 || MainForm.Instance._currentPrinter == PrinterSeries.T80 || MainForm.Instance._currentPrinter == PrinterSeries.T100 || MainForm.Instance._currentPrinter == PrinterSeries.LP80 || MainForm.Instance._currentPrinter == PrinterSeries.LP100)
                        {
                            drawText.IsCenterX = !DrawArea.PageAutoSize; //打开自动调整纸张大小时，文字需要居左
                            drawText.IsCenterY = true;
                            drawText.PaperAvailableBounds = this.DrawArea.PaperAvailableBounds;
                        }
                        // Unlike the fit command, imported text keeps its box and fits the font
                        // size to it.
                        drawText.FitFontSize = true;
                        drawText.FitBounds = false;
                        drawText.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
                        drawText.FontFormat.SSScript = SSScript.Normal;
                        drawText.FillFormat = new FillFormat();
                        drawText.FillFormat.LineStyle = LineStyle.Transparent;
                        drawText.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
                        drawText.IsIncludeTitle = includeTitle;
                        drawText.IsFirstColumnMerge = IsFirstColumnMerge;
                        if (isVertical)
                        {
                            drawText.Orientation = Orientation.Vertical;
                        }
                        else
                        {
                            drawText.Orientation = Orientation.Horizontal;
                        }
                        drawText.IsBdExcel = true;
                        drawText.IsTrim = isTrim;
                        drawText.IsMerge = true;
                        drawText.InEdit = false;
                        drawText.IsWordWrap = isWordWrap;
                        drawText.ColumnSplit = columnSplit;
                        drawText.DataGridViewColumnIndexList = new List<int>();
                        for (int i = 0; i < PrintExcel.ExcelData.Columns.Count; i++)
                        {
                            if (PrintExcel.ExcelData.Columns[i].ToString() == "打印份数")
                            {
                                continue;
                            }
                            if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ColumnName.IndexOf(PrintExcel.ExcelData.Columns[i].ToString()) >= 0)
                            {
                                drawText.DataGridViewColumnIndexList.Add(i);
                            }
                        }
                        // A new merged object is added, selected, only when at least one column
                        // matched; otherwise it is dropped without ever being added.
                        if (drawText.DataGridViewColumnIndexList.Count > 0)
                        {
                            drawText.BindMergeExcelData(includeTitle, templateWidth);
                            drawText.Text.Trim();
                            drawText.Selected = true;
                            DrawArea.AddNewObject(drawText, true, true);
                        }
                    }
                }
                else
                {
                    // An empty column list returns before any page state is recorded, so the page
                    // is not marked as holding an import.
                    if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ColumnName.Count == 0) return;
                    // One shared font size fits every column stacked at 1.5 line heights, capped
                    // by the default and floored at the smallest size option. Example: height 300
                    // with 4 columns gives 50, which the default 24 caps at 24.
                    float maxFontSize = PaperAvailableBounds.Height / (PrintExcel.ColumnName.Count * 1.5f);
                    float fontSize = Math.Min(maxFontSize, this.DrawArea.DefaultFontFormat.FontSize.Value);
                    fontSize = Math.Max(fontSize, DrawArea.FontSizeOptions.Min());
                    for (int i = 0; i < PrintExcel.ColumnName.Count; i++)
                    {
                        if (PrintExcel.ColumnName[i] == "打印份数")
                        {
                            continue;
                        }
                        DrawText rootDrawText = null;
                        // The i-th selected object binds to the i-th column name. Because i also
                        // counts the skipped 打印份数 position, selection order has to match
                        // ColumnName order.
                        if (isBindCurrentObject && this.DrawArea.SelectionObjects.Count > i && this.DrawArea.SelectionObjects[i] is DrawText)
                        {
                            rootDrawText = (DrawText)this.DrawArea.SelectionObjects[i];
                            if (isVertical)
                            {
                                rootDrawText.Orientation = Orientation.Vertical;
                            }
                            else
                            {
                                rootDrawText.Orientation = Orientation.Horizontal;
                            }
                            rootDrawText.IsBdExcel = true;
                            rootDrawText.IsTrim = isTrim;
                            rootDrawText.IsWordWrap = isWordWrap;
                            rootDrawText.DataGridViewColumnIndexList = new List<int>();
                            rootDrawText.IsIncludeTitle = includeTitle;
                            rootDrawText.IsFirstColumnMerge = IsFirstColumnMerge;
                            // The column is looked up by name in the DataTable. A name that is
                            // missing there gives -1, and the bound object is removed.
                            int columnIndex = PrintExcel.ExcelData.Columns.IndexOf(PrintExcel.ColumnName[i]);
                            if (columnIndex >= 0)
                            {
                                rootDrawText.DataGridViewColumnIndexList.Add(columnIndex);
                                rootDrawText.BindExcelData(columnIndex, includeTitle, templateWidth);
                                // In the per-column branch, IsMerge follows includeTitle rather
                                // than the isMerge argument.
                                rootDrawText.IsMerge = includeTitle;
                                rootDrawText.Text.Trim();
                            }
                            else
                            {
                                DrawArea.RemoveObject(rootDrawText);
                            }
                        }
                        else
                        {
                            int startX = this.PaperAvailableBounds.X;
                            int startY = this.PaperAvailableBounds.Y;
                            int width = this.PaperAvailableBounds.Width;
                            int height = this.PaperAvailableBounds.Height;
                            float? textHeight = this.DrawArea.DefaultFontFormat.FontSize * 2f;
                            // The new box height is twice the default font size, capped at the
                            // paper height. Example: default 24 gives 48. The computed fontSize is
                            // applied to the font only.
                            DrawText originalDrawText = new DrawText(startX, startY, width, Math.Min(height, (int)textHeight.Value));
                            if (MainForm.Instance._currentPrinter == PrinterSeries.T50 || MainForm.Instance._currentPrinter == PrinterSeries.T80 || MainForm.Instance._currentPrinter == PrinterSeries.T100 || MainForm.Instance._currentPrinter == PrinterSeries.LP80 || MainForm.Instance._currentPrinter == PrinterSeries.LP100)
                            {
                                originalDrawText.IsCenterX = !DrawArea.PageAutoSize; //打开自动调整纸张大小时，文字需要居左
                                originalDrawText.IsCenterY = true;
                                originalDrawText.PaperAvailableBounds = this.DrawArea.PaperAvailableBounds;
                            }
                            originalDrawText.FitFontSize = true;
                            originalDrawText.FitBounds = false;
                            originalDrawText.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
                            originalDrawText.FontFormat.FontSize = fontSize;
                            originalDrawText.FontFormat.SSScript = SSScript.Normal;
                            originalDrawText.FillFormat = new FillFormat();
                            originalDrawText.FillFormat.LineStyle = LineStyle.Transparent;
                            originalDrawText.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
                            originalDrawText.IsIncludeTitle = includeTitle;
                            originalDrawText.IsFirstColumnMerge = IsFirstColumnMerge;
                            if (isVertical)
                            {
                                originalDrawText.Orientation = Orientation.Vertical;
                            }
                            else
                            {
                                originalDrawText.Orientation = Orientation.Horizontal;
                            }
                            originalDrawText.IsBdExcel = true;
                            originalDrawText.IsTrim = isTrim;
                            originalDrawText.IsWordWrap = isWordWrap;
                            originalDrawText.DataGridViewColumnIndexList = new List<int>();
                            // A column missing from the DataTable leaves this new object unadded;
                            // the loop goes on to the next column.
                            int columnIndex = PrintExcel.ExcelData.Columns.IndexOf(PrintExcel.ColumnName[i]);
                            if (columnIndex >= 0)
                            {
                                originalDrawText.DataGridViewColumnIndexList.Add(columnIndex);
                                originalDrawText.BindExcelData(columnIndex, includeTitle, templateWidth);
                                originalDrawText.IsMerge = includeTitle;
                                originalDrawText.Text.Trim();
                                originalDrawText.Selected = true;
                                DrawArea.AddNewObject(originalDrawText, true, true);
                            }
                        }
                    }
                }
                // When new objects were created, the vertical split command runs if the area holds
                // more than one item, counting objects that existed before the import.
                if (!isBindCurrentObject)
                {
                    if (DrawArea.items.Count > 1)
                    {
                        DrawArea.CommandVercitalSplit(true);
                    }
                }

                this.DrawArea.Invalidate();

                // Marking the page IsMultiStage is what makes the check at the top refuse imports
                // on other pages.
                CurrentPageVO.IsMultiStage = true;
                CurrentPageVO.IncludeTitle = includeTitle;
                CurrentPageVO.IsMerge = isMerge;
                CurrentPageVO.IsRatate180 = isRotate;
                // The page VO is rebuilt after the flags are set, and the page is auto-adjusted
                // only afterwards.
                BuildCurrentPageVO();

                if (DrawArea.PageAutoSize)
                {
                    DrawArea.AutoAdjustPage();
                }
                RefreshExcelPreviewAfterImport();
            }
            catch (Exception ex)
            {
                // Failures are appended to a per-day error_yyyyMMdd.txt in the startup folder and
                // swallowed without a message. Changes made before the exception stay in place.
                string log_path = Application.StartupPath + "\\error_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                File.AppendAllText(log_path, ex.ToString());

            }
            finally { }
        }
    }
}
