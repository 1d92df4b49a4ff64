/*
 * Runs a dialog with three modes that share one layout. New lists materials for the chosen printer
 * series, Industry lists product templates, and Open browses recent files or folders for .sef/.set
 * projects. Choosing a printer rebuilds _allPairs, which then feeds the kind side menu, the spec
 * dropdown and the tile grid, in that order. Local search narrows the grid, and a term that looks
 * like a serial can start a background cloud lookup whose result comes back on the UI thread.
 * Confirming only stores a launch action and closes with OK, so the caller must call
 * RunPendingLaunch afterwards.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using VelnoTix.Utils;
using Vellevia.Forms.NewStyle;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Utils.Materials;
using Vellevia.UsbDev;
using Vellevia.Utils;

namespace VelnoTix.Materials
{
    /// <summary>
    /// 新建窗口。三种模式共用一套结构:
    ///   新建    -> 选某机型的某耗材规格 -> 开板;
    ///   打开    -> 历史 / 文件夹浏览 -> OpenFile(ProjectLauncher);
    ///   行业模板 -> 用产品模板开板。
    /// </summary>
    public class NewProjectForm : Form
    {
        /// <summary>
        /// The values double as indexes into _btnNav, so SwitchModeCore highlights button
        /// (int)mode; reordering the enum or the buttons breaks that pairing.
        /// </summary>
        private enum Mode { New = 0, Open = 1, Industry = 2 }

        /// <summary>
        /// Bounding box for tile images: list thumbnails are requested at this size, and
        /// FitResourceImage shrinks resource images to fit inside it.
        /// </summary>
        private static readonly Size ThumbBox = new Size(190, 96);
        /// <summary>
        /// Tile geometry handed to UiTileGrid; the grid's image size is ThumbBox.Width (190), so a
        /// 206 px tile leaves 16 px around its thumbnail.
        /// </summary>
        private const int TileW = 206;
        private const int TileH = 128;
        private const int TileGap = 42;

        /// <summary>
        /// Couples a page model with the kind that listed it; ScopePairs, LoadKinds and the DIY
        /// checks compare the Kind by reference, not by name.
        /// </summary>
        private class Pair
        {
            public LabelKindVO Kind;
            public PageModelData Model;
            /// <summary>
            /// A model counts as a template when it carries a template file path. Industry mode
            /// shows only these, and New mode shows only the rest, apart from DIY kinds, which show
            /// whatever they hold.
            /// </summary>
            public bool IsTemplate
            {
                get { return Model != null && !string.IsNullOrEmpty(Model.TemplateFilePath); }
            }
            public Pair(LabelKindVO k, PageModelData m) { Kind = k; Model = m; }
        }

        /// <summary>
        /// An empty templateId falls back to the current user action's LableSn, or to empty;
        /// RefreshGrid later compares it with model IDs to preselect a tile. The open document's
        /// file name is read once here, and any failure leaves it null.
        /// </summary>
        public NewProjectForm(string templateId = "")
        {
            _templateId = string.IsNullOrEmpty(templateId)
                ? (ShareMemery.PCUserAction?.LableSn ?? "")
                : templateId;

            // 记住"当前打开的文件",用于默认选中对应的分类与卡片
            try
            {
                string _cur = MainForm.Instance?.CurrentActivatedPaintDocument?.CurrentOpenedFileName;
                _currentDocFile = _cur;
            }
            catch { _currentDocFile = null; }

            // These settings are set through the MaterialImageManager type rather than an
            // instance, so they apply to thumbnails it builds after this form is created, not only
            // to this grid.
            MaterialImageManager.ThumbnailBackColor = Color.Transparent;
            MaterialImageManager.ThumbnailBorderColor = Color.FromArgb(186, 191, 199);
            MaterialImageManager.ThumbnailShadow = true;
            // BuildUI only creates controls. Data loads in the Load event so that StartOnOpen,
            // which callers set after construction, is taken into account.
            BuildUI();
        }

        // ---------------------------------------------------------------
        // 状态
        // ---------------------------------------------------------------
        private Mode _mode = Mode.New;
        /// <summary>
        /// _currentPrinter drives every query in the form, while CurrentPrinter is only written by
        /// the queued launch actions and reports the series of the project actually opened.
        /// </summary>
        private Vellevia.LibCore.Utils.PrinterSeries _currentPrinter = Vellevia.LibCore.Utils.PrinterSeries.Unknown;
        public Vellevia.LibCore.Utils.PrinterSeries CurrentPrinter { get; private set; } = Vellevia.LibCore.Utils.PrinterSeries.Unknown;

        // ---------------------------------------------------------------
        // 控件
        // ---------------------------------------------------------------
        private Panel _nav;
        /// <summary>
        /// _btnNav[i] belongs to Mode value i; the close button is not kept here because it never
        /// needs highlighting.
        /// </summary>
        private Button[] _btnNav;

        // 分类侧边菜单
        private UiSideMenu _kinds;

        // 新建/行业共用的网格区
        private Panel _panelGrid;
        private Panel _gridBar;
        private UiSearchBox _search;
        private UiComboBox _cbSpec;          // 规格筛选下拉
        private bool _fillingSpec;           // 重填规格下拉时屏蔽 SelectedIndexChanged
        private int _specGen;                // 代数:重建期间再次触发就丢弃旧结果
        private UiComboBox _cbPrinters;      // 打印机类型下拉
        private Label _lblPrinter;            // 「打印机：」前缀标签
        private Label _lblSearchTip;         // 搜索无果时的提示条(云端查找中 / 没找到)
        private bool _cloudBusy;             // 云端查找进行中
        private string _pendingSelectId;     // 刷列表后自动选中这一项
        private string _keepKindName;        // 改名/挪窝/删除刷新后仍选这个分类
        private UiTileGrid _grid;

        // 打开模式面板
        private Panel _panelOpen;
        private ComboBox _cbFolder;
        private Button _btnUp;
        private ListView _lvFiles;
        private ImageList _fileIcons;
        private TextBox _tbFileName;
        private Panel _panelPreview;
        private DrawArea _drawArea;
        private ProjectVO _previewVO;
        private bool _linkingFolder;

        // 底部提示(只在新建模式显示)
        private Label _lblTip;

        // 确认按钮
        private Button _btnOk;

        private readonly string _templateId;
        private readonly string _currentDocFile;
        public bool IsNewDIY { get; private set; }
        public bool StartOnOpen { get; set; }
        private System.Action _pendingLaunch;                 // 真正开板的动作:窗口关闭后由调用方启动
        private ContextMenuStrip _diyMenu;
        /// <summary>
        /// AllKindName labels the catch-all side-menu item, whose tag is null; CustomerKindName
        /// switches that kind's tiles to the two-line CustomerDisplayText.
        /// </summary>
        const string AllKindName = "全部";
        const string CustomerKindName = "客户定制";
        private string _currentFolderPath = ""; // 当前打开的文件夹全路径
        private bool _recentMode = true;   // true=最近使用的文件, false=浏览模式

        // 当前机型是否支持 DIY 模板
        private static bool SupportsDiy(Vellevia.LibCore.Utils.PrinterSeries p) {
            // Only these series, plus BPDPI600 through the default branch, get DIY template kinds
            // in OnPrinterChanged. Any other series shows no DIY kinds, no New DIY tile and no
            // right-click menu.
            switch (p) {
                case Vellevia.LibCore.Utils.PrinterSeries.T5080:
                case Vellevia.LibCore.Utils.PrinterSeries.MP81:
                case Vellevia.LibCore.Utils.PrinterSeries.MP5056:
                case Vellevia.LibCore.Utils.PrinterSeries.MP210:
                case Vellevia.LibCore.Utils.PrinterSeries.T5wifi:
                case Vellevia.LibCore.Utils.PrinterSeries.AC890:
                case Vellevia.LibCore.Utils.PrinterSeries.AC890WL:
                case Vellevia.LibCore.Utils.PrinterSeries.SP:
                case Vellevia.LibCore.Utils.PrinterSeries.BPDPI200:
                case Vellevia.LibCore.Utils.PrinterSeries.BPDPI300:
                    return true;
                default:
                    return p == Vellevia.LibCore.Utils.PrinterSeries.BPDPI600;
            }
        }
        /// <summary>
        /// Every kind/model pair for the current series, both materials and DIY templates.
        /// OnPrinterChanged rebuilds it from scratch, and LoadKinds and ScopePairs filter it on the
        /// fly.
        /// </summary>
        private readonly List<Pair> _allPairs = new List<Pair>();
        /// <summary>
        /// Marks which kinds are DIY template folders. Membership decides whether a kind is shown
        /// on its own, whether it gets the New DIY tile and whether its tiles offer the right-click
        /// menu.
        /// </summary>
        private readonly List<LabelKindVO> _diyKinds = new List<LabelKindVO>();
        /// <summary>
        /// Terms already sent to the cloud during this form's life. Automatic lookups skip them,
        /// and a forced lookup (submitting the search) retries.
        /// </summary>
        private readonly List<string> _cloudTried = new List<string>();
        /// <summary>
        /// Used only by the preview painter; type names embedded in each draw item's JSON are
        /// resolved through DrawItemBinder.
        /// </summary>
        private readonly JsonSerializerSettings _jsonSettings = new JsonSerializerSettings
            { TypeNameHandling = TypeNameHandling.All, SerializationBinder = new TemplateContentLoader.DrawItemBinder() };

        /// <summary>
        /// _drawArea is never added to a Controls collection and _diyMenu is built on demand, so
        /// neither is disposed along with the form's children; both are released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_drawArea != null) { _drawArea.Dispose(); _drawArea = null; }
                if (_diyMenu != null) { _diyMenu.Dispose(); _diyMenu = null; }
            }
            base.Dispose(disposing);
        }

        // ===============================================================
        // 构建界面
        // ===============================================================

        private void BuildUI()
        {
            // Window chrome and fonts are set first so every panel built below inherits the form's
            // font and back colour.
            Text = MultiLanguage.GetContorlText("新建");
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(1092, 646);
            MinimumSize = new Size(920, 580);
            BackColor = UiTheme.PanelBack;
            Font = UiTheme.CreateNormalFont();

            // ---- 顶部横条 -----
            Panel top = BuildTop();

            // ---- 左侧导航 -----
            _nav = BuildNav();

            // ---- 分类侧边菜单 -----
            _kinds = BuildKindMenu();

            // ---- 中间内容 -----
            Panel center = new Panel { Dock = DockStyle.Fill, BackColor = UiTheme.PanelBack };
            _panelGrid = BuildGridPanel();
            _panelOpen = BuildOpenPanel();
            center.Controls.Add(_panelGrid);
            center.Controls.Add(_panelOpen);

            // ---- 底部提示+按钮 -----
            Panel bottom = BuildBottom();

            // The add order matters for docking, because later-added controls are docked first.
            // The Fill center goes in first, top and bottom then claim the full width, and the nav
            // takes the left edge before the kind menu, so the nav ends up outermost.
            Controls.Add(center);
            Controls.Add(_kinds);
            Controls.Add(_nav);
            Controls.Add(bottom);
            Controls.Add(top);

            // Printers load before the first mode switch so the kind menu is built against the
            // chosen series. StartOnOpen is read here, not in the constructor, so a value set
            // after construction still applies.
            Load += (s, e) =>
            {
                LoadPrinters();
                SwitchMode(StartOnOpen ? Mode.Open : Mode.New);
            };
        }

        // -------- 顶部 banner:背景图等比缩放(Zoom) -----
        private Panel BuildTop()
        {
            // The banner picture is docked left at a fixed width on a light strip, and its
            // background image is zoomed to fit that box.
            Panel p = new Panel { Dock = DockStyle.Top, Height = 96, BackColor = Color.FromArgb(205, 241, 252) };
            PictureBox pb = new PictureBox { Dock = DockStyle.Left, Width = 601, BackgroundImageLayout = ImageLayout.Zoom };
            ApplyBannerImage(pb);
            p.Controls.Add(pb);

            return p;
        }

        /// <summary>
        /// The checks run in order and the first match wins: the Zalterio editor package (which
        /// also halves the width, 601 / 2 = 300 px), then the Talvalix package, then any configured
        /// environment. An exception or no match falls through to the default image.
        /// </summary>
        private static void ApplyBannerImage(PictureBox banner) {
            try {
                if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName)) {
                    banner.Width /= 2;
                    banner.BackgroundImage = SafeRes("zalterio");
                    return;
                }
                if (ShareMemery.PackageName_TalvalixEditor.Equals(ShareMemery.PackageName)) {
                    banner.BackgroundImage = SafeRes("talvalix_left");
                    return;
                }
                if (!string.IsNullOrEmpty(ShareMemery.Environment) && ShareMemery.AppConfig != null) {
                    banner.BackgroundImage = SafeRes("whiteboard_left");
                    return;
                }
            } catch {}
            banner.BackgroundImage = SafeRes("toolbar_background_left1");
        }

        // -------- 左侧模式导航 -------
        private Panel BuildNav()
        {
            // The buttons are stacked at 80 px steps, matching their 80 px height, so the close
            // button sits at y 240, directly under the three mode buttons.
            Panel p = new Panel { Dock = DockStyle.Left, Width = 100, BackColor = SystemColors.ActiveCaption };
            _btnNav = new Button[3];
            _btnNav[0] = NavButton(MultiLanguage.GetContorlText("新建"), "_40x40_新建", 0);
            _btnNav[1] = NavButton(MultiLanguage.GetContorlText("打开"), "_40x40_打开文件", 80);
            _btnNav[2] = NavButton(MultiLanguage.GetContorlText("行业模板"), "_40x40_行业模板", 160);
            Button close = NavButton(MultiLanguage.GetContorlText("关闭"), "_40x40_删除", 240);

            _btnNav[0].Click += delegate { SwitchMode(Mode.New); };
            _btnNav[1].Click += delegate { SwitchMode(Mode.Open); };
            _btnNav[2].Click += delegate { SwitchMode(Mode.Industry); };
            close.Click += delegate { Close(); };

            p.Controls.AddRange(new Control[] { _btnNav[0], _btnNav[1], _btnNav[2], close });
            return p;
        }

        /// <summary>
        /// A missing resource leaves Image null through SafeRes, so the button still shows its
        /// text.
        /// </summary>
        private Button NavButton(string text, string resKey, int y)
        {
            Button b = new Button
            {
                Text = text,
                Image = SafeRes(resKey),
                ImageAlign = ContentAlignment.TopCenter,
                TextAlign = ContentAlignment.BottomCenter,
                FlatStyle = FlatStyle.Flat,
                Padding = new Padding(0, 5, 0, 5),
                Location = new Point(0, y),
                Size = new Size(100, 80),
                UseVisualStyleBackColor = false,
                BackColor = SystemColors.ActiveCaption
            };
            b.FlatAppearance.BorderSize = 0;
            return b;
        }

        // -------- 分类侧边菜单:列表项 + 数量 badge -----
        private UiSideMenu BuildKindMenu()
        {
            // Every selection change goes through OnKindChanged. Code that re-selects the index
            // already selected gets no event and must refresh itself, as LoadKinds and
            // LoadOpenSources do.
            UiSideMenu m = new UiSideMenu { Dock = DockStyle.Left, Width = 186 };
            m.SelectedIndexChanged += delegate { OnKindChanged(); };
            return m;
        }

        /// <summary>
        /// Open-mode sources pass -1 as the count. The tag is a LabelKindVO for a kind, null for
        /// the All item, or a string such as "recent" or "computer" in Open mode.
        /// </summary>
        private static UiSideMenuItem KindItem(string text, int count, object tag)
        {
            return new UiSideMenuItem(text, count, tag) { ToolTip = text };
        }

        // -------- 新建/行业 网格区 -----
        private Panel BuildGridPanel()
        {
            Panel p = new Panel { Dock = DockStyle.Fill };

            // 搜索条:输入即本地筛选,回车去云端查找
            _gridBar = new Panel { Dock = DockStyle.Top, Height = 52, BackColor = UiTheme.PanelBack };
            _search = new UiSearchBox { PlaceholderText = MultiLanguage.GetContorlText("按名称/规格/SN搜索") };
            // Typing clears any cloud tip and filters locally, and RefreshGrid may then start an
            // automatic cloud lookup when nothing matches. Submitting forces a lookup, even for a
            // term already tried.
            _search.SearchChanged += delegate { SetSearchTip(""); RefreshGrid(); };
            _search.SearchSubmitted += delegate { CloudSearch(_search.Text.Trim(), true); };

            _cbSpec = new UiComboBox { MaxDropDownItems = 14, PlaceholderText = MultiLanguage.GetContorlText("全部规格") };
            // _fillingSpec keeps programmatic refills from refreshing the grid in the middle of a
            // rebuild.
            _cbSpec.SelectedIndexChanged += delegate { if (!_fillingSpec) RefreshGrid(); };

            // 打印机类型下拉放在搜索条右侧
            _lblPrinter = new Label { Text = MultiLanguage.GetContorlText("打印机") + "：", AutoSize = true, BackColor = Color.Transparent };
            _cbPrinters = new UiComboBox { MaxDropDownItems = 14 };
            _cbPrinters.SelectedIndexChanged += delegate { OnPrinterChanged(); };
            _lblSearchTip = new Label { ForeColor = UiTheme.TextMuted, BackColor = Color.Transparent,
                AutoSize = false, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, Visible = false, Text = "" };

            _gridBar.Controls.Add(_search);
            _gridBar.Controls.Add(_cbSpec);
            _gridBar.Controls.Add(_lblPrinter);
            _gridBar.Controls.Add(_cbPrinters);
            _gridBar.Controls.Add(_lblSearchTip);
            // The layout is recomputed on every resize, and once now so the bar is placed before
            // it is first shown.
            _gridBar.Resize += delegate { LayoutGridBar(); };
            LayoutGridBar();

            _grid = new UiTileGrid
            {
                Dock = DockStyle.Fill,
                TileWidth = TileW,
                TileHeight = TileH,
                TileGap = TileGap,
                ImageSize = ThumbBox.Width,
                ShowText = true,
                MultiSelect = false,
                BackColor = SystemColors.Control,
                EmptyText = MultiLanguage.GetContorlText("没有匹配的内容"),
                CenterTiles = false
            };
            _grid.TileImageNeeded += Grid_TileImageNeeded;
            // Activating a tile runs the same Confirm as the OK button.
            _grid.ItemActivated += delegate { Confirm(); };
            _grid.MouseUp += Grid_MouseUp;    // 右键弹出 DIY 管理菜单

            // The Fill grid is added before the top-docked bar so the bar takes its strip first.
            p.Controls.Add(_grid);
            p.Controls.Add(_gridBar);
            return p;
        }

        /// <summary>
        /// The printer combo is pinned 10 px from the right edge, and search and spec share the
        /// space left of the label. Example: if the label's left edge is at 540, _right is 532 and
        /// _avail is 522. The search box gets min(220, 287) = 220 and the spec box min(160, 208) =
        /// 160, so the tip starts at x 406 and is 126 px wide.
        /// </summary>
        void LayoutGridBar() {
            if (_gridBar == null || _search == null || _cbPrinters == null) return;
            // 打印机下拉和标签放右端,搜索 / 规格下拉分剩余区域
            _cbPrinters.SetBounds(_gridBar.Width - 10 - 190, 8, 190, 36);
            _lblPrinter.Location = new Point(_cbPrinters.Left - _lblPrinter.Width - 4, 8 + Math.Max(0, (36 - _lblPrinter.Height) / 2));
            int _right = _lblPrinter.Left - 8;
            int _avail = Math.Max(120, _right - 10);
            int _searchW = Math.Min(220, _avail * 55 / 100);
            int _specW = Math.Min(160, _avail * 40 / 100);
            int _x = 10;
            _search.SetBounds(_x, 8, _searchW, 36);
            _x = _search.Right + 8;
            _cbSpec.SetBounds(_x, 8, _specW, 36);
            _x = _cbSpec.Right + 8;
            _lblSearchTip.SetBounds(_x, 8, Math.Max(0, _right - _x), 36);
        }

        // -------- 打开 面板 -----
        private Panel BuildOpenPanel()
        {
            Panel p = new Panel { Dock = DockStyle.Fill, Visible = false };

            // 路径工具条:下拉 + 上一级
            Panel bar = new Panel { Dock = DockStyle.Top, Height = 40, BackColor = UiTheme.PanelBack };
            _cbFolder = new ComboBox
            {
                Location = new Point(8, 8),
                Size = new Size(360, 26),
                DropDownStyle = ComboBoxStyle.DropDownList,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            // _linkingFolder is set while code fills or syncs the combo, so a programmatic
            // selection does not re-enter OpenFolder; only a user's pick navigates.
            _cbFolder.SelectedIndexChanged += delegate
            {
                if (_linkingFolder || _cbFolder.SelectedItem == null) return;
                FolderTag t = _cbFolder.SelectedItem as FolderTag;
                if (t != null) OpenFolder(t.Path);
            };
            _btnUp = new Button
            {
                Text = MultiLanguage.GetContorlText("上一级"),
                Size = new Size(76, 26),
                Anchor = AnchorStyles.Top | AnchorStyles.Right
            };
            // Up opens the parent of the current folder. At a drive root Parent is null and
            // nothing happens, and any IO error is swallowed.
            _btnUp.Click += delegate
            {
                try
                {
                    if (string.IsNullOrEmpty(_currentFolderPath)) return;
                    DirectoryInfo d = new DirectoryInfo(_currentFolderPath);
                    if (d.Parent != null) OpenFolder(d.Parent.FullName);
                }
                catch { }
            };
            bar.Controls.Add(_cbFolder);
            bar.Controls.Add(_btnUp);
            // The Up button stays on the right edge, and the folder combo stretches to fill the
            // rest but never narrows below 200 px.
            bar.Resize += delegate
            {
                _btnUp.Location = new Point(bar.Width - _btnUp.Width - 12, 8);
                _cbFolder.Width = Math.Max(200, _btnUp.Left - _cbFolder.Left - 8);
            };

            // 文件名条:浏览模式可手输文件名来开
            Panel nameBar = new Panel { Dock = DockStyle.Bottom, Height = 36, BackColor = UiTheme.PanelBack };
            Label lbl = new Label { Text = MultiLanguage.GetContorlText("文件名") + "：", AutoSize = true, Location = new Point(8, 9) };
            _tbFileName = new TextBox
            {
                Location = new Point(76, 5),
                Size = new Size(400, 26),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            nameBar.Controls.Add(lbl);
            nameBar.Controls.Add(_tbFileName);
            nameBar.Resize += delegate { _tbFileName.Width = Math.Max(200, nameBar.Width - _tbFileName.Left - 12); };

            // 预览面板
            _panelPreview = new Panel { Dock = DockStyle.Bottom, Height = 120, BackColor = Color.FromArgb(195, 195, 195) };
            _panelPreview.Paint += PanelPreview_Paint;
            // _drawArea is never shown; it only builds page backgrounds and paper bounds for
            // PanelPreview_Paint.
            _drawArea = new DrawArea { Size = new Size(500, 200) };

            // 文件列表:Details 视图
            _fileIcons = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
            _lvFiles = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                MultiSelect = false,
                SmallImageList = _fileIcons
            };
            _lvFiles.Columns.Add(MultiLanguage.GetContorlText("名称"), 420);
            _lvFiles.Columns.Add(MultiLanguage.GetContorlText("修改时间"), 170);
            _lvFiles.Columns.Add(MultiLanguage.GetContorlText("大小"), 100);
            _lvFiles.SelectedIndexChanged += LvFiles_SelectedIndexChanged;
            _lvFiles.DoubleClick += LvFiles_DoubleClick;

            // The Fill list view is added first. The top path bar and the bottom name bar dock
            // first, then the preview panel stacks just above the name bar.
            p.Controls.Add(_lvFiles);
            p.Controls.Add(_panelPreview);
            p.Controls.Add(nameBar);
            p.Controls.Add(bar);
            return p;
        }

        // -------- 底部提示 + 按钮 --------
        private Panel BuildBottom()
        {
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 56, BackColor = UiTheme.PanelBack };
            // The red warning about matching the installed material only has text when the default
            // language is Chinese; other languages get an empty label.
            _lblTip = new Label
            {
                AutoSize = false,
                ForeColor = Color.Red,
                Font = UiTheme.CreateSectionTitleFont(),
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(12, 8),
                Size = new Size(760, 40),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Text = MultiLanguage.DefaultLanguage == "Chinese"
                    ? "注意：请保证当前所选耗材规格与当前机器安装规格一致，否则打印效果出现偏差！"
                    : ""
            };
            _btnOk = new Button
            {
                Text = MultiLanguage.GetContorlText("确定"),
                Size = new Size(90, 38),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right
            };
            _btnOk.Click += delegate { Confirm(); };

            bottom.Controls.Add(_lblTip);
            bottom.Controls.Add(_btnOk);
            bottom.Resize += delegate
            {
                _btnOk.Location = new Point(bottom.Width - 102, 9);
                _lblTip.Width = Math.Max(200, bottom.Width - 130);
            };
            // AcceptButton routes Enter to OK, which runs Confirm for whatever mode is active.
            AcceptButton = _btnOk;
            return bottom;
        }

        // 安全取 Resources 资源。不存在/失败返回 null。
        private static Image SafeRes(string name)
        {
            try
            {
                // Looks the name up as a static property on the generated Resources class, so a
                // missing key yields null instead of throwing. A resource that is not an Image
                // also yields null through the as cast.
                PropertyInfo p = typeof(VelnoTix.Properties.Resources).GetProperty(
                    name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                return p != null ? p.GetValue(null, null) as Image : null;
            }
            catch { return null; }
        }

        // ===============================================================
        // 模式切换
        // ===============================================================

        // 防重入:切换过程中再次触发的切换直接返回
        private bool _switching;
        /// <summary>
        /// A switch requested while another is in progress is dropped, not queued. The flag is
        /// cleared in finally, so a failed load cannot leave switching blocked.
        /// </summary>
        private void SwitchMode(Mode mode)
        {
            if (_switching) return;
            _switching = true;
            try { SwitchModeCore(mode); } finally { _switching = false; }
        }
        private void SwitchModeCore(Mode mode)
        {
            _mode = mode;
            // The grid panel serves both New and Industry; only Open swaps in the file panel.
            _panelGrid.Visible = mode != Mode.Open;
            _panelOpen.Visible = mode == Mode.Open;
            for (int i = 0; i < _btnNav.Length; i++)
                _btnNav[i].BackColor = (i == (int)mode) ? Color.White : SystemColors.ActiveCaption;

            // 底部"规格不一致"提示只属于新建模式
            _lblTip.Visible = (mode == Mode.New);
            _btnOk.Text = mode == Mode.Open ? MultiLanguage.GetContorlText("打开")
                                            : MultiLanguage.GetContorlText("确定");

            // 搜索无果的提示只属于新建模式
            _lblSearchTip.Visible = (mode == Mode.New);
            SetSearchTip("");

            // Open fills the side menu with its two file sources, while the other modes rebuild it
            // from _allPairs under the new template flag.
            if (mode == Mode.Open) LoadOpenSources();
            else LoadKinds();
        }

        // 分类项改变 -> 更新对应面板
        private void OnKindChanged()
        {
            // In Open mode any tag other than "computer", including none, means the recent-files
            // list, where the file name box is read-only input.
            if (_mode == Mode.Open)
            {
                string tag = _kinds.SelectedTag as string;
                _recentMode = (tag != "computer");
                _tbFileName.Enabled = !_recentMode;              // 历史模式不可手输
                if (_recentMode) LoadHistory(); else InitFolderList();
            }
            else
            {
                // In New and Industry modes, a kind change rebuilds the spec dropdown for the new
                // scope and then the grid.
                RefreshScope();
            }
        }

        // ===============================================================
        // 打印机下拉
        // ===============================================================

        private void LoadPrinters()
        {
            // A null list counts as empty. With no series the combo stays empty, and nothing is
            // selected or locked.
            List<PrinterSerieVO> list = PrinterManager.GetPrinterSeries() ?? new List<PrinterSerieVO>();

            List<UiComboItem> items = new List<UiComboItem>();
            foreach (PrinterSerieVO printer in list)
                items.Add(new UiComboItem(printer.PrinterSerieName, printer));
            _cbPrinters.SetItems(items);
            if (list.Count == 0) return;

            // 先认现场连着的机器,认不到再用主窗口的当前机型
            Vellevia.LibCore.Utils.PrinterSeries detected = DetectConnectedPrinter();
            // The main window's current printer is only a fallback when no device on any bus is
            // recognised.
            if (detected == Vellevia.LibCore.Utils.PrinterSeries.Unknown && MainForm.Instance != null)
                detected = MainForm.Instance._currentPrinter;

            int index = -1;
            for (int i = 0; i < list.Count; i++)
            {
                if (PrinterManager.IsSamePrinterSerie(detected, list[i].PrinterSerie)) { index = i; break; }
            }
            // With no matching series, the first entry is selected.
            if (index < 0) index = 0;
            _cbPrinters.SelectedIndex = index;

            // 连着机器时锁定机型下拉
            string devPath = MainForm.Instance != null ? MainForm.Instance.DevPath : null;
            // The combo is locked only when a series is known and the main window has a device
            // path. The known series may come from the main window's current printer rather than
            // from live detection.
            bool locked = detected != Vellevia.LibCore.Utils.PrinterSeries.Unknown && !string.IsNullOrEmpty(devPath);
            // Traces the lock decision together with the device paths seen on each bus; this only
            // reaches debug output.
            System.Diagnostics.Debug.WriteLine("BCdbg NewProjectForm 机型锁定判定: 现场枚举=" + detected.ToString()
                + ", MainForm.DevPath=" + (devPath ?? "<null>")
                + ", hid=" + string.Join("|", HidUsbCtrlFunc.GetDevPaths())
                + ", usb=" + string.Join("|", UsbCtrlFunc.GetDevPaths())
                + ", oem=" + string.Join("|", OEMUsbCtrlFunc.GetDevPaths())
                + ", 锁定=" + locked.ToString());
            _cbPrinters.Enabled = !locked;
        }

        // 依次查 USB / HID / OEM 设备,识别现场连着的机型;认不到返回 Unknown
        private static Vellevia.LibCore.Utils.PrinterSeries DetectConnectedPrinter()
        {
            // Buses are probed in the order USB, HID, OEM, each through its first device path. A
            // bus whose type reads 0 is skipped, and within a bus the first matching family test
            // wins. An exception anywhere ends detection with Unknown.
            try
            {
                int devType = UsbCtrlFunc.GetDevType(UsbCtrlFunc.GetFirstDevPath());
                if (devType != 0)
                {
                    if (UsbCtrlFunc.IsLCP(devType)) return Vellevia.LibCore.Utils.PrinterSeries.LCP;
                    if (UsbCtrlFunc.IsLP(devType)) return Vellevia.LibCore.Utils.PrinterSeries.LP;
                    if (UsbCtrlFunc.IsMP(devType)) return Vellevia.LibCore.Utils.PrinterSeries.MP;
                    if (UsbCtrlFunc.IsSP(devType)) return Vellevia.LibCore.Utils.PrinterSeries.SP;
                    if (UsbCtrlFunc.IsTP(devType)) return Vellevia.LibCore.Utils.PrinterSeries.TP;
                    if (UsbCtrlFunc.IsTP2000(devType)) return Vellevia.LibCore.Utils.PrinterSeries.TP2000;
                }
                devType = UsbCtrlFunc.GetDevType(HidUsbCtrlFunc.GetFirstDevPath());
                if (devType != 0)
                {
                    if (UsbCtrlFunc.IsT5080(devType))
                    {
                        // Within the T5080 family, certain type codes pick a narrower series; any
                        // other code in that family reports plain T5080.
                        if (devType == 5001 || devType == 5002 || devType == 5003 || UsbCtrlFunc.IsMP5056(devType))
                            return Vellevia.LibCore.Utils.PrinterSeries.MP5056;
                        if (devType == 5004) return Vellevia.LibCore.Utils.PrinterSeries.T5wifi;
                        if (devType == 8001 || devType == 8002) return Vellevia.LibCore.Utils.PrinterSeries.AC890;
                        if (devType == 8003) return Vellevia.LibCore.Utils.PrinterSeries.AC890WL;
                        return Vellevia.LibCore.Utils.PrinterSeries.T5080;
                    }
                    if (UsbCtrlFunc.IsG_DPI_200(devType)) return Vellevia.LibCore.Utils.PrinterSeries.G_DPI_200;
                    if (UsbCtrlFunc.IsG_DPI_300(devType)) return Vellevia.LibCore.Utils.PrinterSeries.G_DPI_300;
                }
                devType = UsbCtrlFunc.GetDevType(OEMUsbCtrlFunc.GetFirstDevPath());
                if (devType != 0)
                {
                    if (UsbCtrlFunc.IsBPDPI200(devType)) return Vellevia.LibCore.Utils.PrinterSeries.BPDPI200;
                    if (UsbCtrlFunc.IsBPDPI300(devType)) return Vellevia.LibCore.Utils.PrinterSeries.BPDPI300;
                    if (UsbCtrlFunc.IsBPDPI600(devType)) return Vellevia.LibCore.Utils.PrinterSeries.BPDPI600;
                    if (UsbCtrlFunc.IsMP50_DPI_200(devType)) return Vellevia.LibCore.Utils.PrinterSeries.MP50_DPI_200;
                    if (UsbCtrlFunc.IsMP50_DPI_300(devType)) return Vellevia.LibCore.Utils.PrinterSeries.MP50_DPI_300;
                    if (UsbCtrlFunc.IsKP_DPI_200(devType)) return Vellevia.LibCore.Utils.PrinterSeries.KP_DPI_200;
                    if (UsbCtrlFunc.IsKP_DPI_300(devType)) return Vellevia.LibCore.Utils.PrinterSeries.KP_DPI_300;
                }
            }
            catch { }
            return Vellevia.LibCore.Utils.PrinterSeries.Unknown;
        }

        // 切机型:重读该机型的耗材分类与 DIY 模板分类,再重建分类侧边菜单
        private void OnPrinterChanged()
        {
            // An empty combo or a non-series tag leaves everything as it was.
            PrinterSerieVO selected = _cbPrinters.SelectedTag as PrinterSerieVO;
            if (selected == null) return;
            _currentPrinter = selected.PrinterSerie;

            // 现场连着同系列机器时,以现场识别到的具体机型为准
            Vellevia.LibCore.Utils.PrinterSeries detected = DetectConnectedPrinter();
            if (detected == Vellevia.LibCore.Utils.PrinterSeries.Unknown && MainForm.Instance != null && !string.IsNullOrEmpty(MainForm.Instance.DevPath))
                detected = UsbCtrlFunc.GetPrinterSeries(MainForm.Instance.DevPath);
            if (detected != Vellevia.LibCore.Utils.PrinterSeries.Unknown && PrinterManager.IsSamePrinterSerie(detected, selected.PrinterSerie))
            {
                // The combo item's own VO is overwritten, so later reads of
                // _cbPrinters.SelectedTag in Confirm and the DIY edit launch carry the refined
                // series.
                selected.PrinterSerie = detected;
                _currentPrinter = selected.PrinterSerie;
            }

            // The pair list is rebuilt from scratch, with material kinds first and DIY kinds
            // appended after them.
            _allPairs.Clear();
            List<LabelKindVO> scopeKinds = new List<LabelKindVO>();
            try
            {
                string xmjxName = "";
                string xmjxCode = "";
                List<string> xmjxItems = null;
                // Extra model details read from the device path are passed on to GetLabelKinds.
                // Any failure here, including having no main window, leaves only the DIY kinds.
                UsbCtrlFunc.IsXMJX(MainForm.Instance.DevPath, out xmjxName, out xmjxCode, out xmjxItems);
                List<LabelKindVO> produced = PrinterManager.GetLabelKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter }, true, xmjxName, xmjxCode, xmjxItems);
                if (produced != null) scopeKinds.AddRange(produced.Where(g => g != null));
            }
            catch { }

            _diyKinds.Clear();
            if (SupportsDiy(_currentPrinter))
            {
                try
                {
                    List<LabelKindVO> diy = TemplateManager.GetTemplateKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter });
                    // If the series has no DIY kind yet, a default 自定义 folder is created and the
                    // list is read again. A series that supports DIY therefore gets at least one
                    // DIY kind whenever that creation succeeds.
                    if (diy == null || diy.Count == 0)
                    {
                        // 还没有 DIY 分类时补建「自定义」模板文件夹
                        if (TemplateManager.AddTemplateFolder(new PrinterSerieVO { PrinterSerie = _currentPrinter }, "自定义"))
                            diy = TemplateManager.GetTemplateKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter });
                    }
                    if (diy != null)
                    {
                        foreach (LabelKindVO k in diy.Where(g => g != null))
                        {
                            scopeKinds.Add(k);
                            _diyKinds.Add(k);
                        }
                    }
                }
                catch { }
            }

            // Kinds without models contribute no pairs. A DIY kind still stays in _diyKinds,
            // however, and gets a side-menu item with count 0.
            foreach (LabelKindVO k in scopeKinds)
            {
                if (k.PageModels == null) continue;
                foreach (PageModelData m in k.PageModels)
                    if (m != null) _allPairs.Add(new Pair(k, m));
            }

            // In Open mode the menu is left as it is, and any kind waiting to be re-selected is
            // forgotten.
            if (_mode != Mode.Open) LoadKinds();
            else _keepKindName = null;
        }

        // 按当前机型 + 模式(新建 / 行业模板)重建分类侧边菜单
        private void LoadKinds()
        {
            bool wantTemplate = (_mode == Mode.Industry);

            // DIY kinds are excluded here and appended separately, so they sit after all material
            // kinds. Example: 5 materials in kind A and 3 in B give All(8), A(5) and B(3) in
            // first-seen order, followed by each DIY kind with its own model count.
            List<Pair> consistent = _allPairs
                .Where(p => { return p.IsTemplate == wantTemplate && !_diyKinds.Contains(p.Kind); })
                .ToList();

            List<UiSideMenuItem> newItems = new List<UiSideMenuItem>();
            newItems.Add(KindItem(MultiLanguage.GetContorlText(AllKindName), consistent.Count, null));

            List<LabelKindVO> seen = new List<LabelKindVO>();
            foreach (Pair p in consistent)
            {
                if (p.Kind == null || seen.Contains(p.Kind)) continue;
                seen.Add(p.Kind);
                int shown = consistent.Count(x => x.Kind == p.Kind);
                newItems.Add(KindItem(MultiLanguage.GetContorlText(p.Kind.KindName), shown, p.Kind));
            }

            // DIY 分类只在非行业模板模式出现
            if (!wantTemplate)
            {
                foreach (LabelKindVO dk in _diyKinds)
                {
                    if (dk == null) continue;
                    int c = _allPairs.Count(x => x.Kind == dk);
                    newItems.Add(KindItem(MultiLanguage.GetContorlText(dk.KindName), c, dk));
                }
            }

            _kinds.SetItems(newItems);

            // 默认选中:刷新前保留的分类 > 当前打开文件所在的 DIY 分类 > 本机型上次选的分类 > 「全部」
            int sel = 0;
            // _keepKindName is consumed once, whether or not a matching kind is still present.
            if (!string.IsNullOrEmpty(_keepKindName))
            {
                for (int i = 0; i < _kinds.Items.Count; i++)
                {
                    UiSideMenuItem mi = _kinds.Items[i] as UiSideMenuItem;
                    LabelKindVO k = mi == null ? null : mi.Tag as LabelKindVO;
                    if (k != null && string.Equals(k.KindName, _keepKindName)) { sel = i; break; }
                }
                _keepKindName = null;
            }
            else if (!wantTemplate && !string.IsNullOrEmpty(_currentDocFile))
            {
                // Only a DIY template whose file is the document that was open when the form was
                // created counts, and the path comparison ignores case.
                Pair hit = _allPairs.FirstOrDefault(x => x.Model != null && !string.IsNullOrEmpty(x.Model.TemplateFilePath)
                    && string.Equals(x.Model.TemplateFilePath, _currentDocFile, StringComparison.OrdinalIgnoreCase) && _diyKinds.Contains(x.Kind));
                if (hit != null)
                    for (int i = 0; i < _kinds.Items.Count; i++)
                    {
                        UiSideMenuItem mi = _kinds.Items[i] as UiSideMenuItem;
                        if (mi != null && mi.Tag == hit.Kind) { sel = i; break; }
                    }
            }
            // sel still 0 means nothing above matched, since the All item has no kind to match.
            // The name last confirmed for this series is tried next, and only in New mode.
            if (sel == 0 && !wantTemplate) {
                string _last;
                if (_lastKindByPrinter.TryGetValue(_currentPrinter, out _last) && !string.IsNullOrEmpty(_last)) {
                    for (int i = 0; i < _kinds.Items.Count; i++) {
                        UiSideMenuItem mi = _kinds.Items[i] as UiSideMenuItem;
                        LabelKindVO k = mi == null ? null : mi.Tag as LabelKindVO;
                        if (k != null && string.Equals(k.KindName, _last)) { sel = i; break; }
                    }
                }
            }

            if (_kinds.Items.Count > 0)
            {
                if (_kinds.SelectedIndex == sel) RefreshScope();  // SelectedIndex 仅变化时才触发 OnKindChanged
                else _kinds.SelectedIndex = sel;
            }
            else RefreshScope();
        }

        private void RefreshScope()
        {
            // The spec list is rebuilt first because RefreshGrid reads the spec selection. For
            // asynchronous rebuilds the dropdown is reset to All before this grid refresh runs.
            ReloadSpecFilter();
            RefreshGrid();
        }

        // TP 类机型的规格写在名称里,按名称筛选;其他机型按耗材规格筛选
        private static bool IsFilterByName(Vellevia.LibCore.Utils.PrinterSeries series)
        {
            switch (series)
            {
                case Vellevia.LibCore.Utils.PrinterSeries.TP:
                case Vellevia.LibCore.Utils.PrinterSeries.TP2000:
                case Vellevia.LibCore.Utils.PrinterSeries.TPN:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// For TP series the key is the trimmed display name; otherwise it is the parsed material
        /// spec. The same key fills the dropdown entries and drives the grid's spec match, so the
        /// two stay consistent.
        /// </summary>
        private string FilterKeyOf(Pair p)
        {
            return IsFilterByName(_currentPrinter)
                ? DisplayName(p.Model, _diyKinds.Contains(p.Kind)).Trim()
                : MaterialSpecReader.GetSpec(p.Model);
        }

        // 当前作用域条目(当前分类,或「全部」);规格下拉与网格共用
        private System.Collections.Generic.IEnumerable<Pair> ScopePairs() {
            // A DIY kind shows only its own pairs, whatever the mode. All, or a material kind,
            // shows pairs with the mode's template flag from non-DIY kinds only.
            bool wantTemplate = (_mode == Mode.Industry);
            LabelKindVO cur = _kinds.SelectedTag as LabelKindVO;
            bool curIsDiy = cur != null && _diyKinds.Contains(cur);
            foreach (Pair p in _allPairs) {
                if (curIsDiy) {
                    if (p.Kind != cur) continue;                       // DIY 分类只显示其自身
                } else {
                    if (p.IsTemplate != wantTemplate) continue;
                    if (_diyKinds.Contains(p.Kind)) continue;
                    if (cur != null && p.Kind != cur) continue;        // 具体分类
                }
                yield return p;
            }
        }

        // 重建规格下拉:按名称筛选的机型直接同步算;其他机型在线程池里解析规格,不卡 UI
        private void ReloadSpecFilter() {
            if (_cbSpec == null) return;
            // Open mode bumps the generation so any spec parse still running is discarded when it
            // returns.
            if (_mode == Mode.Open) { _specGen++; SetSpecItems(new List<string>(), null); return; }
            bool byName = IsFilterByName(_currentPrinter);
            // The previous spec is remembered and re-selected if it still appears in the new list.
            string keep = _cbSpec.SelectedTag as string;
            if (byName) {
                _specGen++;
                List<string> nameKeys = new List<string>();
                foreach (Pair p in ScopePairs()) {
                    if (p.Model == null) continue;
                    string n = FilterKeyOf(p);
                    if (n.Length > 0 && !nameKeys.Contains(n)) nameKeys.Add(n);
                }
                SetSpecItems(nameKeys, keep);
                return;
            }
            // The models are copied into a list on the UI thread so the worker never reads
            // _allPairs. The dropdown is emptied at once and filled when the background parse
            // returns. Example: if the kind changes twice quickly, the first worker's gen lags
            // _specGen when it finishes, and its result is dropped.
            List<PageModelData> models = new List<PageModelData>();
            foreach (Pair p in ScopePairs()) if (p.Model != null) models.Add(p.Model);
            SetSpecItems(new List<string>(), null);
            int gen = ++_specGen; // 代数:只在 UI 线程写
            ThreadPool.QueueUserWorkItem(_ => {
                List<string> specs = new List<string>();
                try {
                    foreach (PageModelData m in models) {
                        string s = MaterialSpecReader.GetSpec(m);
                        if (s.Length > 0 && !specs.Contains(s)) specs.Add(s);
                    }
                    specs.Sort(MaterialSpecReader.CompareSpec);
                } catch { }
                System.Collections.Generic.List<string> result = specs;
                try {
                    // The form may have closed while parsing. BeginInvoke needs a live handle, and
                    // a race between this check and the call is swallowed.
                    if (IsDisposed || !IsHandleCreated) return;
                    BeginInvoke((MethodInvoker)(() => { if (gen != _specGen) return; SetSpecItems(result, keep); }));
                } catch {}
            });
        }

        /// <summary>
        /// Index 0 is always "All specs" with a null tag, and a kept spec is matched by exact text
        /// among the rest. Refilling and resetting to All run with _fillingSpec set, so no grid
        /// refresh fires; only restoring a kept spec refreshes the grid. Example: with 50x30
        /// selected and the kind changed, the reset shows the unfiltered grid, then the async list
        /// arrives and re-selects 50x30, which filters it again.
        /// </summary>
        private void SetSpecItems(System.Collections.Generic.List<string> specs, string keep) {
            if (_cbSpec == null || _cbSpec.IsDisposed) return;
            List<UiComboItem> items = new List<UiComboItem>();
            items.Add(new UiComboItem(MultiLanguage.GetContorlText("全部规格"), null));
            foreach (string s in specs) items.Add(new UiComboItem(s, s));
            int pick = 0;
            if (!string.IsNullOrEmpty(keep)) for (int i = 1; i < items.Count; i++) if (string.Equals(items[i].Text, keep, StringComparison.Ordinal)) { pick = i; break; }
            _fillingSpec = true;
            try {
                _cbSpec.SetItems(items);
                if (pick == 0) _cbSpec.SelectedIndex = 0;
            } finally { _fillingSpec = false; }
            if (pick > 0) _cbSpec.SelectedIndex = pick;   // 取回记住的规格时才重刷网格
        }

        // 网格刷新:分类 + 本地搜索(名称 / 规格 / 编号,多词 AND)+ 规格筛选
        private void RefreshGrid() {
            // The Open panel has no grid to fill, and the guard also covers calls made before
            // BuildGridPanel has run.
            if (_mode == Mode.Open || _grid == null) return;

            bool wantTemplate = (_mode == Mode.Industry);
            LabelKindVO selectedKind = _kinds.SelectedTag as LabelKindVO;
            string search = _search.Text.Trim();
            string lower = search.ToLowerInvariant();
            // Example: "  Red  AB12 " becomes the tokens "red" and "ab12", and Match requires
            // both.
            string[] tokens = (lower.Length == 0)
                ? new string[0]
                : lower.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            // A null tag means All specs, so no spec filter applies.
            string wantSpec = (_cbSpec != null) ? _cbSpec.SelectedTag as string : null;

            List<UiTileItem> items = new List<UiTileItem>();
            UiTileItem selectedItem = null;

            // 「新建DIY」卡片:仅 DIY 分类、无搜索词与规格筛选时排在第一格
            if (!wantTemplate && selectedKind != null && _diyKinds.Contains(selectedKind)
                && tokens.Length == 0 && wantSpec == null)
                items.Add(new UiTileItem(MultiLanguage.GetContorlText("新建DIY"), new NewDiyMarker { Kind = selectedKind }));

            foreach (Pair p in ScopePairs()) {
                PageModelData m = p.Model;
                if (!Match(m, tokens)) continue;
                if (wantSpec != null && !string.Equals(FilterKeyOf(p), wantSpec, StringComparison.Ordinal)) continue;
                // Tiles in the 客户定制 kind get the two-line text; DIY tiles prefer the model name
                // and the others the model text.
                bool isCustomerKind = (p.Kind != null && p.Kind.KindName == CustomerKindName);
                string text = isCustomerKind
                    ? CustomerDisplayText(m)
                    : DisplayName(m, _diyKinds.Contains(p.Kind));
                UiTileItem item = new UiTileItem(text, p) { ToolTip = text };
                items.Add(item);

                // 选中:刚从云端导入的优先;否则当前打开的文件或请求的模板
                if (selectedItem != null) continue;
                // A pending cloud result takes priority. While an id is pending, document and
                // template-id matches are ignored even if that item never appears, and the first
                // match found ends the search.
                if (!string.IsNullOrEmpty(_pendingSelectId) && _pendingSelectId.Equals(m.ID)) { selectedItem = item; continue; }
                bool isDoc = !string.IsNullOrEmpty(_currentDocFile) && !string.IsNullOrEmpty(m.TemplateFilePath)
                    && string.Equals(m.TemplateFilePath, _currentDocFile, StringComparison.OrdinalIgnoreCase);
                if (string.IsNullOrEmpty(_pendingSelectId) && (isDoc || (!string.IsNullOrEmpty(_templateId) && _templateId.Equals(m.ID))))
                    selectedItem = item;
            }

            _grid.SetItems(items, null, null);
            // With no preferred tile, the first tile is selected so OK always has something to act
            // on when the grid is not empty.
            if (selectedItem != null) _grid.SelectItem(selectedItem, true);
            else if (items.Count > 0) _grid.SelectItem(items[0], false);
            // The pending id is single-use and is cleared after one refresh, found or not. An
            // empty grid in New mode with no spec filter then tries an automatic cloud lookup.
            _pendingSelectId = null;

            // 本地无果且没有规格筛选时,自动去云端找
            if (items.Count == 0 && _mode == Mode.New && wantSpec == null) CloudSearch(search, false);
        }

        // ---------------------------------------------------------------
        // 云端搜索:后台线程执行,结果回到 UI 线程再刷新网格
        // ---------------------------------------------------------------
        private void CloudSearch(string sn, bool force)
        {
            // Only one lookup runs at a time, and only in New mode.
            if (_cloudBusy || _mode != Mode.New) return;
            if (!LooksLikeSn(sn)) return;                 // 只有"像编号"的词才去云端查
            // A forced lookup first forgets the term, which is then re-added. Automatic lookups
            // stop at terms already tried, so an empty grid does not keep triggering the same
            // lookup.
            if (force) _cloudTried.Remove(sn);
            else if (_cloudTried.Contains(sn)) return;    // 同一个词自动查过就不再查
            _cloudTried.Add(sn);
            _cloudBusy = true;
            SetSearchTip(MultiLanguage.GetContorlText("正在联网查找该耗材…"));
            // The series is captured so a result that arrives after the printer changed can be
            // recognised and dropped.
            Vellevia.LibCore.Utils.PrinterSeries series = _currentPrinter;

            ThreadPool.QueueUserWorkItem(_ =>
            {
                PageModelData found = null;
                // Any failure leaves found null and is reported as not found.
                try { string err; found = MaterialSyncTool.FetchAndAddMaterial(sn, series, out err); } catch { }
                PageModelData result = found;
                try
                {
                    if (IsDisposed || !IsHandleCreated) return;
                    BeginInvoke((MethodInvoker)(() => OnCloudSearchDone(sn, series, result)));
                }
                catch { }
            });
        }

        // 云端查找返回(已在 UI 线程):找到就重建网格并选中它
        private void OnCloudSearchDone(string sn, Vellevia.LibCore.Utils.PrinterSeries series, PageModelData found)
        {
            // _cloudBusy is cleared first so later searches are not blocked, even when the form is
            // already closing.
            _cloudBusy = false;
            if (IsDisposed) return;
            if (series != _currentPrinter) { SetSearchTip(""); return; }  // 查询期间机型变了
            if (found == null) SetSearchTip(MultiLanguage.GetContorlText("云端也没有找到该耗材"));
            else
            {
                SetSearchTip("");
                _pendingSelectId = found.ID;
                // OnPrinterChanged reloads the pairs from the managers and rebuilds the menu and
                // grid, where RefreshGrid selects the tile carrying the pending id.
                OnPrinterChanged();   // 重建网格时选中它
            }
        }

        // 4-32 位的字母数字/横线/下划线才算编号
        private static bool LooksLikeSn(string s)
        {
            // Example: "AB-12" passes, "abc" fails on length, and "AB 12" fails on the space. Only
            // ASCII letters, digits, '-' and '_' are accepted.
            if (string.IsNullOrEmpty(s) || s.Length < 4 || s.Length > 32) return false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (!((c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')
                    || c == '-' || c == '_')) return false;
            }
            return true;
        }

        private void SetSearchTip(string text)
        {
            // The tip can be updated from a BeginInvoke callback after the label is disposed, so a
            // disposed label is skipped.
            if (_lblSearchTip == null || _lblSearchTip.IsDisposed) return;
            _lblSearchTip.Text = text ?? "";
        }

        // -------- 平铺 UiTileGrid 的图片回调 --------
        private void Grid_TileImageNeeded(object sender, UiTileImageEventArgs e)
        {
            // The New DIY tile always uses the add image and never asks for a thumbnail.
            if (e.Item.Tag is NewDiyMarker)
            {
                e.Image = FitResourceImage("_AddDIY.png");
                return;
            }
            Pair pair = e.Item.Tag as Pair;
            if (pair == null || pair.Model == null) return;
            // The generated thumbnail is preferred. Without one, the resource named by ImageKey is
            // fitted instead, and a null result leaves the tile without an image.
            Image _img = MaterialImageManager.CreateListThumbnail(pair.Model.ThumbKey, pair.Model.ImageKey, ThumbBox);
            e.Image = _img ?? FitResourceImage(pair.Model.ImageKey);
        }

        // 资源图:小图不放大,大图等比缩进 ThumbBox
        private static Image FitResourceImage(string imageKey) {
            // Images that already fit are returned as they are, and larger ones are scaled by the
            // smaller of the two ratios. Example: 380x96 gives ratio min(0.5, 1.0) = 0.5, so
            // 190x48; a 100x50 image is returned unscaled.
            Image raw = null;
            try { raw = CommonUtil.ReadImageFromResources(imageKey); } catch {}
            if (raw == null) return null;
            if (raw.Width <= ThumbBox.Width && raw.Height <= ThumbBox.Height) return raw;   // 不放大

            Bitmap scaled = null;
            try {
                double ratio = Math.Min((double)ThumbBox.Width / raw.Width, (double)ThumbBox.Height / raw.Height);
                int dw = Math.Max(1, (int)(raw.Width * ratio));
                int dh = Math.Max(1, (int)(raw.Height * ratio));
                scaled = new Bitmap(dw, dh);
                using (Graphics g = Graphics.FromImage(scaled))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(raw, new Rectangle(0, 0, dw, dh));
                }
            }
            catch { if (scaled != null) { scaled.Dispose(); scaled = null; } }

            // On success the original is disposed and the scaled copy returned; if scaling failed,
            // the unscaled original is returned.
            if (scaled != null) {
                raw.Dispose();
                return scaled;
            }
            return raw;
        }

        // ---------------------------------------------------------------
        // DIY 卡片右键菜单
        // ---------------------------------------------------------------
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu is offered only in New mode, and only on tiles whose pair belongs to a DIY
            // kind; the New DIY tile and materials get nothing.
            if (e.Button != MouseButtons.Right || _mode != Mode.New) return;
            UiTileItem item = _grid.GetItemAt(e.Location);
            if (item == null) return;
            Pair p = item.Tag as Pair;
            if (p == null || p.Kind == null || !_diyKinds.Contains(p.Kind)) return;

            _grid.SelectItem(item, false);
            // The previous menu is disposed before a new one is built, so at most one is held, and
            // Dispose frees the last one.
            if (_diyMenu != null) { _diyMenu.Dispose(); _diyMenu = null; }
            ContextMenuStrip menu = new ContextMenuStrip();
            _diyMenu = menu;
            ToolStripMenuItem miRen = new ToolStripMenuItem(MultiLanguage.GetContorlText("重命名"));
            miRen.Click += delegate { RenameDiy(p); };
            menu.Items.Add(miRen);
            ToolStripMenuItem miDel = new ToolStripMenuItem(MultiLanguage.GetContorlText("删除"));
            miDel.Click += delegate { DeleteDiy(p); };
            menu.Items.Add(miDel);
            ToolStripMenuItem miMove = new ToolStripMenuItem(MultiLanguage.GetContorlText("移动到"));
            foreach (LabelKindVO dk in _diyKinds)
            {
                if (dk == null || dk == p.Kind) continue;
                // dest is copied on each iteration so every submenu handler moves the template to
                // its own kind.
                LabelKindVO dest = dk;
                ToolStripMenuItem sub = new ToolStripMenuItem(MultiLanguage.GetContorlText(dest.KindName));
                sub.Click += delegate { MoveDiy(p, dest); };
                miMove.DropDownItems.Add(sub);
            }
            menu.Items.Add(miMove);
            ToolStripMenuItem miShortcut = new ToolStripMenuItem(MultiLanguage.GetContorlText("生成桌面快捷方式"));
            miShortcut.Click += delegate { CreateDiyShortcut(p); };
            menu.Items.Add(miShortcut);
            // 「修改」= 进 DIY 编辑模式
            ToolStripMenuItem miEdit = new ToolStripMenuItem(MultiLanguage.GetContorlText("修改"));
            // Edit opens the template in DIY mode with its own kind and model. Like every launch,
            // it runs only after the dialog closes and the caller calls RunPendingLaunch.
            miEdit.Click += delegate {
                IsNewDIY = true;
                PrinterSerieVO printerSerie = (_cbPrinters.SelectedTag as PrinterSerieVO) ?? new PrinterSerieVO { PrinterSerie = _currentPrinter };
                QueueLaunch(() => { ProjectLauncher.LaunchNew(printerSerie, p.Kind, p.Model, true, _templateId); CurrentPrinter = CaptureCurrentPrinter(printerSerie.PrinterSerie); });
            };
            menu.Items.Add(miEdit);
            menu.Show(_grid, e.Location);
        }

        private void RenameDiy(Pair p)
        {
            using (CommonRenameDialog dlg = new CommonRenameDialog(p.Model.Name))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                string newName = dlg.NewName;
                string oldName = p.Model.Name;
                if (string.IsNullOrEmpty(newName))
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("名称不能为空！"),
                        MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The new name is checked with the same rule as file names, so characters that are
                // invalid in paths are rejected before anything is deleted.
                if (newName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("名称不能包含以下字符：\\ / : * ? \" < > |"),
                        MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                PrinterSerieVO ps = new PrinterSerieVO { PrinterSerie = _currentPrinter };
                ProjectVO newPage = null;
                try
                {
                    // 读出原模板工程,换名后重新保存
                    string oldPath = p.Model.TemplateFilePath;
                    // The existing project is read so its pages survive the rename; a missing file
                    // yields an empty project with no pages.
                    if (!string.IsNullOrEmpty(oldPath) && File.Exists(oldPath))
                    {
                        string rawj = File.ReadAllText(oldPath);
                        if (rawj.Contains("ZalteRio.")) rawj = rawj.Replace("ZalteRio.", "Vellevia.");
                        newPage = JsonConvert.DeserializeObject<ProjectVO>(rawj);
                    }
                    if (newPage == null)
                        newPage = new ProjectVO { Pages = new List<PageVO>(), PageOrderCounter = 0, OpenedPageIndex = 0 };
                    // The steps run in order: delete the old template, rename the model in place,
                    // save under the new name, then verify. If the new template is missing
                    // afterwards, the model gets its old name back and is saved again under it.
                    TemplateManager.DeleteTemplate(ps, p.Kind.KindName, oldName);
                    p.Model.Name = newName;
                    newPage.LabelKindName = p.Kind.KindName;
                    newPage.PrinterSerie = ps;
                    newPage.PageModel = p.Model;
                    TemplateManager.AddTemplate(newPage, p.Kind.KindName, newName);
                    if (!TemplateManager.TemplateExist(ps, p.Kind.KindName, newName))
                    {
                        // 保存失败,把原来那份模板存回去
                        p.Model.Name = oldName;
                        newPage.PageModel = p.Model;
                        TemplateManager.AddTemplate(newPage, p.Kind.KindName, oldName);
                        MessageBox.Show(this, MultiLanguage.GetContorlText("重命名失败，已保留原模板。"),
                            MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch
                {
                    // 出错时把原来那份模板存回去
                    p.Model.Name = oldName;
                    // After an exception, the old template is saved again only if it no longer
                    // exists, which covers a failure that happens after the delete.
                    try
                    {
                        if (newPage != null && !TemplateManager.TemplateExist(ps, p.Kind.KindName, oldName))
                        {
                            newPage.PageModel = p.Model;
                            TemplateManager.AddTemplate(newPage, p.Kind.KindName, oldName);
                        }
                    }
                    catch { }
                    MessageBox.Show(this, MultiLanguage.GetContorlText("重命名失败，已保留原模板。"),
                        MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The template's kind stays selected across the full reload that follows.
                _keepKindName = p.Kind.KindName;
                OnPrinterChanged();
            }
        }

        /// <summary>
        /// The template is added to the destination before the source is deleted; if adding throws,
        /// the delete is skipped and the template stays where it was. The saved project carries the
        /// model with an empty page list.
        /// </summary>
        private void MoveDiy(Pair p, LabelKindVO dest)
        {
            // 先在目标分类建好,再删原分类里的
            try
            {
                ProjectVO newPage = new ProjectVO
                {
                    LabelKindName = dest.KindName,
                    PrinterSerie = new PrinterSerieVO { PrinterSerie = _currentPrinter },
                    PageModel = p.Model,
                    OpenedPageIndex = 0,
                    PageOrderCounter = 0,
                    Pages = new List<PageVO>()
                };
                TemplateManager.AddTemplate(newPage, dest.KindName, p.Model.Name);
                TemplateManager.DeleteTemplate(new PrinterSerieVO { PrinterSerie = _currentPrinter }, p.Kind.KindName, p.Model.Name);
            }
            catch { }
            _keepKindName = dest.KindName;  // 刷新后选中目标分类
            OnPrinterChanged();
        }

        // 把 DIY 模板文件复制到桌面
        private void CreateDiyShortcut(Pair p) {
            // Copies the template file itself, named after the model with the original extension.
            // An existing desktop file with that name is left untouched, and errors are ignored.
            try {
                string path = p.Model.TemplateFilePath;
                if (string.IsNullOrEmpty(path) || !File.Exists(path)) return;
                string target = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), p.Model.Name + Path.GetExtension(path));
                if (!File.Exists(target)) File.Copy(path, target);
            } catch {}
        }

        private void DeleteDiy(Pair p)
        {
            // Deletes by kind and model name after a Yes answer. Failures are ignored, and the
            // list reloads either way with the kind still selected.
            if (MessageBox.Show(this, MultiLanguage.GetContorlText("是否确认删除？"),
                    MultiLanguage.GetContorlText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            try { TemplateManager.DeleteTemplate(new PrinterSerieVO { PrinterSerie = _currentPrinter }, p.Kind.KindName, p.Model.Name); }
            catch { }
            _keepKindName = p.Kind.KindName;
            OnPrinterChanged();
        }

        // 搜索「名称 / 文本 / 编号 / 规格」,所有词都要命中
        private static bool Match(PageModelData m, string[] tokens)
        {
            // No tokens matches everything. Example: the tokens "red" and "ab12" match a model
            // named "Red tag" with ID "AB12", but not one that contains only "red".
            if (tokens.Length == 0) return true;
            // The tokens are already lowercase, so an ordinal search on the lowered haystack makes
            // matching case-insensitive; null fields concatenate as empty.
            string hay = (m.Name + " " + m.Text + " " + m.ID + " " + MaterialSpecReader.GetSpec(m)).ToLowerInvariant();
            foreach (string t in tokens)
                if (hay.IndexOf(t, StringComparison.Ordinal) < 0) return false;
            return true;
        }
        /// <summary>
        /// DIY tiles prefer Name, then Text; other tiles prefer Text, then Name. Line breaks become
        /// spaces so a title stays on one line, e.g. "A\r\nB" shows as "A B".
        /// </summary>
        private static string DisplayName(PageModelData m, bool isDiy)
        {
            string name;
            if (isDiy) name = string.IsNullOrEmpty(m.Name) ? m.Text : m.Name;
            else name = string.IsNullOrEmpty(m.Text) ? m.Name : m.Text;
            if (string.IsNullOrEmpty(name)) name = m.Name ?? "";
            return name.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
        }

        // 客户定制:文本里去掉编号与规格作第一行,编号 + 规格作第二行
        private static string CustomerDisplayText(PageModelData m)
        {
            // Example: Text "AB12 50x30 Red label" with ID AB12 and spec 50x30 becomes "    Red
            // label". After spaces collapse and the ends are trimmed it reads "Red label", and the
            // result is "Red label\nAB12  50x30".
            string id = m.ID ?? "";
            string spec = MaterialSpecReader.GetSpec(m) ?? "";
            string rest = (m.Text ?? "").Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
            if (id.Length > 0) rest = rest.Replace(id, " ");
            if (spec.Length > 0) rest = rest.Replace(spec, " ");
            while (rest.Contains("  ")) rest = rest.Replace("  ", " ");
            rest = rest.Trim(new[] { ' ', '/', '\\', '-', '|' });
            // If nothing but the ID and spec was left, the model name fills the first line, unless
            // it merely repeats one of them.
            if (rest.Length == 0 && !string.IsNullOrEmpty(m.Name) && m.Name != id && m.Name != spec) rest = m.Name;
            return rest + "\n" + (id + "  " + spec).Trim();
        }

        // ===============================================================
        // 打开(浏览/历史)
        // ===============================================================

        private void LoadOpenSources()
        {
            // Open mode always starts on "recent files" (index 0).
            _kinds.SetItems(new[] {
                KindItem(MultiLanguage.GetContorlText("最近使用的文件"), -1, "recent"),
                KindItem(MultiLanguage.GetContorlText("我的电脑"), -1, "computer")
            });
            // Re-selecting index 0 raises no change event, so the handler is called directly in
            // that case.
            if (_kinds.SelectedIndex == 0) OnKindChanged();
            else _kinds.SelectedIndex = 0;
        }

        private void LoadHistory()
        {
            // The recent list is flat, so the folder combo and Up are disabled. Only .sef/.set
            // entries that still exist on disk are listed, and any error leaves the list as far as
            // it got.
            _cbFolder.Enabled = false;
            _btnUp.Enabled = false;
            _lvFiles.BeginUpdate();
            _lvFiles.Items.Clear();
            try
            {
                string[] files = HistoryManager.GetHistoryFiles() ?? new string[0];
                foreach (string f in files)
                {
                    if (!IsProjectFile(f)) continue;
                    FileInfo fi = new FileInfo(f);
                    if (!fi.Exists) continue;
                    AddFileItem(fi.Name, f, fi.LastWriteTime, fi.Length);
                }
            }
            catch { }
            _lvFiles.EndUpdate();
        }

        // ---- 文件夹浏览:先列桌面/文档/各盘,再恢复上次打开的文件夹 ----
        private void InitFolderList()
        {
            // The combo is refilled with the desktop, the documents folder and each ready drive,
            // all under _linkingFolder, so the refill does not navigate.
            _cbFolder.Enabled = true;
            _btnUp.Enabled = true;
            try
            {
                _linkingFolder = true;
                _cbFolder.Items.Clear();
                _cbFolder.Items.Add(new FolderTag(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), MultiLanguage.GetContorlText("桌面")));
                _cbFolder.Items.Add(new FolderTag(Environment.GetFolderPath(Environment.SpecialFolder.Personal), MultiLanguage.GetContorlText("我的文档")));
                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    if (!d.IsReady) continue;
                    _cbFolder.Items.Add(new FolderTag(d.RootDirectory.FullName, d.VolumeLabel + "(" + d.Name.Replace("\\", "") + ")"));
                }
            }
            catch { }
            finally { _linkingFolder = false; }

            string last = null;
            // The last folder comes from the exe's appSettings, which OpenFolder writes. If it is
            // missing or gone, selecting the first entry (the desktop) fires the combo handler,
            // which opens it.
            try { last = System.Configuration.ConfigurationManager.AppSettings["LastOpenFolder"]; } catch { }
            if (!string.IsNullOrEmpty(last) && Directory.Exists(last)) OpenFolder(last);
            else if (_cbFolder.Items.Count > 0) _cbFolder.SelectedIndex = 0;
        }

        // 打开某个文件夹:子文件夹在前、工程文件(.sef/.set)在后
        private void OpenFolder(string path)
        {
            // A missing or empty path is ignored, and the current folder and list stay as they
            // were.
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) return;
            _currentFolderPath = path;

            try
            {
                // The path is saved before listing; RefreshSection makes the next AppSettings read
                // in this run see the new value.
                System.Configuration.Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                if (cfg.AppSettings.Settings["LastOpenFolder"] != null)
                    cfg.AppSettings.Settings["LastOpenFolder"].Value = path;
                else
                    cfg.AppSettings.Settings.Add("LastOpenFolder", path);
                cfg.Save(System.Configuration.ConfigurationSaveMode.Modified);
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            }
            catch { }

            _lvFiles.BeginUpdate();
            _lvFiles.Items.Clear();
            try
            {
                // Subfolders carry a FolderTag and files a string path, and double-click,
                // selection and ConfirmOpen all branch on that tag type.
                foreach (string d in Directory.GetDirectories(path))
                {
                    DirectoryInfo di = new DirectoryInfo(d);
                    ListViewItem it = new ListViewItem(di.Name) { Tag = new FolderTag(d, di.Name) };
                    it.SubItems.Add(di.LastWriteTime.ToString());
                    it.SubItems.Add("");
                    SetIcon(it, IconExtractor.GetFolderIcon(d, true));
                    _lvFiles.Items.Add(it);
                }
                foreach (string f in Directory.GetFiles(path))
                {
                    if (!IsProjectFile(f)) continue;
                    FileInfo fi = new FileInfo(f);
                    AddFileItem(fi.Name, f, fi.LastWriteTime, fi.Length);
                }
            }
            catch (Exception ex)
            {
                // A folder that cannot be read shows its error, and whatever was listed before the
                // failure stays in the list.
                MessageBox.Show(this, ex.Message);
            }
            _lvFiles.EndUpdate();

            // The combo is synced last, under _linkingFolder, so it does not navigate a second
            // time.
            LinkFolderCombo(path);
        }

        /// <summary>
        /// Matching ignores case and trailing backslashes, e.g. "C:\" equals "C:". A folder not yet
        /// in the combo is appended as a new entry named after the folder.
        /// </summary>
        private void LinkFolderCombo(string path)
        {
            try
            {
                _linkingFolder = true;
                int idx = -1;
                for (int i = 0; i < _cbFolder.Items.Count; i++)
                {
                    FolderTag t = _cbFolder.Items[i] as FolderTag;
                    if (t != null && string.Equals(t.Path.TrimEnd('\\'), path.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase)) { idx = i; break; }
                }
                if (idx < 0) idx = _cbFolder.Items.Add(new FolderTag(path, new DirectoryInfo(path).Name));
                _cbFolder.SelectedIndex = idx;
            }
            catch { }
            finally { _linkingFolder = false; }
        }

        /// <summary>
        /// The size uses whole kilobytes with thousands grouping: 1500 bytes shows as "1 KB", 500
        /// bytes as "0 KB" and 2,500,000 bytes as "2,441 KB".
        /// </summary>
        private void AddFileItem(string name, string fullPath, DateTime time, long length)
        {
            ListViewItem it = new ListViewItem(name) { Tag = fullPath };
            it.SubItems.Add(time.ToString());
            it.SubItems.Add(string.Format("{0:#,0}", length / 1024L) + " KB");
            SetIcon(it, IconExtractor.GetFileIcon(fullPath));
            _lvFiles.Items.Add(it);
        }

        // 图标以句柄值加 "i" 前缀作图片集 key
        private void SetIcon(ListViewItem item, Icon icon)
        {
            // Icons are keyed by handle, so an icon object handed back again reuses its image-list
            // slot instead of adding a copy.
            if (icon == null) return;
            string key = "i" + icon.Handle.ToString();
            if (!_fileIcons.Images.ContainsKey(key)) _fileIcons.Images.Add(key, icon);
            item.ImageKey = key;
        }

        private static bool IsProjectFile(string file)
        {
            // Only .sef and .set, compared without case, count as project files in both the
            // history and the folder lists.
            return file.EndsWith(".sef", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".set", StringComparison.OrdinalIgnoreCase);
        }

        // 选中文件 -> 文件名条 更新 + 预览
        private void LvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Folder rows carry a FolderTag, so the string cast yields null and they update
            // neither the name box nor the preview.
            if (_lvFiles.SelectedItems.Count == 0) return;
            string file = _lvFiles.SelectedItems[0].Tag as string;
            if (string.IsNullOrEmpty(file)) return;
            _tbFileName.Text = Path.GetFileName(file);
            ShowFilePreview(file);
        }

        /// <summary>
        /// Double-clicking a folder opens it; a file is queued for launch and closes the dialog.
        /// </summary>
        private void LvFiles_DoubleClick(object sender, EventArgs e)
        {
            if (_lvFiles.SelectedItems.Count == 0) return;
            object tag = _lvFiles.SelectedItems[0].Tag;
            FolderTag folder = tag as FolderTag;
            if (folder != null) { OpenFolder(folder.Path); return; }
            OpenFile(tag as string);
        }

        // ---- 预览:读文件里的工程,用 DrawArea 建页面背景后绘制当前页;读不了就留白 ----
        private void ShowFilePreview(string fileName)
        {
            // _previewVO is cleared first so a failed read leaves a blank preview rather than the
            // previous file's.
            _previewVO = null;
            try
            {
                string raw = "";
                if (File.Exists(fileName))
                {
                    raw = File.ReadAllText(fileName);
                    // Every "ZalteRio." in the raw text is replaced with "Vellevia." before the
                    // JSON is deserialized.
                    if (raw.Contains("ZalteRio.")) raw = raw.Replace("ZalteRio.", "Vellevia.");
                }
                if (!string.IsNullOrEmpty(raw))
                    _previewVO = JsonConvert.DeserializeObject<ProjectVO>(raw);
            }
            catch { _previewVO = null; }
            _panelPreview.Invalidate();
        }

        private void PanelPreview_Paint(object sender, PaintEventArgs e)
        {
            if (_previewVO == null || _previewVO.Pages == null || _previewVO.Pages.Count == 0) return;
            Graphics g = e.Graphics;
            try
            {
                // The file's opened page index chooses the page; an index out of range throws, and
                // the catch leaves the panel blank.
                PageVO page = _previewVO.Pages[_previewVO.OpenedPageIndex];
                _drawArea.PageModel = _previewVO.PageModel;
                _drawArea.DPI = _previewVO.DPI;
                _drawArea.PrinterSerie = _previewVO.PrinterSerie;
                // The file's page model, DPI and series configure _drawArea so its paper bounds
                // describe the file's page.
                _drawArea.BuildPageBackground(false);

                Rectangle pageRect = _drawArea.PageBackground.PaperBounds;
                Rectangle panelRect = e.ClipRectangle;
                if (pageRect.Width <= 0 || pageRect.Height <= 0 || panelRect.Width <= 0 || panelRect.Height <= 0) return;

                // The off-screen bitmap is exactly the paper size, so items are drawn at their own
                // scale and shrunk afterwards.
                using (Bitmap bmp = new Bitmap(pageRect.Width, pageRect.Height))
                {
                    using (Graphics mem = Graphics.FromImage(bmp))
                    {
                        // 页面原点对齐到位图 (0,0) 再画所有图元
                        mem.TranslateTransform(-pageRect.X, -pageRect.Y);
                        // The counter starts at 1000 and the loop breaks once it drops below zero,
                        // capping how many items one paint draws.
                        int drawn = 1000;
                        foreach (DrawItemVO item in page.Items)
                        {
                            // Each class name is resolved in the Vellevia.Libcore assembly and
                            // must derive from DrawObject; anything else is skipped.
                            Type t = Type.GetType(item.ClassName + ",Vellevia.Libcore");
                            if (t == null || !typeof(DrawObject).IsAssignableFrom(t)) continue;
                            DrawObject obj = (DrawObject)JsonConvert.DeserializeObject(item.Json, t, _jsonSettings);
                            if (obj == null) continue;
                            obj.DrawPreview(mem);
                            // Each object is a short-lived deserialization, so its GDI resources
                            // are released right after drawing.
                            obj.ReleaseGdiResources();
                            if (--drawn < 0) break;   // 最多画 1000 个图元
                        }
                    }

                    int w, h;
                    // Whichever side is relatively wider sets the scale. Example: a 400x200 page
                    // (ratio 2.0) in a 500x120 area (ratio 4.17) takes the else branch, giving w =
                    // 400 * 120 / 200 = 240 and h = 120.
                    if ((float)bmp.Width / bmp.Height > (float)panelRect.Width / panelRect.Height)
                    {
                        w = panelRect.Width;
                        h = (int)((float)bmp.Height * panelRect.Width / bmp.Width);
                    }
                    else
                    {
                        w = (int)((float)bmp.Width * panelRect.Height / bmp.Height);
                        h = panelRect.Height;
                    }
                    if (w <= 0 || h <= 0) return;

                    using (Bitmap scaled = new Bitmap(bmp, w, h))
                    {
                        // The image is centred in the clip area, e.g. x = (500 - 240) / 2 = 130.
                        // The size shrinks by 1 so the black outline drawn on the same rectangle
                        // stays within the scaled image's pixels.
                        Rectangle dest = new Rectangle(
                            panelRect.X + (panelRect.Width - scaled.Width) / 2,
                            panelRect.Y + (panelRect.Height - scaled.Height) / 2,
                            scaled.Width - 1, scaled.Height - 1);
                        g.FillRectangle(Brushes.White, dest);
                        g.DrawImage(scaled, dest);
                        g.DrawRectangle(Pens.Black, dest);
                    }
                }
            }
            catch { }
        }

        // ===============================================================
        // 确认
        // ===============================================================

        private void Confirm()
        {
            // Open mode has its own file-based confirmation; the grid modes need a selected tile.
            if (_mode == Mode.Open)
            {
                ConfirmOpen();
                return;
            }

            if (_grid.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("请先选择一项"),
                    MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The combo's VO is preferred because OnPrinterChanged may have refined its series; a
            // new VO built from _currentPrinter covers an empty combo.
            PrinterSerieVO ps = (_cbPrinters.SelectedTag as PrinterSerieVO) ?? new PrinterSerieVO { PrinterSerie = _currentPrinter };

            // 新建模式记住本机型选的分类,下次打开优先落回这一栏
            if (_mode == Mode.New) {
                LabelKindVO _cur = _kinds.SelectedTag as LabelKindVO;
                // Stored even when All is selected, as an empty name, which LoadKinds then
                // ignores. The dictionary is static, so the choice survives later instances of
                // this form in the same process.
                _lastKindByPrinter[_currentPrinter] = _cur != null ? _cur.KindName : "";
            }

            // 「新建DIY」卡片 -> 用一个基础耗材在选中的 DIY 分类下新建
            if (_grid.SelectedItems[0].Tag is NewDiyMarker marker)
            {
                // The base model is the first plain material outside DIY kinds, or else any
                // non-template pair. The DIY kind comes from the tile, falling back to the base
                // pair's kind.
                Pair basePair = _allPairs.FirstOrDefault(x => !x.IsTemplate && !_diyKinds.Contains(x.Kind))
                                ?? _allPairs.FirstOrDefault(x => !x.IsTemplate);
                if (basePair == null)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("当前机型没有可用耗材，无法新建DIY"),
                        MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                LabelKindVO diyKind = marker.Kind ?? basePair.Kind;
                IsNewDIY = true;
                QueueLaunch(() => { ProjectLauncher.LaunchNew(ps, diyKind, basePair.Model, true, _templateId); CurrentPrinter = CaptureCurrentPrinter(ps.PrinterSerie); });
            }
            else
            {
                Pair p = _grid.SelectedItems[0].Tag as Pair;
                if (p == null) return;
                PrinterSerieVO printerSerieVO = ps;
                // 「自定义」/「DIY」分类里尚无模板文件与内容的条目按新建 DIY 处理
                bool isNewDIY = p.Kind != null && (p.Kind.KindName == "自定义"
                             || p.Kind.KindName == "DIY")
                             && string.IsNullOrEmpty(p.Model.TemplateFilePath) && string.IsNullOrEmpty(p.Model.ModelJson);
                // IsNewDIY is set before the dialog closes so the caller can read it together with
                // the OK result.
                IsNewDIY = isNewDIY;
                QueueLaunch(() => {
                    ProjectLauncher.LaunchNew(printerSerieVO, p.Kind, p.Model, isNewDIY, _templateId);
                    CurrentPrinter = CaptureCurrentPrinter(printerSerieVO.PrinterSerie);
                });
            }
        }

        /// <summary>
        /// Every confirm path ends here: the action is stored, the dialog closes with OK, and
        /// nothing launches until the caller invokes RunPendingLaunch.
        /// </summary>
        private void QueueLaunch(System.Action launch)
        {
            _pendingLaunch = launch;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// 窗口关闭后由调用方显式启动新工程;只执行一次。
        public void RunPendingLaunch()
        {
            // The action is cleared before it runs, so a second call, or a re-entry from inside
            // the launch, does nothing.
            System.Action launch = _pendingLaunch;
            _pendingLaunch = null;
            if (launch != null) launch();
        }

        private void ConfirmOpen()
        {
            string file = null;
            if (_lvFiles.SelectedItems.Count > 0)
            {
                object tag = _lvFiles.SelectedItems[0].Tag;
                FolderTag folder = tag as FolderTag;
                if (folder != null) { OpenFolder(folder.Path); return; }
                file = tag as string;
            }
            // In browse mode a typed name is resolved against the current folder, e.g. C:\labels
            // plus a.sef gives C:\labels\a.sef. In recent mode typed text is ignored.
            if (string.IsNullOrEmpty(file) && !_recentMode && !string.IsNullOrEmpty(_tbFileName.Text))
                file = Path.Combine(_currentFolderPath, _tbFileName.Text);

            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("请选择要打开的文件"),
                    MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            OpenFile(file);
        }

        private void OpenFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return;
            // The series recorded after opening comes from the opened document, falling back to
            // the series selected here.
            QueueLaunch(() => { ProjectLauncher.LaunchOpen(fileName); CurrentPrinter = CaptureCurrentPrinter(_currentPrinter); });
        }

        // 开板后从主窗口当前文档读实际机型,读不到用 fallback
        private static Vellevia.LibCore.Utils.PrinterSeries CaptureCurrentPrinter(Vellevia.LibCore.Utils.PrinterSeries fallback) {
            // Runs inside the queued action after the launch, so it sees the document just opened.
            // A missing main window, document or series falls back to the given value.
            try {
                PaintDocument doc = MainForm.Instance.CurrentActivatedPaintDocument;
                if (doc != null && doc.ProjectVO != null && doc.ProjectVO.PrinterSerie != null) return doc.ProjectVO.PrinterSerie.PrinterSerie;
            } catch {}
            return fallback;
        }

        /// <summary>
        /// Tag for the New DIY tile, carrying the DIY kind it will create in; Grid_TileImageNeeded
        /// and Confirm recognise it by type.
        /// </summary>
        private sealed class NewDiyMarker { public LabelKindVO Kind; }

        // 进程内按机型记住上次选的分类名
        private static readonly Dictionary<Vellevia.LibCore.Utils.PrinterSeries, string> _lastKindByPrinter = new Dictionary<Vellevia.LibCore.Utils.PrinterSeries, string>();

        /// <summary>
        /// Folder entry for both the combo and the file list; ToString returns the alias, which the
        /// ComboBox displays, while navigation uses Path.
        /// </summary>
        private class FolderTag
        {
            public string Path;
            public string Alias;
            public FolderTag(string path, string alias) { Path = path; Alias = alias; }
            public override string ToString() { return Alias; }
        }
    }
}
