/*
 * Hosts a paint board whose draw area edits the pages of a ProjectVO, and keeps the scroll bars,
 * the draw area's location and pan, GdiHelper offsets and the rulers in step with one another.
 * Page management (add, insert, copy, close) renumbers every page and renames it from a localized
 * base name after each change. Find and replace walk the active layer's graphics, and can move on
 * through the sub-page tabs. Canvas events are passed on to the main event bus and set ModifyFlag,
 * which the closing handler checks before it lets the window close. The preview paging in the
 * other part of this class reads pageIndex, pageTotalCount and _currentPageGraphics from here.
 */
using Newtonsoft.Json;
using Vellevia.EventBus;
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.Forms;
using Vellevia.LibCore;
using LibCore = Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using VelnoTix;
using VelnoTix.Events;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

#pragma warning disable IDE1006, 0169, 0618, 0612, IDE0044, IDE1005, IDE0059

namespace VelnoTix.LansaVio
{
    public partial class PaintDocument : System.Windows.Forms.UserControl
    {

        #region ** 字段及属性 **

        /// <summary>
        /// Returned by CurrentPageVO, which the handlers here and the preview paging treat as the
        /// page being edited.
        /// </summary>
        public PageVO SelectVO;
        /// <summary>
        /// Kept so PaintDocument_FormClosed can unsubscribe the language handler that the
        /// constructor registers.
        /// </summary>
        private SubscriptionToken _switchLanguageToken;
        private System.Windows.Forms.ToolStripButton tsbCloud;
        private Vellevia.LibCore.PaintBoard paintBoard;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControlExtra tabSubPages;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnAddSubPage;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.Panel pnlPageView;
        private System.Windows.Forms.Panel pnlItemView;
        public System.Windows.Forms.ListView lvPagesPreview;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private Vellevia.Forms.FlatButton btnPageDown;
        private Vellevia.Forms.FlatButton btnPageUp;
        private System.Windows.Forms.Label lblPageCount;
        private System.Windows.Forms.TextBox txtPageIndex;
        private Vellevia.Forms.FlatButton btnClose;
        private Vellevia.Forms.ButtonEx btnUpDown;
        private System.Windows.Forms.Button btnCopyPage;
        private System.Windows.Forms.Button btnDeletePage;
        private System.Windows.Forms.Button btnAddPage;
        private Vellevia.Forms.LansaVioUI.HorizontalList lvPageList;
        private Vellevia.Forms.LansaVioUI.ImageListView pvExcelView;
        private System.Windows.Forms.Panel panelLabel;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Label label2;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch textBoxExSearch;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H2;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label btnRight;
        private System.Windows.Forms.Label btnLeft;

        /// <summary>
        /// If the parent form has no MdiParent, the ?. yields null and Equals(null) is false, so a
        /// form outside MDI never counts as activated.
        /// </summary>
        public bool IsActivated
        {
            get
            {
                return this.ParentForm.Equals(this.ParentForm.MdiParent?.ActiveMdiChild);
            }
        }

        public Rectangle PaperAvailableBounds
        {
            get { return DrawArea.PaperAvailableBounds; }
        }

        public Vellevia.LibCore.PaintBoard PaintBoard
        {
            get { return paintBoard; }
        }

        public Vellevia.LibCore.DrawArea DrawArea
        {
            get { return paintBoard.DrawArea; }
        }

        private ProjectVO _projectVO { get; set; }

        public ProjectVO ProjectVO
        {
            get { return _projectVO; }
            set
            {
                _projectVO = value;
            }
        }

        public PageVO CurrentPageVO
        {
            get
            {
                return SelectVO;
            }
        }

        /// <summary>
        /// CreateNewSubPage takes its insertion index from this list's count, not from
        /// ProjectVO.Pages.
        /// </summary>
        public List<PageVO> pages { get; set; }

        public int Model { get; set; } = 0;

        public string CurrentOpenedFileName { get; set; } = string.Empty;

        public bool _projectPageChangedIgnoreFlag = false;
        /// <summary>
        /// Set while the Excel preview panel is shown, so pvExcelView_VisibleChanged shrinks
        /// panelRight by 130 pixels only once for each showing.
        /// </summary>
        private bool _pvExcelShow = false;

        public List<PageVO> pageList { get; set; } = new List<PageVO>();

        public List<PageVO> pageItem { get; set; } = new List<PageVO>();

        /// <summary>
        /// Decremented in horizontalList1_SelectedItemCloseEvent when the page being closed comes
        /// after the current page.
        /// </summary>
        private int singleStagePageCount = 0;

        public bool ModifyFlag { get; set; } = false;

