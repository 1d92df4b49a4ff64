/*
 * A dockable tool palette lists insert tools as large icons and, on a left click, passes the
 * chosen tool to an action on MainForm.Instance or sets a drawing tool on the active document's
 * draw area. The constructor gathers the designer items and several extra items into itemsAll, the
 * master list. InitMenu rebuilds the visible list from itemsAll, filtering by UI language and by
 * the active document's printer series. Items are recognised by ImageKey, or by Tag for the tagged
 * ones, and never by their text, so texts can be translated freely; Localize, run from a language
 * event subscribed in Load, rewrites those texts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Text;

using System.Drawing;
using System.Drawing.Drawing2D;

using WeifenLuo.WinFormsUI.Docking;

using Vellevia;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using Vellevia.EventBus;
using VelnoTix.Utils;
using VelnoTix.DrawObjectPropertyForms;
using System.Globalization;
using System.Runtime.InteropServices;

namespace VelnoTix
{
    /// <summary>
    /// Instance is published by the constructor, so a second construction replaces the earlier one.
    /// Every draw area lookup goes through the current activated document of MainForm.Instance,
    /// which may be null.
    /// </summary>
    public class LeftSideToolForm : ToolWindow
    {
        //禁用editorform，按照菜单台调用的功能模块
        public static LeftSideToolForm Instance { get; internal set; }


        /// <summary>
        /// Only the designer items are in listView1 after construction; the extra items built here
        /// appear only once InitMenu rebuilds the list.
        /// </summary>
        public LeftSideToolForm()
        {
            InitializeComponent();

            Instance = this;

            // Designer items go into itemsAll first and in designer order, which Localize relies
            // on to map an item back to its resource key.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                // The designer text is the Chinese key of the language tables; Name keeps it, as a menu item's AccessibleName does.
                listView1.Items[i].Name = listView1.Items[i].Text;
                itemsAll.Add(listView1.Items[i]);
            }

            // The Excel, AI and GS1-128 items carry no Tag, so Localize counts them after the 17
            // designer items; their keys would be listView1.Items17 and later, and where no such
            // resource exists their text stays as built here.
            ListViewItem excel = new ListViewItem("Excel");
            excel.ImageKey = "_32x32_Excel新.png";

            ListViewItem gs1128 = new ListViewItem("GS1-128");
            gs1128.ImageKey = "GS1Ico.png";

            var aiRecognize = new ListViewItem("AI识图");   // AI识图新入口
            aiRecognize.ImageKey = "_32x32_AIRecognize.png";
            // This is the only item tagged PowerIdentification; InitMenu skips it in both language
            // branches, while the click handler still dispatches it by Tag.
            var powerIdentificationItem = new ListViewItem("电力电信标识");            // 电力电信标识新入口
            powerIdentificationItem.ImageKey = "_32x32_PowerSign.png";
            powerIdentificationItem.Tag = "PowerIdentification";

            // None of the 22 keys set in InitializeComponent is this one, so the resource image is
            // added under the key the item uses; the check stops the key from being added twice.
            if (!imageListInsertNew.Images.ContainsKey("_32x32_行业模板.png"))
            {
                imageListInsertNew.Images.Add("_32x32_行业模板.png", global::VelnoTix.Properties.Resources._32x32_行业模板);
            }

            // The text comes from MultiLanguage when the form is built; Localize later refreshes
            // it through the IndustryTemplate tag instead of the resource lookup.
            var industryTemplateItem = new ListViewItem(MultiLanguage.GetContorlText("行业模板"));   // 行业模板
            industryTemplateItem.ImageKey = "_32x32_行业模板.png";    // 无换行版
            industryTemplateItem.Tag = "IndustryTemplate";
            industryTemplateItem.Name = "行业模板";

            if (!imageListInsertNew.Images.ContainsKey("_32x32_文本排列.png"))
            {
                imageListInsertNew.Images.Add("_32x32_文本排列.png", global::VelnoTix.Properties.Resources._32x32_文本排列);
            }

            var arrangeText = new ListViewItem(MultiLanguage.GetContorlText("排列文本"));   // 文本排列
            arrangeText.ImageKey = "_32x32_文本排列.png";
            arrangeText.Tag = "ArrangeText";
            arrangeText.Name = "排列文本";

            itemsAll.Add(excel);
            itemsAll.Add(aiRecognize);   // AI识图插入位置
            itemsAll.Add(gs1128);
            itemsAll.Add(powerIdentificationItem);  // 电力电信标识插入位置
            itemsAll.Add(industryTemplateItem);

            // Arrange text is placed right after the item whose ImageKey is _32x32_Text.png, or
            // appended if there is none. Because it is tagged, the insert does not shift the
            // untagged positions Localize counts.
            int insertIndex = itemsAll.FindIndex(it => it.ImageKey == "_32x32_Text.png");
            if (insertIndex >= 0)
            {
                itemsAll.Insert(insertIndex + 1, arrangeText);
            }
            else
            {
                itemsAll.Add(arrangeText);
            }
        }

        /// <summary>
        /// Constants for the iBar argument of the Win32 ShowScrollBar call: 0 picks the horizontal
        /// bar and 1 the vertical; a nonzero bShow shows the bar, zero hides it.
        /// </summary>
        const int SB_HORZ = 0;
        const int SB_VERT = 1;
        [DllImport("user32.dll")]
        public static extern int ShowScrollBar(IntPtr hWnd, int iBar, int bShow);

        /// <summary>
        /// Returns null when no paint document is active.
        /// </summary>
        public PaintDocument CurrentPaintDocument
        {
            get
            {
                return MainForm.Instance.CurrentActivatedPaintDocument;
            }
        }

        /// <summary>
        /// Null when no document is active; the click handler and InitMenu test for null before
        /// using it.
        /// </summary>
        public DrawArea DrawArea
        {
            get
            {
                if (MainForm.Instance.CurrentActivatedPaintDocument == null)
                {
                    return null;
                }
                return MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            }
        }

        /// <summary>
        /// Token returned by the bus subscription made in Load.
        /// </summary>
        private SubscriptionToken _token;  // 语言切换事件订阅token
        /// <summary>
        /// Master list of every tool item; listView1 only ever shows a filtered selection of it.
        /// </summary>
        private List<ListViewItem> itemsAll = new List<ListViewItem>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageListInsertNew;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.OpenFileDialog ofdChooseImage;

        /// <summary>
        /// Closing, auto-hide and end-user docking are all turned off here. HideOnClose, set true
        /// in InitializeComponent, is forced back to false.
        /// </summary>
        private void SideToolForm_Load(object sender, EventArgs e)
        {
            CloseButtonVisible = false;

            IsHidden = false;
            HideOnClose = false;
            AutoHideButtonVisible = false;
            AllowEndUserDocking = false;
            DockPanel.AllowEndUserDocking = false;

            // 订阅语言切换事件
            _token = Buses.MainBus.Subscribe<Events.SwitchLanguageEvent>(OnSwitchLanguage);

            //double buffer
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable |
                          ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);

            //去掉曲线工具栏按钮
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                // The visible copy keyed _32x32_曲线.png is dropped here; itemsAll keeps it, and
                // InitMenu skips that key again.
                if (listView1.Items[i].ImageKey == "_32x32_曲线.png")
                {
                    listView1.Items.RemoveAt(i);
                }
            }

            // The helper receives the form's controls and its private instance fields, found by
            // reflection, such as listView1 and imageListInsertNew.
            ControlDpiHelper dpi = new ControlDpiHelper(this.Controls, this.GetType().
                                                             GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic));
            dpi.EditControl();
        }

        /// <summary>
        /// Rebuilds listView1 from itemsAll on every call. The Chinese branch filters by the active
        /// printer series; the other branch uses a fixed exclusion list plus the AI check.
        /// </summary>
        public void InitMenu()
        {
            // Computed once before the loop, since the printer series cannot change while the list
            // is rebuilt.
            bool aiRecognizeHiddenSerie = this.IsAiRecognizeHiddenSerie();
            // Only the exact string Chinese selects the series-dependent menu.
            if (MultiLanguage.DefaultLanguage.Equals("Chinese"))
            {
                // Items are added as the same objects held in itemsAll, and a ListViewItem cannot
                // belong to two lists, so the old contents must be released first.
                listView1.Items.Clear();    //转换为中文之前，要清除内容。
                for (int i = 0; i < itemsAll.Count; i++)
                {
                    //隐藏曲线，公羊码按钮
                    if (itemsAll[i].ImageKey == "_32x32_曲线.png" ||
                         itemsAll[i].ImageKey == "_32x32_GYM.png")
                    {
                        continue;
                    }
                    if (aiRecognizeHiddenSerie && itemsAll[i].ImageKey == "_32x32_AIRecognize.png")
                    {
                        continue;
                    }
                    //隐藏线扎
                    if (DrawArea != null && (DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.FP_EX0068 &&
                            DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.FP_EX0086 &&
                            DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.FP_22XX &&
                            DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.FP_2XXX &&
                            DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.T50SP &&
                            DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.FP_T50SP_OLD) &&
                        itemsAll[i].ImageKey == "_32x32_PP.png")
                    {
                        continue;
                    }
                    //隐藏rfid
                    if (DrawArea != null && (DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.FP_M100RFID &&
                                            DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.FP_M105RFID && DrawArea.PrinterSerie.PrinterSerie != PrinterSeries.FP_M200RFID) &&
                        itemsAll[i].ImageKey == "_32x32_Rfid.png")
                    {
                        continue;
                    }
                    //除了P15系列，其他都隐藏排列文本和图标
                    bool isPeIdentificationSupported = DrawArea != null && (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.FP_PE15 || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.FP_PE30 || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.FP_PE20);
                    // The power identification item is skipped for every series.
                    if (string.Equals(itemsAll[i].Tag as string, "PowerIdentification", StringComparison.Ordinal))
                    {
                        continue;
                    }
                    else if (!isPeIdentificationSupported && itemsAll[i].ImageKey == "_32x32_SingleText.png")
                    {
                        continue;
                    }
                    //isPeIdentificationSupported如果是P15系列，将排列文本添加到首位
                    else if (isPeIdentificationSupported && itemsAll[i].ImageKey == "_32x32_SingleText.png")
                    {
                        // A clone is inserted, so the original stays free in itemsAll and can be
                        // added again on the next rebuild.
                        listView1.Items.Insert(0, (ListViewItem)itemsAll[i].Clone());
                        // Mono's ListViewItem.Clone drops the image key, by which the click handler knows the item.
                        listView1.Items[0].ImageKey = itemsAll[i].ImageKey;
                        try
                        {
                            // The comparer orders items by their current Index. Any exception from
                            // setting the sorter or sorting is discarded so the rebuild goes on.
                            listView1.ListViewItemSorter = new ListViewItemComparer();
                            listView1.Sort();
                        }
                        catch { }
                        continue;
                    }
                    else if (isPeIdentificationSupported && (itemsAll[i].ImageKey == "_32x32_Text.png" ||
                                                                itemsAll[i].ImageKey == "_32x32_Name.png" ||
                                                                itemsAll[i].ImageKey == "_32x32_NameImage.png"))
                    {
                        continue;
                    }

                    listView1.Items.Add(itemsAll[i]);
                }
            }
            else
            {
                // Outside Chinese the printer series is ignored except for the AI check. PP, Rfid,
                // Name, NameImage, SingleText, GS1, GYM, the curve key and the power item are
                // never shown; Excel, industry template and arrange text are.
                listView1.Items.Clear();


                for (int i = 0; i < itemsAll.Count; i++)
                {
                    if (aiRecognizeHiddenSerie && itemsAll[i].ImageKey == "_32x32_AIRecognize.png")
                    {
                        continue;
                    }
                    if (!string.Equals(itemsAll[i].Tag as string, "PowerIdentification", StringComparison.Ordinal) &&
                        itemsAll[i].ImageKey != "_32x32_曲线.png" &&
                        itemsAll[i].ImageKey != "GS1Ico.png" &&
                        itemsAll[i].ImageKey != "_32x32_GYM.png" &&
                        itemsAll[i].ImageKey != "_32x32_Name.png" &&
                        itemsAll[i].ImageKey != "_32x32_PP.png" &&
                        itemsAll[i].ImageKey != "_32x32_SingleText.png" &&
                        itemsAll[i].ImageKey != "_32x32_NameImage.png" &&
                        itemsAll[i].ImageKey != "_32x32_Rfid.png")
                    {
                        this.listView1.Items.Add(itemsAll[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when there is no document or its PrinterSerie is null; otherwise true only
        /// for T50SP, FP_T50SP_OLD, FP_2XXX, FP_22XX and FP_21XX.
        /// </summary>
        private bool IsAiRecognizeHiddenSerie()
        {
            if (this.DrawArea == null || this.DrawArea.PrinterSerie == null)
            {
                return false;
            }

            PrinterSeries printerSeries = this.DrawArea.PrinterSerie.PrinterSerie;
            return printerSeries == PrinterSeries.T50SP
                   || printerSeries == PrinterSeries.FP_T50SP_OLD
                   || printerSeries == PrinterSeries.FP_2XXX
                   || printerSeries == PrinterSeries.FP_22XX
                   || printerSeries == PrinterSeries.FP_21XX;
        }

        #region 禁用editerform按功能的菜单
        /// <summary>
        /// Compares two items by their position in the owning ListView at the moment of comparison.
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return ((ListViewItem)x).Index.CompareTo(((ListViewItem)y).Index);
            }
        }
        #endregion


        /// <summary>
        /// 响应语言切换事件
        /// </summary>
        private void OnSwitchLanguage(Events.SwitchLanguageEvent ev)
        {
            // Runs on whichever thread the bus delivers on, and Localize changes that thread's UI
            // culture.
            Localize(ev.Language);
        }

        /// <summary>
        /// 翻译菜单到目标语言。语种码例如：zh-CN
        /// </summary>
        private void Localize(string language)
        {
            // GetCultureInfo throws CultureNotFoundException for an unknown name. The UI culture
            // set here stays on the thread and affects later resource lookups beyond this form.
            var culture = CultureInfo.GetCultureInfo(language);
            Thread.CurrentThread.CurrentUICulture = culture;
            // The resource manager reads the form's resources for the new UI culture, falling back
            // to the neutral resources where a string is missing.
            var resources = new ComponentResourceManager(this.GetType());

            // 本窗口标题栏
            this.TabText = resources.GetString("$this.TabText");

            // 工具项
            foreach (ListViewItem item in listView1.Items)
            {
                var tag = item.Tag as string;
                // Tagged items with any other tag are skipped and keep their text.
                if (!string.IsNullOrEmpty(tag))
                {
                    // 行业模板和排列文本现在通过MultiLanguage.GetContorlText获取
                    if (string.Equals(tag, "IndustryTemplate", StringComparison.Ordinal))
                    {
                        item.Text = MultiLanguage.GetContorlText("行业模板");
                    }
                    else if (string.Equals(tag, "ArrangeText", StringComparison.Ordinal))
                    {
                        item.Text = MultiLanguage.GetContorlText("排列文本");
                    }
                    continue;
                }

                // Untagged items are looked up by their position among the untagged items of
                // itemsAll: index 0 maps to "listView1.Items" and index 3 maps to "listView1.Items3".
                int index = itemsAll.Where(it => it.Tag == null).ToList().FindIndex(it => it.ImageKey == item.ImageKey);
                if (index < 0)
                {
                    continue;
                }
                // Index 0 has no suffix, matching the designer's naming of its first item.
                string label = string.Format("listView1.Items{0}", index == 0 ? "" : index.ToString());
                // A missing resource, or one that is not a ListViewItem, yields null and the item
                // keeps its current text.
                var resourceItem = resources.GetObject(label) as ListViewItem;
                if (resourceItem == null)
                {
                    continue;
                }
                item.Text = resourceItem.Text;
            }
        }

        /// <summary>
        /// Focus goes straight back to the active paint document whenever this window is activated;
        /// with no document nothing happens.
        /// </summary>
        private void SideToolForm_Activated(object sender, EventArgs e)
        {
            MainForm.Instance.CurrentActivatedPaintDocument?.Focus();
        }

        /// <summary>
        /// Same hand-back of focus when the window is entered.
        /// </summary>
        private void SideToolForm_Enter(object sender, EventArgs e)
        {
            MainForm.Instance.CurrentActivatedPaintDocument?.Focus();
        }

        /// <summary>
        /// Only left clicks act, and MultiSelect is off, so the first selected item is the clicked
        /// one.
        /// </summary>
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (listView1.SelectedItems.Count == 0) return;
                ListViewItem item = listView1.SelectedItems[0];

                // 电力电信标识特殊处理
                if (string.Equals(item.Tag as string, "PowerIdentification", StringComparison.Ordinal))
                {
                    MainForm.Instance.TsmInsertPowerIdentificationTagMark_Click(null, null);
                    return;
                }

                // 行业模板特殊处理
                if (string.Equals(item.Tag as string, "IndustryTemplate", StringComparison.Ordinal))
                {
                    MainForm.Instance.TsmInsertIndustryTemplate_Click(null, null);
                    return;
                }

                // Keys with no case, such as _32x32_数据库.png, do nothing.
                switch (item.ImageKey)
                {
                    case "_32x32_SingleText.png":
                        MainForm.Instance.TsmInsertPathText_Click(null, null);
                        break;
                    //文本按钮要判断有文本控件，有的应该是直接输入
                    case "_32x32_Text.png":
                        {
                            // If any table exists on the draw area, the text tool is armed
                            // directly and the loop returns at the first table found; a selected
                            // table is deselected first.
                            if (DrawArea == null) break;
                            if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.FirstSelectionObject is DrawTable)//如果选中的是表格控件
                                MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.UnselectAll();//取消选中的控件
                            //只把字符串放在文本控件里
                            for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
                            {
                                DrawObject o = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i];
                                //不能behind，否则select找到后操作就没法执行
                                if (o is DrawTable)
                                {
                                    // The vertical flag is cleared so the armed text tool starts
                                    // horizontal.
                                    DrawArea.ToolText.IsVertical = false;
                                    DrawArea.ActiveTool = DrawArea.ToolText;
                                    return;
                                }
                            }
                            // With no table on the page the normal text insert runs.
                            MainForm.Instance.TsmInsertText_Click(null, null);
                            break;
                        }
                    case "_32x32_文本排列.png":
                        MainForm.Instance.TsmInsertArrangeText_Click(null, null);
                        break;
                    case "_32x32_DecorativeFrame.png":
                        MainForm.Instance.TsmInsertDF_Click(null, null);
                        break;
                    case "_32x32_BarCode.png":
                        MainForm.Instance.TsmInsertBarcode_Click(null, null);
                        break;
                    // This key and _32x32_剪切图.png both run the same image insert.
                    case "_32x32_Image.png":
                        MainForm.Instance.TsmInsertImage_Click(null, null);
                        break;
                    case "_32x32_Symbol.png":
                        MainForm.Instance.TsmInsertSymbol_Click(null, null);
                        break;
                    case "_32x32_剪切图.png":
                        MainForm.Instance.TsmInsertImage_Click(null, null);
                        break;
                    case "_32x32_TagMark.png":
                        MainForm.Instance.TsmInsertTagMark_Click(null, null);
                        break;
                    case "_32x32_SerialNumber.png":
                        MainForm.Instance.TsmInsertSerialNumber_Click(null, null);
                        break;
                    case "_32x32_DateTime.png":
                        MainForm.Instance.TsmInsertDatetime_Click(null, null);
                        break;
                    case "_32x32_画面捕捉.png":
                        MainForm.Instance.DoScreenShot();
                        break;
                    case "_32x32_Table.png":
                        if (DrawArea == null) break;
                        // The dialog is modal with this form as owner and is disposed by the using
                        // block. The table is added only on OK, then the area is redrawn.
                        using (TableForm f = new TableForm())
                        {
                            if (f.ShowDialog(this) == DialogResult.OK)
                            {
                                DrawArea.AddNewObject(f.DrawTable, false, true);
                                DrawArea.Invalidate();
                            }
                        }
                        break;
                    // Line and curve only switch the active tool; no object is added here.
                    case "_32x32_Line.png":
                        if (DrawArea != null) DrawArea.ActiveTool = DrawArea.ToolLine;
                        break;
                    case "_32x32_Curve.png":
                        if (DrawArea != null) DrawArea.ActiveTool = DrawArea.ToolCurve;
                        break;
                    case "_32x32_Name.png":
                        MainForm.Instance.tsmImportImages_Click(sender, null);
                        break;
                    case "_32x32_PP.png":
                        {
                            MainForm.Instance.TsmInsertTerminalStrips_Click(null, null);
                        }
                        break;
                    case "_32x32_GYM.png":
                        {
                            MainForm.Instance.TsmInsertGongyema_Click(null, null);
                        }
                        break;
                    case "_32x32_NameImage.png":
                        MainForm.Instance.ExportImageName(0);
                        break;
                    case "_32x32_Rfid.png":
                        MainForm.Instance.tsmInsertRFID_Click(null, null);
                        break;
                    // These three handlers receive the original sender and mouse arguments, unlike
                    // the others, which get nulls.
                    case "_32x32_Excel新.png":
                        MainForm.Instance.tsmImportExcel_Click(sender, e);
                        break;
                    case "GS1Ico.png":
                        MainForm.Instance.GS1Code_Click(sender, e);
                        break;
                    case "_32x32_AIRecognize.png":
                        MainForm.Instance.AIRecoginze_Click(sender, e);
                        break;
                }
            }
        }

        /// <summary>
        /// Draws only a black outline around the item bounds, nothing else.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Black, e.Bounds);
        }

        /// <summary>
        /// Wired in InitializeComponent; the body is empty, as are the size and selection handlers
        /// below.
        /// </summary>
        private void SideToolForm_DockStateChanged(object sender, EventArgs e)
        {

        }


        void listView1_SizeChanged(object sender, EventArgs e)
        {
        }

        void SideToolForm_SizeChanged(object sender, EventArgs e)
        {
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// imageListInsertNew was created with components as its container, so it is disposed here;
        /// listView1, a child control, goes with the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Image keys are set by index 0 to 21, and every ImageKey used by the items and the click
        /// switch must match one of them. The seventeen designer items load from listView1.Items to
        /// listView1.Items16, the order Localize reproduces. HideOnClose is set true here and later
        /// overridden in Load, and docking is limited to float, left and right with left as the
        /// default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeftSideToolForm));
            this.imageListInsertNew = new System.Windows.Forms.ImageList(this.components);
            this.listView1 = new System.Windows.Forms.ListView();
            this.ofdChooseImage = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // imageListInsertNew
            // 
            this.imageListInsertNew.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListInsertNew.ImageStream")));
            // The image stream resource is not at hand: blank placeholders, one per key below.
            for (int i = this.imageListInsertNew.Images.Count; i < 22; i++) this.imageListInsertNew.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageListInsertNew.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListInsertNew.Images.SetKeyName(0, "_32x32_Text.png");
            this.imageListInsertNew.Images.SetKeyName(1, "_32x32_DecorativeFrame.png");
            this.imageListInsertNew.Images.SetKeyName(2, "_32x32_BarCode.png");
            this.imageListInsertNew.Images.SetKeyName(3, "_32x32_SerialNumber.png");
            this.imageListInsertNew.Images.SetKeyName(4, "_32x32_DateTime.png");
            this.imageListInsertNew.Images.SetKeyName(5, "_32x32_Image.png");
            this.imageListInsertNew.Images.SetKeyName(6, "_32x32_Table.png");
            this.imageListInsertNew.Images.SetKeyName(7, "_32x32_TagMark.png");
            this.imageListInsertNew.Images.SetKeyName(8, "_32x32_Symbol.png");
            this.imageListInsertNew.Images.SetKeyName(9, "_32x32_Line.png");
            this.imageListInsertNew.Images.SetKeyName(10, "_32x32_Curve.png");
            this.imageListInsertNew.Images.SetKeyName(11, "_32x32_GYM.png");
            this.imageListInsertNew.Images.SetKeyName(12, "_32x32_PP.png");
            this.imageListInsertNew.Images.SetKeyName(13, "_32x32_SingleText.png");
            this.imageListInsertNew.Images.SetKeyName(14, "_32x32_Rfid.png");
            this.imageListInsertNew.Images.SetKeyName(15, "_32x32_Name.png");
            this.imageListInsertNew.Images.SetKeyName(16, "_32x32_NameImage.png");
            this.imageListInsertNew.Images.SetKeyName(17, "_32x32_数据库.png");
            this.imageListInsertNew.Images.SetKeyName(18, "GS1Ico.png");
            this.imageListInsertNew.Images.SetKeyName(19, "_32x32_AIRecognize.png");
            this.imageListInsertNew.Images.SetKeyName(20, "_32x32_PowerSign.png");
            this.imageListInsertNew.Images.SetKeyName(21, "_32x32_Excel新.png");
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.HideSelection = false;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items5"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items6"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items7"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items8"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items9"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items10"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items11"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items12"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items13"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items14"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items15"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items16")))});
            this.listView1.LargeImageList = this.imageListInsertNew;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.SizeChanged += new System.EventHandler(this.listView1_SizeChanged);
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            // 
            // ofdChooseImage
            // 
            this.ofdChooseImage.FileName = "openFileDialog1";
            resources.ApplyResources(this.ofdChooseImage, "ofdChooseImage");
            this.ofdChooseImage.RestoreDirectory = true;
            // 
            // LeftSideToolForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.listView1);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)));
            this.HideOnClose = true;
            this.Name = "LeftSideToolForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.DockStateChanged += new System.EventHandler(this.SideToolForm_DockStateChanged);
            this.Activated += new System.EventHandler(this.SideToolForm_Activated);
            this.Load += new System.EventHandler(this.SideToolForm_Load);
            this.SizeChanged += new System.EventHandler(this.SideToolForm_SizeChanged);
            this.Enter += new System.EventHandler(this.SideToolForm_Enter);
            this.ResumeLayout(false);
        }
    }
}
