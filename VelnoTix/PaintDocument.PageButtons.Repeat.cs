/*
 * Handles the page strip of the drawing document: collapsing its preview panel and adding,
 * deleting, copying and setting print copies for pages listed in lvPagesPreview, whose items carry
 * a PageVO in their Tag. It also places text objects on the current page, either plain text or
 * text bound to a spreadsheet column. A column binding marks the current page as multi-stage, and
 * that flag then blocks copying the page. The two check methods for serial numbers and serial
 * barcodes inspect the serialized items of CurrentPageVO, and the column-binding path calls them
 * before it binds anything. Most actions end by invalidating DrawArea or rebuilding the preview so
 * the screen matches the changed PageVO data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ExcelDataReader;
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using VelnoTix.Properties;
using Vellevia.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {
        /// <summary>
        /// Toggles the page preview panel between collapsed and expanded, using the button's Tag
        /// string as the state marker.
        /// </summary>
        private void btnUpDown_Click(object sender, EventArgs e)
        {
            // In the expanded state the panel's current height is saved in the height field before
            // shrinking. The order matters: saving after the shrink would make the next expand
            // restore only the collapsed height.
            if (btnUpDown.Tag.ToString() == "下")
            {
                height = pnlPageView.Height;
                // Collapsed height is the toggle button's height plus 2 pixels, so only the button
                // stays visible.
                pnlPageView.Height = btnUpDown.Height + 2;
                btnUpDown.Tag = "上";
                txtPageIndex.Visible = false;
                lblPageLine.Visible = false;
                btnUpDown.Image = Resources.硕方云_up1;
            }
            else
            {
                btnUpDown.Tag = "下";
                // Restores the height saved on collapse, putting the panel back to its size from
                // before that collapse.
                pnlPageView.Height = height;
                txtPageIndex.Visible = true;
                lblPageLine.Visible = true;
                btnUpDown.Image = Resources.硕方云_down1;
            }
        }

        /// <summary>
        /// Inserts a new page next to the focused preview item, then rebuilds the preview and
        /// redraws the drawing area.
        /// </summary>
        private void btnAddPage_Click(object sender, EventArgs e)
        {
            // With nothing selected, the first preview item becomes the focused one, so the insert
            // position falls back to the first page.
            if (lvPagesPreview.SelectedItems.Count == 0)
            {
                lvPagesPreview.FocusedItem = lvPagesPreview.Items[0];
            }
            // The post-increment passes the focused page's current order index to InsertSubPage
            // and only afterwards raises that PageVO's index by one. For example, a focused index
            // of 3 sends 3 and leaves the focused page at 4.
            InsertSubPage(((PageVO)lvPagesPreview.FocusedItem.Tag).PageOrderIndex++);
            // Walks the preview items and gives keyboard focus to the list view when one of them
            // has the same name as the current page.
            for (int i = 0; i < lvPagesPreview.Items.Count; i++)
            {
                PageVO vo = lvPagesPreview.Items[i].Tag as PageVO;
                if (vo.Name == CurrentPageVO.Name)
                {
                    lvPagesPreview.Select();
                }
            }
            // The preview is rebuilt after the insert so the list reflects the new page and the
            // changed order indexes.
            InitPagesPreview();
            DrawArea.Invalidate();
            DrawArea.RefreshPageBackground();

        }



        /// <summary>
        /// Deletes the current page only when a preview item is selected; otherwise it warns and
        /// returns without changes.
        /// </summary>
        private void btnDeletePage_Click(object sender, EventArgs e)
        {
            if (lvPagesPreview.SelectedItems.Count == 0)
            {
                MessageBox.Show(MultiLanguage.GetContorlText("请先选择段"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DeleteCurrentSubPage();
            // Marks the document as modified once the deletion has run.
            ModifyFlag = true;
        }


        /// <summary>
        /// Copies the selected page unless it holds content that must stay unique. Pages bound to
        /// spreadsheet data, pages with serial number objects and pages with multi-count barcodes
        /// are refused.
        /// </summary>
        private void btnCopyPage_Click(object sender, EventArgs e)
        {
            if (lvPagesPreview.SelectedItems.Count > 0)
            {
                // A multi-stage page (one with bound spreadsheet data) is rejected before its
                // items are inspected.
                if (CurrentPageVO.IsMultiStage)
                {
                    MessageBox.Show("当前段存在数据库数据不可复制", MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // count works as a flag: 0 means no blocker, 1 a serial number object and 2 a
                // barcode whose Count is above 1. Later items overwrite earlier ones, so the last
                // blocking item decides the message. For example, items [serial number, barcode
                // with Count 3] end with 2 and show the barcode warning.
                int count = 0;
                for (int i = 0; i < this.CurrentPageVO.Items.Count; i++)
                {
                    // Each item is deserialized from its stored JSON with the shared serializer
                    // settings so that its runtime type can be tested.
                    object json = JsonConvert.DeserializeObject(this.CurrentPageVO.Items[i].Json, jsonSerializerSettings);
                    if (json is DrawSerialNumber)
                    {
                        count = 1;
                    }
                    if (json is DrawBarCode)
                    {
                        // A barcode with Count of 1 or less leaves the flag unchanged and does not
                        // block the copy.
                        if ((json as DrawBarCode).Count > 1)
                        {
                            count = 2;
                        }

                    }
                }
                if (count == 1)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("当前段存在序号不可复制"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (count == 2)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("当前段存在条码序号不可复制"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The copy is positioned using the focused item's order index. The index is not
                // changed here, unlike in the add handler.
                CopyNewSubPage(((PageVO)lvPagesPreview.FocusedItem.Tag).PageOrderIndex);
            }
        }

        /// <summary>
        /// 更新当前段项的属性
        /// </summary>
        public void UpdatePagesItem()
        {
            // Takes the first selected preview item and switches to its page. Items whose Tag is
            // null are skipped.
            if (lvPagesPreview.SelectedItems.Count > 0)
            {
                ListViewItem newItem = lvPagesPreview.SelectedItems[0];
                if (newItem.Tag != null)
                    SelectTabPage(newItem.Tag as PageVO);
            }
        }
        #region 数据库数据布局的生成
        /// <summary>
        /// 连接数据库布局的生成
        /// </summary>
        /// <param name="isMerge"></param>
        /// <param name="includeTitle"></param>
        /// <param name="columnIndex"></param>
        internal void ExcelDataToLayoutByText(bool isMerge, bool includeTitle, int columnIndex)
        {
            // Any exception in this method is caught by the empty handler, so a failure ends it
            // silently without a message.
            try
            {
                // With no selection, the first preview item becomes the focused one, matching the
                // fallback in the add handler.
                if (lvPagesPreview.SelectedItems.Count == 0)
                {
                    lvPagesPreview.FocusedItem = lvPagesPreview.Items[0];
                }
                //当前绘图区里面存在条码或者序号就不可连接数据库
                if (VerifyDrawAreaSymbol() || VerifyDrawAreaBarCode())
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("已存在条码、序号对象，不可重复使用"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // With a selected object, the column is bound to that object. With no selection, a
                // new full-width text object is created instead.
                if (DrawArea.FirstSelectionObject != null)
                {
                    //如果当前选中的一个DrawText对象
                    if (DrawArea.FirstSelectionObject is DrawText)
                    {
                        DrawText draw = DrawArea.FirstSelectionObject as DrawText;
                        #region 已存在Excel数据的情况下
                        // An object that is already bound gets the new column appended and
                        // switches to merge mode. For example, a text bound to column 2 that then
                        // receives column 5 ends with the list [2, 5] and IsMerge true.
                        if (draw.IsBdExcel)
                        {
                            // Both row indexes start at 1 for every binding.
                            draw.RowIndex = 1;
                            draw.DataGridViewRowIndex = 1;
                            draw.DataGridViewColumnIndexList.Add(columnIndex);
                            draw.IsBdExcel = true;
                            draw.IsMerge = true;
                            draw.BindMergeExcelData(includeTitle, 0);
                            draw.Text.Trim();
                        }
                        #endregion
                        #region 没有Excel以前
                        else
                        {
                            // First binding: the data is bound from the single column first, and
                            // only then is the column list replaced with a fresh list holding just
                            // that column.
                            draw.RowIndex = 1;
                            draw.DataGridViewRowIndex = 1;
                            draw.BindExcelData(columnIndex, includeTitle, 0);
                            draw.DataGridViewColumnIndexList = new List<int>();
                            draw.DataGridViewColumnIndexList.Add(columnIndex);
                            draw.IsBdExcel = true;
                            draw.IsMerge = false;
                            draw.Text.Trim();
                        }
                        #endregion

                    }
                    else if (DrawArea.FirstSelectionObject is DrawBarCode)
                    {
                        // Barcodes follow the same bound and first-binding rules as text objects,
                        // minus the text trim.
                        DrawBarCode draw = DrawArea.FirstSelectionObject as DrawBarCode;
                        #region 已存在Excel数据的情况下
                        if (draw.IsBdExcel)
                        {
                            draw.RowIndex = 1;
                            draw.DataGridViewRowIndex = 1;
                            draw.DataGridViewColumnIndexList.Add(columnIndex);
                            draw.IsBdExcel = true;
                            draw.IsMerge = true;
                            draw.BindMergeExcelData(includeTitle, 0);
                        }
                        #endregion
                        #region 没有Excel以前
                        else
                        {
                            draw.RowIndex = 1;
                            draw.DataGridViewRowIndex = 1;
                            draw.BindExcelData(columnIndex, includeTitle, 0);
                            draw.DataGridViewColumnIndexList = new List<int>();
                            draw.DataGridViewColumnIndexList.Add(columnIndex);
                            draw.IsBdExcel = true;
                            draw.IsMerge = false;
                        }
                        #endregion
                    }
                    // The DrawArea page and every entry in pages with the same order index as the
                    // current page are flagged multi-stage. That flag is what later blocks page
                    // copying.
                    DrawArea.CurrentPageVO.IsMultiStage = true;
                    pages.ForEach(item =>
                    {
                        if (item.PageOrderIndex == CurrentPageVO.PageOrderIndex)
                        {
                            item.IsMultiStage = true;
                        }
                    });
                    DrawArea.Invalidate();
                }

                else
                {
                    GeneralModel bg = JsonConvert.DeserializeObject<GeneralModel>(DrawArea.PageModel.ModelJson);
                    if (isMerge)
                    {
                        // The new object spans the available paper width. Its height is at least
                        // 1.5 times the default font size; for example, a font size of 20 with 12
                        // units available gives 30.
                        DrawText backdraw = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y,
                                                PaperAvailableBounds.Width, Math.Max(PaperAvailableBounds.Height, (int)(DrawArea.DefaultFontFormat.FontSize * 1.5)))
                        {
                            FitFontSize = true,
                            FitBounds = false,
                            FontFormat = DrawArea.DefaultFontFormat.Clone(),
                            FillFormat = new FillFormat() { LineStyle = LineStyle.NoLine },
                            ColorFormat = DrawArea.DefaultColorFormat.Clone(),
                            IsBdExcel = true,
                            DataGridViewRowIndex = 1
                        };  //告诉你创建新文本对象的默认样式、尺寸以及位置。  
                        backdraw.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                        // In merge mode the text is bound through the merge routine before the
                        // column list is created. Non-merge mode binds from the single column
                        // index instead.
                        backdraw.BindMergeExcelData(includeTitle, 0);
                        backdraw.IsMerge = true;
                        backdraw.DataGridViewColumnIndexList = new List<int>();
                        backdraw.DataGridViewColumnIndexList.Add(columnIndex);
                        backdraw.Text.Trim();
                        DrawArea.AddNewObject(backdraw, false, true);
                    }
                    else
                    {
                        DrawText backdraw = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y,
                                              PaperAvailableBounds.Width, Math.Max(PaperAvailableBounds.Height, (int)(DrawArea.DefaultFontFormat.FontSize * 1.5)))
                        {
                            FitFontSize = true,
                            FitBounds = false,
                            FontFormat = DrawArea.DefaultFontFormat.Clone(),
                            FillFormat = new FillFormat() { LineStyle = LineStyle.NoLine },
                            ColorFormat = DrawArea.DefaultColorFormat.Clone(),
                            IsBdExcel = true,
                            DataGridViewRowIndex = 1
                        };  //告诉你创建新文本对象的默认样式、尺寸以及位置。  
                        backdraw.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                        backdraw.BindExcelData(columnIndex, includeTitle, 0);
                        backdraw.DataGridViewColumnIndexList = new List<int>();
                        backdraw.DataGridViewColumnIndexList.Add(columnIndex);
                        backdraw.IsMerge = false;
                        backdraw.Text.Trim();
                        DrawArea.AddNewObject(backdraw, false, true);
                    }
                    // Data-bound text is left-aligned after insertion, while plain text from
                    // BuildText is centered.
                    DrawArea.CommandAlginLeft();
                    DrawArea.Invalidate();
                    CurrentPageVO.IsMultiStage = true;
                    // The include-title choice is stored on the current page alongside the
                    // multi-stage flag.
                    CurrentPageVO.IncludeTitle = includeTitle;

                    // Re-flags pages that share the current order index and counts into the count
                    // field the pages still not multi-stage.
                    count = 0;
                    for (int i = 0; i < this.pages.Count; i++)
                    {
                        if (this.pages[i].PageOrderIndex == this.CurrentPageVO.PageOrderIndex)
                            this.pages[i].IsMultiStage = true;
                        if (!this.pages[i].IsMultiStage)
                        {
                            count++;
                        }
                    }


                }
                // Refreshes the page view after either branch has finished.
                PageView();
            }
            catch (Exception)
            {
            }


        }
        #endregion




        #region 文字布局生成
        /// <summary>
        /// 文字对象布局生成
        /// </summary>
        internal void BuildText(string str)
        {
            //添加是相对于纸张的左上角
            DrawText textdraw = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y,
                                              PaperAvailableBounds.Width, Math.Max(PaperAvailableBounds.Height, (int)(DrawArea.DefaultFontFormat.FontSize * 1.5)))
            {
                // Plain text is built with the same size and styling rules as data-bound text.
                // IsBdExcel is false, row index 0 and the column list empty, which mark it as
                // unbound.
                FitFontSize = true,
                FitBounds = false,
                FontFormat = DrawArea.DefaultFontFormat.Clone(),
                FillFormat = new FillFormat() { LineStyle = LineStyle.NoLine },
                ColorFormat = DrawArea.DefaultColorFormat.Clone(),
                IsBdExcel = false,
                DataGridViewRowIndex = 0
            };  //告诉你创建新文本对象的默认样式、尺寸以及位置。  
            textdraw.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
            textdraw.InitText(str);
            textdraw.DataGridViewColumnIndexList = new List<int>();
            textdraw.IsMerge = false;
            textdraw.Text.Trim();
            DrawArea.AddNewObject(textdraw, false, true);
            // Plain text is centered after insertion and the area redrawn.
            DrawArea.CommandAlginCenter();
            DrawArea.Invalidate();
        }
        #endregion

        //当前绘图区里面是否存在数据库数据
        public bool VerifyDrawAreaDB()
        {
            // Reports whether the current page is flagged as holding bound spreadsheet data.
            if (CurrentPageVO.IsMultiStage)
            {
                return true;
            }
            return false;
        }
        //当前绘图区里面是否存在序号
        public bool VerifyDrawAreaSymbol()
        {
            // Scans the current page's items by stored class name, without deserializing them. An
            // empty page returns false.
            if (CurrentPageVO.Items.Count > 0)
            {
                for (var i = 0; i < CurrentPageVO.Items.Count; i++)
                {
                    // The match is an exact comparison with the full type name, so an item stored
                    // under any other name string is not counted.
                    if (CurrentPageVO.Items[i].ClassName == "Vellevia.LibCore.DrawObjects.DrawSerialNumber")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        //当前绘图区里面是否存在条码序号
        public bool VerifyDrawAreaBarCode()
        {
            if (CurrentPageVO.Items.Count > 0)
            {
                for (var i = 0; i < CurrentPageVO.Items.Count; i++)
                {
                    // Only barcode items are deserialized, and only to read Count. A barcode with
                    // Count above 1 counts as a serial barcode and returns true at the first
                    // match.
                    if (CurrentPageVO.Items[i].ClassName == "Vellevia.LibCore.DrawObjects.DrawBarCode")
                    {
                        DrawBarCode code = JsonConvert.DeserializeObject<DrawBarCode>(CurrentPageVO.Items[i].Json, jsonSerializerSettings);
                        if (code.Count > 1)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 指定每页打印份数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageCopy_Click(object sender, EventArgs e)
        {
            // Requires a selected page; otherwise it warns and returns.
            if (lvPagesPreview.SelectedItems.Count <= 0)
            {
                MessageBox.Show(MultiLanguage.GetContorlText("请先选择段"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The copies dialog opens preset with the selected page's current copy count.
            PrintCopies frm = new PrintCopies(((PageVO)lvPagesPreview.SelectedItems[0].Tag).PageCopy);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The dialog's numeric value is truncated to an int before it is stored.
                int copy = (int)frm.nudCopy.Value;
                ListViewItem item = lvPagesPreview.SelectedItems[0];
                PageVO vo = item.Tag as PageVO;
                vo.PageCopy = copy;
                // The new count is also written to every project page whose name and order index
                // both match the selected PageVO. Entries matching only one of these keep their
                // old value.
                for (int i = 0; i < ProjectVO.Pages.Count; i++)
                {
                    if (ProjectVO.Pages[i].Name == vo.Name && ProjectVO.Pages[i].PageOrderIndex == vo.PageOrderIndex)
                    {
                        ProjectVO.Pages[i].PageCopy = copy;
                    }
                }
            }
        }

        /// <summary>
        /// Releases the designer component container when disposing managed resources, then passes
        /// disposal on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
