/*
 * Backs the property dialog for a barcode drawing object. The user picks a symbology from a list,
 * types content, and sets position, size, rotation and options for the human-readable text; these
 * are written back to the DrawBarCode on save. Choosing a list entry builds a fresh ZXing
 * BarcodeWriter, sets the input limits and description labels, and renders fixed sample data into
 * a bitmap that the preview panel paints centered. Content is filtered on each keystroke, its
 * length cap is adjusted on every text change, and it is validated again when the settings tab
 * opens and when the dialog closes with OK. Several checks and layout branches key on list
 * position rather than on format, so they depend on the order BarcodeFormatVO.GetList returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ZXing;
using ZXing.Common;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.Utils;
namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// 条码输入窗体
    /// </summary>
    public partial class BarCodeForm : BasePropertyForm
    {
        /// <summary>
        /// 条码种类
        /// </summary>
        public ZXing.BarcodeFormat BarcodeFormat { get; private set; }
        /// <summary>
        /// 条码参数
        /// </summary>
        public EncodingOptions BarcodeOptions { get; private set; }
        /// <summary>
        /// 条码内容
        /// </summary>
        public string Contents { get { return tbContent.Text; } }
        /// <summary>
        /// Preview image made from the sample data of the selected format. It is null until a write
        /// succeeds, and panelPreview_Paint draws nothing while it is null.
        /// </summary>
        private Bitmap _bitmap;
        /// <summary>
        /// Replaced on every list selection. Its Format and Options are what FormClosing and the
        /// settings-tab handler copy into BarcodeFormat and BarcodeOptions.
        /// </summary>
        private BarcodeWriter _barcodeWriter;
        /// <summary>
        /// 记录旧Barcode值
        /// </summary>
        private string _oldContent { get; set; }
        public decimal _cardinality; //基数

        public DrawBarCode DrawBarCode { get { return (DrawBarCode)DrawObject; } }
        private static bool isRotate = true;

        /// <summary>
        /// Reference width and height in spinner units. Their ratio is what the keep-ratio handlers
        /// preserve. They are reloaded from the object's bounds in InitViewByDrawObject and when
        /// the settings tab opens, and the matrix branches of the size handlers overwrite both.
        /// </summary>
        public decimal _width = 0;
        public decimal _height = 0;
        /// <summary>
        /// List position restored when the dialog is cancelled. It stays 9 unless
        /// InitViewByDrawObject finds the object's format in the list.
        /// </summary>
        private int _index = 9;
        /// <summary>
        /// True until BarCodeDialog_Load finishes, so protocol selections made while the view is
        /// being filled do not clear tbContent first.
        /// </summary>
        private bool _bInit = true;
        /// <summary>
        /// Group positions before the first matrix-code layout change, restored for linear codes.
        /// </summary>
        private bool _layoutSaved = false;
        /// <summary>
        /// Positions of the location, size and rotate groups as laid out in the designer, captured
        /// by SaveGroupLayout before the first stacked layout for list indices 9 to 12.
        /// </summary>
        private Point _locationPos, _sizePos, _rotatePos;

        /// <summary>
        /// Records the positions only once, guarded by _layoutSaved. After several switches between
        /// matrix and linear codes, the restore therefore still returns to the designer layout and
        /// not to the stacked one.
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
        /// This path builds the controls and applies the default language but leaves DrawObject
        /// unset.
        /// </summary>
        public BarCodeForm()
        {
            InitializeComponent();
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out result);
        }

        /// <summary>
        /// Builds the controls, keeps the given object as DrawObject and records its current
        /// content in _oldContent, then translates the labels.
        /// </summary>
        public BarCodeForm(DrawObject drawObject)
            : base(drawObject)
        {
            this.InitializeComponent();
            this.DrawObject = drawObject;
            // The cast assumes a DrawBarCode; any other DrawObject type throws
            // InvalidCastException here.
            this._oldContent = ((DrawBarCode)drawObject).Content;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out result);
        }




        /// <summary>
        /// Setting Parent to null takes each inherited tab page out of the tab control, so only the
        /// barcode pages remain. The protocol list is then filled in the order
        /// BarcodeFormatVO.GetList returns, and the index-based switches in this class rely on that
        /// order.
        /// </summary>
        protected override void InitializeComponent2()
        {
            tpText.Parent = null;
            tpFont.Parent = null;
            tpColor.Parent = null;
            tpFill.Parent = null;
            tpLocation.Parent = null;
            tpDataSource.Parent = null;
            txtSharedVariableExample.Enabled = false;
            this.palDataSource.Visible = false;
            this.palDataColumn.Visible = false;
            this.InitComponentsStatics();
            // Clearing first keeps a repeated call from adding every format twice.
            this.lbProtocols.Items.Clear();
            foreach (BarcodeFormatVO vo in BarcodeFormatVO.GetList())
            {
                this.lbProtocols.Items.Add(vo);
            }
        }

        /// <summary>
        /// Moves tpInput to the front and selects it, makes sure a protocol is selected, decides
        /// whether the sequence spinner may be edited, and translates the combo items in place.
        /// </summary>
        private void BarCodeDialog_Load(object sender, EventArgs e)
        {
            // Detaching the page first lets Insert place it as tab 0.
            tpInput.Parent = null;
            this.tabControlMain.TabPages.Insert(0, tpInput);
            tabControlMain.SelectedIndex = 0;
            tbContent.Focus();

            // Selecting index 0 raises lbProtocols_SelectedIndexChanged while _bInit is still
            // true, which builds the preview without first clearing tbContent.
            if (this.lbProtocols.SelectedIndex == -1)
                this.lbProtocols.SelectedIndex = 0;
            // After this point, changing the protocol clears the content box before that handler
            // refills it.
            _bInit = false;
            this.ControlBox = false;
            int nBarCodeCount = 0;

            // Counts items in the active document that are barcodes with Count above 1, serial
            // numbers, or Excel-bound. One item can add more than once, but only whether the total
            // reaches 1 matters. If this barcode is already in the document, it is counted too.
            for (int i = 0; i < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
            {
                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i] is DrawBarCode)
                {
                    DrawBarCode drawBarCode = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i] as DrawBarCode;
                    if (drawBarCode.Count > 1)
                    {
                        nBarCodeCount++;
                    }
                }
                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i] is DrawSerialNumber)
                {
                    nBarCodeCount++;
                }

                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[i].IsBdExcel)
                {
                    nBarCodeCount++;
                }
            }
            if (nBarCodeCount >= 1)
            {
                nudBarCode.Enabled = false;
            }

            // This barcode's own Count re-enables the spinner. Example: with this barcode at Count
            // 3 and alone in the document, nBarCodeCount is 1, so the spinner is disabled above
            // and then enabled here.
            if (DrawBarCode.Count > 1)
            {
                nudBarCode.Enabled = true;
            }
            // Each item is replaced by its translation at the same position. Saved values use the
            // index: cbbPlace index 1 means PureBarcode, cbbSize indices 0–4 map to the character
            // sizes, and cbbAlign's index is DrawBarCode.Align.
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
            // The alignment is applied again after its items have been replaced.
            cbbAlign.SelectedIndex = DrawBarCode.Align;
            string languageResult;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out languageResult);

            // Hands the form's controls and its non-public instance fields, found by reflection,
            // to ControlDpiHelper.
            ControlDpiHelper dpiHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic));
            dpiHelper.EditControl();
        }

        /// <summary>
        /// Fills every control from DrawBarCode. The size handlers are detached first so that
        /// loading nubWidth and nubHeight does not run the ratio coupling against stale _width and
        /// _height; they are reattached at the end.
        /// </summary>
        protected override void InitViewByDrawObject()
        {
            nubWidth.ValueChanged -= new System.EventHandler(this.nubWidth_ValueChanged);
            nubHeight.ValueChanged -= new System.EventHandler(this.nubHeight_ValueChanged);
            base.InitViewByDrawObject();
            tbContent.Text = this.DrawBarCode.Content;

            // PureBarcode true selects index 1. This matches SaveDrawObjectProperty, which sets
            // PureBarcode for any index other than 0.
            this.cbbPlace.SelectedIndex = DrawBarCode.BarcodeOptions.PureBarcode ? 1 : 0;
            this.cbbAlign.SelectedIndex = DrawBarCode.Align;

            // Maps CharSize 1, 1.5, 2, 2.5 and 3 to indices 0 to 4; any other value selects 0.
            // SaveDrawObjectProperty maps the index back the same way.
            this.cbbSize.SelectedIndex = DrawBarCode.CharSize == 1 ? 0 : (DrawBarCode.CharSize == 1.5f ? 1 : (DrawBarCode.CharSize == 2 ? 2 : (DrawBarCode.CharSize == 2.5 ? 3 : (DrawBarCode.CharSize == 3 ? 4 : 0))));

            // Stored drawing units divided by the area's DPI give the spinner value.
            // SaveDrawObjectProperty multiplies by DPI to convert back.
            this.nubVertical.Value =
                        (decimal)(DrawBarCode.Excursion / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            float dpi = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            this.nubX.Value = (decimal)(DrawObject.Bounds.X / dpi);
            this.nubY.Value = (decimal)(DrawObject.Bounds.Y / dpi);
            // The minimums are lowered before the values are assigned. The designer minimums are
            // 10 for width and 2 for height, and NumericUpDown throws when a value below Minimum
            // is assigned, so a matrix code 6 units wide would otherwise fail to load.
            if (DrawBarCode.BarcodeFormat == BarcodeFormat.QR_CODE ||
                DrawBarCode.BarcodeFormat == BarcodeFormat.DATA_MATRIX || DrawBarCode.BarcodeFormat == BarcodeFormat.AZTEC)
            {
                this.nubWidth.Minimum = new Decimal(5);
                this.nubHeight.Minimum = new Decimal(5);
            }
            // These are the bounds as drawn. For a sideways object at DPI 8 with 64 × 320 bounds,
            // the width spinner shows 8 and the height spinner shows 40.
            this.nubWidth.Value =
                (decimal)(DrawObject.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            this.nubHeight.Value =
                (decimal)(DrawObject.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);

            // Snapshot that later serves as the aspect-ratio reference for ckbKeep.
            _height =
                (decimal)(DrawObject.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            _width =
                (decimal)(DrawObject.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);


            // Setting ckbKeep raises ckbKeep_CheckedChanged, which writes the same value back to
            // _IsKeep.
            this.ckbKeep.Checked = DrawBarCode._IsKeep;
            nudBarCode.Value = DrawBarCode.Count;
            this.chk690.Checked = DrawBarCode._Is690;
            // Each radio's Tag holds an angle number. The comparison relies on RotationAngle's
            // integer values equalling those tags, so only the radio that matches the object's
            // angle ends up checked.
            for (int i = 0; i < grbRotate.Controls.Count; i++)
            {
                RadioButton rdb = grbRotate.Controls[i] as RadioButton;
                if (Convert.ToInt32(DrawObject.RotationAngle) == Convert.ToInt32(rdb.Tag))
                {
                    rdb.Checked = true;

                }
                else
                {
                    rdb.Checked = false;
                }
            }
            // Setting SelectedItem raises lbProtocols_SelectedIndexChanged, which rebuilds the
            // writer, sets MaxLength and reloads tbContent. EAN-13 and EAN-8 then force alignment
            // index 1 and lock the combo.
            foreach (BarcodeFormatVO vo in lbProtocols.Items)
            {
                if (vo.Format == DrawBarCode.BarcodeFormat)
                {
                    lbProtocols.SelectedItem = vo;
                    // Recorded so that cancelling returns the list to the object's own format.
                    _index = lbProtocols.SelectedIndex;
                    if (DrawBarCode.BarcodeFormat == BarcodeFormat.EAN_13 ||
                        DrawBarCode.BarcodeFormat == BarcodeFormat.EAN_8)
                    {
                        cbbAlign.SelectedIndex = 1;
                        cbbAlign.Enabled = false;
                    }
                    else
                        cbbAlign.Enabled = true;
                    break;
                }
            }
            // Selects the entry again by index. If several entries share the format, the last one
            // is selected here, while _index keeps the first.
            for (int i = 0; i < lbProtocols.Items.Count; i++)
            {
                if ((lbProtocols.Items[i] as BarcodeFormatVO).Format == DrawBarCode.BarcodeFormat)
                {

                    lbProtocols.SelectedIndex = i;
                }
            }
            // List indices 9 to 12 hide the human-readable group and stack the other groups from
            // the top. With designer heights of 52 and 83, grbSize moves to y 71 (52 + 4 + 15) and
            // grbRotate to y 158 (71 + 83 + 4).
            int index = lbProtocols.SelectedIndex;
            switch (index)
            {
                case 9:
                case 10:
                case 11:
                case 12:
                    SaveGroupLayout();
                    grbReading.Visible = false;
                    grbLocation.Location = new Point(9, 15);
                    grbSize.Location = new Point(9, grbLocation.Height + 4 + 15);
                    grbRotate.Location = new Point(9, grbSize.Location.Y + grbSize.Height + 4);
                    break;
                default:
                    break;
            }
            // Mirrors the content into the inherited shared-variable example box, which
            // InitializeComponent2 disabled.
            txtSharedVariableExample.Text = this.DrawBarCode.Content;

            // Reattached only after _width and _height hold the new snapshot.
            nubWidth.ValueChanged += new System.EventHandler(this.nubWidth_ValueChanged);
            nubHeight.ValueChanged += new System.EventHandler(this.nubHeight_ValueChanged);
        }

        /// <summary>
        /// A new object starts with empty EncodingOptions, auto-scaled human text, a dashed line
        /// style, and a clone of the area's default color format.
        /// </summary>
        protected override void CreateNewDrawObject()
        {
            this.DrawObject = new DrawBarCode()
            {
                BarcodeOptions = new EncodingOptions(),
                AutoScaleHumanText = true
            };
            this.DrawObject.FillFormat.LineStyle = LineStyle.Dash;
            this.DrawObject.ColorFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
        }

        /// <summary>
        /// Writes the dialog state into DrawBarCode and then calls the base save. The previous
        /// rotation angle must be read before the radio loop overwrites it. The final rectangle
        /// size comes from the rotation block, not from the first width and height assignments.
        /// </summary>
        protected override void SaveDrawObjectProperty()
        {
            decimal size = this.nubHeight.Value;
            decimal width = this.nubWidth.Value;


            DrawBarCode.BarcodeFormat = this.BarcodeFormat;
            DrawBarCode.BarcodeOptions = this.BarcodeOptions;
            DrawBarCode.Content = this.Contents;
            DrawBarCode.OldContent = this.Contents;
            DrawBarCode.Count = (int)nudBarCode.Value;
            // An unselected align combo (-1) is saved as 1.
            if (cbbAlign.SelectedIndex == -1)
                DrawBarCode.Align = 1;
            else
                DrawBarCode.Align = cbbAlign.SelectedIndex;
            RectangleF rect = DrawBarCode.Bounds;
            float dpi = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            // Spinner values times DPI give drawing units; for example, X 2.5 at DPI 8 becomes 20.
            rect.X = (float)this.nubX.Value * dpi;
            rect.Y = (float)this.nubY.Value * dpi;
            if (this.nubWidth.Value != 0)
                rect.Width = (float)width * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            if (this.nubHeight.Value != 0)
                rect.Height = (float)size * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            // Matrix formats always save PureBarcode true whatever cbbPlace shows. For other
            // formats, index 0 gives false and any other index gives true.
            if (DrawBarCode.BarcodeOptions != null)
            {
                if (DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE ||
                    DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.DATA_MATRIX || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.AZTEC)
                {
                    DrawBarCode.BarcodeOptions.PureBarcode = true;
                }
                else
                    DrawBarCode.BarcodeOptions.PureBarcode = this.cbbPlace.SelectedIndex == 0 ? false : true;
            }
            // Indices 0 to 4 set 1, 1.5, 2, 2.5 or 3. An index of -1 leaves CharSize as it was.
            if (this.cbbSize.SelectedIndex == 0)
                DrawBarCode.CharSize = 1;
            if (this.cbbSize.SelectedIndex == 1)
                DrawBarCode.CharSize = 1.5f;
            if (this.cbbSize.SelectedIndex == 2)
                DrawBarCode.CharSize = 2;
            if (this.cbbSize.SelectedIndex == 3)
                DrawBarCode.CharSize = 2.5f;
            if (this.cbbSize.SelectedIndex == 4)
                DrawBarCode.CharSize = 3;
            float dpi1 = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            // The int cast truncates: 1.3 at DPI 8 gives 10.4, stored as 10. A zero spinner stores
            // 0.
            if (this.nubVertical.Value != 0)
                DrawBarCode.Excursion = (float)(int)((float)this.nubVertical.Value * dpi1);
            else
                DrawBarCode.Excursion = 0;
            // Captured before the loop below replaces RotationAngle. It tells whether the stored
            // bounds were sideways.
            bool wasSideways = DrawObject.RotationAngle == RotationAngle.Clockwise90 || DrawObject.RotationAngle == RotationAngle.Clockwise270;
            // The checked radio's Tag is converted to a RotationAngle. If no radio is checked, the
            // angle stays unchanged.
            for (int i = 0; i < grbRotate.Controls.Count; i++)
            {
                RadioButton rdb = grbRotate.Controls[i] as RadioButton;
                if (rdb.Checked)
                {
                    DrawObject.RotationAngle = (RotationAngle)Convert.ToInt32(rdb.Tag);
                }
            }
            DrawBarCode._IsKeep = ckbKeep.Checked;
            DrawBarCode._Is690 = chk690.Checked;
            // Width and height swap only when rotation crosses between upright (0° or 180°) and
            // sideways (90° or 270°). The angle the object had before this save tells which side
            // it was on. This block overrides the sizes set just
            // above. Example at DPI 8 with spinners 40 wide and 8 high: the first save at 90°
            // gives a 64 × 320 rectangle.
            if (DrawObject.RotationAngle == RotationAngle.Clockwise90 || DrawObject.RotationAngle == RotationAngle.Clockwise270)
            {
                if (!wasSideways)
                {
                    isRotate = false;
                    rect.Width = (float)(System.Convert.ToDouble(size) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    rect.Height = (float)(System.Convert.ToDouble(width) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                }
                else
                {
                    // Sideways to sideways keeps the spinner sizes as they are, because
                    // InitViewByDrawObject loaded them from the already rotated bounds.
                    isRotate = false;
                    rect.Width = (float)(System.Convert.ToDouble(width) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    rect.Height = (float)(System.Convert.ToDouble(size) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                }

            }
            else
            {
                if (!wasSideways)
                {
                    // Upright to upright keeps the spinner sizes. A dimension whose snapshot is
                    // zero keeps the value from the first assignment above.
                    if (_width != 0)
                        rect.Width = (float)(System.Convert.ToDouble(width) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    if (_height != 0)
                        rect.Height = (float)(System.Convert.ToDouble(size) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                }
                else
                {

                    // Sideways to upright swaps the sides back. An object at 64 × 320 and DPI 8
                    // shows width 8 and height 40, so saving at 0° gives 320 × 64 again.
                    isRotate = true;
                    rect.Width = (float)(System.Convert.ToDouble(size) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    rect.Height = (float)(System.Convert.ToDouble(width) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                }

            }
            // Matrix formats become square on the larger side; 64 × 320 becomes 320 × 320.
            if (DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE ||
                DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.DATA_MATRIX || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.AZTEC)
            {
                rect.Width = rect.Height = Math.Max(rect.Height, rect.Width);
            }
            // Bounds are set before the base save runs.
            DrawBarCode.SetBounds(rect);

            base.SaveDrawObjectProperty();

        }

        /// <summary>
        /// Runs when the chosen protocol changes. It sets up a new writer, the input limits, the
        /// description labels and the content box style, then renders a sample preview.
        /// </summary>
        private void lbProtocols_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so that a failed write shows no preview of the previously chosen
            // format.
            this._bitmap = null;
            if (lbProtocols.SelectedItem == null) return;

            this._barcodeWriter = new BarcodeWriter();
            if (!_bInit)
            {
                // Once loading is done, a new protocol clears the box. The refill further down
                // puts DrawBarCode.Content back whenever DrawObject is set.
                tbContent.Text = "";
            }
            // The preview always encodes sample data, never the user's content. Fixed-length
            // formats override this sample below.
            string strSampleData = "0123456789";//默认示例

            BarcodeFormatVO vo = lbProtocols.SelectedItem as BarcodeFormatVO;
            string s_use = "";//用途
            string s_format = "";//格式
            string s_character = "";//字符
            string s_bit = "";//位数
            _barcodeWriter.Format = vo.Format;
            // Reset to the object's keep flag. The matrix cases below force it on and disable the
            // box.
            ckbKeep.Checked = DrawBarCode._IsKeep;
            // Enabled again for every choice; only EAN-8 and EAN-13 lock it.
            cbbAlign.Enabled = true;
            switch (vo.Format)
            {
                case BarcodeFormat.CODE_39:
                    s_use = "工业字段";
                    s_format = "一维";
                    s_character = "0-9 A-Z $ / % + - .空格";
                    s_bit = "1-250";
                    // MaxLength limits typing only. tbContent_TextChanged later raises it for
                    // all-digit content in the matrix and PDF417 formats.
                    tbContent.MaxLength = 250;
                    break;
                case BarcodeFormat.CODE_93:
                    s_use = "工业字段";
                    s_format = "一维";
                    s_character = "0-9 A-Z $ / % + - .空格";
                    s_bit = "1-250";
                    tbContent.MaxLength = 250;
                    break;
                case BarcodeFormat.CODE_128:
                    s_use = "邮寄和分布";
                    s_format = "一维";
                    s_character = "所有ASCII字符";
                    s_bit = "1-250";
                    tbContent.MaxLength = 250;
                    break;
                case BarcodeFormat.CODABAR:
                    s_use = "邮寄和发布管理";
                    s_format = "一维";
                    s_character = "0-9 A-D $ / : + - .";
                    s_bit = "3-250";
                    tbContent.MaxLength = 250;
                    break;
                case BarcodeFormat.ITF:
                    s_use = "邮寄和分布";
                    s_format = "一维";
                    s_character = "0-9";
                    s_bit = "1-250";
                    tbContent.MaxLength = 250;
                    break;
                case BarcodeFormat.UPC_A:
                    s_use = "邮寄和分布";
                    s_format = "一维";
                    s_character = "0-9";
                    s_bit = "11 + 1(检查位数)";
                    strSampleData = "01234567899";
                    tbContent.MaxLength = 11;
                    break;
                case BarcodeFormat.UPC_E:
                    s_use = "邮寄和分布";
                    s_format = "一维";
                    s_character = "0-9";
                    s_bit = "6 + 1(检查位数)";
                    strSampleData = "01234565";
                    tbContent.MaxLength = 6;
                    break;
                case BarcodeFormat.EAN_8:
                    s_use = "邮寄和分布";
                    s_format = "一维";
                    s_character = "0-9";
                    s_bit = "7 + 1(检查位数)";
                    strSampleData = "0123456";
                    tbContent.MaxLength = 7;
                    cbbAlign.SelectedIndex = 1;
                    cbbAlign.Enabled = false;
                    break;
                case BarcodeFormat.EAN_13:
                    // Only the width is set, on the new writer's default options.
                    _barcodeWriter.Options.Width = 200;
                    s_use = "邮寄,分布和发布";
                    s_format = "一维";
                    s_character = "0-9";
                    s_bit = "12 + 1(检查位数)";
                    strSampleData = "012345678999";
                    tbContent.MaxLength = 12;
                    cbbAlign.SelectedIndex = 1;
                    cbbAlign.Enabled = false;
                    break;
                case BarcodeFormat.QR_CODE:
                    s_use = "一般";
                    s_format = "二维(矩阵)";
                    s_character = "所有字符";
                    //最大长度为1817
                    s_bit = "1-1817,(纯数字时最大为7089)";
                    // Matrix formats force ckbKeep on and disable it, because their size handlers
                    // keep width and height equal anyway.
                    tbContent.MaxLength = 1817;
                    ckbKeep.Checked = true;
                    ckbKeep.Enabled = false;
                    break;
                case BarcodeFormat.DATA_MATRIX:
                    s_use = "电子";
                    s_format = "二维(矩阵)";
                    s_character = "所有字符";
                    //最大长度为777
                    s_bit = "1-777,(纯数字时最大为3116)";
                    tbContent.MaxLength = 777;
                    ckbKeep.Checked = true;
                    ckbKeep.Enabled = false;
                    break;
                case BarcodeFormat.AZTEC:
                    s_use = "一般";
                    s_format = "二维(矩阵)";
                    s_character = "所有字符";
                    //最大长度为3067
                    s_bit = "1-3067,(纯数字时最大为3832)";
                    tbContent.MaxLength = 3067;
                    ckbKeep.Checked = true;
                    ckbKeep.Enabled = false;
                    break;
                case BarcodeFormat.PDF_417:
                    // PDF417 gets its own 255 × 60 options object, so its preview is wider than
                    // the 191-pixel panel and is clipped on both sides.
                    _barcodeWriter.Options = new EncodingOptions() { Width = 255, Height = 60 };
                    s_use = "邮寄和分布";
                    s_format = "二维(静态)";
                    s_character = "所有字符";
                    //最大长度为1850
                    s_bit = "1-1850,(纯数字时最大为2710)";
                    strSampleData = "08652560";
                    tbContent.MaxLength = 1850;
                    break;
                default:
                    break;
            }
            this.lab_describe.Text = vo.DisplayName + "描述";
            this.lab_use.Text = s_use;
            this.lab_format.Text = s_format;
            this.lab_character.Text = s_character;
            this.lab_bit.Text = s_bit;
            if (vo.Format == BarcodeFormat.DATA_MATRIX || vo.Format == BarcodeFormat.PDF_417 ||
                vo.Format == BarcodeFormat.QR_CODE || vo.Format == BarcodeFormat.AZTEC)
            {
                this.tbContent.Multiline = true;
                this.tbContent.Height = 60;
                this.tbContent.ScrollBars = ScrollBars.Vertical;
                chk690.Enabled = false;
            }
            else
            {
                chk690.Enabled = true;
                this.tbContent.Multiline = false;
                this.tbContent.Height = 30;
                this.tbContent.ScrollBars = ScrollBars.None;
            }
            if (this.DrawObject != null)
            {
                // Assigning Text raises tbContent_TextChanged, which sets MaxLength from the new
                // content.
                this.tbContent.Text = this.DrawBarCode.Content;
            }
            try
            {
                // Format and options are published before Write, so they follow the selection even
                // when the sample fails to encode and only the exception message appears.
                this.BarcodeFormat = this._barcodeWriter.Format;
                this.BarcodeOptions = this._barcodeWriter.Options;
               
                // A failed write leaves _bitmap null, so the panel stays blank.
                this._bitmap = this._barcodeWriter.Write(strSampleData);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            

            // Invalidate makes the panel repaint with the new bitmap.
            this.panelPreview.Invalidate();
        }

        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
            if (_bitmap == null) return;
            Graphics g = e.Graphics;
            // Integer halves center the image. A 255 × 60 bitmap in the 191 × 146 panel lands at
            // (95 − 127, 73 − 30) = (−32, 43).
            Point pt = new Point(this.panelPreview.Bounds.Width / 2 - _bitmap.Width / 2, this.panelPreview.Bounds.Height / 2 - _bitmap.Height / 2);
            g.DrawImage(this._bitmap, pt);

        }

        /// <summary>
        /// Closing with OK runs the content checks and cancels the close if either rejects the
        /// content. Any other result puts the controls back.
        /// </summary>
        private void BarCodeDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                try
                {
                    // VerifyDbBarcode checks the typed content. ValidateCodeFormat repeats it for
                    // Excel rows and adds length rules. Both return true when the content is
                    // rejected.
                    if (VerifyDbBarcode(tbContent.Text))
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (ValidateCodeFormat())
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Publishes the writer's format and options and copies the spinner Count into
                    // the object.
                    BarcodeFormat = _barcodeWriter.Format;
                    Rectangle barCodeDrawRect = Rectangle.Round(MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.PaperAvailableBounds);
                    barCodeDrawRect.Offset(2, 1);
                    BarcodeOptions = _barcodeWriter.Options;
                    DrawBarCode.Count = (int)nudBarCode.Value;

                }
                catch (Exception)
                {
                    // Any exception raised by the checks shows a generic error and keeps the
                    // dialog open.
                    MessageBox.Show(this, MultiLanguage.GetContorlText("输入错误！"), MultiLanguage.GetContorlText("错误"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
            else
            {
                // Blank content is restored from the object.
                if (String.IsNullOrWhiteSpace(this.tbContent.Text))
                    this.tbContent.Text = this.DrawBarCode.Content;
                // Raises lbProtocols_SelectedIndexChanged with the saved position.
                this.lbProtocols.SelectedIndex = this._index;
            }

        }
        /// <summary>
        /// Returns true when the content is rejected (a message has already been shown) and false
        /// when it passes. For an Excel-bound barcode, each data row's value is also passed through
        /// VerifyDbBarcode.
        /// </summary>
        private bool ValidateCodeFormat()
        {
            if (this.DrawBarCode.IsBdExcel)
            {
                // With one bound column, each row except index 0 is checked. The first rejected
                // row ends the check with true.
                if (this.DrawBarCode.DataGridViewColumnIndexList.Count == 1)
                {
                    //只有第一列
                    for (int i = 0; i < Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            //标题和第一行就略过
                        }
                        else
                        {
                            string value = Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[i][(int)DrawBarCode.DataGridViewColumnIndexList[0]].ToString();
                            if (VerifyDbBarcode(value))
                            {
                                return true;
                            }
                        }
                    }
                }
                else if (this.DrawBarCode.DataGridViewColumnIndexList.Count > 1 && this.DrawBarCode.IsMerge)
                {
                    // With several columns merged, each row's cells are joined with newlines and
                    // the trailing one is trimmed, so "A1" and "B2" become "A1\nB2".
                    for (int i = 0; i < Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            //标题和第一行就略过
                        }
                        else
                        {
                            string value = "";
                            for (int j = 0; j < this.DrawBarCode.DataGridViewColumnIndexList.Count; j++)
                            {
                                value += Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[i][(int)DrawBarCode.DataGridViewColumnIndexList[j]].ToString() + "\n";
                            }
                            value = value.TrimEnd('\n');
                            if (VerifyDbBarcode(value))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            // The typed content is checked even when every Excel row passed, and empty content is
            // always rejected.
            if (!String.IsNullOrEmpty(tbContent.Text))
            {
                // Index 4 rejects an odd length; "12345" fails and "123456" passes.
                if (lbProtocols.SelectedIndex == 4 && tbContent.TextLength % 2 != 0)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("输入长度必须是偶数"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    tabControlMain.SelectedTab = tpInput;
                    return true;
                }
                // Indices 5, 6 and 7 require exactly 11, 6 and 7 characters.
                if (lbProtocols.SelectedIndex == 5 && tbContent.TextLength != 11)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("输入长度不正确"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                    tabControlMain.SelectedTab = tpInput;
                    return true;
                }
                if (lbProtocols.SelectedIndex == 6 && tbContent.TextLength != 6)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("输入长度不正确"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                    tabControlMain.SelectedTab = tpInput;
                    return true;
                }
                if (lbProtocols.SelectedIndex == 7 && tbContent.TextLength != 7)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("输入长度不正确"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                    tabControlMain.SelectedTab = tpInput;
                    return true;
                }
                // Index 8 accepts only 12 characters; 11 and 13 are both rejected.
                if (lbProtocols.SelectedIndex == 8 && (tbContent.TextLength <= 11 || tbContent.TextLength > 12))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("输入长度不正确"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    tabControlMain.SelectedTab = tpInput;
                    return true;
                }
                // Index 10 encodes with the system's default code page, and any byte above 128
                // rejects the content.
                if (lbProtocols.SelectedIndex == 10)
                {
                    Byte[] bytes = System.Text.Encoding.Default.GetBytes(tbContent.Text);
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        if (bytes[i] > 128)
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("该条码暂不支持中文"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                   MessageBoxIcon.Error);
                            tabControlMain.SelectedTab = tpInput;
                            return true;
                        }
                    }

                }
            }
            else
            {
                // Unlike the other rejections, this one does not switch back to the input tab.
                MessageBox.Show(MultiLanguage.GetContorlText("条码内容不能为空"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                   MessageBoxIcon.Error);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Checks one string against rules chosen by list index. On rejection it shows a message
        /// and returns true. Because it switches on SelectedIndex, the format names in the case
        /// comments hold only while GetList keeps that order.
        /// </summary>
        bool VerifyDbBarcode(string str)
        {
            switch (lbProtocols.SelectedIndex)
            {
                case 0://CODE_39
                case 1://CODE_93
                    // For indices 0 and 1, any of the listed ASCII or full-width punctuation
                    // marks, a space, a dot or a slash rejects the string.
                    if (str.IndexOf(',') > -1 || str.IndexOf(';') > -1 || str.IndexOf('：') > -1 ||
                        str.IndexOf('；') > -1 || str.IndexOf('，') > -1 || str.IndexOf('；') > -1 ||
                        str.IndexOf('/') > -1 || str.IndexOf('\\') > -1 || str.IndexOf('。') > -1 ||
                        str.IndexOf('.') > -1 || str.IndexOf(' ') > -1 || str.IndexOf('！') > -1 ||
                        str.IndexOf('!') > -1 || str.IndexOf('_') > -1 || str.IndexOf('-') > -1 ||
                        str.IndexOf('+') > -1 || str.IndexOf('@') > -1 || str.IndexOf('#') > -1 ||
                        str.IndexOf('%') > -1 || str.IndexOf('$') > -1 || str.IndexOf('(') > -1 ||
                        str.IndexOf('（') > -1 || str.IndexOf('）') > -1 || str.IndexOf(')') > -1 ||
                        str.IndexOf('《') > -1 || str.IndexOf('<') > -1 || str.IndexOf('》') > -1 ||
                        str.IndexOf('>') > -1)
                    {

                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return true;
                    }
                    // The patterns are not anchored, so IsMatch tests whether a match exists
                    // anywhere. "AB12" contains a nonzero digit and goes to the else branch. "ABC"
                    // fails the first test but passes the second. "A" and "000" fail both tests.
                    if (!Regex.IsMatch(str, @"[0-9]*[1-9][0-9]*"))
                    {
                        if (!Regex.IsMatch(str, @"[a-zA-Z][a-zA-Z0-9]+"))
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            return true;
                        }

                    }
                    else
                    {
                        if (Regex.IsMatch(str, @"[\u4e00-\u9fa5]") || str.Length > 250)
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
                            return true;
                        }
                    }
                    break;
                case 2://CODE_128
                    // Uses the same two-step digit or letter test as indices 0 and 1, without the
                    // punctuation list.
                    if (!Regex.IsMatch(str, @"[0-9]*[1-9][0-9]*"))
                    {
                        if (!Regex.IsMatch(str, @"[a-zA-Z][a-zA-Z0-9]+"))
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            return true;
                        }

                    }
                    else
                    {
                        if (Regex.IsMatch(str, @"[\u4e00-\u9fa5]") || str.Length > 250)
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
                            return true;
                        }
                    }

                    break;
                case 3://CODABAR
                    if (Regex.IsMatch(str, @"[\u4e00-\u9fa5]") || Regex.Matches(str, @"[a-zA-Z]").Count > 0 || str.Length > 250)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 4://ITF
                    if (Regex.IsMatch(str, @"[\u4e00-\u9fa5]") || Regex.Matches(str, @"[a-zA-Z]").Count > 0 || str.Length > 250)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                       MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 5://UPC_A
                    if (Regex.IsMatch(str, @"[\u4e00-\u9fa5]") || Regex.Matches(str, @"[a-zA-Z]").Count > 0 || str.Length > 11)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                         MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 6://UPC_E
                    if (Regex.IsMatch(str, @"[\u4e00-\u9fa5]") || Regex.Matches(str, @"[a-zA-Z]").Count > 0 || str.Length > 6)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 7://EAN_8
                    if (Regex.IsMatch(str, @"[\u4e00-\u9fa5]") || Regex.Matches(str, @"[a-zA-Z]").Count > 0 || str.Length > 7)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 8://EAN_13
                    if (Regex.IsMatch(str, @"[\u4e00-\u9fa5]") || Regex.Matches(str, @"[a-zA-Z]").Count > 0 || str.Length > 12)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 9://QR_CODE
                    // Indices 9 to 12 have only length caps of 1817, 777, 3067 and 1850. These
                    // apply even to all-digit content, so 2000 digits at index 9 are rejected
                    // here.
                    if (str.Length > 1817)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 10://DATA_MATRIX
                    if (str.Length > 777)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 11://AZTEC
                    if (str.Length > 3067)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                       MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                case 12://PDF_417
                    if (str.Length > 1850)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Filters keystrokes by the selected format itself, not its index. Setting Handled drops
        /// the key.
        /// </summary>
        private void tbContent_KeyPress(object sender, KeyPressEventArgs e)
        {

            BarcodeFormatVO vo = lbProtocols.SelectedItem as BarcodeFormatVO;
            switch (vo.Format)
            {
                case BarcodeFormat.CODE_39:
                case BarcodeFormat.CODE_93:
                    if ((e.KeyChar >= 0x30) && (e.KeyChar <= 0x39))//0 ~ 9
                    {
                        return;
                    }
                    else if ((e.KeyChar >= 0x41) && (e.KeyChar <= 0x5a))//A ~ Z
                    {
                        return;
                    }
                    else if ((e.KeyChar >= 0x61) && (e.KeyChar <= 0x7a))//a ~ z
                    {
                        // The lowercase key is dropped and its uppercase form is sent as a new
                        // keystroke. That keystroke comes back through this handler and passes the
                        // A–Z test.
                        SendKeys.Send(string.Format("{0}", char.ToUpperInvariant(e.KeyChar)));
                        e.Handled = true;
                    }
                    else if (e.KeyChar == 0x08)//BackSpace
                    {
                        return;
                    }
                    else//invalid
                    {
                        // Every other character, including control characters other than
                        // backspace, is dropped.
                        e.Handled = true;
                    }
                    break;
                case BarcodeFormat.UPC_A:
                case BarcodeFormat.UPC_E:
                case BarcodeFormat.UPC_EAN_EXTENSION:
                    // These formats, and EAN-13, EAN-8, CODABAR and ITF below, accept only digits
                    // and backspace.
                    if ((e.KeyChar >= 0x30) && (e.KeyChar <= 0x39))//0 ~ 9
                    {
                        return;
                    }
                    else if (e.KeyChar == 0x08)//BackSpace
                    {
                        return;
                    }
                    else//invalid
                    {
                        e.Handled = true;
                    }
                    break;
                case BarcodeFormat.EAN_13:
                    if ((e.KeyChar >= 0x30) && (e.KeyChar <= 0x39))//0 ~ 9
                    {
                        return;
                    }
                    else if (e.KeyChar == 0x08)//BackSpace
                    {
                        return;
                    }
                    else//invalid
                    {
                        e.Handled = true;
                    }
                    break;
                case BarcodeFormat.EAN_8:
                    if ((e.KeyChar >= 0x30) && (e.KeyChar <= 0x39))//0 ~ 9
                    {
                        return;
                    }
                    else if (e.KeyChar == 0x08)//BackSpace
                    {
                        return;
                    }
                    else//invalid
                    {
                        e.Handled = true;
                    }
                    break;
                case BarcodeFormat.CODABAR:
                    if ((e.KeyChar >= 0x30) && (e.KeyChar <= 0x39))//0 ~ 9
                    {
                        return;
                    }
                    else if (e.KeyChar == 0x08)//BackSpace
                    {
                        return;
                    }
                    else//invalid
                    {
                        e.Handled = true;
                    }
                    break;
                case BarcodeFormat.CODE_128:
                    // CODE_128 drops characters above 0xFF and '#'; everything else, control
                    // characters included, passes.
                    if ((e.KeyChar > 0x0ff))
                    {
                        e.Handled = true;
                    }
                    else if ((0x23 == e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    break;
                case BarcodeFormat.ITF:
                    if ((e.KeyChar >= 0x30) && (e.KeyChar <= 0x39))//0 ~ 9
                    {
                        return;
                    }
                    else if (e.KeyChar == 0x08)//BackSpace
                    {
                        return;
                    }
                    else//invalid
                    {
                        e.Handled = true;
                    }
                    break;
                // AZTEC, PDF417 and QR, and DATA_MATRIX through the default case, accept any key.
                case BarcodeFormat.AZTEC:
                case BarcodeFormat.PDF_417:
                case BarcodeFormat.QR_CODE:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// True when the string has no character outside 0–9. An empty string counts as numeric.
        /// </summary>
        public static bool IsNumeric(string value)
        {
            Regex reg = new Regex(@"[^0-9]");
            return !reg.IsMatch(value);
        }
        /// <summary>
        /// Recomputes the cap on every change, so all-digit content gets the larger limit. For QR,
        /// "123" allows 7089 characters and "12a" allows 1817. MaxLength restricts only typing, so
        /// a lower cap does not trim text already present.
        /// </summary>
        private void tbContent_TextChanged(object sender, EventArgs e)
        {
            BarcodeFormatVO vo = lbProtocols.SelectedItem as BarcodeFormatVO;
            if (vo == null)
            {
                return;
            }
            switch (vo.Format)
            {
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
        }

        /// <summary>
        /// Turns a space into the null character. A '-' is kept only as the first character. Any
        /// other printable key is kept only if the current text plus that key parses as a double,
        /// so "1.5" followed by "." becomes null. Backspace and other control characters are ≤ ' '
        /// and pass unchanged.
        /// </summary>
        private void txtAngle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ') e.KeyChar = (char)0;
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0) return;
            if (e.KeyChar > ' ')
            {
                try
                {
                    double.Parse(((TextBox)sender).Text + e.KeyChar);
                }
                catch
                {
                    e.KeyChar = (char)0;
                }
            }
        }

        private void nubWidth_ValueChanged(object sender, EventArgs e)
        {
            // Matrix formats copy the width into the height and both snapshots. NumericUpDown
            // raises ValueChanged only when the value really changes, so the mirrored handler
            // finds equal values and the exchange stops there.
            if ((this.BarcodeFormat == BarcodeFormat.DATA_MATRIX || this.BarcodeFormat == BarcodeFormat.QR_CODE) || this.BarcodeFormat == BarcodeFormat.AZTEC)
            {
                _width = nubWidth.Value;
                _height = nubWidth.Value;
                nubHeight.Value = nubWidth.Value;
            }
            else
            {
                if (ckbKeep.Checked)
                {
                    // With ckbKeep checked and _width 40, _height 8, changing the width to 50 sets
                    // the height to 50 × (8 / 40) = 10. The height handler then sees 50 / 10 = 5 =
                    // 40 / 8 and does nothing more.
                    if (_width / _height != nubWidth.Value / nubHeight.Value)
                    {
                        nubHeight.Value = nubWidth.Value * (_height / _width);
                    }
                }
            }
        }

        private void nubHeight_ValueChanged(object sender, EventArgs e)
        {
            if ((this.BarcodeFormat == BarcodeFormat.DATA_MATRIX || this.BarcodeFormat == BarcodeFormat.QR_CODE) || this.BarcodeFormat == BarcodeFormat.AZTEC)
            {
                _width = nubHeight.Value;
                _height = nubHeight.Value;
                nubWidth.Value = nubHeight.Value;
            }
            else
            {
                if (ckbKeep.Checked)
                {
                    // Mirrors the width handler; with the same snapshot, a height of 10 gives a
                    // width of 10 × (40 / 8) = 50.
                    if (_width / _height != nubWidth.Value / nubHeight.Value)
                    {
                        nubWidth.Value = nubHeight.Value * (_width / _height);
                    }
                }
            }
        }

        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only when the settings tab is opened with non-empty content. Validation here
            // shows the same message boxes as closing with OK.
            if (this.tabControlMain.SelectedTab == this.tpBarcodeSettings && !String.IsNullOrEmpty(this.tbContent.Text))
            {

                // When the content passes, it lays out the groups for the format, pushes format,
                // options and content into DrawBarCode, and reloads the settings controls from it.
                if (!ValidateCodeFormat())
                {


                    int index = lbProtocols.SelectedIndex;
                    switch (index)
                    {
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                            // Same stacked layout as in InitViewByDrawObject, with the designer
                            // positions captured first.
                            SaveGroupLayout();
                            grbReading.Visible = false;
                            grbLocation.Location = new Point(9, 15);
                            grbSize.Location = new Point(9, grbLocation.Height + 4 + 15);
                            grbRotate.Location = new Point(9, grbSize.Location.Y + grbSize.Height + 4);
                            break;
                        default:
                            // Restores the designer positions only if a stacked layout was ever
                            // applied; otherwise the groups are still where the designer put them.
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

                    Rectangle barCodeDrawRect = Rectangle.Round(MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.PaperAvailableBounds);
                    barCodeDrawRect.Offset(2, 1);
                    BarcodeOptions = _barcodeWriter.Options;
                    // These writes reach the object before the dialog closes. The cancel path in
                    // FormClosing restores only the controls.
                    DrawBarCode.Content = Contents;
                    this.cbbPlace.SelectedIndex = DrawBarCode.BarcodeOptions.PureBarcode ? 1 : 0;
                    this.cbbAlign.SelectedIndex = DrawBarCode.Align;
                    DrawBarCode.BarcodeFormat = this.BarcodeFormat;
                    nubVertical.Value =
                        (decimal)(DrawBarCode.Excursion / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    _height =
            (decimal)(DrawObject.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    _width =
                        (decimal)(DrawObject.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    this.ckbKeep.Checked = DrawBarCode._IsKeep;
                    // Only the matching radio is set. Checking a RadioButton clears the other
                    // radios in the same group box.
                    for (int i = 0; i < grbRotate.Controls.Count; i++)
                    {
                        RadioButton rdb = grbRotate.Controls[i] as RadioButton;
                        if (Convert.ToInt32(DrawObject.RotationAngle) == Convert.ToInt32(rdb.Tag))
                        {
                            rdb.Checked = true;

                        }
                    }


                }
            }
        }

        /// <summary>
        /// Copies the box straight into the object, so the flag changes even if the dialog is later
        /// cancelled.
        /// </summary>
        private void ckbKeep_CheckedChanged(object sender, EventArgs e)
        {
            DrawBarCode._IsKeep = ckbKeep.Checked;
        }

    }
}