        /// <summary>
        /// Starting tab and object index for a search; InitFindingStartIndex records them and
        /// ResetFindingStartIndex sets both back to zero.
        /// </summary>
        private int _findingStartPageIndex = 0;
        private int _findingStartObjectIndex = 0;
        private bool _bIsOpening = false;
        private bool _isUpdateText = false;
        /// <summary>
        /// Gates DrawArea_PageBackgroundModified and the preview refresh in InsertSubPage;
        /// InitPaintboardByPageVO clears it.
        /// </summary>
        private bool _isChange = false;
        private int PageIndex = 1;
        private int PageSize = 4;
        private int TotalCount = 0;
        private int height = 0;
        public Vellevia.Forms.LansaVioUI.ImageListView ImageListView = null;
        /// <summary>
        /// TypeNameHandling.All writes and reads type names in the item JSON, resolved through
        /// DrawItemBinder, so deserializing a DrawItemVO's Json gives back the concrete type the is
        /// DrawText and as DrawObject tests depend on.
        /// </summary>
        private JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.All, SerializationBinder = new VelnoTix.Materials.TemplateContentLoader.DrawItemBinder() };
        /// <summary>
        /// Zero-based index of the preview page shown; the left and right buttons stop at 0 and at
        /// pageTotalCount - 1.
        /// </summary>
        public int pageIndex = 0;
        private int pageSize = 10;
        /// <summary>
        /// Number of preview pages; with 5 the right button stops when pageIndex reaches 4.
        /// </summary>
        private int pageTotalCount = 0;
        /// <summary>
        /// Objects that BuildPrintImage draws, in list order, onto a white bitmap of paper size.
        /// </summary>
        private List<DrawObject> _currentPageGraphics = new List<DrawObject>();
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region **构造方法**

        /// <summary>
        /// InitializeComponent has to run first, because every later line reaches into paintBoard
        /// or pvExcelView, which it creates.
        /// </summary>
        public PaintDocument()
        {
            InitializeComponent();
            pvExcelView.WarpConents = false;
            paintBoard.SetRule(); // 标尺

            this.Load += new System.EventHandler(this.PaintDocument_Load);
            this.paintBoard.MouseWheel += new MouseEventHandler(this.PaintBoard_MouseWheel);
            this.paintBoard.DrawArea.MouseClick += new MouseEventHandler(drawArea_MouseClick);
            this.paintBoard.DrawArea.ItemDbClick += new Vellevia.LibCore.DrawArea.ItemsDbClickEventHandler(this.DrawArea_ItemDbClick);
            this.paintBoard.DrawArea.SizeChanged += new System.EventHandler(this.DrawArea_SizeChanged);
            this.paintBoard.DrawArea.LocationChanged += new LibCore.DrawArea.LocationChangedEventHandler(DrawArea_LocationChanged);

            this.InitDefaultFormats();

            // The language subscription lasts as long as the form; PaintDocument_FormClosed
            // removes it with this token.
            _switchLanguageToken = Buses.MainBus.Subscribe<SwitchLanguageEvent>(OnSwitchLanguageEvent);
            ImageListView = pvExcelView;
        }

        /// <summary>
        /// Panning the draw area changes where the page sits on screen, so the GdiHelper offsets
        /// and the ruler start values are copied again from PanX and PanY.
        /// </summary>
        private void DrawArea_LocationChanged(object sender, EventArgs e)
        {
            GdiHelper.OffsetX = DrawArea.PanX;
            GdiHelper.OffsetY = DrawArea.PanY;
            SynchronizationDividingRule();
        }

        #endregion

        #region ** 事件函数 ***

        /// <summary>
        /// 文档编辑窗口已加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaintDocument_Load(object sender, EventArgs e)
        {
            // A height of 0 collapses the page view panel when the control first loads.
            this.pnlPageView.Height = 0;
            this.DrawArea.BackColor = System.Drawing.Color.White;

            // These handlers are added at load rather than in the constructor;
            // PaintDocument_FormClosed removes the first four of them.
            this.DrawArea.ActiveToolChanged += this.DrawArea_OnActiveToolChanged;
            this.DrawArea.ItemSelectedChanged += this.DrawArea_ItemSelectedChanged;
            this.DrawArea.ItemsChanged += this.DrawArea_ItemsChanged;
            this.DrawArea.PageBackgroundModified += this.DrawArea_PageBackgroundModified;
            this.DrawArea.ItemsDelete += this.DrawArea_ItemsDelete;
            // The pointer tool is active from the start, which drawArea_MouseClick needs before
            // its right-click selection does anything.
            this.DrawArea.ActiveTool = this.DrawArea.ToolPointer;
        }

