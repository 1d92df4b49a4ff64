/*
 * Runs a docked side tool window whose tabs list saved favorites, the project's pages, one preview
 * row per data-table row and the objects on the canvas. Load subscribes to bus events, and their
 * handlers repaint or reselect list rows. Every list view is owner-drawn: favorites and objects
 * are drawn as scaled DrawObjects, while page and row previews are rendered into off-screen
 * bitmaps by replaying each page's JSON items. Clicks and menu commands are passed to
 * MainForm.Instance.CurrentActivatedPaintDocument or to DrawArea. Row bitmaps are cached by row
 * index in excelBitmapList until InitDrawItemsPreview clears them.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VelnoTix.DialogForms;
using VelnoTix.Events;
using VelnoTix.Utils;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Utils.Drivers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix
{
    public partial class RightSideToolForm : ToolWindow
    {
        /// <summary>
        /// Win32 import used by the SizeChanged handlers, which pass SB_HORZ and 0 to hide the
        /// horizontal scroll bar after stretching a list's single column to the list's width.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int ShowScrollBar(IntPtr hWnd, int iBar, int bShow);


        /// <summary>
        /// Shared by every deserialization in this class. TypeNameHandling.All rebuilds the
        /// concrete DrawObject subclass named in the stored JSON, and the DrawItemBinder decides
        /// which type names are accepted and which types they map to.
        /// </summary>
        JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.All,
            SerializationBinder = new VelnoTix.Materials.TemplateContentLoader.DrawItemBinder()
        };

        public RightSideToolForm()
        {
            // Designer controls must exist before anything below refers to them.
            InitializeComponent();
            // Exposes the most recently constructed window through the static Instance property.
            Instance = this;
            // Runs in the constructor, so the dock tab menu gets its items and handlers once per
            // construction.
            InitContextMenu();
        }

     

        /// <summary>
        /// One-shot flag read by InitPagesPreview. When true, it forces a full rebuild of the page
        /// list and is then reset to false.
        /// </summary>
        public bool IsUpdate { get; set; }
     
        public static RightSideToolForm Instance { get; internal set; }
        /// <summary>
        /// Win32 scroll bar identifiers: 0 selects the horizontal bar and 1 the vertical bar.
        /// </summary>
        private const int SB_HORZ = 0;
        private const int SB_VERT = 1;
        /// <summary>
        /// Used by SideToolForm_SizeChanged to rescale child controls whenever the window is
        /// resized.
        /// </summary>
        AutoSizeFromClass auto = new AutoSizeFromClass();
        bool changeIgnoreFlag = false;
        public bool isHorizontal = true;
        private Dictionary<string, int> fontFamilyIndexDic = new Dictionary<string, int>();
        FontFormat fontFormat = new FontFormat();
        /// <summary>
        /// Explicit override for the canvas. While it is null, the DrawArea property falls back to
        /// the active document's canvas.
        /// </summary>
        private DrawArea _drawArea;
        public DrawArea DrawArea
        {
            // With no explicit area set, the getter dereferences CurrentActivatedPaintDocument, so
            // a document must be active whenever this is read.
            get => _drawArea == null ? MainForm.Instance.CurrentActivatedPaintDocument.DrawArea : _drawArea;
            internal set
            {
                _drawArea = value;
                // Assigning a canvas immediately rebuilds the row-preview list against it.
                InitDrawItemsPreview();
            }
        }
        /// <summary>
        /// 是否在初始化
        /// </summary>
        private bool _initing = false; 
 
        /// <summary>
        /// Holds the tab page that Load removes from tabControlExtra. A SelectedTab comparison
        /// against it can only be true while that page is back in the control.
        /// </summary>
        public TabPage tabExcelControl { get; set; }

        public PaintDocument CurrentPaintDocument
        {
            // Each read returns whichever document is active at that moment, so two reads may see
            // different documents if the active document changes in between.
            get => MainForm.Instance.CurrentActivatedPaintDocument;
        }

        #region 事件
        /// <summary>
        /// Per-row print counts filled in by InitDrawItemsPreview and read by
        /// listViewDrawItems_DrawItem. When array is null or array[0] is null, no count labels are
        /// drawn.
        /// </summary>
        object[] array = null;
        public void SideToolForm_Load(object sender, EventArgs e)
        {
            //主体参数初始
            this.Text = "";
            // Removes the window's caption, close button and auto-hide button, and stops users
            // from redocking it.
            this.CloseButtonVisible = false;
            this.IsHidden = false;
            this.HideOnClose=false;
            this.AutoHideButtonVisible = false;
            this.DockPanel.AllowEndUserDocking = false;
            tabControlExtra.Visible = true;
            tabControlExtra.Dock = System.Windows.Forms.DockStyle.Fill;
            // With the designer's tab order (favorites, page list, manager, object), index 2 is
            // tabPageManager. tabExcelControl therefore refers to the page that holds
            // listViewDrawItems, and removing it leaves three visible tabs.
            tabExcelControl = tabControlExtra.TabPages[2];
            tabControlExtra.TabPages.Remove(tabExcelControl);
            // Only the token from the language subscription is stored.
            _token = Buses.MainBus.Subscribe<SwitchLanguageEvent>(OnSwitchLanguage);

            Buses.MainBus.Subscribe<DrawItemSelectedChangedEvent>(OnDrawItemSelectedChanged);
            Buses.MainBus.Subscribe<DrawItemsChangedEvent>(OnDrawItemsChanged);
            Buses.MainBus.Subscribe<ProjectPageChangedEvent>(OnProjectPageChanged);

            // Enables double-buffered, fully user-painted drawing for the form.
            this.SetStyle(
             ControlStyles.UserPaint |
             ControlStyles.ResizeRedraw |
             ControlStyles.Selectable |
             ControlStyles.SupportsTransparentBackColor |
             ControlStyles.AllPaintingInWmPaint |
             ControlStyles.OptimizedDoubleBuffer, true);
            LoadFavorites();

            // Under Chinese the designer texts are kept as they are. Under any other language,
            // each text is looked up using the control's AccessibleName as the key.
            if (MultiLanguage.DefaultLanguage != "Chinese")
            {
                tabPageManager.ToolTipText = MultiLanguage.GetContorlText(tabPageManager.AccessibleName);
                btnAddPage.Text = MultiLanguage.GetContorlText(btnAddPage.AccessibleName);
                btnCopyAddPage.Text = MultiLanguage.GetContorlText(btnCopyAddPage.AccessibleName);
                btnDelPage.Text = MultiLanguage.GetContorlText(btnDelPage.AccessibleName);
                btnAdd2Favorite.Text = MultiLanguage.GetContorlText(btnAdd2Favorite.AccessibleName);
                btnRename.Text = MultiLanguage.GetContorlText(btnRename.AccessibleName);
                btnDeleteFavorite.Text = MultiLanguage.GetContorlText(btnDeleteFavorite.AccessibleName);
                tpFavorite.ToolTipText = MultiLanguage.GetContorlText(tpFavorite.AccessibleName);
                tabPageLabelList.ToolTipText = MultiLanguage.GetContorlText(tabPageLabelList.AccessibleName);
                 
            }
        }

        private void DrawArea_ItemsChanged(object sender, EventArgs e)
        {
        }

        public void InitPublicData()
        {
            if (DrawArea == null)
            {
                return;
            }
              
        }

        private void InitContextMenu()
        {
            if (DockHandler.TabPageContextMenuStrip != null)
            {
                ContextMenuStrip menu = DockHandler.TabPageContextMenuStrip;
                // Runs on every open and disables the menu entry for the tab that is already
                // showing.
                menu.Opening += ContextMenu_Opening;

                // Pads the menu to exactly four items. For example, a menu with 1 item gets
                // Option2, Option3 and Option4 added.
                if (menu.Items.Count < 4)
                {
                    for (int i = (menu.Items.Count + 1); i <= 4; i++)
                    {
                        ToolStripMenuItem menuItem = new ToolStripMenuItem();
                        menuItem.Text = menuItem.Name = "Option" + i.ToString();
                        menu.Items.Add(menuItem);
                    }
                }
                else if (menu.Items.Count > 4)
                {
                    // Removes items from the end down to index 5, which leaves five items. For
                    // example, with 7 items, indices 6 and 5 are removed.
                    for (int i = (menu.Items.Count - 1); i > 4; i--)
                    {
                        menu.Items.RemoveAt(i);
                    }
                }

                // Only the first three items get text and click handlers; each selects one tab.
                menu.Items[0].Text = MultiLanguage.GetContorlText("收藏夹(&F)");
                menu.Items[0].Click += new EventHandler(ContextMenuFavorite_Click);
                menu.Items[1].Text = MultiLanguage.GetContorlText("预览(&P)");
                menu.Items[1].Click += new EventHandler(ContextMenuPageLabelList_Click);
                menu.Items[2].Text = MultiLanguage.GetContorlText("管理(&M)");
                menu.Items[2].Click += new EventHandler(ContextMenuPageManager_Click);
               
            }
        }

        void ContextMenu_Opening(object sender, CancelEventArgs e)
        {
            var menu = DockHandler.TabPageContextMenuStrip;

            menu.Items[0].Enabled = tabControlExtra.SelectedTab != tpFavorite;
            menu.Items[1].Enabled = tabControlExtra.SelectedTab != tabPageLabelList;
            menu.Items[2].Enabled = tabControlExtra.SelectedTab != tabPageManager;

        }

        void ContextMenuFavorite_Click(object sender, EventArgs e)
        {
            tabControlExtra.SelectedTab = tpFavorite;
        }

        void ContextMenuPageLabelList_Click(object sender, EventArgs e)
        {
            tabControlExtra.SelectedTab = tabPageLabelList;
        }

        void ContextMenuPageManager_Click(object sender, EventArgs e)
        {
            tabControlExtra.SelectedTab = tabPageManager;
        }

        /// <summary>
        /// 初始化预览图片队列
        /// </summary>
        public void InitDrawItemsPreview()
        {
            if (DrawArea == null) return;
            if (CurrentPaintDocument == null || ShareMemery.PrintExcel == null) return;

            // The first multi-stage page of the project is the template for every row. Without
            // one, the list is left as it was.
            PageVO item = CurrentPaintDocument.ProjectVO.Pages.Find(m => m.IsMultiStage);
            if (item == null) return;
            if (ShareMemery.PrintExcel.ExcelData == null) return;


            // The cache is keyed only by row index, so it must be cleared together with the list,
            // or bitmaps of old data would be reused for new rows.
            listViewDrawItems.Items.Clear();
            excelBitmapList.Clear();
            // Caps the list at 300 rows. For example, 1000 data rows give 300 preview rows and 12
            // data rows give 12.
            int rowlen = Math.Min(ShareMemery.PrintExcel.ExcelData.Rows.Count, 300);
            for (int i = 0; i < rowlen; i++)
            {
                try
                {

                    // On each pass, array is reset to nulls, one per data row. If a column name
                    // contains "打印份数", array is replaced by that column's values for all rows, and
                    // the last matching column wins. If no column matches, array stays all nulls,
                    // which the draw handler treats as having no counts.
                    array = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                    for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                    {
                        string columnName = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();

                        if (columnName.Contains("打印份数"))
                        {
                            array = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                     select d.Field<object>(columnName)).ToArray();
                        }
                    }
                }
                catch
                {

                }

                ListViewItem li = new ListViewItem();
                li.ImageIndex = i;
                // Each row gets its own PageVO whose fields match the template except RowIndex,
                // which tells the drawing code which data row to bind.
                PageVO pageVO = new PageVO();
                pageVO.ColumnIndex = item.ColumnIndex;
                pageVO.IncludeTitle = item.IncludeTitle;
                pageVO.IsAutoSize = item.IsAutoSize;
                pageVO.IsMultiStage = item.IsMultiStage;
                pageVO.Items = item.Items;
                pageVO.Name = item.Name;
                pageVO.PageCopy = item.PageCopy;
                pageVO.PageLength = item.PageLength;
                pageVO.PageModel = item.PageModel;
                pageVO.PageOrderIndex = item.PageOrderIndex;
                pageVO.PageWidth = item.PageWidth;
                pageVO.RowIndex = i;
                pageVO.IsRatate180 = item.IsRatate180;
                pageVO.IsMerge = item.IsMerge;
                pageVO.ShowIndex = item.ShowIndex;
                li.Tag = pageVO;
                listViewDrawItems.Items.Add(li);
            }
        }

        /// <summary>
        /// 初始化页面预览图片队列
        /// </summary>
        /// <param name="projectVO"></param>
        public void InitPagesPreview(ProjectVO projectVO)
        {
            // A null project leaves the list unchanged.
            if (projectVO == null)
                return;

            // In SimpleEdit mode the list is always rebuilt from scratch.
            if (MainForm.Instance.CurrentActivatedPaintDocument != null && MainForm.Instance.CurrentActivatedPaintDocument.Model == PaintModel.SimpleEdit)
            {
                this.listViewPagesPreview.Items.Clear();
                List<PageVO> pagevos = projectVO.Pages;

                for (int i = 0; i < pagevos.Count; i++)
                {
                    PageVO pageVO = pagevos[i];
                    ListViewItem listItem = new ListViewItem();
                    listItem.ImageIndex = 0;
                    listItem.Tag = pageVO;
                    // Text holds the 1-based page number. The add-page handlers parse it with
                    // Convert.ToInt32, so it must stay numeric.
                    listItem.Text = (i + 1).ToString();
                    this.listViewPagesPreview.Items.Add(listItem);
                }
            }
            else
            {
                // When the page count is unchanged, only the Tags are replaced, so the existing
                // rows and their selection are kept.
                if (projectVO.Pages.Count == listViewPagesPreview.Items.Count)
                {
                    for (int i = 0; i < listViewPagesPreview.Items.Count; i++)
                    {
                        listViewPagesPreview.Items[i].Tag = projectVO.Pages[i];
                    }
                }
                else
                {
                    this.listViewPagesPreview.Items.Clear();
                    List<PageVO> pagevos = projectVO.Pages;

                    for (int i = 0; i < pagevos.Count; i++)
                    {
                        PageVO pageVO = pagevos[i];
                        ListViewItem listItem = new ListViewItem();
                        listItem.ImageIndex = 0;
                        listItem.Tag = pageVO;
                        listItem.Text = (i + 1).ToString();
                        this.listViewPagesPreview.Items.Add(listItem);
                    }

                }
                // IsUpdate forces a full rebuild even after the Tag-only path above, and is then
                // cleared so the next call uses the normal rules.
                if (IsUpdate)
                {
                    this.listViewPagesPreview.Items.Clear();
                    List<PageVO> pagevos = projectVO.Pages;

                    for (int i = 0; i < pagevos.Count; i++)
                    {
                        PageVO pageVO = pagevos[i];
                        ListViewItem listItem = new ListViewItem();
                        listItem.ImageIndex = 0;
                        listItem.Tag = pageVO;
                        listItem.Text = (i + 1).ToString();
                        this.listViewPagesPreview.Items.Add(listItem);
                    }
                    IsUpdate = false;
                }
            }

        }

        /// <summary>
        /// 更新 
        /// </summary>
        /// <param name="drawObject"></param>
        private void UpdateDrawItemsPreview(DrawObject drawObject)
        {
            // Nothing is repainted unless the manager tab is showing.
            if (tabControlExtra.SelectedTab != tabPageManager)
                return;
            if (drawObject != null)
            {
                // Invalidates every row whose Tag equals the object, not just the first match.
                foreach (ListViewItem item in listViewDrawItems.Items)
                {
                    if (drawObject.Equals(item.Tag))
                    {
                        listViewDrawItems.Invalidate(item.Bounds);
                    }
                }
            }

        }

        /// <summary>
        /// 更新 
        /// </summary>
        /// <param name="pageVO"></param>
        private void UpdatePagesPreview(PageVO pageVO)
        {
            // Ignores null pages and does nothing unless the page-list tab is showing.
            if (pageVO == null || tabControlExtra.SelectedTab != this.tabPageLabelList)
                return;

            // Only the first matching row is invalidated; the loop stops there.
            foreach (ListViewItem item in listViewPagesPreview.Items)
            {
                if (pageVO.Equals(item.Tag))
                {
                    listViewPagesPreview.Invalidate(item.Bounds);
                    break;
                }
            }
        }


        private void listViewPagesPreview_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

            // All exceptions in this handler are swallowed, so a failure leaves the document on
            // whatever page it had reached.
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
                if (this.listViewPagesPreview.SelectedItems.Count > 0)
                {
                    ListViewItem li = this.listViewPagesPreview.SelectedItems[0];
                    // When the Tag is null, these two calls are skipped, but
                    // SelectTabPageMultiStage below still runs with a null page.
                    if (li.Tag != null)
                    {
                        MainForm.Instance.CurrentActivatedPaintDocument.SetDrawTextNoInEdit(li.Tag as PageVO);
                        MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPage(li.Tag as PageVO);
                    }
                    // After a page switch, every barcode on the canvas rebuilds its bitmap for the
                    // new page.
                    for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
                    {
                        DrawObject drawObject = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i];
                        if(drawObject is DrawBarCode)
                        {
                            //修复一个图片延迟问题，反正也会重新加载图片，直接置空，不显示，
                            (drawObject as DrawBarCode)._tmpImage = null;
                            (drawObject as DrawBarCode).InitBitmap();
                        }
                    }
                
                    MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPageMultiStage(li.Tag as PageVO);



                }
            }
            catch
            {

            }
           
        }

        /// <summary>
        /// 加载收藏夹列表
        /// </summary>
        private void LoadFavorites()
        {
            // Rows carry no text. listViewFavorite_DrawItem paints everything from the FavoriteVO
            // stored in the Tag.
            var list = FavoriteManager.LoadFavoriteList();

            listViewFavorites.Items.Clear();
            foreach (var v in list)
            {
                ListViewItem li = new ListViewItem();
                li.Tag = v;
                listViewFavorites.Items.Add(li);
            }

        }

        /// <summary>
        /// Paints one favorite: a highlight, an inset outline, the object scaled into the left half
        /// of the row, and its display name in the right half.
        /// </summary>
        private void listViewFavorite_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (e.ItemIndex < 0)
                return;
            ListViewItem li = e.Item;
            Graphics g = e.Graphics;

            FavoriteVO vo = (FavoriteVO)li.Tag;
            DrawObject drawObject;
            try
            {
                // The object is deserialized from JSON on every repaint. If the JSON does not
                // parse, the row is left unpainted.
                drawObject = (DrawObject)JsonConvert.DeserializeObject(vo.Json, jsonSerializerSettings);
            }
            catch (System.Exception)
            {
                return;
            }

            Rectangle bounds = new Rectangle(li.Bounds.Location, li.Bounds.Size);
            // Widens the row rectangle to the list's full width so the highlight spans the whole
            // row.
            bounds.Width = this.listViewFavorites.Width;

            if (li.Selected)
            {
                g.FillRectangle(Brushes.LightBlue, bounds);
            }
            else
            {
                g.FillRectangle(Brushes.White, bounds);
            }

            // Draws the outline 3 pixels inside the row on every side.
            g.DrawRectangle(Pens.LightBlue, bounds.X + 3, bounds.Y + 3, li.Bounds.Width - 7, bounds.Height - 7);

            // draw object bounds
            Rectangle drawBounds = new Rectangle(bounds.X, bounds.Y, bounds.Width / 2, bounds.Height);
            Rectangle drawDispName = new Rectangle(bounds.X + bounds.Width / 2, bounds.Y, bounds.Width / 2, bounds.Height);
            drawBounds.Inflate(-3, -3);

            // Scale factors that fit the object into the left half. Example: a 200x60 row gives a
            // 100x60 half, which shrinks to 94x54. A 200x50 object then gives ratioX 0.47 and
            // ratioY 1.08.
            float ratioX = (float)drawBounds.Width / drawObject.Bounds.Width;
            float ratioY = (float)drawBounds.Height / drawObject.Bounds.Height;

            // The smaller ratio is used so both sides fit, and the object is centered along the
            // other axis. In the example, 0.47 is used, the scaled height is 23.5, and the
            // vertical offset is (54-23.5)/2 = 15.25.
            if (ratioX < ratioY)
            {
                g.ScaleTransform(ratioX, ratioX);
                // MatrixOrder.Append applies the translation after the scale, so the offsets are
                // in row pixels. Subtracting Bounds times the ratio moves the object's own
                // top-left corner to the target point.
                g.TranslateTransform(
                    -drawObject.Bounds.X * ratioX + drawBounds.X,
                    -drawObject.Bounds.Y * ratioX + (drawBounds.Height - ratioX * drawObject.Bounds.Height) * 0.5f + drawBounds.Y,
                    MatrixOrder.Append);
            }
            else
            {
                g.ScaleTransform(ratioY, ratioY);
                g.TranslateTransform(
                    -drawObject.Bounds.X * ratioY + (drawBounds.Width - ratioY * drawObject.Bounds.Width) * 0.5f + drawBounds.X,
                    -drawObject.Bounds.Y * ratioY + drawBounds.Y,
                    MatrixOrder.Append);
            }

            // DrawShearBox objects are painted with Draw instead of DrawPreview.
            if (drawObject is DrawShearBox)
            {
                drawObject.Draw(g);
            }
            else
            {
                drawObject.DrawPreview(g);
            }

            // Resets the transform so the name text below is not scaled or shifted.
            g.ResetTransform();

            StringFormat strFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Center;
            // Inflate then Offset moves the left edge 10 pixels inward and leaves the right edge
            // where it was.
            drawDispName.Inflate(-5, 0);
            drawDispName.Offset(5, 0);
            // The stored display name is also passed through the language lookup before it is
            // drawn.
            g.DrawString(MultiLanguage.GetContorlText(vo.DisplayName), li.Font, Brushes.Black, drawDispName, strFormat);
        }

        private void listViewFavorites_SelectedIndexChanged(object sender, EventArgs e)
        {


        }
        private void listViewFavorite_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DrawArea == null) return;
            if (listViewFavorites.SelectedItems.Count == 0)
                return;

            try
            {
                // Only a left double-click adds the favorite. A fresh object is deserialized each
                // time, so every click adds a separate copy, and parse failures are silently
                // ignored.
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    ListViewItem item = listViewFavorites.SelectedItems[0];
                    var favoriteVO = (FavoriteVO)item.Tag;
                    var drawObject = (DrawObject)JsonConvert.DeserializeObject(favoriteVO.Json, jsonSerializerSettings);
                    DrawArea.AddNewObject(drawObject, false, true);
                    DrawArea.Invalidate();
                }
            }
            catch
            { 

            }



        }
        private void btnAdd2Favorite_Click(object sender, EventArgs e)
        {
            AddDrawObject2Favorite();
        }

        public void AddDrawObject2Favorite()
        {
            if (DrawArea == null) return;
            if (DrawArea.SelectionObjects.Count == 0)
                return;

            // Only the first selected object is saved as a favorite.
            DrawObject drawObject = DrawArea.SelectionObjects[0];
            // A return value of -1 means the object is already stored. The user is told, and the
            // list is not reloaded.
            if (FavoriteManager.AddDrawObject(drawObject) == -1)
            {
                MessageBox.Show(this.FindForm(), MultiLanguage.GetContorlText("对象已存在，无需重复添加！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK);
                return;
            }
            LoadFavorites();
        }

        private void OnDrawItemsChanged(DrawItemsChangedEvent ev)
        {
            if (DrawArea == null) return;
            // Repaints only when the active layer has as many graphics as the list has rows.
            // Otherwise the event is ignored.
            if (DrawArea.ActiveLayer.Graphics.Count == listViewDrawItems.Items.Count)
            {
                UpdateDrawItemsPreview(ev.DrawObject);
            }
        }
        private void OnDrawItemSelectedChanged(DrawItemSelectedChangedEvent ev)
        {
            DrawObject drawObject = ev.DrawObject;
            // _ignoreFlag stays raised while rows are reselected from the canvas selection.
            _ignoreFlag = true;
            foreach (ListViewItem item in listViewDrawItems.Items)
            {
                // A null object clears the selection of every row. Otherwise the first matching
                // row takes the object's Selected state and the loop stops.
                if (drawObject == null)
                {
                    item.Selected = false;
                }
                else if (drawObject.Equals(item.Tag))
                {
                    item.Selected = drawObject.Selected;
                    break;
                }
            }
            _ignoreFlag = false;
        }

        private void OnProjectPageChanged(ProjectPageChangedEvent e)
        {
            UpdatePagesPreview(e.PageVO);
        }

        bool _ignoreFlag = false;
        private Vellevia.EventBus.SubscriptionToken _token;
        /// <summary>
        /// Row preview bitmaps keyed by the row index as a string (for example "5" for row 5). The
        /// cache is filled by GetPagePreviewBitmap and emptied by InitDrawItemsPreview.
        /// </summary>
        private Dictionary<string, Bitmap> excelBitmapList = new Dictionary<string, Bitmap>();

        private void listViewDrawItems_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                if (listViewDrawItems.SelectedItems.Count > 0)
                {
                    ListViewItem li = listViewDrawItems.SelectedItems[0];
                    // Selecting a preview row sends the document to that row's multi-stage page.
                    // Any exception is swallowed.
                    if(li.Tag!=null)MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPageMultiStage(li.Tag as PageVO);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion


        #region 界面操作
        private void OnSwitchLanguage(SwitchLanguageEvent ev)
        {
            Localize(ev.Language);
        }

        /// <summary>
        /// 本地化处理
        /// </summary>
        private void Localize(string language)
        {
            // Sets the UI culture of the calling thread only. CultureInfo.GetCultureInfo throws
            // for an unknown culture name.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(language);

            TabText = "";

        }
        private void SideToolForm_Activated(object sender, EventArgs e)
        {
            // Gives keyboard focus back to the active document whenever this window is activated
            // or entered.
            MainForm.Instance.CurrentActivatedPaintDocument?.Focus();
        }

        private void SideToolForm_Enter(object sender, EventArgs e)
        {
            MainForm.Instance.CurrentActivatedPaintDocument?.Focus();
        }

        private void tabControlExtra_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage tabPage;
            tabPage = tabControlExtra.TabPages[tabControlExtra.SelectedIndex];
            if (MultiLanguage.DefaultLanguage != "Chinese" && tabPage.AccessibleName == "收藏夹")
            {
                // Every selection of the favorites page under a non-Chinese language subtracts
                // another 20 pixels from the favorites list height.
                listViewFavorites.Height = listViewFavorites.Height - 20;
            }
            // The row-preview page is rebuilt each time it is selected, and the object list is
            // refreshed each time its page is selected.
            if (tabControlExtra.SelectedTab == tabExcelControl)
            {
                this.InitDrawItemsPreview();
            }
            else if(tabControlExtra.SelectedTab == tabPageObject)
            {
                RefreshlistViewObject();
            }

            // The tab's current tooltip text is used as the key for its own translation.
            tabPage.ToolTipText = MultiLanguage.GetContorlText(tabPage.ToolTipText);
        } 
      

        void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Black, e.Bounds);
        }

        private void SideToolForm_DockStateChanged(object sender, EventArgs e)
        {
        }



        #endregion

        /// <summary>
        /// Paints one row-preview entry: the background, the row's cached page bitmap fitted into
        /// the left area, an optional copies label on the right, and the row number on the left.
        /// </summary>
        private void listViewDrawItems_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
           
            try
            {
                if (e.ItemIndex < 0 || e.ItemIndex >= listViewDrawItems.Items.Count)
                    return;
                GC.Collect();
                Graphics g = e.Graphics;

                ListViewItem li = listViewDrawItems.Items[e.ItemIndex];

                // li.ImageList is the small image list this list shares with the favorites and
                // object lists, so the 248x100 size applies to all three. In Details view the row
                // height follows this image height.
                li.ImageList.ImageSize = new Size(248, 100);
                PageVO pageVO = li.Tag as PageVO;

                // draw background
                Rectangle bounds = new Rectangle(li.Bounds.Location, li.Bounds.Size);
                if (li.Selected)
                {
                    g.FillRectangle(Brushes.LightBlue, bounds);
                }
                else
                {
                    g.FillRectangle(Brushes.White, bounds);
                }

                // draw whole page
                Bitmap bmp = GetPagePreviewBitmap(pageVO);
                if (bmp == null)
                    return;

                Rectangle drawBounds = new Rectangle(li.Bounds.X, li.Bounds.Y, li.Bounds.Width, li.Bounds.Height);
                drawBounds.Inflate(-3, -3);
                // Reserves 50 pixels, or 100 when print counts exist on the row-preview tab, for
                // the labels. Example: a 248x100 row shrinks to 242x94, so maxWidth is 192 or 142.
                int maxWidth = drawBounds.Width - 50;
                if (tabControlExtra.SelectedTab == tabExcelControl)
                    if (array != null && array[0] != null)
                    {
                        maxWidth = drawBounds.Width - 100;
                    } 
               
                // Compares aspect ratios to choose which side limits the fit. Example: an 800x200
                // bitmap (ratio 4) against 192/94 ≈ 2.04 is width-limited, giving 192x48 placed
                // (94-48)/2 = 23 pixels down.
                if (bmp.Width * 1.0f / bmp.Height > maxWidth * 1.0f / drawBounds.Height)
                {
                    int wWidth = maxWidth;
                    int wHeight = (int)((float)bmp.Height * maxWidth / (float)bmp.Width);

                    using (Bitmap dbmp = new Bitmap(bmp, wWidth, wHeight))
                    {
                        float top = ((float)(drawBounds.Height - dbmp.Height)) / 2;

                        // drawBounds.Left equals drawBounds.X, so the image starts at 2·X + 30.
                        // With X = 3 that is 36, which leaves room for the number label.
                        Rectangle dbBouds = new Rectangle(drawBounds.X + drawBounds.Left + 30, (int)(drawBounds.Y + top), dbmp.Width - 3, dbmp.Height - 3);
                        g.DrawImage(dbmp, dbBouds);
                        g.DrawRectangle(Pens.Gray, dbBouds);
                        
                    }
                }
                else
                {
                    // Height-limited case. Example: a 200x400 bitmap in 94 pixels of height
                    // becomes 47x94 and is centered within maxWidth, (192-47)/2 = 72.5, plus X and
                    // the 30-pixel label gap.
                    int wWidth = (int)((float)bmp.Width * drawBounds.Height / (float)bmp.Height);
                    int wHeight = drawBounds.Height;

                    using (Bitmap dbmp = new Bitmap(bmp, wWidth, wHeight))
                    {
                        float left = ((float)(maxWidth - dbmp.Width)) / 2;

                        Rectangle dbBouds = new Rectangle((int)(drawBounds.X + left + 30), drawBounds.Y, dbmp.Width - 3, dbmp.Height - 3);
                        g.DrawImage(dbmp, dbBouds);
                        g.DrawRectangle(Pens.Gray, dbBouds);
                    }
                }


                Rectangle rect = new Rectangle(e.Bounds.X, e.Item.Bounds.Y + (e.Item.Bounds.Height - 20) / 2, 100, 20);
                StringFormat strFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;

                try
                {

                    // The copies label is drawn only on the row-preview tab and only when the
                    // first count is present.
                    if (tabControlExtra.SelectedTab == tabExcelControl)
                    {
                        if (array != null && array[0] != null)
                        {
                            for (int i = 0; i < array.Length; i++)
                            {
                                // Null counts are replaced with 1 in the shared array, so later
                                // repaints also see 1.
                                if (array[i] == null) array[i] = 1;
                            }
                            SizeF s;
                            using (Graphics measureGraphics = this.CreateGraphics())
                            {
                                // Measures the label at 8 points so it can be right-aligned 15
                                // pixels from the row's right edge. A row index past the end of
                                // array is caught by the surrounding try.
                                s = measureGraphics.MeasureString("份数：" + array[e.ItemIndex]?.ToString(), new Font(li.Font.FontFamily, 8, li.Font.Style));
                            }
                            rect = new Rectangle((int)(e.Bounds.X + (e.Item.Bounds.Width - 15 - s.Width)), e.Item.Bounds.Y + (e.Item.Bounds.Height - 20) / 2, 100, 20);

                            g.DrawString("份数：" + array[e.ItemIndex]?.ToString(), new Font(li.Font.FontFamily, 8, li.Font.Style), Brushes.Black, rect, strFormat);

                        }

                    }
                }
                catch
                {

                }
                // Rebuilds the rectangle for the number label, for example "1.", with a 10-pixel
                // left margin.
                rect = new Rectangle(e.Bounds.X, e.Item.Bounds.Y + (e.Item.Bounds.Height - 20) / 2, 100, 20);
                rect.Inflate(-5, 0);
                rect.Offset(5, 0);
                g.DrawString((e.ItemIndex + 1).ToString()+".", li.Font, Brushes.Black, rect, strFormat);
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // A garbage collection is forced both before and after each row paint.
                GC.Collect();
            }
        }

        /// <summary>
        /// Renders one page thumbnail from scratch on every repaint (there is no cache). The page's
        /// JSON items are replayed into an off-screen bitmap, which is rotated for landscape and
        /// scaled into the row with the page number to its right.
        /// </summary>
        private void listViewPagesPreview_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
           
            try
            {
                GC.Collect();
                if (e.ItemIndex < 0)
                    return;

                Graphics g = e.Graphics;
                ListViewItem li = listViewPagesPreview.Items[e.ItemIndex];

                li.ImageList.ImageSize = new Size(248, 100);
                PageVO pageVO = li.Tag as PageVO;

                // draw background
                Rectangle bounds = new Rectangle(li.Bounds.Location, li.Bounds.Size);
                if (li.Selected)
                {
                    g.FillRectangle(Brushes.LightBlue, bounds);
                }
                else
                {
                    g.FillRectangle(Brushes.White, bounds);
                }


                // draw whole page

                Rectangle drawBounds = new Rectangle(li.Bounds.X, li.Bounds.Y, li.Bounds.Width, li.Bounds.Height);
                drawBounds.Inflate(-3, -3);
                // Length comes from the page's own PageLength, or from the tape length when
                // PageLength is 0, times DPI. Example: PageLength 0, TapeLength 50 and DPI 8 give
                // 400 pixels. TapeWidth 12 gives a height of 96.
                int newWidth = (int)((pageVO.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : pageVO.PageLength) * DrawArea.DPI) ;
                int newHeight = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                // Landscape swaps the two sides, so the example becomes 96 wide by 400 high.
                if (DrawArea.PageBackground.Orientation == Orientation.Landscape)
                {
                    newWidth = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                     newHeight =  (int)((pageVO.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : pageVO.PageLength) * DrawArea.DPI) ;
                }

                // When the paper holds more than one label in either direction, the whole paper
                // bounds are used instead.
                if (DrawArea.PageBackground.Model.VCount > 1 || DrawArea.PageBackground.Model.HCount > 1)
                {
                    newHeight = DrawArea.PageBackground.PaperBounds.Height;
                    newWidth = DrawArea.PageBackground.PaperBounds.Width;
                }

                // A zero-sized Bitmap cannot be constructed, so empty pages are skipped.
                if (newWidth * newHeight == 0) return;
                Bitmap bmp = new Bitmap(newWidth, newHeight);
                Graphics bmpGraphics = Graphics.FromImage(bmp);

                bmpGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));
                if (!DrawArea.PageAutoSize)
                {
                    Pen dashPen = new Pen(Color.Gray);
                    dashPen.DashStyle = DashStyle.Dash;

                    // Converts the padding to pixels so the dashed frame starts at
                    // PaperAvailableBounds and ends short of the padded edges.
                    int pl = (int)((DrawArea.PageBackground.Model.Padding.Left + DrawArea.PageBackground.Model.Padding.Right) * DrawArea.DPI);
                    int ph = (int)((DrawArea.PageBackground.Model.Padding.Top + DrawArea.PageBackground.Model.Padding.Bottom) * DrawArea.DPI);
                    bmpGraphics.DrawRectangle(dashPen, new Rectangle(DrawArea.PaperAvailableBounds.X, DrawArea.PaperAvailableBounds.Y, newWidth- pl, newHeight- ph));
                }
                // draw items
                for (int i = 0; i < pageVO.Items.Count; i++)
                {
                    DrawItemVO vo = pageVO.Items[i];
                    DrawObject drawObject = (DrawObject)JsonConvert.DeserializeObject(vo.Json, jsonSerializerSettings);
                    if (drawObject is DrawBarCode)
                    {
                        // Barcodes bound to the data table are switched to this page's RowIndex
                        // before their bitmap is built.
                        if (((DrawBarCode)drawObject).IsBdExcel) (drawObject as DrawBarCode).UpdateExcelBarCode(pageVO.RowIndex, ((DrawBarCode)drawObject).IsMerge, ((DrawBarCode)drawObject).IsIncludeTitle);
                        (drawObject as DrawBarCode).InitBitmap();
                    }
                    
                    drawObject.ApplyChanged();
                    drawObject.DrawPreview(bmpGraphics);
                }
 
                if (DrawArea.PageBackground.Orientation == Orientation.Landscape)
                {
                    // Rotates the landscape bitmap by 270 degrees, turning the 96x400 example into
                    // 400x96 so its long side is horizontal.
                    bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }

                if (bmp.Width * 1.0f / bmp.Height > drawBounds.Width * 1.0f / drawBounds.Height)
                {
                    // For one printer series, 50 pixels are taken off the width and the image is
                    // shifted 50 pixels to the right.
                    int wWidth = MainForm.Instance._currentPrinter == PrinterSeries.B50M ? drawBounds.Width - 50 : drawBounds.Width;
                    int wHeight = (int)((float)bmp.Height * drawBounds.Width / (float)bmp.Width);
                    using (Bitmap dbmp = new Bitmap(bmp, wWidth, wHeight))
                    {
                        float top = ((float)(drawBounds.Height - dbmp.Height)) / 2;
                        Rectangle dbBouds = new Rectangle(MainForm.Instance._currentPrinter == PrinterSeries.B50M ? drawBounds.X + 50 + drawBounds.Left : drawBounds.X + drawBounds.Left, (int)(drawBounds.Y + top), dbmp.Width - 3, dbmp.Height - 3);
                        g.DrawImage(dbmp, dbBouds);
                        g.DrawRectangle(Pens.Gray, dbBouds);
                        dbmp.Dispose();
                        bmp.Dispose();
                    }
                }
                else
                {
                    int wWidth = (int)((float)bmp.Width * drawBounds.Height / (float)bmp.Height);
                    int wHeight = drawBounds.Height;
                    using (Bitmap dbmp = new Bitmap(bmp, wWidth, wHeight))
                    {
                        float left = ((float)(drawBounds.Width - dbmp.Width)) / 2;
                        Rectangle dbBouds = new Rectangle((int)(drawBounds.X + left), drawBounds.Y, dbmp.Width - 3, dbmp.Height - 3);
                        g.DrawImage(dbmp, dbBouds);
                        g.DrawRectangle(Pens.Gray, dbBouds);
                        dbmp.Dispose();
                        bmp.Dispose();
                    }
                }


                // The page number label sits to the right of drawBounds and is 50 pixels wide.
                Rectangle rect = new Rectangle(e.Bounds.X + drawBounds.Width, e.Item.Bounds.Y + (e.Item.Bounds.Height / 2 - 8), 50, 20);

                StringFormat strFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;
                rect.Inflate(-5, 0);
                rect.Offset(5, 0);
                g.DrawString(li.Text, li.Font, Brushes.Black, rect, strFormat);
                bmp.Dispose();
            }
            catch (System.Exception)
            {
            }
            finally
            {
                GC.Collect();
            }
        }

        private Bitmap GetPagePreviewBitmap(PageVO pageVO)
        {

            try
            {
                // Returns the cached bitmap for this RowIndex when present. Otherwise it renders
                // the bitmap, caches it and returns it. Any exception yields null and caches
                // nothing.
                if (pageVO == null) return null;

                if (excelBitmapList.ContainsKey(pageVO.RowIndex.ToString()))
                {
                    return excelBitmapList[pageVO.RowIndex.ToString()];
                }
                
                Rectangle bounds = DrawArea.PageBackground.PaperAvailableBounds;
                Rectangle drawBounds = DrawArea.PaperAvailableBounds;
                // With PageAutoSize on, the length is at least 100 before scaling. Example:
                // TapeLength 40 gives 100×DPI with auto size and 40×DPI without.
                int newWidth = DrawArea.PageAutoSize ? (int)(Math.Max(100.0f, DrawArea.PageBackground.Model.TapeLength) * DrawArea.DPI) : (int)(DrawArea.PageBackground.Model.TapeLength * DrawArea.DPI);
                int newHeight = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                if (DrawArea.PageBackground.Orientation == Orientation.Landscape)
                {
                    newHeight = (int)((pageVO.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : pageVO.PageLength) * DrawArea.DPI);
                    newWidth = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                }
 

                // For three printer series, a per-row length can come from the data table instead
                // of the tape settings.
                if (MainForm.Instance._currentPrinter == PrinterSeries.B70 || MainForm.Instance._currentPrinter == PrinterSeries.B32
                    || MainForm.Instance._currentPrinter == PrinterSeries.B30)
                {

                    try
                    {
                        object[] arr = null;
                        for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                        {
                            string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                            // Looks for the first column whose text contains "段长" and takes that
                            // column's value from every row.
                            if (ShareMemery.PrintExcel.ExcelData.Columns[columnName].ToString().Contains("段长"))
                            {
                                if (arr == null)
                                {
                                    arr = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                }
                                arr = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                       select d.Field<object>(columnName)).ToArray();
                                break;

                            }

                        }
                        // The data lengths are used only if the first row's value is not empty.
                        // This row's value must then parse as a float, or the tape-based size
                        // stays.
                        if (arr != null && arr[0] != null && !string.IsNullOrEmpty(arr[0].ToString()))
                        {
                            float len;
                            if (float.TryParse(arr[pageVO.RowIndex].ToString(), out len))
                            {
                                // Example: len 60 gives 100×DPI with auto size and 60×DPI without.
                                // In landscape, the height becomes 60×DPI (50×DPI when len is 0).
                                // The dashed frame shrinks to (60-4)×DPI along the length.
                                newWidth = DrawArea.PageAutoSize ? (int)(Math.Max(100.0f, len) * DrawArea.DPI) : (int)(len * DrawArea.DPI);
                                if (DrawArea.PageBackground.Orientation == Orientation.Landscape)
                                {
                                    newWidth = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                                    newHeight = (int)((len == 0 ? 50.0f : len) * DrawArea.DPI);
                                    drawBounds.Height = (int)((len - 4) * DrawArea.DPI);
                                }
                                else
                                {
                                    drawBounds.Width = (int)((len - 4) * DrawArea.DPI);
                                }
                            }

                        }
                    }
                    catch (System.Exception)
                    {
                    }


                }
                // Only VCount is checked here. The page-list renderer also checks HCount.
                if (DrawArea.PageBackground.Model.VCount > 1)
                {
                   
                        newHeight = DrawArea.PageBackground.PaperBounds.Height;
                        newWidth = DrawArea.PageBackground.PaperBounds.Width;
 
                }

                Bitmap bmp = new Bitmap(newWidth, newHeight );
                Graphics bmpGraphics = Graphics.FromImage(bmp);

                bmpGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width , bmp.Height ));
                // The dashed frame marks drawBounds, possibly shortened above, when the page does
                // not auto-size.
                if (!DrawArea.PageAutoSize)
                {
                    Pen dashPen = new Pen(Color.Gray);
                    dashPen.DashStyle = DashStyle.Dash;
                    bmpGraphics.DrawRectangle(dashPen, drawBounds);
                }
                // draw items
                for (int i = 0; i < pageVO.Items.Count; i++)
                {
                    DrawItemVO vo = pageVO.Items[i];
                    DrawObject drawObject = (DrawObject)JsonConvert.DeserializeObject(vo.Json, jsonSerializerSettings);
                    if (drawObject is DrawBarCode)
                    {
                        if (drawObject.IsBdExcel) (drawObject as DrawBarCode).UpdateExcelBarCode(pageVO.RowIndex, ((DrawBarCode)drawObject).IsMerge, ((DrawBarCode)drawObject).IsIncludeTitle);
                        (drawObject as DrawBarCode).InitBitmap();
                        drawObject.ApplyChanged();
                    }
                    // Text bound to the data table is filled with this row's value. Wrapped text
                    // fits into its own width; other text gets the paper's available width.
                    if (drawObject is DrawText && ((DrawText)drawObject).IsBdExcel)
                    {
                        if ((drawObject as DrawText).IsWordWrap)
                        {
                            (drawObject as DrawText).FitBounds = true;
                            (drawObject as DrawText).FitFontSize = true;
                            (drawObject as DrawText).UpdateExcelText(pageVO.RowIndex, pageVO.IsMerge, pageVO.IncludeTitle, (int)drawObject.Bounds.Width);
                        }
                        else
                        {
                            (drawObject as DrawText).UpdateExcelText(pageVO.RowIndex, pageVO.IsMerge, pageVO.IncludeTitle, bounds.Width);
                        }
                    }
                    drawObject.ApplyChanged();
                    drawObject.DrawPreview(bmpGraphics);
                }

                if (DrawArea.PageBackground.Orientation == Orientation.Landscape)
                {
                    bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                // The ContainsKey check at the top keeps this Add from meeting a duplicate key.
                excelBitmapList.Add(pageVO.RowIndex.ToString(), bmp);
                return bmp;

            }
            catch (Exception)
            {
                return null;
            }


        }

        private void btnDeleteFavorite_Click(object sender, EventArgs e)
        {
            if (listViewFavorites.SelectedItems.Count == 0)
                return;

            // Asks for confirmation; Cancel leaves the favorite in place.
            DialogResult dr = MessageBox.Show(MultiLanguage.GetContorlText("确定要删除吗"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);

            if (dr == DialogResult.Cancel)
                return;

            ListViewItem item = listViewFavorites.SelectedItems[0];
            FavoriteVO vo = (FavoriteVO)item.Tag;

            // Favorites are removed by Guid, and the list is then reloaded from FavoriteManager.
            FavoriteManager.RemoveDrawObject(vo.Guid);

            LoadFavorites();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            ReName();
        }

        public void ReName()
        {
            if (listViewFavorites.SelectedItems.Count == 0)
                return;

            ListViewItem item = listViewFavorites.SelectedItems[0];
            FavoriteVO vo = (FavoriteVO)item.Tag;

            // The rename dialog starts from the current display name. Only OK stores the new name
            // and reloads the list.
            CommonRenameDialog dlg = new CommonRenameDialog(vo.DisplayName);
            if (dlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                FavoriteManager.RenameDrawObject(vo.Guid, dlg.NewName);
                LoadFavorites();
            }

        }


        #region 界面调整
        private void SideToolForm_SizeChanged(object sender, EventArgs e)
        {
            auto.controlAutoSize(this);
        }
        private void listViewFavorites_SizeChanged(object sender, EventArgs e)
        {
            // Sets the single column 4 pixels narrower than the list so it fills the row without
            // overflowing, then hides the horizontal bar.
            listViewFavorites.Columns[0].Width = listViewFavorites.Width - 4;
            ShowScrollBar(listViewFavorites.Handle, SB_HORZ, 0);
        }

        private void listViewPagesPreview_SizeChanged(object sender, EventArgs e)
        {
             listViewPagesPreview.Columns[0].Width = listViewPagesPreview.Width - 4;
             ShowScrollBar(listViewPagesPreview.Handle, SB_HORZ, 0);
        }

        private void listViewDrawItems_SizeChanged(object sender, EventArgs e)
        {
            // Guards against a list with no columns before resizing column 0.
            if (listViewDrawItems.Columns.Count != 0)
            {
                listViewDrawItems.Columns[0].Width = listViewDrawItems.Width - 4;
                ShowScrollBar(listViewDrawItems.Handle, SB_HORZ, 0);
            }
            
        }
 
        #endregion 

        private void btnAddPage_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
            // The focused row's text is its 1-based page number. Example: focused row "3" calls
            // InsertSubPage(3). With no focused row, a page is appended.
            if (this.listViewPagesPreview.FocusedItem != null)
                MainForm.Instance.CurrentActivatedPaintDocument.InsertSubPage(Convert.ToInt32(this.listViewPagesPreview.FocusedItem.Text));
            else
                MainForm.Instance.CurrentActivatedPaintDocument.CreateNewSubPage();
        }

        private void btnCopyAddPage_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
            MainForm.Instance.CurrentActivatedPaintDocument.CopyToNewPages();
        }

        private void btnDelPage_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
            // Deletes the document's current sub-page only after OK.
            DialogResult dr = MessageBox.Show(MultiLanguage.GetContorlText("确定要删除吗"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);

            if (dr == DialogResult.Cancel)
                return;

            MainForm.Instance.CurrentActivatedPaintDocument.DeleteCurrentSubPage();
        }

        private void btnRenameObject_Click(object sender, EventArgs e)
        {
        }

        private void addPageMenuItem_Click(object sender, EventArgs e)
        {
            // Same insert-or-append rule as btnAddPage_Click.
            if (this.listViewPagesPreview.FocusedItem != null)
                MainForm.Instance.CurrentActivatedPaintDocument.InsertSubPage(Convert.ToInt32(this.listViewPagesPreview.FocusedItem.Text));
            else
                MainForm.Instance.CurrentActivatedPaintDocument.CreateNewSubPage();
        }

        private void AddMutilPageMenuItem_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
            AddMutliPageForm dialog = new AddMutliPageForm();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // Appends n pages one at a time; a count of 0 appends none.
                int n = (int)dialog.nudCount.Value;
                for (int i = 0; i < n; i++)
                {
                    MainForm.Instance.CurrentActivatedPaintDocument.CreateNewSubPage();
                }
            }
        }

        private void deletePageMenuItem_Click(object sender, EventArgs e)
        {
            if(MainForm.Instance.CurrentActivatedPaintDocument == null)return;
            // Passes the click to the document's own page-menu handlers with the original sender
            // and arguments.
            MainForm.Instance.CurrentActivatedPaintDocument.tsmPagesDelete_Click(sender,e);
        }

        private void deleteFllowPageMenuItem_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
            MainForm.Instance.CurrentActivatedPaintDocument.tsmDeleteAfterPages_Click(sender,e);
        }

        public void listViewPagesPreview_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void PreviewPageMenu_Opening(object sender, CancelEventArgs e)
        {
            // Does nothing while no page row is selected.
            if (listViewPagesPreview.SelectedItems.Count == 0 || listViewPagesPreview.SelectedItems[0].Tag == null) return;
            // Copy settings are available only for pages that are not multi-stage.
            printSettingToolStripMenuItem.Enabled = !(listViewPagesPreview.SelectedItems[0].Tag as PageVO).IsMultiStage;
            // Hides the apply-length item for five printer series unless MultiLanguage.IsMinimal
            // is true. Nothing here makes it visible again.
            if (MultiLanguage.IsMinimal == false && ((MainForm.Instance._currentPrinter == PrinterSeries.B21M || MainForm.Instance._currentPrinter == PrinterSeries.B3M || MainForm.Instance._currentPrinter == PrinterSeries.B40M || MainForm.Instance._currentPrinter == PrinterSeries.B40M_6) || MainForm.Instance._currentPrinter == PrinterSeries.SplusV40)) tsbApplyLength.Visible = false;
            for (int i = 0; i < PreviewPageMenu.Items.Count; i++)
            {
                // Each item's current text is used as the translation key, every time the menu
                // opens.
                PreviewPageMenu.Items[i].Text = MultiLanguage.GetContorlText(PreviewPageMenu.Items[i].Text);
            }
        }

        private void printSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(listViewPagesPreview.SelectedItems.Count > 0)) return;

            // The dialog starts from the page's stored copy count. OK writes the new count
            // straight into the selected PageVO.
            PrintCopies dialog = new PrintCopies(((PageVO)listViewPagesPreview.SelectedItems[0].Tag).PageCopy);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                int count = (int)dialog.nudCopy.Value;
                ListViewItem item = listViewPagesPreview.SelectedItems[0];
                PageVO pageVO = item.Tag as PageVO;
                pageVO.PageCopy = count;
            }
        }

        private void tsbApplyLength_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the current page's length to every page of the project, reinitializes the
                // project and refreshes the page list. Exceptions are swallowed.
                for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Count; i++)
                {
                    MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages[i].PageLength = DrawArea.CurrentPageVO.PageLength;
                }
                MainForm.Instance.CurrentActivatedPaintDocument.InitProject();
                InitPagesPreview(MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO);
            }
            catch 
            {

            }
        }

        /// <summary>
        /// 刷新对象列表
        /// </summary>
        public void RefreshlistViewObject()
        {
            // Works only while the object tab is showing.
            if (tabControlExtra.SelectedTab != tabPageObject ) return;
            // A rebuild is skipped only when the row count already matches and exceeds 20.
            // Example: 25 objects with 25 rows are kept, while 10 objects are always rebuilt.
            if (listViewObject.Items.Count == DrawArea.items.Count && DrawArea.items.Count > 20) return;
            // The handler is detached during the rebuild so that setting Selected does not raise
            // it. Rows carry no Tag; a row's index is its index in DrawArea.items.
            listViewObject.SelectedIndexChanged -= listViewObject_SelectedIndexChanged;
            this.listViewObject.Items.Clear();
            for (int i = 0; i < DrawArea.items.Count; i++)
            {
                ListViewItem li = new ListViewItem();
                li.Selected = DrawArea.items[i].Selected;
                listViewObject.Items.Add(li);
            }
            listViewObject.SelectedIndexChanged += listViewObject_SelectedIndexChanged;
            this.listViewObject.Invalidate();

        }
        /// <summary>
        /// 绘制对象预览缩略图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewObject_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            try
            {
                GC.Collect();
                if (e.ItemIndex < 0 || e.ItemIndex > DrawArea.items.Count)
                    return;
                
                ListViewItem li = e.Item;
                Graphics g = e.Graphics;
                // Draws the live canvas object at this row's index.
                DrawObject drawObject = DrawArea.items[e.ItemIndex];
                if (drawObject is DrawDecorativeFrame)
                {
                    // Decorative frames are cloned and resized to the row height, keeping their
                    // aspect ratio, so the canvas object is not changed. Example: a 100x50 frame
                    // in a 60-pixel row becomes 120x60.
                    drawObject = drawObject.Clone();
                    float ratio = drawObject.Bounds.Width / drawObject.Bounds.Height;
                    drawObject.ChangeBounds(new RectangleF(li.Bounds.Location.X, li.Bounds.Location.Y, li.Bounds.Height * ratio, li.Bounds.Height));
                }
                
                
                Rectangle bounds = new Rectangle(li.Bounds.Location, li.Bounds.Size);
                // The highlight width is taken from listViewFavorites.
                bounds.Width = this.listViewFavorites.Width;

                if (li.Selected)
                {
                    g.FillRectangle(Brushes.LightBlue, bounds);
                }
                else
                {
                    g.FillRectangle(Brushes.White, bounds);
                }

                g.DrawRectangle(Pens.LightBlue, bounds.X + 3, bounds.Y + 3, li.Bounds.Width - 7, bounds.Height - 7);

                // draw object bounds
                Rectangle drawBounds = new Rectangle(bounds.X, bounds.Y, bounds.Width / 2, bounds.Height);
                Rectangle drawDispName = new Rectangle(bounds.X + bounds.Width / 2, bounds.Y, bounds.Width / 2, bounds.Height);
                drawBounds.Inflate(-3, -3);

                float ratioX = (float)drawBounds.Width / drawObject.Bounds.Width;
                float ratioY = (float)drawBounds.Height / drawObject.Bounds.Height;

                // Clamping both ratios to 1 keeps small objects at natural size. Example: a 40x20
                // object in 94x54 gets ratios of 1 and is centered horizontally at (94-40)/2 = 27.
                ratioX = Math.Min(1, ratioX);
                ratioY = Math.Min(1, ratioY);

                if (ratioX < ratioY)
                {
                    g.ScaleTransform(ratioX, ratioX);
                    g.TranslateTransform(
                        -drawObject.Bounds.X * ratioX + drawBounds.X,
                        -drawObject.Bounds.Y * ratioX + (drawBounds.Height - ratioX * drawObject.Bounds.Height) * 0.5f + drawBounds.Y,
                        MatrixOrder.Append);
                }
                else
                {
                    g.ScaleTransform(ratioY, ratioY);
                    g.TranslateTransform(
                        -drawObject.Bounds.X * ratioY + (drawBounds.Width - ratioY * drawObject.Bounds.Width) * 0.5f + drawBounds.X,
                        -drawObject.Bounds.Y * ratioY + drawBounds.Y,
                        MatrixOrder.Append);
                }
 
                if (drawObject is DrawShearBox)
                {
                    drawObject.Draw(g);
                }
                else
                {
                    drawObject.DrawPreview(g);
                }


                g.ResetTransform();

            }
            catch 
            {
  
            }
            finally
            {
                GC.Collect();
            }
        }
        /// <summary>
        /// 当前选中项变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// 选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewObject_MouseClick(object sender, MouseEventArgs e)
        {
            // Rebuilds the canvas selection from the list: everything is unselected, then each
            // selected row's object is selected, skipping indices past the end of the items.
            if (listViewObject.SelectedItems == null || DrawArea.items.Count == 0) return;
            DrawArea.UnselectAll();
            for (int i = 0; i < listViewObject.SelectedItems.Count; i++)
            {
                int index = listViewObject.SelectedItems[i].Index;
                if (index < DrawArea.items.Count)
                {
                    DrawArea.items[index].SelectIngoreLocked();
                }
            }

            // Switches from the text tool to the pointer so the new selection is not treated as
            // text editing.
            if (DrawArea.ActiveTool is ToolText)
            {
                DrawArea.ActiveTool = DrawArea.ToolPointer;
            }
            DrawArea.Invalidate();
        }
        /// <summary>
        /// 改变大小时调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewObject_SizeChanged(object sender, EventArgs e)
        {
            listViewObject.Columns[0].Width = listViewObject.Width - 4;
            ShowScrollBar(listViewObject.Handle, SB_HORZ, 0);
        }
        /// <summary>
        /// 置顶
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTopObject_Click(object sender, EventArgs e)
        {
            // The top, bottom and delete buttons act through the canvas's own commands.
            DrawArea.CommandZIndexTop();
        }
        private void btnBottomObject_Click(object sender, EventArgs e)
        {
            DrawArea.CommandZIndexBottom();
        }
        private void btnDeleteObject_Click(object sender, EventArgs e)
        {
            DrawArea.CommandDelete();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While the object tab is showing, arrow keys are sent to the canvas and consumed, so
            // they move objects rather than the list selection. Other keys go through the normal
            // processing.
            if (tabControlExtra.SelectedTab == tabPageObject)
            {
                switch (keyData)
                {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Right:
                        DrawArea.HandleKeyDown(new KeyEventArgs(keyData));
                        return true;
                }                
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
