/*
 * A docked drawing document that owns the toolbar and page controls, links its PaintBoard and
 * DrawArea to scroll bars and rulers, and turns drawing events into app-wide bus messages. The
 * constructor wires mouse, size, location and double-click events. Load wires the item, selection,
 * background and delete events, and FormClosed removes those again. Scrolling works in two steps:
 * UpdateScrollState sets each bar's thumb size, then UpdateDrawAreaPosition turns the bar values
 * into a negative DrawArea location and aligns the rulers. Item changes set ModifyFlag, publish
 * the page on MainBus and keep each page's Excel-binding flag in step. FormClosing uses ModifyFlag
 * to decide whether to ask about saving.
 */
using ExcelDataReader;
using Vellevia.EventBus;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Utils;
using VelnoTix.Events;
using VelnoTix.Properties;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {
        #region 常量

        /// <summary>
        /// Backing field for ProjectVO; the property setter also changes which colour buttons are
        /// shown, so assign through the property.
        /// </summary>
        private ProjectVO _projectVO;
        /// <summary>
        /// Token for the language-switch subscription made in the constructor; FormClosed passes it
        /// back to MainBus.Unsubscribe.
        /// </summary>
        private SubscriptionToken _switchLanguageToken;
        private float horizontalX, verticaY;
        #endregion 常量

        #region 私有变量

        //工具及菜单
        private ToolStrip toolStripMain;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbCut;
        private ToolStripButton tsbCopy;
        private ToolStripButton tsbPaste;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbUndo;
        private ToolStripButton tsbRedo;
        private ToolStripButton tsbDelete;
        private ToolStripButton tsbPointer;
        private ToolStripSplitCheckableButton tsbShape;
        private ToolStripSplitCheckableButton tsbLine;
        private ToolStripMenuItem toolStripMenuItemLine;
        private ToolStripMenuItem toolStripMenuItemCurve;
        private ToolStripMenuItem toolStripMenuItemRectangle;
        private ToolStripSplitCheckableButton tsbText;
        private ToolStripMenuItem toolStripMenuItemTextNormal;
        private ToolStripMenuItem toolStripMenuItemRoundRectangle;
        private ToolStripMenuItem toolStripMenuItemEllipse;
        private ToolStripMenuItem toolStripMenuItemFillPie;
        private ToolStripMenuItem toolStripMenuItemPolygon;
        private ToolStripMenuItem toolStripMenuItemTextVertical;
        private ToolStripMenuItem toolStripMenuItemTextArrangement;
        private ToolStripButton tsbTable;
        private ToolStripButton tsbCloud;

        private HScrollBar hScrollBar;
        private VScrollBar vScrollBar;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TabControlExtra tabSubPages;
        private TabPage tabPage1;
        private TabPage tabPage2;

        public ToolStripButton tsbDatabase;
        private ToolStripButton tsbProperty;
        private Button btnAddSubPage;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator3;
        private ContextMenuStrip pagesMenu;
        private ToolStripMenuItem tsmPagesAdd;
        private ToolStripMenuItem tsmPagesCopy;
        private ToolStripMenuItem tsmPagesImport;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem tsmPagesDelete;
        private ToolStripMenuItem tsmPagesRename;
        private ToolStripMenuItem tsmPagesOrders;
        private ToolStripButton tsbCable;
        private ContextMenuStrip drawObjectMenu;
        private ToolStripMenuItem tsmProperty;
        private ToolStripMenuItem tsmCut;
        private ToolStripMenuItem tsmCopy;
        private ToolStripMenuItem tsmPaste;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsmAdd2Favorite;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem 群组GToolStripMenuItem;
        private ToolStripMenuItem 顺序OToolStripMenuItem;
        private ToolStripMenuItem tsmZIndexTop;
        private ToolStripMenuItem tsmZIndexFront;
        private ToolStripMenuItem tsmZIndexBottom;
        private ToolStripMenuItem tsmZIndexBack;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem tsmGroup;
        private ToolStripMenuItem tsmUnGroup;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem tsmDelete;
        private ToolStripMenuItem tsmDeleteAfterPages;
        private ToolStripMenuItem tsmTriangle;
        private ToolStripMenuItem tsmLock;
        private ToolStripMenuItem tsmUnlock;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem 复制到ToolStripMenuItem;
        private ToolStripMenuItem tsmOtherPages;
        private ToolStripMenuItem tsmFllowPages;
        private ToolStrip tlsColors;
        private ToolStripButton tsbClrBlack;
        private ToolStripButton tsbClrRed;
        private ToolStripButton tsbClrBlue;
        private ToolStripButton tsbClrWhite;
        private ToolStripButton tsbClrGreen;
        private ToolStripButton tsbClrDarkGreen;
        private ToolStripButton tsbClrDarkBlue;
        private ToolStripButton tsbClrYellow;
        private ToolStripButton tsbClrGray;
        private ToolStripButton tsbClrOrange;
        private ToolStripButton tsbClrTransparent;
        private ToolStripButton tsbClrGold;
        private ToolStripButton tsbReverse;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbPreview;
        private ToolStripButton tsbprint;
        private ToolStripMenuItem tsmApply;
        private ToolStripMenuItem tsmApplyOther;
        private ToolStripMenuItem tsmApplyFllow;
        private ToolStripMenuItem tsmAdaptive;
        private ToolStripMenuItem tsmClear;
        private HScrollBar hScrollBar1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton1;
        private ToolStripButton tsbCollect;
        private ToolStripButton tsbgridline;
        private ToolStripButton toolStripButton6;
        private ToolStripMenuItem tsmSwitch;
        public ToolStripButton tsbPurchase;

        #endregion 私有变量

        #region 属性

        /// <summary>
        /// True only when this document is the parent's active MDI child; ParentForm must be set
        /// before this is read.
        /// </summary>
        public bool IsActivated => this.Equals(ParentForm.ActiveMdiChild);

        public Rectangle PaperAvailableBounds => DrawArea.PaperAvailableBounds;

        private Button btnCopyPage;
        private Button btnDeletePage;
        private Button btnAddPage;
        private Panel pnlItemView;
        public ListView lvPagesPreview;
        private ColumnHeader columnHeader1;
        private Label lblPageLine;
        private TextBox txtPageIndex;
        private ToolStripMenuItem toolStripMenuItemGuideLine;
        private ToolStripMenuItem tsmArrow;
        /// <summary>
        /// Hosts the DrawArea and the two rulers; its size and content size drive all the scroll
        /// calculations below.
        /// </summary>
        private PaintBoard paintBoard;

        /// <summary>
        /// 绘图面板
        /// </summary>
        public PaintBoard PaintBoard => paintBoard;

        /// <summary>
        /// 获取绘图区对象
        /// </summary>
        public DrawArea DrawArea => paintBoard.DrawArea;

        /// <summary>
        /// Shared inline editor that DrawArea_ItemsDoubleChanged positions over a text item or over
        /// the paper; it only grows while text is typed.
        /// </summary>
        public TextBox textBox;
        private ToolStripButton autoText;
        public ToolStripButton tsbSingleChannel;
        public ToolStripButton tsbDualChannel;
        private ToolStripSplitCheckableButton tsbMirror;
        private ToolStripMenuItem tsbItemHMirror;
        private ToolStripMenuItem tsbItemVMirror;
        private ToolStripMenuItem tsbItemHVMirror;
        private ToolStripButton tsbOverturn;
        private ToolStripMenuItem tsbMirrorNone;
        private ToolStripButton tsbUseDeviceFont;
        public ToolStripButton tsbArrayConfig;
        public ToolStripButton tsbPreviewNum;
        public ToolStripSplitCheckableButton tsbIsElementPrint;
        private ToolStripMenuItem tsbElementPrint;
        private ToolStripMenuItem tsbNoElementPrint;

        /// <summary>
        /// 获取和设置项目对象
        /// </summary>
        public ProjectVO ProjectVO
        {
            get => _projectVO;
            // The setter decides which colour buttons are visible from the printer series. Black,
            // white and transparent are set in no branch, so their visibility never changes here.
            set
            {
                _projectVO = value;
                // If there is no project or no printer series, every optional colour is hidden.
                if (_projectVO == null || _projectVO.PrinterSerie == null)
                {
                    tsbClrRed.Visible = false;
                    tsbClrBlue.Visible = false;
                    tsbClrGreen.Visible = false;
                    tsbClrDarkGreen.Visible = false;
                    tsbClrDarkBlue.Visible = false;
                    tsbClrYellow.Visible = false;
                    tsbClrGray.Visible = false;
                    tsbClrOrange.Visible = false;
                    tsbClrGold.Visible = false;
                }
                else if (_projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SERIE_120XX)
                {
                    // SERIE_120XX, and SERIE_30 below with the same four lines, only turn on red,
                    // blue, green and yellow. Dark green, dark blue, gray, orange and gold keep
                    // whatever visibility they had before.
                    tsbClrRed.Visible = true;
                    tsbClrBlue.Visible = true;
                    tsbClrGreen.Visible = true;
                    tsbClrYellow.Visible = true;
                }
                else if (_projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SERIE_30)
                {
                    tsbClrRed.Visible = true;
                    tsbClrBlue.Visible = true;
                    tsbClrGreen.Visible = true;
                    tsbClrYellow.Visible = true;
                }
                else
                {
                    // Every other series gets only the colours that are never hidden.
                    tsbClrRed.Visible = false;
                    tsbClrBlue.Visible = false;
                    tsbClrGreen.Visible = false;
                    tsbClrDarkGreen.Visible = false;
                    tsbClrDarkBlue.Visible = false;
                    tsbClrYellow.Visible = false;
                    tsbClrGray.Visible = false;
                    tsbClrOrange.Visible = false;
                    tsbClrGold.Visible = false;
                }
            }
        }

        /// <summary>
        /// 获取当前页的PageVO
        /// </summary>
        public PageVO CurrentPageVO
        {
            // Tab positions are used directly as indices into ProjectVO.Pages, so the sub-page
            // tabs must stay in the same order and count as the page list.
            get { return ProjectVO.Pages[tabSubPages.SelectedIndex]; }
        }

        /// <summary>
        /// 是否是图片模式
        /// </summary>
        public int Model { get; set; } = 0;

        /// <summary>
        /// Public flag that other code can set to mark vertical text entry; this part only declares
        /// it.
        /// </summary>
        public bool IsTextVertical = false;
        private bool IsRecentFile = true;

        public string CurrentOpenedFileName { get; set; } = string.Empty;

        public bool _projectPageChangedIgnoreFlag = false;
        private bool _isChange = false;

        /// <summary>
        /// Set by DrawArea_ItemsChanged and read by FormClosing; a save that leaves it true keeps
        /// the form open.
        /// </summary>
        public bool ModifyFlag { get; set; } = false;

        private bool _bIsOpening = false;
        private bool _isUpdateText = false;

        /// <summary>
        /// TypeNameHandling.All makes the stored item JSON carry type names, so deserializing to
        /// DrawObject gives back the concrete subclass and its IsBdExcel value. DrawItemBinder
        /// resolves those type names.
        /// </summary>
        private Newtonsoft.Json.JsonSerializerSettings jsonSerializerSettings = new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All, SerializationBinder = new Materials.TemplateContentLoader.DrawItemBinder() };

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// Only mouse, size, location and double-click events are wired here. The item-level
        /// DrawArea events are wired in PaintDocument_Load, once the form is shown.
        /// </summary>
        public PaintDocument()
        {
            InitializeComponent();

            AutoScaleMode = AutoScaleMode.Dpi;
            Load += new EventHandler(PaintDocument_Load);
            paintBoard.MouseWheel += new MouseEventHandler(PaintBoard_MouseWheel);
            paintBoard.DrawArea.MouseClick += new MouseEventHandler(drawArea_MouseClick);
            paintBoard.DrawArea.MouseUp += new MouseEventHandler(drawArea_MouseUp);
            paintBoard.DrawArea.ItemDbClick += new DrawArea.ItemsDbClickEventHandler(DrawArea_ItemDbClick);
            paintBoard.DrawArea.SizeChanged += new EventHandler(DrawArea_SizeChanged);
            paintBoard.DrawArea.LocationChanged += new DrawArea.LocationChangedEventHandler(DrawArea_LocationChanged);
            // Object moves go to the same handler that DrawArea_ItemsDelete calls directly with
            // null arguments.
            paintBoard.DrawArea.ObjectMoving += DrawArea_ObjectChanging;
            InitDefaultFormats();
            // The token is kept so FormClosed can stop this document from getting language events
            // after it closes.
            _switchLanguageToken = Buses.MainBus.Subscribe<SwitchLanguageEvent>(OnSwitchLanguageEvent);
        }
        #endregion 构造函数

        #region dataGridView

        /// <summary>
        /// Opens the inline textBox editor. With exactly one unlocked DrawText selected, the box
        /// sits over that text. With any other selection, it covers the paper only if the page is
        /// empty or the method is called without a sender (both parameters default to null).
        /// </summary>
        internal void DrawArea_ItemsDoubleChanged(object sender = null, EventArgs e = null)
        {
            List<DrawObject> listDO = DrawArea.SelectionObjects;
            if (listDO.Count == 1)
            {
                // A locked object blocks editing; the method returns without showing the box.
                if (listDO[0].Locked)
                {
                    return;
                }
                if (listDO[0] is DrawText drawText)
                {
                    // 处理换行符:将Aspose.Words的\r替换为\r\n
                    textBox.Text = drawText.Text.Replace("\r", "\r\n");
                    textBox.Multiline = true;
                    // Offsets of 25 and 60 place the box near the item; a non-positive coordinate
                    // falls back to 20. For example, a text at (100, 50) gives a box at (125,
                    // 110).
                    textBox.Location = new Point(
                        drawText.X > 0 ? (int)drawText.X + 25 : 20,
                        drawText.Y > 0 ? (int)drawText.Y + 60 : 20);
                    // 32 pixels of padding are added to the item bounds, so a 200×40 text gives a
                    // 232×72 box.
                    int width = (int)drawText.Bounds.Width + 32;
                    int height = (int)drawText.Bounds.Height + 32;
                    // If the padded size is larger than the board, the box is cut to the room left
                    // between its location and 20 pixels short of the board edge.
                    textBox.Height = height > paintBoard.Height
                        ? paintBoard.Height - 20 - textBox.Location.Y : height;
                    textBox.Width = width > paintBoard.Width
                        ? paintBoard.Width - 20 - textBox.Location.X : width;
                    // Puts the caret after the last character and scrolls there, so typing
                    // continues at the end of the existing text.
                    textBox.SelectionStart = textBox.Text.Length;
                    textBox.ScrollToCaret();
                    textBox.Visible = true;
                    textBox.Focus();
                }
            }
            else
            {
                // A multi-selection on a non-empty page opened from an event does nothing. Only an
                // empty page or a direct call opens the full-paper editor.
                if (DrawArea.items.Count == 0 || sender == null)
                {
                    textBox.Multiline = true;
                    // The paper's available bounds are shifted by the board's position and past
                    // the vertical ruler's right edge and the horizontal ruler's bottom edge. This
                    // lines the box up with the paper as drawn beside the rulers.
                    textBox.Location = new Point(DrawArea.PaperAvailableBounds.X + paintBoard.Left
                    + paintBoard.dividingRuleVertical.Left + paintBoard.dividingRuleVertical.Width,
                        DrawArea.PaperAvailableBounds.Y + paintBoard.Top + paintBoard.dividingRuleHorizontal.Top + paintBoard.dividingRuleHorizontal.Height);
                    textBox.Height = DrawArea.PaperAvailableBounds.Height;
                    textBox.Width = DrawArea.PaperAvailableBounds.Width;
                    textBox.Visible = true;
                    textBox.Focus();
                }
            }
        }

        /// <summary>
        /// Grows the multiline editor as text is added and never shrinks it, using the same
        /// 32-pixel padding and board clamp as when the box opens.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (textBox.Multiline)
            {
                // The text is measured with the box's own font, so its height covers all lines and
                // its width covers the longest line.
                var listBoxSize = TextRenderer.MeasureText(textBox.Text, textBox.Font);

                // Height grows once the measured text reaches the box height. For example, 100
                // pixels of text in a 90-pixel box gives a new height of 132, unless that is
                // larger than the board.
                if (textBox.Height <= listBoxSize.Height)
                {
                    int height = listBoxSize.Height + 32;
                    textBox.Height = height > paintBoard.Height
                        ? paintBoard.Height - 20 - textBox.Location.Y : height;
                }
                // Width grows only when the text is strictly wider than the box; equal width
                // leaves it alone.
                if (textBox.Width < listBoxSize.Width)
                {
                    int width = listBoxSize.Width + 32;
                    textBox.Width = width > paintBoard.Width
                        ? paintBoard.Width - 20 - textBox.Location.X : width;
                }
            }
        }

        /// <summary>
        /// Pan offsets are copied into GdiHelper's shared OffsetX and OffsetY, then the rulers are
        /// aligned with the new location.
        /// </summary>
        private void DrawArea_LocationChanged(object sender, EventArgs e)
        {
            GdiHelper.OffsetX = DrawArea.PanX;
            GdiHelper.OffsetY = DrawArea.PanY;
            SynchronizationDividingRule();
        }

        #endregion

        #region 文档事件

        /// <summary>
        /// 文档载入
        /// </summary>
        private void PaintDocument_Load(object sender, EventArgs e)
        {
            // The remaining DrawArea events are wired here, and FormClosed removes them with
            // matching handlers.
            WindowState = FormWindowState.Maximized;
            DrawArea.ActiveToolChanged += new DrawArea.ActiveToolChangedEventHandler(DrawArea_OnActiveToolChanged);
            DrawArea.ItemSelectedChanged += new DrawArea.ItemSelectedChangedHandle(DrawArea_ItemSelectedChanged);
            DrawArea.ItemsChanged += new DrawArea.ItemsChangedEventHandler(DrawArea_ItemsChanged);
            DrawArea.PageBackgroundModified += new DrawArea.PageBackgroundModifiedHandler(DrawArea_PageBackgroundModified);
            DrawArea.ItemsDelete += new DrawArea.ItemsDeleteEventHandler(DrawArea_ItemsDelete);

            DockAreas = DockAreas.Document;
            toolStripMain.Renderer = RendererHelper.ToolStripBorderRenderer;
            InitToolStrip();
            // The pointer tool is made active after InitToolStrip has built the buttons, so the
            // document starts in selection mode.
            DrawArea.ActiveTool = DrawArea.ToolPointer;

            // Reduced by De Morgan's law, the cable button is shown only when the current printer
            // is SERIE_110XX, SERIE_100XX, SERIE_50XX, SERIE_51XX or SERIE_Other, and hidden for
            // every other series.
            if (!(MainForm.Instance._currentPrinter != PrinterSeries.SERIE_110XX
               && MainForm.Instance._currentPrinter != PrinterSeries.SERIE_100XX
                && MainForm.Instance._currentPrinter != PrinterSeries.SERIE_50XX
                && MainForm.Instance._currentPrinter != PrinterSeries.SERIE_51XX)
                || MainForm.Instance._currentPrinter == PrinterSeries.SERIE_Other
                        )
            {
                tsbCable.Visible = true;
            }
            else
            {
                tsbCable.Visible = false;
            }
            // Control texts are switched to the language stored in MainForm.OldLanguage; the error
            // text that comes out is not used here.
            MultiLanguage.LoadLanguage(this, MainForm.OldLanguage, out var errorText);
        }

        private void PaintDocument_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaintDocument_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press on the document goes to DrawArea, which handles the editing
            // shortcuts.
            DrawArea.HandleKeyPress(e);
        }

        private void PaintDocument_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the bus subscription and the handlers added in Load, plus the
            // LocationChanged handler added in the constructor. Removing through new delegates
            // works because delegates with the same target and method compare equal.
            Buses.MainBus.Unsubscribe(_switchLanguageToken);
            DrawArea.ActiveToolChanged -= new DrawArea.ActiveToolChangedEventHandler(DrawArea_OnActiveToolChanged);
            DrawArea.ItemSelectedChanged -= new DrawArea.ItemSelectedChangedHandle(DrawArea_ItemSelectedChanged);
            DrawArea.ItemsChanged -= new DrawArea.ItemsChangedEventHandler(DrawArea_ItemsChanged);
            DrawArea.PageBackgroundModified -= new DrawArea.PageBackgroundModifiedHandler(DrawArea_PageBackgroundModified);
            DrawArea.ItemsDelete -= new DrawArea.ItemsDeleteEventHandler(DrawArea_ItemsDelete);
            paintBoard.DrawArea.LocationChanged -= new DrawArea.LocationChangedEventHandler(DrawArea_LocationChanged);
        }

        private void PaintDocument_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user is only asked when ModifyFlag shows unsaved changes; otherwise the form
            // closes with no prompt.
            if (ModifyFlag)
            {
                DialogResult result = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                switch (result)
                {
                    case DialogResult.Cancel:
                        // The recent file is written under its own name; the label stays open as it was, with its
                        // name and still modified, so the next Close asks again.
                        string openedFileName = CurrentOpenedFileName, title = Text;
                        SaveRecentFile();
                        CurrentOpenedFileName = openedFileName;
                        Text = title;
                        ModifyFlag = true;
                        e.Cancel = true;
                        break;

                    case DialogResult.Yes:
                        // SaveProjectFile is expected to clear ModifyFlag on success. If the flag
                        // is still set afterwards, closing is cancelled so the changes are not
                        // lost.
                        SaveProjectFile();
                        if (ModifyFlag)
                            e.Cancel = true;
                        break;

                    case DialogResult.No:
                        // Declining still saves a recent-file copy before the document closes.
                        SaveRecentFile();
                        //在excelform中保存专业版最近使用文件
                        MainForm.Instance.m_excelForm.IsChange = true;
                        break;
                }
            }
        }
        #endregion

        #region 文档绘图事件

        /// <summary>
        /// Each wheel notch moves the bar by one unit whatever the size of Delta. The vertical bar
        /// is used when it is enabled, otherwise the horizontal bar.
        /// </summary>
        private void PaintBoard_MouseWheel(object sender, MouseEventArgs e)
        {
            if (vScrollBar.Enabled)
            {
                int newValue = vScrollBar.Value + (e.Delta > 0 ? -1 : 1);
                if (newValue < 0)
                    newValue = 0;
                // The value is kept at or below Maximum minus LargeChange, the same range that
                // UpdateDrawAreaPosition divides by, so the wheel can reach exactly 100 percent.
                if (newValue > vScrollBar.Maximum - vScrollBar.LargeChange)
                    newValue = vScrollBar.Maximum - vScrollBar.LargeChange;
                vScrollBar.Value = newValue;
            }
            else
            {
                int newValue = hScrollBar.Value + (e.Delta > 0 ? -1 : 1);
                if (newValue < 0)
                    newValue = 0;
                if (newValue > hScrollBar.Maximum - hScrollBar.LargeChange)
                    newValue = hScrollBar.Maximum - hScrollBar.LargeChange;
                hScrollBar.Value = newValue;
            }
        }

        private void paintBoard_Resize(object sender, EventArgs e)
        {
            // Scroll state is updated first because UpdateDrawAreaPosition divides by Maximum
            // minus the LargeChange set there.
            UpdateScrollState();
            UpdateDrawAreaPosition();
        }

        /// <summary>
        /// Setting a bar value (also from the wheel or ScrollTo) moves the area and repaints it.
        /// </summary>
        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            UpdateDrawAreaPosition();
            DrawArea.Invalidate();
        }

        private void hScrollBar_ValueChanged(object sender, EventArgs e)
        {
            UpdateDrawAreaPosition();
            DrawArea.Invalidate();
        }

        private void UpdateScrollState()
        {
            // A bar is enabled only when the content is larger than the visible board in that
            // direction.
            hScrollBar.Enabled = PaintBoard.ContentWidth > PaintBoard.Width;
            vScrollBar.Enabled = PaintBoard.ContentHeight > PaintBoard.Height;

            hScrollBar1.Enabled = PaintBoard.ContentWidth > PaintBoard.Width;

            // A minimum of 1 stops a division by zero when the content has no size yet.
            int contentWidth = Math.Max(PaintBoard.ContentWidth, 1);
            int contentHeight = Math.Max(PaintBoard.ContentHeight, 1);

            // The thumb size is the visible part as a share of 100 of the content. For example, an
            // 800-pixel board over 1600 pixels of content gives LargeChange 50.
            hScrollBar.LargeChange = PaintBoard.Width * 100 / contentWidth;
            vScrollBar.LargeChange = PaintBoard.Height * 100 / contentHeight;
            hScrollBar1.LargeChange = PaintBoard.Width * 100 / contentWidth;
        }

        private void UpdateDrawAreaPosition()
        {
            // The horizontal share comes from hScrollBar, or from hScrollBar1 when hScrollBar is
            // at 0. For example, value 25 out of a range of 100 − 50 gives 0.5.
            float fPercentageX = (hScrollBar.Value == 0 ? hScrollBar1.Value : hScrollBar.Value) * 1.0f / (hScrollBar.Maximum - hScrollBar.LargeChange);
            float fPercentageY = vScrollBar.Value * 1.0f / (vScrollBar.Maximum - vScrollBar.LargeChange);
            // When the range is zero, the float division gives NaN or infinity, and both are
            // clamped to 1.
            if (float.IsNaN(fPercentageX) || fPercentageX > 1.0f)
                fPercentageX = 1.0f;
            if (float.IsNaN(fPercentageY) || fPercentageY > 1.0f)
                fPercentageY = 1.0f;
            // The share is applied to the hidden overflow. With 0.5 and 1600 − 800 pixels, x is
            // −400.
            int x = -(int)(fPercentageX * (paintBoard.ContentWidth - paintBoard.Width));
            int y = -(int)(fPercentageY * (paintBoard.ContentHeight - paintBoard.Height));
            // Content smaller than the board gives a negative overflow and a positive result, so
            // it is pinned to 0 to keep the area from moving right or down.
            if (x > 0)
                x = 0;
            if (y > 0)
                y = 0;
            DrawArea.Location = new System.Drawing.Point(x, y);


            // Rulers are realigned after every position change so they follow the drawing.
            SynchronizationDividingRule();
        }

        /// <summary>
        /// 标尺同步
        /// </summary>
        public void SynchronizationDividingRule()
        {
            // Ruler origins are the area's location plus its internal pan, the same pan that
            // DrawArea_LocationChanged copies into GdiHelper.
            int ruleX = DrawArea.Location.X + DrawArea.PanX;
            paintBoard.dividingRuleHorizontal.StartOffsetX = ruleX;
            int ruleY = DrawArea.Location.Y + DrawArea.PanY;
            paintBoard.dividingRuleVertical.StartOffsetY = ruleY;
        }

        /// <summary>
        /// 沿着指定的XY坐标移动.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void ScrollTo(float x, float y)
        {
            // Turns pixel offsets into bar values by dividing by pixels per unit. With an
            // 800-pixel board and Maximum 100, x = 200 gives 25. Values outside the bar's range
            // make the ScrollBar throw.
            hScrollBar.Value = (int)(x / ((float)paintBoard.Width / hScrollBar.Maximum));
            vScrollBar.Value = (int)(y / (paintBoard.Height / vScrollBar.Maximum));
            // Setting Value above already moved the area through ValueChanged; this line then puts
            // the area at exactly (−x, −y).
            DrawArea.Location = new Point((int)-x, (int)-y);
            SynchronizationDividingRule();
        }
        #endregion

        #region DrawArea事件

        /// <summary>
        /// Only the bar enablement and thumb sizes are recomputed here; the location stays until
        /// the next scroll or resize.
        /// </summary>
        private void DrawArea_SizeChanged(object sender, EventArgs e)
        {
            UpdateScrollState();
        }

        private void DrawArea_PageBackgroundModified(object sender, EventArgs e)
        {
            // Only runs while _isChange is set; otherwise background changes leave size, scroll
            // state and previews as they are.
            if (_isChange)
            {
                // The order matters: the area is resized first, then the thumb sizes use the new
                // content size, then the position is recomputed, then the side panel rebuilds its
                // page previews.
                PaintBoard.UpdateDrawAreaSize();
                UpdateScrollState();
                UpdateDrawAreaPosition();
                RightSideToolForm.Instance.InitPagesPreview(ProjectVO);
            }
        }

        /// <summary>
        /// Handles every item change: re-checks the current page's Excel binding, publishes the
        /// change, marks the document modified and refreshes the side panel's object list.
        /// </summary>
        private void DrawArea_ItemsChanged(object sender, EventArgs e)
        {
            // The Excel binding is only re-checked when it is already on, so this step can turn it
            // off but never on.
            if(CurrentPageVO.IsMultiStage)
            {
                if(CurrentPageVO.Items.Count > 0)
                {
                    bool bIsMultiStage = false;

                    for (int i = 0; i < CurrentPageVO.Items.Count; i++)
                    {
                        // Each stored item is deserialized from its JSON only to read IsBdExcel;
                        // the flag stays on if any item is bound to Excel.
                        DrawObject temp = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawObject>(CurrentPageVO.Items[i].Json, jsonSerializerSettings);
                        if(temp.IsBdExcel)
                        {
                            bIsMultiStage = true;
                        }
                    }

                    CurrentPageVO.IsMultiStage = bIsMultiStage;
                }
            }
            
            // The first selected object is published, so listeners see the object the change was
            // about.
            var draw = DrawArea.FirstSelectionObject;
            Buses.MainBus.Publish(new DrawItemsChangedEvent(draw));

            // On SERIE_120XX printers, a page with more than 20 items is not rebuilt and published
            // as a ProjectPageChangedEvent. On other series it is published at any item count.
            if (DrawArea.items.Count <= 20 || MainForm.Instance._currentPrinter != PrinterSeries.SERIE_120XX)//默认20个对象
            {
                PageVO pageVO = BuildCurrentPageVO();
                Buses.MainBus.Publish(new ProjectPageChangedEvent(pageVO));
            }
            // Every item change marks the document modified, so closing will ask to save.
            ModifyFlag = true;
            MainForm.Instance.m_rightsideToolForm.RefreshlistViewObject();

            // A bound page with items gets the Excel tab in the side panel, added and selected
            // only if it is not already there.
            if (CurrentPageVO.IsMultiStage && CurrentPageVO.Items.Count > 0)
            {
                if (!MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Contains(MainForm.Instance.m_rightsideToolForm.tabExcelControl))
                {
                    MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Add(MainForm.Instance.m_rightsideToolForm.tabExcelControl);
                    MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedTab = MainForm.Instance.m_rightsideToolForm.tabExcelControl;
                }
            }
        }

        /// <summary>
        /// Forwards selection changes to the bus with the first selected object.
        /// </summary>
        private void DrawArea_ItemSelectedChanged(object sender, EventArgs e)
        {
            var draw = DrawArea.FirstSelectionObject;
            Buses.MainBus.Publish(new DrawItemSelectedChangedEvent(draw));
        }

        /// <summary>
        /// After a delete, checks whether the page has lost its last Excel-bound item, then updates
        /// the serial-number preview button and runs the object-changing handler.
        /// </summary>
        private void DrawArea_ItemsDelete(object sender, EventArgs e)
        {
            // 工牌全部被删除后不再是绑定excel的工牌
            for (int i = 0; i < _projectVO.Pages.Count; i++)
            {
                // Looks for the project page with the same PageOrderIndex as the current page
                // while both are marked multi-stage; the items counted are always the current
                // page's.
                if(_projectVO.Pages[i].PageOrderIndex == CurrentPageVO.PageOrderIndex && _projectVO.Pages[i].IsMultiStage && CurrentPageVO.IsMultiStage )
                {
                    int drawImportTexts = 0;
                    for (int j = 0; j < CurrentPageVO.Items.Count; j++)
                    {
                        // Deserialized with the same type-aware settings as in
                        // DrawArea_ItemsChanged, so IsBdExcel comes from the real subclass.
                        DrawObject temp = Newtonsoft.Json.JsonConvert.DeserializeObject(CurrentPageVO.Items[j].Json, jsonSerializerSettings) as DrawObject;//JSON序列化时设置TypeNameHandling属性
                        if (temp.IsBdExcel)
                        {
                            drawImportTexts++;
                        }
                    }
                    // With no bound items left, the flag is cleared on both page references. The
                    // side panel switches to tab 1 before the Excel tab is removed, then
                    // CheckExcelAuto(true) runs.
                    if(drawImportTexts == 0)
                    {
                        _projectVO.Pages[i].IsMultiStage = false;
                        CurrentPageVO.IsMultiStage = false;
                        MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedIndex = 1;
                        MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Remove(MainForm.Instance.m_rightsideToolForm.tabExcelControl);
                        CheckExcelAuto(true);
                    }
                }
            }
              

            // The preview-number button is shown when any stored item's class name contains
            // DrawSerialNumber.
            bool count = CurrentPageVO.Items.Any(item => item.ClassName.Contains(nameof(DrawSerialNumber)));
            // Visibility is only changed, and the form repainted, when it differs from the current
            // state.
            if (tsbPreviewNum.Visible != count)
            {
                tsbPreviewNum.Visible = count;
                Invalidate();
            }
            // Calls the moving handler with null arguments so the same follow-up work runs after a
            // delete as after a move.
            DrawArea_ObjectChanging(null, null);
        }

        #endregion
    }
}
