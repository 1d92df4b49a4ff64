/*
 * Works on a multi-page label project: it copies or syncs selected drawing items across pages,
 * locks and recolors items, checks cut boxes against the printable area, clamps paper padding and
 * rebuilds the main toolbar from a saved layout file. Items move between pages as DrawItemVO
 * records that hold a runtime type name and a JSON snapshot made with jsonSerializerSettings.
 * Page-level methods read the current page, change other PageVO entries in _projectVO.Pages in
 * list order, then set RightSideToolForm's IsUpdate flag and rebuild its page previews so
 * thumbnails match the changed data. Padding and color methods change DrawArea's live state and
 * finish with Invalidate so the canvas repaints.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelnoTix.Utils;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {
        /// <summary>
        /// Snapshots each selected object as its full type name plus its JSON, so the type can be
        /// looked up again when a page is loaded or synced.
        /// </summary>
        private List<DrawItemVO> GetSelectionDrawItemVOs()
        {
            // Any exception while serializing drops the whole snapshot and returns an empty list,
            // so callers handle a failure the same way as an empty selection and copy nothing.
            try
            {
                List<DrawObject> objs = this.DrawArea.SelectionObjects;
                List<DrawItemVO> itemVOs = new List<DrawItemVO>();
                foreach (DrawObject obj in objs)
                {
                    string className = obj.GetType().FullName;
                    string json = JsonConvert.SerializeObject(obj, jsonSerializerSettings);
                    DrawItemVO item = new DrawItemVO() { ClassName = className, Json = json };
                    itemVOs.Add(item);
                }

                return itemVOs;
            }
            catch (Exception ex)
            {
            }
            return new List<DrawItemVO>();
        }

        /// <summary>
        /// Menu handler that applies the current page's layout to every other page.
        /// </summary>
        private void tsmApplyOther_Click(object sender, EventArgs e)
        {
            this.ApplyToOtherPages();
        }

        /// <summary>
        /// Menu handler that applies the current page's layout only to the pages listed after it.
        /// </summary>
        private void tsmApplyFllow_Click(object sender, EventArgs e)
        {
            this.ApplyToFllowPages();
        }

        /// <summary>
        /// Does nothing until a project is assigned. The order matters: tabs must be built by
        /// InitSubPages before OpenedPageIndex can select one, and the paintboard is filled only
        /// after that tab is selected.
        /// </summary>
        public void InitProject()
        {
            if (this._projectVO == null)
                return;
            this.InitPageBackground();
            this.InitSubPages();
            this.tabSubPages.SelectedIndex = this._projectVO.OpenedPageIndex;
            this.InitPaintboardByPageVO();
        }

        public void RefereshProject()
        {
        }

        /// <summary>
        /// Takes the page from the selected tab's Tag, so a tab must be selected and every tab's
        /// Tag must hold a PageVO.
        /// </summary>
        public PageVO GetCurrentPage()
        {
            return (PageVO)this.tabSubPages.SelectedTab.Tag;
        }

        /// <summary>
        /// Appends the current selection to every page except the current one, leaving those pages'
        /// existing items in place.
        /// </summary>
        public void CopyToOtherPages()
        {
            List<DrawItemVO> itemVOs = this.GetSelectionDrawItemVOs();
            if (itemVOs.Count == 0)
                return;
            foreach (PageVO pageVO in this._projectVO.Pages)
            {
                if (this.CurrentPageVO.Equals(pageVO))
                {
                    continue;
                }

                // Each page gets its own DrawItemVO instances, so a later change to one page's
                // item Json, as ApplyToPage makes, never reaches another page.
                pageVO.Items.AddRange(itemVOs.Select(v => new DrawItemVO { ClassName = v.ClassName, Json = v.Json }));
                // When auto-size is on, target pages take the current page's length so the copied
                // items fit the same canvas.
                if (MainForm.Instance.paintToolbarGroupPage.AutoSizeFlag)
                    pageVO.PageLength = this.CurrentPageVO.PageLength;
            }

            // IsUpdate is set before InitPagesPreview so the side panel rebuilds its thumbnails
            // from the changed pages.
            RightSideToolForm.Instance.IsUpdate = true;
            RightSideToolForm.Instance.InitPagesPreview(this._projectVO);
        }

        /// <summary>
        /// With an empty canvas this just adds a blank page; otherwise it duplicates the whole
        /// canvas, not only the selection, onto a new page and switches to it.
        /// </summary>
        public void CopyToNewPages()
        {
            List<DrawObject> items = this.DrawArea.items;
            if (items.Count == 0)
            {
                this.CreateNewSubPage();
            }
            else
            {
                List<DrawItemVO> itemVOs = new List<DrawItemVO>();
                foreach (var item in items)
                {
                    string className = item.GetType().FullName;
                    string json = JsonConvert.SerializeObject(item, jsonSerializerSettings);
                    DrawItemVO itemVO = new DrawItemVO() { ClassName = className, Json = json };
                    itemVOs.Add(itemVO);
                }
                if (itemVOs.Count == 0)
                    return;

                // The document is marked modified before the page is added, since a new page
                // always changes the project.
                this.ModifyFlag = true;
                PageVO pageVO = this._projectVO.AddNewPageVO();
                var tp = this.AddSubPage(pageVO);
                // Only the page equal to the newly added one receives the items; the rest of the
                // list is only compared.
                foreach (PageVO p in _projectVO.Pages)
                {
                    if (pageVO.Equals(p))
                        p.Items.AddRange(itemVOs);
                }

                // Selecting the new tab makes it the page being edited; the preview is rebuilt
                // afterwards so it includes the new page.
                this.tabSubPages.SelectedTab = tp;
                RightSideToolForm.Instance.InitPagesPreview(this._projectVO);
            }
        }

        /// <summary>
        /// Copies the selection only to pages after the current one in list order. For example,
        /// with pages A, B, C, D and B current, C and D get copies while A and B do not.
        /// </summary>
        public void CopyToFllowPages()
        {
            List<DrawItemVO> itemVOs = this.GetSelectionDrawItemVOs();
            if (itemVOs.Count == 0)
                return;
            bool beginCopy = false;
            foreach (PageVO pageVO in this._projectVO.Pages)
            {
                // beginCopy is checked before the flag is set, so the current page itself never
                // receives a copy.
                if (beginCopy)
                {
                    pageVO.Items.AddRange(itemVOs.Select(v => new DrawItemVO { ClassName = v.ClassName, Json = v.Json }));
                    if (MainForm.Instance.paintToolbarGroupPage.AutoSizeFlag)
                        pageVO.PageLength = this.CurrentPageVO.PageLength;
                }
                if (this.CurrentPageVO.Equals(pageVO))
                    beginCopy = true;
            }
            RightSideToolForm.Instance.IsUpdate = true;
            RightSideToolForm.Instance.InitPagesPreview(this._projectVO);
        }

        /// <summary>
        /// Builds a PageVO from the canvas and pushes its layout onto every other page through
        /// ApplyToPage; pages whose item count or item types differ stay as they were.
        /// </summary>
        public void ApplyToOtherPages()
        {
            PageVO currentPage = BuildCurrentPageVO();
            if (currentPage == null || currentPage.Items.Count == 0)
                return;
            foreach (PageVO page in this._projectVO.Pages)
            {
                // This is a reference comparison, so only the page that is the same object as the
                // built one is skipped.
                if (currentPage == page)
                {
                    continue;
                }
                else
                {
                    ApplyToPage(currentPage, page);
                }
            }

            ModifyFlag = true;
            RightSideToolForm.Instance.IsUpdate = true;
            RightSideToolForm.Instance.InitPagesPreview(this._projectVO);
        }

        /// <summary>
        /// Copies the current page's items onto each other page through TextSameToPage and does
        /// nothing when the current page has no items.
        /// </summary>
        public void TextSameToOtherPages()
        {

            if (this.GetCurrentPage().Items.Count == 0) return;
            foreach (PageVO page in this._projectVO.Pages)
            {
                if (this.CurrentPageVO.Equals(page))
                {
                    continue;
                }
                else
                {
                    TextSameToPage(page);
                }
            }
            RightSideToolForm.Instance.IsUpdate = true;
            RightSideToolForm.Instance.InitPagesPreview(this._projectVO);
        }

        /// <summary>
        /// Same as ApplyToOtherPages but limited to pages after the one matching the built page by
        /// reference; if no page in the list is that same object, found stays false and no page is
        /// changed.
        /// </summary>
        public void ApplyToFllowPages()
        {
            PageVO currentPage = BuildCurrentPageVO();
            if (currentPage == null || currentPage.Items.Count == 0)
                return;
            bool found = false;
            foreach (PageVO page in this._projectVO.Pages)
            {
                if (found)
                {
                    ApplyToPage(currentPage, page);
                }
                // found is set after the check on the same page, so the source page is never
                // applied to itself.
                if (currentPage == page) found = true;
            }

            ModifyFlag = true;
            RightSideToolForm.Instance.IsUpdate = true;
            RightSideToolForm.Instance.InitPagesPreview(this._projectVO);
        }

        /// <summary>
        /// Pairs items by index, so it only runs when both pages have the same non-zero item count.
        /// Pairs whose class names differ are skipped. item is on the target page and sourceItem is on
        /// the source page. Text items keep the target's text but take everything else from the
        /// source. Images keep the target's picture but take the source's bounds. A locked target
        /// item is left unchanged. An exception ends the loop, and items before it keep their
        /// changes.
        /// </summary>
        private void ApplyToPage(PageVO currentPage, PageVO page)
        {
            try
            {
                // items is the source list and itemVOs the target list; the index i pairs them.
                var items = currentPage.Items;
                if (items.Count == 0) return;
                List<DrawItemVO> itemVOs = page.Items;
                if (itemVOs.Count == 0) return;
                if (itemVOs.Count != items.Count)
                    return;

                for (int i = 0; i < items.Count; i++)
                {
                    var item = itemVOs[i];
                    var sourceItem = items[i];
                    // A pair whose class names differ is skipped, so a page with the same items in
                    // a different order only has its matching positions changed.
                    if (sourceItem.ClassName.Equals(item.ClassName))
                    {
                        // The type is looked up by full name in DrawObject's assembly with
                        // throwOnError false and ignoreCase false, so an unknown or differently
                        // cased name yields null and the pair is skipped.
                        Type type = typeof(DrawObject).Assembly.GetType(item.ClassName, false, false);

                        if (type != null)
                        {
                            if (type == typeof(DrawText))
                            {
                                // The target is read to check its lock; a locked target keeps its
                                // whole JSON.
                                bool locked = (JsonConvert.DeserializeObject(item.Json, type) as DrawText).Locked;
                                if (!locked)
                                {
                                    string text = (JsonConvert.DeserializeObject(item.Json, type) as DrawText).Text;
                                    var obj = JsonConvert.DeserializeObject(sourceItem.Json, type) as DrawText;
                                    // For horizontally centered text the available bounds are
                                    // rebuilt from the target page's size, so centering uses that
                                    // page and not the source's. For example, a 50 by 30 page at
                                    // DPI 8 gives a 400 by 240 rectangle.
                                    if (obj.IsCenterX)
                                    {
                                        obj.PaperAvailableBounds = new Rectangle(0, 0, (int)(page.PageLength * DrawArea.DPI), (int)(page.PageWidth * DrawArea.DPI));
                                    }
                                    // InitText puts the target's own text into the source's
                                    // styling and position.
                                    obj.InitText(text);
                                    item.Json = JsonConvert.SerializeObject(obj, jsonSerializerSettings);
                                }
                            }
                            else if (type == typeof(DrawArrangeText))
                            {
                                // Arranged text has no lock check: it always takes the source's
                                // settings with the target's text.
                                string text = (JsonConvert.DeserializeObject(item.Json, type) as DrawArrangeText).Text;
                                var obj = JsonConvert.DeserializeObject(sourceItem.Json, type) as DrawArrangeText;
                                obj.Text = text;
                                item.Json = JsonConvert.SerializeObject(obj, jsonSerializerSettings);
                            }
                            else if (type == typeof(DrawDatetime))
                            {
                                bool locked = (JsonConvert.DeserializeObject(item.Json, type) as DrawDatetime).Locked;
                                if (!locked)
                                {
                                    string text = (JsonConvert.DeserializeObject(item.Json, type) as DrawDatetime).Text;
                                    var obj = JsonConvert.DeserializeObject(sourceItem.Json, type) as DrawDatetime;
                                    // Same centering step as for DrawText, using the target page's
                                    // length and width.
                                    if (obj.IsCenterX)
                                    {
                                        obj.PaperAvailableBounds = new Rectangle(0, 0, (int)(page.PageLength * DrawArea.DPI), (int)(page.PageWidth * DrawArea.DPI));
                                    }
                                    obj.InitText(text);
                                    item.Json = JsonConvert.SerializeObject(obj, jsonSerializerSettings);
                                }
                            }
                            else if (type == typeof(DrawImage))
                            {
                                bool locked = (JsonConvert.DeserializeObject(item.Json, type) as DrawImage).Locked;
                                if (!locked)
                                {
                                    // Images take only the source's bounds, so each page keeps its
                                    // own picture while its size and position follow the source.
                                    RectangleF bounds = (JsonConvert.DeserializeObject(sourceItem.Json, type) as DrawImage).Bounds;
                                    var obj = JsonConvert.DeserializeObject(item.Json, type) as DrawImage;
                                    obj.Bounds = bounds;
                                    item.Json = JsonConvert.SerializeObject(obj, jsonSerializerSettings);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is written to the debug output; pairs before the failing index keep
                // their new Json.
                System.Diagnostics.Debug.WriteLine("ApplyToPage failed: " + ex);
            }
        }

        /// <summary>
        /// Source items come from GetCurrentPage, the selected tab's PageVO, and pairing follows
        /// the same rules as ApplyToPage: same non-zero count, pairs matched by index and class
        /// name.
        /// </summary>
        private void TextSameToPage(PageVO page)
        {
            try
            {
                var items = GetCurrentPage().Items;
                if (items.Count == 0) return;
                List<DrawItemVO> itemVOs = page.Items;
                if (itemVOs.Count == 0) return;
                if (itemVOs.Count != items.Count)
                    return;

                for (int i = 0; i < items.Count; i++)
                {
                    var item = itemVOs[i];
                    var sourceItem = items[i];
                    if (sourceItem.ClassName.Equals(item.ClassName))
                    {
                        Type type = typeof(DrawObject).Assembly.GetType(item.ClassName, false, false);

                        if (type != null)
                        {
                            if (type == typeof(DrawText))
                            {
                                bool locked = (JsonConvert.DeserializeObject(item.Json, type) as DrawText).Locked;
                                if (!locked)
                                {
                                    string text = (JsonConvert.DeserializeObject(item.Json, type) as DrawText).Text;
                                    var obj = JsonConvert.DeserializeObject(sourceItem.Json, type) as DrawText;
                                    // The target's Json is replaced by the re-serialized source,
                                    // so an unlocked text item takes the source's text as well as
                                    // its style.
                                    item.Json = JsonConvert.SerializeObject(obj, jsonSerializerSettings);
                                }
                            }
                            else if (type == typeof(DrawArrangeText))
                            {
                                string text = (JsonConvert.DeserializeObject(item.Json, type) as DrawArrangeText).Text;
                                var obj = JsonConvert.DeserializeObject(sourceItem.Json, type) as DrawArrangeText;
                                // Arranged text has no lock check and always takes the source's
                                // full Json.
                                item.Json = JsonConvert.SerializeObject(obj, jsonSerializerSettings);
                            }
                            else if (type == typeof(DrawDatetime))
                            {
                                bool locked = (JsonConvert.DeserializeObject(item.Json, type) as DrawDatetime).Locked;
                                if (!locked)
                                {
                                    string text = (JsonConvert.DeserializeObject(item.Json, type) as DrawDatetime).Text;
                                    var obj = JsonConvert.DeserializeObject(sourceItem.Json, type) as DrawDatetime;
                                    // An unlocked date-time item takes the source's full Json,
                                    // like DrawText above.
                                    item.Json = JsonConvert.SerializeObject(obj, jsonSerializerSettings);
                                }
                            }
                            else if (type == typeof(DrawImage))
                            {
                                bool locked = (JsonConvert.DeserializeObject(item.Json, type) as DrawImage).Locked;
                                if (!locked)
                                {
                                    // Images keep their own picture and take only the source's
                                    // bounds, as in ApplyToPage.
                                    RectangleF bounds = (JsonConvert.DeserializeObject(sourceItem.Json, type) as DrawImage).Bounds;
                                    var obj = JsonConvert.DeserializeObject(item.Json, type) as DrawImage;
                                    obj.Bounds = bounds;
                                    item.Json = JsonConvert.SerializeObject(obj, jsonSerializerSettings);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Locked objects are also marked selected so they stay highlighted after locking; the
        /// invalidate repaints their state.
        /// </summary>
        public void Lock()
        {
            List<DrawObject> selectionObjects = this.DrawArea.SelectionObjects;
            foreach (var drawObject in selectionObjects)
            {
                drawObject.Locked = true;
                drawObject.Selected = true;
            }
            this.DrawArea.Invalidate();
        }

        /// <summary>
        /// Unlocking changes only the Locked flag and leaves the selection as it is.
        /// </summary>
        public void Unlock()
        {
            List<DrawObject> selectionObjects = this.DrawArea.SelectionObjects;
            foreach (var drawObject in selectionObjects)
            {
                drawObject.Locked = false;
            }
            this.DrawArea.Invalidate();
        }

        /// <summary>
        /// Returns true as soon as one tab's PageVO reports IsEmpty; each tab's Tag must be a
        /// PageVO.
        /// </summary>
        public bool HasEmptyPage()
        {
            foreach (TabPage tabPage in this.tabSubPages.TabPages)
            {
                if (((PageVO)tabPage.Tag).IsEmpty)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pushes DrawArea's default colors onto the selection, then replaces the defaults with a
        /// freshly created format. The objects take their values before that reset.
        /// </summary>
        public void ChangeFrontColor()
        {
            List<DrawObject> objs = DrawArea.SelectionObjects;
            foreach (var draw in objs)
            {
                // A table with selected cells only gets the fill color on those cells; without a
                // cell selection it gets the line color and every cell gets the font color.
                if (draw is DrawTable drawTable)
                {
                    System.Drawing.Color fontColor = DrawArea.DefaultColorFormat.FontColor.Value;
                    if (drawTable.HasSelectedCell())
                    {
                        var color1 = DrawArea.DefaultColorFormat.FillColor.Value;
                        drawTable.SetTableFillColor(color1);
                        drawTable.ColorChanged();
                    }
                    else
                    {
                        drawTable.ColorFormat.LineColor = DrawArea.DefaultColorFormat.LineColor;
                        drawTable.SetAllCellsFontColor(fontColor);
                        drawTable.ColorChanged();
                    }
                }
                else
                {
                    // Any non-table object copies line, font and fill colors, then ColorChanged is
                    // called so it can refresh anything built from its colors.
                    draw.ColorFormat.LineColor = this.DrawArea.DefaultColorFormat.LineColor;
                    draw.ColorFormat.FontColor = this.DrawArea.DefaultColorFormat.FontColor;
                    draw.ColorFormat.FillColor = this.DrawArea.DefaultColorFormat.FillColor;
                    draw.ColorChanged();
                }
            }

            this.DrawArea.Invalidate();
            this.DrawArea.DefaultColorFormat = this.DrawArea.CreateDefaultColorFormat();
        }

        /// <summary>
        /// Covers every item on the canvas, not just the selection, and gives each the default back
        /// color.
        /// </summary>
        public void ChangeBackColor()
        {
            List<DrawObject> objs = DrawArea.items;
            foreach (var draw in objs)
            {
                draw.ColorFormat.BackColor = DrawArea.DefaultColorFormat.BackColor;
                draw.ColorChanged();
            }

            this.DrawArea.Invalidate();
        }

        /// <summary>
        /// Returns true if any DrawShearBox item on any page of the project lies outside the
        /// printable area of the current canvas.
        /// </summary>
        public bool HasDrawShearBoxOutOfArea()
        {
            RectangleF paperAvailableBounds = this.DrawArea.PageBackground.PaperAvailableBounds;
            // With auto page size the bounds are widened to a 2000-unit page minus padding, scaled
            // by DPI; height is widened only for vertical orientation. For example, left and right
            // padding of 5 at DPI 8 gives (2000 - 5 - 5) * 8 = 15920.
            if (this.DrawArea.PageAutoSize)
            {
                paperAvailableBounds.Width = (2000.0f - DrawArea.PageBackground.Padding.Left - DrawArea.PageBackground.Padding.Right) * DrawArea.DPI;
                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                {
                    paperAvailableBounds.Height = (2000.0f - DrawArea.PageBackground.Padding.Top - DrawArea.PageBackground.Padding.Bottom) * DrawArea.DPI;
                }
            }
            // Inflate grows each side by 1, so a box touching the edge within that margin still
            // counts as inside.
            paperAvailableBounds.Inflate(1.0f, 1.0f);
            for (int i = 0; i < _projectVO.Pages.Count; i++)
            {
                PageVO pageVO = _projectVO.Pages[i];
                foreach (DrawItemVO drawitem in pageVO.Items)
                {
                    // Matching is a substring test on the class name, so any type whose name
                    // contains DrawShearBox is checked.
                    if (drawitem.ClassName.Contains("DrawShearBox"))
                    {
                        // Deserializing with jsonSerializerSettings and no target type relies on
                        // those settings to produce the concrete DrawObject; a failure here is not
                        // caught.
                        DrawObject drawObject = (DrawObject)JsonConvert.DeserializeObject(drawitem.Json, jsonSerializerSettings);
                        if (drawObject.IsOutOfRect(paperAvailableBounds))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the toolbar layout from CustomToolsBar.json beside the executable; a missing or
        /// empty file leaves the toolbar unchanged.
        /// </summary>
        public void UndateCustomeTools()
        {
            string toolsBarPath = Application.StartupPath + "\\CustomToolsBar.json";
            if (File.Exists(toolsBarPath))
            {
                string[] barLines = File.ReadAllLines(toolsBarPath);
                if (barLines.Length != 0)
                {
                    // The first line is the default layout; a series-specific line can replace it
                    // below.
                    string[] buttonNames = barLines[0].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    if (MainForm.Instance._currentPrinter == PrinterSeries.TP3600)
                    {
                        // For TP3600 the first line containing "TP," wins. A line starting
                        // "TP3000," does not contain "TP," and so is not taken here.
                        string tp3600Line = Array.Find(barLines, (string s) => s.Contains("TP,"));
                        if (!string.IsNullOrEmpty(tp3600Line))
                        {
                            buttonNames = tp3600Line.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        }
                    }
                    else if (MainForm.Instance._currentPrinter == PrinterSeries.TP3000)
                    {
                        string tp3000Line = Array.Find(barLines, (string s) => s.Contains("TP3000,"));
                        if (!string.IsNullOrEmpty(tp3000Line))
                        {
                            buttonNames = tp3000Line.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        }
                    }
                    // Token 0 is a label and is skipped by starting at index 1, so at least one
                    // button name must follow it.
                    if (buttonNames.Length > 1)
                    {
                        LoadCustomBar(buttonNames, 1, buttonNames.Length - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Clicks the toolbar button for one of six named colors so the button's own handler
        /// applies it; any other color falls back to the black button.
        /// </summary>
        public void SetFrontColor(System.Drawing.Color color)
        {
            ToolStripButton button = tsbClrBlack;
            if (color == System.Drawing.Color.Black)
            {
                button = this.tsbClrBlack;
            }
            else if (color == System.Drawing.Color.Red)
            {
                button = this.tsbClrRed;
            }
            else if (color == System.Drawing.Color.Blue)
            {
                button = this.tsbClrBlue;
            }
            else if (color == System.Drawing.Color.White)
            {
                button = this.tsbClrWhite;
            }
            else if (color == System.Drawing.Color.Green)
            {
                button = this.tsbClrGreen;
            }
            else if (color == System.Drawing.Color.Yellow)
            {
                button = this.tsbClrYellow;
            }
            button.PerformClick();
        }

        public void SetBackgroundColor(System.Drawing.Color color)
        {
            // The mat color is set before ChangeBackColor, which then gives every canvas item the
            // default back color.
            DrawArea.PageBackground.MatColor = color;
            ChangeBackColor();
        }

        /// <summary>
        /// Raises the top and bottom padding so the printable band is no taller than ribWidth, with
        /// at least 5 units of padding. For example, paper height 320 with ribWidth 300 gives (320
        /// - 300) / 2 + 5 = 15.
        /// </summary>
        public void SetPaperPadding(int ribWidth = 300)
        {
            if (DrawArea == null || DrawArea.PageBackground == null || DrawArea.PageBackground.Padding == null)
                return;
            if (ribWidth <= 0)
                return;
            float paperHeight = DrawArea.PageBackground.PaperHeight / DrawArea.DPI;
            float ribbonPadding = paperHeight > ribWidth ? (paperHeight - ribWidth) / 2f + 5f : 0f;
            // The padding is at least 5 but no more than (paperHeight - 1) / 2, so at least one
            // unit of height is left. For example, paper height 8 caps it at 3.5.
            ribbonPadding = Math.Max(ribbonPadding, 5f);
            ribbonPadding = Math.Min(ribbonPadding, Math.Max(0f, (paperHeight - 1f) / 2f));
            // When a base from an earlier raise is stored, it is used instead of the current
            // padding, so a later call with a wider ribbon can lower the padding back toward that
            // base rather than keeping the raised value.
            float basePadding = _paddingBeforeRibbonClamp ?? Math.Max(DrawArea.PageBackground.Padding.Top, GetFactoryPaddingV());
            float newPadding = Math.Max(basePadding, ribbonPadding);
            // The base is remembered only when the ribbon raised the padding. For example, base 3
            // and ribbon 15 give 15 and store 3; a later call whose ribbon gives 5 uses 3 again
            // and sets 5.
            _paddingBeforeRibbonClamp = newPadding > basePadding ? basePadding : (float?)null;
            // A change under 0.01 on both edges counts as no change, which skips the model rewrite
            // and the repaint.
            if (Math.Abs(DrawArea.PageBackground.Padding.Top - newPadding) < 0.01f && Math.Abs(DrawArea.PageBackground.Padding.Bottom - newPadding) < 0.01f)
                return;
            DrawArea.PageBackground.Padding.Top = DrawArea.PageBackground.Padding.Bottom = newPadding;
            // The live background and the page model's stored JSON are kept in step, so the model
            // also carries the new vertical padding.
            SyncPaddingToPageModel(newPadding);
            this.DrawArea.Invalidate();
        }

        /// <summary>
        /// Returns the larger of the factory top and bottom padding for the current label model and
        /// printer series, or 0 when anything is missing or fails.
        /// </summary>
        private float GetFactoryPaddingV()
        {
            try
            {
                if (DrawArea.PageModel == null || string.IsNullOrEmpty(DrawArea.PageModel.ID))
                    return 0f;
                PageModelData labelKind = PrinterManager.GetLabelKind(DrawArea.PageModel.ID, DrawArea.PrinterSerie);
                if (labelKind == null || string.IsNullOrEmpty(labelKind.ModelJson))
                    return 0f;
                // A ModelClass that cannot be resolved in Vellevia.LibCore falls back to
                // GeneralModel.
                Type modelType = Type.GetType(labelKind.ModelClass + ",Vellevia.LibCore") ?? typeof(GeneralModel);
                // The cast to GeneralModel means the resolved type must be GeneralModel or a
                // subclass, or the catch returns 0.
                GeneralModel model = (GeneralModel)JsonConvert.DeserializeObject(labelKind.ModelJson, modelType);
                if (model == null || model.Padding == null)
                    return 0f;
                return Math.Max(model.Padding.Top, model.Padding.Bottom);
            }
            catch
            {
                return 0f;
            }
        }

        /// <summary>
        /// Rewrites the page model's JSON with both vertical sides set to paddingV and the current
        /// left and right passed on unchanged; any failure leaves the JSON as it was.
        /// </summary>
        private void SyncPaddingToPageModel(float paddingV)
        {
            try
            {
                if (DrawArea.PageModel == null || string.IsNullOrEmpty(DrawArea.PageModel.ModelJson))
                    return;
                Type modelType = Type.GetType(DrawArea.PageModel.ModelClass + ",Vellevia.LibCore") ?? typeof(GeneralModel);
                GeneralModel model = (GeneralModel)JsonConvert.DeserializeObject(DrawArea.PageModel.ModelJson, modelType);
                if (model == null)
                    return;
                // A model with no padding starts from PaperPadding.Default for the left and right
                // values.
                PaperPadding padding = model.Padding ?? PaperPadding.Default;
                model.Padding = new PaperPadding(paddingV, paddingV, padding.Left, padding.Right);
                DrawArea.PageModel.ModelJson = JsonConvert.SerializeObject(model);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies only to the TP76, TP86 and TP80 series; for any other printer this returns
        /// before touching the red button.
        /// </summary>
        public void SetDoubleColorVisible(bool visible, bool recolor = false)
        {
            if (MainForm.Instance == null)
                return;
            PrinterSeries printer = MainForm.Instance._currentPrinter;
            if (printer != PrinterSeries.TP76 && printer != PrinterSeries.TP86 && printer != PrinterSeries.TP80)
                return;
            tsbClrRed.Visible = visible;
            // Showing the red button clears _singleColorApplied, so the next hide with recolor
            // applies black to every object again.
            if (visible)
            {
                _singleColorApplied = false;
                return;
            }
            // If red was the active color, black becomes active so no hidden button stays checked.
            if (tsbClrRed.Checked)
            {
                tsbClrRed.Checked = false;
                tsbClrBlack.Checked = true;
            }
            ColorFormat colorFormat = DrawArea.DefaultColorFormat;
            if (colorFormat == null)
                return;
            System.Drawing.Color black = System.Drawing.Color.Black;
            System.Drawing.Color transparent = System.Drawing.Color.Transparent;
            // Default colors become black unless they are transparent, so "no fill" and "no line"
            // stay as they are.
            if (colorFormat.FillColor != transparent)
                colorFormat.FillColor = black;
            if (colorFormat.LineColor != transparent)
                colorFormat.LineColor = black;
            if (colorFormat.FontColor != transparent)
                colorFormat.FontColor = black;
            // Recoloring every object happens at most once per hide and only when recolor is asked
            // for; later calls change only the defaults.
            if (!recolor || _singleColorApplied)
                return;
            _singleColorApplied = true;
            DrawArea.SetAllObjectsColorFormat(colorFormat);
        }

        /// <summary>
        /// Arranges toolStripMain so that position i shows the button named at name[index + i],
        /// moving existing buttons and adding or reusing separators, then hides every item past the
        /// last position.
        /// </summary>
        private void LoadCustomBar(string[] name, int index, int count)
        {
            int i = 0;

            while (i < count)
            {
                // Two names, one in each supported language, stand for a separator.
                if (name[index + i] == "分隔线" || name[index + i] == "Split line")
                {
                    if (i < this.toolStripMain.Items.Count)
                    {
                        if (!(this.toolStripMain.Items[i] is ToolStripSeparator))
                        {
                            ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
                            this.toolStripMain.Items.Insert(i, toolStripSeparator);
                        }
                        else
                        {
                            this.toolStripMain.Items[i].Visible = true;
                        }
                    }
                    else
                    {
                        ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
                        this.toolStripMain.Items.Add(toolStripSeparator);
                    }
                }
                else
                {
                    // A separator where a button is wanted is removed, and the loop continues
                    // without advancing i, so the same name is compared with the item that slides
                    // into position i.
                    if ((this.toolStripMain.Items[i] is ToolStripSeparator))
                    {
                        this.toolStripMain.Items.RemoveAt(i);
                        continue;
                    }
                    else if (this.toolStripMain.Items[i].Text != name[index + i])
                    {
                        // A button is found by its Text anywhere in the strip and moved to
                        // position i; if no button has that name, position i keeps whatever is
                        // there and i still advances.
                        int buttonIndex = this.IndexOfButton(this.toolStripMain.Items, name[index + i]);
                        if (buttonIndex != -1)
                        {
                            ToolStripItem item = this.toolStripMain.Items[buttonIndex];
                            item.Visible = true;
                            this.toolStripMain.Items.RemoveAt(buttonIndex);
                            this.toolStripMain.Items.Insert(i, item);
                        }
                    }
                    else
                    {
                        this.toolStripMain.Items[i].Visible = true;
                    }
                }
                i++;
            }
            // Items past the laid-out positions are hidden unless tagged with AlignBarTag, which
            // stay as they were.
            while (i < this.toolStripMain.Items.Count)
            {
                if (AlignBarTag.Equals(this.toolStripMain.Items[i].Tag)) { }
                else
                    this.toolStripMain.Items[i].Visible = false;
                i++;
            }
            // These three buttons are shown only when the default language is "Chinese".
            if (MultiLanguage.DefaultLanguage != "Chinese")
            {
                this.tsbPurchase.Visible = false;
                this.tsbMirror.Visible = false;
                this.tsbOverturn.Visible = false;
            }
            else
            {
                this.tsbPurchase.Visible = true;
                this.tsbMirror.Visible = true;
                this.tsbOverturn.Visible = true;
            }
        }

        /// <summary>
        /// Linear search by Text; returns the first match or -1.
        /// </summary>
        private int IndexOfButton(ToolStripItemCollection items, string name)
        {
            int i = 0;
            while (i < items.Count)
            {
                if (items[i].Text == name)
                {
                    return i;
                }
                i++;
            }
            return -1;
        }

        /// <summary>
        /// Hooks AvailableChanged on every current item and the add and remove events on the strip,
        /// so items added later go through toolStripMain_ItemAdded.
        /// </summary>
        private void InitToolStripSeparatorTidy()
        {
            foreach (ToolStripItem item in this.toolStripMain.Items)
            {
                item.AvailableChanged += new System.EventHandler(this.toolStripMainItem_AvailableChanged);
            }
            this.toolStripMain.ItemAdded += new ToolStripItemEventHandler(this.toolStripMain_ItemAdded);
            this.toolStripMain.ItemRemoved += new ToolStripItemEventHandler(this.toolStripMain_ItemRemoved);
        }

    }
}
