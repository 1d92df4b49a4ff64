/*
 * Part of the PaintDocument form that opens label projects and runs the right-click menu for drawn
 * objects. OpenProject reads a project JSON file, or falls back to a given ProjectVO, and then
 * InitProject builds the pages, the selected tab and the paint board from that ProjectVO. Pages
 * are kept as PageVO objects stored in the Tag of each sub-page tab, and each object on a page is
 * held as a DrawItemVO pairing a type name with that object's JSON. The copy and apply methods
 * serialize objects from the board or the current page, rewrite the DrawItemVO lists of other
 * pages, and then refresh the page previews. Most menu handlers just forward to DrawArea or
 * MainForm.
 */
using ExcelDataReader;
using Newtonsoft.Json;
using VelnoTix.Documents;
using VelnoTix.Forms;
using VelnoTix.Global;
using VelnoTix.Printer.Labelspool;
using VelnoTix.Printer.Vellevia;
using VelnoTix.SuperMall;
using VelnoTix.Utils;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.SpData.Document;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelnoTix.ManageModels;
using Reader = ExcelDataReader.ExcelReaderFactory;

namespace VelnoTix
{
    public partial class PaintDocument : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Returns false when no project could be built or when an IO error closed the form. It
        /// returns true once the project is shown. Only IOException is caught here, so a JSON parse
        /// error reaches the caller. When fileName is empty or names no existing file, strJson
        /// stays empty and the projectVO argument is used instead.
        /// </summary>
        public bool OpenProject(string fileName = "", ProjectVO projectVO = null)
        {
            try
            {
                // Stays set while the JSON is read and the UI is rebuilt, and is cleared once
                // InitProject and the title update are done.
                _bIsOpening = true;

                var strJson = "";
                if (File.Exists(fileName))
                {
                    strJson = File.ReadAllText(fileName);
                    if (strJson.Contains("HandyLabels."))
                    {
                        // Rewrites namespace-qualified type names saved under the old prefix so
                        // that they resolve to the Vellevia types when deserialized.
                        strJson = strJson.Replace("HandyLabels.", "Vellevia.");
                    }

                    // 之前版本的labels运行出来的模板是"MirrorImage":false，需要替换；兼容之前的模式
                    if (strJson.Contains("MirrorImage"))
                    {
                        try
                        {
                            // The patterns match the escaped form found inside item JSON that is
                            // itself stored as a string, e.g. \"MirrorImage\":false becomes
                            // \"MirrorImage\":0.
                            strJson = strJson.Replace("\\\"MirrorImage\\\":false", "\\\"MirrorImage\\\":0");
                            strJson = strJson.Replace("\\\"MirrorImage\\\":true", "\\\"MirrorImage\\\":1");
                        }
                        catch
                        {
                        }
                    }
                }
                ProjectVO = (!string.IsNullOrEmpty(strJson)) ? JsonConvert.DeserializeObject<ProjectVO>(strJson) : projectVO;

                // Only a .sef file whose label kind is one of the two DIY kind names is passed to
                // SaveDIYFile. Projects passed in directly have no .sef extension and skip this.
                if (ProjectVO != null && ("自定义".Equals(ProjectVO.LabelKindName) || "DIY".Equals(ProjectVO.LabelKindName)) && ".sef".Equals(Path.GetExtension(fileName)))
                {
                    SaveDIYFile(ProjectVO);
                }

                // InitProject returns at once on a null ProjectVO, so the page-view visibility
                // below is still set before the null result is reported.
                InitProject();
                if (".sef".Equals(Path.GetExtension(fileName)))
                {
                    // Only .sef files become the document's file: they are recorded with
                    // HistoryManager and named in the title. Other sources leave
                    // CurrentOpenedFileName unchanged.
                    CurrentOpenedFileName = fileName;
                    HistoryManager.Push(CurrentOpenedFileName);
                    UpdateFormTitle();
                }
                _bIsOpening = false;

                if (MultiLanguage.IsMinimal)
                {
                    pnlPageView.Visible = true;
                }
                else
                {
                    pnlPageView.Visible = false;
                }
                if (ProjectVO == null) return false;
                // A project saved while its data source was connected carries its data with it.
                // That data is put back into the global Excel settings, the shared print model and
                // the Excel form, without re-reading the source file.
                if (ProjectVO.DataBaseMessage != null && ProjectVO.DataBaseMessage.IsCnnect)
                {
                    MainForm.Instance._isOpen = true;
                    GlobalParam.Category = DBCategory.Excel;
                    GlobalParam.FirstIsTitle = ProjectVO.DataBaseMessage.FirstIsTitle;
                    GlobalParam.ConnectionString = ProjectVO.DataBaseMessage.DataPath;
                    GlobalParam.TableName = ProjectVO.DataBaseMessage.Sheet;
                    ShareMemery.PrintExcel = new PrintExcelModel();
                    ShareMemery.PrintExcel.ColumnName = new List<string>();
                    ShareMemery.PrintExcel.ColumnName = ProjectVO.DataBaseMessage.ColumnName;
                    MainForm.Instance.m_excelForm.mainDataTable = ProjectVO.DataBaseMessage.Data;
                    MainForm.Instance.m_excelForm.IsSaveExcel = true;
                    ShareMemery.PrintExcel.ExcelData = ProjectVO.DataBaseMessage.Data;
                }
                else if (ProjectVO.DataBaseMessage != null)
                {
                    // Takes the extension with its dot, e.g. "D:\data\list.xlsx" gives ".xlsx".
                    // The comparison is case-sensitive, so ".XLSX" is not rebound.
                    string suffix = ProjectVO.DataBaseMessage.DataPath.Substring(ProjectVO.DataBaseMessage.DataPath.LastIndexOf('.'));
                    if (suffix == ".xlsm" || suffix == ".xls" || suffix == ".xlsx")
                        MainForm.Instance.m_databaseWindow.DatabaseBounding(DBCategory.Excel,
                            ProjectVO.DataBaseMessage.DataPath, ProjectVO.DataBaseMessage.Sheet, ProjectVO.DataBaseMessage.FirstIsTitle);
                }
                return true;
            }
            catch (IOException io)
            {
                // The caption is localized through MultiLanguage. The document is closed so that
                // no half-loaded form stays open.
                System.Windows.Forms.MessageBox.Show(this, io.Message, MultiLanguage.GetContorlText("打开失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return false;
            }
        }

        private void UpdateFormTitle()
        {
            // The title is the bare file name, and the template id is that name with every ".sef"
            // removed, e.g. "Label1.sef" gives "Label1".
            Text = Path.GetFileName(CurrentOpenedFileName);
            MainForm.Instance.CurrentTemplateId = Text.Replace(".sef", "");
        }



        /// <summary>
        /// Refreshes item states just before the context menu shows. Minimal mode skips this.
        /// </summary>
        private void drawObjectMenu_Opening(object sender, CancelEventArgs e)
        {
            if (!MultiLanguage.IsMinimal) SetDrawObjectMenuState();
        }
        private void drawObjectMenu_Opened(object sender, EventArgs e)
        {
            if (!MultiLanguage.IsMinimal)
            {
                // Each time the menu opens, the text of each top-level item is passed through
                // GetContorlText. Sub-items are translated one level deep only, and only under
                // ToolStripMenuItem entries, so separators are translated but not searched.
                if (MultiLanguage.DefaultLanguage != "Chinese")
                {
                    //国际化
                    for (int i = 0; i < drawObjectMenu.Items.Count; i++)
                    {
                        drawObjectMenu.Items[i].Text = MultiLanguage.GetContorlText(drawObjectMenu.Items[i].Text);
                        if (!(drawObjectMenu.Items[i] is ToolStripMenuItem))
                        {
                            continue;
                        }
                        if ((drawObjectMenu.Items[i] as ToolStripMenuItem).DropDown.Items.Count > 0)
                        {
                            for (int j = 0; j < (drawObjectMenu.Items[i] as ToolStripMenuItem).DropDown.Items.Count; j++)
                            {
                                (drawObjectMenu.Items[i] as ToolStripMenuItem).DropDown.Items[j].Text = MultiLanguage.GetContorlText((drawObjectMenu.Items[i] as ToolStripMenuItem).DropDown.Items[j].Text);
                            }
                        }
                    }
                }
                // Run again after translation so that enabled and visible states match the current
                // selection once the menu is open.
                SetDrawObjectMenuState();
            }
        }

        private void SetDrawObjectMenuState()
        {
            // Clear starts disabled and is enabled further down only for a single selected
            // DrawTable.
            tsmClear.Enabled = false;


            tsmProperty.Enabled = DrawArea.SelectionObjects.Count == 1;
            // This if/else decides the final Property state: it depends only on whether the first
            // selected object is a rectangle, line or guide line, so the count test above is
            // overridden.
            if (DrawArea.SelectionObjects.Count > 0 && (DrawArea.SelectionObjects[0] is DrawRectangle || DrawArea.SelectionObjects[0] is DrawLine || DrawArea.SelectionObjects[0] is DrawGuideLine))
            {
                tsmProperty.Enabled = true;
            }
            else
            {
                tsmProperty.Enabled = false;
            }

            tsmSwitch.Visible = false;
            // The switch sub-menu is rebuilt on every opening so that it lists the columns of the
            // data source as it is now.
            tsmSwitch.DropDownItems.Clear();
            if (DrawArea.SelectionObjects.Count == 1)
            {
                var item = DrawArea.SelectionObjects[0];
                if (item.IsDbBinded)
                {
                    tsmSwitch.Visible = true;
                    var ss = MainForm.Instance.m_databaseWindow.GetColumnName();
                    // Returning here also skips the Lock and Clear updates below, so Lock keeps
                    // its previous state when a bound object has no columns to offer.
                    if (ss == null || ss.Count == 0) return;
                    for (var i = 0; i < ss.Count; i++)
                    {
                        var menuItem = new ToolStripMenuItem();
                        menuItem.Text = ss[i];
                        // Items are added in column order, so menuItem_Click can use an item's
                        // position in the drop-down as the column index.
                        menuItem.Click += new EventHandler(menuItem_Click);
                        tsmSwitch.DropDownItems.Add(menuItem);
                    }
                }

                tsmLock.Enabled = !item.Locked;
                if (DrawArea.SelectionObjects[0] is DrawTable)
                {
                    tsmClear.Enabled = true;
                }
            }
        }

        public void tsmAdd2Favorite_Click(object sender, EventArgs e)
        {
            RightSideToolForm.Instance.AddDrawObject2Favorite();
        }

        private void tsmZIndexTop_Click(object sender, EventArgs e)
        {
            MainForm.Instance.tsmZIndexTop_Click(sender, e);


        }

        private void tsmZIndexFront_Click(object sender, EventArgs e)
        {
            MainForm.Instance.tsmZIndexFront_Click(sender, e);
        }

        private void tsmZIndexBottom_Click(object sender, EventArgs e)
        {
            MainForm.Instance.tsmZIndexBottom_Click(sender, e);
        }

        private void tsmZIndexBack_Click(object sender, EventArgs e)
        {
            MainForm.Instance.tsmZIndexBack_Click(sender, e);
        }

        private void tsmCut_Click(object sender, EventArgs e)
        {
            DrawArea.CommandCut();
        }

        private void tsmCopy_Click(object sender, EventArgs e)
        {
            DrawArea.CommandCopy();
        }
        private void tsmPaste_Click(object sender, EventArgs e)
        {
            DrawArea.CommandPaste();
        }
        private void tsmDelete_Click(object sender, EventArgs e)
        {
            DrawArea.CommandDelete();
        }





        void menuItem_Click(object sender, EventArgs e)
        {
            // The position of the clicked item in tsmSwitch matches the index in the GetColumnName
            // list used to build it. Only a single selected DrawText is rebound; any other
            // selection ignores the click.
            var columnIndex = tsmSwitch.DropDownItems.IndexOf((ToolStripMenuItem)sender);
            if (DrawArea.SelectionObjects.Count == 1 && DrawArea.SelectionObjects[0] is DrawText)
            {
                (DrawArea.SelectionObjects[0] as DrawText).UpdateDbColumn(columnIndex);
                DrawArea.FontSizeDiscrease();
            }
        }

        /// <summary>
        /// The toolbar Property button reuses the context-menu handler, so both behave the same.
        /// </summary>
        private void tsbProperty_Click(object sender, EventArgs e)
        {
            tsmProperty_Click(sender, e);
        }



        private void tsmLock_Click(object sender, EventArgs e)
        {
            Lock();
        }

        private void tsmUnlock_Click(object sender, EventArgs e)
        {
            Unlock();
        }

        private void tsmOtherPages_Click(object sender, EventArgs e)
        {
            CopyToOtherPages();
        }

        private void tsmFllowPages_Click(object sender, EventArgs e)
        {
            CopyToFllowPages();
        }

        private void tsmUnGroup_Click(object sender, EventArgs e)
        {
            DrawArea.CommandUnGroup();
        }

        private void tsmGroup_Click(object sender, EventArgs e)
        {
            DrawArea.CommandGroup();
        }

        /// <summary>
        /// Each selected object is stored as its runtime full type name plus its JSON, written with
        /// this form's serializer settings. If any object fails to serialize, the partly filled
        /// list is dropped and an empty list is returned, so callers copy nothing.
        /// </summary>
        private List<DrawItemVO> GetSelectionDrawItemVOs()
        {
            try
            {
                var items = DrawArea.SelectionObjects;
                var drawItemVOs = new List<DrawItemVO>();
                foreach (var item in items)
                {
                    var className = item.GetType().FullName;
                    var jsonString = JsonConvert.SerializeObject(item, this.jsonSerializerSettings);
                    var drawItemVO = new DrawItemVO
                    {
                        ClassName = className,
                        Json = jsonString,
                    };
                    drawItemVOs.Add(drawItemVO);
                }
                return drawItemVOs;
            }
            catch (Exception)
            {
            }
            return new List<DrawItemVO>();
        }

        private void tsmApplyOther_Click(object sender, EventArgs e)
        {
            ApplyToOtherPages();
        }

        private void tsmApplyFllow_Click(object sender, EventArgs e)
        {
            ApplyToFllowPages();
        }

        /// <summary>
        /// Order matters: the page background and sub-page tabs must exist before OpenedPageIndex
        /// can select a tab, and the paint board is loaded last from the selected page.
        /// </summary>
        public void InitProject()
        {
            if (ProjectVO == null) return;

            InitPageBackground();

            InitSubPages();



            tabSubPages.SelectedIndex = ProjectVO.OpenedPageIndex;

            InitPaintboardByPageVO();
        }

        public void RefereshProject()
        {
        }
        public PageVO GetCurrentPage()
        {
            // The PageVO lives in the selected tab's Tag, so a tab must be selected before this is
            // called.
            var page = (PageVO)tabSubPages.SelectedTab.Tag;
            return page;
        }

        /// <summary>
        /// Appends the current selection to the end of every page except the current one, leaving
        /// the objects already on those pages in place. Nothing happens when nothing is selected or
        /// serialization fails.
        /// </summary>
        public void CopyToOtherPages()
        {
            var items = GetSelectionDrawItemVOs();
            if (items.Count == 0) return;
            foreach (var drawPage in this.ProjectVO.Pages)
            {
                if (CurrentPageVO.Equals(drawPage)) continue;
                // Each page receives its own DrawItemVO copies, so a later assignment to one
                // item's Json is seen only on that page.
                drawPage.Items.AddRange(items.Select(v => new DrawItemVO { ClassName = v.ClassName, Json = v.Json }));
            }

            RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);

        }

        /// <summary>
        /// Duplicates every object on the board, not just the selection, onto a new page and
        /// switches to it. An empty board produces a plain new page through CreateNewSubPage
        /// instead.
        /// </summary>
        public void CopyToNewPages()
        {
            var items = DrawArea.items;
            if (items.Count == 0)
            {
                CreateNewSubPage();
            }
            else
            {
                var drawItemVOs = new List<DrawItemVO>();
                foreach (var item in items)
                {
                    var className = item.GetType().FullName;
                    var jsonString = JsonConvert.SerializeObject(item, this.jsonSerializerSettings);
                    var drawItemVO = new DrawItemVO
                    {
                        ClassName = className,
                        Json = jsonString,
                    };
                    drawItemVOs.Add(drawItemVO);
                }
                if (drawItemVOs.Count == 0) return;

                ModifyFlag = true;

                PageVO page;
                if (MultiLanguage.IsMinimal)
                    page = ProjectVO.AddNewPageVO(this.pages.Count);
                else
                    page = ProjectVO.AddNewPageVO();
                TabPage newTabPage = AddSubPage(page);

                // Finds the newly added PageVO in the project list by Equals. Only one page
                // receives the list, so the DrawItemVOs need no per-page copies.
                foreach (var drawPage in this.ProjectVO.Pages)
                {
                    if (page.Equals(drawPage)) drawPage.Items.AddRange(drawItemVOs);
                }
                tabSubPages.SelectedTab = newTabPage;
                if (MultiLanguage.IsMinimal)
                {
                    if (_isChange)
                        InitPagesPreview();
                }
                else
                {
                    RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
                }
            }
        }

        /// <summary>
        /// The flag is set after the current page is tested, so only pages after it in list order
        /// receive copies. E.g. pages A, B, C, D with B current: C and D get the selection, A does
        /// not.
        /// </summary>
        public void CopyToFllowPages()
        {
            var items = GetSelectionDrawItemVOs();
            if (items.Count == 0) return;
            var ok = false;
            foreach (var drawPage in this.ProjectVO.Pages)
            {
                if (ok) drawPage.Items.AddRange(items.Select(v => new DrawItemVO { ClassName = v.ClassName, Json = v.Json }));
                if (this.CurrentPageVO.Equals(drawPage)) ok = true;
            }

            RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
        }

        /// <summary>
        /// Every page other than the current one is passed to ApplyToPage, which only changes pages
        /// whose objects line up one-for-one with the current page. Nothing runs when the current
        /// page is empty.
        /// </summary>
        public void ApplyToOtherPages()
        {
            if (GetCurrentPage().Items.Count == 0) return;
            foreach (var drawPage in this.ProjectVO.Pages)
            {
                if (CurrentPageVO.Equals(drawPage)) continue;


                ApplyToPage(drawPage);
            }
            if (MultiLanguage.IsMinimal)
            {
                if (_isChange)
                    InitPagesPreview();
            }
            else
            {
                // IsUpdate is set before the preview rebuild, and in this mode the previews are
                // always rebuilt. In minimal mode they are rebuilt only when _isChange is set.
                RightSideToolForm.Instance.IsUpdate = true;
                RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
            }

        }

        /// <summary>
        /// Same loop as ApplyToOtherPages, but each page goes through TextSameToPage, which copies
        /// the current page's objects over instead of keeping each page's text.
        /// </summary>
        public void TextSameToOtherPages()
        {
            if (GetCurrentPage().Items.Count == 0) return;
            foreach (var drawPage in this.ProjectVO.Pages)
            {
                if (CurrentPageVO.Equals(drawPage)) continue;


                TextSameToPage(drawPage);
            }
            if (MultiLanguage.IsMinimal)
            {
                if (_isChange)
                    InitPagesPreview();
            }
            else
            {
                RightSideToolForm.Instance.IsUpdate = true;
                RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
            }

        }

        /// <summary>
        /// Uses the same after-current-page flag as CopyToFllowPages, so pages before the current
        /// one are left untouched.
        /// </summary>
        public void ApplyToFllowPages()
        {
            if (GetCurrentPage().Items.Count == 0) return;
            var ok = false;
            foreach (var drawPage in this.ProjectVO.Pages)
            {
                if (ok)
                {
                    ApplyToPage(drawPage);
                }
                if (CurrentPageVO.Equals(drawPage)) ok = true;
            }
            if (MultiLanguage.IsMinimal)
            {
                if (_isChange)
                    InitPagesPreview();
            }
            else
            {
                RightSideToolForm.Instance.IsUpdate = true;
                RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
            }
        }


        /// <summary>
        /// Pairs objects by index between the current page and the target page. Nothing changes if
        /// either page is empty or their counts differ, and a pair is skipped when the class names
        /// differ. For text and date objects the target keeps its own text but takes everything
        /// else from the current page's object. Images keep their content but take the current
        /// page's bounds.
        /// </summary>
        private void ApplyToPage(PageVO page)
        {
            try
            {

                var myItems = GetCurrentPage().Items;
                if (myItems.Count == 0) return;

                var items = page.Items;
                if (items.Count == 0) return;

                // E.g. a current page with 3 objects and a target page with 4 leaves the target
                // untouched, because index pairing would no longer line up.
                if (items.Count != myItems.Count) return;


                for (var i = 0; i < myItems.Count; i++)
                {
                    var item = items[i];
                    var myItem = myItems[i];
                    if (myItem.ClassName.Equals(item.ClassName))
                    {

                        // The stored full type name is resolved in the Vellevia.Libcore assembly.
                        // Exact type equality is used below, so a subclass only matches its own
                        // branch.
                        var t = Type.GetType(item.ClassName + ",Vellevia.Libcore");
                        if (t == typeof(DrawText))
                        {

                            // Locked target objects keep their JSON unchanged.
                            if (!((DrawText)JsonConvert.DeserializeObject(item.Json, t)).Locked)
                            {
                                var text = ((DrawText)JsonConvert.DeserializeObject(item.Json, t)).Text;

                                var text2 = (DrawText)JsonConvert.DeserializeObject(myItem.Json, t);
                                if (text2.IsCenterX)
                                {
                                    // Centering is measured on the target page: PageLength sets
                                    // the width and PageWidth the height, in DPI units. E.g. 50 by
                                    // 30 at DPI 8 gives Rectangle(0, 0, 400, 240).
                                    text2.PaperAvailableBounds = new Rectangle(0, 0, (int)(page.PageLength * DrawArea.DPI), (int)(page.PageWidth * DrawArea.DPI));
                                }
                                // The current page's object receives the target's text, and the
                                // result replaces the target's JSON.
                                text2.InitText(text);
                                item.Json = JsonConvert.SerializeObject(text2, this.jsonSerializerSettings);
                            }
                        }
                        else if (t == typeof(DrawArrangeText))
                        {
                            // Arranged text has no lock check: its text is always kept and the
                            // rest taken from the current page.
                            var text = ((DrawArrangeText)JsonConvert.DeserializeObject(item.Json, t)).Text;
                            var t2 = (DrawArrangeText)JsonConvert.DeserializeObject(myItem.Json, t);
                            t2.Text = text;
                            item.Json = JsonConvert.SerializeObject(t2, this.jsonSerializerSettings);
                        }
                        else if (t == typeof(DrawDatetime))
                        {
                            if (!((DrawDatetime)JsonConvert.DeserializeObject(item.Json, t)).Locked)
                            {
                                // The date object is read through its DrawText view to get Text,
                                // which is then fed into the current page's date object as above.
                                var text = ((DrawText)((DrawDatetime)JsonConvert.DeserializeObject(item.Json, t))).Text;
                                var dt = (DrawDatetime)JsonConvert.DeserializeObject(myItem.Json, t);
                                if (dt.IsCenterX)
                                {
                                    dt.PaperAvailableBounds = new Rectangle(0, 0, (int)(page.PageLength * DrawArea.DPI), (int)(page.PageWidth * DrawArea.DPI));
                                }
                                dt.InitText(text);
                                item.Json = JsonConvert.SerializeObject(dt, this.jsonSerializerSettings);
                            }
                        }
                        else if (t == typeof(DrawImage))
                        {
                            if (!((DrawImage)JsonConvert.DeserializeObject(item.Json, t)).Locked)
                            {
                                // Only the bounds move across: the target image keeps its other
                                // settings and takes the current page's position and size.
                                var bounds = ((DrawImage)JsonConvert.DeserializeObject(myItem.Json, t)).Bounds;
                                var t2 = (DrawImage)JsonConvert.DeserializeObject(item.Json, t);
                                t2.Bounds = bounds;
                                item.Json = JsonConvert.SerializeObject(t2, this.jsonSerializerSettings);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Uses the same pairing and guards as ApplyToPage. The difference: for text, arranged text
        /// and date objects the target's JSON is replaced wholesale by the current page's object,
        /// text included. Locked text and date targets are skipped, and images still take only the
        /// bounds.
        /// </summary>
        private void TextSameToPage(PageVO page)
        {
            try
            {

                var myItems = GetCurrentPage().Items;
                if (myItems.Count == 0) return;

                var items = page.Items;
                if (items.Count == 0) return;

                if (items.Count != myItems.Count) return;


                for (var i = 0; i < myItems.Count; i++)
                {
                    var item = items[i];
                    var myItem = myItems[i];
                    if (myItem.ClassName.Equals(item.ClassName))
                    {

                        var t = Type.GetType(item.ClassName + ",Vellevia.Libcore");
                        if (t == typeof(DrawText))
                        {

                            if (!((DrawText)JsonConvert.DeserializeObject(item.Json, t)).Locked)
                            {
                                var text = ((DrawText)JsonConvert.DeserializeObject(item.Json, t)).Text;

                                var text2 = (DrawText)JsonConvert.DeserializeObject(myItem.Json, t);
                                item.Json = JsonConvert.SerializeObject(text2, this.jsonSerializerSettings);
                            }
                        }
                        else if (t == typeof(DrawArrangeText))
                        {
                            var text = ((DrawArrangeText)JsonConvert.DeserializeObject(item.Json, t)).Text;
                            var t2 = (DrawArrangeText)JsonConvert.DeserializeObject(myItem.Json, t);
                            item.Json = JsonConvert.SerializeObject(t2, this.jsonSerializerSettings);
                        }
                        else if (t == typeof(DrawDatetime))
                        {
                            if (!((DrawDatetime)JsonConvert.DeserializeObject(item.Json, t)).Locked)
                            {
                                var text = ((DrawText)((DrawDatetime)JsonConvert.DeserializeObject(item.Json, t))).Text;
                                var dt = (DrawDatetime)JsonConvert.DeserializeObject(myItem.Json, t);
                                item.Json = JsonConvert.SerializeObject(dt, this.jsonSerializerSettings);
                            }
                        }
                        else if (t == typeof(DrawImage))
                        {
                            if (!((DrawImage)JsonConvert.DeserializeObject(item.Json, t)).Locked)
                            {
                                var bounds = ((DrawImage)JsonConvert.DeserializeObject(myItem.Json, t)).Bounds;
                                var t2 = (DrawImage)JsonConvert.DeserializeObject(item.Json, t);
                                t2.Bounds = bounds;
                                item.Json = JsonConvert.SerializeObject(t2, this.jsonSerializerSettings);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void Lock()
        {

            // Locked objects also stay selected so that the lock is visible at once. Invalidate
            // then repaints the board.
            var items = DrawArea.SelectionObjects;
            foreach (var item in items)
            {
                item.Locked = true;
                item.Selected = true;
            }
            DrawArea.Invalidate();
        }
        public void Unlock()
        {

            // Unlike Lock, selection state is left as it is.
            var items = DrawArea.SelectionObjects;
            foreach (var item in items)
            {
                item.Locked = false;
            }
            DrawArea.Invalidate();
        }

        public bool HasEmptyPage()
        {

            // Reads each PageVO from its tab's Tag and stops at the first empty page. With no tabs
            // the result is false.
            foreach (TabPage page in tabSubPages.TabPages)
            {
                if (((PageVO)page.Tag).IsEmpty)
                {
                    return true;
                }
            }
            return false;
        }

        public void ChangeFrontColor()
        {

            // Only the selected objects take DrawArea's default line, font and fill colors.
            // ColorChanged is called on each so that it can react to the new colors.
            var items = DrawArea.SelectionObjects;
            foreach (var drawObject in items)
            {

                drawObject.ColorFormat.LineColor = DrawArea.DefaultColorFormat.LineColor;
                drawObject.ColorFormat.FontColor = DrawArea.DefaultColorFormat.FontColor;
                drawObject.ColorFormat.FillColor = DrawArea.DefaultColorFormat.FillColor;
                drawObject.ColorChanged();
            }
            DrawArea.Invalidate();
        }

        public void ChangeBackColor()
        {

            // Background color goes to every object on the board, not just the selection.
            var items = DrawArea.items;
            foreach (var drawObject in items)
            {
                drawObject.ColorFormat.BackColor = DrawArea.DefaultColorFormat.BackColor;
                drawObject.ColorChanged();
            }
            DrawArea.Invalidate();
        }

        public bool HasItemOutOfArea()
        {
            // The current board's printable bounds are used as the limit for objects on every page
            // of the project.
            RectangleF rect = DrawArea.PageBackground.PaperAvailableBounds;
            if (DrawArea.PageAutoSize)
            {
                // In auto-size mode the bound is widened to a length of 1000 minus the padding,
                // scaled by DPI. E.g. left and right padding of 2 each at DPI 8 gives (1000 - 4) *
                // 8 = 7968. In landscape the height is widened the same way using top and bottom
                // padding.
                float width = (1000f - DrawArea.PageBackground.Padding.Left - DrawArea.PageBackground.Padding.Right) * DrawArea.DPI;
                rect.Width = width;
                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Landscape)
                {
                    width = (1000f - DrawArea.PageBackground.Padding.Top - DrawArea.PageBackground.Padding.Bottom) * DrawArea.DPI;
                    rect.Height = width;
                }
            }
            // Grows the rectangle by 1 on each side, so objects touching the edge within that
            // margin do not count as outside.
            rect.Inflate(1f, 1f);

            for (var i = 0; i < this._projectVO.Pages.Count; i++)
            {
                var page = this._projectVO.Pages[i];
                foreach (var drawItem in page.Items)
                {
                    // Each stored object is rebuilt from its JSON with this form's serializer
                    // settings and tested against the rectangle. The first one outside returns
                    // true.
                    var obj = (DrawObject)JsonConvert.DeserializeObject(drawItem.Json, this.jsonSerializerSettings);
                    if (obj.IsOutOfRect(rect))
                    {
                        return true;
                    }
                }
            }
            return false;

        }




        public void UndateCustomeTools()
        {
            var binPath = Application.StartupPath;

            // The file is read as plain comma-separated lines, not parsed as JSON.
            string strRawFile = binPath + @"\CustomToolsBar.json";

            if (System.IO.File.Exists(strRawFile))
            {
                var allLines = System.IO.File.ReadAllLines(strRawFile);
                if (allLines.Length == 0)
                {
                    return;
                }


                // The first line is the default. For TP and TP3000 printers the first line
                // containing "TP," or "TP3000," replaces it when such a line exists. Empty fields
                // are dropped, e.g. "a,,b" gives two entries.
                var csvList = allLines[0].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (MainForm.Instance._currentPrinter == PrinterSeries.TP)
                {
                    var strLines = Array.Find(allLines, s => s.Contains("TP,"));
                    if (!string.IsNullOrEmpty(strLines))
                    {
                        csvList = strLines.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    }
                }
                else if (MainForm.Instance._currentPrinter == PrinterSeries.TP3000)
                {
                    var strLines = Array.Find(allLines, s => s.Contains("TP3000,"));
                    if (!string.IsNullOrEmpty(strLines))
                    {
                        csvList = strLines.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    }
                }
                // Field 0 is left out: LoadCustomBar gets start 1 and count Length - 1. E.g.
                // "TP,Text,Barcode" calls LoadCustomBar(list, 1, 2). A line with only one field
                // loads nothing.
                if (csvList.Length > 1)
                {
                    LoadCustomBar(csvList, 1, csvList.Length - 1);
                }
            }
        }
    }
}
