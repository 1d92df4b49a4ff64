/*
 * Edits one barcode element on the active canvas: where its content comes from, its symbology, its
 * human-readable text, its size, position and rotation. The constructor and InitViewByDrawObject
 * load the element into the controls. While the dialog is open, the data-source combo, the
 * protocol list and the Excel, serial, object and variable pickers rewrite tbContent, and often
 * DrawBarCode.Content itself, right away. BarCodeDialog_FormClosing validates on OK and writes the
 * Excel or plain source. SaveDrawObjectProperty converts the mm boxes back to drawing units,
 * applies rotation and squaring, then pushes new content to barcodes that reference other items or
 * named variables. Several pieces of state are shared with the rest of the program: the static
 * isRotate, ShareMemery.PrintExcel, GlobalParam, and the project's NamedVariables and
 * DataBaseMessage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using VelnoTix.Global;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.CloudModels;
using System.IO;
using Vellevia.LibCore.DrawObjects;
using System.Linq;
using System.Text.RegularExpressions;
using Vellevia.LibCore.Enums;
using VelnoTix.Utils;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// Property dialog for one DrawBarCode. Several handlers write Content, _IsKeep and the format
    /// fields to the element before OK is pressed; FormClosing and SaveDrawObjectProperty commit
    /// the rest. Protocol checks throughout use the position in lbProtocols, so the order from
    /// BarcodeFormatExVO.GetList is part of the contract.
    /// </summary>
    public class BarCodeFormEx : BasePropertyForm
    {
        /// <summary>
        /// Static, so this flag is shared by every open instance of the dialog in the process, not
        /// kept per element. SaveDrawObjectProperty reads and flips it to decide whether width and
        /// height are swapped on a rotation save.
        /// </summary>
        private static bool isRotate = true;

        /// <summary>
        /// Preview image drawn by panelPreview_Paint. Each protocol change disposes it and replaces
        /// it, and Dispose releases the last one. It stays null when generation fails or an
        /// extended format has no case, and the panel then draws nothing.
        /// </summary>
        private Bitmap _bitmap;
        /// <summary>
        /// ZXing writer, created anew each time the protocol selection changes. Its Format and
        /// Options are copied into BarcodeFormat and BarcodeOptions when the protocol changes, when
        /// the settings tab opens and on OK, so those properties follow the last selected protocol.
        /// It is null until lbProtocols gets its first selection, which BarCodeDialog_Load forces
        /// when none exists.
        /// </summary>
        private BarcodeWriter _barcodeWriter;
        public decimal _cardinality;

        // ── Excel数据源字段 ──────────────────────────────────────────
        private string _excelFilePath;
        /// <summary>
        /// The combo excludes the "serialNumber" column, so combo positions and DataTable column
        /// indexes differ by one. _excelSelectedColumnIndex holds the DataTable index.
        /// </summary>
        private string _excelSelectedColumnName;
        /// <summary>
        /// Table used in Excel mode. It comes from the shared print data or the project's
        /// DataBaseMessage; no file is read in this class. Row 0 feeds the content preview. When
        /// the element is saved as Excel-bound, FormClosing publishes this same table to
        /// ShareMemery, the project and any open Excel window.
        /// </summary>
        private DataTable _excelData;
        /// <summary>
        /// Column names shown in cmbExcelColumn, in DataTable order with "serialNumber" left out.
        /// Rebuilt each time Excel data is loaded, so combo position i always names DataTable
        /// column i + 1 while serialNumber is the first column.
        /// </summary>
        private List<string> _excelColumns;

        // ── 值数据源字段 ──────────────────────────────────────────
        private List<ObjectValueDisplayItem> _objectNameList;

        // 值数据源下拉框
        private System.Windows.Forms.ComboBox cbSelectedObject;
        /// <summary>
        /// Only the element constructor sets this. An instance made with the parameterless
        /// constructor leaves it false, so BarCodeDialog_Load always derives a fresh name from the
        /// canvas for it.
        /// </summary>
        private bool _nameInitializedInConstructor = false; // 标记名称是否在构造函数中已初始化
        /// <summary>
        /// Lists the keys of the project's NamedVariables. In variable mode its selection drives
        /// DrawBarCode.Content through cbSelectedVariable_SelectedIndexChanged, and the combo is
        /// narrowed at run time so btnAddVariable fits beside it.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSelectedVariable;
        private System.Windows.Forms.Label lblSelectVariable;
        /// <summary>
        /// Opens NamedVariableForm. The result is stored in the project table, selected here, and
        /// pushed to every barcode that uses that name.
        /// </summary>
        private System.Windows.Forms.Button btnAddVariable;

        private System.Windows.Forms.ImageList imageListTagMark;

        // ── 属性包装器 ──────────────────────────────────────
        public ZXing.BarcodeFormat BarcodeFormat { get; private set; }

        /// <summary>
        /// For entries drawn by the non-ZXing generators, this is set to the entry's FormatEx. For
        /// ZXing entries it is set to Auto. SaveDrawObjectProperty copies it to the element, and
        /// InitViewByDrawObject matches it against the list when the ZXing format gives no match.
        /// </summary>
        public BarcodeFormatEx BarcodeFormatEx { get; private set; }

        /// <summary>
        /// Taken from the writer's Options, so options set for a protocol reach the element on
        /// save. PDF_417 is the one case here that builds its own options, with width 255 and
        /// height 60.
        /// </summary>
        public EncodingOptions BarcodeOptions { get; private set; }

        /// <summary>
        /// Reads the text box, not DrawBarCode.Content. The two differ while the user is typing.
        /// </summary>
        public string Contents
        {
            // tabControlMain_SelectedIndexChanged copies this text into DrawBarCode.Content when
            // the settings tab is opened.
            get { return tbContent.Text; }
        }

        /// <summary>
        /// Typed view of the base DrawObject. The cast has no check, so every member that uses it
        /// assumes the edited element is a DrawBarCode. That holds for the element built by
        /// CreateNewDrawObject.
        /// </summary>
        public DrawBarCode DrawBarCode
        {
            get { return (DrawBarCode)DrawObject; }
        }

        /// <summary>
        /// Reference width in mm for keep-ratio scaling. It is loaded from the element bounds
        /// divided by DPI, and refreshed on entering the settings tab. The square-format branches
        /// of the size handlers overwrite it with the box value.
        /// </summary>
        public decimal _width = 0;
        /// <summary>
        /// Partner of _width. It is 0 until InitViewByDrawObject sets it. The ratio handlers divide
        /// by it, which is why they are detached while values load.
        /// </summary>
        public decimal _height = 0;

        /// <summary>
        /// Content as it stood when the element constructor ran, before any edit in the dialog.
        /// </summary>
        private string _oldContent { get; set; }
        /// <summary>
        /// Position in lbProtocols that Cancel restores. InitViewByDrawObject overwrites it with
        /// the matched protocol.
        /// </summary>
        private int _index = 9;

        /// <summary>
        /// Stays true until BarCodeDialog_Load picks the first protocol, so that first selection
        /// does not clear tbContent.
        /// </summary>
        private bool _bInit = true;
        /// <summary>
        /// Group positions before the first matrix-code layout change, restored for linear codes.
        /// </summary>
        private bool _layoutSaved = false;
        /// <summary>
        /// Designer positions of the location, size and rotation groups. SaveGroupLayout captures
        /// them so that a later switch to a linear protocol can put them back and show grbReading
        /// again.
        /// </summary>
        private Point _locationPos, _sizePos, _rotatePos;

        /// <summary>
        /// Records the three positions on the first call only. Later calls return at once, so the
        /// stored values stay the designer layout even after the matrix layout has moved the groups
        /// to the top.
        /// </summary>
        private void SaveGroupLayout()
        {
            if (_layoutSaved) return;
            _layoutSaved = true;
            _locationPos = grbLocation.Location;
            _sizePos = grbSize.Location;
            _rotatePos = grbRotate.Location;
        }

        /// <summary>
        /// -1 means no column is chosen. Every reader checks for &gt;= 0 before indexing rows.
        /// </summary>
        private int _excelSelectedColumnIndex = -1;

        /// <summary>
        /// Maps display text to an SNStyle value. The combo is filled from Keys in the same order
        /// and GetCurrentSerialStyle maps back by position, so both must come only from this
        /// dictionary.
        /// </summary>
        private Dictionary<string, int> serialNumberStyles = new Dictionary<string, int>();


        /// <summary>
        /// While this is true, CmbDataSourceType_SelectedIndexChanged returns at once. Restoring a
        /// serial source therefore does not reset the layout or overwrite content; the restore code
        /// lays out the controls itself.
        /// </summary>
        private bool _isRestoringSerial = false; // 恢复序列化数据源时抑制组合框事件

        /// <summary>
        /// Container for designer components such as imageListTagMark. Dispose releases it before
        /// the preview bitmap.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region init

        /// <summary>
        /// Builds the controls and applies the language. This constructor assigns no DrawObject
        /// itself, so the members that read DrawBarCode depend on one being supplied some other
        /// way.
        /// </summary>
        public BarCodeFormEx()
        {
            InitializeComponent();
            string result;
            // Translates control texts into the current language. The out message from the loader
            // is not used.
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out result);
        }

        /// <summary>
        /// The cast to DrawBarCode has no type check, so drawObject has to be a DrawBarCode.
        /// </summary>
        public BarCodeFormEx(DrawObject drawObject) : base(drawObject)
        {
            // DrawObject is assigned here as well as being passed to the base constructor, so the
            // casts below and the NdsReEchoAfterFieldSync call see this element.
            InitializeComponent();
            DrawObject = drawObject;
            // Kept in _oldContent before the data-source fields are touched, so it reflects the
            // element as it arrived.
            _oldContent = ((DrawBarCode)drawObject).Content;

            // The working fields are seeded from the saved SourceType and selection names before
            // NdsReEchoAfterFieldSync runs, so it sees the stored choice. SaveNewDataSourceState
            // copies them back the other way. Null names become "".
            DrawBarCode b = (DrawBarCode)drawObject;
            b.DataSourceType = b.SourceType;
            b.ReferencedObjectName = b.SelectedObjectName ?? "";
            b.ReferencedVariableName = b.SelectedVariableName ?? "";
            NdsReEchoAfterFieldSync();

            // 优先使用传入的 drawObject 的名称，如果没有则生成默认名称
            var txStyleBarcode = drawObject as DrawBarCode;
            // An element that already has a name keeps it, and BarCodeDialog_Load then skips
            // renumbering.
            if (txStyleBarcode != null && !string.IsNullOrEmpty(txStyleBarcode.Name))
            {
                // 使用传入对象的名称（新创建时已是"条码N"格式）
                txtName.Text = txStyleBarcode.Name;
                _nameInitializedInConstructor = true; // 标记名称已在构造函数中正确设置
            }
            else
            {
                // 构造函数中无法访问 MainForm.Instance.CurrentActivatedPaintDocument.DrawArea
                // 使用默认值，在 BarCodeDialog_Load 中再生成
                string prefix = drawObject is DrawBarCode ? "条码" : "文本";
                // Placeholder only. The canvas is not read here, and BarCodeDialog_Load replaces
                // this with the next free number.
                txtName.Text = prefix + 1;
            }

            string result;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out result);
        }


        /// <summary>
        /// Returns true, so this dialog takes part in the NewDataSource page.
        /// OnNewDataSourcePageCreated, the validation messages and FormClosing all use
        /// NewDataSourceTabPage and NdsCurrentType from it.
        /// </summary>
        protected override bool ShowNewDataSourceTab => true;

        /// <summary>
        /// The setter turns null into "", writes Content, OldContent and the base text together,
        /// then rebuilds the element bitmap so the preview matches.
        /// </summary>
        protected override string NewDataSourceContent
        {
            // Reads the element, not tbContent, so the base page sees saved content rather than
            // text being typed.
            get { return DrawBarCode.Content; }
            set
            {
                DrawBarCode.Content = value ?? "";
                DrawBarCode.OldContent = value ?? "";
                NdsContentText = value ?? "";
                // InitBitmap rebuilds the element's own rendered image. This is separate from the
                // dialog's preview bitmap in _bitmap, which only changes with the protocol.
                DrawBarCode.InitBitmap();
                if (panelPreview != null) panelPreview.Invalidate();
            }
        }

        /// <summary>
        /// tpInput is detached in BarCodeDialog_Load. The protocol list, preview, count box, its
        /// label and the 690 box are moved onto the NewDataSource page so they stay visible.
        /// </summary>
        protected override void OnNewDataSourcePageCreated()
        {
            var page = NewDataSourceTabPage;
            // If the base form has not built the page, the controls stay where the designer put
            // them.
            if (page == null) return;
            // Changing Parent moves a control without changing its Location, so these controls
            // keep their designer coordinates on the new page.
            lbProtocols.Parent = page;
            panelPreview.Parent = page;
            nudBarCode.Parent = page;
            lblExplainB.Parent = page;
            chk690.Parent = page;
        }

        /// <summary>
        /// The base state is saved first. Then the working data-source fields are copied into the
        /// persisted ones and OldContent is aligned with Content.
        /// </summary>
        protected override void SaveNewDataSourceState()
        {
            base.SaveNewDataSourceState();
            // SourceType and the Selected names are the persisted fields that the constructor and
            // InitViewByDrawObject read. DataSourceType and the Referenced names are the working
            // copies the base page edits.
            DrawBarCode.SourceType = DrawBarCode.DataSourceType;
            DrawBarCode.SelectedObjectName = DrawBarCode.ReferencedObjectName ?? "";
            DrawBarCode.SelectedVariableName = DrawBarCode.ReferencedVariableName ?? "";
            DrawBarCode.OldContent = DrawBarCode.Content;
        }
        /// <summary>
        /// The base tabs are removed from the tab control by clearing Parent, not just hidden.
        /// </summary>
        protected override void InitializeComponent2()
        {
            // With these detached, plus tpInput in Load, the settings page and the NewDataSource
            // page are the pages the user sees.
            tpText.Parent = null;
            tpFont.Parent = null;
            tpColor.Parent = null;
            tpFill.Parent = null;
            tpLocation.Parent = null;

            // 共享变量示例文本框改为只读，不允许编辑和操作
            txtSharedVariableExample.Enabled = false;

            InitComponentsStatics();

            // 注册Excel文件选择事件
            btnSelectExcelFile.Click += BtnSelectExcelFile_Click;
            // Attached before any column items exist. Every later SelectedIndex change, including
            // those made in code while loading, updates _excelSelectedColumnIndex and previews row
            // 0.
            cmbExcelColumn.SelectedIndexChanged += CmbExcelColumn_SelectedIndexChanged;

            // This order fixes every lbProtocols position used by ValidateCodeFormat,
            // VerifyDbBarcode and the layout switches.
            lbProtocols.Items.Clear();
            foreach (BarcodeFormatExVO item in BarcodeFormatExVO.GetList())
            {
                lbProtocols.Items.Add(item);
            }

            // 初始化数据源类型下拉框
            cmbDataSourceType.Items.Clear();
            // These strings are compared literally in the data-source handler and in the restore
            // code, so renaming one means changing every comparison.
            cmbDataSourceType.Items.Add("手动输入");
            cmbDataSourceType.Items.Add("Excel 导入");
            cmbDataSourceType.Items.Add("序列化");
            cmbDataSourceType.Items.Add("对象变量");
            cmbDataSourceType.Items.Add("具名变量");
            // Set before the handler below is attached, so this first selection causes no layout
            // change.
            cmbDataSourceType.SelectedIndex = 0;
            // From here on every selection change, including the ones InitViewByDrawObject makes
            // while restoring a saved source, relays out the page, unless _isRestoringSerial is
            // set.
            cmbDataSourceType.SelectedIndexChanged += CmbDataSourceType_SelectedIndexChanged;

            // 名称框设为只读
            txtName.ReadOnly = true;

            // 值数据源下拉框选择事件
            cbSelectedObject.SelectedIndexChanged += CbSelectedObject_SelectedIndexChanged;

            // 变量配置（具名变量模式）
            cbSelectedVariable.SelectedIndexChanged += cbSelectedVariable_SelectedIndexChanged;
            btnAddVariable.Click += btnAddVariable_Click;

            // The style combo is filled here. Its preview handler is attached only in Load, so
            // selecting the first style now builds no preview text.
            InitSerialStyles();
        }

        /// <summary>
        /// 序列化数据控件初始化
        /// </summary>
        private void InitSerialStyles()
        {
            // Cleared first so a second call does not hit duplicate keys in Dictionary.Add. Labels
            // differ by language but the values do not. Restore matches by value, so a saved style
            // survives a language change.
            serialNumberStyles.Clear();

            // Only the exact string "Chinese" picks the Chinese labels. Every other language value
            // gets the short labels, mapped to the same nine SNStyle values.
            if (MultiLanguage.DefaultLanguage == "Chinese")
            {
                serialNumberStyles.Add("数字(0 - 999)", (int)SNStyle.XStyle);
                serialNumberStyles.Add("数字(00 - 999)", (int)SNStyle.XXStyle);
                serialNumberStyles.Add("数字(000 - 999)", (int)SNStyle.XXXStyle);
                serialNumberStyles.Add("大写字母(A - Z)", (int)SNStyle.ZhStyle);
                serialNumberStyles.Add("小写字母(a - Z)", (int)SNStyle.XhStyle);
                serialNumberStyles.Add("8进制(000 - 077)", (int)SNStyle.BatxZhZeFourStyle);
                serialNumberStyles.Add("16进制(0x00 - 0xFF)", (int)SNStyle.BatxZhZeTwoStyle);
                serialNumberStyles.Add("8进制(00 - 77)", (int)SNStyle.BatxZhZeThreeStyle);
                serialNumberStyles.Add("16进制(00 - FF)", (int)SNStyle.BatxZhZeOneStyle);
            }
            else
            {
                serialNumberStyles.Add("0 - 999", (int)SNStyle.XStyle);
                serialNumberStyles.Add("00 - 999", (int)SNStyle.XXStyle);
                serialNumberStyles.Add("000 - 999", (int)SNStyle.XXXStyle);
                serialNumberStyles.Add("A - Z", (int)SNStyle.ZhStyle);
                serialNumberStyles.Add("a - Z", (int)SNStyle.XhStyle);
                serialNumberStyles.Add("(000 - 077)", (int)SNStyle.BatxZhZeFourStyle);
                serialNumberStyles.Add("0x00 - 0xFF)", (int)SNStyle.BatxZhZeTwoStyle);
                serialNumberStyles.Add("(00 - 77)", (int)SNStyle.BatxZhZeThreeStyle);
                serialNumberStyles.Add("00 - FF)", (int)SNStyle.BatxZhZeOneStyle);
            }
            cmbSerialStyle.Items.Clear();
            // The combo takes the keys in the order the dictionary enumerates them. That is the
            // same order ElementAt uses in GetCurrentSerialStyle and in the restore loop, so
            // positions line up.
            cmbSerialStyle.Items.AddRange(serialNumberStyles.Keys.ToArray());
            if (cmbSerialStyle.Items.Count > 0) cmbSerialStyle.SelectedIndex = 0;
        }

        #endregion

        #region event

        /// <summary>
        /// Runs when the form loads. It names a new element, detaches tpInput, reinserts the
        /// settings page, forces a protocol selection, translates the combos, applies DPI scaling
        /// and attaches the serial preview handlers. It reads
        /// MainForm.Instance.CurrentActivatedPaintDocument, which must be set.
        /// </summary>
        private void BarCodeDialog_Load(object sender, EventArgs e)
        {
            // 如果名称在构造函数中没有正确设置，则在这里生成新的名称
            if (!_nameInitializedInConstructor)
            {
                // Next free number for the prefix: the largest numeric suffix among canvas items,
                // plus one. Example: items 条码3, 条码7 and 条码x give 7, so the name becomes 条码8. A
                // suffix that is not a number is skipped by TryParse.
                string barcodePrefix = DrawObject is DrawBarCode ? "条码" : "文本";
                int maxBarcodeNumber = 0;
                // Each item's Name is read from the live canvas list, so the result reflects items
                // present when the dialog opens, not ones added while it is open.
                for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
                {
                    if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i].Name != null &&
                        MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i].Name.StartsWith(barcodePrefix))
                    {
                        string numStr = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i].Name.Substring(barcodePrefix.Length);
                        if (int.TryParse(numStr, out int num))
                        {
                            if (num > maxBarcodeNumber) maxBarcodeNumber = num;
                        }
                    }
                }
                txtName.Text = barcodePrefix + (maxBarcodeNumber + 1);
            }

            // tpInput stays detached, since its controls in use were moved earlier. Settings is
            // reinserted at position 1, after whatever page is at position 0.
            tpInput.Parent = null;
            tpBarcodeSettings.Parent = null;

            // Insert at position 1 needs at least one page still attached, such as the
            // NewDataSource page. With no pages left the call would throw.
            tabControlMain.TabPages.Insert(1, tpBarcodeSettings);


            // Opening on page 0 means tabControlMain_SelectedIndexChanged does not validate the
            // content while the dialog loads.
            tabControlMain.SelectedIndex = 0;
            tbContent.Focus();
            // Selecting index 0 fires lbProtocols_SelectedIndexChanged while _bInit is still true,
            // so existing content is not cleared.
            if (lbProtocols.SelectedIndex == -1) lbProtocols.SelectedIndex = 0;
            // After this, a protocol change first blanks tbContent. Each branch of that handler
            // then refills the box from DrawBarCode.Content when an element is set.
            _bInit = false;

            int Num = 0;
            for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
            {
                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i] is DrawBarCode)
                {
                    DrawBarCode drawBarCode = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i] as DrawBarCode;
                    if (drawBarCode.Count > 1)
                    {
                        Num++;
                    }
                }

                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i] is DrawSerialNumber)
                {
                    Num++;
                }

                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i].IsBdExcel)
                {
                    Num++;
                }
            }

            // Items are replaced one by one with their translated text. The order stays, so the
            // meaning of each SelectedIndex is unchanged.
            for (int i = 0; i < cbbPlace.Items.Count; i++)
            {
                cbbPlace.Items[i] = MultiLanguage.GetContorlText(cbbPlace.Items[i].ToString());
            }

            for (int i = 0; i < cbbSize.Items.Count; i++)
            {
                cbbSize.Items[i] = MultiLanguage.GetContorlText(cbbSize.Items[i].ToString());

            }

            for (int i = 0; i < cbbAlign.Items.Count; i++)
            {
                cbbAlign.Items[i] = MultiLanguage.GetContorlText(cbbAlign.Items[i].ToString());

            }

            // Set after the translation loop, because replacing items can drop the selection.
            cbbAlign.SelectedIndex = DrawBarCode.Align;

            string result;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out result);

            // 动态调节控件
            ControlDpiHelper controlDpiHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
            // Non-public instance fields are passed by reflection, so controls declared as private
            // fields are included in the DPI adjustment.
            controlDpiHelper.EditControl();

            // 注册序列化预览事件
            txtSerialStart.TextChanged += SerialPreview_TextChanged;
            // The preview handlers are attached only here. Text written into the serial boxes
            // before this point makes no preview, which is why the restore path calls
            // UpdateSerialPreviewAndFocus itself.
            txtSerialEnd.TextChanged += SerialPreview_TextChanged;
            txtSerialPrefix.TextChanged += SerialPreview_TextChanged;
            txtSerialSuffix.TextChanged += SerialPreview_TextChanged;
            // The interval box raises ValueChanged and the style combo raises
            // SelectedIndexChanged, hence the separate handlers. All six routes end in
            // UpdateSerialPreviewAndFocus.
            nudSerialInterval.ValueChanged += SerialPreview_ValueChanged;
            cmbSerialStyle.SelectedIndexChanged += SerialPreview_SelectedIndexChanged;
        }

        #region 数据源类型事件

        /// <summary>
        /// Sets up the data page for the chosen mode: the read-only state, which pickers are
        /// visible, what fills tbContent and where the controls sit. It runs on every selection
        /// change, including ones made in code while loading, and returns at once while
        /// _isRestoringSerial is set.
        /// </summary>
        private void CmbDataSourceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isRestoringSerial) return;
            // The mode is read from the text of the selected item, so it must match the strings
            // added in InitializeComponent2.
            bool isManual = (cmbDataSourceType.SelectedItem?.ToString() == "手动输入");
            bool isExcel = (cmbDataSourceType.SelectedItem?.ToString() == "Excel 导入");
            bool isSerial = (cmbDataSourceType.SelectedItem?.ToString() == "序列化");
            bool isObject = (cmbDataSourceType.SelectedItem?.ToString() == "对象变量");
            bool isVariable = (cmbDataSourceType.SelectedItem?.ToString() == "具名变量");

            // 值模式
            tbContent.ReadOnly = !isManual;

            // 对象变量模式
            if (isObject)
            {
                tbContent.ReadOnly = true;
            }

            // 变量模式
            if (isVariable)
            {
                tbContent.ReadOnly = true;
            }

            // Excel 控件
            lblExcelFile.Visible = isExcel;
            btnSelectExcelFile.Visible = isExcel;
            // On the first switch to Excel with no file yet, the Excel data already on the canvas
            // is reused instead of asking for a file.
            if (isExcel && string.IsNullOrEmpty(_excelFilePath))
            {
                // 首次切换到 Excel 模式时自动选中当前画布刚导入的 Excel
                TryAutoFillFromCanvasExcel();
            }
            // The column picker shows only once a file path is known, which
            // TryAutoFillFromCanvasExcel may have just set.
            lblSelectColumn.Visible = isExcel && !string.IsNullOrEmpty(_excelFilePath);
            cmbExcelColumn.Visible = isExcel && !string.IsNullOrEmpty(_excelFilePath);

            // Serial 控件
            pnlSerial.Visible = isSerial;
            // In serial mode the count comes from the range. The manual count box is disabled and
            // SaveDrawObjectProperty leaves Count alone.
            nudBarCode.Enabled = !isSerial;

            // 对象变量控件
            cbSelectedObject.Visible = isObject;
            // Rebuilt on each switch so the list matches the current canvas.
            if (isObject)
            {
                InitializeObjectValueOptions();
            }
            lblSelectObject.Visible = isObject;
            cbSelectedObject.Visible = isObject;

            // 变量控件
            lblSelectVariable.Visible = isVariable;
            cbSelectedVariable.Visible = isVariable;
            btnAddVariable.Visible = isVariable;
            if (isVariable)
            {
                // Rebuilding the list also reselects the element's saved SelectedVariableName. Its
                // handler then writes that value, or "", into Content.
                InitializeNamedVariableOptions();
            }

            // 根据模式调整UI
            if (isObject)
            {
                // Called directly so content follows the current selection even when the index
                // does not change and no event fires.
                CbSelectedObject_SelectedIndexChanged(cbSelectedObject, EventArgs.Empty);
            }
            else if (isVariable)
            {
                // As in the object branch, this keeps content in step with the variable selection
                // even when rebuilding the list left the index unchanged and raised no event.
                cbSelectedVariable_SelectedIndexChanged(cbSelectedVariable, EventArgs.Empty);
            }
            else if (isSerial)
            {
                // In serial mode the content box shows prefix + formatted start value + suffix,
                // rebuilt from the serial boxes.
                UpdateSerialPreviewAndFocus();
            }
            else if (isExcel)
            {
                // Without a chosen column the text is cleared rather than left over from the
                // previous mode.
                if (_excelData != null && _excelSelectedColumnIndex >= 0 && _excelData.Rows.Count > 0)
                {
                    UpdateExcelContentPreview();
                }
                else
                {
                    tbContent.Text = "";
                }
            }



            // 位置与布局调整
            if (isExcel)
            {
                // Excel mode hides the content box and its label. The column combo and the row 0
                // preview are what the user works with.
                tbContent.Visible = false;
                label13.Visible = false;
            }
            else if (isSerial)
            {
                tbContent.Visible = true;
                label13.Visible = true;
                // 移动标签下的 tbContent 向下避开 pnlSerial
                tbContent.Location = new Point(74, 235);
                // Moved below pnlSerial, which starts at Y 88 and is 150 high.
                label13.Location = new Point(35, 245);
            }
            else if (isObject)
            {
                // 对象变量模式：下拉框在原位，标签和内容框下移避开
                lblSelectObject.Location = new Point(13, 98);  // Y=98
                // The picker takes the content box's default spot, and the content box drops below
                // it.
                cbSelectedObject.Location = new Point(74, 87);  // Y=87
                tbContent.Visible = true;
                label13.Visible = true;
                // In every mode label13 sits 10 px below tbContent's top: 97 over 87 for manual
                // input, 135 over 125 for object and variable modes, and 245 over 235 for serial
                // mode.
                label13.Location = new Point(35, 135);  // 下移
                tbContent.Location = new Point(74, 125);      // 下移
            }
            else if (isVariable)
            {
                // 变量模式：下拉框在原位，标签和内容框下移避开
                lblSelectVariable.Location = new Point(13, 98);  // Y=98
                cbSelectedVariable.Location = new Point(74, 87);  // Y=87
                // Narrowed to 250 so the add button fits at X 330. Together they end at 412, the
                // same right edge as the 338-wide controls starting at 74.
                cbSelectedVariable.Size = new Size(250, 28);  // 变窄以便放 [+]
                btnAddVariable.Location = new Point(330, 86);   // [+] 紧贴右侧
                btnAddVariable.Size = new Size(82, 30);
                tbContent.Visible = true;
                label13.Visible = true;
                label13.Location = new Point(35, 135);  // 下移
                tbContent.Location = new Point(74, 125);      // 下移
            }
            else
            {
                // 手动输入模式：恢复默认位置
                tbContent.Visible = true;
                label13.Visible = true;
                // Default positions, matching the designer values.
                label13.Location = new Point(35, 97);   // 恢复原位置
                tbContent.Location = new Point(74, 87);      // 恢复原位置
            }
        }

        private void BtnSelectExcelFile_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Keeps the stored DataTable column index and name in step with the combo, then previews
        /// row 0 of that column.
        /// </summary>
        private void CmbExcelColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the list is cleared the selection becomes null. The stored index and name are
            // kept, so a restored column survives rebuilding the combo.
            if (cmbExcelColumn.SelectedItem != null)
            {
                _excelSelectedColumnName = cmbExcelColumn.SelectedItem.ToString();
                // The +1 makes up for the "serialNumber" column that the combo leaves out, and
                // assumes that column is first in the DataTable. Example: combo index 0 reads
                // DataTable column 1.
                _excelSelectedColumnIndex = cmbExcelColumn.SelectedIndex + 1;
                UpdateExcelContentPreview();
            }
        }

        /// <summary>
        /// 用当前选中的 Excel 列第一行数据刷新内容文本框
        /// </summary>
        private void UpdateExcelContentPreview()
        {
            // The preview uses row 0 only.
            if (_excelData != null && _excelSelectedColumnIndex >= 0 && _excelData.Rows.Count > 0)
            {
                // A DBNull cell prints as "" through ToString. The ?? covers a null cell value.
                tbContent.Text = _excelData.Rows[0][_excelSelectedColumnIndex]?.ToString() ?? "";
            }
        }

        /// <summary>
        /// 如果画布里已经导入了 Excel 数据，则把当前数据源作为本对象的 Excel 输入源自动选好。
        /// 主要用于“新建条码对象后第一次切换到 Excel 导入”时，不弹出文件选择框，直接复用当前画布 Excel。
        /// </summary>
        private bool TryAutoFillFromCanvasExcel()
        {
            // Returns true only after data, path and column list are all set. On a false return
            // the combos are untouched, though _excelFilePath may already be set when the file
            // name comes out empty.
            MainForm mainForm = MainForm.Instance;
            if (mainForm == null || mainForm.CurrentActivatedPaintDocument == null)
                return false;

            DrawArea drawArea = mainForm.CurrentActivatedPaintDocument.DrawArea;
            if (drawArea == null || drawArea.items == null)
                return false;

            // A canvas item flagged IsBdExcel is required; shared data alone is not enough.
            bool hasCanvasExcel = false;
            foreach (var item in drawArea.items)
            {
                if (item != null && item.IsBdExcel)
                {
                    hasCanvasExcel = true;
                    break;
                }
            }

            if (!hasCanvasExcel)
                return false;

            // Shared print data wins; project data is the fallback.
            DataTable importedData = ShareMemery.PrintExcel?.ExcelData;
            // Read before the table choice, so the DataPath fallback below can use it even when
            // the shared print data supplied the table.
            var dataBaseMessage = mainForm.CurrentActivatedPaintDocument.ProjectVO?.DataBaseMessage;
            if (importedData == null)
                importedData = dataBaseMessage?.Data;

            // A table without columns would leave the picker empty, so it is treated the same as
            // no data.
            if (importedData == null || importedData.Columns.Count == 0)
                return false;

            string fileName = null;
            // ConnectionString is used only when it is a rooted path. Otherwise the project
            // DataPath is required.
            string sourcePath = GlobalParam.ConnectionString;
            if (!string.IsNullOrEmpty(sourcePath) && Path.IsPathRooted(sourcePath))
            {
                _excelFilePath = sourcePath;
                fileName = Path.GetFileName(sourcePath);
            }
            else
            {
                string dataPath = dataBaseMessage?.DataPath;
                if (string.IsNullOrEmpty(dataPath))
                    return false;

                _excelFilePath = dataPath;
                fileName = Path.GetFileName(dataPath);
            }

            if (string.IsNullOrEmpty(fileName))
                return false;

            // Past this point the method always succeeds. The table, the column list, the button
            // text and the combo items are all replaced together.
            _excelData = importedData;
            // "serialNumber" is left out of the picker; see the +1 in
            // CmbExcelColumn_SelectedIndexChanged.
            _excelColumns = new List<string>();
            for (int i = 0; i < importedData.Columns.Count; i++)
            {
                string columnName = importedData.Columns[i].ColumnName;
                if (columnName == "serialNumber")
                    continue;

                _excelColumns.Add(columnName);
            }

            // The button shows the file name only. The full path stays in _excelFilePath for
            // FormClosing to publish.
            btnSelectExcelFile.Text = fileName;

            cmbExcelColumn.Items.Clear();
            foreach (string col in _excelColumns)
            {
                cmbExcelColumn.Items.Add(col);
            }

            if (DrawBarCode != null &&
                DrawBarCode.DataGridViewColumnIndexList != null &&
                DrawBarCode.DataGridViewColumnIndexList.Count > 0)
            {
                int columnIndex = DrawBarCode.DataGridViewColumnIndexList[0];
                // The stored value is a DataTable column, so minus one gives back the combo
                // position. An out-of-range value leaves nothing selected. Setting SelectedIndex
                // fires CmbExcelColumn_SelectedIndexChanged, which stores the index and refreshes
                // the preview.
                int comboBoxIndex = columnIndex - 1;
                if (comboBoxIndex >= 0 && comboBoxIndex < cmbExcelColumn.Items.Count)
                {
                    cmbExcelColumn.SelectedIndex = comboBoxIndex;
                }
            }

            // InitViewByDrawObject can call this before it switches the mode, so the picker is
            // made visible here rather than left to the data-source handler.
            lblSelectColumn.Visible = true;
            cmbExcelColumn.Visible = true;
            UpdateExcelContentPreview();
            return true;
        }


        #endregion

        #region 序列化数据预览事件

        /// <summary>
        /// 获取当前选择的序列化样式
        /// </summary>
        private SNStyle GetCurrentSerialStyle()
        {
            // A combo position maps to a dictionary entry by position. This holds because
            // InitSerialStyles fills the combo from this dictionary's Keys. With nothing selected,
            // the first style is assumed.
            if (cmbSerialStyle.SelectedIndex >= 0 && serialNumberStyles.Count > cmbSerialStyle.SelectedIndex)
            {
                return (SNStyle)serialNumberStyles.ElementAt(cmbSerialStyle.SelectedIndex).Value;
            }
            return SNStyle.XStyle;
        }

        /// <summary>
        /// 生成预览文本 - 使用与最终输出相同的格式化逻辑
        /// </summary>
        private string GetSerialPreviewText()
        {
            // Previews the first value only, built as prefix + formatted start + suffix. An empty
            // start gives prefix + suffix.
            string prefix = txtSerialPrefix.Text;
            string suffix = txtSerialSuffix.Text;

            // Full-width characters are converted to ASCII first, so "１２" previews as 12.
            string startValue = ConvertoDBC(txtSerialStart.Text);
            // With no start value, only the prefix and suffix appear. An empty prefix and suffix
            // give an empty content box.
            if (string.IsNullOrEmpty(startValue))
            {
                return prefix + suffix;
            }

            SNStyle style = GetCurrentSerialStyle();

            // Styles without a case below show the start text as typed.
            string formattedContent = startValue;

            // 根据不同样式格式化序列预览
            switch (style)
            {
                case SNStyle.XStyle: // 数字(0 - 999)
                    // The start text goes through CommonUtil.IntParse and is printed without
                    // padding.
                    formattedContent = CommonUtil.IntParse(startValue).ToString();
                    break;

                // The padded styles add leading zeros: a start of 7 shows as 07, or as 007 for the
                // three-digit style. Longer numbers are not cut, so 123 stays 123 under the
                // two-digit style.
                case SNStyle.XXStyle:
                    formattedContent = CommonUtil.IntParse(startValue).ToString("00");
                    break;

                case SNStyle.XXXStyle: // 数字(000 - 999)
                    formattedContent = CommonUtil.IntParse(startValue).ToString("000");
                    break;
                case SNStyle.ShStyle:
                    formattedContent = CommonUtil.IntParse(startValue).ToString();
                    break;
                case SNStyle.ShStyle2:
                    // The four-digit style pads to 0000, so a start of 42 previews as 0042.
                    formattedContent = CommonUtil.IntParse(startValue).ToString("0000");
                    break;

                case SNStyle.ZhStyle: // 大写字母(A - Z)
                    // A lowercase start previews as its capital, so q shows as Q.
                    formattedContent = startValue.ToUpper();
                    break;

                case SNStyle.XhStyle: // 小写字母(a - Z)
                    // The lowercase, hex and octal styles keep formattedContent as typed, so a
                    // start of 0x1f previews exactly as 0x1f.
                    break;

                case SNStyle.BatxZhZeTwoStyle: // 16进制(0x00 - 0xFF)
                    break;

                case SNStyle.BatxZhZeOneStyle: // 16进制(00 - FF)
                    break;

                case SNStyle.BatxZhZeThreeStyle: // 8进制(00 - 77)
                case SNStyle.BatxZhZeFourStyle: // 8进制(000 - 077)
                    break;
            }

            return prefix + formattedContent + suffix;
        }

        /// <summary>
        /// 更新预览并聚焦
        /// </summary>
        private void UpdateSerialPreviewAndFocus()
        {
            // Writes only in serial mode, so the text-changed handlers have no effect in other
            // modes.
            if (cmbDataSourceType.SelectedItem?.ToString() == "序列化")
            {
                tbContent.Text = GetSerialPreviewText();
                // The caret moves to the end so the tail of a long prefix + value + suffix stays
                // in view.
                tbContent.SelectionStart = tbContent.Text.Length;
                tbContent.ScrollToCaret();
            }
        }

        /// <summary>
        /// 序列化预览文本变化时更新
        /// </summary>
        private void SerialPreview_TextChanged(object sender, EventArgs e)
        {
            UpdateSerialPreviewAndFocus();
        }

        /// <summary>
        /// Same action as the text handler. The separate signature exists only because the interval
        /// box raises ValueChanged.
        /// </summary>
        private void SerialPreview_ValueChanged(object sender, EventArgs e)
        {
            UpdateSerialPreviewAndFocus();
        }

        private void SerialPreview_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSerialPreviewAndFocus();
        }

        /// <summary>
        /// 验证序列化参数
        /// </summary>
        private bool IsValidSerial(out string errmsg)
        {
            // Returns false with errmsg set at the first rule that fails, or true with "" on
            // success. Each style block is checked on its own. A style with no block passes once
            // both values are non-empty.
            errmsg = "";

            // 获取当前样式
            SNStyle style = GetCurrentSerialStyle();

            // 获取原始值（不转换大小写）
            string start = ConvertoDBC(txtSerialStart.Text);
            // Full-width input is converted before any parsing. Case is kept so the letter styles
            // can check it.
            string end = ConvertoDBC(txtSerialEnd.Text);

            // 空值检查
            if (string.IsNullOrEmpty(start))
            {
                errmsg = MultiLanguage.GetContorlText("起始值不能为空");
                return false;
            }

            if (string.IsNullOrEmpty(end))
            {
                errmsg = MultiLanguage.GetContorlText("结束值不能为空");
                return false;
            }

            // 数字范围验证
            if (style == SNStyle.ShStyle || style == SNStyle.ShStyle2)
            {
                // The range here is 0 to 9999, and start must not exceed end.
                if (CommonUtil.IntParse(start) > CommonUtil.IntParse(end))
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                    return false;
                }
                // 范围检查
                if (CommonUtil.IntParse(start) < 0 || CommonUtil.IntParse(end) > 9999)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不在范围内");
                    return false;
                }
            }

            // 数字样式：3位数字
            if (style == SNStyle.XXXStyle || style == SNStyle.XStyle || style == SNStyle.XXStyle)
            {
                // The three plain-number styles share the range 0 to 999, whatever their padding.
                int startInt = CommonUtil.IntParse(start);
                int endInt = CommonUtil.IntParse(end);

                // 范围检查
                if (startInt < 0 || startInt > 999)
                {
                    // The plain-number range does not depend on padding, so a start of 1000 fails
                    // even under the one-digit style.
                    errmsg = MultiLanguage.GetContorlText("起始值不在范围内(0 - 999)");
                    return false;
                }

                if (endInt < 0 || endInt > 999)
                {
                    errmsg = MultiLanguage.GetContorlText("结束值不在范围内(0 - 999)");
                    return false;
                }

                // 起始值大于结束值检查
                if (startInt > endInt)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                    return false;
                }
            }

            // 批量样式：8进制
            if (style == SNStyle.BatxZhZeThreeStyle || style == SNStyle.BatxZhZeFourStyle)
            {
                try
                {
                    // Parsed as octal, where 77 is 63, the top of the range. A digit 8 or 9 makes
                    // Convert throw, and the catch turns that into an out-of-range message.
                    int startOctal = Convert.ToInt32(start, 8);
                    int endOctal = Convert.ToInt32(end, 8);

                    // 范围检查
                    if (startOctal < 0 || startOctal > 63) // 00-77 对应 0-63
                    {
                        // Example: a start of 100 parses as octal 64, one above the limit of 63,
                        // and is rejected.
                        errmsg = MultiLanguage.GetContorlText("起始值不在范围内(00 - 77)");
                        return false;
                    }

                    if (endOctal < 0 || endOctal > 63)
                    {
                        errmsg = MultiLanguage.GetContorlText("结束值不在范围内(00 - 77)");
                        return false;
                    }

                    // 起始值大于结束值检查
                    if (startOctal > endOctal)
                    {
                        errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                        return false;
                    }
                }
                catch
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不在范围内");
                    return false;
                }
            }

            // 批量样式：16进制
            if (style == SNStyle.BatxZhZeOneStyle || style == SNStyle.BatxZhZeTwoStyle)
            {
                try
                {
                    // A 0x or 0X anywhere in the text is removed before hex parsing, so 0xFF and
                    // FF both give 255.
                    int startHex = Convert.ToInt32(start.Replace("0x", "").Replace("0X", ""), 16);
                    int endHex = Convert.ToInt32(end.Replace("0x", "").Replace("0X", ""), 16);

                    // 范围检查
                    if (startHex < 0 || startHex > 255) // 00-FF 对应 0-255
                    {
                        // Example: a start of 100 parses as hex 256, one above the limit of 255,
                        // and is rejected.
                        errmsg = MultiLanguage.GetContorlText("起始值不在范围内(00 - FF)");
                        return false;
                    }

                    if (endHex < 0 || endHex > 255)
                    {
                        errmsg = MultiLanguage.GetContorlText("结束值不在范围内(00 - FF)");
                        return false;
                    }

                    // 起始值大于结束值检查
                    if (startHex > endHex)
                    {
                        errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                        return false;
                    }
                }
                catch
                {
                    // Text with characters outside hex, such as G, or a value too large for Int32,
                    // makes Convert throw and ends here.
                    errmsg = MultiLanguage.GetContorlText("起始值不在范围内");
                    return false;
                }
            }

            // 大写字母样式
            if (style == SNStyle.ZhStyle)
            {
                // 检查是否为单个字符且在A-Z范围内
                if (!(start.Length <= 1 && char.Parse(start) >= 'A' && char.Parse(start) <= 'Z'))
                {
                    // Empty values were rejected above, so Length <= 1 means exactly one
                    // character, and char.Parse does not throw here.
                    errmsg = MultiLanguage.GetContorlText("起始值请输入一个（A-Z）字符");
                    return false;
                }
                if (!(end.Length <= 1 && char.Parse(end) >= 'A' && char.Parse(end) <= 'Z'))
                {
                    errmsg = MultiLanguage.GetContorlText("结束值请输入一个（A-Z）字符");
                    return false;
                }
                // For two single letters of the same case this is alphabetical order.
                if (string.Compare(start, end) > 0)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                    return false;
                }
            }

            // 小写字母样式
            if (style == SNStyle.XhStyle)
            {
                // 检查是否为单个字符且在a-z范围内
                if (!(start.Length <= 1 && char.Parse(start) >= 'a' && char.Parse(start) <= 'z'))
                {
                    errmsg = MultiLanguage.GetContorlText("起始值请输入一个（a-z）字符");
                    return false;
                }
                if (!(end.Length <= 1 && char.Parse(end) >= 'a' && char.Parse(end) <= 'z'))
                {
                    errmsg = MultiLanguage.GetContorlText("结束值请输入一个（a-z）字符");
                    return false;
                }
                // string.Compare uses culture rules, but for two single lowercase letters it gives
                // alphabetical order. Start b with end y passes; start y with end b fails.
                if (string.Compare(start, end) > 0)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                    return false;
                }
            }

            // Reached only when every block for the chosen style has passed.
            return true;
        }

        /// <summary>
        /// 计算数量
        /// </summary>
        private int CalcSerialCount(SNStyle style, string startValue, string endValue, int interval)
        {
            // Counts the values in the range, both ends included. The sign of the interval is
            // dropped and 0 becomes 1, so the division never divides by zero.
            int safeInterval = Math.Abs(interval);
            if (safeInterval <= 0)
            {
                safeInterval = 1;
            }

            // Nothing here catches parse errors, so bad octal, hex or letter input throws from
            // Convert or char.Parse to the caller.
            switch (style)
            {
                case SNStyle.XXXStyle:
                case SNStyle.XStyle:
                case SNStyle.XXStyle:
                case SNStyle.ShStyle:
                case SNStyle.ShStyle2:
                    // Example: 5 to 20 at step 5 gives 15 / 5 + 1 = 4 values (5, 10, 15, 20).
                    // Math.Abs makes the order of start and end irrelevant.
                    return Math.Abs(CommonUtil.IntParse(endValue) - CommonUtil.IntParse(startValue)) / safeInterval + 1;

                case SNStyle.XhStyle:
                case SNStyle.ZhStyle:
                    // Letters count by character code: A to Z at step 1 gives 26.
                    return Math.Abs((char.Parse(endValue) - char.Parse(startValue))) / safeInterval + 1;

                case SNStyle.BatxZhZeThreeStyle:
                case SNStyle.BatxZhZeFourStyle:
                    // 8进制范围计算
                    int startOctal = Convert.ToInt32(startValue, 8);
                    // Octal 10 to 17 is 8 to 15, so 8 values at step 1.
                    int endOctal = Convert.ToInt32(endValue, 8);
                    return Math.Abs(endOctal - startOctal) / safeInterval + 1;

                case SNStyle.BatxZhZeOneStyle:
                case SNStyle.BatxZhZeTwoStyle:
                    // 16进制范围计算
                    int startHex = Convert.ToInt32(startValue.Replace("0x", "").Replace("0X", ""), 16);
                    int endHex = Convert.ToInt32(endValue.Replace("0x", "").Replace("0X", ""), 16);
                    // Example: 0x10 to 0x1F at step 4 gives 15 / 4 + 1. Integer division makes 15
                    // / 4 equal 3, so the count is 4 values: 0x10, 0x14, 0x18 and 0x1C.
                    return Math.Abs(endHex - startHex) / safeInterval + 1;
                // An unlisted style counts as a single value.
                default:
                    return 1;
            }
        }

        /// <summary>
        /// 全角字符转半角
        /// </summary>
        private string ConvertoDBC(string fullWidthStr)
        {
            // Characters U+FF01..U+FF5E, the full-width forms, map to ASCII U+0021..U+007E by
            // subtracting 65248. Example: 'Ａ' (65313) becomes 'A' (65). Characters outside both
            // branches pass through unchanged.
            StringBuilder sb = new StringBuilder();
            // The input must not be null, because the loop enumerates it directly.
            foreach (char ch in fullWidthStr)
            {
                if (ch >= 65281 && ch <= 65374)
                {
                    sb.Append((char)(ch - 65248));
                }
                else if (ch >= 12288 && ch <= 12351)
                {
                    sb.Append((char)(ch - 65072));
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        #endregion

        #region 属性

        /// <summary>
        /// Loads the element into every control: content and data source, human-readable settings,
        /// mm geometry, keep-ratio, rotation and protocol, then any Excel or serial restore. The
        /// data source is chosen before the protocol. The serial restore comes last, so its
        /// hand-set layout is the one that remains.
        /// </summary>
        protected override void InitViewByDrawObject()
        {
            // The size handlers are detached while values load. With ckbKeep checked,
            // nubWidth_ValueChanged divides by _height, which stays 0 until it is set further
            // down. A ratio step here would also rewrite the other box. Both handlers are
            // reattached at the end of this method.
            nubWidth.ValueChanged -= nubWidth_ValueChanged;
            nubHeight.ValueChanged -= nubHeight_ValueChanged;
            base.InitViewByDrawObject();
            // Written before the source switch below. Some branches clear it again when the
            // referenced object or variable is gone.
            tbContent.Text = DrawBarCode.Content;

            // Selecting an index here fires CmbDataSourceType_SelectedIndexChanged, which lays the
            // page out for that mode.
            switch (DrawBarCode.SourceType)
            {
                case DataSourceType.SingleContent:
                    // Combo positions 0 to 4 match the order of the mode strings added in
                    // InitializeComponent2.
                    cmbDataSourceType.SelectedIndex = 0;
                    break;
                case DataSourceType.BdExcel:
                    // The Excel layout chosen here may be replaced further down, when IsBdExcel
                    // sends the method through the shared-data or canvas restore.
                    cmbDataSourceType.SelectedIndex = 1;
                    break;
                case DataSourceType.Serial:
                    // This selection runs the data-source handler without the serial guard. The
                    // page is laid out for serial here, then again by the restore block further
                    // down.
                    cmbDataSourceType.SelectedIndex = 2;
                    break;
                case DataSourceType.ObjectValue:
                    cmbDataSourceType.SelectedIndex = 3;
                    // Called again, although the handler just rebuilt the list, so _objectNameList
                    // is fresh for the name search that follows.
                    InitializeObjectValueOptions();
                    // Found by name rather than by a stored index, because canvas positions can
                    // shift.
                    int foundBarcodeIndex = -1;
                    if (!string.IsNullOrEmpty(DrawBarCode.SelectedObjectName))
                    {
                        for (int i = 0; i < _objectNameList.Count; i++)
                        {
                            if (_objectNameList[i].Name == DrawBarCode.SelectedObjectName)
                            {
                                foundBarcodeIndex = i;
                                break;
                            }
                        }
                    }
                    if (foundBarcodeIndex >= 0)
                    {
                        // Setting the index fires CbSelectedObject_SelectedIndexChanged, which
                        // copies the referenced item's current content into the element and the
                        // box.
                        cbSelectedObject.SelectedIndex = foundBarcodeIndex;
                    }
                    else
                    {
                        // 恢复时找不到被引用对象 → 清空内容与选中
                        DrawBarCode.Content = "";
                        // The reference is cleared on the element itself, so the broken link is
                        // not saved again.
                        tbContent.Text = "";
                        DrawBarCode.SelectedObjectIndex = -1;
                        DrawBarCode.SelectedObjectName = "";
                    }
                    break;
                case DataSourceType.NamedVariable:
                    cmbDataSourceType.SelectedIndex = 4;
                    InitializeNamedVariableOptions();
                    // Without a chosen variable the content is blanked. With one,
                    // InitializeNamedVariableOptions has already selected it, and its handler
                    // wrote the value.
                    if (string.IsNullOrEmpty(DrawBarCode.SelectedVariableName))
                    {
                        DrawBarCode.Content = "";
                        tbContent.Text = "";
                    }
                    break;
                default:
                    // An unrecognised source type opens as manual input.
                    cmbDataSourceType.SelectedIndex = 0;
                    break;
            }

            // 根据数据源类型设置内容框的只读状态
            if (cmbDataSourceType.SelectedIndex == 3 || cmbDataSourceType.SelectedIndex == 4) // 对象变量或变量模式
            {
                tbContent.ReadOnly = true;
            }

            // PureBarcode true means the text is hidden, which is combo position 1.
            cbbPlace.SelectedIndex = (!DrawBarCode.BarcodeOptions.PureBarcode) ? 0 : 1;
            // Align is used directly as a combo position: 0 left, 1 centre, 2 right, 3
            // distributed, following the designer list. A value outside 0 to 3 would make this
            // assignment throw.
            cbbAlign.SelectedIndex = DrawBarCode.Align;

            // Exact float matches against the table SaveDrawObjectProperty writes. Any other value
            // shows as position 0, so the two tables must stay in step.
            if (DrawBarCode.CharSize == 0.2f) cbbSize.SelectedIndex = 0;
            else if (DrawBarCode.CharSize == 0.5f) cbbSize.SelectedIndex = 1;
            else if (DrawBarCode.CharSize == 0.8f) cbbSize.SelectedIndex = 2;
            else if (DrawBarCode.CharSize == 1) cbbSize.SelectedIndex = 3;
            else if (DrawBarCode.CharSize == 1.5f) cbbSize.SelectedIndex = 4;
            else if (DrawBarCode.CharSize == 2) cbbSize.SelectedIndex = 5;
            else if (DrawBarCode.CharSize == 2.5f) cbbSize.SelectedIndex = 6;
            else if (DrawBarCode.CharSize == 3) cbbSize.SelectedIndex = 7;
            else cbbSize.SelectedIndex = 0;

            // Geometry is stored scaled by DrawArea.DPI. Dividing gives the values shown in the mm
            // boxes, and saving multiplies back. Example: with DPI 8, an Excursion of 16 shows as
            // 2.
            nubVertical.Value = (decimal)(DrawBarCode.Excursion / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            float dpi = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;

            // X and Y use the same DPI division. The boxes display one decimal place.
            nubX.Value = (decimal)(DrawBarCode.Bounds.X / dpi);
            nubY.Value = (decimal)(DrawBarCode.Bounds.Y / dpi);

            // Minimums are lowered before Value is assigned because NumericUpDown throws when
            // Value is outside Minimum..Maximum. The designer minimums are 10 for width and 2 for
            // height, so a stored width of 4 would fail against 10.
            nubWidth.Minimum = 1;
            nubHeight.Minimum = 1;
            // These formats get a floor of 5 in both boxes; SaveDrawObjectProperty also makes them
            // square.
            if (DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.DATA_MATRIX || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.AZTEC)
            {
                nubWidth.Minimum = 5;
                nubHeight.Minimum = 5;
            }

            if (DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.PDF417 || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.MAXCODE || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.EAN14 || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.DATAMATRIX)
            {
                // The extended formats drawn by the other generators get the same floor of 5 as
                // the ZXing matrix formats.
                nubWidth.Minimum = 5;
                nubHeight.Minimum = 5;
            }

            // Value has to lie between the minimum just set and the designer maximum of 1000000,
            // or the assignment throws. A stored width under 5 mm on a square format would fail
            // this way.
            nubWidth.Value = (decimal)(DrawBarCode.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            nubHeight.Value = (decimal)(DrawBarCode.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            // Reference size for the keep-ratio handlers. It is taken from the bounds, not the
            // boxes, so it matches the stored element.
            _height = (decimal)(DrawBarCode.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            _width = (decimal)(DrawBarCode.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            // Setting Checked fires ckbKeep_CheckedChanged, which writes the same value back to
            // the element.
            ckbKeep.Checked = DrawBarCode._IsKeep;
            // Count has to fit nudBarCode's designer range of 1 to 10000, or this assignment
            // throws.
            nudBarCode.Value = (decimal)DrawBarCode.Count;
            chk690.Checked = DrawBarCode._Is690;
            cbkShowStartEndChars.Checked = DrawBarCode.ShowStartEndChars;
            // Each radio button's Tag holds its angle in degrees. The one equal to RotationAngle
            // is checked and the rest are cleared.
            for (int i = 0; i < grbRotate.Controls.Count; i++)
            {
                // Every control in grbRotate must be a RadioButton with a numeric Tag. The
                // designer adds only rdb0, rdb90, rdb180 and rdb270.
                RadioButton rb = grbRotate.Controls[i] as RadioButton;
                // A match happens only when the RotationAngle value as an int equals the degree
                // text in the button's Tag.
                if (Convert.ToInt32(DrawObject.RotationAngle) == Convert.ToInt32(rb.Tag))
                {
                    rb.Checked = true;
                }
                else
                {
                    rb.Checked = false;
                }
            }

            // Matched by ZXing format first, skipping entries whose Format is the default value.
            // If none matches, matched by FormatEx, skipping Auto. Selecting an item fires
            // lbProtocols_SelectedIndexChanged.
            bool find = false;
            foreach (BarcodeFormatExVO item in lbProtocols.Items)
            {
                if (item.Format != default(BarcodeFormat) && item.Format == DrawBarCode.BarcodeFormat)
                {
                    find = true;
                    lbProtocols.SelectedItem = item;
                    _index = lbProtocols.SelectedIndex;
                    // For these formats alignment is fixed to position 1 and the combo is
                    // disabled.
                    if (DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.EAN_13 || DrawBarCode.BarcodeFormat == BarcodeFormat.EAN_8)
                    {
                        cbbAlign.SelectedIndex = 1;
                        cbbAlign.Enabled = false;
                    }
                    else
                        cbbAlign.Enabled = true;
                    break;
                }
            }
            if (!find)
            {
                foreach (BarcodeFormatExVO item in lbProtocols.Items)
                {

                    if (item.FormatEx != BarcodeFormatEx.Auto && item.FormatEx == DrawBarCode.BarcodeFormatEx)
                    {
                        find = true;
                        lbProtocols.SelectedItem = item;
                        _index = lbProtocols.SelectedIndex;
                        if (DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.EAN_13 || DrawBarCode.BarcodeFormat == BarcodeFormat.EAN_8)
                        {
                            cbbAlign.SelectedIndex = 1;
                            cbbAlign.Enabled = false;
                        }
                        else
                            cbbAlign.Enabled = true;
                        break;
                    }
                }
            }
            // These lbProtocols positions hide the human-readable text group and move location,
            // size and rotation up to fill its space. tabControlMain_SelectedIndexChanged holds
            // the same list, and the two must stay equal.
            int sourceType = lbProtocols.SelectedIndex;
            switch (sourceType)
            {
                case 9:
                case 10:
                case 11:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                    SaveGroupLayout();
                    grbReading.Visible = false;
                    grbLocation.Location = new Point(9, 15);
                    // Each group sits 4 px below the previous one.
                    grbSize.Location = new Point(9, grbLocation.Height + 4 + 15);
                    // With the designer heights of 52 for location and 83 for size, size moves to
                    // Y 15 + 52 + 4 = 71 and rotation to 71 + 83 + 4 = 158.
                    grbRotate.Location = new Point(9, grbSize.Location.Y + grbSize.Height + 4);
                    break;
            }

            // 加载并配置 IsBdExcel
            txtSharedVariableExample.Text = DrawBarCode.Content;
            if (DrawBarCode.IsBdExcel)
            {
                // If shared print data exists, it is reused with the stored column. Otherwise the
                // canvas data is tried, and the mode is left alone if that fails.
                bool hasGlobalExcel = ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null;

                if (hasGlobalExcel)
                {
                    cmbDataSourceType.SelectedItem = "Excel 导入";
                    _excelData = ShareMemery.PrintExcel.ExcelData;

                    if (ShareMemery.PrintExcel.ColumnName != null && ShareMemery.PrintExcel.ColumnName.Count > 0)
                    {
                        // Only the first shared column name is taken. It is the fallback when the
                        // stored index does not fit the combo.
                        _excelSelectedColumnName = ShareMemery.PrintExcel.ColumnName[0];
                    }

                    if (DrawBarCode.DataGridViewColumnIndexList != null && DrawBarCode.DataGridViewColumnIndexList.Count > 0)
                    {
                        // The stored DataTable column index is used as is; the combo selection
                        // just below follows it, and falls back to the name.
                        _excelSelectedColumnIndex = DrawBarCode.DataGridViewColumnIndexList[0];
                    }

                    _excelColumns = new List<string>();
                    for (int i = 0; i < _excelData.Columns.Count; i++)
                    {
                        string columnName = _excelData.Columns[i].ColumnName;
                        if (columnName == "serialNumber")
                            continue;

                        _excelColumns.Add(columnName);
                    }
                    cmbExcelColumn.Items.Clear();
                    foreach (string col in _excelColumns)
                    {
                        cmbExcelColumn.Items.Add(col);
                    }

                    // When the name is not in the list, nothing is selected.
                    if (_excelSelectedColumnIndex - 1 >= 0 && _excelSelectedColumnIndex - 1 < cmbExcelColumn.Items.Count)
                        cmbExcelColumn.SelectedIndex = _excelSelectedColumnIndex - 1;
                    else if (!string.IsNullOrEmpty(_excelSelectedColumnName))
                    {
                        int colIndex = cmbExcelColumn.Items.IndexOf(_excelSelectedColumnName);
                        if (colIndex >= 0)
                            cmbExcelColumn.SelectedIndex = colIndex;
                    }

                    // The data-source handler, run by selecting the Excel item above, shows the
                    // column picker only when a file path was known, so these controls are made
                    // visible directly.
                    lblExcelFile.Visible = true;
                    btnSelectExcelFile.Visible = true;
                    lblSelectColumn.Visible = true;
                    cmbExcelColumn.Visible = true;
                    tbContent.Visible = false;
                    label13.Visible = false;
                   
                    // Only TryAutoFillFromCanvasExcel sets _excelFilePath. The button therefore
                    // shows a name only after that method has run, possibly from inside the
                    // data-source handler above.
                    if (!string.IsNullOrEmpty(_excelFilePath)) btnSelectExcelFile.Text = Path.GetFileName(_excelFilePath);

                    // 如果文件路径为空，尝试复用画布中已导入的 Excel
                    if (string.IsNullOrEmpty(_excelFilePath))
                    {
                        TryAutoFillFromCanvasExcel();
                    }

                }
                else
                {
                    if (TryAutoFillFromCanvasExcel())
                    {
                        cmbDataSourceType.SelectedItem = "Excel 导入";
                        tbContent.Visible = false;
                        label13.Visible = false;
                    }
                }
            }
            // Serial is also assumed for elements that have a StartValue but no Excel binding.
            bool isSerial = (DrawBarCode.SourceType == DataSourceType.Serial) || (!DrawBarCode.IsBdExcel && !string.IsNullOrEmpty(DrawBarCode.StartValue));
            if (isSerial)
            {
                // Guarded so the data-source handler leaves layout and content alone. The finally
                // clears the guard even if the selection throws.
                _isRestoringSerial = true;
                try {
                    cmbDataSourceType.SelectedItem = "序列化";
                } finally {
                    _isRestoringSerial = false;
                }
                // Clamped to the box range of 1 to 1000, since an out-of-range Value throws.
                nudSerialInterval.Value = Math.Min(nudSerialInterval.Maximum, Math.Max(nudSerialInterval.Minimum, (decimal)DrawBarCode.Interval));

                // 恢复序列化样式
                int styleIndex = 0;
                // Matched by enum value, not label, so the saved style is found under either
                // language. If nothing matches, the first style is used.
                for (int i = 0; i < serialNumberStyles.Count; i++)
                {
                    if (serialNumberStyles.ElementAt(i).Value == (int)DrawBarCode.SNStyle)
                    {
                        styleIndex = i;
                        break;
                    }
                }
                cmbSerialStyle.SelectedIndex = styleIndex;

                // These writes raise the preview handlers only if they are already attached; the
                // explicit call below covers the case where they are not.
                txtSerialStart.Text = DrawBarCode.StartValue ?? "";
                txtSerialEnd.Text = DrawBarCode.EndValue ?? "";
                txtSerialPrefix.Text = DrawBarCode.PrefixContent ?? "";
                txtSerialSuffix.Text = DrawBarCode.SuffixContent ?? "";

                // Read-only, because in this mode the text is generated from the serial fields.
                tbContent.ReadOnly = true;
                tbContent.Visible = true;
                label13.Visible = true;
                pnlSerial.Visible = true;
                nudBarCode.Enabled = false;

                // 移动内容框
                tbContent.Location = new Point(74, 235);
                label13.Location = new Point(35, 245);

                // 主动触发初始预览并定位文本框
                UpdateSerialPreviewAndFocus();
            }

            // Reattached only after _width and _height hold the loaded size.
            nubWidth.ValueChanged += nubWidth_ValueChanged;
            nubHeight.ValueChanged += nubHeight_ValueChanged;
        }

        /// <summary>
        /// Builds a fresh DrawBarCode with default ZXing encoding options, a fill format whose
        /// LineStyle is None, and a copy of the area's default colours.
        /// </summary>
        protected override void CreateNewDrawObject()
        {
            // New element. AutoScaleHumanText is turned on only for barcodes created here.
            DrawObject = new DrawBarCode
            {
                BarcodeOptions = new ZXing.Common.EncodingOptions(),
                AutoScaleHumanText = true
            };

            DrawObject.FillFormat.LineStyle = LineStyle.None;

            // Cloned so later edits to this element do not change the area default.
            DrawObject.ColorFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
        }

        #region 对象变量/具名变量

        /// <summary>
        /// 初始化对象变量数据源选项
        /// </summary>
        private void InitializeObjectValueOptions()
        {
            // The list is rebuilt from scratch on each call. Index is the item's position in
            // drawArea.items right now. CbSelectedObject_SelectedIndexChanged uses it directly, so
            // the list must be rebuilt after the canvas changes.
            _objectNameList = new List<ObjectValueDisplayItem>();

            try
            {
                // A missing document or area leaves the list and the combo empty.
                DrawArea drawArea = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
                if (drawArea == null || drawArea.items == null)
                {
                    cbSelectedObject.Items.Clear();
                    return;
                }

                for (int i = 0; i < drawArea.items.Count; i++)
                {
                    DrawObject item = drawArea.items[i];
                    if (item == null) continue;
                    // The element being edited is left out so it cannot reference itself.
                    if (item == DrawBarCode) continue;

                    // 使用 GetType 与属性名检查，排除自身
                    var nameProp = item.GetType().GetProperty("Name");
                    // Name is read by reflection, so any item type with a Name property is listed.
                    // Unnamed items show as "(未命名)" but store "".
                    if (nameProp != null)
                    {
                        // A Name property that does not hold a string reads as "".
                        string objName = (nameProp.GetValue(item, null) as string) ?? "";
                        string displayName = string.IsNullOrEmpty(objName)
                            ? item.GetType().Name + " - (未命名)"
                            : item.GetType().Name + " - " + objName;

                        // Index lets the selection handler fetch the item without another search,
                        // which ties the entry to the canvas order at build time.
                        _objectNameList.Add(new ObjectValueDisplayItem
                        {
                            TypeName = item.GetType().Name,
                            Name = objName,
                            Index = i,
                            DisplayName = displayName
                        });
                    }
                }
            }
            catch (Exception)
            {
                // Any failure yields an empty list rather than a partial one.
                _objectNameList = new List<ObjectValueDisplayItem>();
            }

            // 更新下拉框
            cbSelectedObject.Items.Clear();
            // After a rebuild nothing is selected until a caller sets SelectedIndex.
            foreach (var item in _objectNameList)
            {
                cbSelectedObject.Items.Add(item);
            }
        }

        /// <summary>
        /// 条形码对象变量选择变化时更新内容与条码数据源
        /// </summary>
        private void CbSelectedObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            ObjectValueDisplayItem selectedItem = cbSelectedObject.SelectedItem as ObjectValueDisplayItem;

            // No selection, no area or no item all blank both the box and the element content.
            if (selectedItem == null) { tbContent.Text = ""; DrawBarCode.Content = ""; return; }
            try
            {
                DrawArea drawArea = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
                if (drawArea == null || drawArea.items == null) { tbContent.Text = ""; DrawBarCode.Content = ""; return; }

                // The stored Index is used as is. An index past the end of items throws
                // ArgumentOutOfRangeException, and the catch blanks the content.
                DrawObject customObj = drawArea.items[selectedItem.Index];
                if (customObj == null) { tbContent.Text = ""; DrawBarCode.Content = ""; return; }

                // Content is written to the element at once, before OK.
                string content = NdsReadObjectContent(customObj);
                tbContent.Text = content;
                DrawBarCode.Content = content;
            }
            catch (Exception)
            {
                tbContent.Text = "";
                DrawBarCode.Content = "";
            }
        }

        /// <summary>
        /// 初始化具名变量数据源选项
        /// </summary>
        private void InitializeNamedVariableOptions()
        {
            // Clearing the items drops any selection. That fires
            // cbSelectedVariable_SelectedIndexChanged, which blanks content.
            cbSelectedVariable.Items.Clear();
            // Variables belong to the project, not to the page, so every page's barcodes share one
            // table.
            var variables = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
            if (variables == null || variables.Count == 0)
            {
                cbSelectedVariable.SelectedIndex = -1;
                return;
            }

            // Keys are listed in the order the table enumerates them.
            foreach (var key in variables.Keys)
            {
                cbSelectedVariable.Items.Add(key);
            }

            int varIndex = -1;
            if (!string.IsNullOrEmpty(DrawBarCode.SelectedVariableName))
            {
                for (int i = 0; i < cbSelectedVariable.Items.Count; i++)
                {
                    if ((string)cbSelectedVariable.Items[i] == DrawBarCode.SelectedVariableName)
                    {
                        varIndex = i;
                        break;
                    }
                }
            }
            // -1 when the saved name is gone. A change of index fires
            // cbSelectedVariable_SelectedIndexChanged, which writes the value, or "", into
            // Content.
            cbSelectedVariable.SelectedIndex = varIndex;
        }

        /// <summary>
        /// Copies the chosen variable's value into both the box and the element, so the element
        /// shows the choice before OK.
        /// </summary>
        private void cbSelectedVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            var variables = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
            // Items are added as strings, so the cast gives the key, or null when nothing is
            // selected.
            string name = cbSelectedVariable.SelectedItem as string;
            string value;
            // An unknown name or a missing variables table blanks content.
            if (name != null && variables != null && variables.TryGetValue(name, out value))
            {
                tbContent.Text = value;
                DrawBarCode.Content = value;
            }
            else
            {
                tbContent.Text = "";
                DrawBarCode.Content = "";
            }
        }

        /// <summary>
        /// 新增具名变量（点 [+] 弹窗）
        /// </summary>
        private void btnAddVariable_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the using block ends, after its name and value have been
            // read.
            using (VelnoTix.DialogForms.NamedVariableForm dlg = new VelnoTix.DialogForms.NamedVariableForm())
            {
                // Cancel or close leaves the variable table and the current selection untouched.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                var variables = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
                if (variables == null)
                    return;

                // Indexer assignment, so an existing name gets the new value instead of a second
                // entry.
                variables[dlg.VariableName] = dlg.VariableValue;
                // The list is rebuilt, then the new name is selected, which writes its value into
                // Content.
                InitializeNamedVariableOptions();
                // Rebuilding the list first reselects the element's saved variable name. This loop
                // then moves the selection to the name just added.
                for (int i = 0; i < cbSelectedVariable.Items.Count; i++)
                {
                    if ((string)cbSelectedVariable.Items[i] == dlg.VariableName)
                    {
                        cbSelectedVariable.SelectedIndex = i;
                        break;
                    }
                }

                // Other barcodes that reference the same name pick up the value at once.
                PropagateNamedVariableReferences();
            }
        }
        #endregion

        /// <summary>
        /// Writes the settings back to the element: format and options, count, alignment, mm
        /// geometry converted by DPI, text visibility and size, vertical offset, and rotation with
        /// a possible width and height swap. Matrix formats are then made square. Last come the
        /// base save and the three propagation passes.
        /// </summary>
        protected override void SaveDrawObjectProperty()
        {
            // Captured before the swap below; the rotation logic uses these copies.
            decimal height = nubHeight.Value;
            decimal width = nubWidth.Value;
            // These are the form's properties from the last protocol selection. Nothing is read
            // from the list here.
            DrawBarCode.BarcodeFormat = BarcodeFormat;
            DrawBarCode.BarcodeFormatEx = BarcodeFormatEx;
            // The element receives the options object. PureBarcode is then set on that same object
            // just below.
            DrawBarCode.BarcodeOptions = BarcodeOptions;

            // In serial mode Count is left as the serial logic set it.
            if (NdsCurrentType != DataSourceType.Serial)
                DrawBarCode.Count = (int)nudBarCode.Value;

            // With no alignment selected, 1 is used.
            if (cbbAlign.SelectedIndex == -1) DrawBarCode.Align = 1; else DrawBarCode.Align = cbbAlign.SelectedIndex;

            // Starts from the current bounds, so a side whose box reads 0 keeps its old size.
            RectangleF rect = DrawBarCode.Bounds;
            float dpi = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            // The mm boxes go back to drawing units by multiplying with DPI.
            rect.X = (float)((float)nubX.Value * dpi);
            rect.Y = (float)((float)nubY.Value * dpi);
            if (nubWidth.Value != 0) rect.Width = (float)width * (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            if (nubHeight.Value != 0) rect.Height = (float)height * (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);

            if (DrawBarCode.BarcodeOptions != null)
            {
                // For these formats the human-readable text is hidden, whatever cbbPlace says.
                if (DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.DATA_MATRIX || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.AZTEC)
                {
                    DrawBarCode.BarcodeOptions.PureBarcode = true;
                }
                else
                {
                    // cbbPlace position 0 shows the text, and any other position hides it.
                    DrawBarCode.BarcodeOptions.PureBarcode = (cbbPlace.SelectedIndex == 0 ? false : true);
                }
            }

            // Each position maps to one multiplier. With no selection (-1) none of these match and
            // CharSize keeps its value.
            if (cbbSize.SelectedIndex == 0) DrawBarCode.CharSize = 0.2f;
            if (cbbSize.SelectedIndex == 1) DrawBarCode.CharSize = 0.5f;
            if (cbbSize.SelectedIndex == 2) DrawBarCode.CharSize = 0.8f;
            if (cbbSize.SelectedIndex == 3) DrawBarCode.CharSize = 1;
            if (cbbSize.SelectedIndex == 4) DrawBarCode.CharSize = 1.5f;
            if (cbbSize.SelectedIndex == 5) DrawBarCode.CharSize = 2;
            if (cbbSize.SelectedIndex == 6) DrawBarCode.CharSize = 2.5F;
            if (cbbSize.SelectedIndex == 7) DrawBarCode.CharSize = 3;

            float dpi2 = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            // Truncated to int after scaling. A 0 in the box gives exactly 0.
            if (nubVertical.Value != 0) DrawBarCode.Excursion = (int)((float)nubVertical.Value * dpi2);
            else
            {
                DrawBarCode.Excursion = 0f;
            }

            // isRotate becomes true for an element now at 0 or 180 and false for one at 90 or 270.
            // This replaces whatever value another dialog instance left in the static.
            isRotate = !(DrawObject.RotationAngle == RotationAngle.Angle90 || DrawObject.RotationAngle == RotationAngle.Angle270);
            for (int i = 0; i < grbRotate.Controls.Count; i++)
            {
                RadioButton rb = grbRotate.Controls[i] as RadioButton;
                if (rb.Checked)
                {
                    // The group allows one checked button, so at most one angle is written.
                    DrawObject.RotationAngle = (RotationAngle)Convert.ToInt32(rb.Tag);
                }
            }
            DrawBarCode._IsKeep = ckbKeep.Checked;
            DrawBarCode._Is690 = chk690.Checked;
            DrawBarCode.ShowStartEndChars = cbkShowStartEndChars.Checked;

            // Whether width and height swap depends on isRotate, set above from the element's
            // angle before this save. A save at 90 or 270 from 0 or 180 (flag true) swaps the two
            // and clears the flag. A save at 90 or 270 from 90 or 270 applies the boxes as they
            // are. Saving at 0 or 180 with the flag cleared swaps back and sets it again. Example:
            // boxes of 40 x 10 saved at 90 from 0 give a 10 x 40 rectangle, times DPI.
            if (DrawObject.RotationAngle == RotationAngle.Angle90 || DrawObject.RotationAngle == RotationAngle.Angle270)
            {
                if (isRotate)
                {
                    isRotate = false;
                    rect.Width = (float)(Convert.ToDouble(height) * (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI));
                    rect.Height = (float)(Convert.ToDouble(width) * (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI));
                }
                else
                {
                    isRotate = false;
                    rect.Width = (float)(Convert.ToDouble(width) * (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI));
                    rect.Height = (float)(Convert.ToDouble(height) * (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI));
                }
            }
            else
            {
                if (isRotate)
                {
                    // For 0 and 180 with the flag set, the boxes are applied unless the reference
                    // size is zero.
                    if (_width != 0) rect.Width = (float)(Convert.ToDouble(width) * (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI));
                    if (_height != 0) rect.Height = (float)(Convert.ToDouble(height) * (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI));
                }
                else
                {
                    // Reached only with the flag false, which the computation above gives for an
                    // element that stood at 90 or 270 before this save and is now saved at 0 or
                    // 180.
                    isRotate = true;
                    rect.Width = (float)(Convert.ToDouble(height) * (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI));
                    rect.Height = (float)(Convert.ToDouble(width) * (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI));
                }
            }

            float newRect;
            // These formats are made square using the larger side, so 30 x 20 becomes 30 x 30.
            // This runs after the swap, so the result is the same either way.
            if (DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.DATA_MATRIX || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.AZTEC)
            {
                rect.Height = newRect = Math.Max(rect.Height, rect.Width);
                rect.Width = newRect;
            }

            if (DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.PDF417 || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.MAXCODE || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.EAN14 || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.DATAMATRIX)
            {
                rect.Height = newRect = Math.Max(rect.Height, rect.Width);
                rect.Width = newRect;
            }
            // Bounds are set once, after rotation and squaring.
            DrawBarCode.SetBounds(rect);

            // The base save runs before propagation, so other elements read this element's new
            // values. Then object references, named variables and new-data-source references are
            // pushed out, in that order.
            base.SaveDrawObjectProperty();
            PropagateObjectValueReferences();
            PropagateNamedVariableReferences();
            PropagateNewDataSourceReferences();
        }
        #endregion

        /// <summary>
        /// 修改当前条形码对象后，同步更新引用其他对象的条形码对象内容
        /// 引用链逐轮同步，最多迭代10轮
        /// </summary>
        private void PropagateObjectValueReferences()
        {
            // Barcodes in ObjectValue mode copy the content of the item they name. A pass repeats
            // while anything changed, so a chain A -> B -> C settles over several passes, and the
            // cap of 10 ends reference cycles. Exceptions are swallowed, and updates made before
            // the exception stay in place.
            try
            {
                DrawArea drawArea = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
                if (drawArea == null || drawArea.items == null) return;

                bool anyChanged = false;
                bool changed = true;
                int maxLevels = 10;
                int level = 0;

                while (changed && level < maxLevels)
                {
                    changed = false;
                    level++;

                    for (int i = 0; i < drawArea.items.Count; i++)
                    {
                        DrawBarCode bc = drawArea.items[i] as DrawBarCode;
                        if (bc == null) continue;
                        if (bc.SourceType != DataSourceType.ObjectValue) continue;  // 手动/Excel/Serial均不参与递归同步

                        // Looked up by Name. The first item with that name wins, and a barcode
                        // never matches itself.
                        string refName = bc.SelectedObjectName;
                        DrawObject refObj = null;
                        if (!string.IsNullOrEmpty(refName))
                        {
                            for (int j = 0; j < drawArea.items.Count; j++)
                            {
                                DrawObject candidate = drawArea.items[j];
                                if (candidate == null || candidate == bc) continue;

                                var propInfo = candidate.GetType().GetProperty("Name");
                                if (propInfo == null) continue;

                                string name = (propInfo.GetValue(candidate, null) as string) ?? "";
                                if (name == refName)
                                {
                                    refObj = candidate;
                                    break;
                                }
                            }
                        }

                        // If the referenced item is gone, content, index and name are cleared.
                        // This counts as a change, so dependents update on the next pass.
                        if (refObj == null)
                        {
                            // 被引用对象已被删除 → 清空条形码内容
                            if (!string.IsNullOrEmpty(bc.Content) || !string.IsNullOrEmpty(bc.SelectedObjectName))
                            {
                                bc.Content = "";
                                bc.SelectedObjectIndex = -1;
                                bc.SelectedObjectName = "";
                                bc.InitBitmap();
                                anyChanged = true;
                                changed = true;
                            }
                            continue;
                        }

                        // The same reader the object picker uses, so propagated content matches
                        // what the dialog showed for that item.
                        string newContent = BasePropertyForm.NdsReadObjectContent(refObj);

                        // The bitmap is rebuilt only on a real change, which is also what lets the
                        // passes stop.
                        if (bc.Content != newContent)
                        {
                            // The bitmap is rebuilt on the dependent barcode so its canvas image
                            // matches the new content before the single repaint at the end.
                            bc.Content = newContent;
                            bc.InitBitmap();
                            anyChanged = true;
                            changed = true;
                        }
                    }
                }

                // The area is repainted once, at the end.
                if (anyChanged)
                {
                    drawArea.Invalidate();
                }
            }
            catch (Exception)
            {
                // 静默忽略
            }
        }

        /// <summary>
        /// 把当前画布里所有引用了这些具名变量的条形码对象，根据最新的内容更新进去
        /// </summary>
        private void PropagateNamedVariableReferences()
        {
            // One pass is enough, because a variable's value does not depend on other barcodes. A
            // missing table or unknown name clears both the content and the stored name.
            try
            {
                DrawArea drawArea = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
                if (drawArea == null || drawArea.items == null) return;

                // A null table sends every barcode in variable mode down the clearing branch.
                var variables = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;

                bool anyChanged = false;
                for (int i = 0; i < drawArea.items.Count; i++)
                {
                    DrawBarCode bc = drawArea.items[i] as DrawBarCode;
                    if (bc == null) continue;

                    if (bc.SourceType != DataSourceType.NamedVariable) continue;

                    string refName = bc.SelectedVariableName;
                    string value;
                    if (string.IsNullOrEmpty(refName) || variables == null || !variables.TryGetValue(refName, out value))
                    {
                        if (!string.IsNullOrEmpty(bc.Content) || !string.IsNullOrEmpty(bc.SelectedVariableName))
                        {
                            bc.Content = "";
                            // Once the stored name is cleared, the barcode stays blank even if a
                            // variable of that name is added again later.
                            bc.SelectedVariableName = "";
                            bc.InitBitmap();
                            anyChanged = true;
                        }
                        continue;
                    }

                    if (bc.Content != value)
                    {
                        bc.Content = value;
                        bc.InitBitmap();
                        anyChanged = true;
                    }
                }
                if (anyChanged)
                {
                    drawArea.Invalidate();
                }
            }
            catch (Exception)
            {
                // 静默忽略
            }
        }

        /// <summary>
        /// Rebuilds the preview and the page state for the chosen protocol. That covers a new ZXing
        /// writer, the form's BarcodeFormat, BarcodeFormatEx and BarcodeOptions, MaxLength and the
        /// description labels, which options are enabled, and tbContent reloaded from the element.
        /// </summary>
        private void lbProtocols_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 释放旧对象避免泄漏
            if (_bitmap != null) { _bitmap.Dispose(); }
            // The old preview is disposed before a new one is made. Null also stops
            // panelPreview_Paint from drawing a disposed image if generation fails.
            _bitmap = null;

            // With no item selected, the old preview is already gone and nothing else changes.
            if (lbProtocols.SelectedItem == null) return;

            // A new writer each time means options set for an earlier protocol, such as the
            // PDF_417 size, do not carry over.
            _barcodeWriter = new BarcodeWriter();
            if (!_bInit)
            {
                tbContent.Text = "";
            }
            // Sample data for the preview only; it is never written to the element.
            string value = "0123456789";
            BarcodeFormatExVO vo = lbProtocols.SelectedItem as BarcodeFormatExVO;
            string 用途 = "";
            string 格式 = "";
            string 字符 = "";
            string 位数 = "";
            // Set in both branches. For extended entries it is the default format value, which is
            // how those entries are recognised.
            _barcodeWriter.Format = vo.Format;

            // Reset from the element before a format below may force it on.
            ckbKeep.Checked = DrawBarCode._IsKeep;
            // Alignment is unlocked first. EAN_13 and EAN_8 lock it again in the ZXing branch.
            cbbAlign.Enabled = true;
            // Entries whose ZXing format is the default carry their type in FormatEx and are drawn
            // by the other generators. All others go through ZXing's BarcodeWriter.
            if (vo.Format == default(BarcodeFormat) && vo.FormatEx >= 0)
            {
                try
                {
                    #region 生成各种条形码预览图片

                    // Passed by ref; the value is not read again in this method.
                    int rotationAngle = 2;
                    // Set before generating, so the form's BarcodeFormatEx follows the selection
                    // even if generation throws.
                    BarcodeFormatEx = vo.FormatEx;
                    // An extended format without a case here leaves _bitmap null, so the panel
                    // shows no preview for it.
                    switch (vo.FormatEx)
                    {
                        case BarcodeFormatEx.CODE128:
                            value = "12345678";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.UPCA:
                            value = "12";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.EAN14:
                            value = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 50, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;

                        case BarcodeFormatEx.UPC_E0:
                            value = "12345";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;

                        case BarcodeFormatEx.GS1_CODE128:
                            value = "ABC123";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.CODABLOCK_F:
                            value = "A-123(B)";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.MICROQR:
                            value = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.PLESSEY:
                            value = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.PLANET:
                            value = "12345";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;

                        case BarcodeFormatEx.EAN_8:
                            value = "1234567890";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;

                        case BarcodeFormatEx.EAN_13:
                            value = "123456789";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;

                        case BarcodeFormatEx.UPC_A_2digit:
                            value = "12345678";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.EAN128:
                            value = "1234567890";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;

                        case BarcodeFormatEx.ISBN:
                            value = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;

                        case BarcodeFormatEx.EAN82:
                            value = "12345678900";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;

                        case BarcodeFormatEx.Postnet:
                            value = "12345";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.ITF_14:
                            value = "12345";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.PDF417:
                            value = "12345";
                            // These formats use a square 100 x 100 preview instead of the 200 x 50
                            // used by the others.
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 100, 100, BarcodeFormatEx, false, 10f, 0f, 1, true);
                            break;
                        case BarcodeFormatEx.DPD:
                            value = "12345";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.MAXCODE:
                            value = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 100, 100, BarcodeFormatEx, false, 10f, 0f, 1, true);
                            break;
                        case BarcodeFormatEx.DATAMATRIX:
                            value = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 100, 100, BarcodeFormatEx, false, 10f, 0f, 1, true);
                            break;
                        case BarcodeFormatEx.GS1_DATAMATRIX:
                            value = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.ISBT128:
                            value = "W12340412345600";
                            // ISBT128 and TLC39 use their own image helpers instead of
                            // ZintBarcodeGenerator.
                            _bitmap = ISBT128Util.GetISBT128Image(value, "Arial", 20, 200, 50);
                            break;
                        case BarcodeFormatEx.TLC39:
                            value = "123456";
                            _bitmap = TLC39Util.GetTlc39Image(value, "T", 200, 50, 0);
                            break;
                        case BarcodeFormatEx.AZTEC:
                            value = "10614141999993";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                        case BarcodeFormatEx.LOGMARS:
                            value = "123456789";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(out rotationAngle, value, 200, 50, BarcodeFormatEx, true, 10f, 0f, 1, false);
                            break;
                    }

                    if (DrawObject != null)
                    {
                        // The element's content replaces the blank set at the top, so changing
                        // protocol keeps the stored text in the box.
                        tbContent.Text = DrawBarCode.Content;
                    }
                    // These formats get a 60-high multiline box with a vertical scrollbar. The 690
                    // option and the start and stop character option are turned off.
                    if (vo.FormatEx == BarcodeFormatEx.TLC39 || vo.FormatEx == BarcodeFormatEx.DATAMATRIX || vo.FormatEx == BarcodeFormatEx.MAXCODE || vo.FormatEx == BarcodeFormatEx.DPD || vo.FormatEx == BarcodeFormatEx.PDF417 || vo.FormatEx == BarcodeFormatEx.ITF_14 || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.EAN14)
                    {
                        tbContent.Multiline = true;
                        tbContent.Height = 60;
                        tbContent.ScrollBars = ScrollBars.Vertical;
                        chk690.Enabled = false;
                        // 这些二维条码协议强制等比例缩放，直接写死强制勾选
                        ckbKeep.Checked = true;
                        // Keep-ratio is forced on and locked. ckbKeep_CheckedChanged writes it to
                        // the element at once.
                        ckbKeep.Enabled = false;
                        cbkShowStartEndChars.Enabled = false;
                        grbSpecialOptions.Visible = false;
                    }
                    else if (vo.FormatEx == BarcodeFormatEx.CODABAR)
                    {
                        // CODABAR is the extended entry that enables the start and stop character
                        // option and shows its group.
                        chk690.Enabled = true;
                        tbContent.Multiline = false;
                        tbContent.Height = 30;
                        tbContent.ScrollBars = ScrollBars.None;
                        cbkShowStartEndChars.Enabled = true;
                        grbSpecialOptions.Visible = true;
                    }
                    else
                    {
                        chk690.Enabled = true;
                        tbContent.Multiline = false;
                        tbContent.Height = 30;
                        tbContent.ScrollBars = ScrollBars.None;
                        cbkShowStartEndChars.Enabled = false;
                        grbSpecialOptions.Visible = false;
                    }
                    // Options come from the fresh writer, so the extended formats carry default
                    // ZXing options to the element.
                    BarcodeOptions = _barcodeWriter.Options;
                    #endregion
                }
                catch (Exception ex)
                {
                    // Generation errors are reported and no preview bitmap is set.
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Auto marks a ZXing entry. InitViewByDrawObject skips Auto when it matches by
                // FormatEx, so such elements are found through their ZXing format.
                BarcodeFormatEx = BarcodeFormatEx.Auto;
                // Each case fills the description labels and sets the starting MaxLength. Some
                // cases also pick a sample the format can encode, replacing the default
                // "0123456789".
                switch (vo.Format)
                {
                    case BarcodeFormat.CODE_39:
                        用途 = "工业字段";
                        格式 = "一维";
                        字符 = "0-9 A-Z $ / % + - .空格";
                        位数 = "1-250";
                        // MaxLength is the starting limit. tbContent_TextChanged raises it for
                        // all-digit text in some 2D formats.
                        tbContent.MaxLength = 250;
                        break;
                    case BarcodeFormat.CODE_93:
                        用途 = "工业字段";
                        格式 = "一维";
                        字符 = "0-9 A-Z $ / % + - .空格";
                        位数 = "1-250";
                        tbContent.MaxLength = 250;
                        break;
                    case BarcodeFormat.CODE_128:
                        用途 = "邮寄和分布";
                        格式 = "一维";
                        字符 = "所有ASCII字符";
                        位数 = "1-250";
                        tbContent.MaxLength = 250;
                        break;
                    case BarcodeFormat.CODABAR:
                        用途 = "邮寄和发布管理";
                        格式 = "一维";
                        字符 = "0-9 A-D $ / : + - .";
                        位数 = "3-250";
                        tbContent.MaxLength = 250;
                        break;
                    case BarcodeFormat.ITF:
                        用途 = "邮寄和分布";
                        格式 = "一维";
                        字符 = "0-9";
                        位数 = "1-250";
                        tbContent.MaxLength = 250;
                        break;
                    case BarcodeFormat.UPC_A:
                        用途 = "邮寄和分布";
                        格式 = "一维";
                        字符 = "0-9";
                        位数 = "11 + 1(检查位数)";
                        // The UPC and EAN cases use samples whose length suits the format, since
                        // the writer rejects other lengths.
                        value = "01234567899";
                        tbContent.MaxLength = 11;
                        break;
                    case BarcodeFormat.UPC_E:
                        用途 = "邮寄和分布";
                        格式 = "一维";
                        字符 = "0-9";
                        位数 = "7 + 1(检查位数)";
                        value = "01234565";
                        tbContent.MaxLength = 7;
                        break;
                    case BarcodeFormat.EAN_8:
                        用途 = "邮寄和分布";
                        格式 = "一维";
                        字符 = "0-9";
                        位数 = "1 + 6 + 1(检查位数)";
                        value = "0123456";
                        tbContent.MaxLength = 7;
                        // EAN_8 and EAN_13 fix alignment at position 1, centre, and lock the
                        // combo.
                        cbbAlign.SelectedIndex = 1;
                        cbbAlign.Enabled = false;
                        break;
                    case BarcodeFormat.EAN_13:
                        // This case widens the writer. PDF_417 replaces the options wholesale, and
                        // the other cases keep the writer defaults.
                        _barcodeWriter.Options.Width = 200;
                        用途 = "邮寄,分布和发布";
                        格式 = "一维";
                        字符 = "0-9";
                        位数 = "12 + 1(检查位数)";
                        value = "012345678999";
                        tbContent.MaxLength = 13;
                        cbbAlign.SelectedIndex = 1;
                        cbbAlign.Enabled = false;
                        break;
                    case BarcodeFormat.QR_CODE:
                        用途 = "一般";
                        格式 = "二维(矩阵)";
                        字符 = "所有字符";
                        位数 = "1-1817,(纯数字时最大为7089)";
                        tbContent.MaxLength = 1817;

                        // QR_CODE 强制等比例缩放，直接写死强制勾选
                        ckbKeep.Checked = true;
                        ckbKeep.Enabled = false;
                        break;
                    case BarcodeFormat.DATA_MATRIX:
                        用途 = "电子";
                        格式 = "二维(矩阵)";
                        字符 = "所有字符";
                        位数 = "1-777,(纯数字时最大为3116)";
                        tbContent.MaxLength = 777;

                        // DATA_MATRIX 强制等比例缩放，直接写死强制勾选
                        ckbKeep.Checked = true;
                        ckbKeep.Enabled = false;
                        break;
                    case BarcodeFormat.AZTEC:
                        用途 = "一般";
                        格式 = "二维(矩阵)";
                        字符 = "所有字符";
                        位数 = "1-3067,(纯数字时最大为3832)";
                        tbContent.MaxLength = 3067;

                        // 强制等比例缩放，直接写死强制勾选
                        ckbKeep.Checked = true;
                        ckbKeep.Enabled = false;
                        break;
                    case BarcodeFormat.PDF_417:
                        _barcodeWriter.Options = new EncodingOptions
                        {
                            Width = 255,
                            Height = 60
                        };
                        用途 = "邮寄和分布";
                        格式 = "二维(静态)";
                        字符 = "所有字符";
                        位数 = "1-1850,(纯数字时最大为2710)";
                        value = "08652560";
                        tbContent.MaxLength = 1850;
                        break;
                }
                // The describe label adds a fixed suffix to the display name. The other labels
                // take the case values, and stay blank for formats without a case.
                lab_describe.Text = vo.DisplayName + "描述";
                lab_use.Text = 用途;
                lab_format.Text = 格式;
                lab_character.Text = 字符;
                lab_bit.Text = 位数;


                // Multiline formats clear AcceptButton. With no default button, Enter in a
                // multiline TextBox adds a new line instead of pressing OK.
                if (vo.Format == BarcodeFormat.DATA_MATRIX || vo.Format == ZXing.BarcodeFormat.PDF_417 || vo.Format == ZXing.BarcodeFormat.QR_CODE || vo.Format == ZXing.BarcodeFormat.AZTEC)
                {
                    AcceptButton = null;
                    KeyPreview = true;
                    tbContent.Multiline = true;
                    tbContent.Height = 60;
                    tbContent.ScrollBars = ScrollBars.Vertical;
                    chk690.Enabled = false;
                    cbkShowStartEndChars.Enabled = false;
                    grbSpecialOptions.Visible = false;

                }
                else if (vo.Format == BarcodeFormat.CODE_39)
                {
                    // CODE_39 is the ZXing entry that enables the start and stop character option
                    // and shows its group.
                    chk690.Enabled = true;
                    tbContent.Multiline = false;
                    tbContent.Height = 30;
                    tbContent.ScrollBars = ScrollBars.None;
                    cbkShowStartEndChars.Enabled = true;
                    grbSpecialOptions.Visible = true;
                }
                else
                {
                    chk690.Enabled = true;
                    tbContent.Multiline = false;
                    tbContent.Height = 30;
                    tbContent.ScrollBars = ScrollBars.None;
                    cbkShowStartEndChars.Enabled = false;
                    grbSpecialOptions.Visible = false;
                }
                if (DrawObject != null)
                {
                    tbContent.Text = DrawBarCode.Content;
                }


                // Format and options are copied before rendering, so they are set even if Write
                // throws.
                try
                {
                    BarcodeFormat = _barcodeWriter.Format;
                    BarcodeOptions = _barcodeWriter.Options;
                    // Write renders the sample value. A sample the format rejects shows the
                    // exception text and leaves no preview.
                    _bitmap = _barcodeWriter.Write(value);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Invalidated in both branches, so a failed generation also clears the old image from
            // the panel.
            panelPreview.Invalidate();
        }

        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
            // Null after a failed or missing generation, so nothing is drawn.
            if (_bitmap == null) return;

            Graphics graphics = e.Graphics;
            // Centered. An image larger than the panel is clipped evenly on both sides: with the
            // panel 191 wide and the image 200 wide, x = 95 - 100 = -5.
            Point point = new Point(panelPreview.Bounds.Width / 2 - _bitmap.Width / 2, panelPreview.Bounds.Height / 2 - _bitmap.Height / 2);
            graphics.DrawImage(_bitmap, point);
        }
        private void BarCodeDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The OK path validates and commits. Any failure sets e.Cancel so the dialog stays
            // open.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // 用 NewDataSource 唯一编辑面板的当前类型判断（SourceType 在 SaveNewDataSourceState 阶段才更新）
                    bool isExcel = NdsCurrentType == DataSourceType.BdExcel;
                    bool isSerial = NdsCurrentType == DataSourceType.Serial;
                    bool isObject = NdsCurrentType == DataSourceType.ObjectValue;
                    bool isVariable = NdsCurrentType == DataSourceType.NamedVariable;

                    // 验证内容是否为空 - Excel/Serial 数据不需要验证手动输入的内容
                    if (!isExcel && !isSerial && string.IsNullOrEmpty(DrawBarCode.Content))
                    {
                        // Excel and serial modes produce content per row or per step, so an empty
                        // current value is allowed.
                        MessageBox.Show(MultiLanguage.GetContorlText("条形码/二维码内容不能为空。"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }

                    // VerifyDbBarcode and ValidateCodeFormat both show their own message, so true
                    // here only means keep the dialog open. Object mode skips both, since its
                    // content is copied from another item.
                    if (!isExcel && !isSerial && !isObject && VerifyDbBarcode(DrawBarCode.Content))
                    {
                        e.Cancel = true;
                        return;
                    }

                    // ValidateCodeFormat returns true when the content is invalid, the same as
                    // VerifyDbBarcode. It first copies DrawBarCode.Content into the box, so it
                    // checks the stored content, not what was last typed. On success it writes any
                    // normalised text back through NewDataSourceContent.
                    if (!isSerial && !isExcel && !isObject && ValidateCodeFormat())
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Copied again here, so the format matches the protocol selected at the moment
                    // OK was pressed.
                    BarcodeFormat = _barcodeWriter.Format;

                    Rectangle r = Rectangle.Round(MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.PaperAvailableBounds);
                    r.Offset(2, 1);

                    BarcodeOptions = _barcodeWriter.Options;

                    // Excel binding needs data and a chosen column. Excel mode without them goes
                    // to the else branch and is saved as SingleContent.
                    if (isExcel && _excelData != null && _excelSelectedColumnIndex >= 0)
                    {
                        // IsBdExcel and SourceType are set together, so the next
                        // InitViewByDrawObject restores Excel mode from both.
                        DrawBarCode.IsBdExcel = true;
                        DrawBarCode.SourceType = DataSourceType.BdExcel;
                        // Only one column is stored. The merged multi-column check in
                        // ValidateCodeFormat applies only to lists longer than one.
                        DrawBarCode.DataGridViewColumnIndexList = new List<int> { _excelSelectedColumnIndex };

                        // Shared state is overwritten. The print data, column name, connection
                        // globals and the project's DataBaseMessage all point at this file and
                        // column, so every Excel-bound element reads the same source.
                        if (ShareMemery.PrintExcel == null) ShareMemery.PrintExcel = new PrintExcelModel();
                        ShareMemery.PrintExcel.ExcelData = _excelData;
                        ShareMemery.PrintExcel.ColumnName = new List<string> { _excelSelectedColumnName };

                        GlobalParam.Category = DBCategory.Excel;
                        // The path goes into ConnectionString. TryAutoFillFromCanvasExcel reads it
                        // back later only when it is a rooted path.
                        GlobalParam.ConnectionString = _excelFilePath;
                        GlobalParam.TableName = null;

                        // Save the new Excel data symmetrically to how ExcelForm does it when user selects a new table name
                        PaintDocument document = MainForm.Instance.CurrentActivatedPaintDocument;
                        if (document != null)
                        {
                            if (document.CurrentPageVO != null)
                            {
                                document.CurrentPageVO.IsMultiStage = true;
                                document.CurrentPageVO.IncludeTitle = false;
                            }

                            if (document.ProjectVO != null)
                            {
                                // The column list holds just the selected name. FirstIsTitle is
                                // passed through from GlobalParam unchanged.
                                document.ProjectVO.DataBaseMessage = new DataBaseMessage(true, _excelFilePath, GlobalParam.TableName, GlobalParam.FirstIsTitle, new List<string> { _excelSelectedColumnName }, _excelData);
                            }

                            // The page VO is rebuilt after the project data changes.
                            document.BuildCurrentPageVO();
                        }

                        if (MainForm.Instance.m_excelForm != null)
                        {
                            // An open Excel window, if there is one, is pointed at the same table.
                            MainForm.Instance.m_excelForm.mainDataTable = _excelData;
                        }
                    }
                    else
                    {
                        // A save that is not a completed Excel binding clears the flag, so an
                        // element that was Excel-bound loses the binding when saved in another
                        // mode.
                        DrawBarCode.IsBdExcel = false;
                        // 序列化数据源不写数量与数据源类型
                        if (!isSerial)
                        {
                            DrawBarCode.Count = (int)nudBarCode.Value;

                            // Object and variable modes keep their type; everything else saved
                            // here becomes SingleContent.
                            DrawBarCode.SourceType = isObject ? DataSourceType.ObjectValue
                                                   : isVariable ? DataSourceType.NamedVariable
                                                   : DataSourceType.SingleContent;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception during commit keeps the dialog open.
                    MessageBox.Show(this, MultiLanguage.GetContorlText("输入错误！"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
            else
            {
                // On Cancel, a blank box gets the element content back, and the protocol list
                // returns to the position recorded at load.
                if (string.IsNullOrWhiteSpace(tbContent.Text)) tbContent.Text = DrawBarCode.Content;
                // Setting the index fires lbProtocols_SelectedIndexChanged, which rebuilds the
                // preview and the form's format properties for that position.
                lbProtocols.SelectedIndex = _index;
            }
        }

        /// <summary>
        /// 验证条形码格式，对内容进行验证修正并返回
        /// </summary>
        private bool ValidateCodeFormat()
        {
            #region 验证应用
            // 校正textbox中文本
            if (tbContent != null && tbContent.Text != (DrawBarCode.Content ?? "")) tbContent.Text = DrawBarCode.Content ?? "";

            // Excel数据源直接验证cells
            if (DrawBarCode.IsBdExcel)
            {
                // Excel rows are checked one by one from row 1; row 0 is skipped. A single column
                // is checked as is. Several merged columns are joined with "\n" and checked as one
                // string. Multi-column bindings that are not merged are not checked. Returns true
                // at the first bad row.
                if (DrawBarCode.DataGridViewColumnIndexList.Count == 1)
                {
                    // With IsBdExcel set, ShareMemery.PrintExcel and its table must exist, because
                    // the loop reads them directly.
                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            continue;
                        }
                        string s = ShareMemery.PrintExcel.ExcelData.Rows[i][DrawBarCode.DataGridViewColumnIndexList[0]].ToString();
                        {
                            // VerifyDbBarcode shows its own message, so the first bad cell
                            // produces one message and stops the scan.
                            if (VerifyDbBarcode(s))
                                return true;
                        }
                    }
                }
                else if (DrawBarCode.DataGridViewColumnIndexList.Count > 1 && DrawBarCode.IsMerge)
                {
                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            continue;
                        }
                        string s = "";
                        for (int mm = 0; mm < DrawBarCode.DataGridViewColumnIndexList.Count; mm++)
                        {
                            s += ShareMemery.PrintExcel.ExcelData.Rows[i][DrawBarCode.DataGridViewColumnIndexList[mm]].ToString() + "\n";
                        }
                        // The trailing "\n" is removed, so "A\nB\n" is checked as "A\nB".
                        s = s.TrimEnd('\n');
                        {
                            if (VerifyDbBarcode(s))
                                return true;
                        }
                    }
                }
                // Excel-bound elements return here and skip both the text-box checks and the
                // content write-back below.
                return false;
            }

            //有TextBox输入验证，若为空则验证Text
            if (!string.IsNullOrEmpty(tbContent.Text))
            {
                // The checks below use the lbProtocols position. Each failure shows a message,
                // switches to the data tab and returns true.
                if (lbProtocols.SelectedIndex == 0)
                {
                    // Uppercased first so lowercase input passes the uppercase-only pattern.
                    NormalizeTextBoxContentForBarcode();
                    if (!Regex.IsMatch(tbContent.Text.ToUpperInvariant(), "^[A-Z0-9 \\-\\.\\$/\\+%]+$") || tbContent.TextLength > 250)
                    {
                        MessageBox.Show("CODE39 仅支持大写字母、数字和部分符号： - . 空格 $ / + %", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tabControlMain.SelectedTab = NewDataSourceTabPage;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 3)
                {
                    NormalizeTextBoxContentForBarcode();
                    // Passes either start and stop letters A-D at both ends around at least one
                    // allowed character, or no letters at all. Example: A123B and 123 pass, A123
                    // fails.
                    if (!Regex.IsMatch(tbContent.Text.ToUpperInvariant(), "^(?:[A-D][0-9\\-\\$:\\/\\.\\+]+[A-D]|[0-9\\-\\$:\\/\\.\\+]+)$") || tbContent.TextLength > 250)
                    {
                        MessageBox.Show("Codabar 仅支持数字、部分符号 - $ : / . +，起始/终止符 A-D 只能位于首尾", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tabControlMain.SelectedTab = NewDataSourceTabPage;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 18)
                {
                    NormalizeTextBoxContentForBarcode();
                    if (!Regex.IsMatch(tbContent.Text.ToUpperInvariant(), "^[0-9A-F]+$"))
                    {
                        MessageBox.Show("Plessey 仅支持数字和大写字母 A-F", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tabControlMain.SelectedTab = NewDataSourceTabPage;
                        return true;
                    }
                }
                else
                {
                    #region 参数验证

                    // Position 4 needs an even length. Positions 5, 6 and 7 need exactly 11, 7 and
                    // 7 characters.
                    if (lbProtocols.SelectedIndex == 4 && tbContent.TextLength % 2 != 0)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("输入长度必须是偶数"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tabControlMain.SelectedTab = NewDataSourceTabPage;
                        return true;
                    }
                    // Example: 01234567890 (11 characters) passes this check and 0123456789 (10)
                    // fails.
                    if (lbProtocols.SelectedIndex == 5 && tbContent.TextLength != 11)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("输入长度必须为11位"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tabControlMain.SelectedTab = NewDataSourceTabPage;
                        return true;
                    }

                    if (lbProtocols.SelectedIndex == 6 && tbContent.TextLength != 7)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("输入长度必须为7位"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tabControlMain.SelectedTab = NewDataSourceTabPage;
                        return true;
                    }

                    if (lbProtocols.SelectedIndex == 7 && tbContent.TextLength != 7)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("输入长度必须为7位"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tabControlMain.SelectedTab = NewDataSourceTabPage;
                        return true;
                    }

                    // Accepts 12 or 13 characters.
                    if (lbProtocols.SelectedIndex == 8 && (tbContent.TextLength <= 11 || tbContent.TextLength > 13))
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("输入长度必须是12位"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tabControlMain.SelectedTab = NewDataSourceTabPage;
                        return true;
                    }

                    if (lbProtocols.SelectedIndex == 10)
                    {
                        // Bytes in the system ANSI encoding. Any byte above 128 rejects the text,
                        // which catches double-byte characters.
                        byte[] cnByte = Encoding.Default.GetBytes(tbContent.Text);
                        for (int i = 0; i < cnByte.Length; i++)
                        {
                            // Encoding.Default is the platform's default encoding, so the bytes
                            // checked here depend on where the program runs.
                            if (cnByte[i] > 128)
                            {
                                MessageBox.Show(MultiLanguage.GetContorlText("该条码暂不支持中文"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                tabControlMain.SelectedTab = NewDataSourceTabPage;
                                return true;
                            }
                        }
                    }
                    // From here on a single else-if chain runs, so at most one of the following
                    // format blocks applies to a position.
                    if (lbProtocols.SelectedIndex == 36)
                    {
                        // Exactly 13 digits. A 14-digit value is rejected here.
                        if (!Regex.IsMatch(tbContent.Text, "^\\d{13}$"))
                        {
                            MessageBox.Show("ITF-14 必须是 13 位数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 12)
                    {
                        if (!Regex.IsMatch(tbContent.Text, "^[0-9\\-]+$"))
                        {
                            MessageBox.Show("Code11 仅支持数字和 '-' 字符", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 13)
                    {
                        if (!Regex.IsMatch(tbContent.Text, "^\\d{2}$"))
                        {
                            MessageBox.Show("UPC 2 位扩展仅支持两位数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 14)
                    {
                        if (!Regex.IsMatch(tbContent.Text, "^\\d{5}$"))
                        {
                            MessageBox.Show("UPC 5 位扩展仅支持五位数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 15)
                    {
                        string content = tbContent.Text;
                        for (int i = 0; i < content.Length; i++)
                        {
                            char c = content[i];
                            // Code units up to 95 pass, so lowercase letters (97 and up) fail.
                            if (c > (char)95)
                            {
                                MessageBox.Show("CODE128A 仅支持 ASCII 0~95 范围内的字符", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                tabControlMain.SelectedTab = NewDataSourceTabPage;
                                return true;
                            }
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 16)
                    {
                        string content = tbContent.Text;
                        for (int i = 0; i < content.Length; i++)
                        {
                            char c = content[i];
                            // Example: a tab (code 9) fails as below 32, and any character above
                            // 127 fails too.
                            if (c < (char)32 || c > (char)127)
                            {
                                MessageBox.Show("CODE128B 仅支持 ASCII 32~127 范围内的字符", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                tabControlMain.SelectedTab = NewDataSourceTabPage;
                                return true;
                            }
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 17)
                    {
                        // Digits only, at least two, and an even count: 1234 passes, 123 fails.
                        if (!Regex.IsMatch(tbContent.Text, "^\\d{2,}$") || tbContent.Text.Length % 2 != 0)
                        {
                            MessageBox.Show("CODE128C 仅支持偶数位数字，且每组两个字符", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 19)
                    {
                        // This check does not uppercase first, and
                        // NormalizeTextBoxContentForBarcode handles only PLESSEY, so lowercase a
                        // to f fails here.
                        if (!Regex.IsMatch(tbContent.Text, "^[0-9A-F]+$"))
                        {
                            MessageBox.Show("UKPlessey 仅支持数字和大写字母 A-F", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 20)
                    {
                        string postnetContent = tbContent.Text.Trim();
                        // Trimmed before checking. Lengths 5, 6, 9 or 11 pass.
                        if (!Regex.IsMatch(postnetContent, "^\\d+$") || (postnetContent.Length != 5 && postnetContent.Length != 6 && postnetContent.Length != 9 && postnetContent.Length != 11))
                        {
                            MessageBox.Show("PostNet 仅支持纯数字，长度必须为 5、6、9 或 11 位", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 21 || lbProtocols.SelectedIndex == 22 || lbProtocols.SelectedIndex == 23)
                    {
                        if (!Regex.IsMatch(tbContent.Text, "^\\d+$"))
                        {
                            MessageBox.Show("该条码仅支持纯数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 24)
                    {
                        // Case-sensitive: ABC passes and abc fails.
                        if (!Regex.IsMatch(tbContent.Text, "^[A-Z0-9 \\-\\.\\$/\\+%]+$"))
                        {
                            MessageBox.Show("LOGMARS 仅支持大写字母、数字和部分符号： - . $ / + %", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 25)
                    {
                        if (!Regex.IsMatch(tbContent.Text, "^\\d+$"))
                        {
                            MessageBox.Show("MSI 仅支持纯数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 26)
                    {
                        string planetContent = tbContent.Text.Trim();
                        // Example: 12345678901 (11 digits) passes, and 123456789012 (12) fails.
                        if (!Regex.IsMatch(planetContent, "^\\d+$") || (planetContent.Length != 11 && planetContent.Length != 13))
                        {
                            MessageBox.Show("Planet 条码仅支持纯数字，长度必须为 11 或 13 位", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 33)
                    {
                        string isbtContent = tbContent.Text.Trim();
                        // Length must be 15 to 40 after trimming, with printable ASCII 0x20 to
                        // 0x7E only.
                        if (isbtContent.Length < 15 || isbtContent.Length > 40)
                        {
                            MessageBox.Show("ISBT-128 内容长度必须在 15 到 40 位之间", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                        if (!Regex.IsMatch(isbtContent, @"^[\x20-\x7E]+$"))
                        {
                            MessageBox.Show("ISBT-128 内容中包含非法字符，仅允许使用可打印 ASCII 字符", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }
                    else if (lbProtocols.SelectedIndex == 34)
                    {
                        string tlc39Content = tbContent.Text.Trim();
                        // Same printable-ASCII rule as the ISBT-128 block, with a lower bound of
                        // 14 instead of 15.
                        if (tlc39Content.Length < 14 || tlc39Content.Length > 40)
                        {
                            MessageBox.Show("TLC39 内容长度必须在 14 到 40 位之间", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                        if (!Regex.IsMatch(tlc39Content, @"^[\x20-\x7E]+$"))
                        {
                            MessageBox.Show("TLC39 内容中包含非法字符，仅允许使用可打印 ASCII 字符", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = NewDataSourceTabPage;
                            return true;
                        }
                    }

                    #endregion
                }
            }
            // 内容为空
            else
            {
                // In every non-Excel case empty text is invalid, and this path does not switch
                // tabs.
                MessageBox.Show(MultiLanguage.GetContorlText("条码内容不能为空"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            // 刷新内容发生变化
            if (tbContent.Text != DrawBarCode.Content) NewDataSourceContent = tbContent.Text;
            return false;
            #endregion
        }
        /// <summary>
        /// Checks one value against the rules for the selected protocol. Shows a message and
        /// returns true when it fails. Positions without a case pass.
        /// </summary>
        private bool VerifyDbBarcode(string str)
        {
            // Positions follow lbProtocols order, not the ZXing format, so reordering GetList
            // changes which rule a string meets.
            switch (lbProtocols.SelectedIndex)
            {
                case 0://CODE_39
                    // Example: abc passes after uppercasing, while a string containing a comma
                    // fails.
                    if (!Regex.IsMatch(str.ToUpperInvariant(), "^[A-Z0-9 \\-\\.\\$/\\+%]+$") || str.Length > 250)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 1:
                    if (!(
                            str.IndexOf(',') <= -1 && str.IndexOf(';') <= -1 && str.IndexOf('：') <= -1 && str.IndexOf('；') <= -1 && str.IndexOf('，') <= -1 && str.IndexOf('；') <= -1 &&
                            str.IndexOf('/') <= -1 && str.IndexOf('\\') <= -1 && str.IndexOf('。') <= -1 && str.IndexOf('.') <= -1 && str.IndexOf(' ') <= -1 && str.IndexOf('！') <= -1 &&
                            str.IndexOf('!') <= -1 && str.IndexOf('_') <= -1 && str.IndexOf('-') <= -1 && str.IndexOf('+') <= -1 && str.IndexOf('@') <= -1 && str.IndexOf('#') <= -1 &&
                            str.IndexOf('%') <= -1 && str.IndexOf('$') <= -1 && str.IndexOf('(') <= -1 && str.IndexOf('（') <= -1 && str.IndexOf('）') <= -1 && str.IndexOf(')') <= -1 &&
                            str.IndexOf('《') <= -1 && str.IndexOf('<') <= -1 && str.IndexOf('》') <= -1) ||
                            str.IndexOf('>') > -1)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    // The pattern has no anchors, so it matches any text containing a digit from 1
                    // to 9. Such text is then checked for CJK characters and length. Other text
                    // needs a letter followed by at least one letter or digit. Example: AB passes,
                    // while A and 000 fail.
                    if (!Regex.IsMatch(str, "[0-9]*[1-9][0-9]*"))
                    {
                        if (!Regex.IsMatch(str, "[a-zA-Z][a-zA-Z0-9]+"))
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return true;
                        }
                    }
                    else if (Regex.IsMatch(str, "[\\u4e00-\\u9fa5]") || str.Length > 250)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 2://CODE_128
                    if (!Regex.IsMatch(str, "[0-9]*[1-9][0-9]*"))
                    {
                        if (!Regex.IsMatch(str, "[a-zA-Z][a-zA-Z0-9]+"))
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return true;
                        }
                    }
                    else if (Regex.IsMatch(str, "[\\u4e00-\\u9fa5]") || str.Length > 250)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 3://CODABAR
                    if (!Regex.IsMatch(str.ToUpperInvariant(), "^(?:[A-D][0-9\\-\\$:\\/\\.\\+]+[A-D]|[0-9\\-\\$:\\/\\.\\+]+)$") || str.Length > 250)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 4://ITF
                    // Rejects CJK ideographs, ASCII letters and more than 250 characters; other
                    // symbols pass.
                    if (Regex.IsMatch(str, "[\\u4e00-\\u9fa5]") || Regex.Matches(str, "[a-zA-Z]").Count > 0 || str.Length > 250)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 5:
                    // A shorter value still passes here. The exact length of 11 is enforced only
                    // by ValidateCodeFormat on typed content.
                    if (Regex.IsMatch(str, "[\\u4e00-\\u9fa5]") || Regex.Matches(str, "[a-zA-Z]").Count > 0 || str.Length > 11)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 6:
                    if (Regex.IsMatch(str, "[\\u4e00-\\u9fa5]") || Regex.Matches(str, "[a-zA-Z]").Count > 0 || str.Length > 7)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 7:
                    if (Regex.IsMatch(str, "[\\u4e00-\\u9fa5]") || Regex.Matches(str, "[a-zA-Z]").Count > 0 || str.Length > 7)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 8:
                    if (Regex.IsMatch(str, "[\\u4e00-\\u9fa5]") || Regex.Matches(str, "[a-zA-Z]").Count > 0 || str.Length > 13)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 9://QR CODE
                    // Length only; the characters themselves are not checked.
                    if (str.Length > 1817)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 10://DATA MATRIX
                    if (str.Length > 777)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 11:
                    if (str.Length > 3067)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 12:
                    if (str.Length > 1850)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 18: // PLESSEY
                    // Uppercased before matching, so lowercase a to f passes here.
                    if (!Regex.IsMatch(str.ToUpperInvariant(), "^[0-9A-F]+$"))
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        private void NormalizeTextBoxContentForBarcode()
        {
            // Uppercases in place, only for the three formats whose patterns accept uppercase
            // only.
            if (tbContent == null || string.IsNullOrEmpty(tbContent.Text))
            {
                return;
            }

            BarcodeFormatExVO selectedVo = lbProtocols.SelectedItem as BarcodeFormatExVO;
            if (selectedVo == null)
            {
                return;
            }

            if (selectedVo.Format != BarcodeFormat.CODE_39 && selectedVo.Format != BarcodeFormat.CODABAR && selectedVo.FormatEx != BarcodeFormatEx.PLESSEY)
            {
                return;
            }

            int selectionStart = tbContent.SelectionStart;
            string normalizedText = tbContent.Text.ToUpperInvariant();
            if (tbContent.Text != normalizedText)
            {
                // Setting Text raises tbContent_TextChanged, which calls back in. The second call
                // sees no change and returns, so there is no loop.
                tbContent.Text = normalizedText;
                // The caret is restored, clamped to the new length.
                tbContent.SelectionStart = Math.Min(selectionStart, tbContent.TextLength);
            }
        }

        /// <summary>
        /// Filters typed characters by the selected protocol. Digit-only formats accept digits.
        /// CODE_39, CODE_93 and CODABAR accept their character sets, with lowercase turned into
        /// capitals. CODE_128 accepts codes up to 255 except '#'. The matrix formats take any key.
        /// Setting Handled drops the key.
        /// </summary>
        private void tbContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace and Ctrl shortcuts always pass, so paste is not
            // filtered here. Pasted text is handled by NormalizeTextBoxContentForBarcode and by
            // the checks on OK.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }

            BarcodeFormatExVO selectedVo = lbProtocols.SelectedItem as BarcodeFormatExVO;

            if (selectedVo != null && selectedVo.FormatEx == BarcodeFormatEx.PLESSEY)
            {
                if (e.KeyChar >= '0' && e.KeyChar <= '9') return;
                if (e.KeyChar >= 'A' && e.KeyChar <= 'F') return;
                if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
                {
                    // The lowercase key is swallowed and the uppercase one is sent as a new
                    // keystroke, which comes back through this handler and passes.
                    SendKeys.Send(string.Format("{0}", char.ToUpperInvariant(e.KeyChar)));
                    e.Handled = true;
                    return;
                }
                if (e.KeyChar == (char)8) return;
                e.Handled = true;
                return;
            }

            switch (selectedVo.Format)
            {
                case BarcodeFormat.CODE_39:
                case BarcodeFormat.CODE_93:
                    if (e.KeyChar >= '0' && e.KeyChar <= '9') return;
                    if (e.KeyChar >= 'A' && e.KeyChar <= 'Z') return;
                    if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
                    {
                        SendKeys.Send(string.Format("{0}", char.ToUpperInvariant(e.KeyChar)));
                        e.Handled = true;
                        return;
                    }
                    if (e.KeyChar == '$' || e.KeyChar == '%' || e.KeyChar == '/' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == '.' || e.KeyChar == ' ') return;
                    if (e.KeyChar == (char)8) return;
                    // Anything outside digits, A to Z and the listed symbols is dropped.
                    e.Handled = true;
                    break;
                case BarcodeFormat.UPC_A:
                case BarcodeFormat.UPC_E:
                case BarcodeFormat.UPC_EAN_EXTENSION:
                    if (e.KeyChar >= '0' && e.KeyChar <= '9') return;
                    if (e.KeyChar == (char)8) return;
                    e.Handled = true;
                    break;
                case BarcodeFormat.EAN_13:
                    if (e.KeyChar >= '0' && e.KeyChar <= '9') return;
                    if (e.KeyChar == (char)8) return;
                    e.Handled = true;
                    break;
                case BarcodeFormat.EAN_8:
                    if (e.KeyChar >= '0' && e.KeyChar <= '9') return;
                    if (e.KeyChar == (char)8) return;
                    e.Handled = true;
                    break;
                case BarcodeFormat.CODABAR:
                    if (e.KeyChar >= '0' && e.KeyChar <= '9') return;
                    if (e.KeyChar >= 'A' && e.KeyChar <= 'D') return;
                    if (e.KeyChar >= 'a' && e.KeyChar <= 'd')
                    {
                        SendKeys.Send(string.Format("{0}", char.ToUpperInvariant(e.KeyChar)));
                        e.Handled = true;
                        return;
                    }
                    if (e.KeyChar == '$' || e.KeyChar == '/' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == '.' || e.KeyChar == ':') return;
                    if (e.KeyChar == (char)8) return;
                    e.Handled = true;
                    break;
                case BarcodeFormat.CODE_128:
                    // Characters up to 255 pass, except '#'.
                    if (e.KeyChar <= 255 && e.KeyChar != '#') // 除了用于特殊表示的ASCII码，其他的都支持。
                    {
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                    break;
                case BarcodeFormat.ITF:
                    if (e.KeyChar >= '0' && e.KeyChar <= '9') return;
                    if (e.KeyChar == (char)8) return;
                    e.Handled = true;
                    break;
                case BarcodeFormat.AZTEC:
                case BarcodeFormat.PDF_417:
                case BarcodeFormat.QR_CODE:
                    // The matrix formats accept any key. Their limits come from MaxLength and
                    // tbContent_TextChanged.
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// True when there is no non-digit character, so an empty string counts as numeric too.
        /// </summary>
        public static bool IsNumeric(string value)
        {
            // A new Regex is built on every call. The pattern matches any single character outside
            // 0 to 9.
            Regex notIntegerRegex = new Regex("[^0-9]");
            return !notIntegerRegex.IsMatch(value);
        }

        private void tbContent_TextChanged(object sender, EventArgs e)
        {
            BarcodeFormatExVO selectedVo = lbProtocols.SelectedItem as BarcodeFormatExVO;
            if (selectedVo == null) return;
            // The limit depends on whether the text is all digits. Example: QR text 12345 allows
            // 7089, and typing one letter drops it to 1817. Lowering MaxLength does not cut text
            // already in the box.
            switch (selectedVo.Format)
            {
                case BarcodeFormat.QR_CODE:
                    if (IsNumeric(tbContent.Text))
                    {
                        tbContent.MaxLength = 7089;
                    }
                    else
                    {
                        tbContent.MaxLength = 1817;
                    }
                    break;
                case BarcodeFormat.DATA_MATRIX:
                    if (IsNumeric(tbContent.Text))
                    {
                        tbContent.MaxLength = 3116;
                    }
                    else
                    {
                        tbContent.MaxLength = 777;
                    }
                    break;
                case BarcodeFormat.AZTEC:
                    if (IsNumeric(tbContent.Text))
                    {

                        tbContent.MaxLength = 3832;
                    }
                    else
                    {
                        tbContent.MaxLength = 3067;
                    }
                    break;
                case BarcodeFormat.PDF_417:
                    if (IsNumeric(tbContent.Text))
                    {

                        tbContent.MaxLength = 2710;
                    }
                    else
                    {
                        tbContent.MaxLength = 1850;
                    }
                    break;
                default:
                    break;
            }

            // Runs on every change, so pasted lowercase text is uppercased too.
            NormalizeTextBoxContentForBarcode();
        }

        /// <summary>
        /// Limits a text box to input that parses as a double, with an optional leading minus.
        /// </summary>
        private void txtAngle_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A space is turned into '\0', which drops the key.
            if (e.KeyChar == ' ') e.KeyChar = '\0';
            // A minus is allowed only as the first character.
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0) return;
            // Keys at or below space, such as backspace, skip the parse test and pass.
            if (e.KeyChar > ' ')
            {
                try
                {
                    // Other printable keys are kept only if the current text plus the key still
                    // parses as a double. The key is assumed to go at the end, whatever the caret
                    // position.
                    double.Parse(((TextBox)sender).Text + e.KeyChar);
                }
                catch
                {
                    e.KeyChar = '\0';
                }
            }
        }

        /// <summary>
        /// Links the two size boxes. Square formats copy the width into the height. With keep-ratio
        /// on, other formats scale the height by the reference ratio.
        /// </summary>
        private void nubWidth_ValueChanged(object sender, EventArgs e)
        {

            // These formats keep both sides equal. Setting nubHeight raises its handler, which
            // writes the same value back and stops because nothing changes.
            if (BarcodeFormat == ZXing.BarcodeFormat.AZTEC || BarcodeFormat == ZXing.BarcodeFormat.DATA_MATRIX || BarcodeFormat == ZXing.BarcodeFormat.QR_CODE)
            {
                // Both references follow the box, so for square formats any later ratio step
                // starts from the square size.
                _width = nubWidth.Value;
                _height = nubWidth.Value;
                nubHeight.Value = nubWidth.Value;
            }
            else
            {


                if (ckbKeep.Checked)
                {
                    if (_width / _height != nubWidth.Value / nubHeight.Value)
                    {
                        // The ratio comes from _width and _height captured at load or on a tab
                        // switch, not from the previous box values. Example: with a reference of
                        // 40 x 10, setting width to 60 gives height 15. That change raises
                        // nubHeight_ValueChanged, which finds the ratio matching and stops.
                        nubHeight.Value = nubWidth.Value * (_height / _width);
                    }
                }
            }
        }


        private void nubHeight_ValueChanged(object sender, EventArgs e)
        {
            if (BarcodeFormat == ZXing.BarcodeFormat.AZTEC || BarcodeFormat == ZXing.BarcodeFormat.DATA_MATRIX || BarcodeFormat == ZXing.BarcodeFormat.QR_CODE)
            {
                _width = nubHeight.Value;
                _height = nubHeight.Value;
                nubWidth.Value = nubHeight.Value;
            }
            else
            {
                // Mirror of nubWidth_ValueChanged: width = height * (_width / _height).
                if (ckbKeep.Checked)
                {
                    if (_width / _height != nubWidth.Value / nubHeight.Value)
                    {
                        nubWidth.Value = nubHeight.Value * (_width / _height);
                    }
                }
            }

        }
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entering the settings tab with content validates it first. On failure,
            // ValidateCodeFormat switches back to the data tab, which raises this handler again
            // for that tab, and it does nothing.
            if (tabControlMain.SelectedTab == tpBarcodeSettings && !string.IsNullOrEmpty(tbContent.Text))
            {
                if (!ValidateCodeFormat())
                {
                    int sourceType = lbProtocols.SelectedIndex;
                    // Same positions as in InitViewByDrawObject.
                    switch (sourceType)
                    {
                        case 9:
                        case 10:
                        case 11:
                        case 28:
                        case 29:
                        case 30:
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 35:
                            SaveGroupLayout();
                            grbReading.Visible = false;
                            grbLocation.Location = new Point(9, 15);
                            grbSize.Location = new Point(9, grbLocation.Height + 4 + 15);
                            grbRotate.Location = new Point(9, grbSize.Location.Y + grbSize.Height + 4);
                            break;
                        default:
                            // A protocol outside the matrix list puts back the designer positions
                            // and shows grbReading, but only if an earlier matrix layout saved
                            // them.
                            if (_layoutSaved)
                            {
                                grbReading.Visible = true;
                                grbLocation.Location = _locationPos;
                                grbSize.Location = _sizePos;
                                grbRotate.Location = _rotatePos;
                            }
                            break;
                    }

                    BarcodeFormat = _barcodeWriter.Format;

                    Rectangle r = Rectangle.Round(MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.PaperAvailableBounds);
                    r.Offset(2, 1);

                    BarcodeOptions = _barcodeWriter.Options;

                    // Content, format and options are written to the element now, so the settings
                    // refreshed below match what will be saved.
                    DrawBarCode.Content = Contents;
                    cbbPlace.SelectedIndex = (!DrawBarCode.BarcodeOptions.PureBarcode) ? 0 : 1;
                    cbbAlign.SelectedIndex = DrawBarCode.Align;
                    DrawBarCode.BarcodeFormat = BarcodeFormat;
                    DrawBarCode.BarcodeFormatEx = BarcodeFormatEx;
                    nubVertical.Value = (decimal)(DrawBarCode.Excursion / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);

                    // The reference size for the keep-ratio handlers is refreshed from the element
                    // bounds.
                    _height = (decimal)(DrawObject.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    _width = (decimal)(DrawObject.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    ckbKeep.Checked = DrawBarCode._IsKeep;
                    for (int i = 0; i < grbRotate.Controls.Count; i++)
                    {
                        RadioButton rb = grbRotate.Controls[i] as RadioButton;
                        // Only the matching button is checked. Radio buttons in one group clear
                        // each other, so the others end up cleared as well.
                        if (Convert.ToInt32(DrawObject.RotationAngle) == Convert.ToInt32(rb.Tag))
                        {
                            rb.Checked = true;
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Written to the element at once, including when a format forces the box on.
        /// </summary>
        private void ckbKeep_CheckedChanged(object sender, EventArgs e)
        {
            DrawBarCode._IsKeep = ckbKeep.Checked;
        }
        #endregion

        /// <summary>
        /// Releases the designer components, then the preview bitmap, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The preview bitmap belongs to this form and is released with it.
            if (disposing && _bitmap != null)
            {
                _bitmap.Dispose();
                _bitmap = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code. It creates and places the controls and sets ranges used elsewhere:
        /// nubWidth minimum 10, nubHeight minimum 2, nudBarCode 1 to 10000, nudSerialInterval 1 to
        /// 1000, and serial start and end limited to 4 characters. It also attaches the handlers
        /// that exist from construction: size, keep-ratio, content, protocol list, preview paint,
        /// Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imageListTagMark = new System.Windows.Forms.ImageList(this.components);
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cmbDataSourceType = new System.Windows.Forms.ComboBox();
            this.lblExcelFile = new System.Windows.Forms.Label();
            this.btnSelectExcelFile = new System.Windows.Forms.Button();
            this.lblSelectColumn = new System.Windows.Forms.Label();
            this.cmbExcelColumn = new System.Windows.Forms.ComboBox();
            this.pnlSerial = new System.Windows.Forms.Panel();
            this.txtSerialSuffix = new System.Windows.Forms.TextBox();
            this.lblSerialSuffix = new System.Windows.Forms.Label();
            this.txtSerialPrefix = new System.Windows.Forms.TextBox();
            this.lblSerialPrefix = new System.Windows.Forms.Label();
            this.txtSerialEnd = new System.Windows.Forms.TextBox();
            this.lblSerialEnd = new System.Windows.Forms.Label();
            this.txtSerialStart = new System.Windows.Forms.TextBox();
            this.lblSerialStart = new System.Windows.Forms.Label();
            this.nudSerialInterval = new System.Windows.Forms.NumericUpDown();
            this.lblSerialInterval = new System.Windows.Forms.Label();
            this.cmbSerialStyle = new System.Windows.Forms.ComboBox();
            this.lblSerialStyle = new System.Windows.Forms.Label();
            this.tpBarcodeSettings = new System.Windows.Forms.TabPage();
            this.grbSpecialOptions = new System.Windows.Forms.GroupBox();
            this.cbkShowStartEndChars = new System.Windows.Forms.CheckBox();
            this.grbReading = new System.Windows.Forms.GroupBox();
            this.cbbSize = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.nubVertical = new System.Windows.Forms.NumericUpDown();
            this.lblVerticalMM = new System.Windows.Forms.Label();
            this.cbbAlign = new System.Windows.Forms.ComboBox();
            this.cbbPlace = new System.Windows.Forms.ComboBox();
            this.lblVerticalM = new System.Windows.Forms.Label();
            this.lblAlign = new System.Windows.Forms.Label();
            this.lblPlace = new System.Windows.Forms.Label();
            this.grbRotate = new System.Windows.Forms.GroupBox();
            this.rdb270 = new System.Windows.Forms.RadioButton();
            this.rdb180 = new System.Windows.Forms.RadioButton();
            this.rdb90 = new System.Windows.Forms.RadioButton();
            this.rdb0 = new System.Windows.Forms.RadioButton();
            this.grbSize = new System.Windows.Forms.GroupBox();
            this.lblHeightMM = new System.Windows.Forms.Label();
            this.lblWidthMM = new System.Windows.Forms.Label();
            this.ckbKeep = new System.Windows.Forms.CheckBox();
            this.nubHeight = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.nubWidth = new System.Windows.Forms.NumericUpDown();
            this.lblWidth = new System.Windows.Forms.Label();
            this.grbLocation = new System.Windows.Forms.GroupBox();
            this.lblYMM = new System.Windows.Forms.Label();
            this.lblXMM = new System.Windows.Forms.Label();
            this.nubY = new System.Windows.Forms.NumericUpDown();
            this.lvlVertical = new System.Windows.Forms.Label();
            this.nubX = new System.Windows.Forms.NumericUpDown();
            this.lblLevel = new System.Windows.Forms.Label();
            this.tbContent = new System.Windows.Forms.TextBox();
            this.lab_describe = new System.Windows.Forms.Label();
            this.lab_use = new System.Windows.Forms.Label();
            this.lab_format = new System.Windows.Forms.Label();
            this.lab_character = new System.Windows.Forms.Label();
            this.lab_bit = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.lbProtocols = new System.Windows.Forms.ListBox();
            this.cbSelectedObject = new System.Windows.Forms.ComboBox();
            this.cbSelectedVariable = new System.Windows.Forms.ComboBox();
            this.lblSelectVariable = new System.Windows.Forms.Label();
            this.btnAddVariable = new System.Windows.Forms.Button();
            this.tpInput = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.lblSelectObject = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.chk690 = new System.Windows.Forms.CheckBox();
            this.nudBarCode = new System.Windows.Forms.NumericUpDown();
            this.lblExplainB = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.tpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).BeginInit();
            this.pnlSerial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialInterval)).BeginInit();
            this.tpBarcodeSettings.SuspendLayout();
            this.grbSpecialOptions.SuspendLayout();
            this.grbReading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubVertical)).BeginInit();
            this.grbRotate.SuspendLayout();
            this.grbSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nubWidth)).BeginInit();
            this.grbLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nubX)).BeginInit();
            this.tpInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBarCode)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpInput);
            this.tabControlMain.Controls.Add(this.tpBarcodeSettings);
            this.tabControlMain.Controls.SetChildIndex(this.tpBarcodeSettings, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpInput, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpColor, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFill, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFont, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpText, 0);
            // 
            // tpFont
            // 
            this.tpFont.Size = new System.Drawing.Size(447, 519);
            // 
            // tpFill
            // 
            this.tpFill.Size = new System.Drawing.Size(447, 519);
            // 
            // tpColor
            // 
            this.tpColor.Size = new System.Drawing.Size(447, 519);
            // 
            // tpLocation
            // 
            this.tpLocation.Size = new System.Drawing.Size(447, 519);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(384, 555);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(291, 555);
            // 
            // lbFontSize
            // 
            this.lbFontSize.Size = new System.Drawing.Size(79, 100);
            // 
            // lbFontStyle
            // 
            this.lbFontStyle.Size = new System.Drawing.Size(113, 100);
            // 
            // lbFontFamily
            // 
            this.lbFontFamily.Size = new System.Drawing.Size(201, 100);
            // 
            // tpText
            // 
            this.tpText.Size = new System.Drawing.Size(447, 519);
            // 
            // label2
            // 
            this.label2.AccessibleName = "协议(P):";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 15);
            this.label2.TabIndex = 13;
            this.label2.Text = "协议(P):";
            // 
            // label7
            // 
            this.label7.AccessibleName = "位数:";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 15);
            this.label7.TabIndex = 4;
            this.label7.Text = "位数:";
            // 
            // label6
            // 
            this.label6.AccessibleName = "字符:";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 15);
            this.label6.TabIndex = 3;
            this.label6.Text = "字符:";
            // 
            // label5
            // 
            this.label5.AccessibleName = "格式:";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "格式:";
            // 
            // label4
            // 
            this.label4.AccessibleName = "用途:";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "用途:";
            // 
            // label3
            // 
            this.label3.AccessibleName = "预览";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(269, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 15);
            this.label3.TabIndex = 10;
            this.label3.Text = "预览";
            // 
            // label1
            // 
            this.label1.AccessibleName = "数据(&D):";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "数据(&D):";
            // 
            // imageListTagMark
            // 
            this.imageListTagMark.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTagMark.ImageSize = new System.Drawing.Size(90, 90);
            this.imageListTagMark.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblName
            // 
            this.lblName.AccessibleName = "名称";
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(37, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 29;
            this.lblName.Text = "名称:";
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("宋体", 15F);
            this.txtName.Location = new System.Drawing.Point(74, 9);
            this.txtName.Margin = new System.Windows.Forms.Padding(2);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(338, 30);
            this.txtName.TabIndex = 30;
            // 
            // cmbDataSourceType
            // 
            this.cmbDataSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataSourceType.Font = new System.Drawing.Font("宋体", 15F);
            this.cmbDataSourceType.FormattingEnabled = true;
            this.cmbDataSourceType.Location = new System.Drawing.Point(74, 48);
            this.cmbDataSourceType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbDataSourceType.Name = "cmbDataSourceType";
            this.cmbDataSourceType.Size = new System.Drawing.Size(338, 28);
            this.cmbDataSourceType.TabIndex = 31;
            // 
            // lblExcelFile
            // 
            this.lblExcelFile.AutoSize = true;
            this.lblExcelFile.Font = new System.Drawing.Font("宋体", 9F);
            this.lblExcelFile.Location = new System.Drawing.Point(7, 98);
            this.lblExcelFile.Name = "lblExcelFile";
            this.lblExcelFile.Size = new System.Drawing.Size(65, 12);
            this.lblExcelFile.TabIndex = 32;
            this.lblExcelFile.Text = "excel文件:";
            this.lblExcelFile.Visible = false;
            // 
            // btnSelectExcelFile
            // 
            this.btnSelectExcelFile.BackColor = System.Drawing.Color.LightGray;
            this.btnSelectExcelFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectExcelFile.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSelectExcelFile.Location = new System.Drawing.Point(75, 88);
            this.btnSelectExcelFile.Name = "btnSelectExcelFile";
            this.btnSelectExcelFile.Size = new System.Drawing.Size(338, 28);
            this.btnSelectExcelFile.TabIndex = 33;
            this.btnSelectExcelFile.Text = "选择文件";
            this.btnSelectExcelFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectExcelFile.UseVisualStyleBackColor = false;
            this.btnSelectExcelFile.Visible = false;
            // 
            // lblSelectColumn
            // 
            this.lblSelectColumn.AutoSize = true;
            this.lblSelectColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSelectColumn.Location = new System.Drawing.Point(23, 131);
            this.lblSelectColumn.Name = "lblSelectColumn";
            this.lblSelectColumn.Size = new System.Drawing.Size(46, 13);
            this.lblSelectColumn.TabIndex = 34;
            this.lblSelectColumn.Text = "选择列:";
            this.lblSelectColumn.Visible = false;
            // 
            // cmbExcelColumn
            // 
            this.cmbExcelColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExcelColumn.Font = new System.Drawing.Font("宋体", 15F);
            this.cmbExcelColumn.FormattingEnabled = true;
            this.cmbExcelColumn.Location = new System.Drawing.Point(74, 122);
            this.cmbExcelColumn.Margin = new System.Windows.Forms.Padding(2);
            this.cmbExcelColumn.Name = "cmbExcelColumn";
            this.cmbExcelColumn.Size = new System.Drawing.Size(338, 28);
            this.cmbExcelColumn.TabIndex = 35;
            this.cmbExcelColumn.Visible = false;
            // 
            // pnlSerial
            // 
            this.pnlSerial.Controls.Add(this.txtSerialSuffix);
            this.pnlSerial.Controls.Add(this.lblSerialSuffix);
            this.pnlSerial.Controls.Add(this.txtSerialPrefix);
            this.pnlSerial.Controls.Add(this.lblSerialPrefix);
            this.pnlSerial.Controls.Add(this.txtSerialEnd);
            this.pnlSerial.Controls.Add(this.lblSerialEnd);
            this.pnlSerial.Controls.Add(this.txtSerialStart);
            this.pnlSerial.Controls.Add(this.lblSerialStart);
            this.pnlSerial.Controls.Add(this.nudSerialInterval);
            this.pnlSerial.Controls.Add(this.lblSerialInterval);
            this.pnlSerial.Controls.Add(this.cmbSerialStyle);
            this.pnlSerial.Controls.Add(this.lblSerialStyle);
            this.pnlSerial.Location = new System.Drawing.Point(9, 88);
            this.pnlSerial.Name = "pnlSerial";
            this.pnlSerial.Size = new System.Drawing.Size(428, 150);
            this.pnlSerial.TabIndex = 36;
            this.pnlSerial.Visible = false;
            // 
            // txtSerialSuffix
            // 
            this.txtSerialSuffix.Location = new System.Drawing.Point(66, 94);
            this.txtSerialSuffix.MaxLength = 50;
            this.txtSerialSuffix.Name = "txtSerialSuffix";
            this.txtSerialSuffix.Size = new System.Drawing.Size(297, 21);
            this.txtSerialSuffix.TabIndex = 11;
            // 
            // lblSerialSuffix
            // 
            this.lblSerialSuffix.AccessibleName = "后缀:";
            this.lblSerialSuffix.AutoSize = true;
            this.lblSerialSuffix.Location = new System.Drawing.Point(23, 98);
            this.lblSerialSuffix.Name = "lblSerialSuffix";
            this.lblSerialSuffix.Size = new System.Drawing.Size(35, 12);
            this.lblSerialSuffix.TabIndex = 10;
            this.lblSerialSuffix.Text = "后缀:";
            // 
            // txtSerialPrefix
            // 
            this.txtSerialPrefix.Location = new System.Drawing.Point(66, 66);
            this.txtSerialPrefix.MaxLength = 50;
            this.txtSerialPrefix.Name = "txtSerialPrefix";
            this.txtSerialPrefix.Size = new System.Drawing.Size(297, 21);
            this.txtSerialPrefix.TabIndex = 9;
            // 
            // lblSerialPrefix
            // 
            this.lblSerialPrefix.AccessibleName = "前缀:";
            this.lblSerialPrefix.AutoSize = true;
            this.lblSerialPrefix.Location = new System.Drawing.Point(25, 70);
            this.lblSerialPrefix.Name = "lblSerialPrefix";
            this.lblSerialPrefix.Size = new System.Drawing.Size(35, 12);
            this.lblSerialPrefix.TabIndex = 8;
            this.lblSerialPrefix.Text = "前缀:";
            // 
            // txtSerialEnd
            // 
            this.txtSerialEnd.Location = new System.Drawing.Point(278, 38);
            this.txtSerialEnd.MaxLength = 4;
            this.txtSerialEnd.Name = "txtSerialEnd";
            this.txtSerialEnd.Size = new System.Drawing.Size(89, 21);
            this.txtSerialEnd.TabIndex = 7;
            // 
            // lblSerialEnd
            // 
            this.lblSerialEnd.AccessibleName = "结束值:";
            this.lblSerialEnd.AutoSize = true;
            this.lblSerialEnd.Location = new System.Drawing.Point(216, 42);
            this.lblSerialEnd.Name = "lblSerialEnd";
            this.lblSerialEnd.Size = new System.Drawing.Size(47, 12);
            this.lblSerialEnd.TabIndex = 6;
            this.lblSerialEnd.Text = "结束值:";
            // 
            // txtSerialStart
            // 
            this.txtSerialStart.Location = new System.Drawing.Point(66, 38);
            this.txtSerialStart.MaxLength = 4;
            this.txtSerialStart.Name = "txtSerialStart";
            this.txtSerialStart.Size = new System.Drawing.Size(130, 21);
            this.txtSerialStart.TabIndex = 5;
            // 
            // lblSerialStart
            // 
            this.lblSerialStart.AccessibleName = "起始值:";
            this.lblSerialStart.AutoSize = true;
            this.lblSerialStart.Location = new System.Drawing.Point(15, 42);
            this.lblSerialStart.Name = "lblSerialStart";
            this.lblSerialStart.Size = new System.Drawing.Size(47, 12);
            this.lblSerialStart.TabIndex = 4;
            this.lblSerialStart.Text = "起始值:";
            // 
            // nudSerialInterval
            // 
            this.nudSerialInterval.Location = new System.Drawing.Point(278, 10);
            this.nudSerialInterval.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudSerialInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSerialInterval.Name = "nudSerialInterval";
            this.nudSerialInterval.Size = new System.Drawing.Size(89, 21);
            this.nudSerialInterval.TabIndex = 3;
            this.nudSerialInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSerialInterval
            // 
            this.lblSerialInterval.AccessibleName = "间隔:";
            this.lblSerialInterval.AutoSize = true;
            this.lblSerialInterval.Location = new System.Drawing.Point(216, 14);
            this.lblSerialInterval.Name = "lblSerialInterval";
            this.lblSerialInterval.Size = new System.Drawing.Size(35, 12);
            this.lblSerialInterval.TabIndex = 2;
            this.lblSerialInterval.Text = "间隔:";
            // 
            // cmbSerialStyle
            // 
            this.cmbSerialStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerialStyle.FormattingEnabled = true;
            this.cmbSerialStyle.Location = new System.Drawing.Point(66, 10);
            this.cmbSerialStyle.Name = "cmbSerialStyle";
            this.cmbSerialStyle.Size = new System.Drawing.Size(130, 20);
            this.cmbSerialStyle.TabIndex = 1;
            // 
            // lblSerialStyle
            // 
            this.lblSerialStyle.AccessibleName = "样式:";
            this.lblSerialStyle.AutoSize = true;
            this.lblSerialStyle.Location = new System.Drawing.Point(27, 14);
            this.lblSerialStyle.Name = "lblSerialStyle";
            this.lblSerialStyle.Size = new System.Drawing.Size(35, 12);
            this.lblSerialStyle.TabIndex = 0;
            this.lblSerialStyle.Text = "样式:";
            // 
            // tpBarcodeSettings
            // 
            this.tpBarcodeSettings.AccessibleName = "设置";
            this.tpBarcodeSettings.Controls.Add(this.grbSpecialOptions);
            this.tpBarcodeSettings.Controls.Add(this.grbReading);
            this.tpBarcodeSettings.Controls.Add(this.grbRotate);
            this.tpBarcodeSettings.Controls.Add(this.grbSize);
            this.tpBarcodeSettings.Controls.Add(this.grbLocation);
            this.tpBarcodeSettings.Location = new System.Drawing.Point(4, 22);
            this.tpBarcodeSettings.Margin = new System.Windows.Forms.Padding(2);
            this.tpBarcodeSettings.Name = "tpBarcodeSettings";
            this.tpBarcodeSettings.Padding = new System.Windows.Forms.Padding(2);
            this.tpBarcodeSettings.Size = new System.Drawing.Size(447, 519);
            this.tpBarcodeSettings.TabIndex = 1;
            this.tpBarcodeSettings.Text = "设置";
            this.tpBarcodeSettings.UseVisualStyleBackColor = true;
            // 
            // grbSpecialOptions
            // 
            this.grbSpecialOptions.AccessibleName = "符号体系特殊选项";
            this.grbSpecialOptions.Controls.Add(this.cbkShowStartEndChars);
            this.grbSpecialOptions.Location = new System.Drawing.Point(9, 300);
            this.grbSpecialOptions.Margin = new System.Windows.Forms.Padding(2);
            this.grbSpecialOptions.Name = "grbSpecialOptions";
            this.grbSpecialOptions.Padding = new System.Windows.Forms.Padding(2);
            this.grbSpecialOptions.Size = new System.Drawing.Size(424, 49);
            this.grbSpecialOptions.TabIndex = 34;
            this.grbSpecialOptions.TabStop = false;
            this.grbSpecialOptions.Text = "符号体系特殊选项";
            // 
            // cbkShowStartEndChars
            // 
            this.cbkShowStartEndChars.AccessibleName = "显示起始/终止字符";
            this.cbkShowStartEndChars.AutoSize = true;
            this.cbkShowStartEndChars.Location = new System.Drawing.Point(16, 20);
            this.cbkShowStartEndChars.Margin = new System.Windows.Forms.Padding(2);
            this.cbkShowStartEndChars.Name = "cbkShowStartEndChars";
            this.cbkShowStartEndChars.Size = new System.Drawing.Size(126, 16);
            this.cbkShowStartEndChars.TabIndex = 27;
            this.cbkShowStartEndChars.Text = "显示起始/终止字符";
            this.cbkShowStartEndChars.UseVisualStyleBackColor = true;
            // 
            // grbReading
            // 
            this.grbReading.AccessibleName = "供人识读字符（条码）";
            this.grbReading.Controls.Add(this.cbbSize);
            this.grbReading.Controls.Add(this.label12);
            this.grbReading.Controls.Add(this.nubVertical);
            this.grbReading.Controls.Add(this.lblVerticalMM);
            this.grbReading.Controls.Add(this.cbbAlign);
            this.grbReading.Controls.Add(this.cbbPlace);
            this.grbReading.Controls.Add(this.lblVerticalM);
            this.grbReading.Controls.Add(this.lblAlign);
            this.grbReading.Controls.Add(this.lblPlace);
            this.grbReading.Location = new System.Drawing.Point(9, 15);
            this.grbReading.Name = "grbReading";
            this.grbReading.Size = new System.Drawing.Size(424, 84);
            this.grbReading.TabIndex = 33;
            this.grbReading.TabStop = false;
            this.grbReading.Text = "供人识读字符（条码）";
            // 
            // cbbSize
            // 
            this.cbbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSize.FormattingEnabled = true;
            this.cbbSize.Items.AddRange(new object[] {
            "0.2倍",
            "0.5倍",
            "0.8倍",
            "1倍",
            "1.5倍",
            "2倍",
            "2.5倍",
            "3倍"});
            this.cbbSize.Location = new System.Drawing.Point(303, 49);
            this.cbbSize.Name = "cbbSize";
            this.cbbSize.Size = new System.Drawing.Size(73, 20);
            this.cbbSize.TabIndex = 28;
            // 
            // label12
            // 
            this.label12.AccessibleName = "字符大小";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(225, 57);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 27;
            this.label12.Text = "字符大小";
            // 
            // nubVertical
            // 
            this.nubVertical.DecimalPlaces = 1;
            this.nubVertical.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nubVertical.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.nubVertical.Location = new System.Drawing.Point(303, 16);
            this.nubVertical.Margin = new System.Windows.Forms.Padding(2);
            this.nubVertical.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nubVertical.Name = "nubVertical";
            this.nubVertical.Size = new System.Drawing.Size(73, 23);
            this.nubVertical.TabIndex = 26;
            // 
            // lblVerticalMM
            // 
            this.lblVerticalMM.AccessibleName = "mm";
            this.lblVerticalMM.AutoSize = true;
            this.lblVerticalMM.Location = new System.Drawing.Point(379, 22);
            this.lblVerticalMM.Name = "lblVerticalMM";
            this.lblVerticalMM.Size = new System.Drawing.Size(17, 12);
            this.lblVerticalMM.TabIndex = 11;
            this.lblVerticalMM.Text = "mm";
            // 
            // cbbAlign
            // 
            this.cbbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAlign.FormattingEnabled = true;
            this.cbbAlign.Items.AddRange(new object[] {
            "左齐",
            "居中",
            "右齐",
            "分散"});
            this.cbbAlign.Location = new System.Drawing.Point(100, 54);
            this.cbbAlign.Name = "cbbAlign";
            this.cbbAlign.Size = new System.Drawing.Size(100, 20);
            this.cbbAlign.TabIndex = 9;
            // 
            // cbbPlace
            // 
            this.cbbPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPlace.FormattingEnabled = true;
            this.cbbPlace.Items.AddRange(new object[] {
            "显示",
            "隐藏"});
            this.cbbPlace.Location = new System.Drawing.Point(100, 19);
            this.cbbPlace.Name = "cbbPlace";
            this.cbbPlace.Size = new System.Drawing.Size(100, 20);
            this.cbbPlace.TabIndex = 2;
            // 
            // lblVerticalM
            // 
            this.lblVerticalM.AccessibleName = "垂直偏移";
            this.lblVerticalM.AutoSize = true;
            this.lblVerticalM.Location = new System.Drawing.Point(228, 22);
            this.lblVerticalM.Name = "lblVerticalM";
            this.lblVerticalM.Size = new System.Drawing.Size(53, 12);
            this.lblVerticalM.TabIndex = 8;
            this.lblVerticalM.Text = "垂直偏移";
            // 
            // lblAlign
            // 
            this.lblAlign.AccessibleName = "对齐方式";
            this.lblAlign.AutoSize = true;
            this.lblAlign.Location = new System.Drawing.Point(17, 57);
            this.lblAlign.Name = "lblAlign";
            this.lblAlign.Size = new System.Drawing.Size(53, 12);
            this.lblAlign.TabIndex = 6;
            this.lblAlign.Text = "对齐方式";
            // 
            // lblPlace
            // 
            this.lblPlace.AccessibleName = "字符显示";
            this.lblPlace.AutoSize = true;
            this.lblPlace.Location = new System.Drawing.Point(17, 22);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(53, 12);
            this.lblPlace.TabIndex = 0;
            this.lblPlace.Text = "字符显示";
            // 
            // grbRotate
            // 
            this.grbRotate.AccessibleName = "旋转";
            this.grbRotate.Controls.Add(this.rdb270);
            this.grbRotate.Controls.Add(this.rdb180);
            this.grbRotate.Controls.Add(this.rdb90);
            this.grbRotate.Controls.Add(this.rdb0);
            this.grbRotate.Location = new System.Drawing.Point(9, 247);
            this.grbRotate.Margin = new System.Windows.Forms.Padding(2);
            this.grbRotate.Name = "grbRotate";
            this.grbRotate.Padding = new System.Windows.Forms.Padding(2);
            this.grbRotate.Size = new System.Drawing.Size(424, 49);
            this.grbRotate.TabIndex = 32;
            this.grbRotate.TabStop = false;
            this.grbRotate.Text = "旋转";
            // 
            // rdb270
            // 
            this.rdb270.AccessibleName = "270° ";
            this.rdb270.AutoSize = true;
            this.rdb270.Location = new System.Drawing.Point(261, 23);
            this.rdb270.Margin = new System.Windows.Forms.Padding(2);
            this.rdb270.Name = "rdb270";
            this.rdb270.Size = new System.Drawing.Size(59, 16);
            this.rdb270.TabIndex = 3;
            this.rdb270.TabStop = true;
            this.rdb270.Tag = "270";
            this.rdb270.Text = "270° ";
            this.rdb270.UseVisualStyleBackColor = true;
            // 
            // rdb180
            // 
            this.rdb180.AccessibleName = "180° ";
            this.rdb180.AutoSize = true;
            this.rdb180.Location = new System.Drawing.Point(177, 23);
            this.rdb180.Margin = new System.Windows.Forms.Padding(2);
            this.rdb180.Name = "rdb180";
            this.rdb180.Size = new System.Drawing.Size(59, 16);
            this.rdb180.TabIndex = 2;
            this.rdb180.TabStop = true;
            this.rdb180.Tag = "180";
            this.rdb180.Text = "180° ";
            this.rdb180.UseVisualStyleBackColor = true;
            // 
            // rdb90
            // 
            this.rdb90.AccessibleName = "90° ";
            this.rdb90.AutoSize = true;
            this.rdb90.Location = new System.Drawing.Point(99, 23);
            this.rdb90.Margin = new System.Windows.Forms.Padding(2);
            this.rdb90.Name = "rdb90";
            this.rdb90.Size = new System.Drawing.Size(53, 16);
            this.rdb90.TabIndex = 1;
            this.rdb90.TabStop = true;
            this.rdb90.Tag = "90";
            this.rdb90.Text = "90° ";
            this.rdb90.UseVisualStyleBackColor = true;
            // 
            // rdb0
            // 
            this.rdb0.AccessibleName = "0° ";
            this.rdb0.AutoSize = true;
            this.rdb0.Location = new System.Drawing.Point(27, 23);
            this.rdb0.Margin = new System.Windows.Forms.Padding(2);
            this.rdb0.Name = "rdb0";
            this.rdb0.Size = new System.Drawing.Size(47, 16);
            this.rdb0.TabIndex = 0;
            this.rdb0.TabStop = true;
            this.rdb0.Tag = "0";
            this.rdb0.Text = "0° ";
            this.rdb0.UseVisualStyleBackColor = true;
            // 
            // grbSize
            // 
            this.grbSize.AccessibleName = "尺寸";
            this.grbSize.Controls.Add(this.lblHeightMM);
            this.grbSize.Controls.Add(this.lblWidthMM);
            this.grbSize.Controls.Add(this.ckbKeep);
            this.grbSize.Controls.Add(this.nubHeight);
            this.grbSize.Controls.Add(this.lblHeight);
            this.grbSize.Controls.Add(this.nubWidth);
            this.grbSize.Controls.Add(this.lblWidth);
            this.grbSize.Location = new System.Drawing.Point(9, 160);
            this.grbSize.Margin = new System.Windows.Forms.Padding(2);
            this.grbSize.Name = "grbSize";
            this.grbSize.Padding = new System.Windows.Forms.Padding(2);
            this.grbSize.Size = new System.Drawing.Size(424, 83);
            this.grbSize.TabIndex = 31;
            this.grbSize.TabStop = false;
            this.grbSize.Text = "尺寸";
            // 
            // lblHeightMM
            // 
            this.lblHeightMM.AccessibleName = "mm";
            this.lblHeightMM.AutoSize = true;
            this.lblHeightMM.Location = new System.Drawing.Point(396, 28);
            this.lblHeightMM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHeightMM.Name = "lblHeightMM";
            this.lblHeightMM.Size = new System.Drawing.Size(17, 12);
            this.lblHeightMM.TabIndex = 28;
            this.lblHeightMM.Text = "mm";
            // 
            // lblWidthMM
            // 
            this.lblWidthMM.AccessibleName = "mm";
            this.lblWidthMM.AutoSize = true;
            this.lblWidthMM.Location = new System.Drawing.Point(194, 28);
            this.lblWidthMM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblWidthMM.Name = "lblWidthMM";
            this.lblWidthMM.Size = new System.Drawing.Size(17, 12);
            this.lblWidthMM.TabIndex = 27;
            this.lblWidthMM.Text = "mm";
            // 
            // ckbKeep
            // 
            this.ckbKeep.AccessibleName = "保持横纵比例(&M)";
            this.ckbKeep.AutoSize = true;
            this.ckbKeep.Location = new System.Drawing.Point(16, 56);
            this.ckbKeep.Margin = new System.Windows.Forms.Padding(2);
            this.ckbKeep.Name = "ckbKeep";
            this.ckbKeep.Size = new System.Drawing.Size(114, 16);
            this.ckbKeep.TabIndex = 26;
            this.ckbKeep.Text = "保持横纵比例(&M)";
            this.ckbKeep.UseVisualStyleBackColor = true;
            this.ckbKeep.CheckedChanged += new System.EventHandler(this.ckbKeep_CheckedChanged);
            // 
            // nubHeight
            // 
            this.nubHeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nubHeight.Location = new System.Drawing.Point(303, 24);
            this.nubHeight.Margin = new System.Windows.Forms.Padding(2);
            this.nubHeight.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nubHeight.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nubHeight.Name = "nubHeight";
            this.nubHeight.Size = new System.Drawing.Size(90, 23);
            this.nubHeight.TabIndex = 25;
            this.nubHeight.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nubHeight.ValueChanged += new System.EventHandler(this.nubHeight_ValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.AccessibleName = "高度";
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(225, 28);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(29, 12);
            this.lblHeight.TabIndex = 24;
            this.lblHeight.Text = "高度";
            // 
            // nubWidth
            // 
            this.nubWidth.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nubWidth.Location = new System.Drawing.Point(100, 24);
            this.nubWidth.Margin = new System.Windows.Forms.Padding(2);
            this.nubWidth.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nubWidth.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nubWidth.Name = "nubWidth";
            this.nubWidth.Size = new System.Drawing.Size(90, 23);
            this.nubWidth.TabIndex = 23;
            this.nubWidth.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nubWidth.ValueChanged += new System.EventHandler(this.nubWidth_ValueChanged);
            // 
            // lblWidth
            // 
            this.lblWidth.AccessibleName = "宽度";
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(14, 28);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(29, 12);
            this.lblWidth.TabIndex = 20;
            this.lblWidth.Text = "宽度";
            // 
            // grbLocation
            // 
            this.grbLocation.AccessibleName = "左上位置";
            this.grbLocation.Controls.Add(this.lblYMM);
            this.grbLocation.Controls.Add(this.lblXMM);
            this.grbLocation.Controls.Add(this.nubY);
            this.grbLocation.Controls.Add(this.lvlVertical);
            this.grbLocation.Controls.Add(this.nubX);
            this.grbLocation.Controls.Add(this.lblLevel);
            this.grbLocation.Location = new System.Drawing.Point(9, 104);
            this.grbLocation.Margin = new System.Windows.Forms.Padding(2);
            this.grbLocation.Name = "grbLocation";
            this.grbLocation.Padding = new System.Windows.Forms.Padding(2);
            this.grbLocation.Size = new System.Drawing.Size(424, 52);
            this.grbLocation.TabIndex = 30;
            this.grbLocation.TabStop = false;
            this.grbLocation.Text = "左上位置";
            // 
            // lblYMM
            // 
            this.lblYMM.AccessibleName = "mm";
            this.lblYMM.AutoSize = true;
            this.lblYMM.Location = new System.Drawing.Point(396, 25);
            this.lblYMM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblYMM.Name = "lblYMM";
            this.lblYMM.Size = new System.Drawing.Size(17, 12);
            this.lblYMM.TabIndex = 27;
            this.lblYMM.Text = "mm";
            // 
            // lblXMM
            // 
            this.lblXMM.AccessibleName = "mm";
            this.lblXMM.AutoSize = true;
            this.lblXMM.Location = new System.Drawing.Point(194, 25);
            this.lblXMM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblXMM.Name = "lblXMM";
            this.lblXMM.Size = new System.Drawing.Size(17, 12);
            this.lblXMM.TabIndex = 26;
            this.lblXMM.Text = "mm";
            // 
            // nubY
            // 
            this.nubY.DecimalPlaces = 1;
            this.nubY.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nubY.Location = new System.Drawing.Point(303, 20);
            this.nubY.Margin = new System.Windows.Forms.Padding(2);
            this.nubY.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nubY.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.nubY.Name = "nubY";
            this.nubY.Size = new System.Drawing.Size(90, 23);
            this.nubY.TabIndex = 25;
            // 
            // lvlVertical
            // 
            this.lvlVertical.AccessibleName = "垂直";
            this.lvlVertical.AutoSize = true;
            this.lvlVertical.Location = new System.Drawing.Point(225, 25);
            this.lvlVertical.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lvlVertical.Name = "lvlVertical";
            this.lvlVertical.Size = new System.Drawing.Size(29, 12);
            this.lvlVertical.TabIndex = 24;
            this.lvlVertical.Text = "垂直";
            // 
            // nubX
            // 
            this.nubX.DecimalPlaces = 1;
            this.nubX.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nubX.Location = new System.Drawing.Point(100, 20);
            this.nubX.Margin = new System.Windows.Forms.Padding(2);
            this.nubX.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nubX.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.nubX.Name = "nubX";
            this.nubX.Size = new System.Drawing.Size(90, 23);
            this.nubX.TabIndex = 23;
            // 
            // lblLevel
            // 
            this.lblLevel.AccessibleName = "水平";
            this.lblLevel.AutoSize = true;
            this.lblLevel.Location = new System.Drawing.Point(14, 25);
            this.lblLevel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(29, 12);
            this.lblLevel.TabIndex = 20;
            this.lblLevel.Text = "水平";
            // 
            // tbContent
            // 
            this.tbContent.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbContent.Location = new System.Drawing.Point(74, 87);
            this.tbContent.Margin = new System.Windows.Forms.Padding(2);
            this.tbContent.MaxLength = 50;
            this.tbContent.Name = "tbContent";
            this.tbContent.Size = new System.Drawing.Size(338, 30);
            this.tbContent.TabIndex = 9;
            this.tbContent.TextChanged += new System.EventHandler(this.tbContent_TextChanged);
            this.tbContent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbContent_KeyPress);
            // 
            // lab_describe
            // 
            this.lab_describe.AutoSize = true;
            this.lab_describe.Location = new System.Drawing.Point(-2, 0);
            this.lab_describe.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_describe.Name = "lab_describe";
            this.lab_describe.Size = new System.Drawing.Size(29, 12);
            this.lab_describe.TabIndex = 0;
            // 
            // lab_use
            // 
            this.lab_use.AutoSize = true;
            this.lab_use.Location = new System.Drawing.Point(36, 17);
            this.lab_use.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_use.Name = "lab_use";
            this.lab_use.Size = new System.Drawing.Size(47, 12);
            this.lab_use.TabIndex = 5;
            // 
            // lab_format
            // 
            this.lab_format.AutoSize = true;
            this.lab_format.Location = new System.Drawing.Point(36, 30);
            this.lab_format.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_format.Name = "lab_format";
            this.lab_format.Size = new System.Drawing.Size(65, 12);
            this.lab_format.TabIndex = 6;
            // 
            // lab_character
            // 
            this.lab_character.AutoSize = true;
            this.lab_character.Location = new System.Drawing.Point(36, 44);
            this.lab_character.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_character.Name = "lab_character";
            this.lab_character.Size = new System.Drawing.Size(83, 12);
            this.lab_character.TabIndex = 7;
            // 
            // lab_bit
            // 
            this.lab_bit.AutoSize = true;
            this.lab_bit.Location = new System.Drawing.Point(36, 58);
            this.lab_bit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_bit.Name = "lab_bit";
            this.lab_bit.Size = new System.Drawing.Size(47, 12);
            this.lab_bit.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(2, 17);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(2, 30);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 44);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 12);
            this.label9.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 58);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 12;
            // 
            // panelPreview
            // 
            this.panelPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPreview.Location = new System.Drawing.Point(203, 278);
            this.panelPreview.Margin = new System.Windows.Forms.Padding(2);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(191, 146);
            this.panelPreview.TabIndex = 12;
            this.panelPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPreview_Paint);
            // 
            // lbProtocols
            // 
            this.lbProtocols.FormattingEnabled = true;
            this.lbProtocols.HorizontalScrollbar = true;
            this.lbProtocols.ItemHeight = 12;
            this.lbProtocols.Location = new System.Drawing.Point(12, 278);
            this.lbProtocols.Margin = new System.Windows.Forms.Padding(2);
            this.lbProtocols.Name = "lbProtocols";
            this.lbProtocols.Size = new System.Drawing.Size(186, 172);
            this.lbProtocols.TabIndex = 14;
            this.lbProtocols.SelectedIndexChanged += new System.EventHandler(this.lbProtocols_SelectedIndexChanged);
            // 
            // cbSelectedObject
            // 
            this.cbSelectedObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelectedObject.Font = new System.Drawing.Font("宋体", 15F);
            this.cbSelectedObject.FormattingEnabled = true;
            this.cbSelectedObject.Location = new System.Drawing.Point(74, 116);
            this.cbSelectedObject.Margin = new System.Windows.Forms.Padding(2);
            this.cbSelectedObject.Name = "cbSelectedObject";
            this.cbSelectedObject.Size = new System.Drawing.Size(338, 28);
            this.cbSelectedObject.TabIndex = 37;
            this.cbSelectedObject.Visible = false;
            // 
            // cbSelectedVariable
            // 
            this.cbSelectedVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelectedVariable.Font = new System.Drawing.Font("宋体", 15F);
            this.cbSelectedVariable.FormattingEnabled = true;
            this.cbSelectedVariable.Location = new System.Drawing.Point(74, 87);
            this.cbSelectedVariable.Margin = new System.Windows.Forms.Padding(2);
            this.cbSelectedVariable.Name = "cbSelectedVariable";
            this.cbSelectedVariable.Size = new System.Drawing.Size(250, 28);
            this.cbSelectedVariable.TabIndex = 38;
            this.cbSelectedVariable.Visible = false;
            // 
            // lblSelectVariable
            // 
            this.lblSelectVariable.AutoSize = true;
            this.lblSelectVariable.Location = new System.Drawing.Point(13, 98);
            this.lblSelectVariable.Name = "lblSelectVariable";
            this.lblSelectVariable.Size = new System.Drawing.Size(59, 12);
            this.lblSelectVariable.TabIndex = 39;
            this.lblSelectVariable.Text = "选择变量:";
            this.lblSelectVariable.Visible = false;
            // 
            // btnAddVariable
            // 
            this.btnAddVariable.Location = new System.Drawing.Point(330, 86);
            this.btnAddVariable.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddVariable.Name = "btnAddVariable";
            this.btnAddVariable.Size = new System.Drawing.Size(82, 30);
            this.btnAddVariable.TabIndex = 40;
            this.btnAddVariable.Text = "新增变量";
            this.btnAddVariable.UseVisualStyleBackColor = true;
            this.btnAddVariable.Visible = false;
            // 
            // tpInput
            // 
            this.tpInput.AccessibleName = "数据源";
            this.tpInput.Controls.Add(this.pnlSerial);
            this.tpInput.Controls.Add(this.cmbExcelColumn);
            this.tpInput.Controls.Add(this.lblSelectColumn);
            this.tpInput.Controls.Add(this.btnSelectExcelFile);
            this.tpInput.Controls.Add(this.lblExcelFile);
            this.tpInput.Controls.Add(this.cmbDataSourceType);
            this.tpInput.Controls.Add(this.txtName);
            this.tpInput.Controls.Add(this.lblName);
            this.tpInput.Controls.Add(this.label14);
            this.tpInput.Controls.Add(this.lblSelectObject);
            this.tpInput.Controls.Add(this.label13);
            this.tpInput.Controls.Add(this.cbSelectedObject);
            this.tpInput.Controls.Add(this.lblSelectVariable);
            this.tpInput.Controls.Add(this.cbSelectedVariable);
            this.tpInput.Controls.Add(this.btnAddVariable);
            this.tpInput.Controls.Add(this.tbContent);
            this.tpInput.Controls.Add(this.panelPreview);
            this.tpInput.Controls.Add(this.lbProtocols);
            this.tpInput.Controls.Add(this.chk690);
            this.tpInput.Controls.Add(this.nudBarCode);
            this.tpInput.Controls.Add(this.lblExplainB);
            this.tpInput.Location = new System.Drawing.Point(4, 22);
            this.tpInput.Margin = new System.Windows.Forms.Padding(2);
            this.tpInput.Name = "tpInput";
            this.tpInput.Padding = new System.Windows.Forms.Padding(2);
            this.tpInput.Size = new System.Drawing.Size(447, 519);
            this.tpInput.TabIndex = 0;
            this.tpInput.Text = "数据源";
            this.tpInput.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 32;
            this.label14.Text = "数据类型:";
            // 
            // lblSelectObject
            // 
            this.lblSelectObject.AutoSize = true;
            this.lblSelectObject.Location = new System.Drawing.Point(13, 98);
            this.lblSelectObject.Name = "lblSelectObject";
            this.lblSelectObject.Size = new System.Drawing.Size(59, 12);
            this.lblSelectObject.TabIndex = 29;
            this.lblSelectObject.Text = "选择对象:";
            this.lblSelectObject.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(35, 97);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 12);
            this.label13.TabIndex = 28;
            this.label13.Text = "内容:";
            // 
            // chk690
            // 
            this.chk690.AccessibleName = "690";
            this.chk690.AutoSize = true;
            this.chk690.Location = new System.Drawing.Point(340, 431);
            this.chk690.Margin = new System.Windows.Forms.Padding(2);
            this.chk690.Name = "chk690";
            this.chk690.Size = new System.Drawing.Size(42, 16);
            this.chk690.TabIndex = 27;
            this.chk690.Text = "690";
            this.chk690.UseVisualStyleBackColor = true;
            this.chk690.Visible = false;
            // 
            // nudBarCode
            // 
            this.nudBarCode.Location = new System.Drawing.Point(250, 429);
            this.nudBarCode.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudBarCode.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBarCode.Name = "nudBarCode";
            this.nudBarCode.Size = new System.Drawing.Size(75, 21);
            this.nudBarCode.TabIndex = 15;
            this.nudBarCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBarCode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblExplainB
            // 
            this.lblExplainB.AccessibleName = "序号：";
            this.lblExplainB.AutoSize = true;
            this.lblExplainB.Location = new System.Drawing.Point(203, 431);
            this.lblExplainB.Name = "lblExplainB";
            this.lblExplainB.Size = new System.Drawing.Size(41, 12);
            this.lblExplainB.TabIndex = 16;
            this.lblExplainB.Text = "序号：";
            // 
            // BarCodeFormEx
            // 
            this.AccessibleName = "条码";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(468, 594);
            this.MinimumSize = new System.Drawing.Size(367, 406);
            this.Name = "BarCodeFormEx";
            this.Text = "条码";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BarCodeDialog_FormClosing);
            this.Load += new System.EventHandler(this.BarCodeDialog_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.tpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).EndInit();
            this.pnlSerial.ResumeLayout(false);
            this.pnlSerial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialInterval)).EndInit();
            this.tpBarcodeSettings.ResumeLayout(false);
            this.grbSpecialOptions.ResumeLayout(false);
            this.grbSpecialOptions.PerformLayout();
            this.grbReading.ResumeLayout(false);
            this.grbReading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubVertical)).EndInit();
            this.grbRotate.ResumeLayout(false);
            this.grbRotate.PerformLayout();
            this.grbSize.ResumeLayout(false);
            this.grbSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nubWidth)).EndInit();
            this.grbLocation.ResumeLayout(false);
            this.grbLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nubX)).EndInit();
            this.tpInput.ResumeLayout(false);
            this.tpInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBarCode)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblSelectObject;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tpBarcodeSettings;
        private System.Windows.Forms.TabPage tpInput;
        /// <summary>
        /// Selecting an item, in code or by the user, rebuilds the preview and the form's format
        /// properties, so assigning SelectedIndex always has those side effects.
        /// </summary>
        private System.Windows.Forms.ListBox lbProtocols;
        /// <summary>
        /// Draws _bitmap centred. It is moved onto the NewDataSource page when that page is
        /// created.
        /// </summary>
        private System.Windows.Forms.Panel panelPreview;
        /// <summary>
        /// Holds the content. Outside manual mode it is read-only and filled by code. Its MaxLength
        /// changes with the protocol and with whether the text is all digits.
        /// </summary>
        private System.Windows.Forms.TextBox tbContent;
        private System.Windows.Forms.Label lab_describe;
        private System.Windows.Forms.Label lab_use;
        private System.Windows.Forms.Label lab_format;
        private System.Windows.Forms.Label lab_character;
        private System.Windows.Forms.Label lab_bit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Copy count for modes other than serial, saved to DrawBarCode.Count. It is disabled in
        /// serial mode.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudBarCode;
        private System.Windows.Forms.GroupBox grbReading;
        private System.Windows.Forms.NumericUpDown nubVertical;
        private System.Windows.Forms.Label lblVerticalMM;
        private System.Windows.Forms.ComboBox cbbAlign;
        private System.Windows.Forms.ComboBox cbbPlace;
        private System.Windows.Forms.Label lblVerticalM;
        private System.Windows.Forms.Label lblAlign;
        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.GroupBox grbRotate;
        private System.Windows.Forms.RadioButton rdb270;
        private System.Windows.Forms.RadioButton rdb180;
        private System.Windows.Forms.RadioButton rdb90;
        private System.Windows.Forms.RadioButton rdb0;
        private System.Windows.Forms.GroupBox grbSize;
        private System.Windows.Forms.Label lblHeightMM;
        private System.Windows.Forms.Label lblWidthMM;
        private System.Windows.Forms.CheckBox ckbKeep;
        private System.Windows.Forms.NumericUpDown nubHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown nubWidth;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.GroupBox grbLocation;
        private System.Windows.Forms.Label lblYMM;
        private System.Windows.Forms.Label lblXMM;
        private System.Windows.Forms.NumericUpDown nubY;
        private System.Windows.Forms.Label lvlVertical;
        private System.Windows.Forms.NumericUpDown nubX;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Label lblExplainB;
        /// <summary>
        /// Eight positions mapped to CharSize 0.2, 0.5, 0.8, 1, 1.5, 2, 2.5 and 3. Load and save
        /// must keep the same table.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbSize;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Saved as _Is690. It is disabled for the multiline formats.
        /// </summary>
        private System.Windows.Forms.CheckBox chk690;
        private System.Windows.Forms.GroupBox grbSpecialOptions;
        private System.Windows.Forms.CheckBox cbkShowStartEndChars;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// Read-only. It holds the element's name or a generated prefix plus the next free number.
        /// </summary>
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox cmbDataSourceType;
        private System.Windows.Forms.Label lblExcelFile;
        private System.Windows.Forms.Button btnSelectExcelFile;
        private System.Windows.Forms.Label lblSelectColumn;
        private System.Windows.Forms.ComboBox cmbExcelColumn;
        private System.Windows.Forms.Panel pnlSerial;
        private System.Windows.Forms.Label lblSerialStyle;
        /// <summary>
        /// Filled from serialNumberStyles. Its position indexes that dictionary.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSerialStyle;
        private System.Windows.Forms.Label lblSerialInterval;
        /// <summary>
        /// Step between serial values, limited to 1 to 1000. The restore code clamps the stored
        /// interval into this range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudSerialInterval;
        private System.Windows.Forms.Label lblSerialStart;
        /// <summary>
        /// The designer limits it to 4 characters, so a hex start with a 0x prefix fits two hex
        /// digits at most.
        /// </summary>
        private System.Windows.Forms.TextBox txtSerialStart;
        private System.Windows.Forms.Label lblSerialEnd;
        private System.Windows.Forms.TextBox txtSerialEnd;
        private System.Windows.Forms.Label lblSerialPrefix;
        private System.Windows.Forms.TextBox txtSerialPrefix;
        private System.Windows.Forms.Label lblSerialSuffix;
        private System.Windows.Forms.TextBox txtSerialSuffix;

        #region 对象变量显示项

        /// <summary>
        /// Item for the object picker. The ComboBox shows ToString, which returns DisplayName.
        /// </summary>
        private class ObjectValueDisplayItem
        {
            /// <summary>
            /// Runtime type name of the canvas item. It also forms the first part of DisplayName.
            /// </summary>
            public string TypeName { get; set; }
            /// <summary>
            /// The item's Name, or "" when it has none. It is matched against SelectedObjectName
            /// when restoring.
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// Position in drawArea.items at the time the list was built.
            /// </summary>
            public int Index { get; set; }
            /// <summary>
            /// Type name and object name joined by " - ", with a placeholder in place of the name
            /// for unnamed items.
            /// </summary>
            public string DisplayName { get; set; } = "";

            public override string ToString() => DisplayName;
        }
        #endregion
    }


}
