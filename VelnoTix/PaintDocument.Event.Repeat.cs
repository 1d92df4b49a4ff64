/*
 * Event handlers and page helpers for a paint document. Toolbar and menu clicks choose the draw
 * area's active tool, or pass cut, copy, paste, undo, redo and delete to the draw area's commands.
 * Page commands add, delete, trim or update the pages in ProjectVO.Pages together with their tabs
 * in tabSubPages, then rebuild the right-side item and page previews. When a multi-stage page is
 * shown, SelectTabPageMultiStage points every Excel-bound text and barcode at that page's row of
 * ShareMemery.PrintExcel.ExcelData. For some printer series it also sends that row's length value
 * to the page toolbar. The tab-selecting methods hold _projectPageChangedIgnoreFlag up only while
 * they work, and lower it again on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawTools;
using VelnoTix.DrawObjectPropertyForms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.BarCodeTypes;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.CloudModels.ShareMemery;
using WeifenLuo.WinFormsUI.Docking;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Pdf;
using Vellevia.LibCore.CloudModels.models;
using System.Collections.Concurrent;
using Vellevia.UsbDev;
using WeifenLuo.WinFormsUI.Docking.ThemeVS2015;
using Vellevia.Forms;


namespace VelnoTix
{
    public partial class PaintDocument : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Shows a multi-stage page and refreshes Excel-bound content for its row. Items are read
        /// from the activated document through MainForm, not from this instance's DrawArea. Any
        /// exception ends the pass for the remaining items, and only the flag is reset.
        /// </summary>
        internal void SelectTabPageMultiStage(PageVO pageVO)
        {
            try
            {
                // Raised while tabs and items change, so the page-changed handler ignores changes
                // made here. It is cleared after the redraw is queued, or when the refill fails.
                _projectPageChangedIgnoreFlag = true;
                foreach (System.Windows.Forms.TabPage tab in tabSubPages.TabPages)
                {

                    // Tag.Equals is called on each tab's Tag, so every tab is expected to carry
                    // its PageVO. The first tab that matches and is multi-stage is selected;
                    // otherwise the selected tab stays as it was.
                    if (tab.Tag.Equals(pageVO) && (tab.Tag as PageVO).IsMultiStage)
                    {
                        tabSubPages.SelectedTab = tab;
                        break;
                    }

                }

                // Indexed pass over the item list: each Excel-bound item is pointed at
                // pageVO.RowIndex, and each unbound text only leaves edit mode.
                for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
                {
                    DrawObject item = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i];
                    if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i].IsBdExcel)
                    {
                        RotationAngle bl = item.RotationAngle;

                        if (item is DrawText)
                        {
                            // Word-wrapped text is switched to fit both its bounds and its font
                            // size before its text is replaced with the new row's value further
                            // down.
                            if ((item as DrawText).IsWordWrap)
                            {
                                (item as DrawText).FitBounds = true;
                                (item as DrawText).FitFontSize = true;
                            }
                            if (pageVO.IsMultiStage)
                            {
                                // The segment-length lookup runs only for multi-stage pages on
                                // these six printer series. For other printers the text is still
                                // re-bound to the row, just without a length change.
                                if (MainForm.Instance._currentPrinter == Utils.PrinterSeries.SWIFT_R2 || MainForm.Instance._currentPrinter == Utils.PrinterSeries.SWIFT_X2PLUS || MainForm.Instance._currentPrinter == Utils.PrinterSeries.SWIFT_X2PRO || MainForm.Instance._currentPrinter == Utils.PrinterSeries.M21ProOTG || MainForm.Instance._currentPrinter == PrinterSeries.M20ProMateOTG || MainForm.Instance._currentPrinter == PrinterSeries.M21OTG)
                                {
                                    object[] d10padstage = null;

                                    // Scans every column. Each column whose string form contains
                                    // 段长 replaces the array with that column's values for all
                                    // rows, so the last matching column wins. With no match the
                                    // array stays null and the length step is skipped.
                                    for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                                    {
                                        string columname = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();
                                        if ((ShareMemery.PrintExcel.ExcelData.Columns[columname]).ToString().Contains("段长"))
                                        {
                                            if (d10padstage == null)
                                            {
                                                d10padstage = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                            }
                                            d10padstage = ((from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable() select d.Field<object>(columname)).ToArray());
                                        }
                                    }

                                    // The lookup goes ahead only when the first row holds a
                                    // non-empty value in the length column.
                                    if (d10padstage != null && d10padstage[0] != null && !string.IsNullOrEmpty(d10padstage[0].ToString()))
                                    {
                                        if (((item as DrawText) as DrawObject).IsBdExcel)
                                        {
                                            // This page's row value is parsed as a float; if it
                                            // does not parse, the length is left unchanged.
                                            // Convert.ToInt32 rounds to the nearest integer, with
                                            // halves going to even: 42.6 gives 43 and 42.5 gives
                                            // 42.
                                            if (float.TryParse(Convert.ToString(d10padstage[pageVO.RowIndex]), out float stageb))
                                            {
                                                MainForm.Instance.paintToolbarGroupPage.AttributeValue(Convert.ToInt32(stageb));//翻译标签长度
                                            }
                                        }
                                    }
                                }
                            }
                            ((item as DrawText) as DrawObject).RowIndex = pageVO.RowIndex;
                            (item as DrawText).UpdateExcelText(pageVO.RowIndex, pageVO.IsMerge, pageVO.IncludeTitle, (int)item.Bounds.Width);
                        }



                        // Barcodes get the same length lookup as text. They are then refilled with
                        // their own IsMerge and IsIncludeTitle settings rather than the page's
                        // IsMerge and IncludeTitle.
                        if (item is DrawBarCode)
                        {
                            if (pageVO.IsMultiStage)
                            {
                                if (MainForm.Instance._currentPrinter == Utils.PrinterSeries.SWIFT_R2 || MainForm.Instance._currentPrinter == Utils.PrinterSeries.SWIFT_X2PLUS || MainForm.Instance._currentPrinter == Utils.PrinterSeries.SWIFT_X2PRO || MainForm.Instance._currentPrinter == Utils.PrinterSeries.M21ProOTG || MainForm.Instance._currentPrinter == PrinterSeries.M20ProMateOTG || MainForm.Instance._currentPrinter == PrinterSeries.M21OTG)
                                {
                                    object[] d10padstage = null;

                                    for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                                    {
                                        string columname = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();
                                        if ((ShareMemery.PrintExcel.ExcelData.Columns[columname]).ToString().Contains("段长"))
                                        {
                                            if (d10padstage == null)
                                            {
                                                d10padstage = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                            }
                                            d10padstage = ((from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable() select d.Field<object>(columname)).ToArray());
                                        }
                                    }

                                    if (d10padstage != null && d10padstage[0] != null && !string.IsNullOrEmpty(d10padstage[0].ToString()))
                                    {
                                        if (((item as DrawBarCode) as DrawObject).IsBdExcel)
                                        {
                                            if (float.TryParse(Convert.ToString(d10padstage[pageVO.RowIndex]), out float stageb))
                                            {
                                                MainForm.Instance.paintToolbarGroupPage.AttributeValue(Convert.ToInt32(stageb));//翻译标签长度
                                            }
                                        }
                                    }
                                }
                            }

                            ((item as DrawBarCode) as DrawObject).RowIndex = pageVO.RowIndex;
                            (item as DrawBarCode).UpdateExcelBarCode(pageVO.RowIndex, (item as DrawBarCode).IsMerge, (item as DrawBarCode).IsIncludeTitle);


                        }


                    }
                    else
                    {
                        // Items not bound to Excel keep their content and are only taken out of
                        // text edit mode.
                        if (item is DrawText)
                        {
                            (item as DrawText).InEdit = false;
                        }

                    }
                }
                // Invalidate only queues a repaint, so all the row changes above are drawn
                // together in one paint.
                MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.Invalidate();
                _projectPageChangedIgnoreFlag = false;
            }
            catch (Exception ex)
            {
                // The exception is discarded. Lowering the flag is the only recovery, so later
                // page changes are handled again.
                _projectPageChangedIgnoreFlag = false;
            }
        }

        /// <summary>
        /// Selects the tab for pageVO under the same conditions as SelectTabPageMultiStage. It then
        /// takes every DrawText in the activated document out of edit mode, whether bound to Excel
        /// or not. pageVO is used only to find the tab.
        /// </summary>
        internal void SetDrawTextNoInEdit(PageVO pageVO)
        {
            try
            {
                _projectPageChangedIgnoreFlag = true;
                foreach (System.Windows.Forms.TabPage tab in tabSubPages.TabPages)
                {

                    if (tab.Tag.Equals(pageVO) && (tab.Tag as PageVO).IsMultiStage)
                    {
                        tabSubPages.SelectedTab = tab;
                        break;
                    }

                }
                for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
                {
                    DrawObject item = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i];
                    if (item is DrawText)
                    {
                        (item as DrawText).InEdit = false;
                    }

                }
                MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.Invalidate();
                _projectPageChangedIgnoreFlag = false;
            }
            catch (Exception ex)
            {
                _projectPageChangedIgnoreFlag = false;
            }

        }

        /// <summary>
        /// Adding a page is left entirely to CreateNewSubPage.
        /// </summary>
        private void tsmPagesAdd_Click(object sender, EventArgs e)
        {

            CreateNewSubPage();
        }

        /// <summary>
        /// Deletes only after Yes in the localized warning dialog, and then sets ModifyFlag so the
        /// document counts as changed.
        /// </summary>
        public void tsmPagesDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(this, MultiLanguage.GetContorlText("删除标签页无法恢复，确定要删除吗"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                DeleteCurrentSubPage();
                ModifyFlag = true;
            }

        }
        /// <summary>
        /// Trims the pages after the current one first, then deletes the current page itself. One
        /// confirmation therefore removes the current page and every page after it.
        /// </summary>
        public void tsmDeleteAfterPages_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(this, MultiLanguage.GetContorlText("删除标签页无法恢复，确定要删除吗"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                DeleteAfterSubPages();
                DeleteCurrentSubPage();
                ModifyFlag = true;
            }
        }
        /// <summary>
        /// The model page is removed through CurrentPageVO and the tab through SelectedTab, so both
        /// are expected to refer to the same page. The active layer's graphics are cleared as well.
        /// </summary>
        internal void DeleteCurrentSubPage()
        {
            ProjectVO.RemovePageVO(CurrentPageVO);
            DrawArea.ActiveLayer.Graphics.Clear();
            tabSubPages.TabPages.Remove(tabSubPages.SelectedTab);
            // The project is not left empty here: deleting the last page creates a fresh one and
            // repaints.
            if (ProjectVO.Pages.Count == 0)
            {
                CreateNewSubPage();
                DrawArea.Invalidate();
            }

            RightSideToolForm.Instance.InitDrawItemsPreview();
            RightSideToolForm.Instance.InitPagesPreview(ProjectVO);


            // When no multi-stage page remains, the right-side panel moves to its second tab, and
            // the Excel tab is removed if it is present.
            if (ProjectVO.Pages.Exists(m => m.IsMultiStage) == false)
            {
                MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedIndex = 1;
                if (MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Contains(MainForm.Instance.m_rightsideToolForm.tabExcelControl))
                {
                    MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Remove(MainForm.Instance.m_rightsideToolForm.tabExcelControl);
                }
            }
        }
        /// <summary>
        /// Finds the current page's position i in ProjectVO.Pages, then removes tabs from the end
        /// back to i+1. Example: with 5 tabs and the current page at index 2, tabs 4 and 3 are
        /// removed. Tab 0 is never removed. If the page is not found, i ends at the page count,
        /// which leaves nothing to remove while there are no more tabs than pages.
        /// </summary>
        internal void DeleteAfterSubPages()
        {
            int i = 0;
            PageVO currentPage = (PageVO)tabSubPages.SelectedTab.Tag;
            if (currentPage == null) return;
            foreach (PageVO page in ProjectVO.Pages)
            {
                if (currentPage.Equals(page))
                {
                    break;
                }
                i++;
            }

            // Counts downwards so that removing a tab does not shift the indexes still to visit.
            // Each page is removed from the project before its tab.
            for (int idx = tabSubPages.TabPages.Count - 1; idx > 0 && idx > i; idx--)
            {
                PageVO pageVO = tabSubPages.TabPages[idx].Tag as PageVO;
                ProjectVO.RemovePageVO(pageVO);

                tabSubPages.TabPages.Remove(tabSubPages.TabPages[idx]);
            }
            RightSideToolForm.Instance.InitDrawItemsPreview();
            RightSideToolForm.Instance.InitPagesPreview(ProjectVO);
        }

        /// <summary>
        /// Copies the current page's PageLength to every page after it, using the same position
        /// search as DeleteAfterSubPages. Pages earlier in the list and page 0 keep their lengths.
        /// </summary>
        internal void ApplicationAfterSubPages()
        {
            int i = 0;
            PageVO currentPage = (PageVO)tabSubPages.SelectedTab.Tag;
            if (currentPage == null) return;
            foreach (PageVO page in ProjectVO.Pages)
            {
                if (currentPage.Equals(page))
                {
                    break;
                }
                i++;
            }

            // Tab indexes are used to index ProjectVO.Pages, so the two lists are expected to be
            // in the same order. Example: with 4 tabs and the current page at index 1, pages 3 and
            // 2 take the current length.
            for (int idx = tabSubPages.TabPages.Count - 1; idx > 0 && idx > i; idx--)
            {
                ProjectVO.Pages[idx].PageLength = CurrentPageVO.PageLength;
            }
        }

        /// <summary>
        /// Removes every tab and its page, last first, and clears the active layer each time.
        /// Unlike DeleteCurrentSubPage, it creates no replacement page, so the tab list ends empty.
        /// </summary>
        internal void DeleteAllSubPages()
        {
            for (int i = tabSubPages.TabPages.Count - 1; i >= 0; i--)
            {
                PageVO pageVO = tabSubPages.TabPages[i].Tag as PageVO;
                ProjectVO.RemovePageVO(pageVO);
                DrawArea.ActiveLayer.Graphics.Clear();
                tabSubPages.TabPages.Remove(tabSubPages.TabPages[i]);
            }
            RightSideToolForm.Instance.InitDrawItemsPreview();
            RightSideToolForm.Instance.InitPagesPreview(ProjectVO);
        }
        private void tsbPointer_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolPointer;
        }

        //点击文本工具按钮
        private void tsbText_ButtonClick(object sender, EventArgs e)
        {
            // Resets the tool to horizontal text, so an earlier vertical choice does not carry
            // over when the main button is clicked.
            DrawArea.ToolText.IsVertical = false;
            DrawArea.ActiveTool = DrawArea.ToolText;
        }
        /// <summary>
        /// The menu versions also refresh the toolbar button states for the new tool; the main text
        /// button click does not.
        /// </summary>
        public void toolStripMenuItemTextNormal_Click(object sender, EventArgs e)
        {
            DrawArea.ToolText.IsVertical = false;
            DrawArea.ActiveTool = DrawArea.ToolText;
            UpdateToolScripButtonsStateByActiveTool(DrawArea.ActiveTool);
        }
        private void toolStripMenuItemTextVertical_Click(object sender, EventArgs e)
        {
            DrawArea.ToolText.IsVertical = true;
            DrawArea.ActiveTool = DrawArea.ToolText;
            UpdateToolScripButtonsStateByActiveTool(DrawArea.ActiveTool);
        }

        private void toolStripMenuItemTextArrangement_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = DrawArea.ToolTextArrangement;
        }
        /// <summary>
        /// The split button's Tag is expected to hold a ToolStripMenuItem. Clicking the main part
        /// replays that item's click, so the tool that item selects becomes active.
        /// </summary>
        private void tsbLine_ButtonClick(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = this.tsbLine.Tag as ToolStripMenuItem;
            tsmi.PerformClick();
        }



        private void toolStripMenuItemLine_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = (ToolBase)DrawArea.ToolLine;
        }

        private void toolStripMenuItemCurve_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = (ToolBase)DrawArea.ToolCurve;
        }

        private void toolStripMenuItemGuideLine_Click(object sender, EventArgs e)
        {
            DrawArea.ActiveTool = (ToolBase)DrawArea.ToolGuideLine;
        }

        /// <summary>
        /// Same replay pattern as the line button, here for the shape menu.
        /// </summary>
        private void tsbShape_ButtonClick(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = this.tsbShape.Tag as ToolStripMenuItem;
            tsmi.PerformClick();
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
        /// The toolbar button and the menu item both run TextSameToOtherPages.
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
        /// <summary>
        /// The clipboard, undo, redo and delete buttons pass straight to the draw area's commands.
        /// </summary>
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
        /// The optional parameters let this be called from code without an event. The table is
        /// added only when the dialog returns OK, and the area is then repainted.
        /// </summary>
        internal void TsbTable_Click(object sender = null, EventArgs e = null)
        {
            TableForm tableForm = new TableForm();
            if (tableForm.ShowDialog(this) == DialogResult.OK)
            {
                DrawArea.AddNewObject(tableForm.DrawTable, false, true);
                DrawArea.Invalidate();
            }
        }

        /// <summary>
        /// Forwards to MainForm's cable handler with this click's sender and arguments.
        /// </summary>
        private void tsbCable_Click(object sender, EventArgs e)
        {
            MainForm.Instance.tsmInsertCable_Click(sender, e);
        }

        /// <summary>
        /// Excel import is handled by MainForm, which receives this click's sender and arguments
        /// unchanged.
        /// </summary>
        private void tsbDatabase_Click(object sender, EventArgs e)
        {
            MainForm.Instance.tsmImportExcel_Click(sender, e);
        }


        /// <summary>
        /// Opens the property view for the draw objects through ShowDrawObjectProperty.
        /// </summary>
        private void tsmProperty_Click(object sender, EventArgs e)
        {
            ShowDrawObjectProperty();
        }
    }
}
