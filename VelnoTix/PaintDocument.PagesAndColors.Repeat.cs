/*
 * Copies item styling between pages, locks, unlocks and recolors drawn objects, rebuilds the main
 * toolbar from a saved layout and saves custom templates for the document editor form. The
 * page-copy methods pair the current page's items with a target page's items by list position.
 * They deserialize each pair's JSON to its drawing type, merge the two, and write the JSON back
 * into the target page's item records. Color changes run from the color-button click handler into
 * DrawArea's default color format, and then through ChangeFrontColor onto the selected objects
 * before a repaint. UndateCustomeTools reads a layout file and passes the chosen name list to
 * LoadCustomBar, which reorders, shows and hides toolStripMain items in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.Barcodes;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading;
using WeifenLuo.WinFormsUI.Docking;
using VelnoTix.Utils;
using System.Linq;
using Vellevia.LibCore.DrawObjects.PageBackgrounds.DecorativeFrames;
using Vellevia.LibCore.DrawObjects.ShapeNood;
using Vellevia.LibCore.DrawObjects.PageBackgrounds.Baseshape;
using VelnoTix.Forms;
using Vellevia.LibCore.DrawObjects.Markers;
using Newtonsoft.Json.Linq;
using Vellevia.LibCore.DrawObjects.PageBackgrounds.BatteryLiveModels;
using Vellevia.LibCore.DrawObjects.PageBackgrounds.BatteryLiveModels.LiveModels;
using WeifenLuo.WinFormsUI.Docking.Models;
using Vellevia.LibCore.Interface;
using NPOI.HPSF;

namespace VelnoTix
{
    /// <summary>
    /// 每个文档的处理界面
    /// </summary>
    public partial class PaintDocument : DockContent
    {
        #region 应用样式

        /// <summary>
        /// 把当前文档的所有文字样式应用到其他页面
        /// </summary>
        /// <param name="page"></param>
        private void ApplyToPage(PageVO page)
        {
            // Any exception is swallowed here, so a failure partway through leaves earlier pairs
            // already rewritten and later pairs untouched, and the caller gets no signal.
            try
            {
                // Items are paired purely by index, so the source page shown now and the target
                // page must list the same kinds of items in the same order for styles to land on
                // the right objects.
                List<DrawItemVO> thisItemVOs = this.GetCurrentPage().Items;
                if (thisItemVOs.Count == 0) return;
                List<DrawItemVO> pageVOs = page.Items;
                if (pageVOs.Count == 0) return;
                // Pages with different item counts are left alone entirely; for example, 5 items
                // on the current page against 4 on the target returns without changing anything.
                if (pageVOs.Count != thisItemVOs.Count) return;
                for (int i = 0; i < thisItemVOs.Count; i++)
                {
                    DrawItemVO newitem = pageVOs[i];
                    DrawItemVO srciitem = thisItemVOs[i];
                    // A pair whose class names differ at the same index is skipped, and the loop
                    // goes on to the next index.
                    if (srciitem.ClassName.Equals(newitem.ClassName))
                    {
                        // The type is looked up from the stored class name in the Vellevia.Libcore
                        // assembly. If the lookup fails, the type is null and the item matches
                        // none of the branches below, so it is skipped.
                        Type type = Type.GetType(newitem.ClassName + ",Vellevia.Libcore");
                        //文字
                        if (type == typeof(DrawText))
                        {
                            //如果已经锁定，文字一样位置依然不变
                            if (((DrawObject)JsonConvert.DeserializeObject(newitem.Json, type)).Locked) continue;

                            //先保存文字
                            String text = ((DrawText)JsonConvert.DeserializeObject(newitem.Json, type)).Text;
                            // The source item is deserialized as a fresh object and becomes the
                            // new content of the target item, so the target takes the source's
                            // styling and position while only its own text is carried over.
                            DrawText srciObj = (DrawText)JsonConvert.DeserializeObject(srciitem.Json, type);
                            ////如果居中
                            if (srciObj.IsCenterX)
                            {
                                //临时把item的位置修改
                                srciObj.PaperAvailableBounds = new Rectangle(0, 0, (int)(page.PageLength * DrawArea.DPI), (int)(page.PageWidth * DrawArea.DPI));
                            }
                            // When IsCenterX is set, the bounds were first replaced with a
                            // page-sized rectangle, e.g. a page 30 long and 12 wide at DPI 10
                            // gives 0,0,300,120, before the target's text is handed to InitText.
                            srciObj.InitText(text);
                            // The result is written into the target DrawItemVO's Json, so the
                            // change lives in the page's stored items rather than in any object
                            // currently on the canvas.
                            newitem.Json = JsonConvert.SerializeObject(srciObj, jsonSerializerSettings);
                        }
                        else if (type == typeof(DrawArrangeText))
                        {
                            // For arranged text, the target's Text is read first and then assigned
                            // onto the copy of the source object, with no centering adjustment
                            // before it is serialized back.
                            String text = ((DrawArrangeText)JsonConvert.DeserializeObject(newitem.Json, type)).Text;
                            DrawArrangeText srciObj = (DrawArrangeText)JsonConvert.DeserializeObject(srciitem.Json, type);
                            srciObj.Text = text;
                            newitem.Json = JsonConvert.SerializeObject(srciObj, jsonSerializerSettings);
                        }
                        else if (type == typeof(Vellevia.LibCore.DrawObjects.DrawDatetime))
                        {
                            //如果已经锁定，文字一样位置依然不变
                            if (((DrawObject)JsonConvert.DeserializeObject(newitem.Json, type)).Locked) continue;
                            ////先保存文字
                            String text = ((DrawText)(DrawDatetime)JsonConvert.DeserializeObject(newitem.Json, type)).Text;
                            // Same pattern as plain text: the target's text is kept, the source
                            // date-time object supplies the rest, and centered objects get
                            // page-sized bounds first.
                            DrawDatetime srciObj = (DrawDatetime)JsonConvert.DeserializeObject(srciitem.Json, type);
                            if (srciObj.IsCenterX)
                            {
                                //临时把item的位置修改
                                srciObj.PaperAvailableBounds = new Rectangle(0, 0, (int)(page.PageLength * DrawArea.DPI), (int)(page.PageWidth * DrawArea.DPI));
                            }
                            srciObj.InitText(text);
                            newitem.Json = JsonConvert.SerializeObject(srciObj, jsonSerializerSettings);
                        }
                        else if (type == typeof(DrawImage))
                        {
                            //如果已经锁定，文字一样位置依然不变
                            if (((DrawObject)JsonConvert.DeserializeObject(newitem.Json, type)).Locked) continue;
                            // Images work the other way round: the target keeps its own
                            // deserialized object and takes only the source's Bounds, so its
                            // picture and other settings stay as they were.
                            RectangleF rec = ((DrawImage)JsonConvert.DeserializeObject(srciitem.Json, type)).Bounds;
                            DrawImage srcitem = (DrawImage)JsonConvert.DeserializeObject(newitem.Json, type);
                            srcitem.Bounds = rec;
                            newitem.Json = JsonConvert.SerializeObject(srcitem, jsonSerializerSettings);
                        }
                    }
                }
            }
            catch (Exception)
            { }

        }


        #endregion


        #region 应用样式-仅作用于文本

        /// <summary>
        /// 把当前文档的所有文字样式应用到其他页面
        /// </summary>
        /// <param name="page"></param>
        private void TextSameToPage(PageVO page)
        {
            // Uses the same index pairing, count checks and swallowed exceptions as ApplyToPage,
            // but copies the source items more completely.
            try
            {
                List<DrawItemVO> thisItemVOs = this.GetCurrentPage().Items;
                if (thisItemVOs.Count == 0) return;
                List<DrawItemVO> pageVOs = page.Items;
                if (pageVOs.Count == 0) return;
                if (pageVOs.Count != thisItemVOs.Count) return;
                for (int i = 0; i < thisItemVOs.Count; i++)
                {
                    DrawItemVO newitem = pageVOs[i];
                    DrawItemVO srciitem = thisItemVOs[i];
                    if (srciitem.ClassName.Equals(newitem.ClassName))
                    {
                        Type type = Type.GetType(newitem.ClassName + ",Vellevia.Libcore");
                        //文字
                        if (type == typeof(DrawText))
                        {
                            //如果已经锁定，文字一样位置依然不变
                            if (((DrawObject)JsonConvert.DeserializeObject(newitem.Json, type)).Locked) continue;

                            //先保存文字
                            String text = ((DrawText)JsonConvert.DeserializeObject(newitem.Json, type)).Text;
                            // The target's JSON is replaced by the serialized source object, so
                            // the target text item becomes a copy of the source item, its content
                            // included.
                            DrawText srciObj = (DrawText)JsonConvert.DeserializeObject(srciitem.Json, type);
                            newitem.Json = JsonConvert.SerializeObject(srciObj, jsonSerializerSettings);
                        }
                        else if (type == typeof(DrawArrangeText))
                        {
                            String text = ((DrawArrangeText)JsonConvert.DeserializeObject(newitem.Json, type)).Text;
                            DrawArrangeText srciObj = (DrawArrangeText)JsonConvert.DeserializeObject(srciitem.Json, type);
                            // Arranged text is copied from the source as a whole, in the same way.
                            newitem.Json = JsonConvert.SerializeObject(srciObj, jsonSerializerSettings);
                        }
                        else if (type == typeof(Vellevia.LibCore.DrawObjects.DrawDatetime))
                        {
                            //如果已经锁定，文字一样位置依然不变
                            if (((DrawObject)JsonConvert.DeserializeObject(newitem.Json, type)).Locked) continue;
                            ////先保存文字
                            String text = ((DrawText)(DrawDatetime)JsonConvert.DeserializeObject(newitem.Json, type)).Text;
                            DrawDatetime srciObj = (DrawDatetime)JsonConvert.DeserializeObject(srciitem.Json, type);
                            // Date-time items are also replaced by the serialized source object as
                            // a whole.
                            newitem.Json = JsonConvert.SerializeObject(srciObj, jsonSerializerSettings);
                        }
                        else if (type == typeof(DrawImage))
                        {
                            //如果已经锁定，文字一样位置依然不变
                            if (((DrawObject)JsonConvert.DeserializeObject(newitem.Json, type)).Locked) continue;
                            // Images take only the source's Bounds, as in ApplyToPage, and keep
                            // their own picture and settings.
                            RectangleF rec = ((DrawImage)JsonConvert.DeserializeObject(srciitem.Json, type)).Bounds;
                            DrawImage srcitem = (DrawImage)JsonConvert.DeserializeObject(newitem.Json, type);
                            srcitem.Bounds = rec;
                            newitem.Json = JsonConvert.SerializeObject(srcitem, jsonSerializerSettings);
                        }
                    }
                }
            }
            catch (Exception)
            { }

        }
        #endregion


        /// <summary>
        /// 锁定
        /// </summary>
        public void Lock()
        {
            // Locking also sets Selected, so the locked objects stay highlighted, and Invalidate
            // repaints the canvas so the new state shows.
            List<DrawObject> SelectedObjects = this.DrawArea.SelectionObjects;
            foreach (DrawObject item in SelectedObjects)
            {
                item.Locked = true;
                item.Selected = true;
            }
            this.DrawArea.Invalidate();

        }

        /// <summary>
        /// 解锁
        /// </summary>
        public void Unlock()
        {
            // Unlock clears only the Locked flag and leaves the selection state as it is.
            List<DrawObject> SelectedObjects = this.DrawArea.SelectionObjects;
            foreach (DrawObject item in SelectedObjects)
            {
                item.Locked = false;
            }
            this.DrawArea.Invalidate();
        }

        /// <summary>
        /// 是否包含空白页
        /// </summary>
        public bool HasEmptyPage()
        {
            // Each tab's Tag holds its PageVO, and the scan returns true at the first page whose
            // IsEmpty is set.
            foreach (TabPage page in tabSubPages.TabPages)
            {
                if (((PageVO)page.Tag).IsEmpty)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 修改为前景
        /// </summary>
        public void ChangeFrontColor()
        {
            // Pushes DrawArea's current default colors onto every selected object;
            // tsbCrlCorlorClick sets those defaults just before calling this.
            List<DrawObject> SelectedObjects = this.DrawArea.SelectionObjects;
            foreach (DrawObject item in SelectedObjects)
            {
                //修改表格的填充颜色
                if (item is DrawTable)
                {
                    DrawTable drawTable = item as DrawTable;
                    // Tables also get their fill applied through SetTableFillColor, in addition to
                    // the ColorFormat assignments below that every object receives.
                    drawTable.SetTableFillColor((Color)this.DrawArea.DefaultColorFormat.FillColor);
                }

                // Line, font and fill colors are all taken from the defaults, and ColorChanged is
                // then called so each object can react to its new ColorFormat.
                item.ColorFormat.LineColor = this.DrawArea.DefaultColorFormat.LineColor;
                item.ColorFormat.FontColor = this.DrawArea.DefaultColorFormat.FontColor;
                item.ColorFormat.FillColor = this.DrawArea.DefaultColorFormat.FillColor;

                item.ColorChanged();
            }
            this.DrawArea.Invalidate();
        }



        /// <summary>
        /// 修改为背景
        /// </summary>
        public void ChangeBackColor()
        {
            // Unlike the front color, the back color is applied to every item on the canvas, not
            // only to the selection.
            List<DrawObject> SelectedObjects = this.DrawArea.items;
            foreach (DrawObject item in SelectedObjects)
            {
                item.ColorFormat.BackColor = this.DrawArea.DefaultColorFormat.BackColor;


                item.ColorChanged();
            }
            this.DrawArea.Invalidate();
        }



        /// <summary>
        /// 是否存在要画的丝带超出框
        /// </summary>
        /// <returns></returns>
        public bool HasDrawShearBoxOutOfArea()
        {
            // Starts from the paper's usable bounds; with auto-sized pages the length is widened
            // to a fixed 2000 minus padding, scaled by DPI.
            RectangleF area = this.DrawArea.PageBackground.PaperAvailableBounds;
            if (this.DrawArea.PageAutoSize)
            {
                //如果是智能纸带，那么给取值丝带本身允许的值
                float width = (2000f - this.DrawArea.PageBackground.Padding.Left - this.DrawArea.PageBackground.Padding.Right) * this.DrawArea.DPI;
                area.Width = width;
                // In vertical orientation the height is also replaced, using the top and bottom
                // padding; the width computed above is kept.
                if (this.DrawArea.PageBackground.Orientation == LibCore.DrawObjects.Orientation.Vertical)
                {
                    width = (2000f - this.DrawArea.PageBackground.Padding.Top - this.DrawArea.PageBackground.Padding.Bottom) * this.DrawArea.DPI;
                    area.Height = width;
                }
            }

            // Growing the area by 1 on every side means an object within one unit past the edge
            // does not count as out of the area.
            area.Inflate(1, 1);
            // Every page of the project is checked, not just the one shown, by deserializing only
            // the items whose class name contains DrawShearBox; the first one outside the area
            // returns true.
            for (int i = 0; i < _projectVO.Pages.Count; i++)
            {
                PageVO o = _projectVO.Pages[i];
                foreach (DrawItemVO item in o.Items)
                {
                    if (item.ClassName.Contains("DrawShearBox"))
                    {
                        DrawObject obj = (DrawObject)JsonConvert.DeserializeObject(item.Json, this.jsonSerializerSettings);
                        if (obj.IsOutOfRect(area)) return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The layout file is read as plain text lines. The first line is the default name list,
        /// and for two printer series a line containing a series marker replaces it when such a
        /// line exists.
        /// </summary>
        public void UndateCustomeTools()
        {
            String customFile = System.Windows.Forms.Application.StartupPath + "\\CustomToolsBar.json";
            if (File.Exists(customFile))
            {
                //如果存在就从自定义的文档里面读取字符串出来
                String[] contents = File.ReadAllLines(customFile);
                if (contents.Length == 0) return;
                // Element 0 of the split list is not a toolbar name, because LoadCustomBar starts
                // at index 1; e.g. "TP,Text,Image" gives three parts and loads Text and Image.
                String[] toolbarnames = contents[0].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (MainForm.Instance._currentPrinter == PrinterSeries.FK_T50Plus)
                {
                    String name = Array.Find(contents, s => s.Contains("TP,"));
                    if (!String.IsNullOrEmpty(name))
                    {
                        toolbarnames = name.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    }
                }else if(MainForm.Instance._currentPrinter== PrinterSeries.VELLEVIA_TP3000)
                {
                    String name = Array.Find(contents, s => s.Contains("TP3000,"));
                    if (!String.IsNullOrEmpty(name))
                    {
                        toolbarnames = name.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    }
                }

                // A list with only its first element calls nothing, so the toolbar stays as it is.
                if (toolbarnames.Length > 1)
                {
                    //更新当前ToolTipBar的位置
                    //单次加载，解决新建打开页面重影问题
                    LoadCustomBar(toolbarnames, 1, toolbarnames.Length - 1);
                }
            }


        }

        /// <summary>
        /// Maps a color to its toolbar button, and any color not listed falls back to the black
        /// button; PerformClick then raises that button's Click event as if the user had clicked
        /// it.
        /// </summary>
        public void SetFrontColor(Color color)
        {
            ToolStripButton targetToolStrip = this.tsbClrBlack;
            if (color == Color.Black)
            {
                targetToolStrip = this.tsbClrBlack;
            }
            else if (color == Color.Red)
            {
                targetToolStrip = this.tsbClrRed;
            }
            else if (color == Color.Blue)
            {
                targetToolStrip = this.tsbClrBlue;
            }
            else if (color == Color.White)
            {
                targetToolStrip = this.tsbClrWhite;
            }
            else if (color == Color.Green)
            {
                targetToolStrip = this.tsbClrGreen;
            }
            else if (color == Color.Yellow)
            {
                targetToolStrip = this.tsbClrYellow;
            }
            targetToolStrip.PerformClick();
        }

        /// <summary>
        /// 设置背景颜色
        /// </summary>
        /// <param name="color"></param>
        public void SetBackgroundColor(Color color)
        {
            // The mat color is set on the page background, and ChangeBackColor then copies
            // DrawArea.DefaultColorFormat.BackColor onto every item.
            this.DrawArea.PageBackground.MatColor = color;
            ChangeBackColor();
        }

        /// <summary>
        /// 设置双颜色显示
        /// </summary>
        /// <param name="visible"></param>
        public void SetDoubleColorVisible(Boolean visible)
        {
            // For two printer series the method returns at once, so the red button's visibility is
            // not changed.
            if (MainForm.Instance._currentPrinter == PrinterSeries.GP_TP800 || MainForm.Instance._currentPrinter == PrinterSeries.Deli_P910) return;
            this.tsbClrRed.Visible = visible;
            if (!this.tsbClrRed.Visible)
            {
                // Hiding the red button also resets the default fill, font and line colors to
                // black and applies them to all objects, so no object keeps a red color.
                this.DrawArea.DefaultColorFormat.FillColor = this.DrawArea.DefaultColorFormat.FontColor = this.DrawArea.DefaultColorFormat.LineColor = Color.Black;
                this.DrawArea.SetAllObjectsColorFormat(DrawArea.DefaultColorFormat);
            }
        }

        /// <summary>
        /// Names are read from name[index + i] but matched against toolStripMain slot i, so the
        /// strip is rebuilt from slot 0 in the order of the name list.
        /// </summary>
        private void LoadCustomBar(String[] name, int index, int count)
        {
            int i = 0;
            for (; i < count; i++)
            {
                // A separator entry, given as either the Chinese or the English label, reuses an
                // existing separator at slot i, inserts a new one before slot i, or appends one
                // past the end.
                if (name[index + i] == "分隔线" || name[index + i] == "Split line")
                {
                    if (i < toolStripMain.Items.Count)
                    {
                        if(!(toolStripMain.Items[i] is ToolStripSeparator))
                        {
                            ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
                            this.toolStripMain.Items.Insert(i, toolStripSeparator);
                        }
                        else
                        {
                            toolStripMain.Items[i].Visible = true;
                        }                        
                    }
                    else
                    {
                        ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
                        this.toolStripMain.Items.Add(toolStripSeparator);
                    }
                    continue;
                }
                else
                {
                    // A separator sitting where a button name is expected is removed, and i is
                    // decremented so the same name is checked again against the item that moved
                    // into slot i.
                    if (toolStripMain.Items[i] is ToolStripSeparator)
                    {
                        this.toolStripMain.Items.RemoveAt(i);
                        i--;
                        continue;
                    }
                    else if (toolStripMain.Items[i].Text != name[index + i])
                    {
                        //判断这个名字是不是在自己的后面
                        int toolindex = IndexOfButton(toolStripMain.Items, name[index + i]);
                        // The matching button is taken out of its old place and reinserted at slot
                        // i; if no button has that text, the loop moves on and slot i keeps its
                        // current item.
                        if (toolindex != -1)
                        {
                            ToolStripItem tsmTemp = toolStripMain.Items[toolindex];
                            tsmTemp.Visible = true;
                            toolStripMain.Items.RemoveAt(toolindex);
                            toolStripMain.Items.Insert(i, tsmTemp);
                        }
                        continue;
                    }
                    else
                    {
                        toolStripMain.Items[i].Visible = true;
                    }
                }
            }
            // After the loop, i equals count, so every slot past the listed names is hidden; for
            // example, 12 items and 8 names hide slots 8 to 11.
            for (; i < toolStripMain.Items.Count; i++)
            {
                toolStripMain.Items[i].Visible = false;
            }
            // These three buttons are shown or hidden only by language, overriding whatever the
            // layout loop did to them.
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
        /// A linear scan that returns the first item whose display Text equals the name exactly, or
        /// -1 if none does.
        /// </summary>
        private int IndexOfButton(ToolStripItemCollection items, String name)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Text == name)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The template folder is chosen by printer series; for a series not listed both paths stay
        /// empty, the write throws, and the catch returns false.
        /// </summary>
        private Boolean SaveDIYFile(ProjectVO diyProjectVO)
        {
            try
            {
                //保存模板图片文事
                PageModelData pageModel = diyProjectVO.PageModel;
                String filename = "";
                String templatejson = "";
                if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.BP106)
                {
                    templatejson = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\BP106\\templates.json";
                    filename = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\BP106\\custom\\" + pageModel.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.BP108)
                {
                    templatejson = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\BP108\\templates.json";
                    filename = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\BP108\\custom\\" + pageModel.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.BP600)
                {
                    templatejson = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\BP600\\templates.json";
                    filename = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\BP600\\custom\\" + pageModel.Name + ".set";
                }
                //DrawScreen
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.DrawScreen)
                {
                    templatejson = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\SP\\templates.json";
                    filename = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\SP\\custom\\" + pageModel.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.X1 || diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T50Plus)
                {
                    templatejson = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50Plus\\templates.json";
                    filename = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50Plus\\custom\\" + pageModel.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T50S)
                {
                    templatejson = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50S\\templates.json";
                    filename = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50S\\custom\\" + pageModel.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T20)
                {
                    templatejson = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T80Pro\\templates.json";
                    filename = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T80Pro\\custom\\" + pageModel.Name + ".set";

                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.FK_M50H)
                {
                    templatejson = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50\\templates.json";
                    filename = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50\\custom\\" + pageModel.Name + ".set";
                }
                // The .set path is stored on the page model before the project is built from it
                // and written out.
                pageModel.TemplateFilePath = filename;
                ProjectVO projectVO = ProjectManager.CreateNewProject(diyProjectVO.PrinterSerie, null, pageModel, "自定义");
                File.WriteAllText(filename, JsonConvert.SerializeObject(projectVO));




                // The first kind in templates.json has any model with the same name removed, and
                // the new model is re-added at the end, so saving a name again replaces the entry
                // instead of duplicating it.
                String templatestr = File.ReadAllText(templatejson);
                List<LabelKindVO> diyTemlates = JsonConvert.DeserializeObject<List<LabelKindVO>>(templatestr);
                diyTemlates[0].PageModels.RemoveAll(g => g.Name.Equals(pageModel.Name));

                GeneralModel model = JsonConvert.DeserializeObject<GeneralModel>(pageModel.ModelJson);
                // A background image carried as base64 in the model JSON is decoded and saved
                // under Resources, using the model's BackgroundImg as the file name.
                if (!String.IsNullOrEmpty(model.BackgroundImgBase64))
                {
                    byte[] bytes = Convert.FromBase64String(model.BackgroundImgBase64);
                    using (MemoryStream ms = new MemoryStream(bytes))
                    {
                        using (Image img = Image.FromStream(ms, true, true))
                        {
                            String filepath = System.Windows.Forms.Application.StartupPath + "\\Resources\\" + model.BackgroundImg;
                            img.Save(filepath);
                        }
                    }
                }

                diyTemlates[0].PageModels.Add(pageModel);
                File.WriteAllText(templatejson, JsonConvert.SerializeObject(diyTemlates));
                return true;
            }
            catch
            {
                // Any failure returns false, but files already written, such as the .set file,
                // stay on disk.
                return false;
            }
        }


        #region ToolBar 相关的显示切换

        /// <summary>
        /// Every button in tlsColors is unchecked, then the clicked one is checked, and the first
        /// checked button in the fixed order below picks the color, with black as the fallback.
        /// </summary>
        void tsbCrlCorlorClick(object sender, EventArgs e)
        {
            ToolStripButton temp = (ToolStripButton)sender;
            ToolStripButton tsb;
            for (int i = 0; i < this.tlsColors.Items.Count; ++i)
            {
                tsb = this.tlsColors.Items[i] as ToolStripButton;
                tsb.Checked = false;
            }
            temp.Checked = true;

            //前景
            Color color;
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
            // Transparent works as a toggle on the fill alone. With a black line and a red fill,
            // the first click makes the fill transparent, and a second click sets the fill to the
            // black line color.
            if (color == Color.Transparent)
            {
                if (this.DrawArea.DefaultColorFormat.FillColor != Color.Transparent)
                    this.DrawArea.DefaultColorFormat.FillColor = color;
                else
                    //如果已经设置了透明，就把保存的的线条颜色拿过来设置背景色,
                    this.DrawArea.DefaultColorFormat.FillColor = this.DrawArea.DefaultColorFormat.LineColor;
            }
            else
                this.DrawArea.DefaultColorFormat.LineColor = this.DrawArea.DefaultColorFormat.FontColor = this.DrawArea.DefaultColorFormat.FillColor = color;
            // Any other color sets line, font and fill together, and ChangeFrontColor then pushes
            // the defaults onto the selection.
            ChangeFrontColor();
        }

        /// <summary>
        /// Resizes each selected object to fill the paper's usable bounds, with text also centered
        /// and fitted to those bounds.
        /// </summary>
        private void tsmAdaptive_Click(object sender, EventArgs e)
        {
            List<DrawObject> SelectedObjects = this.DrawArea.SelectionObjects;
            Rectangle rPaperAvailableBounds = this.DrawArea.PageBackground.PaperAvailableBounds;

            // The area is shifted right and down by half the default line weight, and its size is
            // kept; e.g. weight 2 and bounds 10,10,200,100 give 11,11,200,100.
            RectangleF area = new RectangleF(
                rPaperAvailableBounds.X + this.DrawArea.DefaultFillFormat.LineWeight.Value / 2f,
                rPaperAvailableBounds.Y + this.DrawArea.DefaultFillFormat.LineWeight.Value / 2f,
                rPaperAvailableBounds.Width,
                rPaperAvailableBounds.Height);
            foreach (DrawObject item in SelectedObjects)
            {
                if (item is DrawText)
                {
                    DrawText drawText = item as DrawText;
                    //是否要自动调整字号
                    drawText.FitFontSize = false;
                    // Text stops fitting its font size and instead fits its bounds, centered in
                    // both directions, before the new bounds are applied.
                    drawText.FitBounds = true;
                    drawText.FontFormat.HorizontalAlignment = LibCore.HorizontalAlignment.Center;
                    drawText.FontFormat.VerticalAlignment = LibCore.VerticalAlignment.Center;

                }
                else if (item is DrawDecorativeFrame)
                {
                    // Decorative frames use the unshifted paper bounds instead, and because area
                    // persists across iterations, later objects start from whatever earlier passes
                    // left in it.
                    area = rPaperAvailableBounds;
                }
                // The area is shrunk by 1 on each side before use, e.g. 11,11,200,100 becomes
                // 12,12,198,98 on the first pass.
                area.Inflate(-1, -1);
                item.ChangeBounds(area);

            }
            this.DrawArea.Invalidate();
        }

        private void tsmClear_Click(object sender, EventArgs e)
        {
            // Only the first selected object is examined, and cells are cleared only when it is a
            // table.
            if (this.DrawArea.SelectionObjects[0] is DrawTable)
            {
                this.DrawArea.CommandClearCell((DrawTable)this.DrawArea.SelectionObjects[0]);
                this.DrawArea.Invalidate();
            }

        }

        private void tsbCollect_Click(object sender, EventArgs e)
        {
            // With nothing selected, a warning is shown and nothing is added to the favorites.
            if (!(DrawArea.SelectionObjects.Count > 0))
            {
                MessageBox.Show(MultiLanguage.GetContorlText("请选择需要收藏的对象"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The favorite is added through the right-side tool form on the main form.
            MainForm.Instance.m_rightsideToolForm.AddDrawObject2Favorite();
        }

        #endregion







        private void tsbgridline_Click(object sender, EventArgs e)
        {
            // The toggle is mirrored to the main form's grid button, and the grid width control is
            // enabled only while the grid is shown.
            tsbgridline.Checked = !tsbgridline.Checked;
            MainForm.Instance.tsbgridline.Checked = tsbgridline.Checked;
            if (MainForm.Instance.tsbgridline.Checked) MainForm.Instance.gridLinesWidth.Enabled = true; else MainForm.Instance.gridLinesWidth.Enabled = false;
            var drawarea = this.PaintBoard.DrawArea;
            drawarea.SetGridLineVisible(tsbgridline.Checked);
            // The grid spacing is reset to 5 times DPI on every toggle, e.g. 40 at DPI 8, and then
            // the canvas is repainted.
            drawarea.GridLinesWidth = (int)(5 * drawarea.DPI);
            drawarea.Invalidate();
        }

        private void autoText_Click(object sender, EventArgs e)
        {
            // Forwards to DrawArea's auto-text command.
            DrawArea.CommandAutoText();
        }






    }
}