        /// <summary>
        /// The closed item's DataSource.Value holds a PageVO as JSON; it is deserialized only to
        /// read its name and order index, and the page actually removed is the ProjectVO page with
        /// that name.
        /// </summary>
        private void horizontalList1_SelectedItemCloseEvent(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
                return;
            }
            HorizontalListItem item = sender as HorizontalListItem;
            if (item == null) return;

            string value = item.DataSource.Value;
            PageVO page = JsonConvert.DeserializeObject<PageVO>(value);

            // This count is adjusted before the single-page check below, so it changes even when
            // the close is then refused.
            if (this.CurrentPageVO.PageOrderIndex < page.PageOrderIndex)
            {
                this.singleStagePageCount--;
            }

            // The last remaining page can't be closed; the method returns without removing
            // anything.
            if (this.ProjectVO.Pages.Count == 1)
            {
                return;
            }
            PageVO page1 = ProjectVO.Pages.Where(x => x.Name.Equals(page.Name)).FirstOrDefault();

            // Only a page found by name is removed; with no match nothing changes and ModifyFlag
            // stays as it was.
            if (ProjectVO.Pages.Where(x => x.Name.Equals(page.Name)).FirstOrDefault() != null)
            {
                if (page1.Items.Count > 0)
                {
                    if (FrmDialog.ShowDialog(this, MultiLanguage.GetContorlText("页面已修改，是否保存"), MultiLanguage.GetContorlText("保存")) == DialogResult.OK)
                    {
                        SaveProjectFile(2, "");
                    }
                }

                // The removed page's objects are also cleared from the active layer, so the canvas
                // no longer shows them.
                this.ProjectVO.RemovePageVO(page1);

                this.DrawArea.ActiveLayer.Graphics.Clear();

                // Guards the case where removing left no pages, so the project always keeps at
                // least one.
                if (this.ProjectVO.Pages.Count == 0)
                {
                    CreateNewSubPage();
                    this.DrawArea.Invalidate();
                }

                // Pages are renumbered from zero and renamed with a 1-based suffix; closing the
                // second of three pages leaves order indexes 0 and 1 named base+"1" and base+"2".
                for (int i = 0; i < this.ProjectVO.Pages.Count; i++)
                {
                    this.ProjectVO.Pages[i].PageOrderIndex = i;
                    this.ProjectVO.Pages[i].Name = MultiLanguage.GetContorlText("新建标签") + (i + 1).ToString();
                }

                this.InitPagesPreview();
                this.DrawArea.Invalidate();
                this.ModifyFlag = true;
            }

        }

        private void horizontalList1_SelectedItemAddEvent(object sender, EventArgs e)
        {
            AddFile();
        }

        /// <summary>
        /// Appends a page after the last one (index = current page count), then refreshes the page
        /// previews and the canvas background.
        /// </summary>
        public void AddFile()
        {
            InsertSubPage(this.ProjectVO.Pages.Count);
            SelectPagesPreview();
            this.InitPagesPreview();
            this.DrawArea.Invalidate();
            DrawArea.RefreshPageBackground();
        }


        private void PaintDocument_Resize(object sender, EventArgs e)
        {

        }

        private void PaintDocument_KeyDown(object sender, KeyEventArgs e)
        {
            this.DrawArea.HandleKeyPress(e);
        }

        /// <summary>
        /// The ItemsDelete handler added in PaintDocument_Load is not removed here.
        /// </summary>
        private void PaintDocument_FormClosed(object sender, FormClosedEventArgs e)
        {
            Buses.MainBus.Unsubscribe(_switchLanguageToken);


            this.DrawArea.ActiveToolChanged -= this.DrawArea_OnActiveToolChanged;
            this.DrawArea.ItemSelectedChanged -= this.DrawArea_ItemSelectedChanged;
            this.DrawArea.ItemsChanged -= this.DrawArea_ItemsChanged;
            this.DrawArea.PageBackgroundModified -= this.DrawArea_PageBackgroundModified;
        }

        private void PaintDocument_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ModifyFlag)
            {
                // Cancel keeps the form open, No closes without saving, and Yes saves first.
                DialogResult result = MessageBox.Show(this, "页面已修改，是否保存？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                switch (result)
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        SaveProjectFile(0, "");
                        // If ModifyFlag is still set after SaveProjectFile returns, closing is
                        // cancelled so the unsaved changes stay open.
                        if (ModifyFlag)
                            e.Cancel = true;
                        break;
                    case DialogResult.No:
                        break;
                }
            }
        }

        #endregion

        #region *** ScrollBar 相关处理 ***

        /// <summary>
        /// 滚动鼠标滚轮（滚动滚动条）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaintBoard_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel scrolls vertically when the vertical bar is enabled and falls back to the
            // horizontal bar otherwise.
            if (this.vScrollBar.Enabled)
            {
                // Each wheel event moves one unit: up (positive Delta) lowers the value and down
                // raises it.
                int newValue = this.vScrollBar.Value + (e.Delta > 0 ? -1 : 1);
                if (newValue < 0) newValue = 0;
                // Clamped to Maximum - LargeChange, the top of the range UpdateDrawAreaPosition
                // divides by; e.g. Maximum 100 and LargeChange 50 cap the value at 50.
                if (newValue > (this.vScrollBar.Maximum - this.vScrollBar.LargeChange))
                    newValue = this.vScrollBar.Maximum - this.vScrollBar.LargeChange;
                this.vScrollBar.Value = newValue;
            }
            else
            {
                int newValue = this.hScrollBar.Value + (e.Delta > 0 ? -1 : 1);
                if (newValue < 0) newValue = 0;
                if (newValue > (this.hScrollBar.Maximum - this.hScrollBar.LargeChange))
                    newValue = this.hScrollBar.Maximum - this.hScrollBar.LargeChange;

                this.hScrollBar.Value = newValue;
            }
        }

        /// <summary>
        /// The scroll state is updated before the position, because UpdateDrawAreaPosition divides
        /// by the LargeChange set in UpdateScrollState.
        /// </summary>
        private void paintBoard_Resize(object sender, EventArgs e)
        {
            this.UpdateScrollState();
            this.UpdateDrawAreaPosition();

        }

        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateDrawAreaPosition();
            this.DrawArea.Invalidate();
        }

        private void hScrollBar_ValueChanged(object sender, EventArgs e)
        {

            this.UpdateDrawAreaPosition();
            this.DrawArea.Invalidate();
        }

        /// <summary>
        /// 更新滚动控件的状态（范围，是否可用），当 Page宽高变更时应调用此函数
        /// </summary>
        public void UpdateScrollState()
        {
            // A bar is enabled only when the content is larger than the visible board on that
            // axis.
            this.hScrollBar.Enabled = PaintBoard.ContentWidth > this.PaintBoard.Width;
            this.vScrollBar.Enabled = PaintBoard.ContentHeight > this.PaintBoard.Height;

            this.hScrollBar1.Enabled = PaintBoard.ContentWidth > this.PaintBoard.Width;

            // LargeChange is the visible share of the content in integer percent; a 500-pixel
            // board over 1000 pixels of content gives 50.
            this.hScrollBar.LargeChange = (this.PaintBoard.Width) * 100 / PaintBoard.ContentWidth;
            this.vScrollBar.LargeChange = (this.PaintBoard.Height) * 100 / PaintBoard.ContentHeight;

            this.hScrollBar1.LargeChange = (this.PaintBoard.Width) * 100 / PaintBoard.ContentWidth;
        }

        /// <summary>
        /// 通过变更DrawArea的Location来实现Page的位移
        /// </summary>
        public void UpdateDrawAreaPosition()
        {
            // The horizontal fraction comes from hScrollBar, or from hScrollBar1 when hScrollBar
            // is at 0. With Value 25, Maximum 100 and LargeChange 50, the fraction is 25 / 50 =
            // 0.5.
            float xPercent = (hScrollBar.Value == 0 ? hScrollBar1.Value : (float)hScrollBar.Value) / ((float)hScrollBar.Maximum - hScrollBar.LargeChange);
            float yPercent = (float)vScrollBar.Value / ((float)vScrollBar.Maximum - vScrollBar.LargeChange);

            // A zero range makes the division NaN (0/0) or infinite; either case, and any value
            // over 1, is clamped to 1.
            if (float.IsNaN(xPercent) || xPercent > 1) xPercent = 1;
            if (float.IsNaN(yPercent) || yPercent > 1) yPercent = 1;

            // The offset is the fraction of the hidden overflow; 0.5 with content 1000 and board
            // 500 gives -250.
            int offsetX = -(int)(xPercent * (this.paintBoard.ContentWidth - this.paintBoard.Width));
            int offsetY = -(int)(yPercent * (this.paintBoard.ContentHeight - this.paintBoard.Height));

            // When the content is smaller than the board, the overflow is negative and would push
            // the area right; clamping to 0 keeps it at the origin.
            if (offsetX > 0) offsetX = 0;
            if (offsetY > 0) offsetY = 0;

            this.DrawArea.Location = new Point(offsetX, offsetY);
            // Pan centres the paper inside the board in unzoomed units; an 800-pixel board with
            // 600-pixel paper at zoom 1 gives (800 - 600) / 2 = 100.
            this.DrawArea.PanX = (int)((this.PaintBoard.Width - DrawArea.PageBackground.PaperWidth) / 2 / DrawArea.ZoomScale);
            this.DrawArea.PanY = (int)((this.PaintBoard.Height - DrawArea.PageBackground.PaperHeight) / 2 / DrawArea.ZoomScale);
            GdiHelper.OffsetX = DrawArea.PanX;
            GdiHelper.OffsetY = DrawArea.PanY;
            this.SynchronizationDividingRule();
        }

        /// <summary>
        /// 根据当前DrawArea.Location 和 DrawArea.ZoomScale 来确定 标尺的刻度值
        /// </summary>
        public void SynchronizationDividingRule()
        {
            // Both ruler start values divide by ZoomScale below, so a zero scale is reset to 1
            // first.
            if (DrawArea.ZoomScale == 0)
                DrawArea.ZoomScale = 1;
            this.paintBoard.dividingRuleHorizontal.ZoomScale = this.DrawArea.ZoomScale;
            this.paintBoard.dividingRuleVertical.ZoomScale = this.DrawArea.ZoomScale;

            // The ruler origin is the location in unzoomed units plus the pan; location -250 at
            // zoom 2 with PanX 50 gives -125 + 50 = -75.
            int startX = (int)(this.DrawArea.Location.X / DrawArea.ZoomScale) + DrawArea.PanX;
            this.paintBoard.dividingRuleHorizontal.StartOffsetX = startX;

            int startY = (int)(this.DrawArea.Location.Y / DrawArea.ZoomScale) + DrawArea.PanY;
            this.paintBoard.dividingRuleVertical.StartOffsetY = startY;

        }


        /// <summary>
        /// 滚动到指定的X，Y位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void ScrollTo(float x, float y)
        {
            // The pixel position is divided by board pixels per scroll unit; board width 500 with
            // Maximum 100 gives 5, so x = 250 sets the value to 50.
            this.hScrollBar.Value = (int)(x / (this.paintBoard.Width / this.hScrollBar.Maximum));
            this.vScrollBar.Value = (int)(y / (this.paintBoard.Height / this.vScrollBar.Maximum));

            this.DrawArea.Location = new Point((int)-x, (int)-y);
            this.SynchronizationDividingRule();
        }



        #endregion

        #region ** 绘制区改变时的事件响应 **
        private void DrawArea_SizeChanged(object sender, EventArgs e)
        {
            this.UpdateScrollState();
        }

        /// <summary>
        /// 页面修改时矫正绘制区位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrawArea_PageBackgroundModified(object sender, EventArgs e)
        {
            // Acts only while _isChange is set: draw area size, scroll range and position are
            // updated in that order, then the previews are rebuilt and the document is marked
            // modified.
            if (_isChange)
            {
                this.paintBoard.UpdateDrawAreaSize();
                this.UpdateScrollState();
                this.UpdateDrawAreaPosition();
                InitPagesPreview();
                ModifyFlag = true;
            }

        }

        private void DrawArea_ItemsDelete(object sender, EventArgs e)
        {
            // Walks every project page; only the page matching the current one by order index and
            // name, with both marked multi-stage, takes the first branch.
            for (int i = 0; i < _projectVO.Pages.Count; i++)
            {
                if (_projectVO.Pages[i].PageOrderIndex == CurrentPageVO.PageOrderIndex && _projectVO.Pages[i].Name == CurrentPageVO.Name
                    && _projectVO.Pages[i].IsMultiStage && CurrentPageVO.IsMultiStage)
                {
                    int deleteNumber = 0;
                    for (int j = 0; j < CurrentPageVO.Items.Count; j++)
                    {
                        // Each item's JSON is deserialized with the type-aware settings to read
                        // IsBdExcel, which counts the objects still bound to Excel.
                        object item = JsonConvert.DeserializeObject(CurrentPageVO.Items[j].Json, jsonSerializerSettings);
                        DrawObject drawObject = item as DrawObject;
                        if (drawObject.IsBdExcel)
                        {
                            deleteNumber++;
                        }
                    }
                    // Once no Excel-bound object is left, the page stops being multi-stage both in
                    // the project list and in CurrentPageVO.
                    if (deleteNumber == 0)
                    {
                        _projectVO.Pages[i].IsMultiStage = false;
                        CurrentPageVO.IsMultiStage = false;
                    }
                    InitDrawItemsPreview();
                }
                else
                {
                    // Runs once for each page that doesn't match, so with three pages and one
                    // match the number list image is rebuilt twice.
                    pvNumberListImage();
                }
            }
        }

        private void DrawArea_ItemsChanged(object sender, EventArgs e)
        {
            DrawObject drawObject = this.DrawArea.FirstSelectionObject;

            Buses.MainBus.Publish(new DrawItemsChangedEvent(drawObject));
            // The page built from the canvas is what ProjectPageChangedEvent carries to the bus
            // subscribers.
            PageVO pg = this.BuildCurrentPageVO();

            Buses.MainBus.Publish(new ProjectPageChangedEvent(pg));

            ModifyFlag = true;
            // While the preview panel is hidden, a page holding a DrawSerialNumber item has its
            // number list image rebuilt after each change.
            if (!panel1.Visible)
            {
                if (CurrentPageVO.Items.Exists(g => g.ClassName.Contains(typeof(DrawSerialNumber).Name)))
                {

                    pvNumberListImage();
                }
            }

            lvPagesPreview.Invalidate();
        }

        private void DrawArea_ItemSelectedChanged(object sender, EventArgs e)
        {
            DrawObject drawObject = this.DrawArea.FirstSelectionObject;
            Buses.MainBus.Publish(new DrawItemSelectedChangedEvent(drawObject));
        }


        private void DrawArea_OnActiveToolChanged(object sender, EventArgs e)
        {
            DrawArea drawArea = (DrawArea)sender;
            UpdateToolStripButtonsStateByActiveTool(drawArea.ActiveTool);
        }
        private void drawArea_MouseClick(object sender, MouseEventArgs e)
        {
            var area = this.DrawArea;
            // Right-click with the pointer tool selects the object under the cursor, after mapping
            // the mouse point into sheet coordinates.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && this.DrawArea.ActiveTool is LibCore.DrawTools.ToolPointer)
            {
                Point ptSheet = area.BackTrackMouse(e.Location);
                var selObjs = area.HitTest(ptSheet, true);
                if (selObjs.Count > 0)
                {
                    // An object already selected keeps the current selection, multi-selection
                    // included; otherwise the selection is replaced by the first hit alone.
                    if (!selObjs[0].Selected)
                    {
                        area.UnselectAll();
                        selObjs[0].Selected = true;
                        area.Invalidate();
                    }
                }
            }
        }
        private void DrawArea_ItemDbClick(object sender, EventArgs e)
        {
        }

        #endregion

        #region ** 工具栏状态更新 **

        /// <summary>
        /// 更新工具图标状态
        /// </summary>
        /// <param name="activeTool"></param>
        public void UpdateToolStripButtonsStateByActiveTool(ToolBase activeTool)
        {

        }

        #endregion

        #region ** 查找替换 **

        /// <summary>
        /// 查找上一个文本对象
        /// </summary>
        internal void FindPreDrawObject(string content, bool mathCase, bool fullcharMathing, bool allPages = false)
        {
        }


        /// <summary>
        /// 查找下一个文本对象
        /// </summary>
        internal void FindNextDrawObject(string content, bool mathCase, bool fullcharMathing, bool allPages = false)
        {
            // 当前 图形图的索引
            if (allPages)
            {
                bool bFinded = false;
                while (true)
                {
                    // The start index is read again on each pass, so after the tab advances the
                    // search begins at that tab's selected object.
                    int nStartIndex = this.DrawArea.GetSelectedObjectIndex();
                    for (int i = nStartIndex; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                    {
                        var obj = DrawArea.ActiveLayer.Graphics[i];
                        if (obj.FindNextText(content, mathCase, fullcharMathing))
                        {
                            bFinded = true;
                            break;
                        }
                    }
                    // With no match on this tab and a tab still to the right, the next tab is
                    // selected and searched; a match, or reaching the last tab, ends the loop.
                    if (!bFinded && this.tabSubPages.SelectedIndex < this.tabSubPages.TabCount - 1)
                    {
                        this.tabSubPages.SelectedIndex++;
                    }
                    else
                    {
                        break;
                    }
                }

                // The completion message shows only when nothing matched and the last tab is
                // selected.
                if (!bFinded && this.tabSubPages.SelectedIndex == this.tabSubPages.TabCount - 1)
                    MessageBox.Show(this, "已完成对文档的搜索");
            }
            else
            {
                bool bFinded = false;
                int nStartIndex = this.DrawArea.GetSelectedObjectIndex();

                for (int i = nStartIndex; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                {
                    var obj = DrawArea.ActiveLayer.Graphics[i];
                    if (obj.FindNextText(content, mathCase, fullcharMathing))
                    {
                        bFinded = true;
                        break;
                    }
                }
                if (!bFinded)
                    MessageBox.Show(this, "已完成对文档的搜索");
            }
        }

        internal void ReplaceAll(string content, string dist, bool mathCase, bool fullcharMathing, bool allPages = false)
        {
            if (allPages)
            {
                // 保存当前页码
                int curPageIndex = this.tabSubPages.SelectedIndex;
                // Each tab is selected in turn and replaced until nothing is left, then the tab
                // selected at the start is restored.
                for (int i = 0; i < tabSubPages.TabCount; i++)
                {
                    this.tabSubPages.SelectedIndex = i;
                    while (true)
                    {
                        // ReplaceNextDrawObject returns true only when it replaced nothing, so
                        // this loop keeps replacing within the current tab until no match remains;
                        // silent mode suppresses its message box.
                        bool found = this.ReplaceNextDrawObject(content, dist, mathCase, fullcharMathing, false, true);
                        if (found)
                            break;
                    }
                }

                this.tabSubPages.SelectedIndex = curPageIndex;
            }
            else
            {
                while (true)
                {
                    bool found = this.ReplaceNextDrawObject(content, dist, mathCase, fullcharMathing, false, true);
                    if (found)
                        break;
                }
            }
        }

        internal bool ReplaceNextDrawObject(string content, string dist, bool mathCase, bool fullcharMathing, bool allPages = false, bool slientMode = false)
        {
            // Becomes true when no replacement was made; ReplaceAll uses it as its stop signal.
            bool bLastest = false;
            this.DrawArea.UnselectAll();

            // The start index is read after UnselectAll, so it reflects the cleared selection.
            int nStartIndex = this.DrawArea.GetSelectedObjectIndex();

            if (allPages)
            {
                bool bFinded = false;
                while (true)
                {

                    for (int i = nStartIndex; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                    {
                        var obj = DrawArea.ActiveLayer.Graphics[i];
                        if (obj.ReplaceNextText(content, dist, mathCase, fullcharMathing))
                        {
                            bFinded = true;
                            break;
                        }
                    }
                    if (!bFinded && this.tabSubPages.SelectedIndex < this.tabSubPages.TabCount - 1)
                    {
                        this.tabSubPages.SelectedIndex++;
                    }
                    else
                    {
                        break;
                    }
                }

                // In all-pages mode the result is set only when nothing was replaced and the last
                // tab is selected.
                if (!bFinded && this.tabSubPages.SelectedIndex == this.tabSubPages.TabCount - 1)
                {
                    bLastest = !bFinded;
                    if (!slientMode)
                        MessageBox.Show(this, "已完成对文档的搜索");
                }

            }
            else
            {
                bool bFinded = false;
                for (int i = nStartIndex; i < DrawArea.ActiveLayer.Graphics.Count; i++)
                {
                    var obj = DrawArea.ActiveLayer.Graphics[i];
                    if (obj.ReplaceNextText(content, dist, mathCase, fullcharMathing))
                    {
                        bFinded = true;
                        break;
                    }
                }
                if (!bFinded)
                {
                    bLastest = !bFinded;
                    if (!slientMode)
                        MessageBox.Show(this, "已完成对文档的搜索");
                }
            }
            return bLastest;
        }
        private void ResetFindingStartIndex()
        {
            this._findingStartPageIndex = 0;
            this._findingStartObjectIndex = 0;
        }

        /// <summary>
        /// 设置查找的起始页码和搜索ID
        /// </summary>
        private void InitFindingStartIndex()
        {
            this._findingStartPageIndex = this.tabSubPages.SelectedIndex;
            this._findingStartObjectIndex = this.DrawArea.GetSelectedObjectIndex();
        }

        #endregion

        #region ** 初始化相关函数 **


        /// <summary>
        /// 初始化画布为打印机支持的页面规格
        /// </summary>
        private void InitPageBackground()
        {
            // Printer series, page model and DPI are copied from the project before building,
            // because the page background is built from them.
            DrawArea.PrinterSerie = this.ProjectVO.PrinterSerie;
            this.DrawArea.PageModel = this.ProjectVO.PageModel;
            this.paintBoard.DPI = this.ProjectVO.DPI;

            DrawArea.BuildPageBackground(false);

            // When the first build gives a vertical orientation, the background is built a second
            // time.
            if (DrawArea.PageBackground.Orientation == LibCore.DrawObjects.Orientation.Vertical)
            {
                DrawArea.BuildPageBackground(false);
            }
        }

        /// <summary>
        /// 根据当前选中子页面的PageVO初始化画布
        /// </summary>
        private void InitPaintboardByPageVO()
        {
            // The selected tab index is used directly as an index into ProjectVO.Pages, which
            // holds while InitSubPages creates one tab per page in the same order.
            int index = tabSubPages.SelectedIndex;


            PageVO page = ProjectVO.Pages[index];
            this.DrawArea.InitByPageVO(page);
            // With _isChange cleared, any PageBackgroundModified raised by the rebuild below is
            // ignored, so loading a page does not by itself set ModifyFlag.
            _isChange = false;
            DrawArea.BuildPageBackground(false);

        }
        #endregion

        #region *** 子页面相关处理 ***

        private void InitSubPages()
        {
            // Existing tabs are cleared first so they are not duplicated; each new tab's Tag holds
            // its PageVO.
            this.tabSubPages.TabPages.Clear();
            foreach (PageVO page in ProjectVO.Pages)
            {
                this.AddSubPage(page);
            }
        }

        public void InitDefaultFormats()
        {
            // Defaults for new objects: 27-point Arial centred on both axes, with default fill and
            // colour formats.
            FontFormat format = new FontFormat();
            format.FontName = "Arial";
            format.FontSize = 27;
            format.HorizontalAlignment = LibCore.HorizontalAlignment.Center;
            format.VerticalAlignment = VerticalAlignment.Middle;

            DrawArea.DefaultFontFormat = format;

            FillFormat fillFormat = new FillFormat();
            DrawArea.DefaultFillFormat = fillFormat;

            ColorFormat colFormat = new ColorFormat();
            DrawArea.DefaultColorFormat = colFormat;

        }

        #endregion

        #region ** 资源及本地化相关处理 **

        /// <summary>
        /// 切换语言事件响应
        /// </summary>
        /// <param name="ev"></param>
        private void OnSwitchLanguageEvent(SwitchLanguageEvent ev)
        {
            this.Localize(ev.Language);
        }

        /// <summary>
        /// 对界面文本进行本地化处理
        /// </summary>
        /// <param name="language"></param>
        private void Localize(string language)
        {
            // Sets this thread's UI culture from the language name; CultureInfo.GetCultureInfo
            // throws for a name it doesn't know.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(this.GetType());
        }



        #endregion

        #region ***页面相关按钮事件***
        /// <summary>
        /// 添加新的子页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSubPage_Click(object sender, EventArgs e)
        {
            this.CreateNewSubPage();
        }

        #region //放到PageVO中去
        /// <summary>
        /// 创建新页面，并追加在页面集最后
        /// </summary>
        /// <returns></returns>
        public PageVO CreateNewSubPage()
        {
            ModifyFlag = true;
            // Marks the document modified before adding, at the index given by the pages list
            // count.
            return this.ProjectVO.AddNewPageVO(pages.Count);
        }

        public PageVO CopyNewSubPage(int pageIndex)
        {
            PageVO thisPageVO = CurrentPageVO;
            ModifyFlag = true;
            // The parameter pageIndex, not the field of the same name, gives the insertion point;
            // the new page gets a new list holding the current page's items in order.
            PageVO copyPageVO = this.ProjectVO.InsertNewPageVO(pageIndex);
            List<DrawItemVO> itemVOs = new List<DrawItemVO>();
            for (int i = 0; i < thisPageVO.Items.Count; i++)
            {
                DrawItemVO itemVO = thisPageVO.Items[i];
                itemVOs.Add(itemVO);
            }

            copyPageVO.Items = itemVOs;
            // The same renumbering as page close: order indexes from 0, names with a 1-based
            // suffix.
            for (int i = 0; i < this.ProjectVO.Pages.Count; i++)
            {
                this.ProjectVO.Pages[i].PageOrderIndex = i;
                this.ProjectVO.Pages[i].Name = MultiLanguage.GetContorlText("新建标签") + (i + 1).ToString();
            }
            InitPagesPreview();
            return copyPageVO;
        }

        TabPage AddSubPage(PageVO page)
        {
            TabPage tabPage = new TabPage();
            tabPage.Text = page.Name;
            tabPage.Tag = page;
            this.tabSubPages.TabPages.Add(tabPage);
            return tabPage;
        }

        public PageVO InsertSubPage(int pageIndex)
        {
            ModifyFlag = true;
            // After insertion every page is renumbered; the previews are rebuilt only while
            // _isChange is set.
            PageVO pageVO = this.ProjectVO.InsertNewPageVO(pageIndex);
            for (int i = 0; i < this.ProjectVO.Pages.Count; i++)
            {
                this.ProjectVO.Pages[i].PageOrderIndex = i;
                this.ProjectVO.Pages[i].Name = MultiLanguage.GetContorlText("新建标签") + (i + 1).ToString();
            }
            if (_isChange)
            {
                InitPagesPreview();
            }
            return pageVO;
        }
        #endregion

        #endregion

        private void tabSubPages_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void tabSubPages_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Runs while the outgoing tab is still selected, so BuildCurrentPageVO works on the
            // page being left.
            BuildCurrentPageVO();
        }
    }
}
