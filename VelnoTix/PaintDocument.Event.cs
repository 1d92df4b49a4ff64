/*
 * Handles the events of the paint document's sub-page tabs and drawing toolbar. Switching to a
 * multi-stage page re-binds every Excel-bound text and barcode item on the active canvas to that
 * page's data row. For some printer series it also sends a segment length taken from the Excel
 * data to the page toolbar. The delete methods keep ProjectVO.Pages, the tab strip, the canvas
 * items and the right-side previews in step, removing each page from the project data before
 * removing its tab. The toolbar handlers mostly switch DrawArea.ActiveTool, or pass the click on
 * to DrawArea commands or MainForm handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using ExcelDataReader;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using VelnoTix.DrawObjectPropertyForms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;

namespace VelnoTix
{
    /// <summary>
    /// 绘图区
    /// </summary>
    public partial class PaintDocument
    {

        /// <summary>
        /// 选择子页同时切换页面内容
        /// </summary>
        internal void SelectTabPageMultiStage(PageVO pageVO)
        {
            // Re-binds the active canvas to the given page's Excel row. It first selects the
            // page's tab, then refreshes each Excel-bound item, then resizes and repaints.
            try
            {
                // The flag stays set for the whole refresh and is cleared at the end of the try
                // block, or when the refresh fails.
                this._projectPageChangedIgnoreFlag = true;

                foreach (TabPage tab in tabSubPages.TabPages)
                {
                    // Only a multi-stage page's tab is selected here; for any other page the
                    // current tab stays selected, but the items below are still refreshed.
                    if (tab.Tag.Equals(pageVO) && (tab.Tag as PageVO).IsMultiStage)
                    {

                        tabSubPages.SelectedTab = tab;
                        break;
                    }
                }
                // The loop walks the items of MainForm's currently activated document, which is
                // not necessarily this document's DrawArea.
                for (int i = 0;
                     i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count;
                     i++)
                {
                    DrawObject item = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i];
                    // Only items bound to Excel data get a new row; the else branch just takes
                    // every unbound text item out of edit mode.
                    if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i]
                        .IsBdExcel)
                    {

                        RotationAngle RotateItem = item.RotationAngle;
                        if (item is DrawText)
                        {
                            // Word-wrapped text is set to fit both its bounds and its font size,
                            // so that text from a longer or shorter row still fits the box.
                            if ((item as DrawText).IsWordWrap)
                            {
                                (item as DrawText).FitBounds = true;
                                (item as DrawText).FitFontSize = true;
                            }
                            else
                            {

                            }

                            if (pageVO.IsMultiStage)
                            {
                                // The segment length is pushed to the toolbar only for the listed
                                // printer series, and only when the current material allows
                                // segment lengths.
                                if ((MainForm.Instance._currentPrinter == PrinterSeries.X30Pro
                                     || MainForm.Instance._currentPrinter == PrinterSeries.X6
                                     || MainForm.Instance._currentPrinter == PrinterSeries.V20
                                     || MainForm.Instance._currentPrinter == PrinterSeries.X1_Pro
                                     || MainForm.Instance._currentPrinter == PrinterSeries.X1_H
                                     || MainForm.Instance._currentPrinter == PrinterSeries.X1_E
                                     || MainForm.Instance._currentPrinter == PrinterSeries.TS150)
                                    && this.SegmentLengthAllowedByMaterial())
                                {
                                    object[] ObjectLength = null;

                                    // Finds the Excel column whose name contains "段长" and copies
                                    // all its row values into ObjectLength; if several columns
                                    // match, the last one wins.
                                    for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                                    {
                                        string columnNameStr = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();
                                        if (ShareMemery.PrintExcel.ExcelData.Columns[columnNameStr].ToString().Contains("段长"))
                                        {
                                            if (ObjectLength == null)
                                            {
                                                ObjectLength =
                                                    new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                            }

                                            ObjectLength = ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                                .Select(d => d.Field<object>(columnNameStr))
                                                .ToArray<object>();
                                        }
                                    }

                                    // The column is used only if its first row has a non-empty
                                    // value; otherwise the toolbar keeps its current length.
                                    if (ObjectLength != null && ObjectLength[0] != null && !string.IsNullOrEmpty(ObjectLength[0].ToString()))
                                    {
                                        if ((item as DrawText).IsBdExcel)
                                        {

                                            // The page's RowIndex picks the row. A value that is
                                            // not numeric is skipped, and Convert.ToInt32 rounds
                                            // halves to even, so 12.5 gives 12 and 13.5 gives 14.
                                            if (float.TryParse(Convert.ToString(ObjectLength[pageVO.RowIndex]), out float Length))
                                            {
                                                MainForm.Instance.paintToolbarGroupPage.AttributeValue(
                                                      Convert.ToInt32(Length));
                                            }
                                        }
                                    }
                                }
                            }
                            // RowIndex is stored on the item before its text is rebuilt, so the
                            // item records which row it now shows; the text update uses the page's
                            // merge and title settings and the item's current width.
                            item.RowIndex = pageVO.RowIndex;

                            (item as DrawText).UpdateExcelText(pageVO.RowIndex, pageVO.IsMerge,
                                pageVO.IncludeTitle, (int)item.Bounds.Width);
                        }

                        // Barcodes follow the same segment-length steps as text items.
                        if (item is DrawBarCode)
                        {
                            if (pageVO.IsMultiStage)
                            {
                                if ((MainForm.Instance._currentPrinter == PrinterSeries.X30Pro
                                     || MainForm.Instance._currentPrinter == PrinterSeries.X6
                                     || MainForm.Instance._currentPrinter == PrinterSeries.V20
                                     || MainForm.Instance._currentPrinter == PrinterSeries.X1_Pro
                                     || MainForm.Instance._currentPrinter == PrinterSeries.X1_H
                                     || MainForm.Instance._currentPrinter == PrinterSeries.X1_E
                                     || MainForm.Instance._currentPrinter == PrinterSeries.TS150)
                                    && this.SegmentLengthAllowedByMaterial())
                                {
                                    object[] ObjectLength = null;

                                    for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                                    {
                                        string columnNameStr = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();
                                        if (ShareMemery.PrintExcel.ExcelData.Columns[columnNameStr].ToString().Contains("段长"))
                                        {
                                            if (ObjectLength == null)
                                            {
                                                ObjectLength =
                                                    new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                            }

                                            ObjectLength = ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                                .Select(d => d.Field<object>(columnNameStr))
                                                .ToArray<object>();
                                        }
                                    }

                                    if (ObjectLength != null && ObjectLength[0] != null && !string.IsNullOrEmpty(ObjectLength[0].ToString()))
                                    {
                                        if ((item as DrawBarCode).IsBdExcel)
                                        {

                                            if (float.TryParse(Convert.ToString(ObjectLength[pageVO.RowIndex]), out float Length))
                                            {
                                                MainForm.Instance.paintToolbarGroupPage.AttributeValue(
                                                    Convert.ToInt32(Length));
                                            }
                                        }
                                    }
                                }
                            }
                            // Unlike text items, barcodes take their merge and include-title
                            // options from the barcode itself rather than from pageVO.
                            item.RowIndex = pageVO.RowIndex;

                            (item as DrawBarCode).UpdateExcelBarCode(pageVO.RowIndex, (item as DrawBarCode).IsMerge,
                                (item as DrawBarCode).IsIncludeTitle);
                        }
                    }
                    else
                    {
                        if (item is DrawText)
                        {
                            (item as DrawText).InEdit = false;
                        }
                    }
                }

                // The page is auto-resized only after all items have their new content, since
                // their sizes may have changed.
                if (this.DrawArea.PageAutoSize)
                {
                    this.DrawArea.AutoAdjustPage();
                }
                // Repaints the activated document's canvas so the new row values appear.
                MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.Invalidate();

                this._projectPageChangedIgnoreFlag = false;
            }
            catch (Exception ee)
            {
                // Any exception ends the refresh without a message; items handled before it keep
                // their new row, and the flag is still cleared.
                this._projectPageChangedIgnoreFlag = false;
            }
        }

        /// <summary>
        /// Selects the page's tab the same way SelectTabPageMultiStage does, but only takes every
        /// text item out of edit mode, bound or not; pageVO is used just to find the tab.
        /// </summary>
        internal void SetDrawTextNoInEdit(PageVO pageVO)
        {
            try
            {
                this._projectPageChangedIgnoreFlag = true;


                foreach (TabPage tab in tabSubPages.TabPages)
                {
                    if (tab.Tag.Equals(pageVO) && (tab.Tag as PageVO).IsMultiStage)
                    {

                        tabSubPages.SelectedTab = tab;
                        break;
                    }
                }
                for (int i = 0;
                     i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count;
                     i++)
                {
                    DrawObject item = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i];
                    if (item is DrawText)
                    {
                        (item as DrawText).InEdit = false;
                    }
                }
                MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.Invalidate();

                this._projectPageChangedIgnoreFlag = false;
            }
            catch (Exception ee)
            {
                this._projectPageChangedIgnoreFlag = false;
            }
        }


        private void tsmPagesAdd_Click(object sender, EventArgs e)
        {
            CreateNewSubPage(); // 添加子页签
        }

        /// <summary>
        /// Asks for confirmation first; only on Yes is the current page deleted and the document
        /// marked as modified.
        /// </summary>
        public void tsmPagesDelete_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(
                this,
                MultiLanguage.GetContorlText("删除标签页无法恢复，确定要删除吗"),
                MultiLanguage.GetContorlText("警告"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning
            );
            if (result == DialogResult.Yes)
            {
                DeleteCurrentSubPage(); // 删除当前子页签
                this.ModifyFlag = true;
            }
        }

        /// <summary>
        /// Same confirmation as single-page delete; on Yes every page after the current one is
        /// removed and the document is marked as modified.
        /// </summary>
        public void tsmDeleteAfterPages_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(
                this,
                MultiLanguage.GetContorlText("删除标签页无法恢复，确定要删除吗"),
                MultiLanguage.GetContorlText("警告"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning
            );
            if (result == DialogResult.Yes)
            {
                DeleteAfterSubPages(); // 删除后续的子页签
                this.ModifyFlag = true;
            }
        }

        /// <summary>
        /// 删除当前子页面
        /// </summary>
        internal void DeleteCurrentSubPage()
        {
            // The page is removed from the project data and the canvas is cleared before the tab
            // goes, so no tab is left pointing at a removed page.
            this.ProjectVO.RemovePageVO(CurrentPageVO);
            this.DrawArea.SetItems(null);
            TabPage tabPage = tabSubPages.SelectedTab;
            tabSubPages.TabPages.Remove(tabPage);
            // The null-conditional covers the case where no tab is selected.
            tabPage?.Dispose();

            // Keeps the project from being left with no pages by creating a fresh one.
            if (this.ProjectVO.Pages.Count == 0)
            {
                CreateNewSubPage();
                this.DrawArea.Invalidate();
            }

            // Both previews are rebuilt from the updated project after every delete.
            RightSideToolForm.Instance.InitDrawItemsPreview();
            RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
            // 没有配页页面时，关闭 Excel 属性页面
            if (!ProjectVO.Pages.Exists(m => m.IsMultiStage))
            {
                // When no multi-stage page remains, the right-side panel switches to tab index 1
                // before the Excel tab is removed from it.
                MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedIndex = 1;
                if (MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Contains(MainForm.Instance.m_rightsideToolForm.tabExcelControl))
                    MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Remove(MainForm.Instance.m_rightsideToolForm.tabExcelControl);
            }
        }

        /// <summary>
        /// 删除当前子页面之后的子页面
        /// </summary>
        internal void DeleteAfterSubPages()
        {
            // 当前子页面的序号
            int currentIdx = 0;
            // Takes the selected page from its tab's Tag and returns if the tab has none.
            PageVO pageVO = (PageVO)tabSubPages.SelectedTab.Tag;
            if (pageVO == null) return;
            // currentIdx ends as the selected page's position in ProjectVO.Pages; if it is not
            // found, it equals Pages.Count and nothing is removed below.
            foreach (PageVO vo in this.ProjectVO.Pages)
            {
                if (pageVO.Equals(vo))
                {
                    break;
                }

                currentIdx++;
            }

            // Walks backward so that removing a tab does not shift the indices still to be
            // visited, and i > 0 always keeps the first tab. With 5 tabs and the current page at
            // index 1, tabs 4, 3 and 2 are removed.
            for (int i = tabSubPages.TabPages.Count - 1; i > 0 && i > currentIdx; i--)
            {
                PageVO vo = tabSubPages.TabPages[i].Tag as PageVO;
                this.ProjectVO.RemovePageVO(vo); // 从配置数据中移除该PageVO
                TabPage tabPage = tabSubPages.TabPages[i];
                tabSubPages.TabPages.Remove(tabPage); // 移除该子页签
                // Each removed TabPage is disposed here once it is out of the tab strip.
                tabPage.Dispose();
            }
            RightSideToolForm.Instance.InitDrawItemsPreview();
            RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
        }

        //应用到后序页面
        internal void ApplicationRepeatAfterSubPages()
        {
            // 当前子页面的序号
            int currentIdx = 0;
            PageVO pageVO = (PageVO)tabSubPages.SelectedTab.Tag;
            if (pageVO == null) return;
            // Finds the current page's index the same way DeleteAfterSubPages does.
            foreach (PageVO vo in this.ProjectVO.Pages)
            {
                if (pageVO.Equals(vo))
                {
                    break;
                }

                currentIdx++;
            }

            for (int i = tabSubPages.TabPages.Count - 1; i > 0 && i > currentIdx; i--)
            {
                // Tab index i is used to index ProjectVO.Pages, so this relies on the tabs and
                // Pages being in the same order. Each later page gets the current page's PageCopy
                // value.
                this.ProjectVO.Pages[i].PageCopy = this.CurrentPageVO.PageCopy;
            }
        }

        //应用到后序页面
        internal void ApplicationAfterSubPages()
        {
            // 当前子页面的序号
            int currentIdx = 0;
            PageVO pageVO = (PageVO)tabSubPages.SelectedTab.Tag;
            if (pageVO == null) return;
            foreach (PageVO vo in this.ProjectVO.Pages)
            {
                if (pageVO.Equals(vo))
                {
                    break;
                }

                currentIdx++;
            }

            for (int i = tabSubPages.TabPages.Count - 1; i > 0 && i > currentIdx; i--)
            {
                // Copies the current page's PageLength to each later page, using the same
                // tab-to-page index mapping as the PageCopy version.
                this.ProjectVO.Pages[i].PageLength = this.CurrentPageVO.PageLength;
            }
        }

        /// <summary>
        /// 删除所有子页面
        /// </summary>
        internal void DeleteAllSubPages()
        {
            // Removes every tab and its page, starting from the last. Unlike DeleteCurrentSubPage,
            // no replacement page is created here.
            for (int i = tabSubPages.TabPages.Count - 1; i >= 0; i--)
            {
                PageVO vo = tabSubPages.TabPages[i].Tag as PageVO;
                this.ProjectVO.RemovePageVO(vo); // 从配置数据中移除该PageVO
                // The canvas is cleared on every pass, so it never keeps showing items from a page
                // that was just removed.
                this.DrawArea.SetItems(null);
                TabPage tabPage = tabSubPages.TabPages[i];
                tabSubPages.TabPages.Remove(tabPage); // 移除该子页签
                tabPage.Dispose();
            }
            RightSideToolForm.Instance.InitDrawItemsPreview();
            RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
        }

        #region ToolStrip events

        private void tsbPointer_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolPointer;
        }

        /// <summary>
        /// The toolbar button always picks horizontal text.
        /// </summary>
        private void tsbText_ButtonClick(object sender, EventArgs e)
        {
            DrawArea.ToolText.IsVertical = false;
            DrawArea.ActiveTool = DrawArea.ToolText;
        }

        public void toolStripMenuItemTextNormal_Click(object sender, EventArgs e)
        {
            DrawArea.ToolText.IsVertical = false;
            DrawArea.ActiveTool = DrawArea.ToolText;
            // The menu variants also refresh the toolbar button states, so the button reflects the
            // text mode just chosen.
            this.UpdateToolStripButtonsStateByActiveTool(DrawArea.ActiveTool);
        }

        private void toolStripMenuItemTextVertical_Click(object sender, EventArgs e)
        {
            DrawArea.ToolText.IsVertical = true;
            DrawArea.ActiveTool = DrawArea.ToolText;
            this.UpdateToolStripButtonsStateByActiveTool(DrawArea.ActiveTool);
        }

        private void toolStripMenuItemTextArrangement_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolTextArrangement;
        }

        private void tsbLine_ButtonClick(object sender, EventArgs e)
        {
            // The split button repeats whichever menu item is stored in its Tag by calling that
            // item's click.
            ToolStripMenuItem menuItem = tsbLine.Tag as ToolStripMenuItem;
            menuItem.PerformClick();
        }

        private void toolStripMenuItemLine_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolLine;
        }

        private void toolStripMenuItemCurve_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolCurve;
        }

        /// <summary>
        /// 参考线工具
        /// </summary>
        private void toolStripMenuItemGuideLine_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolGuideLine;
        }

        private void tsbShape_ButtonClick(object sender, EventArgs e)
        {
            // Same pattern as the line button: the Tag holds the shape menu item to repeat.
            ToolStripMenuItem menuItem = tsbShape.Tag as ToolStripMenuItem;
            menuItem.PerformClick();
        }

        private void toolStripMenuItemRectangle_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolRectangle;
        }

        private void toolStripMenuItemRoundRectangle_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolRoundRectangle;
        }

        private void toolStripMenuItemEllipse_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolEllipse;
        }

        private void toolStripMenuItemPolygon_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolPolygon;
        }

        private void tsmTriangle_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolTriangle;
        }

        private void toolStripMenuItemFillPie_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolFillPie;
        }


        /// <summary>
        /// The button and the menu item both copy text to the other pages through
        /// TextSameToOtherPages.
        /// </summary>
        private void tsbtextsame_Click(object sender, EventArgs e)
        {
            TextSameToOtherPages();
        }

        private void tsmTextSame_Click(object sender, EventArgs e)
        {
            TextSameToOtherPages();
        }

        private void tsmArrow_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolArrow;
        }

        private void tsbCut_Click(object sender, EventArgs e)
        {
            DrawArea.CommandCut();
        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {
            DrawArea.CommandCopy();
        }

        private void tsbPaste_Click(object sender, EventArgs e)
        {
            // Pastes through DrawArea.CommandPaste with false as its flag.
            DrawArea.CommandPaste(false);
        }

        private void tsbUndo_Click(object sender, EventArgs e)
        {
            DrawArea.CommandUndo();
        }

        private void tsbRedo_Click(object sender, EventArgs e)
        {
            DrawArea.CommandRedo();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            DrawArea.CommandDelete();
        }

        /// <summary>
        /// 表格工具
        /// </summary>
        internal void TsbTable_Click(object sender = null, EventArgs e = null)
        {
            // The default parameters let code call this without event arguments; the using block
            // disposes the dialog either way.
            using (var formTable = new TableForm())
            {
                if (formTable.ShowDialog(this) == DialogResult.OK)
                {
                    // The table is added only when the dialog returns OK; a cancelled dialog
                    // changes nothing.
                    this.DrawArea.AddNewObject(formTable.DrawTable, false, true);
                    this.DrawArea.Invalidate();
                } // end if
            } // end using
        }

        private void tsbCable_Click(object sender, EventArgs e)
        {
            // Passes the click to MainForm's insert-cable menu handler.
            MainForm.Instance.tsmInsertCable_Click(sender, e);
        }

        /// <summary>
        /// 绑定
        /// </summary>
        private void tsbDatabase_Click(object sender, EventArgs e)
        {
            // The toolbar's bind button runs the same Excel import as MainForm's menu item.
            MainForm.Instance.tsmImportExcel_Click(sender, e);
        }

        #endregion

        private void tsmProperty_Click(object sender, EventArgs e)
        {
            // Opens the property form for the drawing objects.
            this.ShowDrawObjectProperty();
        }
    }
}
