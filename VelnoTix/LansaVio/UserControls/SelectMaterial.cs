/*
 * Lets the user pick a label template for the current printer series and hands the pick to the
 * main frame. InitPrinterList fills the common list and the kind menu, filtered by kind, name text
 * and size. Its unfiltered run also records the templates in allPageModelData and refreshes the
 * DIY list through InitDIYTemplate; every later lookup of a selection goes through that shared
 * list. Clicking an item in one list clears the other list's selection. OpenEditArea may check and
 * write RFID data, then marks the host form OK so ProjectOperationFrm_FormClosing passes the
 * chosen model on. Load or SetDeviceConsumables start this cycle and then try an automatic match
 * against the material read from the device.
 */
using Newtonsoft.Json;
using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Lansavio;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using Vellevia.Forms.LansaVioUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.Forms.LansaVioUI.Forms;
using LibCore = Vellevia.LibCore;
using ListView = Vellevia.Forms.LansaVioUI.ListView;
using Vellevia.UsbDev;

namespace VelnoTix.LansaVio.UserControls
{
    public partial class SelectMaterial : ControlBase
    {
        /// <summary>
        /// Builds the control and then replaces several designer values. The designer sizes the
        /// list tiles at 150 wide, 143 high and 37 for the label; these lines set 249, 199 and 50,
        /// so edits to those values in the designer have no effect at run time.
        /// </summary>
        public SelectMaterial()
        {
            InitializeComponent();
            // Double buffering plus user painting in WM_PAINT keeps the custom-drawn child
            // controls from flickering when the lists are rebuilt.
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);//启用自定义绘图
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);//禁止擦除背景
            SetStyle(ControlStyles.DoubleBuffer, true);//启用双缓冲
                                                       //多语言转换
            string retMsg;
            // Texts are translated before BtnWidthMeasure runs, so the buttons are sized for the
            // translated captions rather than the designer captions.
            MultiLanguage.LoadControlLanguage(this, MultiLanguage.DefaultLanguage, out retMsg);
            // Holds the translated "all" caption. It is the first menu entry, the first size entry
            // set in SetDeviceConsumables, and the value every handler compares against to mean
            // "no filter", so all of those must come from this same string.
            all = MultiLanguage.GetContorlText("全部");
            // Must stay after the language load; measuring earlier would size the buttons for the
            // untranslated text.
            BtnWidthMeasure();
            // The device path may be empty here; InitAutoLabel falls back to the path held by
            // ProjectOperationFrm, and OpenEditArea skips RFID work while it is empty.
            devPath = QuavitixMainFrom.Instance.DevPath;
            // Both lists share one resize handler, so resizing either list rebuilds both of them.
            listViewMaterial.SizeChanged += ListView_SizeChanged;
            listViewDIYMaterial.SizeChanged += ListView_SizeChanged;
            // These widths override the designer values; the DIY list keeps its designer height of
            // 160 while the common list is raised to 199.
            listViewDIYMaterial.SetWidth = 249;
            listViewMaterial.SetWidth = 249;
            listViewMaterial.SetHeight = 199;
            listViewMaterial.SetLabelText = 50;
            listViewDIYMaterial.Padding1 = new Padding(27, 0, 0, 35);
            // The common list gets its standard Padding, while the DIY list gets its own Padding1
            // property, both with a 27 left and 35 bottom margin.
            listViewMaterial.Padding = new Padding(27, 0, 0, 35);
        }
        /// <summary>
        /// 使按钮的宽度适应文字
        /// </summary>
        private void BtnWidthMeasure()
        {
            // Both buttons end with the same width: the wider caption plus 20. Captions 40 and 52
            // pixels wide give 72 for both. The query button started at 89, so it is shifted right
            // only when its new width is at least that default, by the amount it grew.
            int defaultQueryWidth = this.btnQuery.Width;
            Graphics graphics = btnClear.CreateGraphics();
            int width = ControlHelper.GetStringWidth(btnClear.BtnText, graphics, btnClear.BtnFont);
            graphics = btnQuery.CreateGraphics();
            var width1 = ControlHelper.GetStringWidth(btnQuery.BtnText, graphics, btnQuery.BtnFont);
            // The chained assignment gives btnClear the same width as btnQuery, which keeps the
            // two buttons the same size.
            this.btnClear.Width = this.btnQuery.Width = Math.Max(width + 20, width1 + 20);
            if (defaultQueryWidth <= btnQuery.Width)
            {
                // With a default of 89 and a new width of 100, X moves from 775 to 786. When the
                // button shrinks this branch is skipped and X stays put.
                this.btnQuery.Location = new Point(btnQuery.Location.X + btnQuery.Width - defaultQueryWidth, btnQuery.Location.Y);
            }
            graphics.Dispose();
        }

        /// <summary>
        /// ListView尺寸发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_SizeChanged(object sender, EventArgs e)
        {
            // Assigning each list its own DataSources changes nothing by value; it is done so the
            // DataSources setter lays out the items again for the new size.
            listViewMaterial.DataSources = listViewMaterial.DataSources;
            listViewDIYMaterial.DataSources = listViewDIYMaterial.DataSources;
        }

        /// <summary>
        /// 当前打印机类型
        /// </summary>
        public PrinterSeries _currentPrinter = PrinterSeries.None;

        /// <summary>
        /// T50Pro耗材
        /// </summary>
        private List<KeyValuePair<string, string>> comboxT50 = new List<KeyValuePair<string, string>>(){
            new KeyValuePair<string, string>("All", "All"),
            new KeyValuePair<string, string>("25mm*38mm+38mm", "25mm*38mm+38mm"),
            new KeyValuePair<string, string>("25mm*38mm+40mm", "25mm*38mm+40mm"),
            new KeyValuePair<string, string>("30mm*45mm+45mm", "30mm*45mm+45mm"),
            new KeyValuePair<string, string>("30mm*45mm+50mm", "30mm*45mm+50mm"),
            new KeyValuePair<string, string>("38mm*25mm+35mm", "38mm*25mm+35mm"),
            new KeyValuePair<string, string>("45mm*30mm+35mm", "45mm*30mm+35mm"),
            new KeyValuePair<string, string>("25mm*30mm", "25mm*30mm"),
            new KeyValuePair<string, string>("30mm*28mm", "30mm*28mm"),
            new KeyValuePair<string, string>("50mm*28mm", "50mm*28mm"),
            new KeyValuePair<string, string>("40mm*20mm", "40mm*20mm"),
            new KeyValuePair<string, string>("50mm*20mm", "50mm*20mm"),
            new KeyValuePair<string, string>("50mm*30mm", "50mm*30mm"),
            new KeyValuePair<string, string>("50mm*80mm", "50mm*80mm"),
            new KeyValuePair<string, string>("20mm*10mm", "20mm*10mm"),
            new KeyValuePair<string, string>("30mm*20mm", "30mm*20mm"),
            new KeyValuePair<string, string>("40mm*15mm", "40mm*15mm"),
            new KeyValuePair<string, string>("40mm*30mm", "40mm*30mm"),
            new KeyValuePair<string, string>("40mm*60mm", "40mm*60mm"),
            new KeyValuePair<string, string>("40mm*80mm", "40mm*80mm"),
            new KeyValuePair<string, string>("45mm*60mm", "45mm*60mm"),
            new KeyValuePair<string, string>("70mm*50mm", "70mm*50mm"),
            new KeyValuePair<string, string>("50mm*50mm", "50mm*50mm"),
            new KeyValuePair<string, string>("40mm*40mm", "40mm*40mm"),
            new KeyValuePair<string, string>("30mm*15mm", "30mm*15mm"),
            new KeyValuePair<string, string>("30mm*32mm", "30mm*32mm"),
            new KeyValuePair<string, string>("52mm*52mm", "52mm*52mm"),
            new KeyValuePair<string, string>("30mm*37mm", "30mm*37mm"),
            new KeyValuePair<string, string>("52mm*57mm", "52mm*57mm"),
            new KeyValuePair<string, string>("40mm*25mm", "40mm*25mm"),
            new KeyValuePair<string, string>("40mm*35mm", "40mm*35mm"),
            new KeyValuePair<string, string>("40mm*65mm", "40mm*65mm"),
            new KeyValuePair<string, string>("50mm*85mm", "50mm*85mm")
        };

        /// <summary>
        /// Size captions for the non-T50M series, starting with a literal "All".
        /// SetDeviceConsumables builds its own copy inline with the translated "all" first, which
        /// is the form the size filters compare against.
        /// </summary>
        private List<KeyValuePair<string, string>> comboxT50Plus = new List<KeyValuePair<string, string>>(){
            new KeyValuePair<string, string>("All", "All"),
            new KeyValuePair<string, string>("25mm*38mm+38mm", "25mm*38mm+38mm"),
            new KeyValuePair<string, string>("25mm*38mm+40mm", "25mm*38mm+40mm"),
            new KeyValuePair<string, string>("30mm*45mm+45mm", "30mm*45mm+45mm"),
            new KeyValuePair<string, string>("30mm*45mm+50mm", "30mm*45mm+50mm"),
            new KeyValuePair<string, string>("38mm*25mm+35mm", "38mm*25mm+35mm"),
            new KeyValuePair<string, string>("45mm*30mm+35mm", "45mm*30mm+35mm"),
            new KeyValuePair<string, string>("20mm*10mm", "20mm*10mm"),
            new KeyValuePair<string, string>("30mm*15mm", "30mm*15mm"),
            new KeyValuePair<string, string>("30mm*20mm", "30mm*20mm"),
            new KeyValuePair<string, string>("30mm*30mm", "30mm*30mm"),
            new KeyValuePair<string, string>("40mm*15mm", "40mm*15mm"),
            new KeyValuePair<string, string>("40mm*20mm", "40mm*20mm"),
            new KeyValuePair<string, string>("40mm*30mm", "40mm*30mm"),
            new KeyValuePair<string, string>("40mm*40mm", "40mm*40mm"),
            new KeyValuePair<string, string>("40mm*60mm", "40mm*60mm"),
            new KeyValuePair<string, string>("40mm*80mm", "40mm*80mm"),
            new KeyValuePair<string, string>("45mm*60mm", "45mm*60mm"),
            new KeyValuePair<string, string>("50mm*20mm", "50mm*20mm"),
            new KeyValuePair<string, string>("50mm*30mm", "50mm*30mm"),
            new KeyValuePair<string, string>("50mm*50mm", "50mm*50mm"),
            new KeyValuePair<string, string>("50mm*70mm", "50mm*70mm"),
            new KeyValuePair<string, string>("50mm*80mm", "50mm*80mm"),
            new KeyValuePair<string, string>("66mm*25mm", "66mm*25mm"),
            new KeyValuePair<string, string>("89mm*28mm", "89mm*28mm"),
            new KeyValuePair<string, string>("ø30", "ø30"),
            new KeyValuePair<string, string>("ø50", "ø50")
        };

        /// <summary>
        /// Device connection path. Empty means no device, which turns off the RFID check in
        /// OpenEditArea and the automatic match in UpdateLabelMethod.
        /// </summary>
        public string devPath = "";

        /// <summary>
        /// Caption of the last menu kind chosen in menu_SelectedItem. An empty value or the "all"
        /// caption means no kind filter; SetDeviceConsumables resets it to empty.
        /// </summary>
        public string kindName = "";

        /// <summary>
        /// Replaced in the constructor with the translated caption; this initial value is only used
        /// before that point.
        /// </summary>
        private string all = "全部";

        /// <summary>
        /// 是否为主界面
        /// </summary>
        private bool mainFrom = true;

        /// <summary>
        /// 耗材种类
        /// </summary>
        private List<KeyValuePair<string, string>> comboxMaterial = null;

        /// <summary>
        /// 线上通用耗材
        /// </summary>

        public List<PageModelData> allPageModelData = new List<PageModelData>();

        /// <summary>
        /// 耗材种类模板
        /// </summary>
        private List<LabelKindVO> labelKinds = new List<LabelKindVO>();

        /// <summary>
        /// 模板
        /// </summary>
        private PageModelData pageModel = new PageModelData();

        /// <summary>
        /// 菜单按钮种类
        /// </summary>
        private List<MenuItemEntity> lstMenu = new List<MenuItemEntity>();

        /// <summary>
        /// 选中的页面模型
        /// </summary>
        private PageModelData _selectedPageModel;
        /// <summary>
        /// Does nothing until a caller has set _currentPrinter. InitPrinterList must run before
        /// InitAutoLabel, because the automatic match looks templates up in allPageModelData, which
        /// only the unfiltered InitPrinterList run fills.
        /// </summary>
        private void SelectMaterial_Load(object sender, EventArgs e)
        {
            if (_currentPrinter == PrinterSeries.None)
            {
                return;
            }
            // Two passes pick the caption: T50M gives "T50M", every other series gives "T50M
            // Plus", and the second line then turns T50PRO into "T50M Pro". V50M, for example,
            // shows "T50M Plus". The label is hidden in the designer.
            labDeviceType.Text = _currentPrinter == PrinterSeries.T50M ? "T50M" : "T50M Plus";
            labDeviceType.Text = _currentPrinter == PrinterSeries.T50PRO ? "T50M Pro" : labDeviceType.Text;

            // Both lists are emptied and the DIY list hidden, so every load starts on the common
            // view.
            listViewMaterial.DataSources = null;
            listViewDIYMaterial.DataSources = null;
            listViewDIYMaterial.Visible = false;
            // Called with no arguments, this takes the unfiltered path that fills allPageModelData
            // and the DIY list.
            InitPrinterList();
            InitAutoLabel();
        }

        /// <summary>
        /// 除了特殊 皆用通用，但DIY只读自定义dat文件
        /// 初始化打印机初始化模板种类
        /// </summary>
        private void InitPrinterList(string param = "", string name = "", string specifications = "")
        {
            // The selection handlers are detached while the lists are rebuilt and attached again
            // at the end, so filling DataSources here does not run the selection logic in the
            // middle of the rebuild.
            listViewMaterial.SelectedItemEvent -= listViewMaterial_SelectedItemEvent;
            listViewDIYMaterial.SelectedItemEvent -= listViewDIYMaterial_SelectedItemEvent;
            // Outside main-form mode (only while SetDeviceConsumables runs), the kind of the model
            // already open in the main frame replaces param, unless that kind is DIY. The local
            // kindName hides the field of the same name.
            if (QuavitixMainFrom.Instance.modelData != null && !mainFrom)
            {
                string kindName = "";
                string modelName = "";
                PrinterManager.GetLabelKind(QuavitixMainFrom.Instance.modelData.ID.ToString(), new PrinterSerieVO { PrinterSerie = _currentPrinter }, ref kindName, ref modelName);
                if (!"DIY".Equals(kindName))
                {
                    param = kindName;
                }
            }
            // The menu handler is detached as well, because assigning the menu data or index below
            // would otherwise call menu_SelectedItem, which calls back into this method.
            menu.SelectedItem -= menu_SelectedItem;
            // The menu entries and the common list are rebuilt from scratch on every call.
            lstMenu = new List<MenuItemEntity>();
            listViewMaterial.DataSources = new List<ListView.DataSource>();
            // This local list hides the labelKinds field; the field is not filled here.
            List<LabelKindVO> labelKinds = PrinterManager.GetLabelKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter }, true);
            List<ListView.DataSource> templates = new List<ListView.DataSource>();

            if (labelKinds != null)
            {
                // The "all" entry is always first, followed by one entry per kind. That fixes the
                // positions the SelectIndex calculation further down depends on.
                MenuItemEntity menuAll = new MenuItemEntity { Key = all, Text = all };
                lstMenu.Add(menuAll);
                foreach (LabelKindVO kind in labelKinds)
                {
                    // Kind names are translated in place before they are used both as menu text
                    // and in the comparison with param. So param has to be the translated caption,
                    // which is what the menu's LabelText supplies.
                    kind.KindName = MultiLanguage.GetTemplateMenuContorlText(kind.KindName, MultiLanguage.DefaultLanguage);
                    MenuItemEntity item = new MenuItemEntity { Key = kind.KindName, Text = kind.KindName };
                    lstMenu.Add(item);
                    // Four filter cases. With a kind, only that kind's templates are kept. Name
                    // and size text are case-insensitive substring tests on the template Text and
                    // must both match when both are given. With name "Cable" and size "25mm*38mm",
                    // a template must contain "cable" and "25mm*38mm" ignoring case.
                    if (!string.IsNullOrEmpty(param))
                    {
                        if (kind.KindName.Equals(param))
                        {
                            foreach (PageModelData pageModel in kind.PageModels)
                            {
                                if (!string.IsNullOrEmpty(name))
                                {
                                    if (pageModel.Text.ToLower().Contains(name.ToLower()))
                                    {
                                        if (!string.IsNullOrEmpty(specifications))
                                        {
                                            if (pageModel.Text.ToLower().Contains(specifications.ToLower()))
                                            {
                                                templates.Add(new ListView.DataSource { name = pageModel.Text, Id = pageModel.ID.ToString(), image = pageModel.ImageKey });
                                            }
                                        }
                                        else
                                        {
                                            templates.Add(new ListView.DataSource { name = pageModel.Text, Id = pageModel.ID.ToString(), image = pageModel.ImageKey });
                                        }
                                    }
                                }
                                else if (!string.IsNullOrEmpty(specifications))
                                {
                                    if (pageModel.Text.ToLower().Contains(specifications.ToLower()))
                                    {
                                        templates.Add(new ListView.DataSource { name = pageModel.Text, Id = pageModel.ID.ToString(), image = pageModel.ImageKey });
                                    }
                                }
                                else
                                {
                                    templates.Add(new ListView.DataSource { name = pageModel.Text, Id = pageModel.ID.ToString(), image = pageModel.ImageKey });
                                }
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(name))
                    {
                        foreach (PageModelData pageModel in kind.PageModels)
                        {
                            if (pageModel.Text.ToLower().Contains(name.ToLower()))
                            {
                                if (!string.IsNullOrEmpty(specifications))
                                {
                                    if (pageModel.Text.ToLower().Contains(specifications.ToLower()))
                                    {
                                        templates.Add(new ListView.DataSource { name = pageModel.Text, Id = pageModel.ID.ToString(), image = pageModel.ImageKey });
                                    }
                                }
                                else
                                {
                                    templates.Add(new ListView.DataSource { name = pageModel.Text, Id = pageModel.ID.ToString(), image = pageModel.ImageKey });
                                }
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(specifications))
                    {
                        foreach (PageModelData pageModel in kind.PageModels)
                        {
                            if (pageModel.Text.ToLower().Contains(specifications.ToLower()))
                            {
                                templates.Add(new ListView.DataSource { name = pageModel.Text, Id = pageModel.ID.ToString(), image = pageModel.ImageKey });
                            }
                        }
                    }
                    else
                    {
                        foreach (PageModelData pageModel in kind.PageModels)
                        {
                            allPageModelData.Add(pageModel);
                            templates.Add(new ListView.DataSource { name = pageModel.Text, Id = pageModel.ID.ToString(), image = pageModel.ImageKey });
                        }
                        // Runs once for each kind in the loop, and each run rebuilds the DIY list
                        // and merges the DIY templates into allPageModelData again.
                        InitDIYTemplate();
                    }
                }
                // The menu is assigned only when it has no data yet, so a filtered reload keeps
                // the menu and its highlighted entry. btnImg_BtnClick empties it to force a fresh
                // menu next time.
                if (menu.DataSource == null || menu.DataSource.Count == 0)
                {
                    menu.DataSource = lstMenu;
                }
                // When nothing matches, a tip is shown for 2000 ms and the list is still set to
                // the empty result.
                if (templates.Count == 0)
                {
                    Form form = this.FindForm();
                    FrmTips.ShowTips(form, MultiLanguage.GetContorlText("未查询到相关数据，请重新查询"), 2000, false, ContentAlignment.MiddleCenter, null, TipsSizeMode.AutoSize, new Size(300, 50));
                }
                listViewMaterial.DataSources = templates;
            }
            // Handlers are attached again only after the lists hold their final data.
            listViewMaterial.SelectedItemEvent += listViewMaterial_SelectedItemEvent;
            listViewDIYMaterial.SelectedItemEvent += listViewDIYMaterial_SelectedItemEvent;
            menu.SelectedItem += menu_SelectedItem;
            // When neither list has a selection yet and the main frame already has a model open,
            // that model is selected again and its kind highlighted in the menu.
            if ((listViewMaterial.SelectedSource == null || listViewMaterial.SelectedSource.Count == 0)
                    && (listViewDIYMaterial.SelectedSource == null || listViewDIYMaterial.SelectedSource.Count == 0))
            {
                if (QuavitixMainFrom.Instance.modelData != null && !mainFrom)
                {
                    string kindName = "";
                    string modelName = "";
                    PrinterManager.GetLabelKind(QuavitixMainFrom.Instance.modelData.ID.ToString(), new PrinterSerieVO { PrinterSerie = _currentPrinter }, ref kindName, ref modelName);
                    // UpdateLabelMethod can go on to call OpenEditArea and close the host form
                    // when the RFID conditions hold.
                    UpdateLabelMethod(kindName, modelName);
                    if (menu.DataSource != null && menu.DataSource.Count > 0)
                    {
                        // The menu index is (position + 1) * 2. The "all" entry at position 0
                        // gives 2, which matches the designer value; a kind at position 3 gives 8.
                        // The starting value 1 can never come out of the formula, so it means "not
                        // found". If several entries match, the last one wins.
                        int selectIndex = 1;
                        for (int i = 0; i < menu.DataSource.Count; i++)
                        {
                            if (menu.DataSource[i].Text.Equals(kindName))
                            {
                                selectIndex = (i + 1) * 2;
                            }
                        }
                        if (!selectIndex.Equals(1))
                        {
                            menu.SelectIndex = selectIndex;
                            // The menu is given its own data again after the index changes, so it
                            // redraws with the new highlight.
                            menu.DataSource = menu.DataSource;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wired to the hidden material-type combo; the body is empty, so changing that combo has
        /// no effect.
        /// </summary>
        private void combox4_SelectedChangedEvent(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 搜索按钮
        /// </summary>
        private void textBoxExSearch1_SearchClick(object sender, EventArgs e)
        {
            // The visible list decides the search. The common search passes the chosen kind and
            // treats the "all" size caption as no filter. The DIY search filters on the name text
            // alone and ignores the size.
            if (listViewMaterial.Visible)
            {
                if (all.Equals(kindName))
                {
                    InitPrinterList("", textSearch.InputText, comboxSpecifications.SelectedText == all ? "" : comboxSpecifications.SelectedText);
                }
                else
                {
                    InitPrinterList(kindName, textSearch.InputText, comboxSpecifications.SelectedText == all ? "" : comboxSpecifications.SelectedText);
                }
            }
            else
            {
                InitDIYTemplate(textSearch.InputText);
            }
        }

        /// <summary>
        /// 新建标签按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExt1_BtnClick(object sender, EventArgs e)
        {
            // The bottom "new label" button confirms the current selection.
            OpenEditArea();
        }

        /// <summary>
        /// Returns at once when neither list has a selection. A DIY selection takes priority. DIY
        /// ids are template Names and common ids are template IDs, so each is looked up in
        /// allPageModelData by the matching field.
        /// </summary>
        private void OpenEditArea()
        {
            if ((listViewDIYMaterial.SelectedSource == null || listViewDIYMaterial.SelectedSource.Count <= 0) && (listViewMaterial.SelectedSource.Count <= 0 || listViewMaterial.SelectedSource == null))
            {
                return;
            }
            if (listViewDIYMaterial.SelectedSource != null && listViewDIYMaterial.SelectedSource.Count > 0)
            {
                var selectId = listViewDIYMaterial.SelectedSource[0];
                pageModel = allPageModelData.Where(x => x.Name.Equals(selectId)).FirstOrDefault();
            }
            else
            {
                if (listViewMaterial.SelectedSource != null && listViewMaterial.SelectedSource.Count > 0)
                {
                    var selectId = listViewMaterial.SelectedSource[0];
                    pageModel = allPageModelData.Where(x => x.ID.Equals(selectId)).FirstOrDefault();
                }
            }


            // RFID work happens only when a device path is known. Without one, the dialog still
            // closes with OK below.
            if (!string.IsNullOrEmpty(devPath))
            {
                {
                    //是否读取耗材
                    frmLibUsbPrintCrt frm = new frmLibUsbPrintCrt(devPath);

                    // Only these five series have their material checked and their chip written;
                    // for other series the code goes straight to closing.
                    if (_currentPrinter == PrinterSeries.T50M || _currentPrinter == PrinterSeries.T50M_Plus
                    || _currentPrinter == PrinterSeries.V50M || _currentPrinter == PrinterSeries.T50PRO || _currentPrinter == PrinterSeries.K33)
                    {
                        // When the loaded material is not recognised, a warning is shown and the
                        // method returns before DialogResult is set, so the selection dialog stays
                        // open.
                        if (!frm.AntiLabelValid())
                        {
                            MessageBox.Show(this, LibCore.MultiLanguage.GetContorlText("未识别耗材"), LibCore.MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        //写入芯片
                        PageModelData modelData = pageModel;
                        // The RFID payload is built from the template's stored JSON. The int casts
                        // drop any fraction, so a tape width of 30.5 is sent as 30.
                        var model = JsonConvert.DeserializeObject<GeneralModel>(modelData.ModelJson);
                        byte[] data = frm.GetRFIDData((int)model.TapeWidth, (int)model.TapeLength,
                           model.PaperDirection, (int)model.PaperType, model.DieCutGap,
                           (int)model.TapeTailLength, modelData.ID, true);
                        if (data != null)
                        {
                            // The chip is written only when a payload was built. The result is not
                            // checked, so a failed write does not stop the dialog from closing.
                            bool ret = frm.SetRFIDData(data);
                        }
                    }
                }
            }
            Form form = this.FindForm();
            // Setting DialogResult on a modal form closes it once this handler returns. The
            // condition below is therefore always true, and the FormClosing hook added there is in
            // place before the close actually happens.
            form.DialogResult = DialogResult.OK;
            if (form.DialogResult == DialogResult.OK)
            {
                form.FormClosing += ProjectOperationFrm_FormClosing;
            }
            // The main frame is shown again if it was hidden while the dialog was open.
            if (!QuavitixMainFrom.Instance.Visible)
            {
                QuavitixMainFrom.Instance.Show();
            }
        }

        /// <summary>
        /// 模板选择后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectOperationFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs as the host form closes. The selection is read again, with the common list
            // checked first here (OpenEditArea checks DIY first), and the model and printer series
            // are handed to the main frame before it opens a new document.
            try
            {
                QuavitixMainFrom instance = QuavitixMainFrom.Instance;
                PrinterSerieVO printerSerie = new PrinterSerieVO { PrinterSerie = _currentPrinter };
                PageModelData modelData = null;
                if (listViewMaterial.SelectedSource != null && listViewMaterial.SelectedSource.Count != 0)
                {
                    modelData = allPageModelData.Where(x => x.ID.Equals(listViewMaterial.SelectedSource[0])).FirstOrDefault();
                }
                else if (listViewDIYMaterial.SelectedSource != null && listViewDIYMaterial.SelectedSource.Count != 0)
                {
                    modelData = allPageModelData.Where(x => x.Name.Equals(listViewDIYMaterial.SelectedSource[0])).FirstOrDefault();
                }
                instance.modelData = modelData;
                instance._currentPrinter = _currentPrinter;
                //打开用户模板文件
                instance.InitNewDocument();
                Form form = this.FindForm();
                if (form != null)
                {
                    // Both the host form and this control are disposed after the handoff. Any
                    // exception in this handler is caught and ignored, so a failed handoff gives
                    // no message.
                    form.Dispose();
                    this.Dispose();
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// DIY列表内容被点击
        /// </summary>
        private void listViewDIYMaterial_SelectedItemEvent(object sender, EventArgs e)
        {
            // A sender that is not a DIYListViewItem opens the template designer for a new
            // template. On OK the host form is closed with OK, but without the FormClosing hook
            // that OpenEditArea adds.
            DIYListViewItem item = sender as DIYListViewItem;
            if (item == null)
            {
                CreateQuavitixDIY QuavitixDIY = new CreateQuavitixDIY(_currentPrinter);
                QuavitixDIY.StartPosition = FormStartPosition.CenterScreen;
                QuavitixDIY.IsShowMaskDialog = true;
                QuavitixDIY.IsFullSize = false;
                if (QuavitixDIY.ShowDialog(this) == DialogResult.OK)
                {
                    Form form = this.FindForm();
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                    form.Dispose();
                }
            }
            else
            {
                // A real DIY item clears the common list's selection, so that list's stale pick
                // cannot compete in the later lookups.
                listViewMaterial.SelectedSource = new List<string>();
            }
            SetBtnColor();
        }

        /// <summary>
        /// 特殊耗材列表内容被点击
        /// </summary>
        private void listViewMaterial_SelectedItemEvent(object sender, EventArgs e)
        {
            // Clicking a common template clears the DIY selection, keeping the two lists from both
            // holding a pick after a click.
            listViewDIYMaterial.SelectedSource = new List<string>();
            SetBtnColor();
        }

        /// <summary>
        /// 删除预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewDIYMaterial_btnDeleteClickItemEvent(object sender, EventArgs e)
        {
            // Deletes the clicked DIY template after the user confirms. V50M, T50M_Plus and T50PRO
            // share the T50M_Plus template store, and other series use their own. InitDIYTemplate
            // uses the same mapping, so the two must be changed together.
            DIYListViewItem item = sender as DIYListViewItem;
            if (Vellevia.Forms.LansaVioUI.Forms.FrmDialog.ShowDialog(this,
                        MultiLanguage.GetContorlText("是否删除当前") + item.DataSourceText, MultiLanguage.GetContorlText("删除")) == DialogResult.OK)
            {
                PrinterSerieVO printer = new PrinterSerieVO { PrinterSerie = PrinterSeries.T50M_Plus };
                if (_currentPrinter == PrinterSeries.V50M || _currentPrinter == PrinterSeries.T50M_Plus || _currentPrinter == PrinterSeries.T50PRO)
                {
                    printer = new PrinterSerieVO { PrinterSerie = PrinterSeries.T50M_Plus };
                }
                else
                {
                    printer = new PrinterSerieVO { PrinterSerie = _currentPrinter };
                }
                // Templates are removed by their display name from the "自定义" folder, the same
                // folder InitDIYTemplate creates and reads, and the DIY list is then reloaded.
                TemplateManager.DeleteTemplate(printer, "自定义", item.DataSourceText.ToString());
                InitDIYTemplate();
            }
        }

        /// <summary>
        /// 修改预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewDIYMaterial_btnUpdatelickItemEvent(object sender, EventArgs e)
        {
            // Opens the template designer pre-filled from the clicked DIY template. The defaults
            // below are all overwritten from the stored model, except rowCount, the interval
            // values and proName, which are passed as they stand.
            DIYListViewItem item = sender as DIYListViewItem;
            string name = "";
            string separationName = "";
            decimal width = 30;
            decimal height = 30;
            decimal intervalWidth = 0;
            decimal intervalHeight = 0;
            decimal top = 2;
            decimal bottom = 2;
            decimal left = 2;
            decimal right = 2;
            decimal blackMarkLength = 0;
            decimal blackMarkHigh = 3;
            decimal separatedLength = 3;
            int rowCount = 0;
            int columnCount = 1;
            int PaperDirection = 1;
            PaperType paperType = PaperType.DieCutPaper;
            string backgroundImg = "";

            decimal columnGap = 0;
            bool isUserImage = false;
            int shapeType = 0;

            //使用自定义的保存文件名
            string proName = "30000";
            // The template is found by Name, the same key the DIY list uses as its item Id.
            var pageModel = allPageModelData.Where(x => x.Name.Equals(item.DataSourceText)).FirstOrDefault();
            GeneralModel model = JsonConvert.DeserializeObject<GeneralModel>(pageModel.ModelJson);
            // These characters are removed from the name, and surrounding spaces trimmed, before
            // the name is handed to the designer.
            name = pageModel.Name.Replace("*", "").Replace("?", "")
                  .Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "").Trim();
            width = (decimal)model.TapeWidth;
            height = (decimal)model.TapeLength;
            intervalWidth = 0;
            intervalHeight = 0;
            top = (decimal)model.Padding.Top;
            bottom = (decimal)model.Padding.Bottom;
            left = (decimal)model.Padding.Left;
            right = (decimal)model.Padding.Right;
            blackMarkLength = (decimal)model.BlackMarkLength;
            blackMarkHigh = (decimal)model.BlackMarkHigh;
            separatedLength = (decimal)model.DieCutGap;
            backgroundImg = model.BackgroundImg;
            // A column count of 0 is treated as 1: ColumnCount 0 gives 1, and ColumnCount 3 stays
            // 3.
            columnCount = (int)model.ColumnCount == 0 ? 1 : (int)model.ColumnCount;
            columnGap = (decimal)model.ColumnGap;
            PaperDirection = model.PaperDirection;
            paperType = model.PaperType;
            shapeType = (int)model.ShapeType;
            isUserImage = model.IsUserImage;

            CreateQuavitixDIY QuavitixDIY = new CreateQuavitixDIY(name, width, height, intervalWidth, intervalHeight, top, bottom, left, right, blackMarkHigh, blackMarkLength, paperType, rowCount, separatedLength, proName, backgroundImg, columnGap, columnCount, PaperDirection, isUserImage, shapeType, _currentPrinter);
            QuavitixDIY.StartPosition = FormStartPosition.CenterScreen;
            QuavitixDIY.IsShowMaskDialog = true;
            QuavitixDIY.IsFullSize = false;
            QuavitixDIY.ShowDialog(this);
            // On OK the host form is closed with OK. In both cases the designer form is closed and
            // disposed here.
            if (QuavitixDIY.DialogResult == DialogResult.OK)
            {
                Form form = this.FindForm();
                form.DialogResult = DialogResult.OK;
                form.Close();
                form.Dispose();
            }
            QuavitixDIY.Close();
            QuavitixDIY.Dispose();
        }

        /// <summary>
        /// 初始化DIY标签
        /// </summary>
        private void InitDIYTemplate(string name = "")
        {
            // Rebuilds the DIY list. Only the five RFID-capable series get templates; for the
            // others the list stays as the empty list set just below.
            List<DIYListView.DataSource> templates = null;
            listViewDIYMaterial.DataSources = new List<DIYListView.DataSource>();
            if (_currentPrinter == PrinterSeries.T50M || _currentPrinter == PrinterSeries.T50M_Plus || _currentPrinter == PrinterSeries.V50M || _currentPrinter == PrinterSeries.T50PRO || _currentPrinter == PrinterSeries.K33)
            {
                // Maps the series to its template store: V50M, T50M_Plus and T50PRO share the
                // T50M_Plus store, and T50M and K33 use their own.
                PrinterSerieVO prePrinterSerieVO = new PrinterSerieVO { PrinterSerie = PrinterSeries.T50M_Plus };
                if (_currentPrinter == PrinterSeries.V50M || _currentPrinter == PrinterSeries.T50M_Plus || _currentPrinter == PrinterSeries.T50PRO)
                {
                    prePrinterSerieVO = new PrinterSerieVO { PrinterSerie = PrinterSeries.T50M_Plus };
                }
                else
                {
                    prePrinterSerieVO = new PrinterSerieVO { PrinterSerie = _currentPrinter };
                }
                List<LabelKindVO> templateLabelKinds = TemplateManager.GetTemplateKinds(prePrinterSerieVO);

                // When the store has no template folder yet, the "自定义" folder is created and the
                // store read again. If creation fails, a warning is shown and the DIY list stays
                // empty.
                if (templateLabelKinds == null || templateLabelKinds.Count == 0)
                {
                    bool ret = TemplateManager.AddTemplateFolder(prePrinterSerieVO, "自定义");
                    if (ret)
                    {
                        templateLabelKinds = TemplateManager.GetTemplateKinds(prePrinterSerieVO);
                    }
                    else
                    {
                        MessageBox.Show(this, LibCore.MultiLanguage.GetContorlText("该分类名称已存在，不可重复创建！"), LibCore.MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                if (templateLabelKinds != null)
                {
                    templates = new List<DIYListView.DataSource>();
                    // The first tile is always the "new custom" entry with Id "new", pointing at a
                    // bundled icon, ahead of any saved templates.
                    templates.Add(new DIYListView.DataSource { name = "新建自定义", Id = "new", image = Application.StartupPath + "\\Resources\\ktDIYIcon.png" });
                    // Only the first folder returned by the store is read.
                    foreach (PageModelData modelData in templateLabelKinds[0].PageModels)
                    {
                           
                        // Merging is by Name. An entry with the same name is removed and the
                        // stored one appended, so after an edit the newer template replaces the
                        // older. An old "A" is dropped and the new "A" goes to the end.
                        if (allPageModelData.Exists(x => x.Name.Equals(modelData.Name)))
                        {
                            allPageModelData.Remove(allPageModelData.Where(x => x.Name.Equals(modelData.Name)).FirstOrDefault());
                            allPageModelData.Add(modelData);
                        }
                        else
                        {
                            allPageModelData.Add(modelData);
                        }
                        // The name filter is a case-insensitive substring test on the template
                        // Name. Tile images are loaded from the Resources folder under the
                        // application path.
                        if (!string.IsNullOrEmpty(name))
                        {
                            if (modelData.Name.ToLower().Contains(name.ToLower()))
                            {
                                templates.Add(new DIYListView.DataSource { name = modelData.Name, Id = modelData.Name.ToString(), image = Application.StartupPath + "\\Resources\\" + modelData.ImageKey });
                            }
                        }
                        else
                        {
                            templates.Add(new DIYListView.DataSource { name = modelData.Name, Id = modelData.Name.ToString(), image = Application.StartupPath + "\\Resources\\" + modelData.ImageKey });
                        }
                    }
                    if (templates.Count == 0)
                    {
                        Form form = this.FindForm();
                        FrmTips.ShowTips(form, MultiLanguage.GetContorlText("未查询到相关数据，请重新查询"), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.AutoSize, new Size(300, 50));
                    }
                }
                listViewDIYMaterial.DataSources = templates;
            }
            comboxMaterialType.Source = comboxMaterial;
            // The main frame receives this list only the first time. Since List is a reference
            // type it then shares this same list object, until btnImg_BtnClick gives the control a
            // new one.
            if (QuavitixMainFrom.Instance.allModelData == null)
            {
                QuavitixMainFrom.Instance.allModelData = allPageModelData;
            }
        }

        /// <summary>
        /// 按钮背景色处理
        /// </summary>
        private void SetBtnColor()
        {
            // The confirm button is grey when neither list has a selection, and blue with white
            // text when either has one. The colours match the designer's initial grey state.
            if ((listViewDIYMaterial.SelectedSource == null && listViewMaterial.SelectedSource == null)
                        || (listViewMaterial.SelectedSource.Count == 0 && listViewDIYMaterial.SelectedSource.Count == 0))
            {
                this.btnExt1.FillColor = System.Drawing.Color.FromArgb(231, 231, 231);
                this.btnExt1.BtnForeColor = System.Drawing.Color.FromArgb(194, 194, 194);
            }
            else
            {
                this.btnExt1.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                this.btnExt1.BtnForeColor = System.Drawing.Color.White;
            }
        }
        private void btnImg_BtnClick(object sender, EventArgs e)
        {
            // Going back resets the menu data, both selections, the template cache and the main
            // frame's model. The next InitPrinterList then builds a fresh menu and cache.
            menu.DataSource = new List<MenuItemEntity>();
            listViewDIYMaterial.SelectedSource = new List<string>();
            listViewMaterial.SelectedSource = new List<string>();
            allPageModelData = new List<PageModelData>();
            QuavitixMainFrom.Instance.modelData = null;
            this.Visible = false;
            // Hands control back to the device step of ProjectOperationFrm by showing its panel,
            // setting step 1 and reloading devices.
            ProjectOperationFrm.Instance.panel.Visible =  true;
			ProjectOperationFrm.Instance.setp1.StepIndex = 1;
            ProjectOperationFrm.Instance.LoadDevice();
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_BtnClick(object sender, EventArgs e)
        {
            // With no search text and the "all" size caption, the query does nothing. Otherwise it
            // performs the same search as the search box.
            if (string.IsNullOrEmpty(textSearch.InputText) && comboxSpecifications.SelectedText == all)
            {
                return;
            }
            if (listViewMaterial.Visible)
            {
                if (all.Equals(kindName))
                {
                    InitPrinterList("", textSearch.InputText, comboxSpecifications.SelectedText == all ? "" : comboxSpecifications.SelectedText);
                }
                else
                {
                    InitPrinterList(kindName, textSearch.InputText, comboxSpecifications.SelectedText == all ? "" : comboxSpecifications.SelectedText);
                }
            }
            else
            {
                InitDIYTemplate(textSearch.InputText);
            }
        }

        /// <summary>
        /// 重置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_BtnClick(object sender, EventArgs e)
        {
            // Does nothing when there is no filter to clear.
            if (string.IsNullOrEmpty(textSearch.InputText) && comboxSpecifications.SelectedText == all)
            {
                return;
            }
            // The size combo's handler is detached while it is set back to entry 0, the "all"
            // caption, so only the single reload below runs.
            comboxSpecifications.SelectedChangedEvent -= comboxSpecifications_SelectedChangedEvent;
            comboxSpecifications.SelectedIndex = 0;
            comboxSpecifications.SelectedChangedEvent += comboxSpecifications_SelectedChangedEvent;
            textSearch.InputText = "";
            // The reset always reloads the common list with the current kind and no text or size,
            // even when the DIY view is showing.
            InitPrinterList(kindName == all ? "" : kindName);
        }

        /// <summary>
        /// 初始化自动贴标
        /// </summary>
        public void InitAutoLabel()
        {
            // Without a device path of its own, the control takes the one from
            // ProjectOperationFrm. With neither, no automatic match is tried.
            if (string.IsNullOrEmpty(devPath))
            {
                if (string.IsNullOrEmpty(ProjectOperationFrm.Instance.devicePath))
                {
                    return;
                }
                else
                {
                    devPath = ProjectOperationFrm.Instance.devicePath;
                }
            }
            //更新耗材
            frmLibUsbPrintCrt frm = new frmLibUsbPrintCrt(devPath);
            PrinterSeries printerSeries = _currentPrinter;
            string errInfo = "";

            //获取取到的耗材类型
            string labelKind = "";

            //取到的类型名称
            string labelName = "";

            bool isdone = false;
            // Reads the kind and name of the material loaded in the device. The returned flag, the
            // discarded value and the error text are not used for the decision.
            bool ret = frm.GetMatSpecail(printerSeries, out labelKind, out labelName, out isdone, out _, out errInfo);

            // An empty name ends the match. A DIY kind is also ignored, so only common templates
            // are matched automatically.
            if (string.IsNullOrEmpty(labelName))
            {
                return;
            }
            if (ret)
            {
                if (!"DIY".Equals(labelKind))
                {
                    UpdateLabelMethod(labelKind, labelName);
                }
            }
        }

        /// <summary>
        /// 与设备匹配 如果匹配数据直接引入
        /// </summary>
        /// <param name="kind">耗材类型</param>
        /// <param name="model">模块</param>
        public void UpdateLabelMethod(string kind, string model)
        {
            // Both kind and model name are required. The match is by Name in allPageModelData, so
            // nothing is found until the unfiltered InitPrinterList has filled that list.
            if (!string.IsNullOrEmpty(kind) && !string.IsNullOrEmpty(model))
            {
                PageModelData matchedModel = allPageModelData.Where(x => x.Name.Equals(model)).FirstOrDefault();
                if (matchedModel == null)
                {
                    return;
                }
                // A DIY match switches to the DIY view and selects by Name. Any other kind shows
                // the common list and selects by ID, matching the ids each list uses.
                if ("DIY".Equals(kind))
                {
                    InitDIY();
                    listViewDIYMaterial.SelectedSource = new List<string> { matchedModel.Name };
                }
                else
                {
                    listViewDIYMaterial.Visible = false;
                    listViewMaterial.Visible = true;
                    listViewMaterial.SelectedSource = new List<string> { matchedModel.ID };
                }

                // With a user UUID that does not contain "00000000" and a known device, the match
                // is confirmed straight away: the main frame is flagged for an RFID label and
                // OpenEditArea closes the dialog.
                if (!string.IsNullOrEmpty(PCUserAction.UUID) && !string.IsNullOrEmpty(devPath))
                {
                    if (!PCUserAction.UUID.Contains("00000000"))
                    {
                        QuavitixMainFrom.Instance.IsRFIDLabel = true;
                        OpenEditArea();
                    }
                }
            }
        }

        /// <summary>
        /// 根据打印机型号选择不同尺寸耗材
        /// </summary>
        public void SetDeviceConsumables()
        {
            // mainFrom is false only for the length of this method. It makes InitPrinterList
            // follow the main frame's open model; it is set back to true at the end.
            mainFrom = false;
            this.comboxSpecifications.SelectedChangedEvent -= comboxSpecifications_SelectedChangedEvent;
            // T50M and T50M_Plus get their own captions, and every other series is shown as "T50M
            // Pro". This mapping differs from the one in Load.
            labDeviceType.Text = _currentPrinter == PrinterSeries.T50M ? "T50M" : _currentPrinter == PrinterSeries.T50M_Plus ? "T50M Plus" : "T50M Pro";
            // The size list depends only on whether the series is T50M. Both lists start with the
            // translated "all" caption, which the handlers' SelectedText == all tests rely on.
            if (_currentPrinter == PrinterSeries.T50M)
            {
                comboxSpecifications.Source = new List<KeyValuePair<string, string>>(){
                   new KeyValuePair<string, string>(all, all),
                   new KeyValuePair<string, string>("25mm*38mm+38mm", "25mm*38mm+38mm"),
                   new KeyValuePair<string, string>("25mm*38mm+40mm", "25mm*38mm+40mm"),
                   new KeyValuePair<string, string>("30mm*45mm+45mm", "30mm*45mm+45mm"),
                   new KeyValuePair<string, string>("30mm*45mm+50mm", "30mm*45mm+50mm"),
                   new KeyValuePair<string, string>("38mm*25mm+35mm", "38mm*25mm+35mm"),
                   new KeyValuePair<string, string>("45mm*30mm+35mm", "45mm*30mm+35mm"),
                  new KeyValuePair<string, string>("25mm*30mm", "25mm*30mm"),
                   new KeyValuePair<string, string>("30mm*28mm", "30mm*28mm"),
                   new KeyValuePair<string, string>("50mm*28mm", "50mm*28mm"),
                   new KeyValuePair<string, string>("40mm*20mm", "40mm*20mm"),
                   new KeyValuePair<string, string>("50mm*20mm", "50mm*20mm"),
                   new KeyValuePair<string, string>("50mm*30mm", "50mm*30mm"),
                   new KeyValuePair<string, string>("50mm*80mm", "50mm*80mm"),
                   new KeyValuePair<string, string>("20mm*10mm", "20mm*10mm"),
                   new KeyValuePair<string, string>("30mm*20mm", "30mm*20mm"),
                   new KeyValuePair<string, string>("40mm*15mm", "40mm*15mm"),
                   new KeyValuePair<string, string>("40mm*30mm", "40mm*30mm"),
                   new KeyValuePair<string, string>("40mm*60mm", "40mm*60mm"),
                   new KeyValuePair<string, string>("40mm*80mm", "40mm*80mm"),
                   new KeyValuePair<string, string>("45mm*60mm", "45mm*60mm"),
                   new KeyValuePair<string, string>("70mm*50mm", "70mm*50mm"),
                   new KeyValuePair<string, string>("50mm*50mm", "50mm*50mm"),
                   new KeyValuePair<string, string>("40mm*40mm", "40mm*40mm"),
                   new KeyValuePair<string, string>("30mm*15mm", "30mm*15mm"),
                   new KeyValuePair<string, string>("30mm*32mm", "30mm*32mm"),
                   new KeyValuePair<string, string>("52mm*52mm", "52mm*52mm"),
                   new KeyValuePair<string, string>("30mm*37mm", "30mm*37mm"),
                   new KeyValuePair<string, string>("52mm*57mm", "52mm*57mm"),
                   new KeyValuePair<string, string>("40mm*25mm", "40mm*25mm"),
                   new KeyValuePair<string, string>("40mm*35mm", "40mm*35mm"),
                   new KeyValuePair<string, string>("40mm*65mm", "40mm*65mm"),
                   new KeyValuePair<string, string>("50mm*85mm", "50mm*85mm")
              };
            }
            else
            {
                comboxSpecifications.Source = new List<KeyValuePair<string, string>>(){
                   new KeyValuePair<string, string>(all, all),
                   new KeyValuePair<string, string>("25mm*38mm+38mm", "25mm*38mm+38mm"),
                   new KeyValuePair<string, string>("25mm*38mm+40mm", "25mm*38mm+40mm"),
                   new KeyValuePair<string, string>("30mm*45mm+45mm", "30mm*45mm+45mm"),
                   new KeyValuePair<string, string>("30mm*45mm+50mm", "30mm*45mm+50mm"),
                   new KeyValuePair<string, string>("38mm*25mm+35mm", "38mm*25mm+35mm"),
                   new KeyValuePair<string, string>("45mm*30mm+35mm", "45mm*30mm+35mm"),
                   new KeyValuePair<string, string>("20mm*10mm", "20mm*10mm"),
                   new KeyValuePair<string, string>("30mm*15mm", "30mm*15mm"),
                   new KeyValuePair<string, string>("30mm*20mm", "30mm*20mm"),
                   new KeyValuePair<string, string>("30mm*30mm", "30mm*30mm"),
                   new KeyValuePair<string, string>("40mm*15mm", "40mm*15mm"),
                   new KeyValuePair<string, string>("40mm*20mm", "40mm*20mm"),
                   new KeyValuePair<string, string>("40mm*30mm", "40mm*30mm"),
                   new KeyValuePair<string, string>("40mm*40mm", "40mm*40mm"),
                   new KeyValuePair<string, string>("40mm*60mm", "40mm*60mm"),
                   new KeyValuePair<string, string>("40mm*80mm", "40mm*80mm"),
                   new KeyValuePair<string, string>("45mm*60mm", "45mm*60mm"),
                   new KeyValuePair<string, string>("50mm*20mm", "50mm*20mm"),
                   new KeyValuePair<string, string>("50mm*30mm", "50mm*30mm"),
                   new KeyValuePair<string, string>("50mm*50mm", "50mm*50mm"),
                   new KeyValuePair<string, string>("50mm*70mm", "50mm*70mm"),
                   new KeyValuePair<string, string>("50mm*80mm", "50mm*80mm"),
                   new KeyValuePair<string, string>("66mm*25mm", "66mm*25mm"),
                   new KeyValuePair<string, string>("89mm*28mm", "89mm*28mm"),
                   new KeyValuePair<string, string>("ø30", "ø30"),
                   new KeyValuePair<string, string>("ø50", "ø50")
              };
            }
            // Index 2 highlights the first menu entry, "all", under the (position + 1) * 2 rule.
            // The kind filter is cleared to match.
            menu.SelectIndex = 2;
            this.comboxSpecifications.SelectedIndex = 0;
            kindName = "";
            // The size handler is attached again only after the combo is reset, so the reset does
            // not start a reload.
            this.comboxSpecifications.SelectedChangedEvent += comboxSpecifications_SelectedChangedEvent;
            listViewMaterial.DataSources = null;
            listViewDIYMaterial.DataSources = null;
            listViewDIYMaterial.Visible = false;
            // Same start-up order as Load, followed by a refresh of the confirm button's colour.
            InitPrinterList();
            InitAutoLabel();
            SetBtnColor();
            mainFrom = true;
        }



        private void btnCommonMaterial_BtnClick(object sender, EventArgs e)
        {
            // Switches to the common template view. The designer shows this tab button while the
            // DIY button is hidden.
            InitTemplate();
        }

        private void btnDIY_BtnClick(object sender, EventArgs e)
        {
            // Switches to the DIY view and reloads it.
            InitDIY();
        }

        /// <summary>
        /// Outside main-form mode the menu only records the kind and does not reload. In main mode
        /// it reloads with the chosen kind plus the current text and size. The "all" caption
        /// reloads without a kind.
        /// </summary>
        private void menu_SelectedItem(object sender, EventArgs e)
        {
            MenuParentItem kindItem = sender as MenuParentItem;
            if (mainFrom)
            {
                if (all.Equals(kindItem.LabelText))
                {
                    InitPrinterList("", textSearch.InputText, comboxSpecifications.SelectedText == all ? "" : comboxSpecifications.SelectedText);
                }
                else
                {
                    InitPrinterList(kindItem.LabelText, textSearch.InputText, comboxSpecifications.SelectedText == all ? "" : comboxSpecifications.SelectedText);
                }
            }
            // The kind is stored after the reload, and the search, query, size and reset handlers
            // use it afterwards.
            kindName = kindItem.LabelText;
        }

        /// <summary>
        /// 初始化DIY面
        /// </summary>
        private void InitDIY()
        {
            // The kind menu is hidden in DIY view, since the DIY list is not grouped by kind. The
            // two tab buttons swap fills, and the DIY list is always reloaded.
            listViewDIYMaterial.Visible = true;
            listViewMaterial.Visible = false;
            menu.Visible = false;
            btnCommonMaterial.FillColor = Color.Transparent;
            btnDIY.FillColor = Color.White;
            InitDIYTemplate();
        }

        /// <summary>
        /// 初始化通用标签
        /// </summary>
        private void InitTemplate()
        {
            // Returning to the common view reloads only when the list is empty, so an earlier
            // filtered result stays on screen.
            listViewDIYMaterial.Visible = false;
            listViewMaterial.Visible = true;
            menu.Visible = true;
            btnCommonMaterial.FillColor = Color.White;
            btnDIY.FillColor = Color.Transparent;
            if (listViewMaterial.DataSources == null || listViewMaterial.DataSources.Count == 0)
            {
                InitPrinterList();
            }
        }

        /// <summary>
        /// 选中规格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboxSpecifications_SelectedChangedEvent(object sender, EventArgs e)
        {
            // A size change reruns the search of the visible list. The DIY search ignores the size
            // and filters by name text only.
            if (listViewMaterial.Visible)
            {
                if (all.Equals(kindName))
                {
                    InitPrinterList("", textSearch.InputText, comboxSpecifications.SelectedText == all ? "" : comboxSpecifications.SelectedText);
                }
                else
                {
                    InitPrinterList(kindName, textSearch.InputText, comboxSpecifications.SelectedText == all ? "" : comboxSpecifications.SelectedText);
                }
            }
            else
            {
                InitDIYTemplate(textSearch.InputText);
            }
        }

        /// <summary>
        /// 获取消消材规格
        /// </summary>
        /// <returns></returns>
        private List<KeyValuePair<string, string>> GetConsumablespecifications(int deviceType = 1, string type = "")
        {
            //T50M与特殊
            if (deviceType == 1)
            {
                // Returns the size captions for a kind name. deviceType 1 uses the first table and
                // any other value the second. A kind without its own case gets the default list.
                switch (type)
                {
                    //特殊
                    case "线缆标签":
                        // In the first table, this case alone starts with the translated "all"
                        // caption; the others start with a literal "All".
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>(all, all),
                           new KeyValuePair<string, string>("25mm*38mm", "25mm*38mm"),
                           new KeyValuePair<string, string>("38mm*25mm", "38mm*25mm"),
                           new KeyValuePair<string, string>("45mm*30mm", "45mm*30mm"),
                           new KeyValuePair<string, string>("45mm*30mm", "45mm*30mm"),
                           new KeyValuePair<string, string>("30mm*45mm", "30mm*45mm")
                      };
                    // Every case below returns a fresh list, so callers may change the result
                    // without affecting later calls.
                    case "双排线缆标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("42mm*90mm", "42mm*90mm"),
                           new KeyValuePair<string, string>("35mm*76mm", "35mm*76mm")
                      };
                    case "平面标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("20mm*40mm", "20mm*40mm"),
                           new KeyValuePair<string, string>("20mm*50mm", "20mm*50mm"),
                           new KeyValuePair<string, string>("30mm*50mm", "30mm*50mm"),
                           new KeyValuePair<string, string>("80mm*50mm", "80mm*50mm"),
                           new KeyValuePair<string, string>("10mm*20mm", "10mm*20mm"),
                           new KeyValuePair<string, string>("20mm*30mm", "20mm*30mm"),
                           new KeyValuePair<string, string>("15mm*40mm", "15mm*40mm"),
                           new KeyValuePair<string, string>("30mm*40mm", "30mm*40mm"),
                           new KeyValuePair<string, string>("60mm*40mm", "60mm*40mm"),
                           new KeyValuePair<string, string>("80mm*40mm", "80mm*40mm"),
                           new KeyValuePair<string, string>("60mm*45mm", "60mm*45mm"),
                           new KeyValuePair<string, string>("50mm*50mm", "50mm*50mm"),
                           new KeyValuePair<string, string>("50mm*70mm", "50mm*70mm"),
                           new KeyValuePair<string, string>("40mm*40mm", "40mm*40mm"),
                           new KeyValuePair<string, string>("15mm*30mm", "15mm*30mm")
                      };
                    case "圆形标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("32mm*30mm", "32mm*30mm"),
                           new KeyValuePair<string, string>("52mm*52mm", "52mm*52mm"),
                           new KeyValuePair<string, string>("37mm*30mm", "37mm*30mm"),
                           new KeyValuePair<string, string>("57mm*52mm", "57mm*52mm")
                      };
                    case "透明标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("25mm*40mm", "25mm*40mm"),
                           new KeyValuePair<string, string>("35mm*40mm", "35mm*40mm"),
                           new KeyValuePair<string, string>("65mm*40mm", "65mm*40mm"),
                           new KeyValuePair<string, string>("85mm*50mm", "85mm*50mm")
                      };
                    case "花色标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("20mm*40mm", "20mm*40mm"),
                           new KeyValuePair<string, string>("30mm*40mm", "30mm*40mm"),
                           new KeyValuePair<string, string>("30mm*50mm", "30mm*50mm"),
                           new KeyValuePair<string, string>("50mm*50mm", "50mm*50mm")
                      };
                    case "索引标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("28mm*30mm", "28mm*30mm"),
                           new KeyValuePair<string, string>("28mm*50mm", "28mm*50mm")
                      };
                    case "珠宝标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("28mm*30mm", "28mm*30mm"),
                           new KeyValuePair<string, string>("28mm*50mm", "28mm*50mm")
                       };
                    //通用
                    default:
                        // The default list is what an unknown or empty kind name gets.
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("30mm*20mm", "30mm*20mm"),
                           new KeyValuePair<string, string>("30mm*25mm", "30mm*25mm"),
                           new KeyValuePair<string, string>("28mm*30mm", "28mm*30mm"),
                           new KeyValuePair<string, string>("28mm*50mm", "28mm*50mm"),
                           new KeyValuePair<string, string>("25mm*38mm", "25mm*38mm"),
                           new KeyValuePair<string, string>("38mm*25mm", "38mm*25mm"),
                           new KeyValuePair<string, string>("45mm*30mm", "45mm*30mm"),
                           new KeyValuePair<string, string>("30mm*45mm", "30mm*45mm"),
                           new KeyValuePair<string, string>("42mm*90mm", "42mm*90mm"),
                           new KeyValuePair<string, string>("35mm*76mm", "35mm*76mm"),
                           new KeyValuePair<string, string>("20mm*40mm", "20mm*40mm"),
                           new KeyValuePair<string, string>("20mm*50mm", "20mm*50mm"),
                           new KeyValuePair<string, string>("30mm*50mm", "30mm*50mm"),
                           new KeyValuePair<string, string>("80mm*50mm", "80mm*50mm"),
                           new KeyValuePair<string, string>("10mm*20mm", "10mm*20mm"),
                           new KeyValuePair<string, string>("20mm*30mm", "20mm*30mm"),
                           new KeyValuePair<string, string>("15mm*40mm", "15mm*40mm"),
                           new KeyValuePair<string, string>("30mm*40mm", "30mm*40mm"),
                           new KeyValuePair<string, string>("60mm*40mm", "60mm*40mm"),
                           new KeyValuePair<string, string>("80mm*40mm", "80mm*40mm"),
                           new KeyValuePair<string, string>("60mm*45mm", "60mm*45mm"),
                           new KeyValuePair<string, string>("50mm*70mm", "50mm*70mm"),
                           new KeyValuePair<string, string>("50mm*50mm", "50mm*50mm"),
                           new KeyValuePair<string, string>("40mm*40mm", "40mm*40mm"),
                           new KeyValuePair<string, string>("15mm*30mm", "15mm*30mm"),
                           new KeyValuePair<string, string>("32mm*30mm", "32mm*30mm"),
                           new KeyValuePair<string, string>("52mm*52mm", "52mm*52mm"),
                           new KeyValuePair<string, string>("37mm*30mm", "37mm*30mm"),
                           new KeyValuePair<string, string>("57mm*52mm", "57mm*52mm"),
                           new KeyValuePair<string, string>("25mm*40mm", "25mm*40mm"),
                           new KeyValuePair<string, string>("35mm*40mm", "35mm*40mm"),
                           new KeyValuePair<string, string>("65mm*40mm", "65mm*40mm"),
                           new KeyValuePair<string, string>("85mm*50mm", "85mm*50mm")
                      };
                }
            }
            //T50M+与特殊
            else
            {
                // The second table uses the "+" captions and the ø sizes. For example, kind "圆形标签"
                // returns All, ø30 and ø50.
                switch (type)
                {
                    //特殊
                    case "线缆标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("25mm*38mm+38mm", "25mm*38mm+38mm"),
                           new KeyValuePair<string, string>("25mm*38mm+40mm", "25mm*38mm+40mm"),
                           new KeyValuePair<string, string>("30mm*45mm+45mm", "30mm*45mm+45mm"),
                           new KeyValuePair<string, string>("30mm*45mm+50mm", "30mm*45mm+50mm"),
                           new KeyValuePair<string, string>("38mm*25mm+35mm", "38mm*25mm+35mm"),
                           new KeyValuePair<string, string>("45mm*30mm+35mm", "45mm*30mm+35mm")
                      };
                    // This kind exists only in the second table; with deviceType 1 the same name
                    // falls through to the default list.
                    case "纯色标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("20mm*10mm", "20mm*10mm"),
                           new KeyValuePair<string, string>("30mm*15mm", "30mm*15mm"),
                           new KeyValuePair<string, string>("30mm*50mm", "30mm*50mm"),
                           new KeyValuePair<string, string>("30mm*20mm", "30mm*20mm"),
                           new KeyValuePair<string, string>("30mm*30mm", "30mm*30mm"),
                           new KeyValuePair<string, string>("40mm*15mm", "40mm*15mm"),
                           new KeyValuePair<string, string>("40mm*20mm", "40mm*20mm"),
                           new KeyValuePair<string, string>("40mm*30mm", "40mm*30mm"),
                           new KeyValuePair<string, string>("40mm*40mm", "40mm*40mm"),
                           new KeyValuePair<string, string>("40mm*60mm", "40mm*60mm"),
                           new KeyValuePair<string, string>("40mm*80mm", "40mm*80mm"),
                           new KeyValuePair<string, string>("45mm*60mm", "45mm*60mm"),
                           new KeyValuePair<string, string>("50mm*20mm", "50mm*20mm"),
                           new KeyValuePair<string, string>("50mm*30mm", "50mm*30mm"),
                           new KeyValuePair<string, string>("50mm*50mm", "50mm*50mm"),
                           new KeyValuePair<string, string>("50mm*70mm", "50mm*70mm"),
                           new KeyValuePair<string, string>("50mm*80mm", "50mm*80mm"),
                           new KeyValuePair<string, string>("66mm*25mm", "66mm*25mm"),
                           new KeyValuePair<string, string>("89mm*28mm", "89mm*28mm")
                      };
                    case "圆形标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("ø30", "ø30"),
                           new KeyValuePair<string, string>("ø50", "ø50")
                      };
                    case "透明标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("40mm*20mm", "40mm*20mm"),
                           new KeyValuePair<string, string>("40mm*30mm", "40mm*30mm"),
                           new KeyValuePair<string, string>("40mm*60mm", "40mm*60mm"),
                           new KeyValuePair<string, string>("50mm*80mm", "50mm*80mm")
                      };
                    case "花色标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("40mm*20mm", "40mm*20mm"),
                           new KeyValuePair<string, string>("40mm*30mm", "40mm*30mm"),
                           new KeyValuePair<string, string>("50mm*30mm", "50mm*30mm"),
                           new KeyValuePair<string, string>("50mm*50mm", "50mm*50mm")
                      };
                    case "索引标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("25mm*13mm+15mm", "25mm*13mm+15mm"),
                           new KeyValuePair<string, string>("45mm*13mm+15mm", "45mm*13mm+15mm")
                      };
                    // The same three sizes also appear at the top of this table's default list.
                    case "珠宝标签":
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("30mm*25mm+45mm", "30mm*25mm+45mm"),
                           new KeyValuePair<string, string>("20mm*30mm+40mm", "20mm*30mm+40mm"),
                           new KeyValuePair<string, string>("25mm*30mm+45mm", "25mm*30mm+45mm")
                       };
                    //通用
                    default:
                        // The default list is the second table's catch-all, used for any kind name
                        // without its own case.
                        return new List<KeyValuePair<string, string>>(){
                           new KeyValuePair<string, string>("All", "All"),
                           new KeyValuePair<string, string>("30mm*25mm+45mm", "30mm*25mm+45mm"),
                           new KeyValuePair<string, string>("20mm*30mm+40mm", "20mm*30mm+40mm"),
                           new KeyValuePair<string, string>("25mm*30mm+45mm", "25mm*30mm+45mm"),
                           new KeyValuePair<string, string>("25mm*13mm+15mm", "25mm*13mm+15mm"),
                           new KeyValuePair<string, string>("45mm*13mm+15mm", "45mm*13mm+15mm"),
                           new KeyValuePair<string, string>("25mm*38mm+38mm", "25mm*38mm+38mm"),
                           new KeyValuePair<string, string>("25mm*38mm+40mm", "25mm*38mm+40mm"),
                           new KeyValuePair<string, string>("30mm*45mm+45mm", "30mm*45mm+45mm"),
                           new KeyValuePair<string, string>("30mm*45mm+50mm", "30mm*45mm+50mm"),
                           new KeyValuePair<string, string>("38mm*25mm+35mm", "38mm*25mm+35mm"),
                           new KeyValuePair<string, string>("45mm*30mm+35mm", "45mm*30mm+35mm"),
                           new KeyValuePair<string, string>("20mm*10mm", "20mm*10mm"),
                           new KeyValuePair<string, string>("30mm*15mm", "30mm*15mm"),
                           new KeyValuePair<string, string>("30mm*20mm", "30mm*20mm"),
                           new KeyValuePair<string, string>("30mm*30mm", "30mm*30mm"),
                           new KeyValuePair<string, string>("40mm*15mm", "40mm*15mm"),
                           new KeyValuePair<string, string>("40mm*20mm", "40mm*20mm"),
                           new KeyValuePair<string, string>("40mm*30mm", "40mm*30mm"),
                           new KeyValuePair<string, string>("40mm*40mm", "40mm*40mm"),
                           new KeyValuePair<string, string>("40mm*60mm", "40mm*60mm"),
                           new KeyValuePair<string, string>("40mm*80mm", "40mm*80mm"),
                           new KeyValuePair<string, string>("45mm*60mm", "45mm*60mm"),
                           new KeyValuePair<string, string>("50mm*20mm", "50mm*20mm"),
                           new KeyValuePair<string, string>("50mm*30mm", "50mm*30mm"),
                           new KeyValuePair<string, string>("50mm*50mm", "50mm*50mm"),
                           new KeyValuePair<string, string>("50mm*70mm", "50mm*70mm"),
                           new KeyValuePair<string, string>("50mm*80mm", "50mm*80mm"),
                           new KeyValuePair<string, string>("66mm*25mm", "66mm*25mm"),
                           new KeyValuePair<string, string>("89mm*28mm", "89mm*28mm"),
                           new KeyValuePair<string, string>("ø30", "ø30"),
                           new KeyValuePair<string, string>("ø50", "ø50")

                      };
                }
            }
        }
    }
}
