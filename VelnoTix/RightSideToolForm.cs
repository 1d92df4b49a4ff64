/*
 * Hosts the docked side panel whose tabs show favourites, page thumbnails, one preview row per
 * Excel data row, the canvas object list, template properties and a tree of variables for the
 * active document. Load subscribes to the main event bus, and item, selection and page events then
 * drive refreshes of the tree and the owner-drawn lists. Previews are drawn by deserializing each
 * page's stored item JSON with the Excel row applied, into two bounded bitmap caches. Excel data
 * lives in ShareMemery.PrintExcel and GlobalParam. When the canvas loses every Excel-bound object
 * that data is moved into a ClearedExcelState, and it is written back once such an object
 * reappears on the same DrawArea.
 */
using VelnoTix.Events;
using VelnoTix.Global;
using VelnoTix.Utils;
using Vellevia.EventBus;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Drawing.Drawing2D;
using TextBox = System.Windows.Forms.TextBox;
using Panel = System.Windows.Forms.Panel;
using Button = System.Windows.Forms.Button;
using VelnoTix.UserControls.Scene;

namespace VelnoTix
{
    /// <summary>
    /// The live instance is published twice: Instance is set in the constructor, and
    /// _currentInstance is set in SideToolForm_Load. RequestRefreshDataSourceTree reads only
    /// _currentInstance, so it does nothing until Load has run.
    /// </summary>
    public class RightSideToolForm : ToolWindow
    {
        /// <summary>
        /// Passed with bShow 0 to ShowScrollBar by the size handlers, so list views whose single
        /// column is set to the list width have no horizontal bar.
        /// </summary>
        private const int SB_HORZ = 0;
        /// <summary>
        /// Cap on excelBitmapList entries. Eviction follows insertion order, not use: when the 81st
        /// distinct key arrives, the key queued earliest is disposed and removed.
        /// </summary>
        private const int MAX_EXCEL_PREVIEW_CACHE = 80;
        /// <summary>
        /// Cap on _pagePreviewBitmapCache. Eviction is least recently used: adding a 51st key drops
        /// the entry at the head of _pagePreviewLruKeys.
        /// </summary>
        private const int MAX_PAGE_PREVIEW_CACHE = 50;

        /// <summary>
        /// Holds the token of the SwitchLanguageEvent subscription; the three other Subscribe calls
        /// in Load keep no token.
        /// </summary>
        private SubscriptionToken _token;

        #region 数据源 Tab 控件
        private TabPage tpTemplateProperties;

        private TabPage tpDataSource;
        private TreeView tvDataSource;
        private System.Windows.Forms.Panel pnlDataSourceButtons;
        private System.Windows.Forms.Button btnDataSourceAdd;
        private System.Windows.Forms.Button btnDataSourceEdit;
        private System.Windows.Forms.Button btnDataSourceDelete;

        /// <summary>
        /// The three roots are recreated on every RefreshDataSourceTree. Handlers tell node kinds
        /// apart by comparing node.Parent with these references, so a node kept from an earlier
        /// build matches none of them.
        /// </summary>
        private System.Windows.Forms.TreeNode _dsVarRoot;
        private System.Windows.Forms.TreeNode _dsObjRoot;
        private System.Windows.Forms.TreeNode _dsElemVarRoot;

        /// <summary>
        /// Created in InitTemplatePropertiesTab. Its HasTemplateProperties value decides whether
        /// tpTemplateProperties is in the tab control at all.
        /// </summary>
        public VelnoTix.UserControls.Scene.SceneTemplateProperties SceneTemplateProperties { get; private set; }

        #endregion

        /// <summary>
        /// Used only by the three SizeChanged handlers, which catch EntryPointNotFoundException
        /// around each call.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowScrollBar")]
        public static extern int ShowScrollBar(IntPtr hWnd, int iBar, int bShow);

        /// <summary>
        /// TypeNameHandling.All makes the type name stored in each JSON string choose the concrete
        /// DrawObject subclass, and the binder resolves those names. Favourites, Excel row previews
        /// and page thumbnails all deserialize through this one settings object.
        /// </summary>
        private JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All, SerializationBinder = new Materials.TemplateContentLoader.DrawItemBinder() };
        /// <summary>
        /// Called from SideToolForm_SizeChanged to rescale child controls whenever the form or the
        /// page preview list is resized.
        /// </summary>
        private AutoSizeFromClass auto = new AutoSizeFromClass();
        /// <summary>
        /// One value per Excel row, taken from the first column whose name contains "打印份数". It
        /// stays null when there is no such column or reading fails. When it is set and its first
        /// entry is non-null, Excel rows reserve 100 instead of 50 pixels on the right and show the
        /// row's value there.
        /// </summary>
        private object[] printCopiesColumn = null;

        /// <summary>
        /// Paired with _excelBitmapKeys: the dictionary owns the bitmaps and the queue records the
        /// order keys were first added. They must be cleared together, as ClearExcelBitmapCache
        /// does.
        /// </summary>
        private Dictionary<string, Bitmap> excelBitmapList = new Dictionary<string, Bitmap>();
        private readonly Queue<string> _excelBitmapKeys = new Queue<string>();
        /// <summary>
        /// Signature string from GetExcelObjectState. OnDrawItemsChanged compares against it so
        /// that cached Excel previews are dropped only when the first Excel-bound object's geometry
        /// or text actually changes.
        /// </summary>
        private string _lastExcelObjState = "";
        /// <summary>
        /// The dictionary owns the page thumbnails. The linked list orders their keys from least
        /// recently used at the head to most recent at the tail.
        /// </summary>
        private readonly Dictionary<string, Bitmap> _pagePreviewBitmapCache = new Dictionary<string, Bitmap>();
        private readonly LinkedList<string> _pagePreviewLruKeys = new LinkedList<string>();

        /// <summary>
        /// InitializeComponent must run first, because the later steps use tabControlExtra and the
        /// docking menu it sets up. The template tab is only created here;
        /// RefreshTemplatePropertiesTab adds it later when properties exist. The variables tab is
        /// appended after the designer's pages, so the designer's third page keeps index 2 for
        /// SideToolForm_Load.
        /// </summary>
        public RightSideToolForm()
        {
            InitializeComponent();
            Instance = this;
            InitContextMenu();
            InitTemplatePropertiesTab();
            InitDataSourceTab();
        }

        /// <summary>
        /// Until a DrawArea is assigned, the getter falls back to the active document's DrawArea.
        /// Assigning one rebuilds, in order, the Excel row list, the template properties tab and
        /// the variables tree.
        /// </summary>
        public DrawArea DrawArea
        {
            get
            {
                return _drawArea== null ? MainForm.Instance.CurrentActivatedPaintDocument.DrawArea : _drawArea;
            }
            internal set
            {
                _drawArea = value;
                InitDrawItemsPreview();
                RefreshTemplatePropertiesTab(_drawArea);
                RefreshDataSourceTree();
            }
        }
        public bool isHorizontal = true;

        private DrawArea _drawArea;
        public TabPage tabExcelControl { get; set; }
        /// <summary>
        /// Always reads the main form's active document. DrawArea, by contrast, can be pinned to an
        /// explicitly assigned area.
        /// </summary>
        public PaintDocument CurrentPaintDocument
        {
            get
            {
                return MainForm.Instance.CurrentActivatedPaintDocument;
            }
        }

