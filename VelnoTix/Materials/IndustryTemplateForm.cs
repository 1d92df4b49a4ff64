/*
 * A modal dialog that lets the user pick an industry template for the current printer series. It
 * returns the template's file path and display name through SelectedTemplatePath and
 * SelectedTemplateName when the dialog ends with OK. On Load, the templates are collected into
 * _all, and a side menu is built with a count per category. The first menu entry is then selected,
 * which drives OnKindChanged. Category, search text and spec selection all narrow the same scope
 * through ScopePairs, RefreshGrid and Match. The spec list is rebuilt on a thread-pool thread, and
 * _specGen discards stale results, while _fillingSpec stops the rebuild from triggering extra grid
 * refreshes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Vellevia.Forms.NewStyle;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Utils.Materials;
using Vellevia.UsbDev;

namespace VelnoTix.Materials
{
    /// <summary>
    /// 行业模板选择窗口：左侧按行业分类（及模板规格）
    /// 过滤，右侧模板预览卡片平铺，双击/确定后将选中模板 PDTX 路径交回调用方。
    /// 仅"编辑区换内容"用，不改当前材料/尺寸。
    /// </summary>
    public class IndustryTemplateForm : Form
    {
        /// <summary>
        /// Links a template model to the category it was read from; the category reference is the
        /// grouping key compared in BuildCategoryList and ScopePairs.
        /// </summary>
        private class Pair
        {
            public LabelKindVO Kind;
            public PageModelData Model;
            public Pair(LabelKindVO k, PageModelData m) { Kind = k; Model = m; }
        }

        /// <summary>
        /// Localized label for the first side-menu entry; that entry carries a null tag, which
        /// ScopePairs treats as no category filter.
        /// </summary>
        const string AllKindName = "全部";

        readonly PrinterSerieVO _printerSerie;
        /// <summary>
        /// Every template that has a non-empty TemplateFilePath, kept in category order; filled on
        /// Load and used as the source for all filtering.
        /// </summary>
        readonly List<Pair> _all = new List<Pair>();
        /// <summary>
        /// True while SetSpecItems rebuilds cbSpec, so the combo's SelectedIndexChanged handler
        /// does not refresh the grid against a half-built list.
        /// </summary>
        private bool _fillingSpec;

        // 缩略图填充框：190×96。
        static readonly Size ThumbBox = new Size(190, 96);

        private Panel pnlTop;
        private UiSearchBox searchBox;
        private UiComboBox cbSpec;
        private Panel pnlSide;
        private Label lblSideHead;
        private UiSideMenu lstCategory;
        private Panel pnlMain;
        private Panel pnlTipBar;
        private Label lblTip;
        private UiTileGrid grid;
        private Panel pnlBottom;
        private Label lblCount;
        private UiButton btnCancel;
        private UiButton btnInsert;
        private System.ComponentModel.IContainer components = null;

        /// <summary>选中模板的 PDTX 路径（OK 后非空）。</summary>
        public string SelectedTemplatePath { get; private set; }
        /// <summary>选中模板显示名。</summary>
        public string SelectedTemplateName { get; private set; }

        public IndustryTemplateForm(PrinterSerieVO printerSerie)
        {
            // Must run first, because ApplyTheme, Localize and the event wiring below all touch
            // the controls it creates; templates are not loaded until the Load event.
            InitializeComponent();
            _printerSerie = printerSerie;
            ApplyTheme();
            Localize();

            grid.SelectionChanged += (a, b) => { UpdateSelectionLabel(); };
            grid.ItemActivated += (a, b) => { Confirm(); };
            grid.TileImageNeeded += Grid_TileImageNeeded;

            // Search changes refresh the grid directly; category changes go through OnKindChanged
            // so the spec list is rebuilt before the grid.
            searchBox.SearchChanged += (a, b) => RefreshGrid();
            lstCategory.SelectedIndexChanged += (a, b) => OnKindChanged();
            cbSpec.SelectedIndexChanged += (a, b) => { if (!_fillingSpec) RefreshGrid(); };
            btnCancel.Click += (a, b) => { DialogResult = DialogResult.Cancel; Close(); };
            btnInsert.Click += (a, b) => Confirm();
            lblSideHead.Paint += LblSideHead_Paint;
            Load += IndustryTemplateForm_Load;
        }

        // 递增代号：连点两次快速切分类时，只应用最后一次后台计算结果，避免覆盖当前 items
        private int _specGen;

        #region 主题 / 文案

        private void ApplyTheme()
        {
            BackColor = UiTheme.WindowBack;
            pnlTop.BackColor = UiTheme.PanelBack;
            pnlSide.BackColor = UiTheme.PanelBack;
            pnlMain.BackColor = UiTheme.PanelBack;
            pnlBottom.BackColor = UiTheme.PanelBack;

            lblSideHead.Font = UiTheme.CreateSideHeadFont();
            lblSideHead.ForeColor = UiTheme.TextSecondary;

            pnlTipBar.BackColor = UiTheme.TipBack;
            lblTip.Font = UiTheme.CreateNormalFont();
            lblTip.ForeColor = UiTheme.TipText;

            lblCount.Font = UiTheme.CreateNormalFont();
            lblCount.ForeColor = UiTheme.TextMuted;
        }

        private void Localize()
        {
            Text = MultiLanguage.GetContorlText("行业模板");
            lblSideHead.Text = MultiLanguage.GetContorlText("模板分类");
            lblTip.Text = MultiLanguage.GetContorlText("左侧选择分类，右侧双击模板即可放入编辑区。只换内容，不换当前耗材。");
            searchBox.PlaceholderText = MultiLanguage.GetContorlText("按名称/规格搜索模板...");
            cbSpec.PlaceholderText = MultiLanguage.GetContorlText("全部规格");
            grid.EmptyText = MultiLanguage.GetContorlText("没有符合条件的模板");
            btnCancel.Text = MultiLanguage.GetContorlText("取消");
            btnInsert.Text = MultiLanguage.GetContorlText("放入编辑区");
        }

        #endregion

        #region 加载

        private void IndustryTemplateForm_Load(object sender, EventArgs e)
        {
            // Order matters: the categories are built from _all, and selecting the first entry
            // (the all entry) scopes the spec list and the grid to every template via
            // OnKindChanged when the menu raises SelectedIndexChanged.
            LoadTemplates();
            BuildCategoryList();
            if (lstCategory.Items.Count > 0) lstCategory.SelectedIndex = 0;
            UpdateSelectionLabel();
            searchBox.Focus();
        }

        /// <summary>行业模板收集进 _all，带它所属的分类。</summary>
        private void LoadTemplates()
        {
            _all.Clear();
            // With no series, _all stays empty, so the menu shows only the all entry with count 0
            // and UpdateSelectionLabel shows the no-templates text.
            if (_printerSerie == null) return;

            List<LabelKindVO> kinds = null;
            string deviceModel, matchedPid;
            List<string> privatePids = null;
            try
            {
                deviceModel = "";
                matchedPid = "";
                // The device path from MainForm (or null) yields model, PID and private-PID values
                // that are passed on to GetLabelKinds; any exception here is swallowed and leaves
                // kinds null, which means an empty list.
                UsbCtrlFunc.IsXMJX(MainForm.Instance != null ? MainForm.Instance.DevPath : null,
                    out deviceModel, out matchedPid, out privatePids);
                kinds = PrinterManager.GetLabelKinds(_printerSerie, true, deviceModel, matchedPid, privatePids);
            }
            catch { }
            if (kinds == null) return;

            foreach (LabelKindVO kind in kinds)
            {
                if (kind == null || kind.PageModels == null) continue;
                foreach (PageModelData m in kind.PageModels)
                {
                    // Templates without a file path are dropped, because Confirm hands exactly
                    // that path back to the caller.
                    if (m == null || string.IsNullOrEmpty(m.TemplateFilePath)) continue;
                    _all.Add(new Pair(kind, m));
                }
            }
        }

        #endregion

        #region 分类 / 筛选

        /// <summary>左侧树：「全部」+ 每个行业分类（按出现顺序去重）。</summary>
        private void BuildCategoryList()
        {
            var list = new List<UiSideMenuItem>();
            list.Add(new UiSideMenuItem(MultiLanguage.GetContorlText(AllKindName), _all.Count, null));

            // Categories keep first-appearance order, and each count comes from a full rescan of
            // _all; for example, kinds A, A, B give the items All(3), A(2), B(1).
            var seen = new List<LabelKindVO>();
            foreach (Pair p in _all)
            {
                if (p.Kind == null || seen.Contains(p.Kind)) continue;
                seen.Add(p.Kind);
                int c = 0;
                foreach (Pair q in _all) if (q.Kind == p.Kind) c++;
                list.Add(new UiSideMenuItem(MultiLanguage.GetContorlText(p.Kind.KindName), c, p.Kind));
            }

            lstCategory.SetItems(list);
        }

        private void OnKindChanged()
        {
            // RefreshGrid reads cbSpec.SelectedTag, which ReloadSpecFilter has just reset to all,
            // so the grid shows the whole category until the background specs arrive.
            ReloadSpecFilter();   // 规格项来自当前行业分类下的模板
            RefreshGrid();
        }

        /// <summary>当前分类范围内的模板（null 或「全部」= 全部）。</summary>
        private IEnumerable<Pair> ScopePairs()
        {
            // SelectedTag is null both for the all entry and when nothing is selected, and either
            // case yields every pair.
            LabelKindVO sel = lstCategory.SelectedTag as LabelKindVO;
            foreach (Pair p in _all) if (sel == null || p.Kind == sel) yield return p;
        }

        /// <summary>
        /// 按当前分类的模板规格刷新规格下拉。模板多时遍历解析有开销，放后台线程，
        /// 完成后若未被新一次刷新取代才回 UI 线程写入。
        /// </summary>
        private void ReloadSpecFilter()
        {
            if (cbSpec == null) return;
            string keep = cbSpec.SelectedTag as string; // 切换前记住的当前选择
            var models = new List<PageModelData>();
            // The models are copied into a list on the UI thread, so the worker thread reads
            // neither _all nor any control.
            foreach (Pair p in ScopePairs()) if (p.Model != null) models.Add(p.Model);

            SetSpecItems(new List<string>(), null);     // 占位并清空，防旧选择串到新分类
            // Each reload takes a new generation number. If the user switches to A (gen 1) and
            // then to B (gen 2) and A's result arrives last, 1 != 2 and that result is dropped.
            int gen = ++_specGen;
            ThreadPool.QueueUserWorkItem(delegate
            {
                var specs = new List<string>();
                try
                {
                    foreach (PageModelData m in models)
                    {
                        string s = MaterialSpecReader.GetSpec(m);
                        // Empty specs are skipped and duplicates are removed with a linear
                        // Contains before the list is sorted.
                        if (s.Length > 0 && !specs.Contains(s)) specs.Add(s);
                    }
                    specs.Sort(MaterialSpecReader.CompareSpec);
                }
                catch { }
                try
                {
                    // BeginInvoke needs a live handle; the check skips posting to a closed form,
                    // and the surrounding catch covers the form closing between the check and the
                    // call.
                    if (IsDisposed || !IsHandleCreated) return;
                    BeginInvoke((MethodInvoker)delegate
                    {
                        if (gen != _specGen) return;
                        SetSpecItems(specs, keep);
                    });
                }
                catch { }
            });
        }

        /// <summary>写入规格下拉项并恢复选择（默认全部；若传入 keep 且仍存在则恢复）。并抑制加载期间的重复刷新。</summary>
        private void SetSpecItems(List<string> specs, string keep)
        {
            if (cbSpec == null || cbSpec.IsDisposed) return;
            var items = new List<UiComboItem>();
            items.Add(new UiComboItem(MultiLanguage.GetContorlText("全部规格"), null));
            foreach (string s in specs) items.Add(new UiComboItem(s, s));

            // 0 is the all-specs entry; it stays 0 when keep is empty or no longer among the new
            // specs.
            int keepIdx = 0;                // 相对全量的下标
            if (!string.IsNullOrEmpty(keep))
            {
                for (int i = 1; i < items.Count; i++)
                    if (string.Equals(items[i].Text, keep, StringComparison.Ordinal)) { keepIdx = i; break; }
            }

            _fillingSpec = true;
            try
            {
                cbSpec.SetItems(items);
                // Selecting index 0 stays suppressed because the placeholder fill and
                // OnKindChanged have already refreshed the grid with no spec filter.
                if (keepIdx == 0) cbSpec.SelectedIndex = 0;     // 旧选择在新集合里不存在 → 全部
            }
            finally { _fillingSpec = false; }
            // Set outside the suppression so SelectedIndexChanged fires and the grid is refreshed
            // with the restored spec filter.
            if (keepIdx > 0) cbSpec.SelectedIndex = keepIdx;   // SetItems 后再设，确保事件触发
        }

        private void RefreshGrid()
        {
            if (grid == null) return;
            // Lowercased once and split on spaces and tabs; an empty box yields no tokens, which
            // Match treats as matching everything.
            string kw = searchBox.Text.Trim().ToLowerInvariant();
            string[] tokens = kw.Length == 0 ? new string[0]
                : kw.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string specSel = cbSpec != null ? cbSpec.SelectedTag as string : null;

            var tiles = new List<UiTileItem>();
            foreach (Pair p in ScopePairs())
            {
                if (!Match(p.Model, tokens)) continue;
                // Exact ordinal comparison against the spec recomputed for each template; a null
                // specSel means the all-specs entry.
                if (specSel != null && !string.Equals(MaterialSpecReader.GetSpec(p.Model), specSel, StringComparison.Ordinal)) continue;
                tiles.Add(new UiTileItem(DisplayName(p.Model), p));
            }

            grid.SetItems(tiles);
            // The first tile is preselected so the insert button or Enter works without a click.
            if (tiles.Count > 0) grid.SelectItem(tiles[0], false);
            UpdateSelectionLabel();
        }

        /// <summary>空格分词：每个词都要在 名称/文本/ID/规格 至少一个里命中。</summary>
        private static bool Match(PageModelData m, string[] tokens)
        {
            if (tokens.Length == 0) return true;
            // Null fields concatenate as empty. For example, tokens "a4" and "50" both have to
            // appear somewhere in the combined name, text, ID and spec string.
            string hay = (m.Name + " " + m.Text + " " + m.ID + " " + MaterialSpecReader.GetSpec(m)).ToLowerInvariant();
            for (int i = 0; i < tokens.Length; i++)
                if (hay.IndexOf(tokens[i], StringComparison.Ordinal) < 0) return false;
            return true;
        }

        #endregion

        #region 卡片渲染

        private static string DisplayName(PageModelData m)
        {
            // Falls back to Text when Name is empty, and to an empty string when both are empty.
            string t = string.IsNullOrEmpty(m.Name) ? m.Text : m.Name;
            if (string.IsNullOrEmpty(t)) t = "";
            // 名称可能含换行：卡片标题单行显示。
            return t.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
        }

        private void Grid_TileImageNeeded(object sender, UiTileImageEventArgs e)
        {
            Pair p = e.Item.Tag as Pair;
            if (p == null || p.Model == null) { e.Invalid = true; return; }
            // Tries the list thumbnail first and then the resource image fitted to ThumbBox; if
            // both fail, the tile is marked Invalid.
            Image img = MaterialImageManager.CreateListThumbnail(p.Model.ThumbKey, p.Model.ImageKey, ThumbBox);
            if (img == null)
                img = FitResourceImage(p.Model.ImageKey);
            if (img == null) e.Invalid = true; else e.Image = img;
        }

        /// <summary>
        /// 资源图超出 190×96 的框时保持长宽比缩小；不超出时原样返回。
        /// </summary>
        private static Image FitResourceImage(string imageKey)
        {
            Image src = null;
            try { src = CommonUtil.ReadImageFromResources(imageKey); }
            catch { }
            if (src == null) return null;
            // Images that already fit are returned as-is and never scaled up.
            if (src.Width <= ThumbBox.Width && src.Height <= ThumbBox.Height) return src;

            Bitmap canvas = null;
            try
            {
                // The smaller ratio keeps the aspect within the box. For example, 380×96 gives
                // min(0.5, 1.0) = 0.5, so the result is 190×48. Max(1) stops an extreme shape such
                // as 10000×1 from producing a zero height.
                double scale = Math.Min((double)ThumbBox.Width / src.Width, (double)ThumbBox.Height / src.Height);
                int w = Math.Max(1, (int)(src.Width * scale));
                int h = Math.Max(1, (int)(src.Height * scale));
                canvas = new Bitmap(w, h);
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(src, new Rectangle(0, 0, w, h));
                }
            }
            catch
            {
                // If drawing fails, the partial canvas is released and the unscaled source is
                // returned instead.
                if (canvas != null) { canvas.Dispose(); canvas = null; }
            }
            // On success the source is no longer needed and is disposed; only the canvas goes back
            // to the grid.
            if (canvas != null) { src.Dispose(); return canvas; }
            return src;
        }

        #endregion

        #region 选择 / 确认

        private void UpdateSelectionLabel()
        {
            Pair p = CurrentPair();
            if (p == null)
            {
                // When templates exist but none is selected, for example because the filter
                // matched nothing, the label is cleared.
                lblCount.Text = _all.Count == 0 ? MultiLanguage.GetContorlText("当前机型暂无行业模板") : "";
            }
            else
            {
                string spec = MaterialSpecReader.GetSpec(p.Model);
                lblCount.Text = MultiLanguage.GetContorlText("已选") + "："
                    + DisplayName(p.Model) + (spec.Length > 0 ? "（" + spec + "）" : "");
            }
        }

        private Pair CurrentPair()
        {
            // MultiSelect is off, so the first selected item is the only one.
            if (grid.SelectedItems.Count == 0) return null;
            return grid.SelectedItems[0].Tag as Pair;
        }

        private void Confirm()
        {
            Pair p = CurrentPair();
            if (p == null)
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("请先选择一项"), MultiLanguage.GetContorlText("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The properties are set before DialogResult, so a caller that sees OK always finds a
            // non-empty path.
            SelectedTemplatePath = p.Model.TemplateFilePath;
            SelectedTemplateName = DisplayName(p.Model);
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region 绘制 / 键盘

        private void LblSideHead_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Drawn at x=16, inside the label's 38-pixel left padding, so the icon does not
            // overlap the heading text.
            UiTheme.DrawFolderIcon(e.Graphics, 16, lblSideHead.Height / 2 - 6, UiTheme.TextMuted);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter 在搜索框有焦点时刷新列表。
            if (keyData == Keys.Return && searchBox.ContainsFocus)
            {
                RefreshGrid();
                // Returning true consumes Enter, so AcceptButton (btnInsert) does not also fire
                // and close the dialog while the user is searching.
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        #endregion

        #region 设计器

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is btnInsert, so Enter confirms the selection whenever focus is outside the
        /// search box; ProcessDialogKey handles the search-box case.
        /// </summary>
        private void InitializeComponent()
        {
            pnlTop = new Panel();
            searchBox = new UiSearchBox();
            cbSpec = new UiComboBox();
            pnlSide = new Panel();
            lstCategory = new UiSideMenu();
            lblSideHead = new Label();
            pnlMain = new Panel();
            grid = new UiTileGrid();
            pnlTipBar = new Panel();
            lblTip = new Label();
            pnlBottom = new Panel();
            lblCount = new Label();
            btnCancel = new UiButton();
            btnInsert = new UiButton();
            pnlTop.SuspendLayout();
            pnlSide.SuspendLayout();
            pnlMain.SuspendLayout();
            pnlTipBar.SuspendLayout();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(searchBox);
            pnlTop.Controls.Add(cbSpec);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Location = new Point(0, 0);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(1010, 60);
            pnlTop.TabIndex = 0;
            // 
            // searchBox
            // 
            searchBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            searchBox.Location = new Point(20, 12);
            searchBox.Name = "searchBox";
            searchBox.PlaceholderText = "按名称/规格搜索模板...";
            searchBox.Size = new Size(760, 36);
            searchBox.TabIndex = 0;
            // 
            // cbSpec
            // 
            cbSpec.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cbSpec.Location = new Point(800, 12);
            cbSpec.MaxDropDownItems = 14;
            cbSpec.Name = "cbSpec";
            cbSpec.PlaceholderText = "全部规格";
            cbSpec.Size = new Size(190, 36);
            cbSpec.TabIndex = 1;
            // 
            // pnlSide
            // 
            pnlSide.Controls.Add(lstCategory);
            pnlSide.Controls.Add(lblSideHead);
            pnlSide.Dock = DockStyle.Left;
            pnlSide.Location = new Point(0, 60);
            pnlSide.Name = "pnlSide";
            pnlSide.Size = new Size(196, 535);
            pnlSide.TabIndex = 1;
            // 
            // lstCategory
            // 
            lstCategory.Dock = DockStyle.Fill;
            lstCategory.Location = new Point(0, 42);
            lstCategory.Name = "lstCategory";
            lstCategory.Size = new Size(196, 493);
            lstCategory.TabIndex = 1;
            // 
            // lblSideHead
            // 
            lblSideHead.Dock = DockStyle.Top;
            lblSideHead.Location = new Point(0, 0);
            lblSideHead.Name = "lblSideHead";
            lblSideHead.Padding = new Padding(38, 14, 0, 6);
            lblSideHead.Size = new Size(196, 42);
            lblSideHead.TabIndex = 0;
            lblSideHead.Text = "模板分类";
            // 
            // pnlMain
            // 
            pnlMain.Controls.Add(grid);
            pnlMain.Controls.Add(pnlTipBar);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(196, 60);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(814, 535);
            pnlMain.TabIndex = 2;
            // 
            // grid
            // 
            grid.Dock = DockStyle.Fill;
            grid.EmptyText = "没有符合条件的模板";
            grid.ImageSize = 190;
            grid.Location = new Point(0, 34);
            grid.MultiSelect = false;
            grid.Name = "grid";
            grid.Size = new Size(814, 501);
            grid.TabIndex = 1;
            grid.TileGap = 24;
            grid.TileHeight = 128;
            grid.TileWidth = 206;
            // 
            // pnlTipBar
            // 
            pnlTipBar.Controls.Add(lblTip);
            pnlTipBar.Dock = DockStyle.Top;
            pnlTipBar.Location = new Point(0, 0);
            pnlTipBar.Name = "pnlTipBar";
            pnlTipBar.Size = new Size(814, 34);
            pnlTipBar.TabIndex = 0;
            // 
            // lblTip
            // 
            lblTip.Dock = DockStyle.Fill;
            lblTip.Location = new Point(0, 0);
            lblTip.Name = "lblTip";
            lblTip.Padding = new Padding(14, 8, 0, 0);
            lblTip.Size = new Size(814, 34);
            lblTip.TabIndex = 0;
            lblTip.Text = "左侧选择分类，右侧双击模板即可放入编辑区。只换内容，不换当前耗材。";
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(lblCount);
            pnlBottom.Controls.Add(btnCancel);
            pnlBottom.Controls.Add(btnInsert);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 595);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(1010, 56);
            pnlBottom.TabIndex = 3;
            // 
            // lblCount
            // 
            lblCount.AutoSize = true;
            lblCount.Location = new Point(20, 20);
            lblCount.Name = "lblCount";
            lblCount.Size = new Size(95, 17);
            lblCount.TabIndex = 0;
            lblCount.Text = "";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Location = new Point(902, 12);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(88, 32);
            btnCancel.Style = UiButtonStyle.Secondary;
            btnCancel.TabIndex = 2;
            btnCancel.Text = "取消";
            // 
            // btnInsert
            // 
            btnInsert.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnInsert.Location = new Point(770, 12);
            btnInsert.Name = "btnInsert";
            btnInsert.Size = new Size(120, 32);
            btnInsert.Style = UiButtonStyle.Primary;
            btnInsert.TabIndex = 1;
            btnInsert.Text = "放入编辑区";
            // 
            // IndustryTemplateForm
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            AcceptButton = btnInsert;
            ClientSize = new Size(1010, 651);
            Controls.Add(pnlMain);
            Controls.Add(pnlSide);
            Controls.Add(pnlBottom);
            Controls.Add(pnlTop);
            MinimumSize = new Size(760, 500);
            Name = "IndustryTemplateForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "行业模板";
            pnlTop.ResumeLayout(false);
            pnlSide.ResumeLayout(false);
            pnlMain.ResumeLayout(false);
            pnlTipBar.ResumeLayout(false);
            pnlBottom.ResumeLayout(false);
            pnlBottom.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
