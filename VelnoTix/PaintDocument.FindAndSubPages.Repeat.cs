/*
 * Wires the page editor's drawing area and page tabs to the toolbar, rulers, find/replace and the
 * page list of the open project. Drawing-area events keep the selection, the tool buttons and the
 * ruler shadows in step with what the user does. Find and replace walk the active layer's objects
 * from the selected one onward and can move across tabs. Each tab's Tag holds its PageVO and its
 * index matches ProjectVO.Pages. Deselecting a tab rebuilds the outgoing page before
 * SelectedIndexChanged reloads the board from the new one.
 */
using VelnoTix.DialogForms;
using VelnoTix.Events;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Utils;
using Vellevia.SpData;
using Vellevia.SpData.Element;
using Vellevia.UsbDev;
using VelnoTix_E_.forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    public partial   class PaintDocument : DockContent
    {
        #region 事件

        private void DrawArea_OnActiveToolChanged(object sender, EventArgs e)
        {
            // The direct cast throws on a sender of another type, so the null check only covers a
            // null sender.
            DrawArea drawArea = (DrawArea)sender;
            if (drawArea == null) return;
            // Any tool other than the pointer clears the selection, so the new tool does not act
            // on objects picked earlier.
            if (drawArea.ActiveTool != drawArea.ToolPointer)
            {
                drawArea.UnselectAll();
            }
            UpdateToolScripButtonsStateByActiveTool(drawArea.ActiveTool);
            // When a text edit has just ended and Model is 1, the text is carried over to the
            // other pages.
            if (drawArea.TextEditEnd && Model == 1)
            {
                TextSameToOtherPages();
            }
        }

        private void drawArea_MouseClick(object sender, MouseEventArgs e)
        {
            DrawArea drawArea = DrawArea;
            // Only a right-click with the pointer tool reaches here; other tools handle their own
            // clicks.
            if (e.Button == MouseButtons.Right && DrawArea.ActiveTool is ToolPointer)
            {
                // Maps the control-space mouse point back into drawing coordinates before hit
                // testing, so zoom and scroll do not skew the hit.
                Point backtrackPoint = drawArea.BackTrackMouse(e.Location);
                var drawObjects = drawArea.HitTest(backtrackPoint, true);
                if ((drawObjects.Count > 0))
                {
                    // A right-click on an object outside the current selection makes that object
                    // the only selection. A click on an object already selected keeps a
                    // multi-selection intact, so the menu acts on the whole group.
                    if (!drawObjects[0].Selected)
                    {
                        drawArea.UnselectAll();
                        drawObjects[0].Selected = true;
                        drawArea.Invalidate();
                    }
                }

                // The context menu opens even when nothing was hit. It is placed at the screen
                // position of the click.
                drawObjectMenu.Show(DrawArea.PointToScreen(e.Location));
            }
        }

        private void drawArea_MouseUp(object sender, MouseEventArgs e)
        {
            // For each selected text object with IsBdExcel set, the font size of the first
            // selected object (when it is text) is written into the Values of the size combo's
            // first item.
            for (int i = 0; i < DrawArea.SelectionObjects.Count; i++)
            {
                if (DrawArea.SelectionObjects[i] is DrawText)
                {
                    if ((DrawArea.SelectionObjects[i] as DrawText).IsBdExcel)
                    {
                        if (DrawArea.SelectionObjects[0] is DrawText)
                        {
                            (MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items[0] as ComboxItem).Values = (DrawArea.SelectionObjects[0] as DrawText).FontSize.ToString();
                        }
                    }
                }
            }
        }

        //双击某对象
        private void DrawArea_ItemDbClick(object sender, EventArgs e)
        {
             ShowDrawObjectProperty();
        }

        private void UpdateToolScripButtonsStateByActiveTool(ToolBase activeTool)
        {
            // The pointer button uses an "is" test. The other groups compare exact types, so a
            // subclass of a listed tool checks none of them.
            tsbPointer.Checked = (activeTool is ToolPointer);

            // Each split button's Tag records the menu item it currently shows. It is only
            // reassigned when the active tool belongs to that group, so a button keeps showing the
            // last variant used.
            tsbText.Checked = activeTool.GetType().Equals(typeof(ToolText)) ||
                activeTool.GetType().Equals(typeof(ToolTextArrangement));
            if (activeTool.GetType().Equals(typeof(ToolText)))
            {
                ToolText tool = activeTool as ToolText;
                if (!tool.IsVertical)
                {
                    tsbText.Tag = toolStripMenuItemTextNormal;
                    tsbText.Image = toolStripMenuItemTextNormal.Image;
                    tsbText.Text = toolStripMenuItemTextNormal.Text;
                }
                else
                {
                    tsbText.Tag = toolStripMenuItemTextVertical;
                    tsbText.Image = toolStripMenuItemTextVertical.Image;
                    tsbText.Text = toolStripMenuItemTextVertical.Text;
                }
            }
            if (activeTool.GetType().Equals(typeof(ToolTextArrangement)))
            {
                tsbText.Tag = toolStripMenuItemTextArrangement;
                tsbText.Image = toolStripMenuItemTextArrangement.Image;
                tsbText.Text = toolStripMenuItemTextArrangement.Text;
            }
            // These Equals calls need a non-null Tag on each split button, which InitToolScrip
            // sets up. It must run before the first tool change.
            toolStripMenuItemTextNormal.Checked = tsbText.Tag.Equals(toolStripMenuItemTextNormal);
            toolStripMenuItemTextVertical.Checked = tsbText.Tag.Equals(toolStripMenuItemTextVertical);
            toolStripMenuItemTextArrangement.Checked = tsbText.Tag.Equals(toolStripMenuItemTextArrangement);

            tsbLine.Checked = activeTool.GetType().Equals(typeof(ToolLine)) || activeTool.GetType().Equals(typeof(ToolGuideLine)) ||
               activeTool.GetType().Equals(typeof(ToolCurve));
            if (activeTool.GetType().Equals(typeof(ToolLine)))
            {
                tsbLine.Tag = toolStripMenuItemLine;
                tsbLine.Image = toolStripMenuItemLine.Image;
                tsbLine.Text = toolStripMenuItemLine.Text;
                tsbLine.ToolTipText = toolStripMenuItemLine.Text;
            }
            if (activeTool.GetType().Equals(typeof(ToolGuideLine)))
            {
                tsbLine.Tag = toolStripMenuItemGuideLine;
                tsbLine.Image = toolStripMenuItemGuideLine.Image;
                tsbLine.Text = toolStripMenuItemGuideLine.Text;
                tsbLine.ToolTipText = toolStripMenuItemGuideLine.Text;
            }
            if (activeTool.GetType().Equals(typeof(ToolCurve)))
            {
                tsbLine.Tag = toolStripMenuItemCurve;
                tsbLine.Image = toolStripMenuItemCurve.Image;
                tsbLine.Text = toolStripMenuItemCurve.Text;
                tsbLine.ToolTipText = toolStripMenuItemCurve.Text;
            }
            toolStripMenuItemLine.Checked = tsbLine.Tag.Equals(toolStripMenuItemLine);
            toolStripMenuItemCurve.Checked = tsbLine.Tag.Equals(toolStripMenuItemCurve);
            toolStripMenuItemGuideLine.Checked = tsbLine.Tag.Equals(toolStripMenuItemGuideLine);
            // The shape button is checked for any of the seven shape tools. Its Tag, image and
            // text follow whichever one is active.
            tsbShape.Checked = activeTool.GetType().Equals(typeof(ToolRectangle)) || activeTool.GetType().Equals(typeof(ToolRoundRectangle)) ||
                activeTool.GetType().Equals(typeof(ToolEllipse)) || activeTool.GetType().Equals(typeof(ToolPolygon)) || activeTool.GetType().Equals(typeof(ToolTriangle)) || activeTool.GetType().Equals(typeof(ToolArrow)) ||
                activeTool.GetType().Equals(typeof(ToolFillPie));
            if (activeTool.GetType().Equals(typeof(ToolRectangle)))
            {
                tsbShape.Tag = toolStripMenuItemRectangle;
                tsbShape.Image = toolStripMenuItemRectangle.Image;
                tsbShape.Text = toolStripMenuItemRectangle.Text;
            }
            if (activeTool.GetType().Equals(typeof(ToolRoundRectangle)))
            {
                tsbShape.Tag = toolStripMenuItemRoundRectangle;
                tsbShape.Image = toolStripMenuItemRoundRectangle.Image;
                tsbShape.Text = toolStripMenuItemRoundRectangle.Text;
            }
            if (activeTool.GetType().Equals(typeof(ToolEllipse)))
            {
                tsbShape.Tag = toolStripMenuItemEllipse;
                tsbShape.Image = toolStripMenuItemEllipse.Image;
                tsbShape.Text = toolStripMenuItemEllipse.Text;
            }
            if (activeTool.GetType().Equals(typeof(ToolFillPie)))
            {
                tsbShape.Tag = toolStripMenuItemFillPie;
                tsbShape.Image = toolStripMenuItemFillPie.Image;
                tsbShape.Text = toolStripMenuItemFillPie.Text;
            }
            if (activeTool.GetType().Equals(typeof(ToolPolygon)))
            {
                tsbShape.Tag = toolStripMenuItemPolygon;
                tsbShape.Image = toolStripMenuItemPolygon.Image;
                tsbShape.Text = toolStripMenuItemPolygon.Text;
            }
            if (activeTool.GetType().Equals(typeof(ToolTriangle)))
            {
                tsbShape.Tag = tsmTriangle;
                tsbShape.Image = tsmTriangle.Image;
                tsbShape.Text = tsmTriangle.Text;
            }
            if (activeTool.GetType().Equals(typeof(ToolArrow)))
            {
                tsbShape.Tag = tsmArrow;
                tsbShape.Image = tsmArrow.Image;
                tsbShape.Text = tsmArrow.Text;
            }
            // The checked state of each shape menu item mirrors the Tag, so exactly the item the
            // button shows is ticked.
            toolStripMenuItemRectangle.Checked = tsbShape.Tag.Equals(toolStripMenuItemRectangle);
            toolStripMenuItemRoundRectangle.Checked = tsbShape.Tag.Equals(toolStripMenuItemRoundRectangle);
            toolStripMenuItemEllipse.Checked = tsbShape.Tag.Equals(toolStripMenuItemEllipse);
            toolStripMenuItemPolygon.Checked = tsbShape.Tag.Equals(toolStripMenuItemPolygon);
            tsmTriangle.Checked = tsbShape.Tag.Equals(tsmTriangle);
            toolStripMain.Invalidate();
        }

        public void DrawArea_ObjectChanging(object sender, DrawArea.DrawObjectMovingEventArgs e)
        {
            // A null argument or a move of the selection recomputes the ruler shadow from the
            // selection bounds. Other moves add the drag delta to the last shadow position
            // instead. Example: bounds X = 10 at scale 2 puts the shadow at 20, and a later Dx of
            // 5 moves it to 30.
            if (e == null || e.IsSelectedObject)
            {
                Rectangle r = DrawArea.CalcSelectedObjectsBounds();
                paintBoard.dividingRuleHorizontal.horizontalShadowX = r.X * MainForm.Instance._pendingScale;
                paintBoard.dividingRuleHorizontal.horizontalShadowWidth = r.Width * MainForm.Instance._pendingScale;
                paintBoard.dividingRuleVertical.verticaShadowY = r.Y * MainForm.Instance._pendingScale;
                paintBoard.dividingRuleVertical.verticaShadowHeight = r.Height * MainForm.Instance._pendingScale;
                // Kept in fields so that later delta-only events have an absolute position to add
                // to.
                horizontalX = r.X * MainForm.Instance._pendingScale;
                verticaY = r.Y * MainForm.Instance._pendingScale;
                paintBoard.dividingRuleHorizontal.Refresh();
                paintBoard.dividingRuleVertical.Refresh();
            }
            else
            {
                // Only the origin shifts here; the shadow width and height keep the values from
                // the last bounds calculation.
                horizontalX = horizontalX + e.Dx * MainForm.Instance._pendingScale;
                verticaY = verticaY + e.Dy * MainForm.Instance._pendingScale;
                paintBoard.dividingRuleHorizontal.horizontalShadowX = horizontalX;
                paintBoard.dividingRuleVertical.verticaShadowY = verticaY;
                paintBoard.dividingRuleHorizontal.Refresh();
                paintBoard.dividingRuleVertical.Refresh();
            }
        }

        #endregion 事件

        #region 查找 替换
        internal void FindPreDrawObject(string content, bool mathCase, bool fullcharMathing, bool allPages = false)
        {

        }
        /// <summary>
        /// The search starts at the index of the selected object and asks each object in turn
        /// whether it holds the next match. It stops at the first object that reports one.
        /// </summary>
        internal void FindNextDrawObject(string content, bool mathCase, bool fullcharMathing, bool allPages = false)
        {
            if (allPages)
            {
                bool find = false;
                // Across pages, the tab advances until a match is found or the last tab is
                // reached. The start index is recomputed for each page after the tab change.
                // Example: with three tabs and no match on tabs 0 and 1, a match on tab 2 leaves
                // that tab selected and shows no message.
                while (true)
                {
                    int selectedObjIndex = DrawArea.GetSelectedObjectIndex();
                    for (int i = selectedObjIndex; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                    {
                        DrawObject g = DrawArea.ActiveLayer.Graphics[i];
                        if (g.FindNextText(content, mathCase, fullcharMathing))
                        {
                            find = true;
                            break;
                        }
                    }
                    if (find == false && tabSubPages.SelectedIndex < tabSubPages.TabCount -  1)
                    {
                        tabSubPages.SelectedIndex++;
                    }
                    else
                    {
                        break;
                    }
                }

                // The completion message appears only when nothing was found and the last tab is
                // selected.
                if (find == false && tabSubPages.SelectedIndex == tabSubPages.TabCount - 1)
                    MessageBox.Show(this, MultiLanguage.GetContorlText("已完成对文档的搜索"));

            }
            else
            {
                bool find = false;
                int selectedObjIndex = DrawArea.GetSelectedObjectIndex();
                for (int i = selectedObjIndex; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                {
                    DrawObject g = DrawArea.ActiveLayer.Graphics[i];
                    if (g.FindNextText(content, mathCase, fullcharMathing))
                    {
                        find = true;
                        break;
                    }
                }
                // On a single page, a failed search always ends with the completion message.
                if (find == false)
                    MessageBox.Show(this, MultiLanguage.GetContorlText("已完成对文档的搜索"));
            }
        }
        internal void ReplaceAll(string content, string dist, bool mathCase, bool fullcharMathing, bool allPages = false)
        {
            if (allPages)
            {
                // The tab selected on entry is remembered so it can be restored after every page
                // has been processed.
                int currPageTabIndex = tabSubPages.SelectedIndex;
                for (int i = 0; i < tabSubPages.TabCount; ++i)
                {
                    // Selecting the tab loads that page onto the board. The loop then replaces on
                    // the current page only (allPages false) until nothing is left.
                    tabSubPages.SelectedIndex = i;
                    while (true)
                    {
                        // Silent mode suppresses the completion message that would otherwise
                        // appear once per page.
                        var end = ReplaceNextDrawObject(content, dist, mathCase, fullcharMathing ,false ,true);
                        if (end)
                        {
                            break;
                        }
                    }
                }
                tabSubPages.SelectedIndex = currPageTabIndex;
            }
            else
            {
                // Repeats single replacements until one call reports that no object accepted a
                // replacement.
                while (true)
                {
                    bool end =  ReplaceNextDrawObject(content, dist, mathCase, fullcharMathing ,false ,true);
                    if (end)
                    {
                        break;
                    }
                }
            }
        }
        //fullcharMathing 全角匹配
        //slientMode 静默模式
        //return end 终止遍历
        internal bool ReplaceNextDrawObject(string content, string dist, bool mathCase, bool fullcharMathing, bool allPages=false , bool slientMode = false)
        {
            bool end = false;
            // The selection is cleared before the start index is read, so the start index comes
            // from the cleared state.
            DrawArea.UnselectAll();
            int selectedObjIndex = DrawArea.GetSelectedObjectIndex();
            // Across pages, the tab advances until some object accepts a replacement or the last
            // tab is reached. This start index was read once, before any tab change.
            if (allPages)
            {
                bool find = false;
                while (true)
                {
                    for (int i = selectedObjIndex; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                    {
                        DrawObject g = DrawArea.ActiveLayer.Graphics[i];
                        if (g.ReplaceNextText(content, dist, mathCase, fullcharMathing))
                        {
                            find = true;
                            break;
                        }
                    }
                    if (find == false && tabSubPages.SelectedIndex < tabSubPages.TabCount - 1)
                    {
                        tabSubPages.SelectedIndex++;
                    }
                    else
                    {
                        break;
                    }
                }
                // The end flag is raised only when nothing was replaced and the last tab is
                // selected. A successful replacement returns false, so callers keep looping.
                if (find == false && tabSubPages.SelectedIndex == tabSubPages.TabCount - 1)
                {
                    end = true;
                    if (!slientMode)
                        MessageBox.Show(this, MultiLanguage.GetContorlText("已完成对文档的搜索"));
                }
            }
            else
            {
                bool find = false;
                for (int i = selectedObjIndex; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                {
                    DrawObject g = DrawArea.ActiveLayer.Graphics[i];
                    if (g.ReplaceNextText(content, dist, mathCase, fullcharMathing))
                    {
                        find = true;
                        break;
                    }
                }
                // On a single page, the end flag is raised as soon as a pass over the layer
                // replaces nothing.
                if (find == false)
                {
                    end = true;
                    if (!slientMode)
                        MessageBox.Show(this, MultiLanguage.GetContorlText("已完成对文档的搜索"));
                }
            }
            return end;
        }
        #endregion
        #region 方法
        /// <summary>
        /// 初始化页面背景
        /// </summary>
        private void InitPageBackground()
        {
            if (ProjectVO == null) return;

            // The printer series must be on the drawing area before the label kinds are matched
            // and the background is built.
            DrawArea.PrinterSerie = ProjectVO.PrinterSerie;

            string CK = "", CU = "";
            List<string> pidList = null;
            // CK, CU and pidList are filled from the device path and passed on to narrow the
            // label-kind lookup.
            UsbCtrlFunc.IsXMJX(MainForm.Instance.DevPath, ref CK, ref CU, ref pidList);
            List<LabelKindVO> labelKinds = PrinterManager.GetLabelKinds(ProjectVO.PrinterSerie, false, CK, CU, pidList);

            // Null entries are dropped so the KindName comparison below cannot hit a null element.
            labelKinds = labelKinds?.Where(g => g != null).ToList();

            if (labelKinds != null && labelKinds.Count > 0)
            {
                // A named, non-reserved label kind is looked up by name. If no kind in the list
                // matches, the kind is fetched by the page model ID instead. An empty name takes
                // the first listed kind. The reserved literal name leaves LabelKind as it was.
                if (!string.IsNullOrEmpty(ProjectVO.LabelKindName) && "自定义" != ProjectVO.LabelKindName)
                {
                    DrawArea.LabelKind = labelKinds.Where(g => g.KindName.Equals(ProjectVO.LabelKindName)).FirstOrDefault();
                    if (DrawArea.LabelKind == null)
                    {
                        string CK1 = null, CU1 = null;
                         LabelKindVO labelKindVO = PrinterManager.GetLabelKind(ProjectVO.PageModel.ID, ProjectVO.PrinterSerie, ref CK1, ref CU1);
                        DrawArea.LabelKind = labelKindVO;
                    }
                }
                else if ("自定义" != ProjectVO.LabelKindName)
                {
                    DrawArea.LabelKind = labelKinds[0];
                }
            }
            // The page model and DPI are set before BuildPageBackground, which uses the label kind
            // and page model assigned above.
            DrawArea.PageModel = ProjectVO.PageModel;
            paintBoard.DPI = ProjectVO.DPI;
            _isChange = true;
            DrawArea.BuildPageBackground();
        }

        private void InitPaintboardByPageVO()
        {
            // The tab index doubles as the index into ProjectVO.Pages, so the tabs must stay in
            // the same order as the pages. Index -1 is excluded by the caller.
            int index = tabSubPages.SelectedIndex;


            PageVO pageVO = ProjectVO.Pages[index];
            DrawArea.InitByPageVO(pageVO);
        }

        private void InitSubPages()
        {
            if (ProjectVO == null) return;

            // Removing every tab drops the selected index to -1, which the SelectedIndexChanged
            // handler ignores. Each re-added page also rebuilds the preview.
            tabSubPages.TabPages.Clear();
            foreach (var page in ProjectVO.Pages)
            {
                AddSubPage(page);
            }
        }

        public void InitDefaultFormats()
        {
            FontFormat fontFormat = new FontFormat();
            if (MainForm.Instance != null)
            {
                // The default font is the first key of the font-family dictionary. The size comes
                // from the selected size item when the combo has items; otherwise the combo text
                // shows the localized auto label and FontSize keeps the value FontFormat starts
                // with.
                fontFormat.FontName = MainForm.Instance.paintToolbarGroupText.fontFamilyIndexDic.Keys.ElementAt<string>(0);
                if (MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items.Count > 0)
                    fontFormat.FontSize = Convert.ToSingle((MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.SelectedItem as ComboxItem).Values);
                else
                {
                    MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Text = MultiLanguage.GetContorlText("自动");
                }
            }
            // New text defaults to centered both horizontally and vertically. The fill and color
            // defaults are fresh format objects with their own initial values.
            fontFormat.HorizontalAlignment = LibCore.HorizontalAlignment.Center;
            fontFormat.VerticalAlignment = LibCore.VerticalAlignment.Middle;
            DrawArea.DefaultFontFormat = fontFormat;

            FillFormat fillFormat = new FillFormat();
            DrawArea.DefaultFillFormat = fillFormat;

            ColorFormat colorFormat = new ColorFormat();
            DrawArea.DefaultColorFormat = colorFormat;
        }

        private void InitToolScrip()
        {
            // Seeds each split button's Tag with its first variant.
            // UpdateToolScripButtonsStateByActiveTool relies on these Tags being set.
            tsbText.Tag = toolStripMenuItemTextNormal;
            tsbText.Visible = true;
            tsbLine.Tag = toolStripMenuItemLine;
            tsbShape.Tag = toolStripMenuItemRectangle;

            UndateCustomeTools();
        }
        #region 国际化
        private void OnSwitchLanguageEvent(SwitchLanguageEvent ev)
        {
            Localize(ev.Language);
        }
        private void Localize(string language)
        {
            // Switching the UI culture before creating the resource manager makes ApplyResources
            // read the resources for that language.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);
            ComponentResourceManager resManager = new ComponentResourceManager(this.GetType());

            foreach (var item in toolStripMain.Items)
            {
                // Items are applied by their Name. Only split buttons have their drop-down items
                // localized as well.
                if (!(item is ToolStripItem))
                {
                    continue;
                }

                ToolStripItem toolStripItem = item as ToolStripItem;
                resManager.ApplyResources(toolStripItem, toolStripItem.Name);

                if (toolStripItem is ToolStripSplitButton)
                {
                    foreach (ToolStripItem dropDownItem in (toolStripItem as ToolStripSplitButton).DropDownItems)
                    {
                        resManager.ApplyResources(dropDownItem, dropDownItem.Name);
                    }
                }
            }
        }
        #endregion
        #endregion 方法
        #region 页管理

        private void btnAddSubPage_Click(object sender, EventArgs e)
        {
            CreateNewSubPage();
        }

        public PageVO CreateNewSubPage()
        {
            // Marks the project as modified before the page is added, so the new page counts as an
            // unsaved change.
            ModifyFlag = true;

            PageVO page = ProjectVO.AddNewPageVO();
            TabPage tabPage = AddSubPage(page);
            //首次创建不刷新，导致编辑区、左侧栏设计页的尺寸不一致
            tabSubPages.Focus();
            tabSubPages.SelectedTab = tabPage;
            // When this is the only page, the tab being selected is already current, so no change
            // is expected. The handler is called directly so the board is still loaded from the
            // page.
            if (ProjectVO.Pages.Count == 1)
            {
                tabSubPages_SelectedIndexChanged(null, null);
            }

            return page;
        }

        private TabPage AddSubPage(PageVO page)
        {
            TabPage tabPage = new TabPage();
            tabPage.Text = page.Name;
            // The Tag keeps a reference to the PageVO; SelectTabPage finds tabs by matching this
            // Tag.
            tabPage.Tag = page;

            tabSubPages.TabPages.Add(tabPage);

            // Rebuilds the page preview from the whole project each time a tab is added.
            RightSideToolForm.Instance.InitPagesPreview(ProjectVO);
            //重建预览和item的tooltip

            return tabPage;
        }

        public PageVO InsertSubPage(int pageIndex)
        {
            ModifyFlag = true;
            PageVO page = ProjectVO.InsertNewPageVO(pageIndex);

            TabPage tabPage = new TabPage();
            // A placeholder tab is added before the insert and removed after it, so the net change
            // is one tab at pageIndex. Example: with 3 tabs and pageIndex 3 the count goes 3, 4, 5
            // and back to 4, leaving the new page last.
            TabPage tabPage1 = new TabPage();
            tabSubPages.TabPages.Add(tabPage1);
            tabPage.Text = page.Name;
            tabPage.Tag = page;
            tabSubPages.TabPages.Insert(pageIndex, tabPage);
            tabSubPages.TabPages.Remove(tabPage1);
            RightSideToolForm.Instance.InitPagesPreview(ProjectVO); //重建预览和item的tooltip
            tabSubPages.Focus();
            tabSubPages.SelectedTab = tabPage;

            return page;
        }

        private void tabSubPages_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                for (int i = 0; i < tabSubPages.TabPages.Count; i++)
                {
                    // Selects the tab under the cursor so that the menu actions apply to the page
                    // that was clicked.
                    if (tabSubPages.GetTabRect(i).Contains(e.Location))
                    {
                        tabSubPages.SelectedIndex = i;
                        break;
                    }
                }
                Point p = tabSubPages.PointToScreen(e.Location);
                // Shifts the menu up by its own height so it opens above the tab strip.
                p.Offset(0, -pagesMenu.Height);

                pagesMenu.Show(p);

                // Deleting is enabled only when more than one page exists, so a project always
                // keeps at least one page.
                tsmPagesDelete.Enabled = ProjectVO.Pages.Count > 1;
                tsmDeleteAfterPages.Enabled = ProjectVO.Pages.Count > 1;
            }
        }

        private void tabSubPages_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Runs while the board still holds the outgoing page, so its objects go into that
            // page's PageVO before the new page is loaded.
            BuildCurrentPageVO();
        }

        private void tabSubPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 occurs when no tab is selected, for example after all tabs are cleared.
            // There is no page to load then.
            if (tabSubPages.SelectedIndex == -1) return;
            InitPaintboardByPageVO();
            RightSideToolForm.Instance.InitDrawItemsPreview();

          

            ProjectVO.OpenedPageIndex = tabSubPages.SelectedIndex;
            // The page-changed event is skipped while SelectTabPage is running, so a selection
            // made on behalf of another component does not publish an event back.
            if (!_projectPageChangedIgnoreFlag) Buses.MainBus.Publish<ProjectPageChangedEvent>(new ProjectPageChangedEvent(CurrentPageVO));
        }
        /// <summary>
        /// 定位tabpage的选择
        /// </summary>
        /// <param name="pageVO"></param>
        internal void SelectTabPage(PageVO pageVO)
        {
            // The flag is set only around the selection change, so the SelectedIndexChanged
            // handler that runs in between skips publishing.
            _projectPageChangedIgnoreFlag = true;
            foreach (TabPage tabPage in tabSubPages.TabPages)
            {
                // Matches by the PageVO stored in the Tag. If no tab holds the page, the selection
                // is left unchanged.
                if (tabPage.Tag.Equals(pageVO))
                {
                    tabSubPages.SelectedTab = tabPage;
                    break;
                }
            }

            _projectPageChangedIgnoreFlag = false;
        }

        #endregion 页管理
    }
}
