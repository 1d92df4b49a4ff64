/*
 * Builds a docked tool window whose list view offers the kinds of object that can be placed on the
 * active label document, and turns each click into either a drawing-tool switch or a newly built
 * draw object added to that document's DrawArea. The constructor snapshots every designer item
 * into itemsAll. InitMenu rebuilds the visible list from that snapshot for the current language
 * and printer series, and Localize relabels visible items from resources using their place in the
 * snapshot. The load handler fixes the docking behaviour and subscribes to language switches. The
 * click handler picks one of three paths: minimal mode dispatching on image index, minimal mode
 * dispatching on image key, or full mode delegating to MainForm's insert handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ESBasic.Helpers;
using Vellevia;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Utils;
using Vellevia.ContinuousPrinting;
using Vellevia.LibCore.Symbols;
using VelnoTix.DialogForms;
using VelnoTix.DrawObjectPropertyForms;
using VelnoTix.Events;

namespace VelnoTix
{
    public class LeftSideToolForm : ToolWindow
    {
        /// <summary>
        /// Win32 scroll-bar selectors for the iBar argument of ShowScrollBar: 0 picks the
        /// horizontal bar, 1 the vertical bar.
        /// </summary>
        private const int SB_HORZ = 0x0;
        private const int SB_VERT = 0x1;
        /// <summary>
        /// Win32 call that shows or hides one scroll bar of the window hWnd; a nonzero bShow shows
        /// it and zero hides it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int ShowScrollBar(IntPtr hWnd, int iBar, int bShow);
        /// <summary>
        /// Every designer-created item in designer order, filled once in the constructor. InitMenu
        /// copies from it, so hidden items come back as the same objects. Its index is also the
        /// number in each item's resource key.
        /// </summary>
        private List<ListViewItem> itemsAll = new List<ListViewItem>();
        // 订阅令牌
        private Vellevia.EventBus.SubscriptionToken _token;

        /// <summary>
        /// Owns components created with it, such as imageListInsertNew, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageListInsertNew;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.OpenFileDialog ofdChooseImage;

        /// <summary>
        /// InitializeComponent must run first, because it creates listView1 and its items. The copy
        /// into itemsAll then happens before the load handler or InitMenu removes anything, so the
        /// snapshot always holds the full designer set.
        /// </summary>
        public LeftSideToolForm()
        {
            InitializeComponent();
            Instance = this;
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                itemsAll.Add(listView1.Items[i]);
            }
        }
        /// <summary>
        /// The most recently constructed window, set in the constructor. Other code can reach the
        /// tool window through it without holding a reference.
        /// </summary>
        public static LeftSideToolForm Instance
        {
            get;
            internal set;
        }

        /// <summary>
        /// Forwards to MainForm's active document on every read, so it follows document switches
        /// and is null when no document is active.
        /// </summary>
        public VelnoTix.PaintDocument CurrentPaintDocument
        {
            get
            {
                return VelnoTix.MainForm.Instance.CurrentActivatedPaintDocument;
            }
        }
        /// <summary>
        /// The active document's drawing surface, or null when no document is active. Several click
        /// paths test this before touching it.
        /// </summary>
        public Vellevia.LibCore.DrawArea DrawArea
        {
            get { return VelnoTix.MainForm.Instance.CurrentActivatedPaintDocument == null ? null : VelnoTix.MainForm.Instance.CurrentActivatedPaintDocument.DrawArea; }
        }
        /// <summary>
        /// Runs after InitializeComponent, so its docking settings win over the designer's, for
        /// example HideOnClose ends up false although the designer set true. Users cannot close,
        /// auto-hide or re-dock the window.
        /// </summary>
        private void SideToolForm_Load(object sender, EventArgs e)
        {
            this.CloseButtonVisible = false;
            this.IsHidden = false;
            this.HideOnClose = false;
            this.AutoHideButtonVisible = false;
            this.AllowEndUserDocking = false;
            this.DockPanel.AllowEndUserDocking = false;
            // 订阅语言切换事件
            this._token = Vellevia.EventBus.Buses.MainBus.Subscribe<SwitchLanguageEvent>(OnSwitchLanguage);
            this.SetStyle(ControlStyles.UserPaint |
               ControlStyles.ResizeRedraw |
               ControlStyles.Selectable |
               ControlStyles.SupportsTransparentBackColor |
               ControlStyles.AllPaintingInWmPaint |
               ControlStyles.OptimizedDoubleBuffer, true);
            // Removes items with this image key from the visible list only; itemsAll keeps them,
            // which is why InitMenu filters the same key again.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (listView1.Items[i].ImageKey == "_32x32_曲线.png")
                {
                    listView1.Items.RemoveAt(i);

                }
            }
            // The helper receives both the control tree and the form's private instance fields
            // found by reflection, so components such as imageListInsertNew that are not in
            // Controls are passed to it as well.
            Utils.ControlDpiHelper cdh = new Utils.ControlDpiHelper(this.Controls, this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic));
            cdh.EditControl();
        }
        /// <summary>
        /// Clears the list and refills it from itemsAll, so it can be called repeatedly, e.g. after
        /// a language or document change, without duplicating items. The language test is an exact,
        /// case-sensitive match on "Chinese"; any other value takes the shorter non-Chinese list.
        /// </summary>
        public void InitMenu()
        {
            if (MultiLanguage.DefaultLanguage.Equals("Chinese"))
            {
                listView1.Items.Clear();
                // The counter is advanced by hand in each branch, both after a skip and after an
                // add.
                for (int i = 0; i < itemsAll.Count;)
                {
                    if (itemsAll[i].ImageKey == "_32x32_曲线.png" || itemsAll[i].ImageKey == "_32x32_GYM.png" || itemsAll[i].ImageKey == "_32x32_Rfid.png")
                    {
                        i++;
                        continue;
                    }
                    // The terminal-strip item stays when no document is open, and when the printer
                    // series is one of the four listed. Example: with a document whose series is
                    // CPT110 it is shown. With any other series it is skipped.
                    if (DrawArea != null && !(DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.SA40_60 || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.CPT_4_0_LABEL_PRINTER || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.CPT110 || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.MINI_660) && itemsAll[i].ImageKey == "_32x32_PP.png")
                    {
                        i++;
                        continue;
                    }
                    listView1.Items.Add(itemsAll[i]);
                    i++;
                }
            }
            else
            {
                listView1.Items.Clear();
                // The non-Chinese list drops seven keys, among them the name, terminal-strip,
                // single-text and RFID items.
                for (int i = 0; i < itemsAll.Count; i++)
                {
                    if (itemsAll[i].ImageKey == "_32x32_曲线.png" || itemsAll[i].ImageKey == "_32x32_GYM.png"
                        || itemsAll[i].ImageKey == "_32x32_Name.png"
                        || itemsAll[i].ImageKey == "_32x32_PP.png"
                        || itemsAll[i].ImageKey == "_32x32_SingleText.png"
                        || itemsAll[i].ImageKey == "_32x32_NameImage.png"
                        || itemsAll[i].ImageKey == "_32x32_Rfid.png")
                    {
                        continue;
                    }
                    listView1.Items.Add(itemsAll[i]);
                }
            }
        }

        /// <summary>
        /// Invoked by the event bus with the switch event; only the language string is used.
        /// </summary>
        private void OnSwitchLanguage(SwitchLanguageEvent ev)
        {
            this.Localize(ev.Language);
        }


        /// <summary>
        /// Changes the UI culture of the thread running this handler, and a new
        /// ComponentResourceManager then reads that culture's strings. GetCultureInfo throws for an
        /// unknown culture name. Only items currently in listView1 are relabeled. Items hidden by
        /// InitMenu keep their old text until they are shown again and Localize runs again.
        /// </summary>
        private void Localize(string language)
        {
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(language);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(this.GetType());
            this.TabText = resources.GetString("$this.TabText");
            foreach (ListViewItem tsmi in listView1.Items)
            {
                // The resource key follows the designer naming: position 0 reads
                // "listView1.Items", any other position n reads "listView1.Items" + n, e.g.
                // position 3 reads "listView1.Items3". The number is the item's place in itemsAll,
                // whatever InitMenu filtered out of the visible list.
                int index = itemsAll.IndexOf(tsmi);
                // IndexOf returns -1 for an item that did not come from the snapshot, and such an
                // item is left unchanged.
                if (index < 0)
                {
                    continue;
                }
                string p = index == 0 ? "" : index.ToString();
                ListViewItem n = resources.GetObject("listView1.Items" + p) as ListViewItem;
                // A key with no ListViewItem resource yields null, and that item keeps its current
                // text.
                if (n == null)
                {
                    continue;
                }
                tsmi.Text = n.Text;
            }
        }
        /// <summary>
        /// Gives focus back to the active document whenever the tool window is activated; the
        /// null-conditional makes this a no-op when none is open.
        /// </summary>
        private void SideToolForm_Activated(object sender, EventArgs e)
        {
            MainForm.Instance.CurrentActivatedPaintDocument?.Focus();
        }
        /// <summary>
        /// Same focus hand-back when focus enters the window, covering entry without form
        /// activation.
        /// </summary>
        private void SideToolForm_Enter(object sender, EventArgs e)
        {
            VelnoTix.MainForm.Instance.CurrentActivatedPaintDocument?.Focus();
        }

        /// <summary>
        /// Acts only on a left click with a selected item. MultiSelect is false, so
        /// SelectedItems[0] is the one selection. Minimal mode builds objects here; full mode calls
        /// into MainForm.
        /// </summary>
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (listView1.SelectedItems.Count == 0)
                    return;
                // Every minimal-mode action needs a drawing surface, so nothing happens without an
                // active document.
                if (MultiLanguage.IsMinimal)
                {
                    if (DrawArea == null)
                        return;

                    ListViewItem tsmi = listView1.SelectedItems[0];
                    // Items with no image key are matched by image index. The case numbers follow
                    // the key order set on imageListInsertNew in InitializeComponent, e.g. 2 is
                    // _32x32_BarCode.png and 10 is _32x32_Curve.png.
                    if (string.IsNullOrEmpty(tsmi.ImageKey))
                    {
                        switch (tsmi.ImageIndex)
                        {
                            case 0:
                                // Only switches the active tool; the text object is created later
                                // by the user's interaction with the canvas.
                                this.DrawArea.ActiveTool = this.DrawArea.ToolText;
                                break;
                            case 1:

                                DecorativeFrameForm dfForm = new DecorativeFrameForm();

                                // Only an OK result adds a frame. A Sudoku result copies path
                                // data, gap and the data's runtime type name; otherwise the frame
                                // is built from a single path. Either way it receives a clone of
                                // the document's default colour format, so later edits do not
                                // change the default.
                                if (dfForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    DrawDecorativeFrame df;
                                    if (dfForm.IsSudoku)
                                    {
                                        df = new DrawDecorativeFrame();
                                        df.IsSudokuMode = true;
                                        df.ColorFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
                                        df.SudokuPathDatas = dfForm.SudokuData.SudokuPathDatas;
                                        df.SudokuGap = dfForm.SudokuData.Gap;
                                        df.SudokuType = dfForm.SudokuData.GetType().Name;
                                    }
                                    else
                                    {
                                        df = new DrawDecorativeFrame(dfForm.PathData);
                                        df.ColorFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
                                    }
                                    // The frame is stretched to the paper's available bounds and
                                    // then added. CommandZIndexBottom is called only after
                                    // AddNewObject, then the area is repainted.
                                    df.ChangeBounds(DrawArea.PageBackground.PaperAvailableBounds);
                                    DrawArea.AddNewObject(df, false, true);
                                    DrawArea.CommandZIndexBottom();
                                    DrawArea.Invalidate();
                                }
                                // Disposed on both OK and cancel, since ShowDialog does not
                                // dispose a modal form.
                                dfForm.Dispose();
                                break;
                            case 2:
                                // A QR code is initialised first, so BarcodeOptions holds its size
                                // before the bounds are derived.
                                DrawBarCode barcode = new DrawBarCode();
                                barcode.InitBarCode(ZXing.BarcodeFormat.QR_CODE);
                                barcode.RotationAngle = RotationAngle.None;
                                // Keeps the barcode's current location and takes the width and
                                // height from its options, converted to an integer Size.
                                // InitBitmap runs after these bounds are assigned.
                                RectangleF bt = new RectangleF((barcode.Bounds).Location, new Size(barcode.BarcodeOptions.Width, barcode.BarcodeOptions.Height));
                                barcode.Bounds = bt;
                                barcode.InitBitmap();
                                DrawArea.AddNewObject((DrawObject)barcode, false, true);
                                DrawArea.Invalidate();
                                // Shows the tool window again after the barcode is added.
                                this.Show();
                                break;
                            case 3:
                                // The serial number fills the paper's available area. It takes a
                                // clone of the default font, centred both ways, with no outline.
                                DrawSerialNumber drawSerialNumber = DrawArea == null ? new DrawSerialNumber() : new DrawSerialNumber(DrawArea.PaperAvailableBounds.Location, DrawArea.PaperAvailableBounds.Size);

                                drawSerialNumber.FontFormat = DrawArea.DefaultFontFormat.Clone();
                                drawSerialNumber.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                                drawSerialNumber.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
                                // DrawSerialNumber converts implicitly to DrawText, and the two
                                // fit flags are set through that base reference. Font size adapts
                                // to the box; the box stays fixed.
                                DrawText drawSerialNumbertext = drawSerialNumber;
                                drawSerialNumbertext.FitBounds = false;
                                drawSerialNumbertext.FitFontSize = true;
                                drawSerialNumber.FillFormat.LineStyle = LineStyle.NullLine;
                                drawSerialNumber.PrefixContent = "";
                                drawSerialNumber.SuffixContent = "";
                                // Default sequence settings: start "1", end "10", step 1, no
                                // prefix or suffix, horizontal layout. BuildText runs after all of
                                // them, so the generated text reflects these values.
                                drawSerialNumber.StartValue = "1";
                                drawSerialNumber.EndValue = "10";
                                drawSerialNumber.Interval = 1;
                                drawSerialNumber.SNStyle = SNStyle.Horizonal;
                                drawSerialNumber.FillFormat.LineStyle = LineStyle.NullLine;
                                drawSerialNumber.BuildText();
                                DrawArea.AddNewObject(drawSerialNumber, false, true);
                                DrawArea.Invalidate();
                                break;
                            case 4:
                                // The date object fills the paper's available area with the
                                // opposite fit rule to the serial number: bounds fit the text and
                                // font size stays fixed.
                                DrawDatetime drawDatetime = new DrawDatetime();
                                drawDatetime.Bounds = new RectangleF(new PointF(DrawArea.PaperAvailableBounds.X, DrawArea.PaperAvailableBounds.Y), new SizeF(DrawArea.PaperAvailableBounds.Width, DrawArea.PaperAvailableBounds.Height));
                                drawDatetime.FontFormat = DrawArea.DefaultFontFormat.Clone();
                                drawDatetime.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                                drawDatetime.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
                                drawDatetime.FillFormat.LineStyle = LineStyle.NullLine;
                                DrawText drawDatetimetext = drawDatetime;
                                drawDatetimetext.FitBounds = true;
                                drawDatetimetext.FitFontSize = false;
                                // The captured time is frozen because UseSystemTime is false, with
                                // a zero-minute offset. This path always uses the Chinese date
                                // pattern, whatever the language.
                                drawDatetime.Datetime = DateTime.Now;
                                drawDatetime.SplitChar = string.Empty;
                                drawDatetime.DateFormat = "yyyy年MM月dd日";
                                drawDatetime.TimeFormat = "无";
                                drawDatetime.UseSystemTime = false;
                                drawDatetime.TimeOffsetUnit = TimeOffsetUnit.Minute;
                                drawDatetime.TimeOffsetCycle = 0;
                                DrawArea.AddNewObject(drawDatetime, false, true);
                                DrawArea.Invalidate();
                                break;
                            case 5:

                                // The picture is read from disk only after the user confirms a
                                // file in the dialog.
                                if (this.ofdChooseImage.ShowDialog() == DialogResult.OK)
                                {
                                    string fileName = ofdChooseImage.FileName;
                                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                                    long len = fileInfo.Length;
                                    // The limit is 1024 × 1024 × 10 = 10,485,760 bytes. A file of
                                    // exactly that size is accepted; one byte more shows the
                                    // message and leaves the handler.
                                    if (len > 1024 * 1024 * 10)
                                    {
                                        MessageBox.Show(this, MultiLanguage.GetContorlText("文件大小不能超过10M"));
                                        return;
                                    }
                                    using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Read))
                                    {
                                        // The whole file is read into one buffer sized from
                                        // FileInfo.Length, and DrawImage is built from those
                                        // bytes.
                                        byte[] buffer = new byte[len];
                                        int n = fs.Read(buffer, 0, buffer.Length);
                                        DrawImage drawImage = new DrawImage(buffer);
                                        drawImage.IsCustomeSymbol = false;
                                        DrawArea.AddNewObject(drawImage, false, true);
                                        DrawArea.Invalidate();
                                    }
                                }
                                ofdChooseImage.Dispose();
                                break;
                            case 6:
                                // Only a confirmed dialog adds its DrawTable to the drawing
                                // surface.
                                TableForm tableForm = new TableForm();
                                if (tableForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    DrawArea.AddNewObject(tableForm.DrawTable, false, true);
                                    DrawArea.Invalidate();
                                }
                                break;
                            case 7:
                                // The tag mark from the dialog gets a clone of the default colours
                                // and is placed at the paper's available origin.
                                TagMarkForm tgf = new TagMarkForm();
                                if (tgf.ShowDialog(this) == DialogResult.OK)
                                {
                                    DrawTagMark dg = (DrawTagMark)tgf.DrawObject;
                                    dg.ColorFormat = DrawArea.DefaultColorFormat.Clone();
                                    RectangleF bound = DrawArea.PageBackground.PaperAvailableBounds;
                                    // The scale is the paper height over the mark height, clamped
                                    // to 0.1–1. Example: paper 50 high and mark 100 high gives
                                    // 0.5, so both sides halve. A 500-high paper gives 5, clamped
                                    // to 1, so the size is kept. A 5-high paper gives 0.05, raised
                                    // to 0.1, so the mark can still be taller than the paper.
                                    float s = Math.Max(Math.Min(bound.Height / dg.Bounds.Height, 1), 0.1f);
                                    bound.Width = dg.Bounds.Width * s;
                                    bound.Height = dg.Bounds.Height * s;
                                    dg.ChangeBounds(bound);
                                    DrawArea.AddNewObject(dg, false, true);
                                    DrawArea.Invalidate();
                                }
                                tgf.Dispose();
                                break;
                            case 8:
                                // The symbol dialog is shown modally; nothing here acts on its
                                // result.
                                DialogResult dres = new SymbolForm().ShowDialog(this);
                                break;
                            case 9:
                                this.DrawArea.ActiveTool = this.DrawArea.ToolLine;
                                break;
                            case 10:
                                this.DrawArea.ActiveTool = this.DrawArea.ToolCurve;
                                break;
                            // Indexes 11 to 13 (GYM, Name, PP) have no minimal-mode action.
                            case 11:
                                break;
                            case 12:
                                break;
                            case 13:
                                break;
                        }
                    }
                    else
                    {
                        // Dispatch by image key. Compared with the index path, it adds arranged
                        // text and the polygon tool, and it leaves the cut-image key without
                        // action.
                        switch (tsmi.ImageKey)
                        {
                            case "_32x32_Text.png":
                                this.DrawArea.ActiveTool = this.DrawArea.ToolText;

                                break;
                            case "_32x32_排列文本.png":
                                ArrangeTextForm form = new ArrangeTextForm();
                                if (form.ShowDialog(this) == DialogResult.OK)
                                {
                                    // The path guide is turned off before the arranged text is
                                    // added to the drawing surface.
                                    form.DrawArrangeText.ShowPath = false;
                                    DrawArrangeText dat = form.DrawArrangeText;
                                    DrawArea.AddNewObject(dat, false, true);
                                    DrawArea.Invalidate();
                                }
                                form.Dispose();
                                break;
                            case "_32x32_DecorativeFrame.png":

                                DecorativeFrameForm dfForm = new DecorativeFrameForm();

                                if (dfForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    DrawDecorativeFrame df;
                                    if (dfForm.IsSudoku)
                                    {
                                        df = new DrawDecorativeFrame();
                                        df.IsSudokuMode = true;
                                        df.SudokuPathDatas = dfForm.SudokuData.SudokuPathDatas;
                                        df.SudokuGap = dfForm.SudokuData.Gap;
                                        df.SudokuType = dfForm.SudokuData.GetType().Name;
                                        df.ColorFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
                                    }
                                    else
                                    {
                                        df = new DrawDecorativeFrame(dfForm.PathData);
                                        df.ColorFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
                                    }
                                    // Same sizing and z-order sequence as the frame created from
                                    // the index path.
                                    df.ChangeBounds(DrawArea.PageBackground.PaperAvailableBounds);
                                    DrawArea.AddNewObject(df, false, true);
                                    DrawArea.CommandZIndexBottom();
                                    DrawArea.Invalidate();
                                }
                                dfForm.Dispose();
                                break;
                            case "_32x32_BarCode.png":

                                DrawBarCode barcode = new DrawBarCode();
                                barcode.InitBarCode(ZXing.BarcodeFormat.QR_CODE);
                                barcode.RotationAngle = RotationAngle.None;
                                RectangleF bt = new RectangleF((barcode.Bounds).Location, new Size(barcode.BarcodeOptions.Width, barcode.BarcodeOptions.Height));
                                barcode.Bounds = bt;
                                barcode.InitBitmap();
                                DrawArea.AddNewObject((DrawObject)barcode, false, true);
                                DrawArea.Invalidate();
                                this.Show();
                                break;

                            case "_32x32_Image.png":

                                if (this.ofdChooseImage.ShowDialog() == DialogResult.OK)
                                {
                                    string fileName = ofdChooseImage.FileName;
                                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                                    long len = fileInfo.Length;
                                    if (len > 1024 * 1024 * 10)
                                    {
                                        MessageBox.Show(this, MultiLanguage.GetContorlText("文件大小不能超过10M"));
                                        return;
                                    }
                                    using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Read))
                                    {
                                        byte[] buffer = new byte[len];
                                        int n = fs.Read(buffer, 0, buffer.Length);
                                        DrawImage drawImage = new DrawImage(buffer);
                                        drawImage.IsCustomeSymbol = false;
                                        DrawArea.AddNewObject(drawImage, false, true);
                                        DrawArea.Invalidate();
                                    }
                                }
                                ofdChooseImage.Dispose();
                                break;
                            case "_32x32_Symbol.png":
                                DialogResult dres = new SymbolForm().ShowDialog(this);
                                break;
                            case "_32x32_剪切图.png":
                                break;
                            // Unlike the index path, the tag mark keeps its own width and height
                            // with no scaling to the paper.
                            case "_32x32_TagMark.png":
                                TagMarkForm tgf = new TagMarkForm();
                                if (tgf.ShowDialog(this) == DialogResult.OK)
                                {
                                    DrawTagMark dg = (DrawTagMark)tgf.DrawObject;
                                    dg.ColorFormat = DrawArea.DefaultColorFormat.Clone();
                                    RectangleF bound = DrawArea.PageBackground.PaperAvailableBounds;
                                    bound.Width = dg.Bounds.Width;

                                    bound.Height = dg.Bounds.Height;
                                    dg.ChangeBounds(bound);
                                    DrawArea.AddNewObject(dg, false, true);
                                    DrawArea.Invalidate();
                                }
                                tgf.Dispose();
                                break;
                            case "_32x32_SerialNumber.png":
                                DrawSerialNumber drawSerialNumber = DrawArea == null ? new DrawSerialNumber() : new DrawSerialNumber(DrawArea.PaperAvailableBounds.Location, DrawArea.PaperAvailableBounds.Size);

                                drawSerialNumber.FontFormat = DrawArea.DefaultFontFormat.Clone();
                                drawSerialNumber.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                                drawSerialNumber.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
                                DrawText drawSerialNumbertext = drawSerialNumber;
                                drawSerialNumbertext.FitBounds = false;
                                drawSerialNumbertext.FitFontSize = true;
                                drawSerialNumber.FillFormat.LineStyle = LineStyle.NullLine;
                                drawSerialNumber.PrefixContent = "";
                                drawSerialNumber.SuffixContent = "";
                                drawSerialNumber.StartValue = "1";
                                drawSerialNumber.EndValue = "10";
                                drawSerialNumber.Interval = 1;
                                drawSerialNumber.SNStyle = SNStyle.Horizonal;
                                drawSerialNumber.FillFormat.LineStyle = LineStyle.NullLine;
                                drawSerialNumber.BuildText();
                                DrawArea.AddNewObject(drawSerialNumber, false, true);
                                DrawArea.Invalidate();
                                break;
                            case "_32x32_DateTime.png":
                                DrawDatetime drawDatetime = new DrawDatetime();
                                drawDatetime.Bounds = new RectangleF(new PointF(DrawArea.PaperAvailableBounds.X, DrawArea.PaperAvailableBounds.Y), new SizeF(DrawArea.PaperAvailableBounds.Width, DrawArea.PaperAvailableBounds.Height));
                                drawDatetime.FontFormat = DrawArea.DefaultFontFormat.Clone();
                                drawDatetime.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                                drawDatetime.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
                                drawDatetime.FillFormat.LineStyle = LineStyle.NullLine;
                                DrawText drawDatetimetext = drawDatetime;
                                drawDatetimetext.FitBounds = true;
                                drawDatetimetext.FitFontSize = false;
                                drawDatetime.Datetime = DateTime.Now;
                                drawDatetime.SplitChar = string.Empty;
                                // The date pattern follows the language: "Chinese" gets the
                                // Chinese pattern and anything else gets year-month-day with
                                // hyphens.
                                drawDatetime.DateFormat = MultiLanguage.DefaultLanguage == "Chinese" ? "yyyy年MM月dd日" : "yyyy-MM-dd";
                                drawDatetime.TimeFormat = "无";
                                drawDatetime.UseSystemTime = false;
                                drawDatetime.TimeOffsetUnit = TimeOffsetUnit.Minute;
                                drawDatetime.TimeOffsetCycle = 0;
                                DrawArea.AddNewObject(drawDatetime, false, true);
                                DrawArea.Invalidate();
                                break;
                            case "_32x32_Line.png":
                                this.DrawArea.ActiveTool = this.DrawArea.ToolLine;
                                break;
                            case "_32x32_Curve.png":
                                this.DrawArea.ActiveTool = this.DrawArea.ToolCurve;
                                break;
                            // Switches the drawing surface to the polygon tool; the polygon is
                            // then drawn interactively on the canvas.
                            case "_32x32_多边形.png":
                                this.DrawArea.ActiveTool = this.DrawArea.ToolPolygon;
                                break;
                            case "_32x32_Table.png":
                                TableForm tableForm = new TableForm();
                                if (tableForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    DrawArea.AddNewObject(tableForm.DrawTable, false, true);
                                    DrawArea.Invalidate();
                                }
                                break;
                            case "_32x32_Name.png":
                                break;
                            case "_32x32_PP.png":
                                break;
                            case "_32x32_GYM.png":
                                break;
                        }
                    }
                }
                else
                {
                    // Full mode passes null sender and arguments to MainForm's handlers. Only the
                    // branches that touch DrawArea themselves check it for null.
                    ListViewItem tsmi = listView1.SelectedItems[0];
                    switch (tsmi.ImageKey)
                    {
                        case "_32x32_SingleText.png":
                            MainForm.Instance.TsmInsertPathText_Click(null, null);
                            break;
                        case "_32x32_Text.png":
                            if (DrawArea == null) break;
                            // A table selected first is deselected. If any table exists on the
                            // page, the horizontal text tool is armed and the method returns at
                            // the first table found. Only a page with no table goes to MainForm's
                            // insert-text handler.
                            if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.FirstSelectionObject is DrawTable)
                                MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.UnselectAll();
                            for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
                            {
                                DrawObject dw = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i];
                                if (dw is DrawTable)
                                {
                                    DrawArea.ToolText.IsVertical = false;
                                    DrawArea.ActiveTool = this.DrawArea.ToolText;
                                    return;
                                }
                            }
                            MainForm.Instance.TsmInsertText_Click(null, null);
                            break;
                        case "_32x32_排列文本.png":
                            MainForm.Instance.TsmInsertArrangeText_Click(null, null);
                            break;
                        case "_32x32_DecorativeFrame.png":
                            MainForm.Instance.TsmInsertDF_Click(null, null);
                            break;
                        case "_32x32_BarCode.png":
                            MainForm.Instance.TsmInsertBarcode_Click(null, null);
                            break;
                        case "_32x32_Image.png":
                            MainForm.Instance.TsmInsertImage_Click(null, null);
                            break;
                        case "_32x32_Symbol.png":
                            MainForm.Instance.TsmInsertSymbol_Click(null, null);
                            break;
                        // The cut-image item reuses the ordinary image-insert handler.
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
                            TableForm tableForm = new TableForm();
                            if (tableForm.ShowDialog(this) == DialogResult.OK)
                            {
                                DrawArea.AddNewObject(tableForm.DrawTable, false, true);
                                DrawArea.Invalidate();
                            }
                            break;
                        case "_32x32_Line.png":
                            if (DrawArea != null) this.DrawArea.ActiveTool = this.DrawArea.ToolLine;
                            break;
                        case "_32x32_Curve.png":
                            if (DrawArea != null) this.DrawArea.ActiveTool = this.DrawArea.ToolCurve;
                            break;
                        case "_32x32_Name.png":
                            // The only delegation that passes the real sender instead of null.
                            MainForm.Instance.tsmImportImages_Click(sender, null);
                            break;
                        case "_32x32_PP.png":
                            MainForm.Instance.TsmInsertTerminalStrips_Click(null, null);
                            break;
                        case "_32x32_GYM.png":
                            MainForm.Instance.TsmInsertGongyema_Click(null, null);
                            break;
                        case "_32x32_NameImage.png":
                            // Calls MainForm's export with the argument 0.
                            MainForm.Instance.ExportImageName(0);
                            break;
                        case "_32x32_Rfid.png":
                            MainForm.Instance.tsmInsertRFID_Click(null, null);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Orders list items by their current position in the list view. Arguments that are not
        /// ListViewItem throw InvalidCastException.
        /// </summary>
        private class ListViewItemComparer : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                return ((ListViewItem)x).Index.CompareTo(((ListViewItem)y).Index);
            }
        }

        /// <summary>
        /// Outlines each item's bounds in black and draws nothing else, not even the item text.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Black, e.Bounds);
        }
        /// <summary>
        /// Subscribed in InitializeComponent, so it must exist even with an empty body. Dock-state
        /// changes currently do nothing here.
        /// </summary>
        private void SideToolForm_DockStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to listView1.SizeChanged in InitializeComponent and intentionally empty; removing
        /// it means removing that subscription too.
        /// </summary>
        private void listView1_SizeChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Wired to the form's SizeChanged event; the body does nothing.
        /// </summary>
        private void SideToolForm_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to SelectedIndexChanged; selection handling is done on MouseClick instead, which
        /// also fires when the same item is clicked again.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the components container, including the image list, before the base ToolWindow
        /// disposal.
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
        /// Creates the 17 list items from resources named listView1.Items and listView1.Items1
        /// through listView1.Items16, the same naming Localize uses. It registers image keys 0–16,
        /// whose order fixes the meaning of each image index in the click handler. It limits
        /// docking to floating, left or right, with left as the start position, and attaches the
        /// event handlers.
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
            this.imageListInsertNew.Images.SetKeyName(12, "_32x32_Name.png");
            this.imageListInsertNew.Images.SetKeyName(13, "_32x32_PP.png");
            this.imageListInsertNew.Images.SetKeyName(14, "_32x32_NameImage.png");
            this.imageListInsertNew.Images.SetKeyName(15, "_32x32_SingleText.png");
            this.imageListInsertNew.Images.SetKeyName(16, "_32x32_Rfid.png");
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
