/*
 * Edits a barcode drawing object. The user picks a symbology in lbProtocols, types content in
 * tbContent, and sets position, size, rotation and human-readable text options on the settings
 * tab. Each protocol selection builds a new ZXing BarcodeWriter or renders a sample through the
 * Zint, ISBT128 or TLC39 helpers into _bitmap, and panelPreview_Paint centres that image in the
 * preview panel. InitViewByDrawObject copies the DrawBarCode into the controls,
 * SaveDrawObjectProperty copies the controls back, and FormClosing runs the content checks on OK
 * and cancels the close on any failure. Many checks switch on list positions in lbProtocols rather
 * than on formats, so the order that BarcodeFormatExVO.GetList() returns is part of the contract.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore;
using System.Text;
using System.Text.RegularExpressions;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.Models;
using Vellevia.LibCore.Utils;
using VelnoTix.Utils;
using System.Reflection;
using System.Linq;

namespace VelnoTix.DrawObjectPropertyForms
{
    public partial class BarCodeFormEx : BasePropertyForm
    {
        #region Instance properties

        /// <summary>
        /// Preview image for the selected protocol. lbProtocols_SelectedIndexChanged resets it to
        /// null first. If generation throws before assigning it, it stays null, and
        /// panelPreview_Paint then draws nothing.
        /// </summary>
        private Bitmap _bitmap;

        /// <summary>
        /// A new writer is created on every protocol selection. FormClosing and the switch to the
        /// settings tab copy its Format and Options into BarcodeFormat and BarcodeOptions. For
        /// extended (non-ZXing) entries, its Format is the item's Format, which is 0.
        /// </summary>
        private BarcodeWriter _barcodeWriter;
        /// <summary>
        /// Static, so one value is shared by every instance of the form. SaveDrawObjectProperty
        /// assigns it at the start of each save, before any read, so a value left over from an
        /// earlier save does not change the result.
        /// </summary>
        private static bool isRotate = true;

        private string _oldContent { get; set; }

        /// <summary>
        /// Width in the same millimetre units as nubWidth. Together with _height, it fixes the
        /// ratio the size handlers keep while ckbKeep is checked. It stays 0 until
        /// InitViewByDrawObject or the settings-tab switch fills it.
        /// </summary>
        public decimal _width = default(decimal);
        public decimal _height = default(decimal);
        /// <summary>
        /// List position of the protocol that matched the object in InitViewByDrawObject. When the
        /// dialog closes without OK, FormClosing reselects it, so protocols the user only browsed
        /// do not stay selected.
        /// </summary>
        private int _index = 9;
        /// <summary>
        /// True until BarCodeDialog_Load ends. While it is true, a protocol selection does not
        /// clear tbContent, so the selections made while the view is filled keep the object's
        /// content.
        /// </summary>
        private bool _bInit = true;
        #endregion

        #region Properties

        /// <summary>
        /// Set from _barcodeWriter.Format in the ZXing branch of the protocol handler, on closing
        /// with OK, and on the settings-tab switch. The size handlers read it to detect the square
        /// formats.
        /// </summary>
        public BarcodeFormat BarcodeFormat { get; private set; }

        /// <summary>
        /// Assigned only in the extended branch of the protocol handler. It keeps its last value
        /// when a ZXing format is chosen later. SaveDrawObjectProperty writes both this and
        /// BarcodeFormat into the object.
        /// </summary>
        public BarcodeFormatEx BarcodeFormatEx { get; private set; }

        public EncodingOptions BarcodeOptions { get; private set; }

        /// <summary>
        /// Reads the text box live, so its value is whatever tbContent holds at the moment of the
        /// call, including any rewrite made by ValidateCodeFormat.
        /// </summary>
        public string Contents => tbContent.Text;

        /// <summary>
        /// A direct cast of DrawObject. It throws if DrawObject is another drawing type, and every
        /// member access through it needs DrawObject to be set.
        /// </summary>
        public DrawBarCode DrawBarCode => (DrawBarCode)DrawObject;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public BarCodeFormEx()
        {
            // Builds the controls and applies the current language. DrawObject is not assigned
            // here, so code that reads DrawBarCode needs the object to be set later.
            this.InitializeComponent();
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out string result);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BarCodeFormEx(DrawObject drawObject) :base(drawObject)
        {
            InitializeComponent();
            // Assigned again after the base constructor, so DrawObject is set before _oldContent
            // reads the content through a cast to DrawBarCode. That cast throws if the object is
            // not a barcode.
            DrawObject = drawObject;
            _oldContent = ((DrawBarCode)drawObject).Content;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out string result);
        }

        /// <summary>
        /// Prepares the dialog for barcodes only. It detaches the text, font, colour, fill and
        /// location pages by clearing their Parent, which removes them from tabControlMain. It
        /// disables the shared-variable box, hides the data-source panels, and fills lbProtocols
        /// from BarcodeFormatExVO.GetList().
        /// </summary>
        protected override void InitializeComponent2()
        {
            // 禁用无关 Tab 页
            tpText.Parent = null;
            tpFont.Parent = null;
            tpColor.Parent = null;
            tpFill.Parent = null;
            tpLocation.Parent = null;

            // Disabled because it only mirrors the barcode content, which InitViewByDrawObject
            // writes into it.
            txtSharedVariableExample.Enabled = false;

            palDataSource.Visible = false;     // 数据源面板
            palDataColumn.Visible = false;    // 数据列面板

            // 调用静态初始化方法
            InitComponentsStatics();

            // Clearing first means a repeated call does not add duplicate entries. Duplicates
            // would shift the list positions that the index-based switches rely on.
            lbProtocols.Items.Clear();

            // 将抽出的 BarcodeFormatExVO 列表添加到列表框中
            foreach (var vo in BarcodeFormatExVO.GetList())
            {
                // Items are the BarcodeFormatExVO objects themselves. Later code casts
                // SelectedItem back to that type and reads Format and FormatEx from it.
                lbProtocols.Items.Add(vo);
            }
        }




        #region Event Handling

        private void BarCodeDialog_Load(object sender, EventArgs e)
        {
            // Detaching and reinserting at position 0 puts the input page first and selected,
            // whatever order the pages were added in before.
            tpInput.Parent = null;
            tabControlMain.TabPages.Insert(0, tpInput);
            tabControlMain.SelectedIndex = 0;
            tbContent.Focus();

            // Ensures a protocol is selected when InitViewByDrawObject found no match. The change
            // fires lbProtocols_SelectedIndexChanged while _bInit is still true, so the content is
            // not cleared.
            if (lbProtocols.SelectedIndex == -1)
                lbProtocols.SelectedIndex = 0;
            // From here on, a protocol change by the user clears tbContent before the object's
            // content is reloaded.
            _bInit = false;
            // Removes the title-bar buttons, so the dialog is closed through its OK and Cancel
            // buttons.
            ControlBox = false;
            // Counts the items on the active document that are barcodes with Count above 1, serial
            // numbers, or bound to Excel. One item can add more than once, but only whether the
            // total reaches 1 matters. Example: one DrawSerialNumber on the page gives i = 1,
            // which disables nudBarCode.
            int i = 0;
            for (int j = 0; j < MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; j++)
            {
                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[j] is DrawBarCode)
                {
                    DrawBarCode drawBar = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[j] as DrawBarCode;
                    if (drawBar.Count > 1)
                    {
                        i++;
                    }
                }
                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[j] is DrawSerialNumber)
                {
                    i++;
                }
                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items[j].IsBdExcel)
                {
                    i++;
                }
            }
            if (i >= 1)
            {
                nudBarCode.Enabled = false;
            }
            // Re-enables the count box when this barcode already repeats, even if the loop above
            // disabled it. An object that already has a count above 1 stays editable.
            if (DrawBarCode.Count > 1)
            {
                nudBarCode.Enabled = true;
            }
            // Replaces each item with its translated text in place, so the item positions, which
            // the save code maps to settings, stay the same.
            for (int j = 0; j < cbbPlace.Items.Count; j++)
            {
                cbbPlace.Items[j] = MultiLanguage.GetContorlText(cbbPlace.Items[j].ToString());
            }
            for (int j = 0; j < cbbSize.Items.Count; j++)
            {
                cbbSize.Items[j] = MultiLanguage.GetContorlText(cbbSize.Items[j].ToString());
            }
            for (int j = 0; j < cbbAlign.Items.Count; j++)
            {
                cbbAlign.Items[j] = MultiLanguage.GetContorlText(cbbAlign.Items[j].ToString());
            }
            // Reapplies the stored alignment after the items are replaced. Align must be between
            // -1 and 3, because the list has four entries and an index outside that range makes
            // the setter throw.
            cbbAlign.SelectedIndex = DrawBarCode.Align;

            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out string s);
            // Passes the form's non-public instance fields, found through reflection, so the
            // helper can reach the controls held in those fields as well as the Controls tree.
            var dpiH = new ControlDpiHelper(Controls, GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance));
            dpiH.EditControl();
        }

        /// <summary>
        /// Loads the object into the controls. The size handlers are detached for the whole load
        /// and reattached at the end. Setting nubWidth or nubHeight here would otherwise run the
        /// aspect-ratio logic against stale _width and _height values. The -= and += pair also
        /// keeps exactly one subscription of each handler.
        /// </summary>
        protected override void InitViewByDrawObject()
        {
            nubWidth.ValueChanged -= new EventHandler(nubWidth_ValueChanged);
            nubHeight.ValueChanged -= new EventHandler(nubHeight_ValueChanged);
            base.InitViewByDrawObject();

            tbContent.Text = DrawBarCode.Content;
            // PureBarcode true means the bars are drawn without text, which maps to the second
            // entry of cbbPlace. SaveDrawObjectProperty uses the same mapping in reverse.
            cbbPlace.SelectedIndex = DrawBarCode.BarcodeOptions.PureBarcode ? 1 : 0;
            cbbAlign.SelectedIndex = DrawBarCode.Align;
            // Maps the stored multiplier to a list position by exact comparison: 1→0, 1.5→1, 2→2,
            // 2.5→3, 3→4. Any other value shows the first entry, and the next save then stores 1.
            cbbSize.SelectedIndex = (DrawBarCode.CharSize) == 1 ? 0 : DrawBarCode.CharSize == 1.5f ? 1 :
                DrawBarCode.CharSize == 2 ? 2 : DrawBarCode.CharSize == 2.5 ? 3 : DrawBarCode.CharSize == 3 ? 4 : 0;
            // Converts the stored offset to the displayed millimetre value by dividing by the draw
            // area's DPI. For example, Excursion 16 at DPI 8 shows 2.0. The result must lie within
            // nubVertical's range of 0 to 10, or the Value setter throws.
            nubVertical.Value = (decimal)(DrawBarCode.Excursion / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            // Position is shown as raw bounds, without the DPI division used for width and height.
            // The save writes it back the same way.
            nubX.Value = (decimal)((DrawBarCode)DrawObject).Bounds.X;
            nubY.Value = (decimal)((DrawBarCode)DrawObject).Bounds.Y;
            // The square 2D formats get a minimum of 5 on both sides. This has to happen before
            // the values are set below, because a value under Minimum makes the Value setter
            // throw. Without it, a 6 mm QR code would fail against the width minimum of 10.
            if ((int)DrawBarCode.BarcodeFormat == (int)BarcodeFormat.QR_CODE || DrawBarCode.BarcodeFormat == BarcodeFormat.DATA_MATRIX || DrawBarCode.BarcodeFormat == BarcodeFormat.AZTEC)
            {
                nubWidth.Minimum = 5;
                nubHeight.Minimum = 5;
            }
            if (DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.DotCode || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.CodeOne || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.MicroPDF417)
            {
                nubWidth.Minimum = 5;
                nubHeight.Minimum = 5;
            }
            // Size in millimetres is the bounds divided by DPI. For a rotated object these are the
            // stored, already swapped sides. SaveDrawObjectProperty relies on that when it decides
            // whether to swap them again.
            nubWidth.Value = (decimal)(((DrawBarCode)DrawObject).Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            nubHeight.Value = (decimal)(((DrawBarCode)DrawObject).Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            // Records the loaded size as the ratio baseline for the keep-ratio handlers.
            _height = (decimal)(((DrawBarCode)DrawObject).Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            _width = (decimal)(((DrawBarCode)DrawObject).Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            ckbKeep.Checked = DrawBarCode._IsKeep;
            // Count must fall within nudBarCode's range, a minimum of 1 and the control's maximum,
            // or the setter throws.
            nudBarCode.Value = DrawBarCode.Count;
            chk690.Checked = DrawBarCode._Is690;
            // Checks the one radio button whose numeric Tag equals the object's angle and clears
            // the others. The save casts the same Tag numbers back to RotationAngle, so the enum
            // values are compared against 0, 90, 180 and 270.
            for (int i = 0; i < grbRotate.Controls.Count; i++)
            {
                if (grbRotate.Controls[i] is RadioButton rdb)
                {
                    if (Convert.ToInt32(DrawObject.RotationAngle) == Convert.ToInt32(rdb.Tag))
                    {
                        rdb.Checked = true;
                    }
                    else
                    {
                        rdb.Checked = false;
                    }
                }
            }
            // Finds the first list entry for the object's symbology. An entry matches on a
            // non-zero ZXing Format or on a FormatEx other than None, so extended entries, whose
            // Format is 0, never match on Format alone. Setting SelectedItem raises
            // lbProtocols_SelectedIndexChanged, which rebuilds the writer and preview and reloads
            // the content.
            foreach (BarcodeFormatExVO item in lbProtocols.Items)
            {
                if ((item.Format != 0 && item.Format == DrawBarCode.BarcodeFormat)
                    || (item.FormatEx != BarcodeFormatEx.None && item.FormatEx == DrawBarCode.BarcodeFormatEx))
                {
                    lbProtocols.SelectedItem = item;
                    _index = lbProtocols.SelectedIndex;
                    // EAN-13 and EAN-8 force centred text, the second alignment entry, and lock
                    // the combo. Any other matched format unlocks it.
                    if ((int)DrawBarCode.BarcodeFormat == (int)BarcodeFormat.EAN_13 || DrawBarCode.BarcodeFormat == BarcodeFormat.EAN_8)
                    {
                        cbbAlign.SelectedIndex = 1;
                        cbbAlign.Enabled = false;
                    }
                    else
                        cbbAlign.Enabled = true;
                    break;
                }

            }
            // These list positions have the human-readable text group hidden, and the other groups
            // moved up. Example with the group heights of 52 and 83: grbSize moves to y = 52 + 4 +
            // 15 = 71 and grbRotate to y = 71 + 83 + 4 = 158. tabControlMain_SelectedIndexChanged
            // repeats the same layout for the same positions.
            switch (lbProtocols.SelectedIndex)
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
                    grbReading.Visible = false;
                    grbLocation.Location = new System.Drawing.Point(9, 15);
                    grbSize.Location = new System.Drawing.Point(9, grbLocation.Height + 4 + 15);
                    grbRotate.Location = new System.Drawing.Point(9, grbSize.Location.Y + grbSize.Height + 4);
                    break;
            }
            txtSharedVariableExample.Text = DrawBarCode.Content;
            nubWidth.ValueChanged += new EventHandler(nubWidth_ValueChanged);
            nubHeight.ValueChanged += new EventHandler(nubHeight_ValueChanged);
        }

        /// <summary>
        /// Builds the object for the create case. BarcodeOptions starts as a new EncodingOptions,
        /// so the PureBarcode write in SaveDrawObjectProperty has an options object to set. The
        /// colour format is a Clone of the document's default, not the default instance itself.
        /// </summary>
        protected override void CreateNewDrawObject()
        {
            DrawObject = new DrawBarCode() { BarcodeOptions = new EncodingOptions() };
            DrawObject.FillFormat.LineStyle = LineStyle.Solid;
            DrawObject.ColorFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
        }

        /// <summary>
        /// Writes the controls back into the object. Sizes are read before the angle changes, and
        /// the rotation logic below swaps width and height when the object moves between upright
        /// (0/180) and sideways (90/270). The new rectangle is built in a local copy and applied
        /// through SetBounds at the end.
        /// </summary>
        protected override void SaveDrawObjectProperty()
        {
            decimal height = nubHeight.Value;
            decimal width = nubWidth.Value;
            // The flag follows the angle this object had before this save.
            isRotate = !((DrawObject.RotationAngle == RotationAngle.Angle90) || ((int)DrawObject.RotationAngle == 270));
            DrawBarCode.BarcodeFormat = BarcodeFormat;
            DrawBarCode.BarcodeFormatEx = BarcodeFormatEx;
            DrawBarCode.BarcodeOptions = BarcodeOptions;
            DrawBarCode.Content = Contents;
            DrawBarCode.OldContent = Contents;
            DrawBarCode.Count = (int)nudBarCode.Value;
            // With no alignment selected, it falls back to 1, the centred entry.
            if (cbbAlign.SelectedIndex == -1)
                DrawBarCode.Align = 1;
            else
                DrawBarCode.Align = cbbAlign.SelectedIndex;
            // Zero values leave the matching side or coordinate of the existing bounds unchanged.
            // Non-zero sizes are millimetres multiplied by DPI. For example, 40 mm at DPI 8 gives
            // a width of 320.
            var bounds = DrawBarCode.Bounds;
            if (nubX.Value != 0)
                bounds.X = (float)nubX.Value;
            if (nubY.Value != 0)
                bounds.Y = (float)nubY.Value;
            if (nubWidth.Value != 0)
                bounds.Width = (float)width * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            if (nubHeight.Value != 0)
                bounds.Height = (float)height * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            // The first cbbPlace entry shows the text (PureBarcode false), and any other selection
            // hides it.
            if (DrawBarCode.BarcodeOptions != null)
                DrawBarCode.BarcodeOptions.PureBarcode = (cbbPlace.SelectedIndex == 0 ? false : true);
            // An unselected combo (index -1) leaves CharSize as it was.
            if (cbbSize.SelectedIndex == 0)
                DrawBarCode.CharSize = 1f;
            if (cbbSize.SelectedIndex == 1)
                DrawBarCode.CharSize = 1.5f;
            if (cbbSize.SelectedIndex == 2)
                DrawBarCode.CharSize = 2f;
            if (cbbSize.SelectedIndex == 3)
                DrawBarCode.CharSize = 2.5f;
            if (cbbSize.SelectedIndex == 4)
                DrawBarCode.CharSize = 3f;
            var dpi = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            // The offset is stored as millimetres multiplied by DPI. This is the inverse of the
            // division in InitViewByDrawObject.
            if (nubVertical.Value != 0)
                DrawBarCode.Excursion = (float)nubVertical.Value * dpi;
            else
                DrawBarCode.Excursion = 0;
            for (int i = 0; i < grbRotate.Controls.Count; i++)
            {
                if (grbRotate.Controls[i] is RadioButton rdb)
                {
                    if (rdb.Checked)
                    {
                        // The checked button's Tag is cast straight to RotationAngle, so each Tag
                        // must hold one of the enum's integer values.
                        DrawObject.RotationAngle = (RotationAngle)Convert.ToInt32(rdb.Tag);
                    }
                }
            }
            DrawBarCode._IsKeep = ckbKeep.Checked;
            DrawBarCode._Is690 = chk690.Checked;
            // There are four cases, keyed on the new angle and on isRotate, which reflects the old
            // angle. Upright to sideways swaps the sides. Sideways to sideways keeps them. Upright
            // to upright keeps them, provided _width and _height are non-zero. Sideways to upright
            // swaps them back. Example: a 40×8 mm barcode at 0° turned to 90° is stored as 8×40 mm
            // times DPI, and the dialog will show it as 8 by 40 next time.
            if ((DrawObject.RotationAngle == RotationAngle.Angle90) || ((int)DrawObject.RotationAngle == 270))
            {
                if (isRotate)
                {
                    isRotate = false;
                    bounds.Width = (float)(Convert.ToDouble(height) * dpi);
                    bounds.Height = (float)(Convert.ToDouble(width) * dpi);
                }
                else
                {
                    isRotate = false;
                    bounds.Width = (float)(Convert.ToDouble(width) * dpi);
                    bounds.Height = (float)(Convert.ToDouble(height) * dpi);
                }
            }
            else
            {
                if (isRotate)
                {
                    if (_width != 0)
                        bounds.Width = (float)(Convert.ToDouble(width) * dpi);
                    if (_height != 0)
                        bounds.Height = (float)(Convert.ToDouble(height) * dpi);
                }
                else
                {
                    isRotate = true;
                    bounds.Width = (float)(Convert.ToDouble(height) * dpi);
                    bounds.Height = (float)(Convert.ToDouble(width) * dpi);
                }
            }
            // Square formats take the larger side for both sides. For example, 20×15 becomes
            // 20×20. The check reads DrawBarCode.BarcodeFormat and BarcodeFormatEx, which were
            // assigned from the form's properties at the top of this method.
            if ((int)DrawBarCode.BarcodeFormat == (int)BarcodeFormat.QR_CODE || DrawBarCode.BarcodeFormat == BarcodeFormat.DATA_MATRIX || DrawBarCode.BarcodeFormat == BarcodeFormat.AZTEC)
            {
                float v = bounds.Height = bounds.Width = Math.Max(bounds.Height, bounds.Width);
            }
            if (DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.DotCode || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.CodeOne || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.MicroPDF417)
            {
                float v = bounds.Height = bounds.Width = Math.Max(bounds.Height, bounds.Width);
            }
            // The bounds are applied before the base save runs, so anything the base does with the
            // object sees the new rectangle.
            DrawBarCode.SetBounds(bounds);
            base.SaveDrawObjectProperty();
        }

        /// <summary>
        /// Rebuilds the writer, the preview bitmap, the input limits and the description labels for
        /// the chosen protocol. A new writer is created every time, so options set for one format,
        /// such as the PDF_417 size, do not carry over to the next.
        /// </summary>
        private void lbProtocols_SelectedIndexChanged(object sender, EventArgs e)
        {
            _bitmap = null;
            if (lbProtocols.SelectedItem == null)
                return;

            _barcodeWriter = new BarcodeWriter();

            if (!_bInit)
            {
                // After loading, a protocol change clears the box. The reload from
                // DrawBarCode.Content further down refills it whenever DrawObject is set.
                tbContent.Text = "";
            }

            // Sample data for the preview, not the user's content. Formats whose case below does
            // not replace it are previewed with these ten digits.
            string barcodeContents = "0123456789";
            BarcodeFormatExVO item = (BarcodeFormatExVO)lbProtocols.SelectedItem;
            string str = "";
            string str1 = "";
            string str2sub = "";
            string str3byte = "";
            _barcodeWriter.Format = item.Format;
            // Resets keep-ratio to the object's flag before any 2D case forces it on. Because
            // ckbKeep_CheckedChanged writes the flag back, a forced value reaches the object
            // immediately.
            ckbKeep.Checked = DrawBarCode._IsKeep;
            cbbAlign.Enabled = true;
            // Entries with ZXing Format 0 are rendered by the extended generators, and
            // BarcodeFormatEx is set only on this path.
            if (item.Format == 0 && item.FormatEx >= 0)
            {
                try
                {
                    BarcodeFormatEx = item.FormatEx;
                    switch (item.FormatEx)
                    {
                        case BarcodeFormatEx.Code39:
                            barcodeContents = "12345678";
                            // The Zint calls share the same pattern: sample text, a preview size
                            // of 200×50 (100×100 for the square CodeOne, MicroPDF417 and DotCode
                            // cases), and centred text. Only the sample text changes with the
                            // symbology.
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.Codabar:
                            barcodeContents = "12";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.PZN:
                            barcodeContents = "12345";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.Code32:
                            barcodeContents = "ABC123";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.Pharmacode1:
                            barcodeContents = "A-123(B)";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.HIBC39:
                            barcodeContents = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.GS1_128:
                            barcodeContents = "[01]00000000001229";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.UKPlessey:
                            barcodeContents = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.VIN:
                            barcodeContents = "12345";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.Code32Ken:
                            barcodeContents = "1234567890";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.iataTwoOfFive:
                            barcodeContents = "123456789";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.InterTwoOfFive:
                            barcodeContents = "12345678";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.MSI:
                            barcodeContents = "1234567890";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.CODE93:
                            barcodeContents = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.TelepenAlpha:
                            barcodeContents = "12345678900";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.OnecFive:
                            barcodeContents = "12345";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.EAN_14:
                            barcodeContents = "12345";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.CodeOne:
                            barcodeContents = "12345";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 100, 100, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.Code49:
                            barcodeContents = "12345";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.MicroPDF417:
                            barcodeContents = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 100, 100, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.DotCode:
                            barcodeContents = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 100, 100, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.MaxiCode:
                            barcodeContents = "123456";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                        case BarcodeFormatEx.ISBT128:
                            barcodeContents = "W12340412345600";
                            // ISBT128 and TLC39 use their own helpers instead of Zint, with the
                            // same 200×50 preview size.
                            _bitmap = ISBT128Util.GetISBT128Image(barcodeContents, "Arial", 20, 200, 50);
                            break;
                        case BarcodeFormatEx.TLC39:
                            barcodeContents = "123456";
                            _bitmap = TLC39Util.GetTlc39Image(barcodeContents, "T", 200, 50, 0);
                            break;
                        case BarcodeFormatEx.Code16K:
                            barcodeContents = "10614141999993";
                            _bitmap = ZintBarcodeGenerator.GenerateBarcode(barcodeContents, 200, 50, BarcodeFormatEx, true, 10f, 0f, StringAlignment.Center);
                            break;
                    }
                    if (DrawObject != null)
                    {
                        tbContent.Text = DrawBarCode.Content;
                    }
                    // These symbologies take multi-line content in a taller box with a scrollbar,
                    // and they lock keep-ratio on.
                    if (item.FormatEx == BarcodeFormatEx.TLC39 || item.FormatEx == BarcodeFormatEx.DotCode || item.FormatEx == BarcodeFormatEx.MicroPDF417 || item.FormatEx == BarcodeFormatEx.Code49 || item.FormatEx == BarcodeFormatEx.CodeOne || item.FormatEx == BarcodeFormatEx.EAN_14)
                    {
                        tbContent.Multiline = true;
                        tbContent.Height = 60;
                        tbContent.ScrollBars = ScrollBars.Vertical;
                        chk690.Enabled = false;
                        ckbKeep.Checked = true;
                        ckbKeep.Enabled = false;
                    }
                    else
                    {
                        chk690.Enabled = true;
                        tbContent.Multiline = false;
                        tbContent.Height = 30;
                        tbContent.ScrollBars = ScrollBars.None;
                    }
                    // Extended formats keep the writer's default options, which FormClosing later
                    // copies into BarcodeOptions.
                    BarcodeOptions = _barcodeWriter.Options;
                }
                catch (Exception ex)
                {
                    // A failed sample render shows the message and leaves _bitmap null, so the
                    // preview stays empty. The selection itself is kept.
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // ZXing formats set describing text for the labels, a MaxLength for typing, and
                // for some formats a sample whose length matches the digits allowed. For example,
                // UPC_A allows 11 digits and previews 01234567899.
                switch (item.Format)
                {
                    case BarcodeFormat.CODE_39:
                        str = "工业字段";
                        str1 = "一维";
                        str2sub = "0-9 A-Z $ / % + - .空格";
                        str3byte = "1-250";
                        tbContent.MaxLength = 250;
                        break;
                    case BarcodeFormat.CODE_93:
                        str = "工业字段";
                        str1 = "一维";
                        str2sub = "0-9 A-Z $ / % + - .空格";
                        str3byte = "1-250";
                        tbContent.MaxLength = 250;
                        break;
                    case BarcodeFormat.CODE_128:
                        str = "邮寄和分布";
                        str1 = "一维";
                        str2sub = "所有ASCII字符";
                        str3byte = "1-250";
                        tbContent.MaxLength = 250;
                        break;
                    case BarcodeFormat.CODABAR:
                        str = "邮寄和发布管理";
                        str1 = "一维";
                        str2sub = "0-9 A-D $ / : + - .";
                        str3byte = "3-250";
                        tbContent.MaxLength = 250;
                        break;
                    case BarcodeFormat.ITF:
                        str = "邮寄和分布";
                        str1 = "一维";
                        str2sub = "0-9";
                        str3byte = "1-250";
                        tbContent.MaxLength = 250;
                        break;
                    case BarcodeFormat.UPC_A:
                        str = "邮寄和分布";
                        str1 = "一维";
                        str2sub = "0-9";
                        str3byte = "11 + 1(检查位数)";
                        barcodeContents = "01234567899";
                        tbContent.MaxLength = 11;
                        break;
                    case BarcodeFormat.UPC_E:
                        str = "邮寄和分布";
                        str1 = "一维";
                        str2sub = "0-9";
                        str3byte = "6 + 1(检查位数)";
                        barcodeContents = "01234565";
                        tbContent.MaxLength = 6;
                        break;
                    case BarcodeFormat.EAN_8:
                        str = "邮寄和分布";
                        str1 = "一维";
                        str2sub = "0-9";
                        str3byte = "7 + 1(检查位数)";
                        barcodeContents = "0123456";
                        tbContent.MaxLength = 7;
                        // EAN_8 and EAN_13 force centred text and lock the alignment combo. Every
                        // other selection re-enabled it earlier in this handler.
                        cbbAlign.SelectedIndex = 1;
                        cbbAlign.Enabled = false;
                        break;
                    case BarcodeFormat.EAN_13:
                        _barcodeWriter.Options.Width = 200;
                        str = "邮寄,分布和发布";
                        str1 = "一维";
                        str2sub = "0-9";
                        str3byte = "12 + 1(检查位数)";
                        barcodeContents = "012345678999";
                        tbContent.MaxLength = 12;
                        cbbAlign.SelectedIndex = 1;
                        cbbAlign.Enabled = false;
                        break;
                    case BarcodeFormat.QR_CODE:
                        str = "一般";
                        str1 = "二维(矩阵)";
                        str2sub = "所有字符";
                        str3byte = "1-1817,(纯数字时最大为7089)";
                        tbContent.MaxLength = 1817;
                        ckbKeep.Checked = true;
                        ckbKeep.Enabled = false;
                        break;
                    case BarcodeFormat.DATA_MATRIX:
                        str = "电子";
                        str1 = "二维(矩阵)";
                        str2sub = "所有字符";
                        str3byte = "1-777,(纯数字时最大为3116)";
                        tbContent.MaxLength = 777;
                        ckbKeep.Checked = true;
                        ckbKeep.Enabled = false;
                        break;
                    case BarcodeFormat.AZTEC:
                        str = "一般";
                        str1 = "二维(矩阵)";
                        str2sub = "所有字符";
                        str3byte = "1-3067,(纯数字时最大为3832)";
                        tbContent.MaxLength = 3067;
                        ckbKeep.Checked = true;
                        ckbKeep.Enabled = false;
                        break;
                    case BarcodeFormat.PDF_417:
                        // PDF_417 replaces the writer's options with a 255×60 size before the
                        // sample is written. That options object is what BarcodeOptions receives.
                        _barcodeWriter.Options = new EncodingOptions() { Width = 255, Height = 60, };
                        str = "邮寄和分布";
                        str1 = "二维(静态)";
                        str2sub = "所有字符";
                        str3byte = "1-1850,(纯数字时最大为2710)";
                        barcodeContents = "08652560";
                        tbContent.MaxLength = 1850;
                        break;
                }
                lab_describe.Text = item.DisplayName + "描述";
                lab_use.Text = str;
                lab_format.Text = str1;
                lab_character.Text = str2sub;
                lab_bit.Text = str3byte;
                if (item.Format == BarcodeFormat.DATA_MATRIX || item.Format == BarcodeFormat.PDF_417 || item.Format == BarcodeFormat.QR_CODE || item.Format == BarcodeFormat.AZTEC)
                {
                    tbContent.Multiline = true;
                    tbContent.Height = 60;
                    tbContent.ScrollBars = ScrollBars.Vertical;
                    chk690.Enabled = false;
                }
                else
                {
                    chk690.Enabled = true;
                    tbContent.Multiline = false;
                    tbContent.Height = 30;
                    tbContent.ScrollBars = ScrollBars.None;
                }
                if (DrawObject != null)
                {
                    tbContent.Text = DrawBarCode.Content;
                }
                try
                {
                    BarcodeFormat = _barcodeWriter.Format;
                    BarcodeOptions = _barcodeWriter.Options;
                    // Renders the sample, not the user's text, so the preview shows the symbology
                    // rather than the actual content. Errors are reported and leave the preview
                    // empty.
                    _bitmap = _barcodeWriter.Write(barcodeContents);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // Invalidate requests a repaint, so panelPreview_Paint draws the new bitmap.
            panelPreview.Invalidate();
        }

        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
            if (_bitmap == null)
                return;
            Graphics g = e.Graphics;
            // Centres the image using integer halves. Example: a 191×146 panel with a 200×50
            // bitmap gives (95 − 100, 73 − 25) = (−5, 48), so a wider image is clipped evenly on
            // both sides.
            System.Drawing.Point point = new System.Drawing.Point(panelPreview.Bounds.Width / 2 - _bitmap.Width / 2, panelPreview.Bounds.Height / 2 - _bitmap.Height / 2);
            g.DrawImage(_bitmap, point);
        }

        /// <summary>
        /// On OK, it runs the checks in order and cancels the close on the first failure. Any other
        /// result puts back the content if the box was left blank and reselects the original
        /// protocol.
        /// </summary>
        private void BarCodeDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                try
                {
                    // For a new object, the database-binding check sets e.Cancel. The later checks
                    // can only add to that, because on failure they set Cancel to true and return.
                    if (DrawObject == null)
                    {
                        e.Cancel = ValidatedCode();
                    }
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
                    BarcodeFormat = _barcodeWriter.Format;
                    var bounds = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.PaperAvailableBounds;
                    var rect = Rectangle.Round(bounds);
                    rect.Offset(2, 1);

                    BarcodeOptions = _barcodeWriter.Options;
                    // Any exception in this sequence shows the generic input-error message and
                    // keeps the dialog open.
                    DrawBarCode.Count = (int)nudBarCode.Value;
                }
                catch (Exception)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("输入错误！"), MultiLanguage.GetContorlText("错误"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(tbContent.Text))
                    tbContent.Text = DrawBarCode.Content;
                // Reselecting the original position raises the protocol handler if the selection
                // changed, which rebuilds the writer and preview for it.
                lbProtocols.SelectedIndex = _index;
            }
        }

        /// <summary>
        /// 验证是否存在 数据库绑定类型， 可以存在一个
        /// </summary>
        /// <returns></returns>
        private bool ValidatedCode()
        {
            // Any database-bound item on the active document blocks a new barcode. Returning true
            // means the close is cancelled, the same convention the other check methods use.
            foreach (DrawObject drawObject in MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items)
            {
                if (drawObject.IsDbBinded)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("已存在数据库对象，不可添加条码"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the content is invalid, after showing a message. Excel-bound data is
        /// checked row by row first, then the typed content is checked according to the protocol's
        /// list position. Most failures switch back to the input page. An empty text box is always
        /// rejected.
        /// </summary>
        private bool ValidateCodeFormat()
        {
            if (DrawBarCode.IsBdExcel)
            {
                // With one bound column, each row's cell in that column is checked. The first row
                // is skipped.
                if (DrawBarCode.DataGridViewColumnIndexList.Count == 1)
                {
                    for (int i = 0; i < PrintExcel.ExcelData.Rows.Count; i++)
                    {
                        if (i == 0)
                            continue;
                        string text = PrintExcel.ExcelData.Rows[i][DrawBarCode.DataGridViewColumnIndexList[0]].ToString();
                        if (VerifyDbBarcode(text))
                        {
                            return true;
                        }
                    }
                }
                else if (DrawBarCode.DataGridViewColumnIndexList.Count > 1 && DrawBarCode.IsMerge)
                {
                    // With several bound columns and IsMerge, each row's cells are joined with
                    // newline characters, the trailing one is trimmed, and the result is checked
                    // as one value. The first row is again skipped.
                    for (int i = 0; i < PrintExcel.ExcelData.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            continue;
                        }
                        string str = "";
                        for (int j = 0; j < DrawBarCode.DataGridViewColumnIndexList.Count; j++)
                        {
                            str += PrintExcel.ExcelData.Rows[i][DrawBarCode.DataGridViewColumnIndexList[j]] + "\n";
                        }
                        str = str.TrimEnd('\n');
                        if (VerifyDbBarcode(str))
                        {
                            return true;
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(tbContent.Text))
            {
                // Positions 4 to 8 enforce lengths. Position 4 needs an even length, positions 5,
                // 6 and 7 need exactly 11, 6 and 7 characters, and position 8 needs exactly 12.
                // For example, 11 or 13 characters at position 8 are rejected.
                if (lbProtocols.SelectedIndex == 4 && tbContent.TextLength % 2 != 0)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("输入长度必须是偶数"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tabControlMain.SelectedTab = tpInput;
                    return true;
                }
                else if (lbProtocols.SelectedIndex == 5 && tbContent.TextLength != 11)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("输入长度不正确"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tabControlMain.SelectedTab = tpInput;
                    return true;
                }
                else if (lbProtocols.SelectedIndex == 6 && tbContent.TextLength != 6)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("输入长度不正确"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tabControlMain.SelectedTab = tpInput;
                    return true;
                }
                else if (lbProtocols.SelectedIndex == 7 && tbContent.TextLength != 7)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("输入长度不正确"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tabControlMain.SelectedTab = tpInput;
                    return true;
                }
                else if (lbProtocols.SelectedIndex == 8 && (tbContent.TextLength <= 11 || tbContent.TextLength > 12))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("输入长度不正确"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tabControlMain.SelectedTab = tpInput;
                    return true;
                }
                else if (lbProtocols.SelectedIndex == 10)
                {
                    // Encodes with the system default encoding and rejects any byte above 128.
                    // Characters that encode to a multi-byte sequence with high bytes are refused,
                    // while plain ASCII passes.
                    byte[] bts = Encoding.Default.GetBytes(tbContent.Text);
                    for (int i = 0; i < bts.Length; i++)
                    {
                        if (bts[i] > 128)
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("该条码暂不支持中文"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            tabControlMain.SelectedTab = tpInput;
                            return true;
                        }
                    }
                }
                else if (lbProtocols.SelectedIndex == 36)
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(tbContent.Text, @"^\d{13}$"))
                    {
                        MessageBox.Show("ITF-14 必须是 13 位数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 12)
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(tbContent.Text, @"^[0-9\-]+$"))
                    {
                        MessageBox.Show("Code11 仅支持数字和 '-' 字符", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 13)
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(tbContent.Text, @"^\d{2}$"))
                    {
                        MessageBox.Show("UPC 2 位扩展仅支持两位数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 14)
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(tbContent.Text, @"^\d{5}$"))
                    {
                        MessageBox.Show("UPC 5 位扩展仅支持五位数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 15)
                {
                    string input = tbContent.Text;
                    foreach (char c in input)
                    {
                        // Rejects any character above underscore (code 95), so lowercase letters
                        // and the characters after them are refused, while control characters
                        // below space pass.
                        if (c > '_')
                        {
                            MessageBox.Show("CODE128A 仅支持 ASCII 0~95 范围内的字符", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            tabControlMain.SelectedTab = tpInput;
                            return true;
                        }
                    }
                }
                else if (lbProtocols.SelectedIndex == 16)
                {
                    string input = tbContent.Text;
                    foreach (char c in input)
                    {
                        if (c < ' ' || c > 127)
                        {
                            MessageBox.Show("CODE128B 仅支持 ASCII 32~127 范围内的字符", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            tabControlMain.SelectedTab = tpInput;
                            return true;
                        }
                    }
                }
                else if (lbProtocols.SelectedIndex == 17)
                {
                    // Requires at least two digits and an even length. For example, "1234" passes
                    // and "123" fails.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(tbContent.Text, @"^\d{2,}$") || tbContent.Text.Length % 2 != 0)
                    {
                        MessageBox.Show("CODE128C 仅支持偶数位数字，且每组两个字符", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 18)
                {
                    // EAN-128
                    // 默认数据标识符 "01"
                    string defaultAi = "01";
                    string input = tbContent.Text;

                    if (string.IsNullOrWhiteSpace(input))
                    {
                        MessageBox.Show("输入不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }

                    // 正则解析 AI，支持【AI】XXXX 或 [AI]XXXX，AI 固定2位数字
                    var regex = @"^(?:【(\d{2})】|\[(\d{2})\])";
                    var match = System.Text.RegularExpressions.Regex.Match(input, regex);

                    string ai = null;
                    string numberPart = null;

                    if (match.Success)
                    {
                        ai = match.Groups[1].Value != "" ? match.Groups[1].Value : match.Groups[2].Value;
                        numberPart = input.Substring(match.Length);
                    }
                    else
                    {
                        // 没写AI，用默认
                        ai = defaultAi;
                        numberPart = input;
                    }

                    // These two failures return without switching back to the input page, unlike
                    // the other checks.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(numberPart, @"^\d*$"))
                    {
                        MessageBox.Show("数字部分只能包含数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    if (numberPart.Length > 13)
                    {
                        MessageBox.Show("数字部分不能超过13位", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    numberPart = numberPart.PadLeft(13, '0');

                    // The rewrite happens during validation, so it also happens when the user only
                    // switches to the settings tab. It raises tbContent_TextChanged.
                    tbContent.Text = $"[{ai}]{numberPart}";
                }
                else if (lbProtocols.SelectedIndex == 19)
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(tbContent.Text, @"^[0-9A-F]+$"))
                    {
                        MessageBox.Show("UKPlessey 仅支持数字和大写字母 A-F", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 20)
                {
                    string content = tbContent.Text.Trim();

                    // 仅支持纯数字，长度为5/6/9/11
                    if (!System.Text.RegularExpressions.Regex.IsMatch(content, @"^\d+$") ||
                        (content.Length != 5 && content.Length != 6 && content.Length != 9 && content.Length != 11))
                    {
                        MessageBox.Show("PostNet 仅支持纯数字，长度必须为 5、6、9 或 11 位", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 21 || lbProtocols.SelectedIndex == 22 || lbProtocols.SelectedIndex == 23)
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(tbContent.Text, @"^\d+$"))
                    {
                        MessageBox.Show("该条码仅支持纯数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 24) // LOGMARS
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(tbContent.Text, @"^[A-Z0-9 \-\.\$/\+%]+$"))
                    {
                        MessageBox.Show("LOGMARS 仅支持大写字母、数字和部分符号： - . $ / + %", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 25) // Code MSI
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(tbContent.Text, @"^\d+$"))
                    {
                        MessageBox.Show("MSI 仅支持纯数字", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 26) // Planet
                {
                    string content = tbContent.Text.Trim();

                    // 必须是纯数字，且长度为 11 或 13 位
                    if (!System.Text.RegularExpressions.Regex.IsMatch(content, @"^\d+$") ||
                        (content.Length != 11 && content.Length != 13))
                    {
                        MessageBox.Show("Planet 条码仅支持纯数字，长度必须为 11 或 13 位", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
                else if (lbProtocols.SelectedIndex == 34) // ISBT-128
                {
                    string content = tbContent.Text.Trim();

                    // ISBT-128 支持数字、字母、符号
                    if (content.Length < 14 || content.Length > 40)
                    {
                        MessageBox.Show("ISBT-128 内容长度必须在 14 到 40 位之间", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }

                    // 只允许可打印 ASCII 字符
                    if (!System.Text.RegularExpressions.Regex.IsMatch(content, @"^[\x20-\x7E]+$"))
                    {
                        MessageBox.Show("ISBT-128 内容中包含非法字符，仅允许使用可打印 ASCII 字符", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tabControlMain.SelectedTab = tpInput;
                        return true;
                    }
                }
            }
            else
            {
                MessageBox.Show(MultiLanguage.GetContorlText("条码内容不能为空"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks a single value against limits keyed on the list position, shows a message and
        /// returns true on failure. Both the typed text and each Excel row go through it. Positions
        /// not listed in the switch always pass.
        /// </summary>
        private bool VerifyDbBarcode(string str)
        {
            switch (lbProtocols.SelectedIndex)
            {
                case 0:
                case 1:
                    // Positions 0 and 1 first reject a fixed set of ASCII and full-width
                    // punctuation, including space, period, slash, hyphen and brackets. They then
                    // apply the same two-way rule as position 2.
                    if (str.IndexOf(',') > -1 || str.IndexOf(';') > -1 || str.IndexOf('：') > -1 ||
                         str.IndexOf('；') > -1 || str.IndexOf('，') > -1 || str.IndexOf('；') > -1 ||
                         str.IndexOf('/') > -1 || str.IndexOf(@"\") > -1 || str.IndexOf('。') > -1 ||
                         str.IndexOf('.') > -1 || str.IndexOf(' ') > -1 || str.IndexOf('！') > -1 ||
                         str.IndexOf('!') > -1 || str.IndexOf('_') > -1 || str.IndexOf('-') > -1 ||
                         str.IndexOf('+') > -1 || str.IndexOf('@') > -1 || str.IndexOf('#') > -1 ||
                         str.IndexOf('%') > -1 || str.IndexOf('$') > -1 || str.IndexOf('(') > -1 ||
                         str.IndexOf('（') > -1 || str.IndexOf('）') > -1 || str.IndexOf(')') > -1 ||
                         str.IndexOf('《') > -1 || str.IndexOf('<') > -1 || str.IndexOf('》') > -1 || str.IndexOf('>') > -1)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    // The pattern is unanchored, so it matches whenever any digit from 1 to 9
                    // appears. Without such a digit, the value needs a letter followed by at least
                    // one letter or digit. For example, "000" and "A" are rejected and "A1"
                    // passes. With such a digit, CJK characters and more than 250 characters are
                    // rejected.
                    if (!Regex.IsMatch(str, "[0-9]*[1-9][0-9]*"))
                    {
                        if (!Regex.IsMatch(str, @"[a-zA-Z][a-zA-Z0-9]+"))
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return true;
                        }
                    }
                    else
                    {
                        if (Regex.IsMatch(str, "[\u4e00-\u9fa5]") || str.Length > 250)
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return true;
                        }
                    }
                    break;
                case 2:
                    if (!Regex.IsMatch(str, "[0-9]*[1-9][0-9]*"))
                    {
                        if (!Regex.IsMatch(str, @"[a-zA-Z][a-zA-Z0-9]+"))
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return true;
                        }
                    }
                    else
                    {
                        if (Regex.IsMatch(str, "[\u4e00-\u9fa5]") || str.Length > 250)
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return true;
                        }
                    }
                    break;
                case 3:
                    // Positions 3 to 8 reject CJK characters and any ASCII letter, and differ only
                    // in maximum length: 250, 250, 11, 6, 7 and 12. Shorter values pass here.
                    // Exact lengths are enforced in ValidateCodeFormat.
                    if (Regex.IsMatch(str, "[\u4e00-\u9fa5]") || Regex.Matches(str, "[a-zA-Z]").Count > 0 || (str.Length > 250))
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    break;
                case 4:
                    if (Regex.IsMatch(str, "[\u4e00-\u9fa5]") || Regex.Matches(str, "[a-zA-Z]").Count > 0 || (str.Length > 250))
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    break;
                case 5:
                    if (Regex.IsMatch(str, "[\u4e00-\u9fa5]") || Regex.Matches(str, "[a-zA-Z]").Count > 0 || (str.Length > 11))
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    break;
                case 6:
                    if (Regex.IsMatch(str, "[\u4e00-\u9fa5]") || Regex.Matches(str, "[a-zA-Z]").Count > 0 || (str.Length > 6))
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    break;
                case 7:
                    if (Regex.IsMatch(str, "[\u4e00-\u9fa5]") || Regex.Matches(str, "[a-zA-Z]").Count > 0 || (str.Length > 7))
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    break;
                case 8:
                    if (Regex.IsMatch(str, "[\u4e00-\u9fa5]") || Regex.Matches(str, "[a-zA-Z]").Count > 0 || (str.Length > 12))
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    break;
                case 9:
                    // Positions 9 to 12 only cap the length, at 1817, 777, 3067 and 1850. These
                    // are the same numbers the protocol handler sets as MaxLength for QR_CODE,
                    // DATA_MATRIX, AZTEC and PDF_417 with non-numeric text.
                    if (str.Length > 1817)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    break;
                case 10:
                    if (str.Length > 777)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    break;
                case 11:
                    if (str.Length > 3067)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    break;
                case 12:
                    if (str.Length > 1850)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("数据中存在不符合条码协议数据"), MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Filters typed characters by the selected item's ZXing Format. Extended entries, whose
        /// Format is 0, and formats not listed here accept any key. Setting e.Handled to true drops
        /// the character.
        /// </summary>
        private void tbContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            BarcodeFormatExVO item = (BarcodeFormatExVO)lbProtocols.SelectedItem;
            switch (item.Format)
            {
                case BarcodeFormat.CODE_39:
                case BarcodeFormat.CODE_93:
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                        return;
                    if (e.KeyChar >= 'A' && e.KeyChar <= 'Z')
                        return;
                    // Lowercase is dropped and the uppercase letter is sent as a new keystroke.
                    // That keystroke comes back through this handler and passes the A–Z check.
                    if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
                    {
                        SendKeys.Send(string.Format("{0}", char.ToUpperInvariant(e.KeyChar)));
                        e.Handled = true;
                        return;
                    }
                    if (e.KeyChar == (char)8) // 退格
                        return;
                    e.Handled = true;
                    break;
                case BarcodeFormat.CODE_128:
                    // Code 128 drops characters above 255 and the '#' character, and lets
                    // everything else through, including control keys such as backspace.
                    if (e.KeyChar > 255) // 所有ASCII字符
                    {
                        e.Handled = true;
                    }
                    if (e.KeyChar == '#')
                    {
                        e.Handled = true;
                    }
                    break;
                case BarcodeFormat.EAN_8:
                case BarcodeFormat.EAN_13:
                case BarcodeFormat.UPC_A:
                case BarcodeFormat.UPC_E:
                case BarcodeFormat.UPC_EAN_EXTENSION:
                case BarcodeFormat.CODABAR:
                    // Digits and backspace pass. Everything else, including the Codabar symbols,
                    // is dropped.
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                        return;
                    if (e.KeyChar == (char)8)   // 退格
                        return;
                    e.Handled = true;
                    break;
                case BarcodeFormat.ITF:
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                        return;
                    if (e.KeyChar == (char)8)  // 退格
                        return;
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// True when the string has no character outside 0–9, so an empty string counts as numeric.
        /// </summary>
        public static bool IsNumeric(string value)//用正则表达式判断是否有非数字存在
        {
            var regular = new Regex(@"[^0-9]");
            return !regular.IsMatch(value);
        }

        /// <summary>
        /// Raises or lowers MaxLength depending on whether the text is all digits. For example, QR
        /// content "123" allows 7089 characters, and adding a letter drops the limit to 1817. A
        /// lower MaxLength does not cut text already in the box; it only limits further typing.
        /// </summary>
        private void tbContent_TextChanged(object sender, EventArgs e)
        {
            if (!(lbProtocols.SelectedItem is BarcodeFormatExVO item))
                return;
            switch (item.Format)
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
            }
        }

        private void txtAngle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ') e.KeyChar = '\x0000';
            if (e.KeyChar == '-' && ((TextBox)sender).Text.Length == 0) return;
            if (e.KeyChar > ' ')
            {
                try
                {
                    double.Parse(((TextBox)sender).Text + e.KeyChar);
                }
                catch
                {
                    e.KeyChar = '\x0000';
                }
            }
        }

        /// <summary>
        /// For QR, Data Matrix and Aztec, height follows width and both baselines reset, so the
        /// code stays square. Setting nubHeight raises nubHeight_ValueChanged, which sets nubWidth
        /// to the same value. No further change event follows, so the pair stops. With keep-ratio
        /// on, other formats scale height by the baseline ratio.
        /// </summary>
        private void nubWidth_ValueChanged(object sender, EventArgs e)
        {
            if (BarcodeFormat == BarcodeFormat.DATA_MATRIX || BarcodeFormat == BarcodeFormat.QR_CODE || BarcodeFormat == BarcodeFormat.AZTEC)
            {
                _width = nubWidth.Value;
                _height = nubWidth.Value;
                nubHeight.Value = nubWidth.Value;
            }
            else
            {
                if (ckbKeep.Checked)
                {
                    // Skips the adjustment when the ratio already matches. This stops the two
                    // handlers from calling each other again after one correction. Example: with a
                    // 40×8 baseline, width 50 sets height to 50 × (8 / 40) = 10. The height
                    // handler then sees 50 / 10 = 5 = 40 / 8 and does nothing. The computed value
                    // must stay within nubHeight's range, or the setter throws.
                    if (_width / _height != nubWidth.Value / nubHeight.Value)
                    {
                        nubHeight.Value = nubWidth.Value * (_height / _width);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of nubWidth_ValueChanged with the roles swapped: square formats copy height into
        /// width, and keep-ratio scales width by _width / _height.
        /// </summary>
        private void nubHeight_ValueChanged(object sender, EventArgs e)
        {
            if (BarcodeFormat == BarcodeFormat.DATA_MATRIX || BarcodeFormat == BarcodeFormat.QR_CODE || BarcodeFormat == BarcodeFormat.AZTEC)
            {
                _width = nubHeight.Value;
                _height = nubHeight.Value;
                nubWidth.Value = nubHeight.Value;
            }
            else
            {
                if (ckbKeep.Checked)
                {
                    if (_width / _height != nubWidth.Value / nubHeight.Value)
                    {
                        nubWidth.Value = nubHeight.Value * (_width / _height);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when moving to the settings tab with non-empty content. An invalid value stops
        /// it here, and ValidateCodeFormat usually moves the user back to the input page.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab == tpBarcodeSettings && !string.IsNullOrEmpty(tbContent.Text))
            {
                if (ValidateCodeFormat()) return;
                switch (lbProtocols.SelectedIndex)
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
                        grbReading.Visible = false;
                        grbLocation.Location = new System.Drawing.Point(9, 15);
                        grbSize.Location = new System.Drawing.Point(9, grbLocation.Height + 4 + 15);
                        grbRotate.Location = new System.Drawing.Point(9, grbSize.Location.Y + grbSize.Height + 4);
                        break;
                }
                BarcodeFormat = _barcodeWriter.Format;
                var bounds = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.PaperAvailableBounds;
                var rect = Rectangle.Round(bounds);
                rect.Offset(2, 1);


                BarcodeOptions = _barcodeWriter.Options;

                // Content and formats are written into the edited object immediately, not only on
                // OK. The controls are then reloaded from the object, and the size baseline is
                // reset from its current bounds.
                DrawBarCode.Content = Contents;
                cbbPlace.SelectedIndex = DrawBarCode.BarcodeOptions.PureBarcode ? 1 : 0;
                cbbAlign.SelectedIndex = DrawBarCode.Align;
                DrawBarCode.BarcodeFormat = BarcodeFormat;
                DrawBarCode.BarcodeFormatEx = BarcodeFormatEx;
                nubVertical.Value = (decimal)(DrawBarCode.Excursion / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                _height = (decimal)(DrawObject.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                _width = (decimal)(DrawObject.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                ckbKeep.Checked = DrawBarCode._IsKeep;
                for (int i = 0; i < grbRotate.Controls.Count; i++)
                {
                    if (grbRotate.Controls[i] is RadioButton rdb)
                    {
                        // Only checks the matching button. Radio buttons in the same group box
                        // clear each other when one is checked.
                        if (Convert.ToInt32(DrawObject.RotationAngle) == Convert.ToInt32(rdb.Tag))
                        {
                            rdb.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 保持横纵比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbKeep_CheckedChanged(object sender, EventArgs e)
        {
            // Every change of the box, including the forced changes in the protocol handler for 2D
            // formats, writes the flag into the object right away.
            DrawBarCode._IsKeep = ckbKeep.Checked;
        }
        #endregion


    }
}
