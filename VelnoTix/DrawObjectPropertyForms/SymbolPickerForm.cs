/*
 * Shows a dialog of catalog symbols that the user filters by a side category list and a search
 * box, then inserts the chosen ones into the active paint document's draw area. Category selection
 * and search changes both go through RefreshGrid, which rebuilds the grid sections from
 * SymbolCatalog and updates the tip bar; grid previews are drawn on demand in colour or in black.
 * Insertion is reached by activating one tile or by the insert button for the whole selection,
 * then the dialog closes with OK. Inserted symbols are pushed onto a recent-key list kept in a
 * JSON file under the application folder and shown first under the all-categories view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Newtonsoft.Json;
using System.Windows.Forms;
using Vellevia.Forms.NewStyle;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// 插入符号对话框。
    /// 符号网格点击选中，支持多选；左侧分类；"我常用的"存 settings，跨会话保留；搜索多词用空格分开。
    /// 确定后把符号作为矢量对象加到当前画板。
    /// </summary>
    public partial class SymbolPickerForm : Form
    {
        /// <summary>
        /// One row per side-menu entry; its index in _categoryRows matches the menu index, which is
        /// how ApplyCategory and CurrentCategoryName map a selection back to a group.
        /// </summary>
        private sealed class CategoryRow
        {
            public string Group;   // null 表示「全部」
            /// <summary>
            /// Text already passed through MultiLanguage, used both in the menu and as the grid
            /// section title.
            /// </summary>
            public string Display;
            /// <summary>
            /// Number of catalog items in the group; for the all row it is the sum of the named
            /// rows.
            /// </summary>
            public int Count;
        }

        // 分类左列：只列出有条目的分类
        private List<CategoryRow> _categoryRows = new List<CategoryRow>();

        // 个人常用键（按 Group|Name）；存 settings
        private const string RecentFile = @"settings\symbol_recent.json";
        /// <summary>
        /// Upper bound on stored recent keys; PushRecent trims the oldest beyond this.
        /// </summary>
        private const int MaxRecent = 12;
        /// <summary>
        /// Keys in most-recent-first order, each built by KeyOf as group and name joined by '|'.
        /// </summary>
        private List<string> _recentKeys = new List<string>();

        /// <summary>
        /// Group of the selected category, or null for all; passed straight to
        /// SymbolCatalog.Search.
        /// </summary>
        private string _currentGroup;

        /// <summary>
        /// Theme is applied after InitializeComponent so it overrides the designer colours and
        /// fonts; the catalog-driven data is not loaded here but in the Load handler.
        /// </summary>
        public SymbolPickerForm()
        {
            this.InitializeComponent();
            this.ApplyTheme();

            string error;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out error);
            this.searchBox.PlaceholderText = MultiLanguage.GetContorlText("搜索符号...");
            this.grid.EmptyText = MultiLanguage.GetContorlText("没有符合条件的符号");
            // Tile captions are shown only when the current language is Chinese.
            this.grid.ShowText = MultiLanguage.DefaultLanguage == "Chinese";

            this.grid.SelectionChanged += (a, b) => this.UpdateCountLabel();
            this.grid.ItemActivated += this.Grid_ItemActivated;
            this.grid.TileImageNeeded += this.Grid_TileImageNeeded;
            this.searchBox.SearchChanged += (a, b) => this.RefreshGrid();
            this.lstCategory.SelectedIndexChanged += (a, b) => this.ApplyCategory();
            // Previews depend on chkColor, so cached tile images must be dropped and the grid
            // repainted for Grid_TileImageNeeded to redraw them in the new mode.
            this.chkColor.CheckedChanged += (a, b) => { this.grid.ClearImageCache(); this.grid.Invalidate(); };

            // The colour option is offered only when the main form's current printer is P20;
            // otherwise it stays unchecked and previews and inserted symbols are black.
            this.chkColor.Visible = MainForm.Instance._currentPrinter == PrinterSeries.P20;
            this.btnCancel.Click += (a, b) => { this.DialogResult = DialogResult.Cancel; this.Close(); };
            this.btnInsert.Click += (a, b) => this.InsertSelected();

            this.btnAi.Visible = false;
            this.btnAi.Click += (a, b) => MessageBox.Show(this, "AI 生成符号还没接入，先留了入口。", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The side heading gets a folder icon painted over its left padding.
            this.lblSideHead.Paint += this.LblSideHead_Paint;

            this.Load += this.SymbolPickerForm_Load;
        }

        private void ApplyTheme()
        {
            this.BackColor = UiTheme.WindowBack;
            this.pnlTop.BackColor = UiTheme.PanelBack;
            this.pnlSide.BackColor = UiTheme.PanelBack;
            this.pnlMain.BackColor = UiTheme.PanelBack;
            this.pnlOptions.BackColor = UiTheme.PanelBack;
            this.pnlBottom.BackColor = UiTheme.PanelBack;
            this.lblSideHead.Font = UiTheme.CreateSideHeadFont();
            this.lblSideHead.ForeColor = UiTheme.TextSecondary;
            this.pnlTipBar.BackColor = UiTheme.TipBack;
            this.lblTip.Font = UiTheme.CreateNormalFont();
            this.lblTip.ForeColor = UiTheme.TipText;
            this.chkFill.Font = UiTheme.CreateNormalFont();
            this.chkColor.Font = UiTheme.CreateNormalFont();
            this.lblCount.Font = UiTheme.CreateNormalFont();
            this.lblCount.ForeColor = UiTheme.TextMuted;
        }

        /// <summary>
        /// Order matters: recent keys and category rows must exist before row 0 is selected,
        /// because the SelectedIndexChanged handler maps the index through _categoryRows and
        /// RefreshGrid reads the recent keys.
        /// </summary>
        private void SymbolPickerForm_Load(object sender, EventArgs e)
        {
            this.LoadRecent();
            this.BuildCategoryList();
            this.lstCategory.SelectedIndex = 0;   // 顶部「全部」
            this.UpdateCountLabel();
            this.searchBox.Focus();
        }

        private void LblSideHead_Paint(object sender, PaintEventArgs e)
        {
            // 文件夹徽标
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Icon is drawn at x 16 and vertically centred around the label's middle, inside the
            // 38-pixel left padding the designer gives the label.
            UiTheme.DrawFolderIcon(e.Graphics, 16, this.lblSideHead.Height / 2 - 6, UiTheme.TextMuted);
        }

        /// <summary>
        /// Return while the search box has focus refreshes the results and is reported as handled,
        /// so it does not reach the form's AcceptButton and insert the selection.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // 搜索框里回车
            if (keyData == Keys.Return && this.searchBox.ContainsFocus)
            {
                this.RefreshGrid();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        #region 分类 & 网格

        /// <summary>
        /// Builds the all row plus one row per non-empty category. For example, categories holding
        /// 5, 0 and 3 items give rows all (8), first (5) and third (3); the empty one is skipped.
        /// </summary>
        private void BuildCategoryList()
        {
            this._categoryRows.Clear();
            int total = 0;
            List<CategoryRow> named = new List<CategoryRow>();
            foreach (SymbolCategory cat in SymbolCatalog.Categories)
            {
                int count = SymbolCatalog.GetItems(cat.Group).Count;
                if (count == 0) continue;
                named.Add(new CategoryRow { Group = cat.Group, Display = MultiLanguage.GetContorlText(cat.DisplayName), Count = count });
                total += count;
            }
            // The all row is added first so that index 0, selected on Load, means no group filter.
            this._categoryRows.Add(new CategoryRow { Group = null, Display = MultiLanguage.GetContorlText("全部"), Count = total });
            this._categoryRows.AddRange(named);

            List<UiSideMenuItem> menus = new List<UiSideMenuItem>();
            foreach (CategoryRow r in this._categoryRows)
                menus.Add(new UiSideMenuItem(r.Display, r.Count, r.Group));
            this.lstCategory.SetItems(menus);
        }

        /// <summary>
        /// An index outside the rows, such as -1 with nothing selected, falls back to a null group,
        /// i.e. all symbols.
        /// </summary>
        private void ApplyCategory()
        {
            int idx = this.lstCategory.SelectedIndex;
            this._currentGroup = (idx >= 0 && idx < this._categoryRows.Count) ? this._categoryRows[idx].Group : null;
            this.RefreshGrid();
        }

        private string CurrentCategoryName()
        {
            int idx = this.lstCategory.SelectedIndex;
            return (idx >= 0 && idx < this._categoryRows.Count)
                ? this._categoryRows[idx].Display
                : MultiLanguage.GetContorlText("全部");
        }

        /// <summary>
        /// The grid always gets one main section; a recent section is added ahead of it only for
        /// the all view with an empty query and at least one recent key still resolvable in the
        /// catalog.
        /// </summary>
        private void RefreshGrid()
        {
            string query = this.searchBox.Text;
            IList<SymbolCatalogItem> filtered = SymbolCatalog.Search(query, this._currentGroup);
            List<UiTileSection> sections = new List<UiTileSection>();

            // 常用：仅在「全部 + 无检索」时前置
            if (string.IsNullOrEmpty(query) && this._currentGroup == null)
            {
                List<SymbolCatalogItem> recent = this.ResolveRecent();
                if (recent.Count > 0)
                    sections.Add(new UiTileSection {
                        Title = MultiLanguage.GetContorlText("我常用的"), Items = ToTiles(recent) });
            }

            // 主区：无检索时标题为当前分类，有检索时为搜索结果
            string sectionTitle = string.IsNullOrEmpty(query)
                ? (this._currentGroup == null ? MultiLanguage.GetContorlText("全部") : this.CurrentCategoryName())
                : MultiLanguage.GetContorlText("搜索结果");
            // The sort-order subtitle is only shown when not searching; search results get no
            // subtitle.
            string subtitle = string.IsNullOrEmpty(query)
                ? MultiLanguage.GetContorlText("按上架时间排序")
                : null;

            sections.Add(new UiTileSection {
                Title = sectionTitle, Subtitle = subtitle, Items = ToTiles(filtered) });

            this.grid.SetSections(sections);
            // The tip reports the filtered count, which excludes the recent section.
            this.UpdateTip(filtered.Count, query);
        }

        /// <summary>
        /// Each tile keeps its catalog item in Tag, which the image, activation and insert handlers
        /// cast back from.
        /// </summary>
        private static IList<UiTileItem> ToTiles(IList<SymbolCatalogItem> items)
        {
            List<UiTileItem> tiles = new List<UiTileItem>(items.Count);
            foreach (SymbolCatalogItem it in items)
            {
                UiTileItem t = new UiTileItem(it.Name, it);
                if (it.IsMultiColor)
                {
                    // 多色符号加「N 色」标签
                    t.Badge = string.Format(MultiLanguage.GetContorlText("{0}色"), it.DeclaredLayerCount);
                    t.BadgeColor = System.Drawing.Color.FromArgb(0x8B, 0x5C, 0xF6); // violet-500
                }
                tiles.Add(t);
            }
            return tiles;
        }

        /// <summary>
        /// Called by the grid whenever a tile needs an image; any tile whose Tag is not a catalog
        /// item, whose item is not valid, or whose preview comes back null is flagged Invalid
        /// instead.
        /// </summary>
        private void Grid_TileImageNeeded(object sender, UiTileImageEventArgs e)
        {
            SymbolCatalogItem it = e.Item.Tag as SymbolCatalogItem;
            if (it == null) { e.Invalid = true; return; }
            if (!it.IsValid) { e.Invalid = true; return; }
            // 彩色时保留原色，否则全部描黑
            e.Image = this.chkColor.Checked
                ? (Image)SymbolCatalog.CreatePreview(it, e.Size, 2f)
                : CreateMonoPreview(it, e.Size);
            if (e.Image == null) e.Invalid = true;
        }

        /// <summary>单色模式：所有层描成黑</summary>
        private static Bitmap CreateMonoPreview(SymbolCatalogItem item, Size size)
        {
            // Builds a temporary item with the same Path objects but black layers, so
            // CreatePreview renders it in black without changing the catalog item.
            List<SymbolLayer> mono = new List<SymbolLayer>();
            foreach (SymbolLayer l in item.Layers)
                mono.Add(new SymbolLayer { Path = l.Path, Color = Color.Black });
            SymbolCatalogItem o = new SymbolCatalogItem
            {
                Group = item.Group,
                Name = item.Name,
                Layers = mono,
                DeclaredLayerCount = mono.Count,
            };
            return SymbolCatalog.CreatePreview(o, size, 2f);
        }

        /// <summary>
        /// With a query the tip shows the match count and explains that space-separated words must
        /// all match.
        /// </summary>
        private void UpdateTip(int count, string query)
        {
            this.lblTip.Text = string.IsNullOrEmpty(query)
                ? MultiLanguage.GetContorlText("左侧选择分类；右侧符号网格点击即可选中，支持多选后批量插入。")
                : string.Format(MultiLanguage.GetContorlText("搜到 {0} 个符号。名称和关键词都参与匹配，多个词用空格分开表示都要满足。"), count);
        }

        #endregion

        #region 个人常用（settings/symbol_recent.json）

        /// <summary>
        /// The group must not contain '|', since ResolveRecent splits at the first one; the name
        /// may contain it.
        /// </summary>
        private static string KeyOf(SymbolCatalogItem it)
        {
            return it.Group + "|" + it.Name; // 按组+名键
        }

        /// <summary>
        /// The list is reset first, so a missing file, a read or parse error, or a JSON null all
        /// leave an empty recent list.
        /// </summary>
        private void LoadRecent()
        {
            this._recentKeys = new List<string>();
            try
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RecentFile);
                if (!File.Exists(file)) return;
                List<string> keys = JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(file));
                if (keys != null) this._recentKeys = keys;
            }
            catch { }
        }

        /// <summary>
        /// The settings folder is created if absent; any write failure is ignored and the recents
        /// stay only in memory.
        /// </summary>
        private void SaveRecent()
        {
            try
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RecentFile);
                string dir = Path.GetDirectoryName(file);
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                File.WriteAllText(file, JsonConvert.SerializeObject(this._recentKeys));
            }
            catch { }
        }

        /// <summary>
        /// Each item is moved to the front in turn, so the last one ends up first. For example,
        /// keys [a, b] pushed with [c, a] become [c, a, b] and then [a, c, b]; the list is then cut
        /// to MaxRecent and saved.
        /// </summary>
        private void PushRecent(IEnumerable<SymbolCatalogItem> items)
        {
            foreach (SymbolCatalogItem it in items)
            {
                string key = KeyOf(it);
                this._recentKeys.Remove(key);
                this._recentKeys.Insert(0, key);
            }
            while (this._recentKeys.Count > MaxRecent)
                this._recentKeys.RemoveAt(this._recentKeys.Count - 1);
            this.SaveRecent();
        }

        /// <summary>取常用项对应的符号（目录里还有的才取）</summary>
        private List<SymbolCatalogItem> ResolveRecent()
        {
            // Keys with no '|' or an empty group are skipped, as are keys whose symbol is no
            // longer found; skipped keys remain in _recentKeys.
            List<SymbolCatalogItem> list = new List<SymbolCatalogItem>();
            foreach (string key in this._recentKeys)
            {
                int sep = key.IndexOf('|');
                if (sep <= 0) continue;
                SymbolCatalogItem it = SymbolCatalog.Find(key.Substring(0, sep), key.Substring(sep + 1));
                if (it != null) list.Add(it);
            }
            return list;
        }

        #endregion

        #region 选择 & 插入

        /// <summary>
        /// Activating a tile inserts just that symbol and closes, regardless of the current
        /// multi-selection.
        /// </summary>
        private void Grid_ItemActivated(object sender, UiTileItemEventArgs e)
        {
            SymbolCatalogItem it = e.Item.Tag as SymbolCatalogItem;
            if (it == null) return;
            this.InsertItems(new List<SymbolCatalogItem> { it });
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void UpdateCountLabel()
        {
            int n = grid.SelectedItems.Count;
            this.lblCount.Text = string.Format(MultiLanguage.GetContorlText("已选 {0} 个符号"), n);
        }

        /// <summary>
        /// With no catalog items selected nothing happens and the dialog stays open.
        /// </summary>
        private void InsertSelected()
        {
            List<SymbolCatalogItem> list = new List<SymbolCatalogItem>();
            foreach (UiTileItem t in this.grid.SelectedItems)
            {
                SymbolCatalogItem it = t.Tag as SymbolCatalogItem;
                if (it != null) list.Add(it);
            }
            if (list.Count == 0) return;
            this.InsertItems(list);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 插入入口：多色或带区分层的 → DrawPowerIdentification；其余 → DrawTagMark
        /// </summary>
        private void InsertItems(IList<SymbolCatalogItem> items)
        {
            // Without an active document or draw area nothing is inserted and recents are not
            // updated, but the callers still close the dialog with OK.
            PaintDocument paintDocument = MainForm.Instance.CurrentActivatedPaintDocument;
            if (paintDocument == null || paintDocument.DrawArea == null) return;

            DrawArea drawArea = paintDocument.DrawArea;
            foreach (SymbolCatalogItem it in items)
            {
                // Items that are not valid are skipped here; InsertPowerIdentification and
                // InsertTagMark both read Layers[0].
                if (!it.IsValid) continue;
                if (it.IsPowerIdentification || it.IsMultiColor)
                    this.InsertPowerIdentification(it);
                else
                    this.InsertTagMark(it, drawArea);
            }
            drawArea.Invalidate();
            // Recents are updated after the whole batch, with the full input list.
            this.PushRecent(items);
        }

        /// <summary>多色 / 带区分层的 → DrawPowerIdentification 进画布：第一层 = A、第二层 = B</summary>
        private void InsertPowerIdentification(SymbolCatalogItem it)
        {
            // Layer colours come from the symbol only when chkColor is checked, otherwise black; a
            // second layer is only copied when present, and the object goes through the main form
            // instead of being added to drawArea directly.
            DrawPowerIdentification obj = new DrawPowerIdentification();

            // A
            using (GraphicsPath path = (GraphicsPath)it.Layers[0].Path.Clone())
            {
                obj.PathData = path.PathData;
                obj.PathFillMode = path.FillMode;
                obj.ColorA = this.chkColor.Checked ? it.Layers[0].Color : Color.Black;
            }

            // B
            if (it.Layers.Count > 1)
            {
                using (GraphicsPath path = (GraphicsPath)it.Layers[1].Path.Clone())
                {
                    obj.PathDataB = path.PathData;
                    obj.PathFillModeB = path.FillMode;
                    obj.ColorB = this.chkColor.Checked ? it.Layers[1].Color : Color.Black;
                }
            }

            obj.InitBoundsByGraphicsPath();

            MainForm.Instance.InsertPowerIdentificationObject(obj);
        }

        /// <summary>单层路径 → DrawTagMark 进画布</summary>
        private void InsertTagMark(SymbolCatalogItem it, DrawArea drawArea)
        {
            // A symbol whose first-layer path has zero width or height is not inserted.
            using (GraphicsPath path = (GraphicsPath)it.Layers[0].Path.Clone())
            {
                RectangleF bounds = path.GetBounds();
                if (bounds.Width <= 0f || bounds.Height <= 0f) return;

                DrawTagMark obj = new DrawTagMark();
                obj.PathData = path.PathData;
                obj.PathFillMode = path.FillMode;
                // chkFill maps to FillMode 1 when checked and 0 otherwise; colours come from a
                // clone of the draw area's default colour format.
                obj.FillMode = this.chkFill.Checked ? 1 : 0;
                obj.FillFormat.LineStyle = LineStyle.Solid;
                obj.ColorFormat = drawArea.DefaultColorFormat.Clone();

                RectangleF available = drawArea.PageBackground.PaperAvailableBounds;
                float w = available.Width;
                float h = available.Height;
                // Scale fits the symbol's height into the available paper height minus 4, never
                // enlarging and never below 0.1. For example, height 30 and symbol height 100 give
                // 26/100 = 0.26; a 20-high symbol gives 1.3, capped at 1; height 8 gives 0.04,
                // raised to 0.1.
                float ratio = Math.Max(Math.Min((h - 4f) / bounds.Height, 1f), 0.1f);
                w = bounds.Width * ratio;
                h = bounds.Height * ratio;

                // The available rectangle is reused as the target bounds: its origin stays, only
                // its size becomes the scaled symbol size.
                available.Width = w;
                available.Height = h;
                // When the area already has objects, place the new symbol at their right
                // edge, capped at the paper's right edge. On an empty area it keeps the available
                // area's origin.
                if (drawArea.items.Count > 0)
                {
                    Rectangle drawObjectsBounds = drawArea.GetDrawObjectsBounds(drawArea.items);
                    float right = drawObjectsBounds.Right;
                    if (right > drawArea.PaperAvailableBounds.Right)
                        right = drawArea.PaperAvailableBounds.Right;
                    available.X = right;
                }
                // Bounds are set before adding so the object enters the draw area already scaled
                // and placed.
                obj.ChangeBounds(available);
                drawArea.AddNewObject(obj, false, true);
            }
        }

        #endregion
    }
}