        /// <summary>
        /// Set by the constructor and read by other forms. The static _currentInstance below is
        /// assigned separately in SideToolForm_Load.
        /// </summary>
        public static RightSideToolForm Instance { get; internal set; }
        static RightSideToolForm _currentInstance;
        #region Clear cache on close
        /// <summary>
        /// Each cleanup step has its own try, so a failure in one does not skip the rest. The
        /// ImageList is detached from the list view before it is disposed, so the control never
        /// holds a disposed list.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try { ClearExcelBitmapCache(); } catch { }
            try { ClearPagePreviewCache(); } catch { }
            try
            {
                var il = listViewPagesPreview.SmallImageList;
                listViewPagesPreview.SmallImageList = null;
                il?.Dispose();
            }
            catch { }
            base.OnFormClosed(e);
        }
        #endregion

        /// <summary>
        /// When true, the next InitPagesPreview rebuilds every page row from scratch and then
        /// resets the flag to false.
        /// </summary>
        public bool IsUpdate { get; set; }
        /// <summary>
        /// Non-null only between ClearStaleExcelStateCore taking a snapshot and
        /// RestoreClearedExcelState restoring or discarding it.
        /// </summary>
        ClearedExcelState _clearedExcelState;
        /// <summary>异常路径把 Excel 状态清空后，在下一个空闲点恢复用户数据（一次性，来源：CloudModels.ShareMemery.PrintExcel）。</summary>
        private void RestoreClearedExcelState()
        {
            // The guards run in order. The snapshot is dropped if Excel data is already back by
            // another path, so newer data is never overwritten. It is kept but not applied while a
            // connection string is set. It is applied only on the same DrawArea, and only once an
            // IsBdExcel item exists again. The clear path also counts items with a DataGridView,
            // but this check looks only at IsBdExcel.
            var st = _clearedExcelState;
            if (st == null) return;
            if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel?.ExcelData != null) { _clearedExcelState = null; return; }
            if (!string.IsNullOrEmpty(GlobalParam.ConnectionString)) return; // 另一数据源已重新接管
            var owner = DrawArea;
            if (!ReferenceEquals(owner, st.Owner) || owner?.items == null) return;
            if (!owner.items.Exists(item => item != null && item.IsBdExcel)) return; // 画布重新出现 Excel 对象时才恢复
            _clearedExcelState = null; // 一次性
            // PrintExcel itself may be null at this point, so a fresh model is created before the
            // saved table and column names are written into it.
            if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel == null) Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel = new Vellevia.LibCore.CloudModels.PrintExcelModel();
            Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData = st.ExcelData;
            Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ColumnName = st.ColumnName;
            GlobalParam.ConnectionString = st.ConnectionString;
            GlobalParam.TableName = st.TableName;
            // The ExcelForm tables are restored as the same references that were captured, and
            // only when the form is still alive.
            var excelForm = MainForm.Instance?.m_excelForm; // 一并恢复双 DataTable 引用
            if (excelForm != null && !excelForm.IsDisposed)
            {
                excelForm.mainDataTable = st.MainDataTable;
                excelForm.originalDataTable = st.OriginalDataTable;
            }
            // InitDrawItemsPreview expands the first page flagged IsMultiStage into one row per
            // Excel record, so the flag is set again here on the current page.
            CurrentPaintDocument.CurrentPageVO.IsMultiStage = true;
        }
        /// <summary>在 UI 线程空闲时检查：画布已无 Excel 对象时清空残留的 Excel 数据。</summary>
        private void ClearStaleExcelState()
        {
            // BeginInvoke needs a window handle, hence the handle check. Posting the check defers
            // it until the current event handling finishes, so it sees the canvas after the change
            // has settled.
            if (IsDisposed || !IsHandleCreated) return;
            BeginInvoke(new Action(ClearStaleExcelStateCore));
        }

        /// <summary>隐藏已打开的 ExcelForm。</summary>
        private void CloseExcelFormIfOpen()
        {
            try
            {
                // A form counts as ExcelForm by its Name or its type name. Only the first match is
                // hidden, not closed, so MainForm's m_excelForm reference still points at a live
                // form. Any exception is logged at Warn level and otherwise ignored.
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Name == "ExcelForm" || form.GetType().Name == "ExcelForm")
                    {
                        form.Hide();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                NLog.LogManager.GetLogger(typeof(RightSideToolForm).FullName).Warn("CloseExcelFormIfOpen error: {0}", ex.Message);
            }
        }

        private void ClearStaleExcelStateCore()
        {
            // While the property dialog flag is set, nothing is cleared, so Excel data stays in
            // place during that dialog.
            if (VelnoTix.DrawObjectPropertyForms.BasePropertyForm.NdsDialogOpen) return;
            if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel?.ExcelData == null) return;
            var drawArea = DrawArea;
            if (drawArea?.items == null) return;
            // An item counts as Excel-bound if it is IsBdExcel or has a DataGridView. A single
            // such item keeps all Excel state.
            bool hasExcel = false;
            foreach (var item in drawArea.items)
            {
                if (item != null && (item.IsBdExcel || item.DataGridView != null)) { hasExcel = true; break; }
            }
            if (!hasExcel)
            {
                var excelForm = MainForm.Instance?.m_excelForm;
                bool hasEx = excelForm != null && !excelForm.IsDisposed;
                // The snapshot is taken before any global is cleared. It holds the exact
                // ExcelData, ColumnName, connection, table name and both ExcelForm tables, so a
                // later restore puts back the same objects.
                _clearedExcelState = new ClearedExcelState
                {
                    Owner = drawArea,
                    ExcelData = Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData,
                    ColumnName = Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ColumnName,
                    ConnectionString = GlobalParam.ConnectionString,
                    TableName = GlobalParam.TableName,
                    MainDataTable = hasEx ? excelForm.mainDataTable : null,
                    OriginalDataTable = hasEx ? excelForm.originalDataTable : null,
                };
                Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData = null;
                // ColumnName becomes an empty list rather than null, so code that iterates it
                // keeps working after the clear.
                Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ColumnName = new List<string>();
                GlobalParam.ConnectionString = null;
                GlobalParam.TableName = null;
                var excelFormForClear = MainForm.Instance?.m_excelForm; // 重置 ExcelForm 绑定状态
                if (excelFormForClear != null && !excelFormForClear.IsDisposed)
                {
                    excelFormForClear.ResetExcelBindingState();
                }

                CloseExcelFormIfOpen(); // 关闭/隐藏 ExcelForm 避免显示空白表格
                // The Excel row list and its cached bitmaps are emptied, because every row
                // previewed data that is now gone.
                listViewDrawItems.Items.Clear();
                ClearExcelBitmapCache();

                if (tabControlExtra.TabPages.Contains(tabExcelControl))
                {
                    // When the Excel tab is the selected one, the first tab is selected before
                    // removal, so the control never keeps a removed page as its selection.
                    if (tabControlExtra.SelectedTab == tabExcelControl && tabControlExtra.TabPages.Count > 1)
                    {
                        tabControlExtra.SelectedTab = tabControlExtra.TabPages[0];
                    }
                    tabControlExtra.TabPages.Remove(tabExcelControl);
                }
                // This rebuild calls ClearStaleExcelState again and posts a second check. That
                // check returns at once, because ExcelData is now null.
                RefreshDataSourceTree();
            }
        }

        #region 数据源 Tab
        /// <summary>
        /// Builds the variables tab in code: a filling TreeView, and a bottom panel of Add, Edit
        /// and Delete buttons. The panel stays hidden until a named-variable node is selected. The
        /// three column widths, 33.33, 33.34 and 33.33 percent, add up to exactly 100.
        /// </summary>
        private void InitDataSourceTab()
        {
            tpDataSource = new TabPage
            {
                Text = "变量",
                ToolTipText = "变量",
                UseVisualStyleBackColor = true
            };

            tvDataSource = new TreeView
            {
                Name = "tvDataSource",
                Dock = System.Windows.Forms.DockStyle.Fill,
                HideSelection = false
            };
            // AfterSelect drives button state and canvas selection, double-click starts inline
            // value editing, and AfterLabelEdit writes the edited value back into the model.
            tvDataSource.AfterSelect += tvDataSource_AfterSelect;
            tvDataSource.NodeMouseDoubleClick += tvDataSource_NodeMouseDoubleClick;
            tvDataSource.AfterLabelEdit += tvDataSource_AfterLabelEdit;

            // The panel starts hidden; tvDataSource_AfterSelect toggles it and
            // RefreshDataSourceTree hides it again after each rebuild.
            pnlDataSourceButtons = new System.Windows.Forms.Panel { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 30, Visible = false };
            var table = new System.Windows.Forms.TableLayoutPanel
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                ColumnCount = 3,
                RowCount = 1,
                Margin = new System.Windows.Forms.Padding(0),
                Padding = new System.Windows.Forms.Padding(0)
            };
            table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33f));
            table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34f));
            table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33f));
            table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));

            btnDataSourceAdd = new System.Windows.Forms.Button { Text = "新增", Dock = System.Windows.Forms.DockStyle.Fill, Margin = new System.Windows.Forms.Padding(0) };
            btnDataSourceEdit = new System.Windows.Forms.Button { Text = "编辑", Dock = System.Windows.Forms.DockStyle.Fill, Margin = new System.Windows.Forms.Padding(0) };
            btnDataSourceDelete = new System.Windows.Forms.Button { Text = "删除", Dock = System.Windows.Forms.DockStyle.Fill, Margin = new System.Windows.Forms.Padding(0) };
            btnDataSourceAdd.Click += btnDataSourceAdd_Click;
            btnDataSourceEdit.Click += btnDataSourceEdit_Click;
            btnDataSourceDelete.Click += btnDataSourceDelete_Click;

            table.Controls.Add(btnDataSourceAdd, 0, 0);
            table.Controls.Add(btnDataSourceEdit, 1, 0);
            table.Controls.Add(btnDataSourceDelete, 2, 0);
            pnlDataSourceButtons.Controls.Add(table);

            tpDataSource.Controls.Add(tvDataSource);
            tpDataSource.Controls.Add(pnlDataSourceButtons);
            tabControlExtra.TabPages.Add(tpDataSource);

            // For other languages the Chinese text is first stored in AccessibleName and used as
            // the lookup key, so Text can be replaced while the original key is kept.
            if (MultiLanguage.DefaultLanguage != "Chinese")
            {
                tpDataSource.AccessibleName = tpDataSource.Text;
                tpDataSource.Text = MultiLanguage.GetContorlText(tpDataSource.AccessibleName);
                tpDataSource.ToolTipText = tpDataSource.Text;

                foreach (var btn in new[] { btnDataSourceAdd, btnDataSourceEdit, btnDataSourceDelete })
                {
                    btn.AccessibleName = btn.Text;
                    btn.Text = MultiLanguage.GetContorlText(btn.AccessibleName);
                }
            }
        }

        /// <summary>
        /// Static entry point for other forms. Off the UI thread it posts the rebuild with
        /// BeginInvoke. Before Load sets _currentInstance, or after disposal, it does nothing.
        /// </summary>
        public static void RequestRefreshDataSourceTree()
        {
            var f = _currentInstance;
            if (f == null || f.IsDisposed) return;
            if (f.InvokeRequired) f.BeginInvoke(new Action(f.RefreshDataSourceTree));
            else f.RefreshDataSourceTree();
        }

        /// <summary>
        /// Rebuilds three groups: named project variables, named barcode, text and RFID objects on
        /// the active canvas, and script variables referenced by items' VarElement. An empty group
        /// gets one "&lt;无&gt;" node with no Tag, which every handler ignores because they test
        /// Tag. Previous selection is lost, so the button panel is hidden again.
        /// </summary>
        private void RefreshDataSourceTree()
        {
            if (tvDataSource == null) return;

            // 自愈 Excel 绑定残留
            ClearStaleExcelState();

            tvDataSource.BeginUpdate();
            try
            {
                tvDataSource.Nodes.Clear();
                pnlDataSourceButtons.Visible = false;

                _dsVarRoot = new TreeNode(MultiLanguage.GetContorlText("具名变量"));
                var vars = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
                if (vars != null && vars.Count > 0)
                {
                    foreach (var kv in vars)
                    {
                        string currentContent;
                        // Node text is "name:value", with "空" for a missing or empty value; for
                        // example key "Lot" with value "" shows "Lot:空". Tag keeps only the key,
                        // so editors always look up the current value.
                        var varValue = vars.TryGetValue(kv.Key, out currentContent) && !string.IsNullOrEmpty(currentContent) ? currentContent : "空";
                        _dsVarRoot.Nodes.Add(new TreeNode(kv.Key + ":" + varValue) { Tag = kv.Key });
                    }
                }
                else
                {
                    _dsVarRoot.Nodes.Add(new TreeNode("<无>"));
                }

                _dsObjRoot = new TreeNode(MultiLanguage.GetContorlText("对象变量"));
                var drawArea = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
                if (drawArea != null && drawArea.items != null)
                {
                    foreach (var item in drawArea.items)
                    {
                        // Unnamed items and any type other than barcode, text or RFID are left out
                        // of the object group.
                        if (item == null || string.IsNullOrEmpty(item.Name)) continue;
                        if (!(item is DrawBarCode) && !(item is DrawText) && !(item is DrawRfid)) continue;
                        // The shown value comes from NdsReadObjectContent. Tag holds the
                        // DrawObject itself, so selecting or editing the node acts on the canvas
                        // object directly.
                        var varValue = VelnoTix.DrawObjectPropertyForms.BasePropertyForm.NdsReadObjectContent(item);
                        varValue = string.IsNullOrEmpty(varValue) ? "空" : varValue;
                        _dsObjRoot.Nodes.Add(new TreeNode(item.Name + ":" + varValue) { Tag = item });
                    }
                }
                if (_dsObjRoot.Nodes.Count == 0)
                {
                    _dsObjRoot.Nodes.Add(new TreeNode("<无>"));
                }

                _dsElemVarRoot = new TreeNode(MultiLanguage.GetContorlText("脚本变量"));
                var elemVariables = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.ElementVariables;
                // Collects each distinct VarElement name once, in the order items first use it.
                // Names missing from ElementVariables are still listed, with the value "空".
                var usedElemVarNames = new System.Collections.Generic.List<string>();
                if (drawArea != null && drawArea.items != null)
                {
                    foreach (var item in drawArea.items)
                    {
                        if (item == null || string.IsNullOrEmpty(item.VarElement)) continue;
                        if (!usedElemVarNames.Contains(item.VarElement)) usedElemVarNames.Add(item.VarElement);
                    }
                }
                // Names that parse as integers come first in numeric order, then the rest in
                // ordinal order. For example "10", "2", "b", "A" sorts to "2", "10", "A", "b",
                // because ordinal order puts 'A' (65) before 'b' (98).
                usedElemVarNames.Sort((a, b) =>
                {
                    int na, nb; bool ok1 = int.TryParse(a, out na), ok2 = int.TryParse(b, out nb);
                    if (ok1 && ok2) return na.CompareTo(nb);
                    if (ok1) return -1; if (ok2) return 1;
                    return string.Compare(a, b, StringComparison.Ordinal);
                });
                foreach (var varElementName in usedElemVarNames)
                {
                    string currentValue;
                    var varContent = elemVariables != null && elemVariables.TryGetValue(varElementName, out currentValue) && !string.IsNullOrEmpty(currentValue) ? currentValue : "空";
                    _dsElemVarRoot.Nodes.Add(new TreeNode(varElementName + ":" + varContent) { Tag = varElementName });
                }
                if (_dsElemVarRoot.Nodes.Count == 0)
                {
                    _dsElemVarRoot.Nodes.Add(new TreeNode("<无>"));
                }

                // The three roots are added in one AddRange and expanded. All of this runs inside
                // BeginUpdate, and EndUpdate in finally runs even if building throws.
                tvDataSource.Nodes.AddRange(new[] { _dsVarRoot, _dsObjRoot, _dsElemVarRoot });
                tvDataSource.ExpandAll();
            }
            finally
            {
                tvDataSource.EndUpdate();
            }
        }

        /// <summary>
        /// The buttons show for the named-variable root or any of its children. Edit and Delete are
        /// enabled only for real variables, whose Tag is a string, which excludes the root and the
        /// "&lt;无&gt;" node.
        /// </summary>
        private void tvDataSource_AfterSelect(object sender, TreeViewEventArgs e)
        {
            bool isVarChild = e.Node != null && (e.Node == _dsVarRoot || (e.Node.Parent == _dsVarRoot));
            pnlDataSourceButtons.Visible = isVarChild;

            bool isActualVar = e.Node != null && e.Node.Parent == _dsVarRoot && e.Node.Tag is string;
            btnDataSourceEdit.Enabled = isActualVar;
            btnDataSourceDelete.Enabled = isActualVar;

            // Choosing an object node replaces the canvas selection with that object, even if it
            // is locked. The selection-changed event then updates the other views, and the canvas
            // repaints.
            if (e.Node != null && e.Node.Parent == _dsObjRoot && e.Node.Tag is DrawObject dataObj)
            {
                var doc = MainForm.Instance?.CurrentActivatedPaintDocument;
                var drawArea = doc?.DrawArea;
                if (drawArea != null)
                {
                    drawArea.ClearSelection();
                    dataObj.SelectIngoreLocked();
                    drawArea.DispatchItemSelectedChangedEvent();
                    drawArea.Invalidate();
                }
            }
        }

        /// <summary>
        /// Script-variable and named-variable nodes go straight to inline editing with their raw
        /// value, or "" when not found.
        /// </summary>
        private void tvDataSource_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null && e.Node.Parent == _dsElemVarRoot && e.Node.Tag is string)
            {
                var varElementName = (string)e.Node.Tag;
                string varContent;
                var elementVariables = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.ElementVariables;
                BeginNodeValueEdit(e.Node, (elementVariables != null && elementVariables.TryGetValue(varElementName, out varContent)) ? varContent : "");
                return;
            }

            if (e.Node != null && e.Node.Parent == _dsVarRoot && e.Node.Tag is string)
            {
                var varName = (string)e.Node.Tag;
                string varContent;
                var namedVariables = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
                BeginNodeValueEdit(e.Node, (namedVariables != null && namedVariables.TryGetValue(varName, out varContent)) ? varContent : "");
                return;
            }

            var dataObj = e.Node?.Tag as DrawObject;
            if (dataObj == null || e.Node.Parent != _dsObjRoot) return;

            // The checks are exclusive and run in order: Excel binding, serial start value, text
            // serial start, barcode Excel source, then variable binding. A date/time object is
            // flagged separately, and its message wins because it is tested first. For example, a
            // DrawSerialNumber with StartValue "1" counts as Excel-generated and only shows the
            // notice.
            bool isBdExcel = false;
            bool isVariable = false;
            bool isDatetime = dataObj is DrawDatetime;

            if (dataObj.IsBdExcel)
            {
                isBdExcel = true;
            }
            else if (dataObj is DrawSerialNumber dsn && !string.IsNullOrEmpty(dsn.StartValue))
            {
                isBdExcel = true;
            }
            else if (dataObj is DrawText dt && !string.IsNullOrEmpty(dt.NewSerialStartValue))
            {
                isBdExcel = true;
            }
            else if ((dataObj is DrawBarCode dbc) && (dbc.SourceType == DataSourceType.Excel || dbc.SourceType == DataSourceType.ExcelURL))
            {
                isBdExcel = true;
            }
            else if (dataObj.DataSourceType == DataSourceType.NamedVariable || dataObj.DataSourceType == DataSourceType.AlignWithObject)
            {
                isVariable = true;
            }
            else if ((dataObj is DrawBarCode dbcVar) && (dbcVar.SourceType == DataSourceType.NamedVariable || dbcVar.SourceType == DataSourceType.AlignWithObject))
            {
                isVariable = true;
            }

            if (isDatetime)
            {
                MessageBox.Show(this, "该对象是日期和时间，内容随系统时间自动更新，不能直接编辑。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (isBdExcel)
            {
                MessageBox.Show(this, "该对象是 Excel 导入或序号生成的，不能直接编辑内容。\n请在属性窗体中修改数据源设置。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (isVariable)
            {
                MessageBox.Show(this, "该对象绑定了具名变量或对象值，内容随引用源变化，不能直接编辑。\n请修改其引用的变量值/源对象，或在属性窗体中调整数据源设置。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Only objects with none of these bindings are edited inline, starting from
                // NdsReadObjectContent's value.
                BeginNodeValueEdit(e.Node, VelnoTix.DrawObjectPropertyForms.BasePropertyForm.NdsReadObjectContent(dataObj));
            }
        }

        /// <summary>
        /// The label is replaced by the bare value, so the user edits the value without the "name:"
        /// prefix. LabelEdit is switched on only for this one edit; AfterLabelEdit switches it off,
        /// and its tree rebuild restores the "name:value" text.
        /// </summary>
        private void BeginNodeValueEdit(TreeNode node, string pureValue)
        {
            node.Text = pureValue ?? "";
            tvDataSource.LabelEdit = true;
            tvDataSource.SelectedNode = node;
            node.BeginEdit();
        }

        /// <summary>
        /// The edit is always cancelled, so the typed label never stays on the node. The value is
        /// written into the model instead, and the tree is rebuilt from it. A null Label, which
        /// WinForms gives when the edit is cancelled, changes nothing and still rebuilds.
        /// </summary>
        private void tvDataSource_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            tvDataSource.LabelEdit = false;
            var node = e.Node;
            if (node == null || node.Tag == null || (node.Parent != _dsElemVarRoot && node.Parent != _dsVarRoot && node.Parent != _dsObjRoot))
            {
                e.CancelEdit = true;
                return;
            }
            e.CancelEdit = true;

            var doc = MainForm.Instance?.CurrentActivatedPaintDocument;
            if (e.Label != null && doc != null)
            {
                // The entry is trimmed first, so "  42 " is stored as "42".
                var newContent = e.Label.Trim();
                if (node.Parent == _dsElemVarRoot && node.Tag is string)
                {
                    var elementVariables = doc.ProjectVO?.ElementVariables;
                    if (elementVariables != null)
                    {
                        elementVariables[(string)node.Tag] = newContent;
                        doc.ModifyFlag = true;
                    }
                }
                else if (node.Parent == _dsVarRoot && node.Tag is string)
                {
                    var namedVariables = doc.ProjectVO?.NamedVariables;
                    if (namedVariables != null)
                    {
                        // Changing a named variable pushes the new value into every barcode bound
                        // to it, and then to objects that reference those barcodes.
                        namedVariables[(string)node.Tag] = newContent;
                        doc.ModifyFlag = true;
                        SyncNamedVariableBarcodes();
                    }
                }
                else if (node.Parent == _dsObjRoot && node.Tag is DrawObject)
                {
                    var dataObj = (DrawObject)node.Tag;
                    // The object is marked modified, the document is flagged, references are
                    // propagated and the canvas repaints only when NdsWriteObjectContent reports
                    // success; a rejected write changes nothing.
                    if (VelnoTix.DrawObjectPropertyForms.BasePropertyForm.NdsWriteObjectContent(dataObj, newContent))
                    {
                        dataObj.DispatchModifiedEvent();
                        doc.ModifyFlag = true;
                        VelnoTix.DrawObjectPropertyForms.BasePropertyForm.PropagateNewDataSourceReferences(); // 传播引用方
                        var dataArea = doc.DrawArea;
                        if (dataArea != null) dataArea.Invalidate();
                    }
                }
            }
            RefreshDataSourceTree();
        }

        /// <summary>
        /// The indexer assignment overwrites an existing variable of the same name. After bound
        /// barcodes are synced and the tree is rebuilt, the new node is selected by name.
        /// </summary>
        private void btnDataSourceAdd_Click(object sender, EventArgs e)
        {
            var vars = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
            if (vars == null) return;
            using (var dlg = new VelnoTix.DialogForms.NamedVariableForm())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                vars[dlg.VariableName] = dlg.VariableValue;
                SyncNamedVariableBarcodes();
                RefreshDataSourceTree();
                SelectDataSourceVariableNode(dlg.VariableName);
            }
        }

        private void btnDataSourceEdit_Click(object sender, EventArgs e)
        {
            var vars = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
            var name = tvDataSource.SelectedNode?.Tag as string;
            // TryGetValue also checks that the selected node is a real variable; a missing key
            // does nothing.
            if (vars == null || name == null || !vars.TryGetValue(name, out var value)) return;
            using (var dlg = new VelnoTix.DialogForms.NamedVariableForm(name, value))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                // Renaming removes the old key first. If the new name already exists, that
                // variable is overwritten: renaming "A" to "B" while "B" exists leaves only "B"
                // with A's edited value.
                if (dlg.VariableName != name) vars.Remove(name); // 改名时移除旧键
                vars[dlg.VariableName] = dlg.VariableValue;
                SyncNamedVariableBarcodes();
                RefreshDataSourceTree();
                SelectDataSourceVariableNode(dlg.VariableName);
            }
        }

        private void btnDataSourceDelete_Click(object sender, EventArgs e)
        {
            var vars = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
            var name = tvDataSource.SelectedNode?.Tag as string;
            if (vars == null || name == null || !vars.ContainsKey(name)) return;
            var ok = MessageBox.Show(this, "确定删除变量\"" + name + "\"吗？引用该变量的对象内容将被清空。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (ok != DialogResult.OK) return;
            // SyncNamedVariableBarcodes then finds barcodes bound to the removed name and empties
            // their content and binding, which is what the confirmation message warns about.
            vars.Remove(name);
            SyncNamedVariableBarcodes();
            RefreshDataSourceTree();
        }

        /// <summary>
        /// Matches the node whose Tag equals the name exactly. Setting SelectedNode raises
        /// AfterSelect, so the buttons show for it.
        /// </summary>
        private void SelectDataSourceVariableNode(string varName)
        {
            if (_dsVarRoot == null) return;
            foreach (TreeNode child in _dsVarRoot.Nodes)
            {
                if (child.Tag as string == varName)
                {
                    tvDataSource.SelectedNode = child;
                    break;
                }
            }
        }

        /// <summary>
        /// Barcodes whose source is NamedVariable are brought in line with the variables. For
        /// example, with {"SN":"123"}, a barcode bound to "SN" with empty content gets "123" and
        /// re-renders.
        /// </summary>
        private void SyncNamedVariableBarcodes()
        {
            try
            {
                var doc = MainForm.Instance?.CurrentActivatedPaintDocument;
                var area = doc?.DrawArea;
                if (area == null || area.items == null) return;
                var vars = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
                bool changed = false;
                for (int i = 0; i < area.items.Count; i++)
                {
                    if (area.items[i] is DrawBarCode bc && bc.SourceType == DataSourceType.NamedVariable)
                    {
                        var bound = bc.SelectedVariableName;
                        string val;
                        // A missing or unknown binding empties both content and binding. This
                        // happens only when either is non-empty, so already-empty barcodes are not
                        // re-rendered.
                        if (string.IsNullOrEmpty(bound) || vars == null || !vars.TryGetValue(bound, out val))
                        {
                            if (!string.IsNullOrEmpty(bc.Content) || !string.IsNullOrEmpty(bc.SelectedVariableName))
                            {
                                bc.Content = ""; bc.SelectedVariableName = ""; bc.InitBitmap(); changed = true;
                            }
                        }
                        else if (bc.Content != val)
                        {
                            bc.Content = val; bc.InitBitmap(); changed = true;
                        }
                    }
                }
                // The canvas is invalidated once, and only when at least one barcode changed.
                if (changed) area.Invalidate();
            }
            catch { }
            // Sits outside the try, so references are propagated even when the sync itself threw.
            VelnoTix.DrawObjectPropertyForms.BasePropertyForm.PropagateNewDataSourceReferences(); // 传播引用方
        }
        #endregion
        #region 模板属性 Tab

        /// <summary>
        /// The tab is only created here. RefreshTemplatePropertiesTab adds it when the area has
        /// template properties, and appends it after the existing tabs.
        /// </summary>
        private void InitTemplatePropertiesTab()
        {
            this.SceneTemplateProperties = new VelnoTix.UserControls.Scene.SceneTemplateProperties
            {
                Dock = DockStyle.Fill,
            };

            this.tpTemplateProperties = new TabPage
            {
                Text = "模板属性",
                ToolTipText = "模板属性",
                UseVisualStyleBackColor = true
            };
            this.tpTemplateProperties.Controls.Add(SceneTemplateProperties);
        }

        public void RefreshTemplatePropertiesTab(DrawArea drawArea)
        {
            if (SceneTemplateProperties == null || tpTemplateProperties == null)
                return;

            // The DrawArea is assigned before HasTemplateProperties is read, so the flag reflects
            // the new area.
            SceneTemplateProperties.DrawArea = drawArea;

            bool hasProperties = SceneTemplateProperties.HasTemplateProperties;
            var containsTab = tabControlExtra.TabPages.Contains(tpTemplateProperties);

            if (hasProperties && !containsTab)
            {
                tabControlExtra.TabPages.Add(tpTemplateProperties);
            }
            else if (!hasProperties && containsTab)
            {
                // Before removing the tab while it is selected, the object tab is selected, or the
                // first tab if that is absent, so selection never stays on a removed page.
                if (tabControlExtra.SelectedTab == tpTemplateProperties)
                {
                    TabPage fallback = tabControlExtra.TabPages.Contains(tabPageObject) ? tabPageObject :
                                      (tabControlExtra.TabPages.Count > 0 ? tabControlExtra.TabPages[0] : null);
                    if (fallback != null && fallback != tpTemplateProperties)
                    {
                        tabControlExtra.SelectedTab = fallback;
                    }
                }
                tabControlExtra.TabPages.Remove(tpTemplateProperties);
            }
        }
        #endregion


        #region private method
        /// <summary>
        /// Brings the docking tab context menu to a known shape. Fewer than four entries are padded
        /// with "OptionN" items up to four: two existing entries gain Option3 and Option4. Entries
        /// past index 4 are removed. Only the first three get text and click handlers.
        /// </summary>
        private void InitContextMenu()
        {
            if (this.DockHandler.TabPageContextMenuStrip != null)
            {
                ContextMenuStrip cms = this.DockHandler.TabPageContextMenuStrip;
                cms.Opening += ContextMenu_Opening;
                if (cms.Items.Count < 4)
                {
                    for (int i = cms.Items.Count + 1; i <= 4; i++)
                    {
                        ToolStripMenuItem tsmi = new ToolStripMenuItem();
                        tsmi.Text = tsmi.Name = "Option" + i.ToString();
                        cms.Items.Add(tsmi);
                    }
                }
                else if (cms.Items.Count > 4)
                {
                    for (int i = cms.Items.Count - 1; i > 4; i--)
                    {
                        cms.Items.RemoveAt(i);
                    }
                }

                cms.Items[0].Text = MultiLanguage.GetContorlText("收藏夹(&F)");
                cms.Items[0].Click += ContextMenuFavorite_Click;
                cms.Items[1].Text = MultiLanguage.GetContorlText("预览(&P)");
                cms.Items[1].Click += ContextMenuPageLabelList_Click;
                cms.Items[2].Text = MultiLanguage.GetContorlText("管理(&M)");
                cms.Items[2].Click += ContextMenuPageManager_Click;
            }
        }

        /// <summary>
        /// Each entry is disabled while its own tab is already selected, so it offers only a switch
        /// to another tab.
        /// </summary>
        private void ContextMenu_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip cms = this.DockHandler.TabPageContextMenuStrip;
            cms.Items[0].Enabled = this.tabControlExtra.SelectedTab != tpFavorite;
            cms.Items[1].Enabled = this.tabControlExtra.SelectedTab != tabPageLabelList;
            cms.Items[2].Enabled = this.tabControlExtra.SelectedTab != tabPageManager;
        }

        private void ContextMenuFavorite_Click(object sender, EventArgs e)
        {
            this.tabControlExtra.SelectedTab = tpFavorite;
        }

        private void ContextMenuPageLabelList_Click(object sender, EventArgs e)
        {
            this.tabControlExtra.SelectedTab = tabPageLabelList;
        }

        private void ContextMenuPageManager_Click(object sender, EventArgs e)
        {
            this.tabControlExtra.SelectedTab = tabPageManager;
        }

        #endregion

        #region public method

        /// <summary>
        /// Rebuilds one row per Excel data row from the first multi-stage page. If a precondition
        /// fails (no area, document, Excel model, multi-stage page or data), the existing rows stay
        /// untouched. Errors inside are swallowed, and EndUpdate always runs.
        /// </summary>
        public void InitDrawItemsPreview()
        {
            if (DrawArea == null) return;
            if (CurrentPaintDocument == null || Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel == null)
                return;

            var multiPage = CurrentPaintDocument.ProjectVO.Pages.Find(m => m.IsMultiStage);
            if (multiPage == null) return;
            if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData == null)
                return;

            listViewDrawItems.BeginUpdate();
            try
            {
                listViewDrawItems.Items.Clear();
                // Old row bitmaps belong to the previous row list, so they are disposed together
                // with it.
                ClearExcelBitmapCache();
                printCopiesColumn = null;

                try
                {
                    var excelData = Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData;
                    for (int i = 0; i < excelData.Columns.Count; i++)
                    {
                        string dcName = excelData.Columns[i].ColumnName?.ToString() ?? string.Empty;
                        if (dcName.Contains("打印份数"))
                        {
                            printCopiesColumn = excelData.AsEnumerable().Select(d => d.Field<object>(dcName)).ToArray();
                            break;
                        }
                    }
                }
                catch { printCopiesColumn = null; }

                // The list is capped at 3000 rows: a table of 5000 rows shows rows 0 to 2999 only.
                int count = Math.Min(Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count, 3000);
                for (int i = 0; i < count; i++)
                {
                    var item = new ListViewItem { ImageIndex = i };
                    // Each row gets its own PageVO with the page's settings and RowIndex set to
                    // the row. The preview renderer reads RowIndex to choose the Excel record to
                    // draw.
                    var vo = new PageVO
                    {
                        ColumnIndex = multiPage.ColumnIndex,
                        IncludeTitle = multiPage.IncludeTitle,
                        IsAutoSize = multiPage.IsAutoSize,
                        IsMultiStage = multiPage.IsMultiStage,
                        Items = multiPage.Items,
                        Name = multiPage.Name,
                        PageCopy = multiPage.PageCopy,
                        PageLength = multiPage.PageLength,
                        PageModel = multiPage.PageModel,
                        PageOrderIndex = multiPage.PageOrderIndex,
                        PageWidth = multiPage.PageWidth,
                        RowIndex = i,
                        IsRatate180 = multiPage.IsRatate180,
                        IsMerge = multiPage.IsMerge,
                        ShowIndex = multiPage.ShowIndex
                    };
                    item.Tag = vo;
                    listViewDrawItems.Items.Add(item);
                }
            }
            catch { }
            finally
            {
                listViewDrawItems.EndUpdate();
            }
        }

        /// <summary>
        /// Runs only while the Excel tab is selected and data exists. The current signature is
        /// recorded so that the next OnDrawItemsChanged does not treat the page switch as an edit.
        /// Update forces the repaint to happen now.
        /// </summary>
        public void RefreshExcelPreviewAfterPageSwitch()
        {
            if (tabControlExtra.SelectedTab != tabExcelControl) return;
            if (CurrentPaintDocument == null) return;
            if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel?.ExcelData == null) return;

            ClearExcelBitmapCache();
            _lastExcelObjState = GetExcelObjectState();
            listViewDrawItems.Invalidate(true);
            listViewDrawItems.Update();
        }

        public void InitPagesPreview(ProjectVO projectVO)
        {
            if (projectVO == null || projectVO.PrinterSerie == null) return;
            try
            {
                Size newImageSize;
                // In Details view the small ImageList's image height sets the row height. So the
                // four listed printer series get 160-pixel rows, and every other series gets 80.
                if (projectVO.PrinterSerie.PrinterSerie == PrinterSeries.E10 ||
                    projectVO.PrinterSerie.PrinterSerie == PrinterSeries.E11 ||
                    projectVO.PrinterSerie.PrinterSerie == PrinterSeries.E18 ||
                    projectVO.PrinterSerie.PrinterSerie == PrinterSeries.Vellevia_T50Pro)
                {
                    newImageSize = new Size(200, 160);
                }
                else
                {
                    newImageSize = new Size(200, 80);
                }

                var oldImageList = listViewPagesPreview.SmallImageList;
                // The ImageList is replaced only when the size changes, and the old one is
                // disposed after the new one is attached.
                if (oldImageList == null || oldImageList.ImageSize != newImageSize)
                {
                    listViewPagesPreview.SmallImageList = new ImageList { ImageSize = newImageSize };
                    if (oldImageList != null)
                    {
                        oldImageList.Dispose();
                    }
                }
            }
            catch { }

            // P0: clear the thumbnail cache whenever the previews are re-seeded
            ClearPagePreviewCache();

            // Bitmap model: rebuild the page list from scratch so the numbering
            // is re-sequenced (Page1, Page2, ...).
            if (MainForm.Instance.CurrentActivatedPaintDocument != null
                && MainForm.Instance.CurrentActivatedPaintDocument.Model == PaperModel.Model.Bitmap)
            {
                // Each row's Text is the 1-based page number. The thumbnail key prefix uses it,
                // and the add-page handlers pass it to InsertSubPage through Convert.ToInt32.
                listViewPagesPreview.Items.Clear();
                var pages = projectVO.Pages;
                for (int i = 0; i < pages.Count; i++)
                {
                    var pageVO = pages[i];
                    ListViewItem item = new ListViewItem
                    {
                        ImageIndex = 0,
                        Tag = pageVO,
                        Text = (i + 1).ToString()
                    };
                    listViewPagesPreview.Items.Add(item);
                }
                SyncPagePreviewSelection(null);
                return;
            }

            var pageCount = projectVO.Pages.Count;
            // When the page count is unchanged, the existing rows are only retagged with the
            // current PageVOs; otherwise the list is rebuilt.
            if (pageCount == listViewPagesPreview.Items.Count)
            {
                for (int i = 0; i < listViewPagesPreview.Items.Count; i++)
                {
                    listViewPagesPreview.Items[i].Tag = projectVO.Pages[i];
                }
            }
            else
            {
                listViewPagesPreview.Items.Clear();
                var pages = projectVO.Pages;
                for (int i = 0; i < pages.Count; i++)
                {
                    var pageVO = pages[i];
                    ListViewItem item = new ListViewItem
                    {
                        ImageIndex = 0,
                        Tag = pageVO,
                        Text = (i + 1).ToString()
                    };
                    listViewPagesPreview.Items.Add(item);
                }
            }
            // IsUpdate forces a full rebuild even when the counts matched, and is reset so it
            // applies once.
            if (IsUpdate)
            {
                listViewPagesPreview.Items.Clear();
                var pages = projectVO.Pages;
                for (int i = 0; i < pages.Count; i++)
                {
                    var pageVO = pages[i];
                    ListViewItem lvItem = new ListViewItem
                    {
                        ImageIndex = 0,
                        Tag = pageVO,
                        Text = (i + 1).ToString()
                    };
                    listViewPagesPreview.Items.Add(lvItem);
                }
                IsUpdate = false;
            }
            // Re-sync the ListView selection to the document's current page after every re-seed.
            SyncPagePreviewSelection(null);
        }

        /// <summary>
        /// Select the ListViewItem backing <paramref name="pageVO"/> (or, when null, the
        /// document's CurrentPageVO). Guards against recursive SelectedIndexChanged.
        /// </summary>
        private void SyncPagePreviewSelection(PageVO pageVO)
        {
            try
            {
                if (pageVO == null)
                {
                    pageVO = MainForm.Instance?.CurrentActivatedPaintDocument?.CurrentPageVO;
                }
            }
            catch { }
            if (pageVO == null) return;

            // Rows are matched with PageVO.Equals against their Tag. When the row is already
            // selected, the method returns, because setting Selected again would raise the
            // selection handler for nothing.
            var match = listViewPagesPreview.Items.Cast<ListViewItem>()
                .FirstOrDefault(item => pageVO.Equals(item.Tag));
            if (match == null) return;

            // Avoid firing the programmatic selection handler while we drive it.
            if (match.Selected) return;
            _syncingPagePreviewSelection = true;
            try
            {
                match.Selected = true;
            }
            finally
            {
                _syncingPagePreviewSelection = false;
            }
        }

        /// <summary>
        /// Acts only while tabPageManager, which holds the Excel row list, is selected. Every row
        /// whose Tag equals the object is invalidated; the loop does not stop at the first match.
        /// </summary>
        private void UpdateDrawItemsPreview(DrawObject drawObject)
        {
            if (tabControlExtra.SelectedTab != tabPageManager)
                return;

            if (drawObject != null)
            {
                foreach (ListViewItem item in listViewDrawItems.Items)
                {
                    if (drawObject.Equals(item.Tag))
                    {
                        this.listViewDrawItems.Invalidate(item.Bounds);
                   }
                }
            }
        }

        private void UpdatePagesPreview(PageVO pageVO)
        {
            // Acts only while the page preview tab is visible; otherwise the stale thumbnail stays
            // cached until the next re-seed clears it.
            if (pageVO == null || tabControlExtra.SelectedTab != tabPageLabelList) return;

            foreach (ListViewItem item in listViewPagesPreview.Items)
            {
                if (pageVO.Equals(item.Tag))
                {
                    // P0: this page's content changed; its cached thumbnail is stale
                    RemovePagePreviewCacheByPrefix(item.Text + "_");
                    listViewPagesPreview.Invalidate(item.Bounds);
                    break;
                }
            }
        }

        /// <summary>
        /// Set while OnDrawItemSelectedChanged copies canvas selection into the Excel row list, so
        /// listViewDrawItems_SelectedIndexChanged does not switch pages in response.
        /// </summary>
        bool _ignoreFlag = false;
        /// <summary>
        /// Makes sure the favourites list loses its 20 pixels only once, however often the
        /// favourites tab is selected.
        /// </summary>
        bool _favoritesHeightReduced = false;
        bool _syncingPagePreviewSelection = false;   // P0: guard against recursive handler calls
        bool _restoringPagePreviewFocus = false; // 恢复页面预览焦点期间忽略 Activated/Enter
        #endregion


        #region events
        /// <summary>
        /// Selecting a page row sets it as the active document page. Every barcode on the canvas
        /// re-renders its bitmap, the multi-stage page is switched to, and the change notification
        /// runs. Exceptions are swallowed, but focus is still returned in finally.
        /// </summary>
        private void listViewPagesPreview_SelectedIndexChanged(object sender, EventArgs e)
        {
            // P0: programmatic selection sync (e.g. SyncPagePreviewSelection) must not
            // re-enter this handler
            if (_syncingPagePreviewSelection) return;
            // Focus is returned afterwards only if the list had it before, so Up/Down navigation
            // keeps working across page switches.
            bool hadFocus = listViewPagesPreview.Focused;
            try
            {
                if (MainForm.Instance.CurrentActivatedPaintDocument == null)
                    return;

                if (listViewPagesPreview.SelectedItems.Count > 0)
                {
                    var item = listViewPagesPreview.SelectedItems[0];
                    if (item.Tag != null)
                    {
                        MainForm.Instance.CurrentActivatedPaintDocument.SetDrawTextNoInEdit(item.Tag as PageVO);
                        MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPage(item.Tag as PageVO);
                    }
                    for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
                    {
                        var drawObject = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i];
                        if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i] is DrawBarCode)
                        {
                            (drawObject as DrawBarCode).InitBitmap();
                        }
                    }

                    MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPageMultiStage(item.Tag as PageVO);
                    CurrentPaintDocument.DrawArea_ObjectChanging(null, null);
                }
            }
            catch { }
            finally
            {
                if (hadFocus) RestorePagePreviewFocus();
            }
        }

        /// <summary>
        /// Focusing the list can raise Activated or Enter, which normally hand focus to the canvas.
        /// The flag makes those handlers skip so the list keeps focus.
        /// </summary>
        private void RestorePagePreviewFocus()
        {
            if (listViewPagesPreview.Focused || listViewPagesPreview.IsDisposed) return;

            _restoringPagePreviewFocus = true;
            try
            {
                listViewPagesPreview.Focus();
            }
            finally
            {
                _restoringPagePreviewFocus = false;
            }
        }

        /// <summary>
        /// Moves from the focused row, or the first selected row, by step. With neither, Down
        /// starts at the first row and Up at the last. For example, with five rows and row 4
        /// focused, Down targets 5, which is out of range, so nothing moves but the key is still
        /// consumed. False is returned only for an empty list, which lets the key reach base
        /// handling.
        /// </summary>
        private bool MovePagePreviewSelection(int step)
        {
            if (listViewPagesPreview.Items.Count == 0) return false;

            int currentIndex = -1;
            if (listViewPagesPreview.FocusedItem != null)
            {
                currentIndex = listViewPagesPreview.FocusedItem.Index;
            }
            else if (listViewPagesPreview.SelectedIndices.Count > 0)
            {
                currentIndex = listViewPagesPreview.SelectedIndices[0];
            }

            int targetIndex = currentIndex < 0
                ? (step > 0 ? 0 : listViewPagesPreview.Items.Count - 1)
                : currentIndex + step;

            if (targetIndex < 0 || targetIndex >= listViewPagesPreview.Items.Count)
            {
                // 到首页/末页后仍吞掉按键，避免键盘事件继续冒泡到设计画布
                RestorePagePreviewFocus();
                return true;
            }

            var item = listViewPagesPreview.Items[targetIndex];
            item.Selected = true;
            item.Focused = true;
            listViewPagesPreview.EnsureVisible(targetIndex);
            RestorePagePreviewFocus();
            return true;
        }
        #endregion



        #region fav
        /// <summary>
        /// Rows carry only a FavoriteVO in Tag and no text; listViewFavorite_DrawItem paints them.
        /// </summary>
        private void LoadFavorites()
        {
            var favs = VelnoTix.Utils.FavoriteManager.LoadFavoriteList();
            this.listViewFavorites.Items.Clear();
            foreach (var favorite in favs)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = favorite;
                this.listViewFavorites.Items.Add(item);
            }
        }

        /// <summary>
        /// Each paint deserializes the favourite's JSON again. A favourite that fails to
        /// deserialize is not painted at all. The left half of the row shows the object and the
        /// right half shows its translated name.
        /// </summary>
        private void listViewFavorite_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (e.ItemIndex < 0)
                return;

            var item = e.Item;
            var g = e.Graphics;
            var vo = (VelnoTix.Utils.FavoriteVO)item.Tag;
            DrawObject drawObject;
            try
            {
                drawObject = (DrawObject)JsonConvert.DeserializeObject(vo.Json, jsonSerializerSettings);
            }
            catch { return; }
            try
            {
                Rectangle rect = new Rectangle(item.Bounds.Location, item.Bounds.Size);
                rect.Width = listViewFavorites.Width;
                g.FillRectangle(item.Selected ? Brushes.LightBlue : Brushes.White, rect); // 按整行宽度填充，避免残影
                g.DrawRectangle(Pens.LightBlue, rect.X + 3, rect.Y + 3, item.Bounds.Width - 7, rect.Height - 7);

                var pictureBounds = new Rectangle(rect.X, rect.Y, rect.Width / 2, rect.Height);
                var textBounds = new Rectangle(rect.X + rect.Width / 2, rect.Y, rect.Width / 2, rect.Height);
                pictureBounds.Inflate(-3, -3);

                // Thumbnails are never enlarged, since each scale is capped at 1. The smaller
                // scale is used and the other axis is centred. For example, a 100x54 box and a
                // 200x50 object give 0.5 and 1, so the scale is 0.5, and the 25-pixel-high drawing
                // sits 0.5*(54-25)=14.5 pixels down.
                float ScaleforX = pictureBounds.Width * 1.0f / drawObject.Bounds.Width;
                float ScaleforY = pictureBounds.Height * 1.0f / drawObject.Bounds.Height;
                ScaleforX = Math.Min(1f, ScaleforX); // 缩略图不放大
                ScaleforY = Math.Min(1f, ScaleforY);
                var gs = g.Save();
                try
                {
                    if (ScaleforX < ScaleforY)
                    {
                        g.ScaleTransform(ScaleforX, ScaleforX);
                        // The translation is appended after the scale, so it is in device pixels;
                        // that is why the object's own origin is multiplied by the scale before
                        // being subtracted.
                        g.TranslateTransform(-drawObject.Bounds.X * ScaleforX + pictureBounds.X,
                            -drawObject.Bounds.Y * ScaleforX + 0.5f * (pictureBounds.Height - ScaleforX * drawObject.Bounds.Height) + pictureBounds.Y,
                            MatrixOrder.Append);
                    }
                    else
                    {
                        g.ScaleTransform(ScaleforY, ScaleforY);
                        g.TranslateTransform(-drawObject.Bounds.X * ScaleforY + 0.5f * (pictureBounds.Width - ScaleforY * drawObject.Bounds.Width) + pictureBounds.X,
                            -drawObject.Bounds.Y * ScaleforY + pictureBounds.Y,
                            MatrixOrder.Append);
                    }
                    if (drawObject is DrawShearBox)
                    {
                        drawObject.Draw(g);
                    }
                    else
                    {
                        // DrawTable 预览时临时按打印状态绘制
                        var dt = drawObject as DrawTable;
                        if (dt != null)
                        {
                            bool oldPrinted = dt.IsPrinted;
                            try { dt.IsPrinted = true; dt.DrawPreview(g); }
                            finally { dt.IsPrinted = oldPrinted; }
                        }
                        else
                        {
                            int oldMirrorImage = drawObject.MirrorImage;
                            drawObject.MirrorImage = 0;
                            drawObject.DrawPreview(g);
                            drawObject.MirrorImage = oldMirrorImage;
                        }
                    }
                }
                catch { }
                finally { g.Restore(gs); }

                using (var fmt = (StringFormat)StringFormat.GenericTypographic.Clone())
                {
                    fmt.Alignment = StringAlignment.Near;
                    fmt.LineAlignment = StringAlignment.Center;
                    textBounds.Inflate(-5, 0);
                    textBounds.Offset(5, 0);
                    g.DrawString(MultiLanguage.GetContorlText(vo.DisplayName), item.Font, Brushes.Black, textBounds, fmt);
                }
            }
            finally
            {
                // The object exists only for this paint, so its GDI resources are released every
                // time.
                drawObject?.ReleaseGdiResources();
            }
        }

        private void listViewFavorites_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void listViewFavorite_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DrawArea == null) return;
            if (this.listViewFavorites.SelectedItems.Count == 0)
                return;
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    var item = listViewFavorites.SelectedItems[0];
                    var vo = (VelnoTix.Utils.FavoriteVO)item.Tag;
                    DrawObject obj = (DrawObject)JsonConvert.DeserializeObject(vo.Json, jsonSerializerSettings);
                    // A favourite bound to Excel columns that do not match the current data is
                    // refused. The deserialized object is released and the user is warned, so no
                    // object is added with the wrong column binding.
                    if (!VelnoTix.Utils.FavoriteManager.IsFavoriteExcelCompatible(obj, vo))
                    {
                        obj?.ReleaseGdiResources();
                        MessageBox.Show(
                            this.FindForm(),
                            MultiLanguage.GetContorlText("当前数据源与该收藏对象绑定的 Excel 列结构不一致，继续添加会绑错列。请先移除当前数据源，或导入与该收藏匹配的 Excel 后再添加。"),
                            MultiLanguage.GetContorlText("提示"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return;
                    }
                    VelnoTix.Utils.FavoriteManager.TryRestoreExcelSource(obj, vo); // 优先按列名重绑当前 Excel
                    // Only a left double-click adds the object. Any exception while deserializing
                    // or adding is swallowed.
                    DrawArea.AddNewObject(obj, false, true);
                    DrawArea.Invalidate();
                }
            }
            catch { }
        }

        private void btnAdd2Favorite_Click(object sender, EventArgs e)
        {
            AddDrawObject2Favorite();
        }

        /// <summary>
        /// Only the first selected object is saved. A return of -1 means the manager already holds
        /// it, and the user is told so.
        /// </summary>
        public void AddDrawObject2Favorite()
        {
            if (DrawArea == null) return;
            if (DrawArea.SelectionObjects.Count == 0)
                return;
            DrawObject dObj = DrawArea.SelectionObjects[0];
            var i = FavoriteManager.AddDrawObject(dObj);
            if (i == -1)
            {
                MessageBox.Show(this.FindForm(), MultiLanguage.GetContorlText("对象已存在，无需重复添加！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK);
                return;
            }
            LoadFavorites();
        }

        private void btnDeleteFavorite_Click(object sender, EventArgs e)
        {
            if (listViewFavorites.SelectedItems.Count == 0) return;
            var result = MessageBox.Show(MultiLanguage.GetContorlText("确定要删除吗"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel) return;
            var item = listViewFavorites.SelectedItems[0];
            var vo = (VelnoTix.Utils.FavoriteVO)item.Tag;
            // Favourites are removed by their Guid and the list is reloaded, so the rows match the
            // stored list again.
            FavoriteManager.RemoveDrawObject(vo.Guid);
            LoadFavorites();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            ReName();
        }

        /// <summary>
        /// The rename goes through FavoriteManager by Guid and the list is reloaded; cancelling the
        /// dialog changes nothing.
        /// </summary>
        public void ReName()
        {
            if (listViewFavorites.SelectedItems.Count == 0) return;
            var item = listViewFavorites.SelectedItems[0];
            var vo = (VelnoTix.Utils.FavoriteVO)item.Tag;
            using (var dlg = new VelnoTix.DialogForms.CommonRenameDialog(vo.DisplayName))
            {
                if (dlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
                {
                    FavoriteManager.RenameDrawObject(vo.Guid, dlg.NewName);
                    LoadFavorites();
                }
            }
        }

        #endregion

        #region DrawItems
        /// <summary>
        /// Steps run in order. A pending Excel snapshot is restored first, so the tree rebuilt
        /// next, and its posted stale check, already see the restored data. Cached Excel previews
        /// are dropped only when the Excel object's signature differs. Rows are invalidated only
        /// when the layer count equals the row count.
        /// </summary>
        private void OnDrawItemsChanged(DrawItemsChangedEvent ev)
        {
            if (DrawArea == null) return;
            RestoreClearedExcelState();
            RefreshDataSourceTree();
            if (tabControlExtra.SelectedTab == tabExcelControl)
            {
                // 只有 Excel 导入对象的渲染结果发生变化时才清空缓存并刷新预览
                string currentExcelState = GetExcelObjectState();
                if (currentExcelState != _lastExcelObjState)
                {
                    _lastExcelObjState = currentExcelState;
                    ClearExcelBitmapCache(); // 对象发生了改变，需要清除缓存
                    this.listViewDrawItems.Invalidate();
                }
            }
            if (DrawArea.ActiveLayer.Graphics.Count == listViewDrawItems.Items.Count)
            {
                UpdateDrawItemsPreview(ev.DrawObject);
            }
        }

        /// <summary>
        /// A null object clears every row's selection. Otherwise only the first row equal to the
        /// object takes its Selected state. The flag prevents the list's own handler from feeding
        /// the change back.
        /// </summary>
        private void OnDrawItemSelectedChanged(DrawItemSelectedChangedEvent ev)
        {
            DrawObject drawObject = ev.DrawObject;
            _ignoreFlag = true;
            foreach (ListViewItem item in listViewDrawItems.Items)
            {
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

        /// <summary>
        /// Keep the preview page list in sync with the currently active page
        /// and refresh that page's thumbnail.
        /// </summary>
        private void OnProjectPageChanged(ProjectPageChangedEvent e)
        {
            SyncPagePreviewSelection(e.PageVO);
            UpdatePagesPreview(e.PageVO);
        }

        /// <summary>
        /// Choosing an Excel row switches the document to that row's page and redraws the previews
        /// against the new page.
        /// </summary>
        private void listViewDrawItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreFlag)
            {
                return;
            }

            try
            {
                if (listViewDrawItems.SelectedItems.Count > 0)
                {
                    var item = listViewDrawItems.SelectedItems[0];
                    if (item.Tag != null)
                    {
                        MainForm.Instance.CurrentActivatedPaintDocument.SelectTabPageMultiStage(item.Tag as PageVO);
                        RefreshExcelPreviewAfterPageSwitch();
                    }
                }
            }
            catch { }
        }

        private void OnSwitchLanguage(SwitchLanguageEvent ev)
        {
            Localize(ev.Language);
        }

        private void Localize(string language)
        {
            // GetCultureInfo throws for an unknown culture name, and nothing here catches it. The
            // tab caption is then cleared.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(language);
            var resource = new System.ComponentModel.ComponentResourceManager(this.GetType());
            this.TabText = "";
        }
        #endregion

        private void SideToolForm_Activated(object sender, EventArgs e)
        {
            if (_restoringPagePreviewFocus) return;
            // 只把焦点还给画布，不在此触发模板变更/重写属性——切到其它程序再切回不能改动画布。
            MainForm.Instance.CurrentActivatedPaintDocument?.Focus();
        }

        private void SideToolForm_Enter(object sender, EventArgs e)
        {
            // Enter uses the same guard as Activated, so focus is not taken from the page list
            // while RestorePagePreviewFocus is running.
            if (_restoringPagePreviewFocus) return;
            MainForm.Instance.CurrentActivatedPaintDocument?.Focus();
        }

        private void tabControlExtra_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The page is read by SelectedIndex. For other languages the favourites list loses 20
            // pixels on the first visit to that tab.
            var tab = tabControlExtra.TabPages[tabControlExtra.SelectedIndex];
            if (MultiLanguage.DefaultLanguage != "Chinese")
            {
                if (tab.AccessibleName == "收藏夹" && !_favoritesHeightReduced)
                {
                    listViewFavorites.Height -= 20;
                    _favoritesHeightReduced = true;
                }
            }
            // Each tab refreshes its own content when shown: Excel rows, the object list, the
            // scene's area, template properties or the variables tree.
            if (tabControlExtra.SelectedTab == tabExcelControl)
            {
                InitDrawItemsPreview();
            }
            else if (tabControlExtra.SelectedTab == tabPageObject)
            {
                this.RefreshlistViewObject();
            }
            else if (tabControlExtra.SelectedTab == tpScene)
            {
                this.SceneVelbevan.DrawArea = this.CurrentPaintDocument.DrawArea;
            }
            else if (tabControlExtra.SelectedTab == tpTemplateProperties)
            {
                RefreshTemplatePropertiesTab(CurrentPaintDocument.DrawArea);
            }
            else if (tabControlExtra.SelectedTab == tpDataSource)
            {
                RefreshDataSourceTree();
            }
            // The tooltip text currently shown is passed through the translator again on every
            // selection.
            tab.ToolTipText = MultiLanguage.GetContorlText(tab.ToolTipText);
        }

        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Black, e.Bounds);
        }



        private void SideToolForm_DockStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns off closing, hiding and user docking, and fills the form with the tab control.
        /// </summary>
        public void SideToolForm_Load(object sender, EventArgs e)
        {
            this.Text = "";
            this.CloseButtonVisible = false;
            this.IsHidden = false;
            this.HideOnClose = false;
            this.AutoHideButtonVisible = false;
            this.DockPanel.AllowEndUserDocking=false;
            tabControlExtra.Visible = true;
            tabControlExtra.Dock = DockStyle.Fill;

            // Index 2 is the designer's third page, tabPageManager, because the constructor
            // appended the variables tab after the designer's pages. So tabExcelControl and
            // tabPageManager refer to the same page, which is taken out of the tab control here.
            tabExcelControl = this.tabControlExtra.TabPages[2];
            this.tabControlExtra.TabPages.Remove(tabExcelControl);

            // The bus subscriptions made here drive the refreshes, and _currentInstance is set at
            // this point, which enables RequestRefreshDataSourceTree.
            _token = Buses.MainBus.Subscribe<VelnoTix.Events.SwitchLanguageEvent>(OnSwitchLanguage);
            Buses.MainBus.Subscribe<VelnoTix.Events.DrawItemSelectedChangedEvent>(OnDrawItemSelectedChanged);
            Buses.MainBus.Subscribe<VelnoTix.Events.DrawItemsChangedEvent>(OnDrawItemsChanged);
            Buses.MainBus.Subscribe<VelnoTix.Events.ProjectPageChangedEvent>(OnProjectPageChanged);
            VelnoTix.RightSideToolForm._currentInstance = this;
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint
                | System.Windows.Forms.ControlStyles.ResizeRedraw
                | System.Windows.Forms.ControlStyles.Selectable
                | System.Windows.Forms.ControlStyles.SupportsTransparentBackColor
                | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
                | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            LoadFavorites();
            
            // Each button's and tab's AccessibleName holds the lookup key, so translated text can
            // replace Text while the key stays intact.
            if (MultiLanguage.DefaultLanguage != "Chinese")
            {
                //表示列表预览标签
                this.tabPageManager.ToolTipText = MultiLanguage.GetContorlText(this.tabPageManager.AccessibleName);
                //增加页面
                this.btnAddPage.Text = MultiLanguage.GetContorlText(this.btnAddPage.AccessibleName);
                //拷贝增加
                this.btnCopyAddPage.Text = MultiLanguage.GetContorlText(this.btnCopyAddPage.AccessibleName);
                //删除页面
                this.btnDelPage.Text = MultiLanguage.GetContorlText(this.btnDelPage.AccessibleName);
                //增加到收藏
                this.btnAdd2Favorite.Text = MultiLanguage.GetContorlText(this.btnAdd2Favorite.AccessibleName);
                //重命名
                this.btnRename.Text = MultiLanguage.GetContorlText(this.btnRename.AccessibleName);
                //删除收藏夹
                this.btnDeleteFavorite.Text = MultiLanguage.GetContorlText(this.btnDeleteFavorite.AccessibleName);
                //收藏夹
                this.tpFavorite.ToolTipText = MultiLanguage.GetContorlText(this.tpFavorite.AccessibleName);
                //标签预览
                this.tabPageLabelList.ToolTipText = MultiLanguage.GetContorlText(this.tabPageLabelList.AccessibleName);
            }

            // The template tab is shown or removed for the active document's area; with no
            // document, null is passed.
            RefreshTemplatePropertiesTab(CurrentPaintDocument?.DrawArea);
        }

        #region 预览缓存
        /// <summary>
        /// Builds a signature from the first IsBdExcel object: rotation, then bounds rounded to one
        /// decimal, and for text also font size, orientation and text. For example, bounds (10.46,
        /// 20.04, 100, 30) at Angle0 give "Angle0_10.5_20_100_30". With no layer or no such object,
        /// the last signature is returned, so a missing object never counts as a change.
        /// </summary>
        private string GetExcelObjectState()
        {
            if (DrawArea?.ActiveLayer == null) return _lastExcelObjState;
            foreach (DrawObject obj in DrawArea.ActiveLayer.Graphics.Items)
            {
                if (obj.IsBdExcel)
                {
                    RectangleF bounds = obj.Bounds;
                    string state = string.Format("{0}_{1}_{2}_{3}_{4}", obj.RotationAngle,
                        Math.Round((double)bounds.X, 1), Math.Round((double)bounds.Y, 1),
                        Math.Round((double)bounds.Width, 1), Math.Round((double)bounds.Height, 1));
                    var textObj = obj as DrawText;
                    if (textObj != null)
                    {
                        state += string.Format("_{0}_{1}_{2}", textObj.FontSize, textObj.Orientation, textObj.Text);
                    }
                    return state;
                }
            }
            return _lastExcelObjState;
        }

        /// <summary>
        /// Both collections are cleared in finally, so the dictionary and the queue end empty
        /// together even if a Dispose throws.
        /// </summary>
        private void ClearExcelBitmapCache()
        {
            try
            {
                foreach (var kv in excelBitmapList)
                {
                    kv.Value?.Dispose();
                }
            }
            catch { }
            finally
            {
                excelBitmapList.Clear();
                _excelBitmapKeys.Clear();
            }
        }

        /// <summary>
        /// Replacing an existing key disposes the old bitmap, unless it is the same instance, and
        /// keeps the key's queue position. A new key is queued, and the oldest keys are disposed
        /// until at most 80 remain. Cache hits do not reorder the queue, so eviction is first-in,
        /// first-out.
        /// </summary>
        private void CacheExcelBitmap(string key, Bitmap bitmap)
        {
            if (string.IsNullOrEmpty(key) || bitmap == null) return;
            Bitmap old;
            if (excelBitmapList.TryGetValue(key, out old))
            {
                if (old != bitmap)
                {
                    try { old?.Dispose(); } catch { }
                }
                excelBitmapList[key] = bitmap;
                return;
            }
            excelBitmapList[key] = bitmap;
            _excelBitmapKeys.Enqueue(key);
            while (_excelBitmapKeys.Count > MAX_EXCEL_PREVIEW_CACHE)
            {
                string oldestKey = _excelBitmapKeys.Dequeue();
                Bitmap oldest;
                if (excelBitmapList.TryGetValue(oldestKey, out oldest))
                {
                    try { oldest?.Dispose(); } catch { }
                    excelBitmapList.Remove(oldestKey);
                }
            }
        }

        /// <summary>
        /// Same pattern as the Excel cache: dispose everything, then clear the dictionary and the
        /// LRU list together in finally.
        /// </summary>
        private void ClearPagePreviewCache()
        {
            try
            {
                foreach (var kv in _pagePreviewBitmapCache)
                {
                    kv.Value?.Dispose();
                }
            }
            catch { }
            finally
            {
                _pagePreviewBitmapCache.Clear();
                _pagePreviewLruKeys.Clear();
            }
        }

        private void RemovePagePreviewCacheByPrefix(string prefix)
        {
            if (string.IsNullOrEmpty(prefix)) return;
            var keys = new List<string>();
            // Matching keys are collected first because removing entries while enumerating Keys
            // would throw InvalidOperationException.
            foreach (string key in _pagePreviewBitmapCache.Keys)
            {
                if (key.StartsWith(prefix, StringComparison.Ordinal)) keys.Add(key);
            }
            foreach (string key in keys)
            {
                Bitmap bmp;
                if (_pagePreviewBitmapCache.TryGetValue(key, out bmp))
                {
                    try { bmp?.Dispose(); } catch { }
                }
                _pagePreviewBitmapCache.Remove(key);
                // LinkedList.Find scans from the head, so each removal costs a pass over the key
                // list.
                var node = _pagePreviewLruKeys.Find(key);
                if (node != null) _pagePreviewLruKeys.Remove(node);
            }
        }

        /// <summary>
        /// A hit moves the key to the tail of the LRU list. On a miss the factory renders a
        /// thumbnail. A null result is not cached, so the next paint tries again. Returned bitmaps
        /// belong to the cache, so callers must not dispose them.
        /// </summary>
        private Bitmap GetOrCreatePagePreviewThumbnail(string key, Func<Bitmap> factory)
        {
            if (string.IsNullOrEmpty(key) || factory == null) return null;
            Bitmap cached;
            if (_pagePreviewBitmapCache.TryGetValue(key, out cached) && cached != null)
            {
                TouchPagePreviewKey(key);
                return cached;
            }
            Bitmap created = factory();
            if (created == null) return null;
            CachePagePreviewBitmap(key, created);
            return created;
        }

        /// <summary>
        /// Moves an existing key to the tail, so it becomes the last candidate for eviction; an
        /// unknown key is left alone.
        /// </summary>
        private void TouchPagePreviewKey(string key)
        {
            var node = _pagePreviewLruKeys.Find(key);
            if (node != null)
            {
                _pagePreviewLruKeys.Remove(node);
                _pagePreviewLruKeys.AddLast(node);
            }
        }

        /// <summary>
        /// Storing under an existing key disposes the old bitmap unless it is the same instance,
        /// then moves the key to the tail. Entries are evicted from the head until 50 remain. For
        /// example, adding a 51st key disposes the least recently touched thumbnail.
        /// </summary>
        private void CachePagePreviewBitmap(string key, Bitmap bmp)
        {
            if (string.IsNullOrEmpty(key) || bmp == null) return;
            Bitmap old;
            if (_pagePreviewBitmapCache.TryGetValue(key, out old) && old != null && old != bmp)
            {
                try { old.Dispose(); } catch { }
            }
            _pagePreviewBitmapCache[key] = bmp;
            var node = _pagePreviewLruKeys.Find(key);
            if (node != null) _pagePreviewLruKeys.Remove(node);
            _pagePreviewLruKeys.AddLast(key);
            while (_pagePreviewLruKeys.Count > MAX_PAGE_PREVIEW_CACHE)
            {
                string oldestKey = _pagePreviewLruKeys.First.Value;
                _pagePreviewLruKeys.RemoveFirst();
                Bitmap oldest;
                if (_pagePreviewBitmapCache.TryGetValue(oldestKey, out oldest) && oldest != null)
                {
                    try { oldest.Dispose(); } catch { }
                }
                _pagePreviewBitmapCache.Remove(oldestKey);
            }
        }
        #endregion

        #region 预览绘制
        /// <summary>
        /// Each row is the page rendered for its Excel record, at most 280x120 and cached per row.
        /// Only the background and the index are drawn when no PageVO or preview is available, and
        /// any error leaves the row as painted so far.
        /// </summary>
        private void listViewDrawItems_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (e.ItemIndex < 0 || e.ItemIndex >= listViewDrawItems.Items.Count) return;
            try
            {
                var g = e.Graphics;
                var item = listViewDrawItems.Items[e.ItemIndex];
                var rect = new Rectangle(item.Bounds.Location, item.Bounds.Size);
                g.FillRectangle(item.Selected ? Brushes.LightBlue : Brushes.White, rect);
                var pageVO = item.Tag as PageVO;
                if (pageVO == null) return;
                Bitmap preview = GetExcelPreviewBitmap(pageVO, 280, 120);
                if (preview == null) return;

                var imageBounds = new Rectangle(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
                imageBounds.Inflate(-3, -3);
                // The image area leaves 50 pixels on the right, or 100 when a print-copies column
                // with a non-null first value exists.
                int availableWidth = imageBounds.Width - 50;
                if (tabControlExtra.SelectedTab == tabExcelControl)
                {
                    if (printCopiesColumn != null && printCopiesColumn[0] != null)
                    {
                        availableWidth = imageBounds.Width - 100;
                    }
                }

                // The preview is fitted by width when it is relatively wider than the area, and by
                // height otherwise. For example, a 280x70 preview (ratio 4) in a 150x50 area
                // (ratio 3) is fitted to 150x37 and placed 6.5 pixels down.
                if (preview.Width * 1f / preview.Height > availableWidth * 1f / imageBounds.Height)
                {
                    int scaledWidth = availableWidth;
                    int scaledHeight = (int)(preview.Height * availableWidth * 1f / preview.Width);
                    // The scaled copy is a new bitmap on every paint and is disposed right after
                    // drawing; the cached preview itself is never disposed here.
                    using (var scaled = new Bitmap(preview, scaledWidth, scaledHeight))
                    {
                        float offsetY = (imageBounds.Height - scaled.Height) / 2f;
                        var target = new Rectangle(imageBounds.X + imageBounds.Left + 30, (int)(imageBounds.Y + offsetY), Math.Max(1, scaled.Width - 3), Math.Max(1, scaled.Height - 3));
                        g.DrawImage(scaled, target);
                        g.DrawRectangle(Pens.Gray, target);
                    }
                }
                else
                {
                    int scaledWidth = (int)(preview.Width * imageBounds.Height * 1f / preview.Height);
                    int scaledHeight = imageBounds.Height;
                    using (var scaled = new Bitmap(preview, scaledWidth, scaledHeight))
                    {
                        float offsetX = (availableWidth - scaled.Width) / 2f;
                        var target = new Rectangle((int)(imageBounds.X + offsetX + 30f), imageBounds.Y, Math.Max(1, scaled.Width - 3), Math.Max(1, scaled.Height - 3));
                        g.DrawImage(scaled, target);
                        g.DrawRectangle(Pens.Gray, target);
                    }
                }

                using (var fmt = (StringFormat)StringFormat.GenericTypographic.Clone())
                {
                    fmt.Alignment = StringAlignment.Near;
                    fmt.LineAlignment = StringAlignment.Center;
                    if (tabControlExtra.SelectedTab == tabExcelControl && printCopiesColumn != null && e.ItemIndex < printCopiesColumn.Length && printCopiesColumn.Length != 0 && printCopiesColumn[0] != null)
                    {
                        // A null copies entry is shown as 1. The text is right-aligned 15 pixels
                        // from the row's right edge using an 8-point font.
                        object copies = printCopiesColumn[e.ItemIndex] ?? (object)1;
                        string copiesText = Convert.ToString(copies);
                        using (var font = new Font(item.Font.FontFamily, 8f, item.Font.Style))
                        {
                            SizeF textSize = g.MeasureString(copiesText, font);
                            var copiesRect = new Rectangle((int)(e.Bounds.X + (e.Item.Bounds.Width - 15 - textSize.Width)), e.Item.Bounds.Y + (e.Item.Bounds.Height - 20) / 2, 100, 20);
                            g.DrawString(copiesText, font, Brushes.Black, copiesRect, fmt);
                        }
                    }
                    var indexRect = new Rectangle(e.Bounds.X, e.Item.Bounds.Y + (e.Item.Bounds.Height - 20) / 2, 100, 20);
                    indexRect.Inflate(-5, 0);
                    indexRect.Offset(5, 0);
                    // Rows are numbered from 1, for example "1.", left of the preview.
                    g.DrawString((e.ItemIndex + 1).ToString() + ".", item.Font, Brushes.Black, indexRect, fmt);
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws the page number, then a thumbnail sized by the current printer, then the repeat
        /// count text. Any error leaves the row partly painted.
        /// </summary>
        private void listViewPagesPreview_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (e.ItemIndex < 0 || e.ItemIndex >= listViewPagesPreview.Items.Count) return;
            try
            {
                var g = e.Graphics;
                var item = listViewPagesPreview.Items[e.ItemIndex];
                var pageVO = item.Tag as PageVO;
                if (pageVO == null) return;
                Rectangle bounds = e.Bounds;
                g.FillRectangle(item.Selected ? Brushes.LightBlue : Brushes.White, bounds);
                using (var fmt = new StringFormat())
                {
                    fmt.LineAlignment = StringAlignment.Center;
                    fmt.Alignment = StringAlignment.Near;
                    int centerY = e.Bounds.Y + e.Bounds.Height / 2;
                    var indexRect = new Rectangle(e.Bounds.X + 1, centerY - 10, 30, 20);
                    g.DrawString(item.Text, item.Font, Brushes.Black, indexRect, fmt);

                    int previewWidth = 170;
                    int previewHeight = 50;
                    var printer = MainForm.Instance._currentPrinter;
                    // The four listed printer series get a 160x130 preview box and every other
                    // series 170x50.
                    if (printer == PrinterSeries.E10 ||
                        printer == PrinterSeries.E11 ||
                        printer == PrinterSeries.E18 ||
                        printer == PrinterSeries.Vellevia_T50Pro)
                    {
                        previewWidth = 160;
                        previewHeight = 130;
                    }
                    var previewRect = new Rectangle(indexRect.Right + 5, e.Bounds.Y + (e.Bounds.Height - previewHeight) / 2, previewWidth, previewHeight);
                    previewRect.Inflate(-3, -3);
                    int maxW = Math.Max(1, previewRect.Width);
                    int maxH = Math.Max(1, previewRect.Height);
                    // After the 3-pixel inset, a 170x50 box becomes 164x44. Page "3" therefore
                    // uses key "3_164x44", and UpdatePagesPreview removes it through the prefix
                    // "3_".
                    string key = string.Format("{0}_{1}x{2}", item.Text, maxW, maxH);
                    Bitmap thumbnail = GetOrCreatePagePreviewThumbnail(key, () => RenderPagePreviewThumbnail(pageVO, maxW, maxH));
                    if (thumbnail != null)
                    {
                        float offsetX = (previewRect.Width - thumbnail.Width) / 2f;
                        float offsetY = (previewRect.Height - thumbnail.Height) / 2f;
                        // The thumbnail is centred in the box and drawn 2 pixels smaller, with a
                        // grey frame.
                        var target = new Rectangle((int)(previewRect.X + offsetX), (int)(previewRect.Y + offsetY), Math.Max(1, thumbnail.Width - 2), Math.Max(1, thumbnail.Height - 2));
                        g.DrawImage(thumbnail, target);
                        g.DrawRectangle(Pens.Gray, target);
                    }
                    string copyText = MultiLanguage.GetContorlText("重复") + string.Format("*{0}", pageVO.PageCopy);
                    var copyRect = new Rectangle(previewRect.Right, centerY - 10, 120, 20);
                    g.DrawString(copyText, item.Font, Brushes.Black, copyRect, fmt);
                }
            }
            catch { }
        }

        /// <summary>
        /// Renders one Excel row of the page and caches the result. The key combines row, size and
        /// orientation: row 7 at 280x120 horizontal is "7_280x120_H". Any failure disposes the
        /// partial bitmap and returns null.
        /// </summary>
        private Bitmap GetExcelPreviewBitmap(PageVO pageVO, int maxWidth, int maxHeight)
        {
            if (pageVO == null) return null;
            maxWidth = Math.Max(1, maxWidth);
            maxHeight = Math.Max(1, maxHeight);

            bool isVertical = false;
            try
            {
                var area = DrawArea;
                isVertical = area != null && area.PageBackground?.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical;
            }
            catch { }

            string key = string.Format("{0}_{1}x{2}_{3}", pageVO.RowIndex, maxWidth, maxHeight, isVertical ? "V" : "H");
            Bitmap cached;
            if (excelBitmapList.TryGetValue(key, out cached) && cached != null) return cached;

            Bitmap bmp = null;
            try
            {
                Rectangle paperAvailableBounds = DrawArea.PageBackground.PaperAvailableBounds;
                Rectangle availableBounds = DrawArea.PaperAvailableBounds;
                // Page size in pixels is tape length by tape width, times DPI. With PageAutoSize
                // the length counts as at least 100. Vertical pages swap the axes and use the
                // page's own length when it is non-zero.
                int pageWidth = DrawArea.PageAutoSize
                    ? (int)(Math.Max(100f, DrawArea.PageBackground.Model.TapeLength) * DrawArea.DPI)
                    : (int)(DrawArea.PageBackground.Model.TapeLength * DrawArea.DPI);
                int pageHeight = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                {
                    pageHeight = (int)((pageVO.PageLength == 0f ? DrawArea.PageBackground.Model.TapeLength : pageVO.PageLength) * DrawArea.DPI);
                    pageWidth = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                }

                var printer = MainForm.Instance._currentPrinter;
                // For the six listed printer series, a per-row length is read from the first
                // column whose string form contains "γ". It replaces the page length, and the
                // dashed available area becomes the length minus 4, times DPI. For example, length
                // 60 at DPI 8 gives a width of 480 and an available width of 448.
                if (printer == PrinterSeries.T80 ||
                    printer == PrinterSeries.T50Plus ||
                    printer == PrinterSeries.G10 ||
                    printer == PrinterSeries.T50M ||
                    printer == PrinterSeries.G15 ||
                    printer == PrinterSeries.G18)
                {
                    try
                    {
                        object[] lengths = null;
                        var excelData = Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData;
                        for (int i = 0; i < excelData.Columns.Count; i++)
                        {
                            string columnName = excelData.Columns[i].ColumnName?.ToString() ?? string.Empty;
                            if (excelData.Columns[columnName].ToString().Contains("γ"))
                            {
                                lengths = excelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                                break;
                            }
                        }
                        if (lengths != null && lengths.Length != 0 && lengths[0] != null && !string.IsNullOrEmpty(lengths[0].ToString()))
                        {
                            float length;
                            if (pageVO.RowIndex >= 0 && pageVO.RowIndex < lengths.Length && float.TryParse(lengths[pageVO.RowIndex]?.ToString(), out length))
                            {
                                pageWidth = DrawArea.PageAutoSize ? (int)(Math.Max(100f, length) * DrawArea.DPI) : (int)(length * DrawArea.DPI);
                                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                                {
                                    pageHeight = (int)((length == 0f ? 50f : length) * DrawArea.DPI);
                                    pageWidth = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                                    availableBounds.Height = (int)((length - 4f) * DrawArea.DPI);
                                }
                                else
                                {
                                    availableBounds.Width = (int)((length - 4f) * DrawArea.DPI);
                                }
                            }
                        }
                    }
                    catch { }
                }

                // With more than one vertical repeat, the whole paper bounds are used instead of
                // the single-label size.
                if (DrawArea.PageBackground.Model.VCount > 1)
                {
                    pageHeight = DrawArea.PageBackground.PaperBounds.Height;
                    pageWidth = DrawArea.PageBackground.PaperBounds.Width;
                }
                if (pageWidth <= 0 || pageHeight <= 0) return null;

                // One scale fits both axes: an 800x240 page in 280x120 gives min(0.35, 0.5)=0.35
                // and an 280x84 bitmap.
                float scale = Math.Min(maxWidth * 1f / pageWidth, maxHeight * 1f / pageHeight);
                if (scale <= 0f) return null;

                int bmpWidth = Math.Max(1, (int)Math.Round((double)(pageWidth * scale)));
                int bmpHeight = Math.Max(1, (int)Math.Round((double)(pageHeight * scale)));
                bmp = new Bitmap(bmpWidth, bmpHeight, PixelFormat.Format32bppArgb);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.Clear(Color.White);
                    g.ScaleTransform(scale, scale);
                    if (!DrawArea.PageAutoSize)
                    {
                        // The pen width is divided by the scale, so the dashed border stays about
                        // one pixel wide after scaling.
                        using (var pen = new Pen(Color.Gray, 1f / scale) { DashStyle = DashStyle.Dash })
                        {
                            g.DrawRectangle(pen, availableBounds);
                        }
                    }
                    for (int i = 0; i < pageVO.Items.Count; i++)
                    {
                        DrawItemVO itemVO = pageVO.Items[i];
                        DrawObject obj = null;
                        try
                        {
                            // Each item is recreated from its JSON, so the canvas objects are
                            // never changed. Its GDI resources are released in finally even if
                            // drawing throws.
                            obj = (DrawObject)JsonConvert.DeserializeObject(itemVO.Json, jsonSerializerSettings);
                            var barCode = obj as DrawBarCode;
                            if (barCode != null)
                            {
                                // Barcodes pick their row with their own merge and title flags,
                                // while Excel text uses the page's flags.
                                if (barCode.IsBdExcel) barCode.UpdateExcelBarCode(pageVO.RowIndex, barCode.IsMerge, barCode.IsIncludeTitle);
                                barCode.InitBitmap();
                                obj.ApplyChanged();
                            }
                            var text = obj as DrawText;
                            if (text != null && text.IsBdExcel)
                            {
                                // Word-wrapped Excel text is fitted to its own width. Other Excel
                                // text is laid out against the paper's available width.
                                if (text.IsWordWrap)
                                {
                                    text.FitBounds = true;
                                    text.FitFontSize = true;
                                    text.UpdateExcelText(pageVO.RowIndex, pageVO.IsMerge, pageVO.IncludeTitle, (int)obj.Bounds.Width);
                                }
                                else
                                {
                                    text.UpdateExcelText(pageVO.RowIndex, pageVO.IsMerge, pageVO.IncludeTitle, paperAvailableBounds.Width);
                                }
                            }
                            obj.ApplyChanged();
                            obj.DrawPreview(g);
                        }
                        finally
                        {
                            obj?.ReleaseGdiResources();
                        }
                    }
                }
                // The cache owns the bitmap from here on; the row painter reads it and never
                // disposes it.
                CacheExcelBitmap(key, bmp);
                return bmp;
            }
            catch
            {
                try { bmp?.Dispose(); } catch { }
                return null;
            }
        }

        /// <summary>
        /// Renders a page thumbnail for GetOrCreatePagePreviewThumbnail, which takes ownership of
        /// the result. Unlike the Excel preview, the length always comes from the page, or the tape
        /// length when the page length is 0, and either repeat count above 1 switches to the paper
        /// bounds.
        /// </summary>
        private Bitmap RenderPagePreviewThumbnail(PageVO pageVO, int maxWidth, int maxHeight)
        {
            if (pageVO == null) return null;
            maxWidth = Math.Max(1, maxWidth);
            maxHeight = Math.Max(1, maxHeight);

            int pageWidth = (int)((pageVO.PageLength == 0f ? DrawArea.PageBackground.Model.TapeLength : pageVO.PageLength) * DrawArea.DPI);
            int pageHeight = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
            if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
            {
                pageHeight = (int)((pageVO.PageLength == 0f ? DrawArea.PageBackground.Model.TapeLength : pageVO.PageLength) * DrawArea.DPI);
                pageWidth = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
            }
            if (DrawArea.PageBackground.Model.VCount > 1 || DrawArea.PageBackground.Model.HCount > 1)
            {
                pageHeight = DrawArea.PageBackground.PaperBounds.Height;
                pageWidth = DrawArea.PageBackground.PaperBounds.Width;
            }
            if (pageWidth <= 0 || pageHeight <= 0) return null;

            Rectangle availableBounds = Rectangle.Empty;
            if (!DrawArea.PageAutoSize)
            {
                // Horizontal padding is left plus right times DPI; vertical pages swap the pairs.
                // For example, left 1 and right 1 at DPI 10 give 20 pixels.
                int paddingX = (int)((DrawArea.PageBackground.Model.Padding.Left + DrawArea.PageBackground.Model.Padding.Right) * DrawArea.DPI);
                int paddingY = (int)((DrawArea.PageBackground.Model.Padding.Top + DrawArea.PageBackground.Model.Padding.Bottom) * DrawArea.DPI);
                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                {
                    paddingY = (int)((DrawArea.PageBackground.Model.Padding.Left + DrawArea.PageBackground.Model.Padding.Right) * DrawArea.DPI);
                    paddingX = (int)((DrawArea.PageBackground.Model.Padding.Top + DrawArea.PageBackground.Model.Padding.Bottom) * DrawArea.DPI);
                }
                availableBounds = new Rectangle(DrawArea.PaperAvailableBounds.X, DrawArea.PaperAvailableBounds.Y, pageWidth - paddingX, pageHeight - paddingY);
            }

            float scale = Math.Min(maxWidth * 1f / pageWidth, maxHeight * 1f / pageHeight);
            if (scale <= 0f) return null;

            int bmpWidth = Math.Max(1, (int)Math.Round((double)(pageWidth * scale)));
            int bmpHeight = Math.Max(1, (int)Math.Round((double)(pageHeight * scale)));
            Bitmap bmp = null;
            try
            {
                bmp = new Bitmap(bmpWidth, bmpHeight, PixelFormat.Format32bppArgb);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.Clear(Color.White);
                    g.ScaleTransform(scale, scale);
                    // The dashed border is drawn only for a fixed-size page whose computed area is
                    // positive.
                    if (!DrawArea.PageAutoSize && availableBounds.Width > 0 && availableBounds.Height > 0)
                    {
                        using (var pen = new Pen(Color.Gray, 1f / scale) { DashStyle = DashStyle.Dash })
                        {
                            g.DrawRectangle(pen, availableBounds);
                        }
                    }
                    int maxItems = 1000;
                    // The loop stops at index 1000 inclusive, so at most 1001 items are drawn per
                    // thumbnail.
                    for (int i = 0; i < pageVO.Items.Count && i <= maxItems; i++)
                    {
                        DrawItemVO itemVO = pageVO.Items[i];
                        DrawObject obj = null;
                        try
                        {
                            obj = (DrawObject)JsonConvert.DeserializeObject(itemVO.Json, jsonSerializerSettings);
                            var barCode = obj as DrawBarCode;
                            if (barCode != null)
                            {
                                if (barCode.IsBdExcel) barCode.UpdateExcelBarCode(pageVO.RowIndex, barCode.IsMerge, barCode.IsIncludeTitle);
                                barCode.InitBitmap();
                            }
                            obj.DrawPreview(g);
                        }
                        finally
                        {
                            obj?.ReleaseGdiResources();
                        }
                    }
                }
                return bmp;
            }
            catch
            {
                try { bmp?.Dispose(); } catch { }
                return null;
            }
        }
        #endregion

        #region 尺寸与滚动条
        private void SideToolForm_SizeChanged(object sender, EventArgs e)
        {
            // Also wired to the page preview list's SizeChanged in the designer, so resizing
            // either rescales the controls.
            auto.controlAutoSize(this);
        }

        private void listViewFavorites_SizeChanged(object sender, EventArgs e)
        {
            // The single column is set 4 pixels narrower than the list so rows fill the width, and
            // the horizontal bar is hidden.
            listViewFavorites.Columns[0].Width = listViewFavorites.Width - 4;
            try { ShowScrollBar(listViewFavorites.Handle, SB_HORZ, 0); } catch (EntryPointNotFoundException) { /* Mono has no ShowScrollBar */ }
        }

        private void listViewDrawItems_SizeChanged(object sender, EventArgs e)
        {
            if (listViewDrawItems.Columns.Count != 0)
            {
                listViewDrawItems.Columns[0].Width = listViewDrawItems.Width - 4;
                try { ShowScrollBar(listViewDrawItems.Handle, SB_HORZ, 0); } catch (EntryPointNotFoundException) { /* Mono has no ShowScrollBar */ }
            }
        }

        /// <summary>
        /// Posted with BeginInvoke, so it runs after the page operation and any list re-seed have
        /// finished. The current page's row is found by reference equality and scrolled to the
        /// third visible position: index 10 makes row 8 the top row. Setting Selected here is not
        /// guarded, so the page selection handler runs for that page.
        /// </summary>
        private void SetScrollBarBottom()
        {
            BeginInvoke(new Action(() =>
            {
                try
                {
                    var currentDoc = MainForm.Instance?.CurrentActivatedPaintDocument;
                    if (currentDoc != null && currentDoc.CurrentPageVO != null)
                    {
                        var item = listViewPagesPreview.Items.Cast<ListViewItem>()
                            .FirstOrDefault(i => i.Tag == (object)currentDoc.CurrentPageVO);
                        if (item != null)
                        {
                            item.Selected = true;
                            item.Focused = true;
                            int index = item.Index;
                            int topIndex = Math.Max(0, index - 2);
                            if (topIndex < listViewPagesPreview.Items.Count)
                            {
                                listViewPagesPreview.TopItem = listViewPagesPreview.Items[topIndex];
                            }
                        }
                    }
                }
                catch { }
            }));
        }
        #endregion

        #region 页面管理
        private void btnAddPage_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
            // With a focused row, the new page is inserted at that row's 1-based number; otherwise
            // one is appended.
            if (listViewPagesPreview.FocusedItem != null)
                MainForm.Instance.CurrentActivatedPaintDocument.InsertSubPage(Convert.ToInt32(listViewPagesPreview.FocusedItem.Text));
            else
                MainForm.Instance.CurrentActivatedPaintDocument.CreateNewSubPage();
            SetScrollBarBottom();
        }

        private void btnCopyAddPage_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
            MainForm.Instance.CurrentActivatedPaintDocument.CopyToNewPages();
            SetScrollBarBottom();
        }

        private void btnDelPage_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
            var result = MessageBox.Show(MultiLanguage.GetContorlText("确定要删除吗"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel) return;
            // Removes the document's current page, not necessarily the selected row, and only
            // after the user confirms.
            MainForm.Instance.CurrentActivatedPaintDocument.DeleteCurrentSubPage();
        }

        /// <summary>
        /// Same insert-or-append rule as the Add button, without scrolling to the new page.
        /// </summary>
        private void addPageMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewPagesPreview.FocusedItem != null)
                MainForm.Instance.CurrentActivatedPaintDocument.InsertSubPage(Convert.ToInt32(listViewPagesPreview.FocusedItem.Text));
            else
                MainForm.Instance.CurrentActivatedPaintDocument.CreateNewSubPage();
        }

        private void AddMutilPageMenuItem_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
            using (var dlg = new VelnoTix.DialogForms.AddMutliPageForm())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Appends the chosen number of pages one at a time: 3 means three
                    // CreateNewSubPage calls.
                    int count = (int)dlg.nudCount.Value;
                    for (int i = 0; i < count; i++)
                    {
                        MainForm.Instance.CurrentActivatedPaintDocument.CreateNewSubPage();
                    }
                }
            }
        }

        private void deletePageMenuItem_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
            MainForm.Instance.CurrentActivatedPaintDocument.tsmPagesDelete_Click(sender, e);
        }

        private void deleteFllowPageMenuItem_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null) return;
            MainForm.Instance.CurrentActivatedPaintDocument.tsmDeleteAfterPages_Click(sender, e);
        }

        public void listViewPagesPreview_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void PreviewPageMenu_Opening(object sender, CancelEventArgs e)
        {
            // With no selected page, the menu still opens, with the entries' previous state.
            if (listViewPagesPreview.SelectedItems.Count == 0 || listViewPagesPreview.SelectedItems[0].Tag == null) return;
            printSettingToolStripMenuItem.Enabled = true;
            // Print copies can be set only for single pages; multi-stage pages disable the entry.
            if ((listViewPagesPreview.SelectedItems[0].Tag as PageVO).IsMultiStage)
                printSettingToolStripMenuItem.Enabled = false;
            if (MainForm.Instance.paintToolbarGroupPage.CheckMaterial())
            {
                tsbApplyLength.Visible = true;
            }
            else
            {
                tsbApplyLength.Visible = false;
            }
            for (int i = 0; i < PreviewPageMenu.Items.Count; i++)
            {
                // Every entry's current text is passed through the translator each time the menu
                // opens.
                PreviewPageMenu.Items[i].Text = MultiLanguage.GetContorlText(PreviewPageMenu.Items[i].Text);
            }
        }

        private void printSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewPagesPreview.SelectedItems.Count <= 0) return;
            using (var dlg = new VelnoTix.DialogForms.PrintCopies(((PageVO)listViewPagesPreview.SelectedItems[0].Tag).PageCopy))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    int copies = (int)dlg.nudCopy.Value;
                    var item = listViewPagesPreview.SelectedItems[0];
                    var pageVO = item.Tag as PageVO;
                    // The new count goes straight into the selected PageVO; the page row shows it
                    // as "重复*N" the next time it is painted.
                    pageVO.PageCopy = copies;
                }
            }
        }

        private void tsbApplyLength_Click(object sender, EventArgs e)
        {
            try
            {
                MainForm.Instance.CurrentActivatedPaintDocument.ApplicationAfterSubPages();
            }
            catch { }
        }

        private void 应用重复份数到后续页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MainForm.Instance.CurrentActivatedPaintDocument.ApplicationRepeatAfterSubPages();
            }
            catch { }
        }
        #endregion

        #region 对象列表
        /// <summary>
        /// Keeps one row per canvas item and copies each item's Selected state. The whole refresh
        /// is skipped when counts match and there are more than 30 items, or when counts match and
        /// nothing is selected on either side. For example, 40 matching items are not touched,
        /// while 10 matching items with a selection are re-synced.
        /// </summary>
        public void RefreshlistViewObject()
        {
            if (tabControlExtra.SelectedTab != tabPageObject) return;
            if (listViewObject.Items.Count == DrawArea.items.Count && DrawArea.items.Count > 30) return;
            if (listViewObject.Items.Count == DrawArea.items.Count && listViewObject.SelectedItems.Count == 0 && DrawArea.SelectionObjects.Count == 0) return;

            // The list handler is detached while rows are changed, so setting Selected raises no
            // handler.
            listViewObject.SelectedIndexChanged -= listViewObject_SelectedIndexChanged;
            if (listViewObject.Items.Count != DrawArea.items.Count)
            {
                listViewObject.Items.Clear();
                for (int i = 0; i < DrawArea.items.Count; i++)
                {
                    var item = new ListViewItem();
                    item.Selected = DrawArea.items[i].Selected;
                    listViewObject.Items.Add(item);
                }
            }
            else
            {
                for (int i = 0; i < DrawArea.items.Count; i++)
                {
                    listViewObject.Items[i].Selected = DrawArea.items[i].Selected;
                }
            }
            listViewObject.SelectedIndexChanged += listViewObject_SelectedIndexChanged;
            listViewObject.Invalidate();
        }

        /// <summary>
        /// Row index maps straight to DrawArea.items, and only the first half of each row shows the
        /// object. Rotated text and decorative frames are drawn from clones, so canvas objects keep
        /// their state. Only a clone is released afterwards.
        /// </summary>
        private void listViewObject_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (DrawArea == null) return;
            if (e.ItemIndex < 0 || e.ItemIndex >= DrawArea.items.Count) return;
            DrawObject clone = null;
            try
            {
                var item = e.Item;
                var g = e.Graphics;
                DrawObject drawObject = DrawArea.items[e.ItemIndex];
                if (drawObject is DrawText && drawObject.RotationAngle != RotationAngle.Angle0)
                {
                    drawObject = clone = drawObject.Clone();
                    drawObject.ChangeRotationAngle(RotationAngle.Angle0);
                }
                if (drawObject is DrawDecorativeFrame)
                {
                    drawObject = clone = drawObject.Clone();
                    // A frame is redrawn as a square 80% of the row height, centred vertically: a
                    // 40-pixel row gives a 32-pixel square 4 pixels down.
                    int side = (int)(item.Bounds.Height * 0.8f);
                    drawObject.FillFormat.LineWeight = 2f;
                    drawObject.ChangeBounds(new RectangleF(item.Bounds.Location.X, item.Bounds.Location.Y + (item.Bounds.Height - side) / 2, side, side));
                }

                Rectangle rect = new Rectangle(item.Bounds.Location, item.Bounds.Size);
                rect.Width = listViewObject.Width;
                g.FillRectangle(item.Selected ? Brushes.LightBlue : Brushes.White, rect);
                g.DrawRectangle(Pens.LightBlue, rect.X + 3, rect.Y + 3, item.Bounds.Width - 7, rect.Height - 7);

                var pictureBounds = new Rectangle(rect.X, rect.Y, rect.Width / 2, rect.Height);
                pictureBounds.Inflate(-3, -3);

                float scaleX = pictureBounds.Width * 1f / drawObject.Bounds.Width;
                float scaleY = pictureBounds.Height * 1f / drawObject.Bounds.Height;
                scaleX = Math.Min(1f, scaleX);
                scaleY = Math.Min(1f, scaleY);
                var gs = g.Save();
                try
                {
                    if (scaleX < scaleY)
                    {
                        g.ScaleTransform(scaleX, scaleX);
                        g.TranslateTransform(-drawObject.Bounds.X * scaleX + pictureBounds.X,
                            -drawObject.Bounds.Y * scaleX + 0.5f * (pictureBounds.Height - scaleX * drawObject.Bounds.Height) + pictureBounds.Y,
                            MatrixOrder.Append);
                    }
                    else
                    {
                        g.ScaleTransform(scaleY, scaleY);
                        g.TranslateTransform(-drawObject.Bounds.X * scaleY + 0.5f * (pictureBounds.Width - scaleY * drawObject.Bounds.Width) + pictureBounds.X,
                            -drawObject.Bounds.Y * scaleY + pictureBounds.Y,
                            MatrixOrder.Append);
                    }
                    if (drawObject is DrawShearBox)
                    {
                        drawObject.Draw(g);
                    }
                    else
                    {
                        var table = drawObject as DrawTable;
                        if (table != null)
                        {
                            bool oldPrinted = table.IsPrinted;
                            try { table.IsPrinted = true; table.DrawPreview(g); }
                            finally { table.IsPrinted = oldPrinted; }
                        }
                        else
                        {
                            int oldMirrorImage = drawObject.MirrorImage;
                            drawObject.MirrorImage = 0;
                            drawObject.DrawPreview(g);
                            drawObject.MirrorImage = oldMirrorImage;
                        }
                    }
                }
                catch { }
                finally { g.Restore(gs); }
            }
            catch (Exception) { }
            finally
            {
                clone?.ReleaseGdiResources();
            }
        }

        private void listViewObject_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds canvas selection from the selected rows, ignoring locks. Indexes beyond the
        /// item count are skipped. An active text tool is swapped for the pointer.
        /// </summary>
        private void listViewObject_MouseClick(object sender, MouseEventArgs e)
        {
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
            if (DrawArea.ActiveTool is ToolText)
            {
                DrawArea.ActiveTool = DrawArea.ToolPointer;
            }
            DrawArea.DispatchItemSelectedChangedEvent();
            DrawArea.Invalidate();
        }

        private void listViewObject_SizeChanged(object sender, EventArgs e)
        {
            // Guards against the list having no column yet, then applies the same width-minus-4
            // rule and hides the horizontal bar.
            if (listViewObject == null || listViewObject.Columns.Count == 0 || listViewObject.Columns[0] == null) return;
            listViewObject.Columns[0].Width = listViewObject.Width - 4;
            try { ShowScrollBar(listViewObject.Handle, SB_HORZ, 0); } catch (EntryPointNotFoundException) { /* Mono has no ShowScrollBar */ }
        }

        private void btnTopObject_Click(object sender, EventArgs e)
        {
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
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // On the object tab, arrow keys go to the canvas's key handling and are consumed. On
            // the page list with focus, Up and Down move the page selection. All other keys take
            // base handling.
            if (tabControlExtra.SelectedTab == tabPageObject)
            {
                if (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right)
                {
                    DrawArea.HandleKeyDown(new KeyEventArgs(keyData));
                    return true;
                }
            }
            else if (tabControlExtra.SelectedTab == tabPageLabelList && listViewPagesPreview.Focused)
            {
                if (keyData == Keys.Down && MovePagePreviewSelection(1)) return true;
                if (keyData == Keys.Up && MovePagePreviewSelection(-1)) return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the bitmap caches and the page ImageList
            // are freed in OnFormClosed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds the same object references that were removed from the globals, not copies, because
        /// DataTable and List are reference types.
        /// </summary>
        private sealed class ClearedExcelState
        {
            public DrawArea Owner;          // 仅在原画面恢复
            public System.Data.DataTable ExcelData;
            public System.Collections.Generic.List<string> ColumnName;
            public string ConnectionString;
            public string TableName;
            public System.Data.DataTable MainDataTable;       // 双表一并恢复
            public System.Data.DataTable OriginalDataTable;
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageListInsertNew;
        private System.Windows.Forms.TabPage tpFavorite;
        private System.Windows.Forms.ImageList imageListTabs;
        private System.Windows.Forms.Button btnDeleteFavorite;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnAdd2Favorite;
        private System.Windows.Forms.ListView listViewDrawItems;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView listViewFavorites;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList imageList100_60;
        private System.Windows.Forms.ImageList imageList100_80;
        private System.Windows.Forms.ContextMenuStrip PreviewPageMenu;
        private System.Windows.Forms.ToolStripMenuItem addPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddMutilPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteFllowPageMenuItem;
        public System.Windows.Forms.TabPage tabPageLabelList;
        private System.Windows.Forms.Button btnDelPage;
        private System.Windows.Forms.Button btnAddPage;
        public System.Windows.Forms.ListView listViewPagesPreview;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ToolStripMenuItem printSettingToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem tsbApplyLength;
        private System.Windows.Forms.ToolStripMenuItem 应用重复份数到后续页ToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPageManager;
        public System.Windows.Forms.TabControlExtra tabControlExtra;
        private System.Windows.Forms.Button btnCopyAddPage;
        private System.Windows.Forms.TabPage tabPageObject;
        private System.Windows.Forms.ListView listViewObject;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btnBottomObject;
        private System.Windows.Forms.Button btnDeleteObject;
        private System.Windows.Forms.Button btnTopObject;
        public System.Windows.Forms.TabPage tpScene;
        public VelnoTix.UserControls.Scene.SceneVelbevan SceneVelbevan;

        /// <summary>
        /// Lays out the designer tabs in the order favourites, page list, Excel rows
        /// (tabPageManager), objects; SideToolForm_Load relies on that order. tpScene is configured
        /// here but not added to the tab control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RightSideToolForm));
            this.imageListInsertNew = new System.Windows.Forms.ImageList(this.components);
            this.tabControlExtra = new System.Windows.Forms.TabControlExtra();
            this.tpFavorite = new System.Windows.Forms.TabPage();
            this.tpScene = new System.Windows.Forms.TabPage();
            this.SceneVelbevan = new VelnoTix.UserControls.Scene.SceneVelbevan();
            this.listViewFavorites = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList100_60 = new System.Windows.Forms.ImageList(this.components);
            this.btnDeleteFavorite = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnAdd2Favorite = new System.Windows.Forms.Button();
            this.tabPageLabelList = new System.Windows.Forms.TabPage();
            this.btnCopyAddPage = new System.Windows.Forms.Button();
            this.btnDelPage = new System.Windows.Forms.Button();
            this.btnAddPage = new System.Windows.Forms.Button();
            this.listViewPagesPreview = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.PreviewPageMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddMutilPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFllowPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbApplyLength = new System.Windows.Forms.ToolStripMenuItem();
            this.应用重复份数到后续页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList100_80 = new System.Windows.Forms.ImageList(this.components);
            this.tabPageManager = new System.Windows.Forms.TabPage();
            this.listViewDrawItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tabPageObject = new System.Windows.Forms.TabPage();
            this.btnBottomObject = new System.Windows.Forms.Button();
            this.btnDeleteObject = new System.Windows.Forms.Button();
            this.btnTopObject = new System.Windows.Forms.Button();
            this.listViewObject = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.imageListTabs = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlExtra.SuspendLayout();
            this.tpFavorite.SuspendLayout();
            this.tpScene.SuspendLayout();
            this.tabPageLabelList.SuspendLayout();
            this.PreviewPageMenu.SuspendLayout();
            this.tabPageManager.SuspendLayout();
            this.tabPageObject.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListInsertNew
            // 
            this.imageListInsertNew.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListInsertNew.ImageStream")));
            // The image stream resource is not at hand: blank placeholders, one per key below.
            for (int i = this.imageListInsertNew.Images.Count; i < 13; i++) this.imageListInsertNew.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageListInsertNew.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListInsertNew.Images.SetKeyName(0, "_32x32_文本.png");
            this.imageListInsertNew.Images.SetKeyName(1, "_32x32_排列文本.png");
            this.imageListInsertNew.Images.SetKeyName(2, "_32x32_装饰框.png");
            this.imageListInsertNew.Images.SetKeyName(3, "_32x32_条形码.png");
            this.imageListInsertNew.Images.SetKeyName(4, "_32x32_图像.png");
            this.imageListInsertNew.Images.SetKeyName(5, "_32x32_符号.png");
            this.imageListInsertNew.Images.SetKeyName(6, "_32x32_剪切图.png");
            this.imageListInsertNew.Images.SetKeyName(7, "_32x32_标识.png");
            this.imageListInsertNew.Images.SetKeyName(8, "_32x32_序号.png");
            this.imageListInsertNew.Images.SetKeyName(9, "_32x32_日历.png");
            this.imageListInsertNew.Images.SetKeyName(10, "_32x32_日期和时间.png");
            this.imageListInsertNew.Images.SetKeyName(11, "_32x32_合成画面.png");
            this.imageListInsertNew.Images.SetKeyName(12, "_32x32_画面捕捉.png");
            // 
            // tabControlExtra
            // 
            resources.ApplyResources(this.tabControlExtra, "tabControlExtra");
            this.tabControlExtra.Controls.Add(this.tpFavorite);
            this.tabControlExtra.Controls.Add(this.tabPageLabelList);
            this.tabControlExtra.Controls.Add(this.tabPageManager);
            this.tabControlExtra.Controls.Add(this.tabPageObject);
            this.tabControlExtra.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tabControlExtra.DisplayStyle = System.Windows.Forms.TabStyle.Angled;
            this.tabControlExtra.DisplayStyleProvider.BlendStyle = System.Windows.Forms.BlendStyle.Normal;
            this.tabControlExtra.DisplayStyleProvider.BorderColorDisabled = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra.DisplayStyleProvider.BorderColorFocused = System.Drawing.Color.FromArgb(127, 157, 185);
            this.tabControlExtra.DisplayStyleProvider.BorderColorHighlighted = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.BorderColorSelected = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.BorderColorUnselected = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorFocused = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorFocusedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorHighlighted = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorHighlightedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorSelected = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorSelectedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorFocused = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorFocusedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorHighlighted = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorHighlightedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorSelected = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorSelectedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserColorFocused = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorFocusedActive = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorHighlighted = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorHighlightedActive = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorSelected = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorSelectedActive = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.FocusTrack = false;
            this.tabControlExtra.DisplayStyleProvider.HotTrack = true;
            this.tabControlExtra.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabControlExtra.DisplayStyleProvider.Opacity = 1F;
            this.tabControlExtra.DisplayStyleProvider.Overlap = 7;
            this.tabControlExtra.DisplayStyleProvider.Padding = new System.Drawing.Point(10, 3);
            this.tabControlExtra.DisplayStyleProvider.PageBackgroundColorDisabled = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.PageBackgroundColorFocused = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra.DisplayStyleProvider.PageBackgroundColorHighlighted = System.Drawing.Color.FromArgb(236, 244, 252);
            this.tabControlExtra.DisplayStyleProvider.PageBackgroundColorSelected = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlExtra.DisplayStyleProvider.PageBackgroundColorUnselected = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.Radius = 10;
            this.tabControlExtra.DisplayStyleProvider.SelectedTabIsLarger = true;
            this.tabControlExtra.DisplayStyleProvider.ShowTabCloser = false;
            this.tabControlExtra.DisplayStyleProvider.TabColorDisabled1 = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.TabColorDisabled2 = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.TabColorFocused1 = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra.DisplayStyleProvider.TabColorFocused2 = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra.DisplayStyleProvider.TabColorHighLighted1 = System.Drawing.Color.FromArgb(236, 244, 252);
            this.tabControlExtra.DisplayStyleProvider.TabColorHighLighted2 = System.Drawing.Color.FromArgb(221, 237, 252);
            this.tabControlExtra.DisplayStyleProvider.TabColorSelected1 = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlExtra.DisplayStyleProvider.TabColorSelected2 = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlExtra.DisplayStyleProvider.TabColorUnSelected1 = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.TabColorUnSelected2 = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.TabPageMargin = new System.Windows.Forms.Padding(1);
            this.tabControlExtra.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.TextColorFocused = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra.DisplayStyleProvider.TextColorHighlighted = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra.DisplayStyleProvider.TextColorUnselected = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra.HotTrack = true;
            this.tabControlExtra.ImageList = this.imageListTabs;
            this.tabControlExtra.Multiline = true;
            this.tabControlExtra.Name = "tabControlExtra";
            this.tabControlExtra.SelectedIndex = 0;
            this.tabControlExtra.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlExtra.SelectedIndexChanged += new System.EventHandler(this.tabControlExtra_SelectedIndexChanged);
            // 
            // tpFavorite
            // 
            resources.ApplyResources(this.tpFavorite, "tpFavorite");
            this.tpFavorite.Controls.Add(this.listViewFavorites);
            this.tpFavorite.Controls.Add(this.btnDeleteFavorite);
            this.tpFavorite.Controls.Add(this.btnRename);
            this.tpFavorite.Controls.Add(this.btnAdd2Favorite);
            this.tpFavorite.Name = "tpFavorite";
            this.tpFavorite.UseVisualStyleBackColor = true;
            // 
            // tpScene
            // 
            resources.ApplyResources(this.tpScene, "tpScene");
            this.tpScene.Name = "tpScene";
            this.SceneVelbevan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpScene.UseVisualStyleBackColor = true;
            this.tpScene.Controls.Add(this.SceneVelbevan);
            this.tpScene.Text = "计量";
            // 
            // listViewFavorites
            // 
            this.listViewFavorites.AllowDrop = true;
            resources.ApplyResources(this.listViewFavorites, "listViewFavorites");
            this.listViewFavorites.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listViewFavorites.FullRowSelect = true;
            this.listViewFavorites.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewFavorites.HideSelection = false;
            this.listViewFavorites.Name = "listViewFavorites";
            this.listViewFavorites.OwnerDraw = true;
            this.listViewFavorites.SmallImageList = this.imageList100_60;
            this.listViewFavorites.UseCompatibleStateImageBehavior = false;
            this.listViewFavorites.View = System.Windows.Forms.View.Details;
            this.listViewFavorites.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewFavorite_DrawItem);
            this.listViewFavorites.SelectedIndexChanged += new System.EventHandler(this.listViewFavorites_SelectedIndexChanged);
            this.listViewFavorites.SizeChanged += new System.EventHandler(this.listViewFavorites_SizeChanged);
            this.listViewFavorites.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewFavorite_MouseDoubleClick);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // imageList100_60
            // 
            this.imageList100_60.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList100_60.ImageStream")));
            // The image stream resource is not at hand: blank placeholders, one per key below.
            for (int i = this.imageList100_60.Images.Count; i < 7; i++) this.imageList100_60.Images.Add(new System.Drawing.Bitmap(20, 20));
            this.imageList100_60.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList100_60.Images.SetKeyName(0, "_20x20_收藏.png");
            this.imageList100_60.Images.SetKeyName(1, "_20x20_新建对象.png");
            this.imageList100_60.Images.SetKeyName(2, "_20x20_标签预览.png");
            this.imageList100_60.Images.SetKeyName(3, "_20x20_对象预览.png");
            this.imageList100_60.Images.SetKeyName(4, "_20x20_Excel.png");
            this.imageList100_60.Images.SetKeyName(5, "_20x20_Favorites.png");
            this.imageList100_60.Images.SetKeyName(6, "_20x20_preview.png");
            // 
            // btnDeleteFavorite
            // 
            resources.ApplyResources(this.btnDeleteFavorite, "btnDeleteFavorite");
            this.btnDeleteFavorite.Name = "btnDeleteFavorite";
            this.btnDeleteFavorite.UseVisualStyleBackColor = true;
            this.btnDeleteFavorite.Click += new System.EventHandler(this.btnDeleteFavorite_Click);
            // 
            // btnRename
            // 
            resources.ApplyResources(this.btnRename, "btnRename");
            this.btnRename.Name = "btnRename";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnAdd2Favorite
            // 
            resources.ApplyResources(this.btnAdd2Favorite, "btnAdd2Favorite");
            this.btnAdd2Favorite.Name = "btnAdd2Favorite";
            this.btnAdd2Favorite.UseVisualStyleBackColor = true;
            this.btnAdd2Favorite.Click += new System.EventHandler(this.btnAdd2Favorite_Click);
            // 
            // tabPageLabelList
            // 
            resources.ApplyResources(this.tabPageLabelList, "tabPageLabelList");
            this.tabPageLabelList.Controls.Add(this.btnCopyAddPage);
            this.tabPageLabelList.Controls.Add(this.btnDelPage);
            this.tabPageLabelList.Controls.Add(this.btnAddPage);
            this.tabPageLabelList.Controls.Add(this.listViewPagesPreview);
            this.tabPageLabelList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tabPageLabelList.Name = "tabPageLabelList";
            this.tabPageLabelList.UseVisualStyleBackColor = true;
            // 
            // btnCopyAddPage
            // 
            resources.ApplyResources(this.btnCopyAddPage, "btnCopyAddPage");
            this.btnCopyAddPage.Name = "btnCopyAddPage";
            this.btnCopyAddPage.UseVisualStyleBackColor = true;
            this.btnCopyAddPage.Click += new System.EventHandler(this.btnCopyAddPage_Click);
            // 
            // btnDelPage
            // 
            resources.ApplyResources(this.btnDelPage, "btnDelPage");
            this.btnDelPage.Name = "btnDelPage";
            this.btnDelPage.UseVisualStyleBackColor = true;
            this.btnDelPage.Click += new System.EventHandler(this.btnDelPage_Click);
            // 
            // btnAddPage
            // 
            resources.ApplyResources(this.btnAddPage, "btnAddPage");
            this.btnAddPage.Name = "btnAddPage";
            this.btnAddPage.UseVisualStyleBackColor = true;
            this.btnAddPage.Click += new System.EventHandler(this.btnAddPage_Click);
            // 
            // listViewPagesPreview
            // 
            this.listViewPagesPreview.AllowDrop = true;
            resources.ApplyResources(this.listViewPagesPreview, "listViewPagesPreview");
            this.listViewPagesPreview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.listViewPagesPreview.ContextMenuStrip = this.PreviewPageMenu;
            this.listViewPagesPreview.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewPagesPreview.HideSelection = false;
            this.listViewPagesPreview.MultiSelect = false;
            this.listViewPagesPreview.Name = "listViewPagesPreview";
            this.listViewPagesPreview.OwnerDraw = true;
            this.listViewPagesPreview.SmallImageList = this.imageList100_80;
            this.listViewPagesPreview.UseCompatibleStateImageBehavior = false;
            this.listViewPagesPreview.View = System.Windows.Forms.View.Details;
            this.listViewPagesPreview.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewPagesPreview_DrawItem);
            this.listViewPagesPreview.SelectedIndexChanged += new System.EventHandler(this.listViewPagesPreview_SelectedIndexChanged);
            this.listViewPagesPreview.SizeChanged += new System.EventHandler(this.SideToolForm_SizeChanged);
            this.listViewPagesPreview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewPagesPreview_MouseClick);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            this.columnHeader3.Width = 300;
            // 
            // PreviewPageMenu
            // 
            this.PreviewPageMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.PreviewPageMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPageMenuItem,
            this.AddMutilPageMenuItem,
            this.deletePageMenuItem,
            this.deleteFllowPageMenuItem,
            this.printSettingToolStripMenuItem,
            this.tsbApplyLength,
            this.应用重复份数到后续页ToolStripMenuItem});
            this.PreviewPageMenu.Name = "contextMenuStrip1";
            this.PreviewPageMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            resources.ApplyResources(this.PreviewPageMenu, "PreviewPageMenu");
            this.PreviewPageMenu.Opening += new System.ComponentModel.CancelEventHandler(this.PreviewPageMenu_Opening);
            // 
            // addPageMenuItem
            // 
            this.addPageMenuItem.Name = "addPageMenuItem";
            resources.ApplyResources(this.addPageMenuItem, "addPageMenuItem");
            this.addPageMenuItem.Click += new System.EventHandler(this.addPageMenuItem_Click);
            // 
            // AddMutilPageMenuItem
            // 
            this.AddMutilPageMenuItem.Name = "AddMutilPageMenuItem";
            resources.ApplyResources(this.AddMutilPageMenuItem, "AddMutilPageMenuItem");
            this.AddMutilPageMenuItem.Click += new System.EventHandler(this.AddMutilPageMenuItem_Click);
            // 
            // deletePageMenuItem
            // 
            this.deletePageMenuItem.Name = "deletePageMenuItem";
            resources.ApplyResources(this.deletePageMenuItem, "deletePageMenuItem");
            this.deletePageMenuItem.Click += new System.EventHandler(this.deletePageMenuItem_Click);
            // 
            // deleteFllowPageMenuItem
            // 
            this.deleteFllowPageMenuItem.Name = "deleteFllowPageMenuItem";
            resources.ApplyResources(this.deleteFllowPageMenuItem, "deleteFllowPageMenuItem");
            this.deleteFllowPageMenuItem.Click += new System.EventHandler(this.deleteFllowPageMenuItem_Click);
            // 
            // printSettingToolStripMenuItem
            // 
            resources.ApplyResources(this.printSettingToolStripMenuItem, "printSettingToolStripMenuItem");
            this.printSettingToolStripMenuItem.Name = "printSettingToolStripMenuItem";
            this.printSettingToolStripMenuItem.Click += new System.EventHandler(this.printSettingToolStripMenuItem_Click);
            // 
            // tsbApplyLength
            // 
            resources.ApplyResources(this.tsbApplyLength, "tsbApplyLength");
            this.tsbApplyLength.Name = "tsbApplyLength";
            this.tsbApplyLength.Click += new System.EventHandler(this.tsbApplyLength_Click);
            // 
            // 应用重复份数到后续页ToolStripMenuItem
            // 
            resources.ApplyResources(this.应用重复份数到后续页ToolStripMenuItem, "应用重复份数到后续页ToolStripMenuItem");
            this.应用重复份数到后续页ToolStripMenuItem.Name = "应用重复份数到后续页ToolStripMenuItem";
            this.应用重复份数到后续页ToolStripMenuItem.Click += new System.EventHandler(this.应用重复份数到后续页ToolStripMenuItem_Click);
            // 
            // imageList100_80
            // 
            this.imageList100_80.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList100_80.ImageStream")));
            // The image stream resource is not at hand: blank placeholders, one per key below.
            for (int i = this.imageList100_80.Images.Count; i < 7; i++) this.imageList100_80.Images.Add(new System.Drawing.Bitmap(20, 20));
            this.imageList100_80.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList100_80.Images.SetKeyName(0, "_20x20_收藏.png");
            this.imageList100_80.Images.SetKeyName(1, "_20x20_新建对象.png");
            this.imageList100_80.Images.SetKeyName(2, "_20x20_标签预览.png");
            this.imageList100_80.Images.SetKeyName(3, "_20x20_对象预览.png");
            this.imageList100_80.Images.SetKeyName(4, "_20x20_Excel.png");
            this.imageList100_80.Images.SetKeyName(5, "_20x20_Favorites.png");
            this.imageList100_80.Images.SetKeyName(6, "_20x20_preview.png");
            // 
            // tabPageManager
            // 
            resources.ApplyResources(this.tabPageManager, "tabPageManager");
            this.tabPageManager.Controls.Add(this.listViewDrawItems);
            this.tabPageManager.Name = "tabPageManager";
            this.tabPageManager.UseVisualStyleBackColor = true;
            // 
            // listViewDrawItems
            // 
            this.listViewDrawItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewDrawItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            resources.ApplyResources(this.listViewDrawItems, "listViewDrawItems");
            this.listViewDrawItems.FullRowSelect = true;
            this.listViewDrawItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewDrawItems.HideSelection = false;
            this.listViewDrawItems.MultiSelect = false;
            this.listViewDrawItems.Name = "listViewDrawItems";
            this.listViewDrawItems.OwnerDraw = true;
            this.listViewDrawItems.SmallImageList = this.imageList100_60;
            this.listViewDrawItems.UseCompatibleStateImageBehavior = false;
            this.listViewDrawItems.View = System.Windows.Forms.View.Details;
            this.listViewDrawItems.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewDrawItems_DrawItem);
            this.listViewDrawItems.SelectedIndexChanged += new System.EventHandler(this.listViewDrawItems_SelectedIndexChanged);
            this.listViewDrawItems.SizeChanged += new System.EventHandler(this.listViewDrawItems_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // tabPageObject
            // 
            this.tabPageObject.Controls.Add(this.btnBottomObject);
            this.tabPageObject.Controls.Add(this.btnDeleteObject);
            this.tabPageObject.Controls.Add(this.btnTopObject);
            this.tabPageObject.Controls.Add(this.listViewObject);
            resources.ApplyResources(this.tabPageObject, "tabPageObject");
            this.tabPageObject.Name = "tabPageObject";
            this.tabPageObject.UseVisualStyleBackColor = true;
            // 
            // btnBottomObject
            // 
            resources.ApplyResources(this.btnBottomObject, "btnBottomObject");
            this.btnBottomObject.Name = "btnBottomObject";
            this.btnBottomObject.UseVisualStyleBackColor = true;
            this.btnBottomObject.Click += new System.EventHandler(this.btnBottomObject_Click);
            // 
            // btnDeleteObject
            // 
            resources.ApplyResources(this.btnDeleteObject, "btnDeleteObject");
            this.btnDeleteObject.Name = "btnDeleteObject";
            this.btnDeleteObject.UseVisualStyleBackColor = true;
            this.btnDeleteObject.Click += new System.EventHandler(this.btnDeleteObject_Click);
            // 
            // btnTopObject
            // 
            resources.ApplyResources(this.btnTopObject, "btnTopObject");
            this.btnTopObject.Name = "btnTopObject";
            this.btnTopObject.UseVisualStyleBackColor = true;
            this.btnTopObject.Click += new System.EventHandler(this.btnTopObject_Click);
            // 
            // listViewObject
            // 
            resources.ApplyResources(this.listViewObject, "listViewObject");
            this.listViewObject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewObject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.listViewObject.FullRowSelect = true;
            this.listViewObject.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewObject.HideSelection = false;
            this.listViewObject.Name = "listViewObject";
            this.listViewObject.OwnerDraw = true;
            this.listViewObject.SmallImageList = this.imageList100_60;
            this.listViewObject.UseCompatibleStateImageBehavior = false;
            this.listViewObject.View = System.Windows.Forms.View.Details;
            this.listViewObject.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewObject_DrawItem);
            this.listViewObject.SelectedIndexChanged += new System.EventHandler(this.listViewObject_SelectedIndexChanged);
            this.listViewObject.SizeChanged += new System.EventHandler(this.listViewObject_SizeChanged);
            this.listViewObject.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewObject_MouseClick);
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // imageListTabs
            // 
            this.imageListTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabs.ImageStream")));
            // The image stream resource is not at hand: blank placeholders, one per key below.
            for (int i = this.imageListTabs.Images.Count; i < 8; i++) this.imageListTabs.Images.Add(new System.Drawing.Bitmap(20, 20));
            this.imageListTabs.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabs.Images.SetKeyName(0, "_20x20_新建对象.png");
            this.imageListTabs.Images.SetKeyName(1, "_20x20_收藏.png");
            this.imageListTabs.Images.SetKeyName(2, "_20x20_标签预览.png");
            this.imageListTabs.Images.SetKeyName(3, "_20x20_对象预览.png");
            this.imageListTabs.Images.SetKeyName(4, "_20x20_Excel.png");
            this.imageListTabs.Images.SetKeyName(5, "_20x20_Favorites.png");
            this.imageListTabs.Images.SetKeyName(6, "_20x20_preview.png");
            this.imageListTabs.Images.SetKeyName(7, "数据预览文字_画板 1.png");
            // 
            // RightSideToolForm
            // 
            this.AllowEndUserDocking = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControlExtra);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
            this.HideOnClose = true;
            this.Name = "RightSideToolForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.DockStateChanged += new System.EventHandler(this.SideToolForm_DockStateChanged);
            this.Activated += new System.EventHandler(this.SideToolForm_Activated);
            this.Load += new System.EventHandler(this.SideToolForm_Load);
            this.SizeChanged += new System.EventHandler(this.SideToolForm_SizeChanged);
            this.Enter += new System.EventHandler(this.SideToolForm_Enter);
            this.tabControlExtra.ResumeLayout(false);
            this.tpFavorite.ResumeLayout(false);
            this.tpScene.ResumeLayout(false);
            this.tabPageLabelList.ResumeLayout(false);
            this.PreviewPageMenu.ResumeLayout(false);
            this.tabPageManager.ResumeLayout(false);
            this.tabPageObject.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
