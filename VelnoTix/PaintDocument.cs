/*
 * Part of a document window for a label designer that hosts a drawing area, rulers and one tab per
 * page of the loaded project. It keeps the text, line and shape split buttons matched to the
 * active drawing tool and moves the ruler shadows to the bounds of the current selection. It also
 * runs find and replace over the drawing objects of the active layer, one tab or all tabs at a
 * time, and sets up the label background and the default font, fill and color formats. When the
 * user changes tabs, Deselecting first saves the drawing area into the outgoing PageVO, and then
 * SelectedIndexChanged loads the incoming page, refreshes the previews and publishes a
 * page-changed event unless SelectTabPage has suppressed it.
 */
using ExcelDataReader;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using VelnoTix.DialogForms;
using VelnoTix.Events;
using Vellevia.EventBus;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using WeifenLuo.WinFormsUI.Docking;
using Point = System.Drawing.Point;
using SystemFonts = System.Drawing.SystemFonts;
using ToolStrip = System.Windows.Forms.ToolStrip;
using Control = System.Windows.Forms.Control;
using MessageBox = System.Windows.Forms.MessageBox;
using System.Globalization;
using System.Management;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {
        /// <summary>
        /// Each split button (text, line, shape) is checked when the exact runtime type of the tool
        /// is one of its variants, and its Tag, Image and Text are then copied from the matching
        /// menu item. The menu items' Checked states are then derived from Tag. Example: with
        /// ToolCurve active, tsbLine is checked, its Tag becomes toolStripMenuItemCurve and only
        /// the curve item is checked, while tsbText and tsbShape are unchecked but keep their
        /// previous Tag and image.
        /// </summary>
        private void UpdateToolStripButtonsStateByActiveTool(ToolBase activeTool)
        {
            // The pointer test uses "is", so a subclass of ToolPointer also checks it, while every
            // other group compares exact types with GetType().Equals and ignores subclasses.
            tsbPointer.Checked = activeTool is ToolPointer;

            tsbText.Checked = activeTool.GetType().Equals(typeof(ToolText))
                || activeTool.GetType().Equals(typeof(ToolTextArrangement));
            if (activeTool.GetType().Equals(typeof(ToolText)))
            {
                ToolText toolText = activeTool as ToolText;
                // A single ToolText type serves both text variants, so IsVertical decides which
                // menu item the button shows.
                if (!toolText.IsVertical)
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
            // Tag must already be set by InitToolStrip, because a null Tag throws here. When a
            // non-text tool is active, Tag keeps the last text variant, so the button still shows
            // it.
            toolStripMenuItemTextNormal.Checked = tsbText.Tag.Equals(toolStripMenuItemTextNormal);
            // These follow from Tag rather than from the active tool, so the last-used variant
            // stays checked in the dropdown after a non-text tool is chosen.
            toolStripMenuItemTextVertical.Checked = tsbText.Tag.Equals(toolStripMenuItemTextVertical);
            toolStripMenuItemTextArrangement.Checked = tsbText.Tag.Equals(toolStripMenuItemTextArrangement);

            tsbLine.Checked = activeTool.GetType().Equals(typeof(ToolLine))
                || activeTool.GetType().Equals(typeof(ToolGuideLine))
                || activeTool.GetType().Equals(typeof(ToolCurve));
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

            // As with the text items, a line variant stays checked while a shape or text tool is
            // active, because only Tag decides it.
            toolStripMenuItemLine.Checked = tsbLine.Tag.Equals(toolStripMenuItemLine);
            toolStripMenuItemCurve.Checked = tsbLine.Tag.Equals(toolStripMenuItemCurve);
            toolStripMenuItemGuideLine.Checked = tsbLine.Tag.Equals(toolStripMenuItemGuideLine);

            // Seven tool types count as shapes, and each one is mapped below to its own menu item.
            tsbShape.Checked = activeTool.GetType().Equals(typeof(ToolRectangle))
                || activeTool.GetType().Equals(typeof(ToolRoundRectangle))
                || activeTool.GetType().Equals(typeof(ToolEllipse))
                || activeTool.GetType().Equals(typeof(ToolPolygon))
                || activeTool.GetType().Equals(typeof(ToolTriangle))//多边形 三角形 箭头
                || activeTool.GetType().Equals(typeof(ToolArrow))
                || activeTool.GetType().Equals(typeof(ToolFillPie));//扇面,针对饼状图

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

            if (activeTool.GetType().Equals(typeof(ToolFillPie))) //扇面,针对饼状图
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
            toolStripMenuItemRectangle.Checked = tsbShape.Tag.Equals(toolStripMenuItemRectangle);
            toolStripMenuItemRoundRectangle.Checked = tsbShape.Tag.Equals(toolStripMenuItemRoundRectangle);
            toolStripMenuItemEllipse.Checked = tsbShape.Tag.Equals(toolStripMenuItemEllipse);
            toolStripMenuItemPolygon.Checked = tsbShape.Tag.Equals(toolStripMenuItemPolygon);
            tsmTriangle.Checked = tsbShape.Tag.Equals(tsmTriangle);

            // The strip is invalidated so that the swapped images and check marks are repainted at
            // once.
            toolStripMain.Invalidate();
        }

        /// <summary>
        /// Gets the selection bounds from the drawing area in unzoomed drawing units and scales
        /// them by ZoomScale into ruler pixels. It stores them both in the ruler shadow fields and
        /// in horizontalX and verticaY, then repaints both rulers. Example: at zoom 2 with bounds
        /// X=10 and Width=30, the horizontal shadow starts at 20 and spans 60. The tab-switch
        /// handler calls it with null arguments, which takes the first branch.
        /// </summary>
        public void  DrawArea_ObjectChanging(object sender, DrawArea.DrawObjectMovingEventArgs e)
        {
            var zoom = DrawArea.ZoomScale;
            if (e == null || e.IsSelectedObject)
            {
                var paintrecdraw = DrawArea.CalcSelectedObjectsBounds();
                paintBoard.dividingRuleHorizontal.horizontalShadowX = paintrecdraw.X * zoom;
                paintBoard.dividingRuleHorizontal.horizontalShadowWidth = paintrecdraw.Width * zoom;
                paintBoard.dividingRuleVertical.verticaShadowY = paintrecdraw.Y * zoom;
                paintBoard.dividingRuleVertical.verticaShadowHeight = paintrecdraw.Height * zoom;
                horizontalX = paintrecdraw.X * zoom;
                verticaY = paintrecdraw.Y * zoom;
                paintBoard.dividingRuleHorizontal.Refresh();   //刷出横向阴影
                paintBoard.dividingRuleVertical.Refresh();     //刷出竖向阴影

            }
            else
            {
                var paintrecdraw = DrawArea.CalcSelectedObjectsBounds();
                paintBoard.dividingRuleHorizontal.horizontalShadowX = paintrecdraw.X * zoom;
                paintBoard.dividingRuleHorizontal.horizontalShadowWidth = paintrecdraw.Width * zoom;
                paintBoard.dividingRuleVertical.verticaShadowY = paintrecdraw.Y * zoom;
                paintBoard.dividingRuleVertical.verticaShadowHeight = paintrecdraw.Height * zoom;
                horizontalX = paintrecdraw.X * zoom;
                verticaY = paintrecdraw.Y * zoom;
                paintBoard.dividingRuleHorizontal.Refresh();   //刷出横向阴影
                paintBoard.dividingRuleVertical.Refresh();     //刷出竖向阴影
            }
        }

        internal void FindPreDrawObject(string content, bool mathCase, bool fullcharMathing, bool allPages = false)
        {
        }
        /// <summary>
        /// Asks each object of the active layer, from the index that GetSelectedObjectIndex reports
        /// to the end, whether FindNextText matches, and stops at the first true result. In
        /// all-pages mode the search moves forward one tab at a time and never wraps back to the
        /// first tab. The completion message appears only after the last tab has also been searched
        /// without a match.
        /// </summary>
        internal void FindNextDrawObject(string content, bool mathCase, bool fullcharMathing, bool allPages = false)
        {
            if (allPages)
            {
                bool find = false;
                do
                {
                    find = false;
                    // The start index is recomputed on every pass, so after the tab moves, the
                    // scan starts from the selection index of the newly loaded page.
                    var index = DrawArea.GetSelectedObjectIndex();
                    for (int i = index; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                    {
                        DrawObject draw = DrawArea.ActiveLayer.Graphics[i];
                        if (draw.FindNextText(content, mathCase, fullcharMathing))
                        {
                            find = true;
                            break;
                        }
                    }
                    // Incrementing SelectedIndex raises the tab events, which save the current
                    // page and load the next one into DrawArea, so the next pass scans that page's
                    // graphics.
                    if (!find && tabSubPages.SelectedIndex < tabSubPages.TabCount - 1)
                    {
                        tabSubPages.SelectedIndex++;
                        continue;
                    }
                    break;
                } while (true);

                if (!find && tabSubPages.SelectedIndex == tabSubPages.TabCount - 1)
                    MessageBox.Show(this, MultiLanguage.GetContorlText("已完成对文档的搜索"));
            }
            else
            {
                var find = false;
                var index = DrawArea.GetSelectedObjectIndex();
                for (int i = index; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                {
                    DrawObject draw = DrawArea.ActiveLayer.Graphics[i];
                    if (draw.FindNextText(content, mathCase, fullcharMathing))
                    {
                        find = true;
                        break;
                    }
                }
                if (!find)
                    MessageBox.Show(this, MultiLanguage.GetContorlText("已完成对文档的搜索"));
            }
        }
        /// <summary>
        /// Calls ReplaceNextDrawObject in silent, single-tab mode until it reports that nothing
        /// more was replaced. In all-pages mode it does this on each tab from the first, then
        /// returns to the tab that was open. The inner loops end only once ReplaceNextText returns
        /// false for every object scanned.
        /// </summary>
        internal void ReplaceAll(string content, string dist, bool mathCase, bool fullcharMathing, bool allPages = false)
        {
            if (allPages)
            {
                bool end = false;
                var index = tabSubPages.SelectedIndex;
                for (int i = 0; i < tabSubPages.TabCount; i++)
                {
                    // Selecting tab i loads that page, and passing allPages=false keeps each inner
                    // loop on that tab.
                    tabSubPages.SelectedIndex = i;
                    end = false;
                    do
                    {
                        end = ReplaceNextDrawObject(content, dist, mathCase, fullcharMathing, false, true);
                    } while (!end);
                }
                // Setting SelectedIndex back raises the tab events again, so the original page is
                // reloaded into DrawArea.
                tabSubPages.SelectedIndex = index;
            }
            else
            {
                bool end = false;
                do
                {
                    end = ReplaceNextDrawObject(content, dist, mathCase, fullcharMathing, false, true);
                } while (!end);
            }
        }
        /// <summary>
        /// Returns true when no object replaced anything, which callers treat as the end, and false
        /// right after one object's ReplaceNextText succeeds. slientMode only suppresses the
        /// completion message. Example: if each call replaces one occurrence on a page with two
        /// matching objects, ReplaceAll sees false, false, true.
        /// </summary>
        internal bool ReplaceNextDrawObject(string content, string dist, bool mathCase, bool fullcharMathing, bool allPages = false, bool slientMode = false)
        {
            bool end = false;
            DrawArea.UnselectAll();
            // The selection is cleared first, so the scan starts from whatever
            // GetSelectedObjectIndex reports with nothing selected. This index is read only once,
            // so in all-pages mode each later tab is scanned from the same index.
            var index = DrawArea.GetSelectedObjectIndex();
            if (allPages)
            {
                bool find = false;
                do
                {
                    find = false;
                    for (int i = index; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                    {
                        DrawObject draw = DrawArea.ActiveLayer.Graphics[i];
                        if (draw.ReplaceNextText(content, dist, mathCase, fullcharMathing))
                        {
                            find = true;
                            break;
                        }
                    }
                    if (!find && tabSubPages.SelectedIndex < tabSubPages.TabCount - 1)
                    {
                        tabSubPages.SelectedIndex++;
                        continue;
                    }
                    break;
                } while (true);

                // end becomes true only when the final tab has been searched without a
                // replacement.
                if (!find && tabSubPages.SelectedIndex == tabSubPages.TabCount - 1)
                {
                    end = true;
                    if (!slientMode)
                        MessageBox.Show(this, MultiLanguage.GetContorlText("已完成对文档的搜索"));
                }
            }
            else
            {
                var find = false;
                for (int i = index; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                {
                    DrawObject draw = DrawArea.ActiveLayer.Graphics[i];
                    if (draw.ReplaceNextText(content, dist, mathCase, fullcharMathing))
                    {
                        find = true;
                        break;
                    }
                }
                if (!find)
                {
                    end = true;
                    if (!slientMode)
                        MessageBox.Show(this, MultiLanguage.GetContorlText("已完成对文档的搜索"));
                }
            }
            return end;
        }

        //添加该方法的目的在于操作物料大小后，可以即使刷新背景focus相关地方
        private void InitPageBackground()
        {
            // Nothing is set up without a project. The device query fills the configuration name,
            // paper type and disabled label list, which narrow the label kinds offered for the
            // printer series.
            if (ProjectVO == null) return;
            DrawArea.PrinterSerie = ProjectVO.PrinterSerie;
            string confName = "", paperType = "";
            List<string> disabledLabels = new List<string>();
            UsbCtrlFunc.IsXMJX(MainForm.Instance.DevPath, out confName, out paperType, out disabledLabels);

            List<LabelKindVO> labelKindVOs = PrinterManager.GetLabelKinds(ProjectVO.PrinterSerie, false, confName, paperType, disabledLabels);
            // Null entries are dropped so the KindName lookup below does not meet a null element,
            // while a null list stays null and skips the whole label-kind block.
            labelKindVOs = labelKindVOs != null ? labelKindVOs.Where(g => g != null).ToList() : labelKindVOs;
            if (labelKindVOs != null && labelKindVOs.Count > 0)
            {
                // A named, non-custom kind is looked up by exact, case-sensitive KindName. An
                // empty name falls to the branch below, and the custom name leaves
                // DrawArea.LabelKind as it was.
                if (!string.IsNullOrEmpty(ProjectVO.LabelKindName) && ProjectVO.LabelKindName != "自定义")
                {
                    DrawArea.LabelKind = labelKindVOs.Where(g => g.KindName.Equals(ProjectVO.LabelKindName)).FirstOrDefault();
                    if (DrawArea.LabelKind == null) {   //isE1 或者 E注册的用户绘制安卓的 Nt208号纸兼容处理
                        string errMsg = null, t = null;
                        // When the name is not among the filtered kinds, the kind is fetched
                        // directly by the page model ID with empty configuration and paper
                        // arguments, and the result is used even if it is null.
                        LabelKindVO labelKindVO = PrinterManager.GetLabelKind(ProjectVO.PageModel.ID, ProjectVO.PrinterSerie, ref errMsg, ref t, "", "", null);
                        DrawArea.LabelKind = labelKindVO;
                    }
                }
                else if (ProjectVO.LabelKindName != "自定义")
                {
                    // With no kind name stored, the first filtered kind becomes the default.
                    DrawArea.LabelKind = labelKindVOs[0];
                }
            }

            // PageModel and DPI are assigned after the label kind and before BuildPageBackground,
            // so the background is built from all three current values.
            DrawArea.PageModel = ProjectVO.PageModel;
            paintBoard.DPI = ProjectVO.DPI;

            _isChange = true;
            DrawArea.BuildPageBackground();
        }

        /// <summary>
        /// Looks up the PageVO by the selected tab index, so the tab order must mirror the order of
        /// ProjectVO.Pages. An index of -1 would throw, which the SelectedIndexChanged guard
        /// prevents.
        /// </summary>
        private void InitPaintboardByPageVO()
        {
            var index = tabSubPages.SelectedIndex;
            var curPageVO = ProjectVO.Pages[index];
            DrawArea.InitByPageVO(curPageVO);
        }

        /// <summary>
        /// 初始化子页面

        /// </summary>
        private void InitSubPages()
        {
            // Old tabs are taken from index 0 and disposed until none remain, then one tab per
            // PageVO is added in list order. Each AddSubPage call rebuilds the right-side preview,
            // so N pages cause N rebuilds.
            if (ProjectVO == null) return;
            while (tabSubPages.TabPages.Count > 0)
            {
                var page = tabSubPages.TabPages[0];
                tabSubPages.TabPages.Remove(page);
                page.Dispose();
            }
            foreach (PageVO vo in ProjectVO.Pages)
            {
                AddSubPage(vo);
            }
        }


        /// <summary>
        /// The font name comes from the first key of the text toolbar's font dictionary, which is
        /// filled lazily for the SV series. If that fill fails, it is only logged to Debug, and a
        /// language-based fallback name is used instead. The size comes from the selected size
        /// item, the alignment is centered, and the fill and color formats get their defaults.
        /// </summary>
        public void InitDefaultFormats()
        {
            // 字体格式
            FontFormat dfontFormat = new FontFormat();
            if (MainForm.Instance != null && MainForm.Instance.paintToolbarGroupText != null)
            {
                var paintToolbarGroupText = MainForm.Instance.paintToolbarGroupText;
                if (paintToolbarGroupText.fontFamilyIndexDic == null || paintToolbarGroupText.fontFamilyIndexDic.Count == 0)
                {
                    try { 
                        paintToolbarGroupText.InitToolStripComboBoxFontFamilies(PrinterSeries.SV_SERIES);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("InitToolStripComboBoxFontFamilies: " + ex.Message);
                    }
                }

                if (paintToolbarGroupText.fontFamilyIndexDic != null && paintToolbarGroupText.fontFamilyIndexDic.Count > 0)
                {
                    // ElementAt(0) takes whichever key the dictionary enumerates first.
                    dfontFormat.FontName = paintToolbarGroupText.fontFamilyIndexDic.Keys.ElementAt(0);
                }
                else
                {
                    dfontFormat.FontName = MultiLanguage.DefaultLanguage != "Chinese" ? "Arial" : "默认";
                }
                // 确保使用实际值而非本地化文本
                var selectedItem = paintToolbarGroupText.comboBoxFontSize.SelectedItem;
                // The selected item's Values, not its displayed text, becomes the size, and
                // Convert.ToSingle throws if Values is not numeric.
                ComboxItem comboxItem = selectedItem as ComboxItem;
                if (comboxItem != null)
                    dfontFormat.FontSize = Convert.ToSingle(comboxItem.Values);
                else if (paintToolbarGroupText.comboBoxFontSize.Items.Count > 0)
                {
                    // 设置默认字体大小为第一个选项
                    paintToolbarGroupText.comboBoxFontSize.SelectedIndex = 0;
                    comboxItem = paintToolbarGroupText.comboBoxFontSize.SelectedItem as ComboxItem;
                    if (comboxItem != null)
                        dfontFormat.FontSize = Convert.ToSingle(comboxItem.Values);
                }
                else
                {
                    // With an empty size list, only the combo box text changes, and FontSize keeps
                    // the default from the FontFormat constructor.
                    paintToolbarGroupText.comboBoxFontSize.Text = MultiLanguage.GetContorlText("自动");
                }
            }
            else
                dfontFormat.FontName = MultiLanguage.DefaultLanguage != "Chinese" ? "Arial" : "默认";
            dfontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
            dfontFormat.VerticalAlignment = VerticalAlignment.Middle;
            DrawArea.DefaultFontFormat = dfontFormat;

            // 填充格式
            FillFormat tfillFormat = new FillFormat();
            DrawArea.DefaultFillFormat = tfillFormat;

            // 颜色格式
            ColorFormat dolorFormat = DrawArea.CreateDefaultColorFormat();
            DrawArea.DefaultColorFormat = dolorFormat;
        }

        #region toolscrip相关事件


        /// <summary>
        /// These Tags must be set before the first UpdateToolStripButtonsStateByActiveTool, which
        /// dereferences them.
        /// </summary>
        private void InitToolStrip()
        {
            // 设置toolscrip缺省初始化值
            tsbText.Tag = toolStripMenuItemTextNormal;
            tsbText.Visible = true;
            tsbLine.Tag = toolStripMenuItemLine;
            tsbShape.Tag = toolStripMenuItemRectangle;
            UndateCustomeTools();

        }
        #endregion
        
        /// <summary>
        /// Relocalizes the tool strip whenever a language switch event arrives.
        /// </summary>
        private void OnSwitchLanguageEvent(SwitchLanguageEvent ev)
        {
            Localize(ev.Language);
        }
        /// <summary>
        /// Sets the UI culture of the whole current thread, which affects every later resource
        /// lookup on that thread, not just this form. GetCultureInfo throws for an unknown culture
        /// name. Resources are reapplied by item Name to top-level items and to the dropdown items
        /// of split buttons only, so deeper nested items keep their old text.
        /// </summary>
        private void Localize(string language)
        {
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(language);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(GetType());
            foreach (var item in toolStripMain.Items)
            {
                if (!(item is ToolStripItem))
                    continue;
                ToolStripItem it = item as ToolStripItem;
                resources.ApplyResources(it, it.Name);

                if (it is ToolStripSplitButton)
                {
                    var subItems = ((it as ToolStripSplitButton).DropDownItems);
                    foreach (ToolStripItem item2 in subItems)
                    {
                        resources.ApplyResources(item2, item2.Name);
                    }
                }
            }


        }

        #region Paintdocument 里子页面相关的活动


        /// <summary>
        /// 添加新的image子页面并打开
        /// </summary>
        private void btnAddSubPage_Click(object sender, EventArgs e)
        {
            CreateNewSubPage();
        }

        /// <summary>
        /// Marks the project modified, adds the page to the model first and then its tab, and
        /// selects that tab. When this is the only page, the selection may not move, so the handler
        /// is called directly to make sure DrawArea loads the page.
        /// </summary>
        public PageVO CreateNewSubPage()
        {
            ModifyFlag = true;
            //创建新页面
            var vo = ProjectVO.AddNewPageVO();
            var tabpage = AddSubPage(vo);
            tabSubPages.Focus();
            tabSubPages.SelectedTab = tabpage;
            if (ProjectVO.Pages.Count == 1)
            {
                tabSubPages_SelectedIndexChanged(null, null);
            }
            return vo;
        }
        /// <summary>
        /// 添加子页面
        /// </summary>
        private TabPage AddSubPage(PageVO page)
        {
            // The tab's Tag holds the PageVO, which SelectTabPage later matches against. The
            // preview is rebuilt from the whole project on every add.
            TabPage tabpage = new TabPage();
            tabpage.Text = page.Name;
            tabpage.Tag = page;
            tabSubPages.TabPages.Add(tabpage);

            //更新右侧预览链间

            RightSideToolForm.Instance.InitPagesPreview(ProjectVO);
            return tabpage;
        }
        /// <summary>
        /// 在pageIndex处插入页面
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public PageVO InsertSubPage(int pageIndex)
        {
            // The model insert happens before the tab insert, so ProjectVO.Pages and the tabs
            // share the same index. The temporary tab is removed and disposed right after the
            // insert, and selecting the new tab then loads it through the usual tab events.
            ModifyFlag = true;
            var vo = ProjectVO.InsertNewPageVO(pageIndex);
            TabPage tabpage = new TabPage();
            TabPage temp = new TabPage();
            tabSubPages.TabPages.Add(temp);//当只有一个页面是，添加一个空白页面，否则会出异常
            tabpage.Text = vo.Name;
            tabpage.Tag = vo;
            tabSubPages.TabPages.Insert(pageIndex, tabpage);
            tabSubPages.TabPages.Remove(temp);
            temp.Dispose();

            //更新右侧预览链间
            RightSideToolForm.Instance.InitPagesPreview(ProjectVO);
            tabSubPages.Focus();
            tabSubPages.SelectedTab = tabpage;
            return vo;
        }
        /// <summary>
        /// tab页右键菜单
        /// </summary>
        private void tabSubPages_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click selects the tab under the cursor, which triggers the save and load tab
            // events, before the page menu opens. Both delete items are enabled only when more
            // than one page exists, so the last page cannot be deleted from this menu.
            if (e.Button == MouseButtons.Right)
            {
                for (int i = 0; i < tabSubPages.TabPages.Count; i++)
                {
                    if (tabSubPages.GetTabRect(i).Contains(e.Location))
                    {
                        tabSubPages.SelectedIndex = i;
                        break;
                    }
                }
                //显示右键菜单
                Point showPoint = tabSubPages.PointToScreen(e.Location);
                // Shifting up by the menu height opens the menu above the click point, with its
                // bottom edge at the cursor.
                showPoint.Offset(0, -pagesMenu.Height);
                pagesMenu.Show(showPoint);
                tsmPagesDelete.Enabled = ProjectVO.Pages.Count > 1;
                tsmDeleteAfterPages.Enabled = ProjectVO.Pages.Count > 1;
            }

        }

        /// <summary>
        /// Deselecting fires before the selection changes. Saving here stores the outgoing page
        /// before SelectedIndexChanged loads the incoming one, and without it, edits on the old
        /// page would be lost on the switch.
        /// </summary>
        private void tabSubPages_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // 在框架修改后，子页面与Project之间若存在切换修改

            // 要将设计区内容数据转化到里面去
            BuildCurrentPageVO();
        }
        /// <summary>
        /// 页面Tab切换事件
        /// </summary>
        private void tabSubPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 occurs while no tab is selected, for example while InitSubPages is
            // emptying the tab control.
            if (tabSubPages.SelectedIndex == -1) return;
            //1.初始化子页面页面的属性，以注定绘制区根据页面实体进行初始化
            try
            {
                // A load failure is shown but does not stop the handler, so the previews,
                // OpenedPageIndex and rulers are still updated.
                InitPaintboardByPageVO();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //2.初始化图层管理器里的图层列表
            RightSideToolForm.Instance.InitDrawItemsPreview();
            ProjectVO.OpenedPageIndex = tabSubPages.SelectedIndex;
            //加框的数字索引按钮切换时需要更新
            SyncPreviewNumButtonVisibility();
            // The null arguments make the ruler shadows follow the selection bounds of the newly
            // loaded page.
            DrawArea_ObjectChanging(null, null);
            //通知页面切换事件
            if(!_projectPageChangedIgnoreFlag)Buses.MainBus.Publish(new ProjectPageChangedEvent(CurrentPageVO));
            // BeginInvoke needs a window handle, and it defers the Excel preview refresh until the
            // current tab-change message has been handled.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() =>
                {
                    RightSideToolForm.Instance?.RefreshExcelPreviewAfterPageSwitch();
                }));
            }
        }

        /// <summary>
        /// Finds the tab whose Tag equals the given PageVO and selects it while the page-changed
        /// event is suppressed. When no tab matches, the selection stays unchanged and the flag is
        /// still cleared.
        /// </summary>
        internal void SelectTabPage(PageVO pageVO)
        {
            _projectPageChangedIgnoreFlag = true;
            foreach (TabPage p in tabSubPages.TabPages)
            {
                if (p.Tag.Equals(pageVO))
                {
                    tabSubPages.SelectedTab = p;
                    break;
                }
            }
            _projectPageChangedIgnoreFlag = false;
        }
        #endregion
    }
}
