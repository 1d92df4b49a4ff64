/*
 * Manages the sub-page tab strip and the drawing toolbar of a paint document. Right-clicking a tab
 * selects it and opens the page menu. Deselecting a tab saves the outgoing page into its PageVO
 * before the new tab's page is loaded into the drawing area. A page-changed event is then
 * published unless _projectPageChangedIgnoreFlag was raised by one of the programmatic selection
 * methods. Page deletion updates the project's page list, the tab pages and the page previews
 * together, and adds a fresh page when the last one is removed. Tool buttons mostly swap
 * DrawArea.ActiveTool or forward to DrawArea commands, and undo/redo re-attach draw objects to the
 * database grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aspose.Words;
using ExcelDataReader;
using Newtonsoft.Json;
using NLog;
using VelnoTix.DrawObjectPropertyForms;
using VelnoTix.Events;
using Vellevia.Forms;
using Vellevia.Interface.AliExpress;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Plugins;
using Vellevia.LibCore.Plugins.Exports;
using Vellevia.LibCore.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {
        #region 子页面相关

        /// <summary>
        /// Handles right-clicks only: it selects the tab under the cursor, shows the page menu
        /// above the click point, and enables the delete entries only while more than one page
        /// exists.
        /// </summary>
        private void tabSubPages_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point pt;
                // Hit-tests each tab rectangle so the menu acts on the clicked tab rather than the
                // previously selected one. A click outside every tab leaves the selection
                // unchanged.
                for (int i = 0; i < this.tabSubPages.TabPages.Count; i++)
                {
                    if (this.tabSubPages.GetTabRect(i).Contains(e.Location))
                    {
                        this.tabSubPages.SelectedIndex = i;
                        break;
                    }
                }
                pt = this.tabSubPages.PointToScreen(e.Location);
                // Shifts the point up by the menu's height so the menu opens above the cursor. For
                // example, a 120-pixel menu clicked at screen y=700 appears at y=580.
                pt.Offset(0, -this.pagesMenu.Height);
                this.pagesMenu.Show(pt);
                // With a single page, both delete entries are disabled, so this menu can never
                // take the project down to zero pages.
                this.tsmPagesDelete.Enabled = this.ProjectVO.Pages.Count > 1;
                this.tsmDeleteAfterPages.Enabled = this.ProjectVO.Pages.Count > 1;
            }
        }

        /// <summary>
        /// 取消标签页切换，保存页面信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabSubPages_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Runs before the selection leaves the tab, so edits on the outgoing page are written
            // into its PageVO before InitPaintboardByPageVO loads the incoming page.
            BuildCurrentPageVO();           
        }

        /// <summary>
        /// 切换标签页，更新画板
        /// </summary>
        private void tabSubPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no tab is selected, for example after every tab has been
            // removed, and then there is no page to load.
            if (this.tabSubPages.SelectedIndex == -1) return;
            InitPaintboardByPageVO();
            RightSideToolForm.Instance.InitDrawItemsPreview();
            ProjectVO.OpenedPageIndex = tabSubPages.SelectedIndex;
            // The board and previews are reloaded either way. Only the bus event is skipped while
            // SelectTabPage or the multi-stage methods hold the flag.
            if (_projectPageChangedIgnoreFlag) 
                return;
            Buses.MainBus.Publish(new ProjectPageChangedEvent(this.CurrentPageVO));
        }
        /// <summary>
        /// Selects the tab whose Tag equals pageVO without publishing ProjectPageChangedEvent.
        /// Assigning SelectedTab fires SelectedIndexChanged, so the flag must be raised around the
        /// assignment. If no tab matches, the selection stays as it was.
        /// </summary>
        internal void SelectTabPage(PageVO pageVO)
        {
            this._projectPageChangedIgnoreFlag = true;
            foreach (TabPage page in tabSubPages.TabPages)
            {
                // Each tab's Tag holds its PageVO, and Equals is called on it, so every tab is
                // expected to carry a non-null Tag.
                if (page.Tag.Equals(pageVO))
                {
                    tabSubPages.SelectedTab = page;
                    break;
                }
            }
            this._projectPageChangedIgnoreFlag = false;
        }

         //更新多段场合大程排版标签状态
        internal void SelectTabPageMultiStage(PageVO pageVO)
        {           
            // Selects pageVO's tab only when that page is multi-stage. It then walks every draw
            // item of the active document and reloads the spreadsheet-bound ones for pageVO's row.
            try
            {
                this._projectPageChangedIgnoreFlag = true;
                //更改多段状态
                foreach (TabPage page in tabSubPages.TabPages)
                {
                    // Only items bound to the spreadsheet get the page's row; other text items
                    // just leave edit mode. Exceptions anywhere in this method are swallowed by
                    // the catch, which clears the ignore flag.
                    bool multiStageFlag = (bool)page.Tag.Equals(pageVO) && (page.Tag as PageVO).IsMultiStage;
                    // A page that is not multi-stage leaves the current tab selected, but the item
                    // updates below still run for it.
                    if (multiStageFlag)
                    {
                        tabSubPages.SelectedTab = page;
                        break;
                    }
                }
                // Items are taken from MainForm's currently activated document, not from this
                // instance's DrawArea.
                for (var i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
                {
                    var drowItem = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i];
                    // True for DrawText and any type derived from it. It gates the text branch
                    // below.
                    var TextFlag = (drowItem as DrawText) != null;
                    if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i].IsBdExcel)
                    {
                        RotationAngle drowItemRo = drowItem.RotationAngle;

                        if (TextFlag)
                        {
                            // Word-wrapped bound text is switched to fit both its bounds and its
                            // font size before the row's text is loaded into it.
                            if ((drowItem as DrawText).IsWordWrap)
                            {
                                (drowItem as DrawText).FitBounds = true;
                                (drowItem as DrawText).FitFontSize = true;
                            }

                            if (pageVO.IsMultiStage)
                            {
                                // The segment-length lookup applies only to multi-stage pages
                                // while the current printer is SPA1, SPA2 or SPX1.
                                if (MainForm.Instance._currentPrinter == PrinterSeries.SPA1 || MainForm.Instance._currentPrinter == PrinterSeries.SPA2 || MainForm.Instance._currentPrinter == PrinterSeries.SPX1)
                                {
                                    #region  SPA1 SPA2获取段长最大值

                                    object[] Paddings = null;
                                    // Scans every spreadsheet column for one whose name contains
                                    // "段长". When several match, each match replaces Paddings, so
                                    // the last matching column is used.
                                    for (int index = 0; index < PrintExcel.ExcelData.Columns.Count; index++)
                                    {
                                        string columnName = PrintExcel.ExcelData.Columns[index].ColumnName.ToString();
                                        if (PrintExcel.ExcelData.Columns[columnName].ToString().Contains("段长"))
                                        {
                                            if (Paddings == null)
                                            {
                                                Paddings = new object[PrintExcel.ExcelData.Rows.Count];
                                            }
                                            // Copies the whole column, one entry per data row in
                                            // row order, so Paddings[pageVO.RowIndex] is this
                                            // page's segment length.
                                            Paddings = (from d in PrintExcel.ExcelData.AsEnumerable() select d.Field<object>(columnName)).ToArray();
                                        }
                                    }

                                    // An empty or null first cell means the column is treated as
                                    // unused, and the toolbar value is left alone.
                                    if (Paddings != null && Paddings[0] != null && !string.IsNullOrEmpty(Paddings[0].ToString()))
                                    {
                                        if ((drowItem as DrawText).IsBdExcel)
                                        {
                                            float padding;
                                            // Cells that do not parse as a float leave the toolbar
                                            // untouched. Convert.ToInt32 rounds a parsed value to
                                            // the nearest integer, e.g. "35.6" becomes 36.
                                            if (float.TryParse(Convert.ToString(Paddings[pageVO.RowIndex]), out padding))
                                            {
                                                // Pushes the row's segment length into the page
                                                // toolbar group.
                                                MainForm.Instance.paintToolbarGroupPage.AttributeValue(Convert.ToInt32(padding));
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }

                            (drowItem as DrawText).RowIndex = pageVO.RowIndex;
                            (drowItem as DrawText).UpdateExcelText(pageVO.RowIndex, pageVO.IsMerge, pageVO.IncludeTitle, (int)drowItem.Bounds.Width);
                        }

                        // Bound bar codes go through the same segment-length lookup as text. They
                        // then reload from the page's row using their own IsMerge and
                        // IsIncludeTitle, not the page's values.
                        if (drowItem is DrawBarCode)
                        {
                            if (pageVO.IsMultiStage)
                            {
                                if (MainForm.Instance._currentPrinter == PrinterSeries.SPA1 || MainForm.Instance._currentPrinter == PrinterSeries.SPA2 || MainForm.Instance._currentPrinter == PrinterSeries.SPX1)
                                {
                                    #region  SPA1 SPA2获取段长最大值

                                    // Same column scan as in the text branch: the last column
                                    // whose name contains "段长" supplies the per-row values.
                                    object[] Paddings = null;
                                    for (int index = 0; index < PrintExcel.ExcelData.Columns.Count; index++)
                                    {
                                        string columnName = PrintExcel.ExcelData.Columns[index].ColumnName.ToString();
                                        if (PrintExcel.ExcelData.Columns[columnName].ToString().Contains("段长"))
                                        {
                                            if (Paddings == null)
                                            {
                                                Paddings = new object[PrintExcel.ExcelData.Rows.Count];
                                            }
                                            Paddings = (from d in PrintExcel.ExcelData.AsEnumerable() select d.Field<object>(columnName)).ToArray();
                                        }
                                    }

                                    if (Paddings != null && Paddings[0] != null && !string.IsNullOrEmpty(Paddings[0].ToString()))
                                    {
                                        if ((drowItem as DrawBarCode).IsBdExcel)
                                        {
                                            float padding;
                                            // Same parse and rounding as for text: an unparseable
                                            // cell skips the toolbar update.
                                            if (float.TryParse(Convert.ToString(Paddings[pageVO.RowIndex]), out padding))
                                            {
                                                MainForm.Instance.paintToolbarGroupPage.AttributeValue(Convert.ToInt32(padding));
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }

                            (drowItem as DrawBarCode).RowIndex = pageVO.RowIndex;
                            (drowItem as DrawBarCode).UpdateExcelBarCode(pageVO.RowIndex, (drowItem as DrawBarCode).IsMerge, (drowItem as DrawBarCode).IsIncludeTitle);
                        }
                    }
                    else
                    {
                        if (drowItem is DrawText)
                        {
                            (drowItem as DrawText).InEdit = false;
                        }
                    }
                }
                // Repaints once, after every item has been updated.
                MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.Invalidate();
                this._projectPageChangedIgnoreFlag = false;
            }
            catch (Exception)
            {
                // Items after the one that failed keep their previous row content.
                this._projectPageChangedIgnoreFlag = false;
            }
        }

        /// <summary>
        /// Selects pageVO's tab under the same multi-stage condition as SelectTabPageMultiStage. It
        /// then only takes every text item of the active document out of edit mode, with no row
        /// updates.
        /// </summary>
        internal void SetDrawTextNoInEdit(PageVO pageVO)
        {
            try
            {
                this._projectPageChangedIgnoreFlag = true;
                //更改多段状态
                foreach (TabPage page in tabSubPages.TabPages)
                {
                    bool multiStageFlag = (bool)page.Tag.Equals(pageVO) && (page.Tag as PageVO).IsMultiStage;
                    if (multiStageFlag)
                    {
                        tabSubPages.SelectedTab = page;
                        break;
                    }
                }
                for (var i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
                {
                    var drowItem = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i];
                    // Applies to all DrawText items, bound to the spreadsheet or not.
                    if (drowItem is DrawText)
                    {
                        (drowItem as DrawText).InEdit = false;
                    }
                }
                // Invalidates so items that just left edit mode are repainted.
                MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.Invalidate();
                this._projectPageChangedIgnoreFlag = false;
            }
            catch (Exception)
            {
                // Clearing the flag here keeps later tab changes publishing page-change events
                // even after an exception.
                this._projectPageChangedIgnoreFlag = false;
            }
        }

        /// <summary>
        /// Removes the page from the project, then removes the first tab whose Tag equals it. It
        /// then rebuilds whichever preview the current UI mode uses: the local list in minimal
        /// mode, otherwise the right-side tool form.
        /// </summary>
        private void RemoveSubPage(PageVO page)
        {
            this.ProjectVO.RemovePageVO(page);
            foreach (TabPage item in this.tabSubPages.TabPages)
            {
                if (item.Tag.Equals(page))
                {
                    this.tabSubPages.TabPages.Remove(item);
                    break;
                }
            }
            // MultiLanguage.IsMinimal chooses between the local page preview and RightSideToolForm
            // throughout this file.
            if (MultiLanguage.IsMinimal)
                InitPagesPreview();
            else
                RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
        }
        #endregion

        #region 页面菜单

        private void tsmPagesAdd_Click(object sender, EventArgs e)
        {

             CreateNewSubPage();
        }

        public void tsmPagesDelete_Click(object sender, EventArgs e)
        {
            // Deletion cannot be undone, so only a Yes answer deletes the page and marks the
            // document as modified.
            DialogResult result = MessageBox.Show(this, MultiLanguage.GetContorlText("删除标签页无法恢复，确定要删除吗"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                DeleteCurrentSubPage();
                ModifyFlag = true;
            }
        }

        public void tsmDeleteAfterPages_Click(object sender, EventArgs e)
        {
            // Removes every page after the selected one, then the selected page itself. The order
            // matters: DeleteAfterSubPages finds its boundary from the selected tab, which
            // DeleteCurrentSubPage then removes.
            DialogResult result = MessageBox.Show(this, MultiLanguage.GetContorlText("删除标签页无法恢复，确定要删除吗"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                DeleteAfterSubPages();
                DeleteCurrentSubPage();
                ModifyFlag = true;
            }
        }

        /// <summary>
        /// Only asks the project to add a page; this method itself touches neither the tabs nor the
        /// drawing area.
        /// </summary>
        public void CreateNewSubPage()
        {
            this.ProjectVO.AddNewPageVO();
        }
        /// <summary>
        /// 删除当前选中页面
        /// </summary>
        internal void DeleteCurrentSubPage()
        {
            // In minimal mode, deletion is driven by the preview list: the remaining pages are
            // renumbered and the first preview item is selected. Otherwise the selected tab is
            // removed and the right-side previews are rebuilt.
            if (MultiLanguage.IsMinimal)
            {
                // Needs at least one selected preview item, because SelectedItems[0] is read
                // unconditionally.
                PageVO vo = lvPagesPreview.SelectedItems[0].Tag as PageVO;
                // count is lowered only when the current page sits before the selected preview
                // page. For example, current order 1 and selected order 3 lowers it, while current
                // order 3 and selected order 1 does not.
                if (CurrentPageVO.PageOrderIndex < vo.PageOrderIndex)
                {
                    count--;
                }
                this.ProjectVO.RemovePageVO(CurrentPageVO);
                // Empties the active layer so the deleted page's objects do not stay on the board.
                this.DrawArea.ActiveLayer.Graphics.Clear();
                // Keeps the project from being left with no page: removing the last page
                // immediately adds a fresh one.
                if (this.ProjectVO.Pages.Count == 0)
                {
                    CreateNewSubPage();
                    this.DrawArea.Invalidate();
                }
                // Renumbers so order indexes stay 0-based and contiguous, with names following
                // them. After deleting the second of three pages, the rest become orders 0 and 1,
                // named with the localized 页面 text plus 1 and 2.
                for (int i = 0; i < ProjectVO.Pages.Count; i++)
                {
                    ProjectVO.Pages[i].PageOrderIndex = i;
                    ProjectVO.Pages[i].Name = MultiLanguage.GetContorlText("页面") + (i + 1).ToString();
                }
                InitPagesPreview();

                //选中索引0位置
                if (lvPagesPreview.Items.Count > 0)
                {
                    // Selects the first preview item and gives the list focus.
                    lvPagesPreview.Items[0].Selected = true;
                    lvPagesPreview.Select();
                }

                this.DrawArea.Invalidate();
            }
            else
            {
                //删除pageVO所在的页面
                this.ProjectVO.RemovePageVO(CurrentPageVO);
                // Clears the board before the tab is removed, so the outgoing page's objects are
                // not shown on whichever tab becomes selected.
                this.DrawArea.ActiveLayer.Graphics.Clear();
                this.tabSubPages.TabPages.Remove(this.tabSubPages.SelectedTab);
                if (this.ProjectVO.Pages.Count == 0)
                {
                    // Same guarantee as in minimal mode: the project always keeps at least one
                    // page.
                    this.CreateNewSubPage();
                    this.DrawArea.Invalidate();
                }

                RightSideToolForm.Instance.InitDrawItemsPreview();
                RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);

                // When no multi-stage page remains, the right-side form switches to its second tab
                // and drops the Excel import tab if it is present.
                bool hasMultiStage = this.ProjectVO.Pages.Exists(m => m.IsMultiStage);
                if ((!hasMultiStage) && (!MultiLanguage.IsMinimal))
                {
                    MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedIndex = 1;
                    if (MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Contains(MainForm.Instance.m_rightsideToolForm.tabExcelControl))
                    {
                        //移除导入Excel表格功能标签页面
                        MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Remove(MainForm.Instance.m_rightsideToolForm.tabExcelControl);
                    }
                }
            }
        }
        // 删除之后所有页面
        internal void DeleteAfterSubPages()
        {
            int i = 0;
            // The selected tab's Tag gives the boundary page. A null Tag ends the call with
            // nothing removed.
            PageVO Selectvo = (PageVO)this.tabSubPages.SelectedTab.Tag;
            if (Selectvo == null)
                return;
            // i ends up as the selected page's position in the project's page list. If the page is
            // not found, i equals the page count and the loop below removes nothing.
            foreach (PageVO vo in ProjectVO.Pages)
            {
                if (Selectvo.Equals(vo))
                {
                    break;
                }
                i++;
            }

            // Walks tabs from the last one down to just after position i, so each removal does not
            // shift indexes still to be visited; j > 0 always keeps the first tab. For example,
            // with 5 tabs and the third selected (i=2), tabs 4 and 3 are removed.
            for (int j = this.tabSubPages.TabPages.Count - 1; j > 0 && j > i; j--)
            {
                PageVO vo = this.tabSubPages.TabPages[j].Tag as PageVO;

                this.ProjectVO.RemovePageVO(vo);
                this.tabSubPages.TabPages.Remove(this.tabSubPages.TabPages[j]);
            }
            // In minimal mode the preview is rebuilt only when _isChange is set.
            if (MultiLanguage.IsMinimal)
            {
                if (_isChange)
                    InitPagesPreview();
            }
            else
            {
                RightSideToolForm.Instance.InitDrawItemsPreview();
                RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
            }


        }
        // 当前之后所有页面应用
        internal void ApplicationAfterSubPages()
        {
            // Copies the current page's PageLength to every page after the selected one, finding
            // the boundary position the same way as DeleteAfterSubPages.
            int i = 0;
            PageVO Selectvo = (PageVO)this.tabSubPages.SelectedTab.Tag;
            if (Selectvo == null)
                return;
            foreach (PageVO vo in ProjectVO.Pages)
            {
                if (Selectvo.Equals(vo))
                {
                    break;
                }
                i++;
            }

            // j walks tab positions but indexes ProjectVO.Pages, so the tab strip and the page
            // list must be in the same order.
            for (int j = this.tabSubPages.TabPages.Count - 1; j > 0 && j > i; j--)
            {
               
                // For example, with 4 pages, the second selected (i=1) and PageLength 100, pages 3
                // and 2 receive 100, while pages 1 and 0 are unchanged.
                this.ProjectVO.Pages[j].PageLength = this.CurrentPageVO.PageLength;
               
            }

        }

        internal void DeleteAllSubPages()
        {
            // Removes from the last tab to the first so the index stays valid. The project and tab
            // strip end up empty, and no replacement page is created here.
            for (int i = this.tabSubPages.TabPages.Count - 1; i >= 0; i--)
            {
                PageVO vo = this.tabSubPages.TabPages[i].Tag as PageVO;
                this.ProjectVO.RemovePageVO(vo);
                DrawArea.ActiveLayer.Graphics.Clear();
                this.tabSubPages.TabPages.Remove(this.tabSubPages.TabPages[i]);
            }
            if (MultiLanguage.IsMinimal)
            {
                if (_isChange)
                    InitPagesPreview();
            }
            else
            {
                RightSideToolForm.Instance.InitDrawItemsPreview();
                RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
            }
        }
        #endregion

        #region 工具类命令

        private void tsbPointer_Click(object sender, EventArgs e)
        {
            // Switches back to the selection pointer.
            this.DrawArea.ActiveTool = this.DrawArea.ToolPointer;
        }

        private void tsbText_ButtonClick(object sender, EventArgs e)
        {
            // Horizontal text from the toolbar button. Unlike the menu items below, it does not
            // refresh the toolbar button states.
            this.DrawArea.ToolText.IsVertical = false;
            this.DrawArea.ActiveTool = (ToolBase)this.DrawArea.ToolText;
        }
        /// <summary>
        /// 横书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void toolStripMenuItemTextNormal_Click(object sender, EventArgs e)
        {
            this.DrawArea.ToolText.IsVertical = false;
            this.DrawArea.ActiveTool = (ToolBase)this.DrawArea.ToolText;

            // Refreshes the toolbar buttons to reflect the text tool now being active.
            UpdateToolScripButtonsStateByActiveTool(this.DrawArea.ActiveTool);

        }
        /// <summary>
        /// 竖书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemTextVertical_Click(object sender, EventArgs e)
        {
            // The same ToolText instance is reused, switched to vertical, so it stays vertical
            // until another text command resets IsVertical.
            this.DrawArea.ToolText.IsVertical = true;
            this.DrawArea.ActiveTool = (ToolBase)this.DrawArea.ToolText;

            UpdateToolScripButtonsStateByActiveTool(this.DrawArea.ActiveTool);


        }
        /// <summary>
        ///  电子编排
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemTextArrangement_Click(object sender, EventArgs e)
        {
            this.DrawArea.ActiveTool = this.DrawArea.ToolTextArrangement;
        }

        /// <summary>
        /// 线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbLine_ButtonClick(object sender, EventArgs e)
        {
            // The split button's Tag must hold a ToolStripMenuItem. Clicking the button replays
            // that item's Click, so it activates whichever tool the item selects.
            ToolStripMenuItem item = this.tsbLine.Tag as ToolStripMenuItem;
            item.PerformClick();
        }

        private void toolStripMenuItemLine_Click(object sender, EventArgs e)
        {
            this.DrawArea.ActiveTool = this.DrawArea.ToolLine;
        }

        private void toolStripMenuItemCurve_Click(object sender, EventArgs e)
        {
            this.DrawArea.ActiveTool = this.DrawArea.ToolCurve;
        }

        private void toolStripMenuItemGuideLine_Click(object sender, EventArgs e)
        {
            this.DrawArea.ActiveTool = this.DrawArea.ToolGuideLine;
        }

        /// <summary>
        /// 形状
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbShape_ButtonClick(object sender, EventArgs e)
        {
            // Same replay pattern as the line button, using the menu item stored in tsbShape.Tag.
            ToolStripMenuItem item = this.tsbShape.Tag as ToolStripMenuItem;
            item.PerformClick();
        }

        private void toolStripMenuItemRectangle_Click(object sender, EventArgs e)
        {
            this.DrawArea.ActiveTool = this.DrawArea.ToolRectangle;
        }

        private void toolStripMenuItemRoundRectangle_Click(object sender, EventArgs e)
        {
            this.DrawArea.ActiveTool = this.DrawArea.ToolRoundRectangle;
        }

        private void toolStripMenuItemEllipse_Click(object sender, EventArgs e)
        {
            this.DrawArea.ActiveTool = this.DrawArea.ToolEllipse;
        }

        private void toolStripMenuItemPolygon_Click(object sender, EventArgs e)
        {
            this.DrawArea.ActiveTool = this.DrawArea.ToolPolygon;
        }

        private void tsmTriangle_Click(object sender, EventArgs e)
        {
            this.DrawArea.ActiveTool = this.DrawArea.ToolTriangle;
        }

        private void toolStripMenuItemFillPie_Click(object sender, EventArgs e)
        {
            this.DrawArea.ActiveTool = this.DrawArea.ToolFillPie;
        }
        #endregion

        private void tsbtextsame_Click(object sender, EventArgs e)
        {
            // The toolbar button and the menu item both run TextSameToOtherPages.
            TextSameToOtherPages();
        }

        private void tsmTextSame_Click(object sender, EventArgs e)
        {
            TextSameToOtherPages();
        }

        private void tsmArrow_Click(object sender, EventArgs e)
        {
            this.DrawArea.ActiveTool = DrawArea.ToolArrow;
        }

        private void tsbCut_Click(object sender, EventArgs e)
        {
            // Cut, copy, paste and delete are all delegated to DrawArea commands.
            this.DrawArea.CommandCut();
        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandCopy();
        }

        private void tsbPaste_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandPaste();
        }

        private void tsbUndo_Click(object sender, EventArgs e)
        {
            // Undo and redo can bring back objects, so their database-grid binding is refreshed
            // afterwards.
            this.DrawArea.CommandUndo();
            //撤销重做
            DatabaseUnbind();
        }

        private void tsbRedo_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandRedo();
            //撤销重做
            DatabaseUnbind();
        }

        /// <summary>
        /// Does nothing unless the database window is visible. Otherwise it selects all objects to
        /// reach each one via SelectionObjects, gives those with column indexes the window's grid
        /// and clears it on the rest, then redraws and unselects; any prior selection is lost.
        /// </summary>
        private void DatabaseUnbind()
        {
            if (MainForm.Instance.m_databaseWindow.Visible)
            {
                DrawArea.CommandSelectAll();
                foreach (DrawObject drawObject in this.DrawArea.SelectionObjects)
                {
                    if (drawObject.DataGridViewColumnIndexList != null && MainForm.Instance.m_databaseWindow.Visible)
                    {
                        drawObject.DataGridView = MainForm.Instance.m_databaseWindow.GetDataGridView();
                    }
                    else
                    {
                        drawObject.DataGridView = null;
                    }
                }
                // Refresh repaints immediately, before the selection is cleared.
                DrawArea.Refresh();
                DrawArea.UnselectAll();
            }

        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandDelete();
        }

        /// <summary>
        /// The default parameters let other code call this directly, without event arguments.
        /// </summary>
        internal void TsbTable_Click(object sender = null, EventArgs e = null)
        {
            TableForm form = new TableForm();
            // The table is added to the board only when the dialog returns OK; Cancel leaves the
            // document unchanged.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                this.DrawArea.AddNewObject(form.DrawTable, false, true);
                this.DrawArea.Invalidate();
            }
        }
        #region 电缆
        private void tsbCable_Click(object sender, EventArgs e)
        {
            // Forwards to MainForm's insert-cable handler with the same sender and arguments.
            MainForm.Instance.tsmInsertCable_Click(sender, e);
        }
        #endregion

        private void tsbDatabase_Click(object sender, EventArgs e)
        {
            // Forwards to MainForm's Excel import handler with the same sender and arguments.
            MainForm.Instance.tsmImportExcel_Click(sender, e);
        }
    }
}
