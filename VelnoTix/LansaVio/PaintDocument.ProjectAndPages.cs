/*
 * Loads a saved label project and keeps the editor's sub-pages, page-preview list and draw objects
 * in step with it. OpenProject fills the shared ProjectVO from a file or a passed-in object, then
 * calls InitProject and the preview builders in order. Page-wide edits (copy, apply-to-others,
 * lock, recolour, bounds checks) work on DrawItemVO entries, which hold each draw object as its
 * full type name plus JSON. They turn objects into JSON and back with the shared
 * jsonSerializerSettings. InitPagesPreview and PageView rebuild the preview list from the `pages`
 * field, which they point at ProjectVO.Pages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using Vellevia.LibCore.Utils;
using VelnoTix.Global;
using VelnoTix.LansaVio.UserControls;
using VelnoTix.Utils;

using DrawObject = Vellevia.LibCore.DrawObjects.DrawObject;

namespace VelnoTix.LansaVio
{
    public partial class PaintDocument : UserControl
    {
        /// <summary>
        /// Returns true on success; on any exception it shows the message in a dialog and returns
        /// false. _bIsOpening is reset on both paths so other handlers can tell a load is in
        /// progress.
        /// </summary>
        public bool OpenProject(string fileName = "", ProjectVO projectVO = null)
        {
            try
            {
                _bIsOpening = true;
                // An existing file wins over the passed object; with no such file and a null
                // projectVO, the next line throws and the catch reports it.
                ProjectVO projectVO1 = File.Exists(fileName) ? JsonConvert.DeserializeObject<ProjectVO>(File.ReadAllText(fileName)) : projectVO;
                // Only the page list is taken from the loaded project; the printer series and page
                // model below are read from the ProjectVO already held by this document.
                ProjectVO.Pages = projectVO1.Pages;
                QuavitixMainFrom.Instance._currentPrinter = ProjectVO.PrinterSerie.PrinterSerie;
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.PageModel = ProjectVO.PageModel;
                QuavitixMainFrom.Instance.modelData = ProjectVO.PageModel;
                string title = "";
                // Maps the printer series to a display title: T50M gives "T50M", any other series
                // first gives "T50M Plus", which T50M_PRO and T80M_MAX then override with their
                // own titles.
                if (ProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T50M)
                    title = "T50M";
                else
                    title = "T50M Plus";
                if (ProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T50M_PRO)
                    title = "T50M Pro";
                if (ProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T80M_MAX)
                    title = "T80M";

                MainFromMinTop.Instance.InitTitle(title, ProjectVO.PageModel.Text);
                // InitProject needs ProjectVO.Pages and the page model set above before it builds
                // the background and sub-page tabs.
                InitProject();
                if (projectVO1.DataBaseMessage != null)
                {
                    // A connected Excel source is restored into the global settings and
                    // ShareMemery so that data-bound items can render from its rows.
                    if (projectVO1.DataBaseMessage.IsCnnect)
                    {
                        GlobalParam.Category = DBCategory.Excel;
                        GlobalParam.FirstIsTitle = projectVO1.DataBaseMessage.FirstIsTitle;
                        GlobalParam.ConnectionString = projectVO1.DataBaseMessage.DataPath;
                        ShareMemery.PrintExcel = new PrintExcelModel();
                        ShareMemery.PrintExcel.ColumnName = new List<string>();
                        ShareMemery.PrintExcel.ColumnName = projectVO1.DataBaseMessage.ColumnName;
                        ShareMemery.PrintExcel.ExcelData = projectVO1.DataBaseMessage.Data;
                        InitDrawItemsPreview();
                    }

                }
                InitPagesPreview();
                // After loading, each object on the active draw area is adjusted to the current
                // paper: frames are resized, serial-number objects show their panel, and text is
                // set to resize by ratio.
                if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
                {
                    //单张多连纸适配
                    foreach (DrawObject drawObject in QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.items)
                    {
                        if (drawObject is DrawDecorativeFrame)   //背景图框同步纸张大小
                        {
                            drawObject.SetBounds(QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.PaperAvailableBounds);
                            drawObject.ApplyChanged();
                        }
                        else if (drawObject is DrawSerialNumber)//数字序列显示
                        {
                            panel1.Visible = true;
                            pvNumberListImage();
                        }
                        else if (drawObject is DrawText)
                        {
                            DrawText text = drawObject as DrawText;
                            text.RatioResize = true;
                            drawObject.ApplyChanged();
                        }
                    }
                }

                // The extension check is case-sensitive, so only files ending in exactly ".sef"
                // are recorded in history and shown in the form title.
                if (".sef".Equals(Path.GetExtension(fileName)))
                {
                    CurrentOpenedFileName = fileName;
                    HistoryManager.Push(CurrentOpenedFileName);
                    this.UpdateFormTitle();
                }

                _bIsOpening = false;
                return true;
            }
            catch (Exception e)
            {
                _bIsOpening = false;
                MessageBox.Show(this, e.Message, "打开失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void UpdateFormTitle()
        {
            this.Text = Path.GetFileName(this.CurrentOpenedFileName);
        }

        /// <summary>
        /// Order matters: the background must exist before sub-pages are built, and the tab
        /// selection must be restored before the paint board loads that page's items.
        /// </summary>
        public void InitProject()
        {
            InitPageBackground();
            InitSubPages();
            tabSubPages.SelectedIndex = ProjectVO.OpenedPageIndex;
            InitPaintboardByPageVO();
        }

        public void SetDrawAreaColor(Color color)
        {
            this.DrawArea.BackColor = color;
        }

        public void RefereshProject()
        {
        }

        /// <summary>
        /// Does nothing when no page is current.
        /// </summary>
        public void RefreshPageBackground()
        {
            if (CurrentPageVO == null) return;
            // 修改当前页面背景
            for (int i = 0; i < ProjectVO.Pages.Count; i++)
            {
                // Every page takes the background's tape width, cut to an int (for example 50.8
                // becomes 50), and the page with the current page's order index is replaced by
                // CurrentPageVO.
                ProjectVO.Pages[i].PageWidth = (int)DrawArea.PageBackground.Model.TapeWidth;
                if (ProjectVO.Pages[i].PageOrderIndex == CurrentPageVO.PageOrderIndex)
                {
                    ProjectVO.Pages[i] = CurrentPageVO;
                }
            }
            PageView();
        }

        public PageVO GetCurrentPage()
        {
            // The selected tab's Tag holds its PageVO; this throws if no tab is selected.
            return (PageVO)tabSubPages.SelectedTab.Tag;
        }
        /// <summary>
        /// With an empty draw area a blank sub-page is created; otherwise every object on the area
        /// is stored as type name plus JSON and copied onto a new page that is then selected.
        /// </summary>
        public void CopyToNewPages()
        {
            List<DrawObject> drawObjects = this.DrawArea.items;
            if (drawObjects.Count == 0)
            {
                this.CreateNewSubPage();
            }
            else
            {
                List<DrawItemVO> DrawItems = new List<DrawItemVO>();
                foreach (DrawObject drawObject in drawObjects)
                {
                    string className = drawObject.GetType().FullName;
                    string json = JsonConvert.SerializeObject(drawObject, jsonSerializerSettings);
                    DrawItemVO tDrawItemVO = new DrawItemVO() { ClassName = className, Json = json };
                    DrawItems.Add(tDrawItemVO);
                }
                if (DrawItems.Count == 0) return;
                this.ModifyFlag = true;

                // The new page gets the count of the preview `pages` list as its index, and the
                // copied items are attached to the matching entry in ProjectVO.Pages.
                PageVO pageVO = ProjectVO.AddNewPageVO(pages.Count);
                TabPage tabPage = AddSubPage(pageVO);
                foreach (PageVO page in ProjectVO.Pages)
                {
                    if (pageVO.Equals(page))
                        page.Items.AddRange(DrawItems);
                }

                tabSubPages.SelectedTab = tabPage;
                // The preview list is rebuilt only when _isChange is set.
                if (_isChange)
                {
                    InitPagesPreview();
                }
            }



        }
        /// <summary>
        /// 应用到所有其它页面
        /// </summary>
        public void ApplyToOtherPages()
        {
            // Pushes the current page's item styles onto every other page; see ApplyToPage for
            // which items are changed.
            if (GetCurrentPage().Items.Count == 0) return;
            foreach (PageVO page in this.ProjectVO.Pages)
            {
                if (!CurrentPageVO.Equals(page))
                {
                    ApplyToPage(page);
                }
            }
            if (_isChange)
            {
                InitPagesPreview();
            }
        }
        /// <summary>
        /// Like ApplyToOtherPages but only for pages listed after the current one.
        /// </summary>
        public void ApplyToFllowPages()
        {
            if (GetCurrentPage().Items.Count == 0) return;
            bool findCurrentPage = false;
            foreach (PageVO page in ProjectVO.Pages)
            {
                if (findCurrentPage)
                {
                    ApplyToPage(page);
                }
                // The flag is set after the apply check, so the current page itself is skipped and
                // only later pages are changed.
                if (CurrentPageVO.Equals(page))
                    findCurrentPage = true;
            }
            if (_isChange)
            {
                InitPagesPreview();
            }
        }
        /// <summary>
        /// Copies the current page's item settings onto the target page item by item, by position.
        /// Pages whose item counts differ, or that are empty, are left alone. Any exception stops
        /// the rest of this page without notice.
        /// </summary>
        private void ApplyToPage(PageVO page)
        {
            try
            {
                List<DrawItemVO> sourceItems = GetCurrentPage().Items;
                if (sourceItems.Count == 0) return;
                List<DrawItemVO> items = page.Items;
                if (items.Count == 0) return;
                if (items.Count != sourceItems.Count) return;
                for (int j = 0; j < sourceItems.Count; j++)
                {
                    DrawItemVO itemVo = items[j];
                    DrawItemVO sourceItemVo = sourceItems[j];
                    // Items are paired only when both positions hold the same class; for example a
                    // DrawText at index 2 on both pages is updated, while a DrawText paired with a
                    // barcode is skipped.
                    if (sourceItemVo.ClassName.Equals(itemVo.ClassName))
                    {
                        // The class name is resolved against a named assembly; only the three
                        // text-like types below are changed, all other matched items stay as they
                        // were.
                        Type t = Type.GetType(itemVo.ClassName + ",HandyLabels.Libcore");
                        if (t == typeof(DrawText))
                        {
                            // text不继承变量
                            string text = (JsonConvert.DeserializeObject(itemVo.Json, t) as DrawText).Text;
                            // The source item's settings are taken over while the target keeps its
                            // own text: a source DrawText "A" in bold paired with a target
                            // DrawText "B" becomes bold text "B".
                            DrawText tdt = (DrawText)JsonConvert.DeserializeObject(sourceItemVo.Json, t);
                            tdt.InitText(text);
                            itemVo.Json = JsonConvert.SerializeObject(tdt, jsonSerializerSettings);
                        }
                        else if (t == typeof(DrawArrangeText))
                        {
                            // text不继承变量
                            string text = (JsonConvert.DeserializeObject(itemVo.Json, t) as DrawArrangeText).Text;
                            DrawArrangeText tdt = (DrawArrangeText)JsonConvert.DeserializeObject(sourceItemVo.Json, t);
                            tdt.Text = text;
                            itemVo.Json = JsonConvert.SerializeObject(tdt, jsonSerializerSettings);
                        }
                        else if (t == typeof(DrawDatetime))
                        {
                            // text不继承变量
                            string text = (JsonConvert.DeserializeObject(itemVo.Json, t) as DrawDatetime).Text;
                            DrawDatetime tdt = (DrawDatetime)JsonConvert.DeserializeObject(sourceItemVo.Json, t);
                            tdt.InitText(text);
                            itemVo.Json = JsonConvert.SerializeObject(tdt, jsonSerializerSettings);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// A lone object is locked whether or not it is selected; with several objects only the
        /// selected ones are locked.
        /// </summary>
        public void Lock()
        {
            List<DrawObject> drawObjects = this.DrawArea.items;
            if (drawObjects.Count == 1)
            {
                drawObjects[0].Locked = true;
            }
            else if (drawObjects.Count > 1)
            {
                foreach (var i in drawObjects)
                {
                    if (i.Selected)
                    {
                        i.Locked = true;
                    }
                }
            }
            else
            {
                // 啥也不做
            }
            this.DrawArea.Invalidate();
        }
        /// <summary>
        /// Mirrors Lock: a lone object is unlocked regardless of selection, otherwise only selected
        /// objects.
        /// </summary>
        public void Unlock()
        {
            List<DrawObject> drawObjects = this.DrawArea.items;
            if (drawObjects.Count == 1)
            {
                drawObjects[0].Locked = false;
            }
            else if (drawObjects.Count > 1)
            {
                foreach (var i in drawObjects)
                {
                    if (i.Selected)
                    {
                        i.Locked = false;
                    }
                }
            }
            else
            {
                // 啥也不做
            }
            this.DrawArea.Invalidate();
        }
        /// <summary>
        /// With several objects only the one whose Id matches is unlocked; a lone object is
        /// unlocked whatever its Id.
        /// </summary>
        public void LayerUnlock(int id)
        {
            List<DrawObject> drawObjects = DrawArea.items;
            if (drawObjects.Count == 1)
            {
                drawObjects[0].Locked = false;
            }
            else if (drawObjects.Count > 1)
            {
                foreach (var i in drawObjects)
                {
                    if (i.Id.Equals(id))
                    {
                        i.Locked = false;
                    }
                }
            }
            else
            {
                // 啥也不做
            }
            DrawArea.Invalidate();
        }
        /// <summary>
        /// Scans the sub-page tabs, not ProjectVO.Pages, and ignores tabs whose Tag is not a
        /// PageVO.
        /// </summary>
        public bool HasEmptyPage()
        {
            foreach (TabPage tabPage in tabSubPages.TabPages)
            {
                PageVO pageVO = tabPage.Tag as PageVO;
                if (pageVO != null && pageVO.IsEmpty)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Gives each selected object a Clone() of the area's default colour format and tells it to
        /// refresh its colours.
        /// </summary>
        public void ChangeColor()
        {
            List<DrawObject> drawObjects = DrawArea.SelectionObjects;
            foreach (DrawObject drawObj in drawObjects)
            {
                drawObj.ColorFormat = DrawArea.DefaultColorFormat.Clone();
                if (drawObj is DrawRectangle)
                {
                    // Rectangles draw their fill from BackColor, so it is set to the fill colour
                    // taken from the default format.
                    drawObj.ColorFormat.BackColor = drawObj.ColorFormat.FillColor;
                }
                drawObj.ColorChanged();
            }
            DrawArea.Invalidate();
        }
        /// <summary>
        /// Returns true as soon as any item on any page lies outside the usable paper area.
        /// </summary>
        public bool HasItemOutOfArea()
        {
            RectangleF pageRectangle = DrawArea.PageBackground.PaperAvailableBounds;
            if (DrawArea.PageAutoSize)
            {
                // Auto-size pages have no fixed length, so the check area is stretched to 1000
                // units minus padding times DPI; with left and right padding of 2 and a DPI of 8,
                // the width is (1000 - 4) * 8 = 7968.
                float width = (1000f - DrawArea.PageBackground.Padding.Left - DrawArea.PageBackground.Padding.Right) * DrawArea.DPI;  // 拉长页面
                pageRectangle.Width = width;
                // Vertical pages also get the same stretch in height, worked out from the top and
                // bottom padding.
                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                {
                    width = (1000f - DrawArea.PageBackground.Padding.Top - DrawArea.PageBackground.Padding.Bottom) * DrawArea.DPI;  // 拉长页面
                    pageRectangle.Height = width;
                }
            }
            // Widens each side by one pixel so that items lying exactly on the edge are not
            // reported through rounding.
            pageRectangle.Inflate(1f, 1f);  //允许最大误差1像素
            for (int i = 0; i < _projectVO.Pages.Count; i++)
            {
                PageVO pageVO = _projectVO.Pages[i];
                foreach (var item in pageVO.Items)
                {
                    // Each stored item is rebuilt from its JSON using the type information in the
                    // shared settings, so this check covers every page, not only the one on
                    // screen.
                    DrawObject drawObj = (DrawObject)JsonConvert.DeserializeObject(item.Json, jsonSerializerSettings);
                    if (drawObj.IsOutOfRect(pageRectangle))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void tsmAdaptive_Click(object sender, EventArgs e)
        {
            List<DrawObject> drawObjects = DrawArea.SelectionObjects;
            Rectangle pageRectangle = DrawArea.PageBackground.PaperAvailableBounds;
            // Shrinks the paper bounds by one pixel per side so that fitted objects stay inside
            // the area HasItemOutOfArea checks.
            pageRectangle.Inflate(-1, -1);
            foreach (DrawObject drawObject in drawObjects)
            {
                drawObject.ChangeBounds(pageRectangle);
            }
            DrawArea.Invalidate();
        }

        private void tsmClear_Click(object sender, EventArgs e)
        {
            // Acts only on the first selected object, and only when it is a table.
            if (DrawArea.SelectionObjects[0] is DrawTable)
            {
                DrawArea.CommandClearCell(DrawArea.SelectionObjects[0] as DrawTable);
                DrawArea.Invalidate();
            }
        }

        private void tsbCollect_Click(object sender, EventArgs e)
        {
            // Shows a warning when nothing is selected.
            if (DrawArea.SelectionObjects.Count <= 0)
            {
                MessageBox.Show("请选择需要收藏的对象", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            pnlPageView.Visible = false;
        }

        /// <summary>
        /// Points `pages` at the project's page list and rebuilds the preview; does nothing without
        /// a project, and exceptions are dropped.
        /// </summary>
        public void InitPagesPreview()
        {
            try
            {
                if (ProjectVO == null)
                {
                    return;
                }
                else
                {
                    pages = ProjectVO.Pages;
                    PageView();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Each list entry's Value is the JSON of a PageVO; entries are matched to the current page
        /// by Name, and a later match overwrites an earlier one.
        /// </summary>
        public void SelectPagesPreview()
        {
            int count = lvPageList.DataSource == null ? 0 : lvPageList.DataSource.Count;
            for (int i = 0; i < count; i++)
            {
                string json = lvPageList.DataSource[i].Value;
                PageVO pageVO = JsonConvert.DeserializeObject<PageVO>(json);
                if (pageVO.Name == CurrentPageVO.Name)
                {
                    lvPageList.SelectedItem.DataSource = lvPageList.DataSource[i];
                }
            }
        }
        /// <summary>
        /// With a text or barcode selected and isDelete set, that object drops the given column
        /// binding and rebinds to the current Excel row. Otherwise the preview entry of the current
        /// page is rebuilt with its text bound to that row.
        /// </summary>
        public void UpdatePageView(int column = 0, bool isDelete = false)
        {
            DrawObject drawObject = DrawArea.FirstSelectionObject;
            if ((drawObject as DrawText) != null && isDelete)
            {
                drawObject.RowIndex = ShareMemery.PrintExcel.PageIndex;
                drawObject.DataGridViewColumnIndexList.Remove(column);
                (drawObject as DrawText).BindDbData(false);
                DrawArea.Invalidate();
            }
            else if ((drawObject as DrawBarCode) != null && isDelete)
            {
                drawObject.RowIndex = ShareMemery.PrintExcel.PageIndex;
                drawObject.DataGridViewColumnIndexList.Remove(column);
                (drawObject as DrawBarCode).BindDbData(false);
                DrawArea.Invalidate();
            }
            else
            {
                for (int i = 0; i < lvPagesPreview.Items.Count; i++)
                {
                    // Matches preview items to the current page by PageOrderIndex; the focused
                    // item's index is then used to pick the entry from `pages`.
                    if (CurrentPageVO.PageOrderIndex == ((PageVO)lvPagesPreview.Items[i].Tag).PageOrderIndex)
                    {
                        lvPagesPreview.Items[i].Focused = true;
                    }
                }
                if (lvPagesPreview.FocusedItem == null) return;
                var index = lvPagesPreview.FocusedItem.Index;
                PageVO tPageVO = new PageVO();
                tPageVO.IsMultiStage = true;
                // Pages whose names contain "布局" are renamed to the localized "新建标签" plus their
                // index; others keep their name.
                tPageVO.Name = pages[index].Name.Contains("布局") ? MultiLanguage.GetContorlText("新建标签") + index.ToString() : pages[index].Name;
                tPageVO.IsAutoSize = pages[index].IsAutoSize;
                for (int j = 0; j < pages[index].Items.Count; j++)
                {
                    string json = pages[index].Items[j].Json;
                    object drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);

                    if (drawObj as DrawText != null)
                    {
                        DrawText tDrawText = drawObj as DrawText;
                        tDrawText.RowIndex = ShareMemery.PrintExcel.PageIndex;
                        tDrawText.BindDbData(pages[index].IncludeTitle);
                        tDrawText.BuildCharacterAttributes(false);
                        DrawItemVO tDrawItemVO = new DrawItemVO();
                        tDrawItemVO.ClassName = pages[index].Items[j].ClassName;
                        tDrawItemVO.Json = JsonConvert.SerializeObject(tDrawText, jsonSerializerSettings);
                        // When deleting, a text item whose first bound column is the deleted
                        // column is left out of the rebuilt page.
                        if (tDrawText.DataGridViewColumnIndexList != null && isDelete && tDrawText.DataGridViewColumnIndexList[0] == column)
                        {

                        }
                        else
                        {
                            tPageVO.Items.Add(tDrawItemVO);
                        }
                        tPageVO.ColumnIndex = pages[index].ColumnIndex;
                    }
                    else
                    {
                        // Non-text items are copied over unchanged.
                        tPageVO.Items.Add(pages[index].Items[j]);
                    }
                }
                tPageVO.PageLength = pages[index].PageLength;
                tPageVO.PageModel = pages[index].PageModel;
                tPageVO.PageOrderIndex = pages[index].PageOrderIndex;
                tPageVO.ShowIndex = lvPagesPreview.Items.Count;
                // The rebuilt page replaces the old entry in `pages` and is marked multi-stage,
                // then the preview and tab selection are refreshed.
                pages[index] = tPageVO;
                PageView();
                SelectTabPage(tPageVO);
            }
        }
        /// <summary>
        /// Rebuilds the page preview list from `pages`, naming each entry "新建标签" plus its 1-based
        /// position. It also updates the page counter and the save drop-down.
        /// </summary>
        public void PageView()
        {
            lvPageList.DataSource = null;
            pageList.Clear();
            pageItem.Clear();
            for (int i = 0; i < pages.Count; i++)
            {
                if (!pages[i].IsMultiStage)
                {
                    PageVO tPageVO = new PageVO();
                    tPageVO.IsMultiStage = false;
                    tPageVO.Name = MultiLanguage.GetContorlText("新建标签") + (i + 1).ToString();
                    tPageVO.IsAutoSize = pages[i].IsAutoSize;
                    tPageVO.Items = pages[i].Items;
                    tPageVO.PageLength = pages[i].PageLength;
                    tPageVO.PageModel = pages[i].PageModel;
                    tPageVO.PageOrderIndex = pages[i].PageOrderIndex;
                    tPageVO.ShowIndex = lvPageList.DataSource == null ? 0 : lvPageList.DataSource.Count;
                    pageList.Add(tPageVO);
                }
                else
                {
                    PageVO tPageVO = new PageVO();
                    tPageVO.IsMultiStage = true;
                    tPageVO.Name = MultiLanguage.GetContorlText("新建标签") + (i + 1).ToString();
                    tPageVO.IsAutoSize = pages[i].IsAutoSize;
                    for (int j = 0; j < pages[i].Items.Count; j++)
                    {
                        string json = pages[i].Items[j].Json;
                        object drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);

                        if (drawObj as DrawText != null)
                        {
                            DrawText tDrawText = drawObj as DrawText;
                            tDrawText.RowIndex = ShareMemery.PrintExcel.PageIndex;
                            tDrawText.BuildCharacterAttributes(false);
                            DrawItemVO tDrawItemVO = new DrawItemVO();
                            tDrawItemVO.ClassName = pages[i].Items[j].ClassName;
                            tDrawItemVO.Json = JsonConvert.SerializeObject(tDrawText, jsonSerializerSettings);
                            tPageVO.Items.Add(tDrawItemVO);
                            tPageVO.ColumnIndex = pages[i].ColumnIndex;
                        }

                    }
                    tPageVO.Items = pages[i].Items;
                    tPageVO.PageLength = pages[i].PageLength;
                    tPageVO.PageModel = pages[i].PageModel;
                    tPageVO.PageOrderIndex = pages[i].PageOrderIndex;
                    tPageVO.ShowIndex = lvPageList.DataSource == null ? 0 : lvPageList.DataSource.Count;
                    pageList.Add(tPageVO);
                }
            }
            // Page count is a ceiling division: 7 pages with a PageSize of 5 gives (7 + 4) / 5 =
            // 2.
            lblPageCount.Text = "/ " + (((pages.Count) + PageSize - 1) / PageSize).ToString() + " 页";
            TotalCount = ((pages.Count) + PageSize - 1) / PageSize;
            txtPageIndex.Text = PageIndex.ToString();
            pageItem = pageList.ToList();
            List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < pageItem.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                item.ImageIndex = 0;
                item.Tag = pageItem[i];
                item.Text = pageItem[i].Name;
                values.Add(new KeyValuePair<string, string>(pageItem[i].Name, JsonConvert.SerializeObject(pageItem[i])));

            }
            // With two or more pages a third "保存所有文件" entry is added to a two-entry drop-down;
            // with fewer pages a three-entry drop-down loses that entry again.
            if (pageItem.Count >= 2)
            {
                string[] Btns = MainFromMinTop.Instance.DropDownBtn.Btns;
                if (Btns.Length == 2)
                {
                    ArrayList arrayList = new ArrayList(Btns);
                    arrayList.Add(MultiLanguage.GetContorlText("保存所有文件"));
                    MainFromMinTop.Instance.DropDownBtn.Btns = (string[])arrayList.ToArray(typeof(string));
                }
            }
            else
            {
                string[] Btns = MainFromMinTop.Instance.DropDownBtn.Btns;
                if (Btns.Length == 3)
                {
                    ArrayList arrayList = new ArrayList(Btns);
                    arrayList.RemoveAt(2);
                    MainFromMinTop.Instance.DropDownBtn.Btns = (string[])arrayList.ToArray(typeof(string));
                }
            }
            // Each data source entry pairs a page name with the page's JSON, which
            // SelectPagesPreview reads back.
            lvPageList.DataSource = values;
            textBoxExSearch.InputText = "1";
            labelCount.Text = lvPageList.DataSource.Count.ToString();
        }
    }
}
