/*
 * Edits one drawing object's font, colors, text layout, fill and border, size, position, rotation
 * and data-source settings in a tabbed form. The constructor sets a wait cursor, fills the
 * line-weight list and shows the corner-radius control only for rounded rectangles. Load then runs
 * the subclass hook InitializeComponent2, asks CreateNewDrawObject for an object when none was
 * passed, builds the preview text and copies the object's state into the controls. It finally
 * restores the cursor and localizes the tab captions, and Shown detaches the tabs that do not
 * apply. InitComponentsStatics must fill the lists before InitViewByDrawObject, because
 * InitViewByDrawObject only selects among items already present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using ExcelDataReader;
using Newtonsoft.Json;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Helpers;
using Vellevia.LibCore.Utils;
using ZXing;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using VerticalAlignment = Vellevia.LibCore.VerticalAlignment;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix.DrawObjectPropertyForms
{
  public partial class BasePropertyForm : Form
  {
        #region 属性
        /// <summary>
        /// 绘图对象
        /// </summary>
        public DrawObject DrawObject
        {
            get { return _drawObject; }
            set { _drawObject = value; }
        }

        /// <summary>
        /// 预览用绘图文本对象
        /// </summary>
        public DrawText PreviewDrawText { get; set; }

        /// <summary>
        /// 修改对象模式
        /// </summary>
        public bool ModifyModel
        {
            get { return _modifyModel; }
            set { _modifyModel = value; }
        }

        /// <summary>
        /// 几种基本字体字库
        /// </summary>
        public Dictionary<string, FontFamily> FontFamilyDic
        {
            get { return _fontFamilyDic; }
            set { _fontFamilyDic = value; }
        }

        #endregion

    private DrawObject _drawObject = null;

        private bool _modifyModel = false;

        // 几种基本字体字库
        protected Dictionary<string, FontFamily> _fontFamilyDic = new Dictionary<string, FontFamily>();

        private bool isSelect = true;
        /// <summary>
        /// Width and height as shown in the size boxes, captured by InitViewByDrawObject while the
        /// size handlers are detached, so they hold the values the form opened with.
        /// </summary>
        public decimal _width = 0.0m;
        public decimal _height = 0.0m;
        /// <summary>
        /// Four serial-number style labels, kept in this order.
        /// </summary>
        public readonly string[] serialNumberData = new string[] { "默认", "10进制(数字)", "16进制(0-9,A-F)", "36进制(字母数字)" };
        public readonly string[] constData = VarElementOptions;
        /// <summary>
        /// Four data-source entries whose positions are the indexes InitViewByDrawObject selects: 1
        /// for the second entry, 2 for the third, 3 for the fourth. InitComponentsStatics cuts this
        /// to the first two entries for any object that is not a DrawRfid.
        /// </summary>
        public string[] dataSourceList = new string[] { "常量", "变量", "Excel", "序列号" };

        public string result;
        private decimal _cardinality;

        private string _selectIndex;

        private const string TemplateTextInputType = "Text";

        private Hashtable _textureBrushHash = new Hashtable();
        #region 构造
        /// <summary>
        /// Sets the wait cursor but builds no line-weight list and never calls InitViewByDrawObject
        /// by itself; Load restores the default cursor.
        /// </summary>
        public BasePropertyForm()
        {
            if (MainForm.Instance != null) MainForm.Instance.Cursor = Cursors.WaitCursor;
            InitializeComponent();
        }

        public BasePropertyForm(DrawObject drawObject)
        {
            if (MainForm.Instance != null) MainForm.Instance.Cursor = Cursors.WaitCursor;
            InitializeComponent();
            // Step count per millimetre label: 8 by default, 12 when the document's DPI is above
            // 11.
            int sdpi = 8;
            if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI > 11)
                sdpi = 12;
            List<string> linewidthlist = new List<string>();
            for (int i = 1; i <= 72; i++)
            {
                // Every half and whole multiple of sdpi also shows i/sdpi in parentheses. With
                // sdpi 8, 4 becomes "4 pt(0.5mm)" and 8 becomes "8 pt(1mm)", while 5 stays "5 pt".
                // With sdpi 12, the marked entries are 6, 12, 18 and so on.
                if (i % (sdpi) == (sdpi / 2) || i % sdpi == 0)
                {
                    linewidthlist.Add(string.Format("{0} pt({1}mm)", i, (i * 1.0f / (sdpi)).ToString()));
                }
                else
                {
                    linewidthlist.Add(string.Format("{0} pt", i));
                }

            }
            cbbLineWeight.Items.Clear(); cbbLineWeight.Items.AddRange(linewidthlist.ToArray());

            DrawObject = drawObject;
            // A passed-in object means editing an existing one. A null one means Load will call
            // CreateNewDrawObject, and Shown will then drop the location tab.
            ModifyModel = drawObject != null;
            if (drawObject is DrawRoundRectangle)
            {
                lblRadius.Visible = numRadius.Visible = true;
                // Clamped because setting NumericUpDown.Value above Maximum throws
                // ArgumentOutOfRangeException; a radius of 500 with a maximum of 100 shows 100.
                numRadius.Value = Math.Min((decimal)drawObject.Radius, numRadius.Maximum);
            }
            else
            {
                lblRadius.Visible = numRadius.Visible = false;
            }
        }

        #endregion

        #region 载入窗体事件
        /// <summary>
        /// 窗体载入时，初始化
        /// </summary>
        protected void BasePropertyForm_Load(object sender, EventArgs e)
        {
            // Subclasses create and attach their own controls here, before any of the steps below
            // read them.
            InitializeComponent2();
            if (DrawObject == null)
            {
                CreateNewDrawObject();
            }

            // A subclass that creates no object leaves the form without initialization; every
            // later step reads DrawObject.
            if (DrawObject == null) return;

            CreatePreviewText();

            InitViewByDrawObject();

            InitNewDataSourcePage();

            InitTemplatePropertyView();

            if (MainForm.Instance != null) MainForm.Instance.Cursor = Cursors.Default;

            for (int i = 0; i < tabControlMain.TabPages.Count; i++)
            {
                // The translated caption doubles as the tab tooltip.
                tabControlMain.TabPages[i].ToolTipText = tabControlMain.TabPages[i].Text = MultiLanguage.GetContorlText(tabControlMain.TabPages[i].Text);
            }
            // Mono keeps the index of a removed or displaced selected page and leaves the page now
            // at that index hidden; selecting it again shows it.
            int shownPage = tabControlMain.SelectedIndex;
            // Assigning the same index again would not change the selection, so the index is
            // cleared first to force a real reselect.
            tabControlMain.SelectedIndex = -1;
            tabControlMain.SelectedIndex = shownPage;

            Text = MultiLanguage.GetContorlText(Text);
        }

        protected virtual void InitializeComponent2()
        {
        }

        /// <summary>
        /// 是否保持宽高比。
        /// </summary>
        protected CheckBox KeepRatioCheckBox
        {
            // Exposes the keep-ratio box to subclasses; InitViewByDrawObject sets it from
            // DrawObject.IsHorizontalThan.
            get { return this.cbBaseBl; }
        }

        #region 绘图相关控件

        // 字体
        protected TabPage tpFont;
        protected ListBox lbFontSize;
        protected TextBox tbFontSize;
        protected ListBox lbFontStyle;
        protected TextBox tbFontStyle;
        protected ListBox lbFontFamily;
        protected TextBox tbFontFamily;
        protected ComboBox cbbFontColor;
        protected ComboBox cbbStrikethrough;
        protected ComboBox cbbUnderline;
        protected ComboBox cbbFontEffect;
        protected Panel panelFontPreview;

        #endregion

        private void CommonPropertyForm_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so InitViewByDrawObject has already filled the data-source
            // controls while this tab was still attached.
            tpDataSource.Parent = null;

            // A new object has no location to edit yet.
            if (!ModifyModel)
                tpLocation.Parent = null;

            // 标记不需要填充属性
            if (DrawObject is DrawTagMark)
                tpFill.Parent = null;

            if (!(DrawObject is DrawText) &&
                !(DrawObject is DrawBarCode) &&
                 !(DrawObject is DrawRfid))
            {
                tpDataSource.Parent = null;
            }

            // Data-source editing stays on offer only for these three printer series.
            if (MainForm.Instance._currentPrinter != PrinterSeries.Xineol&&
                MainForm.Instance._currentPrinter != PrinterSeries.XZcai &&
                MainForm.Instance._currentPrinter != PrinterSeries.XB50)
            {
                tpDataSource.Parent = null;
            }
        }
        #endregion
        /// <summary>
        /// 创建用于预览的文本实例
        /// </summary>
        private void CreatePreviewText()
        {
            // The null-conditional clones leave the preview's font or color format null whenever
            // the edited object has none. The preview draws no border, because its fill uses
            // LineStyle.None.
            PreviewDrawText = new DrawText();
            PreviewDrawText.FontFormat = DrawObject.FontFormat?.Clone();
            PreviewDrawText.FillFormat = new FillFormat { LineStyle = LineStyle.None };
            PreviewDrawText.ColorFormat = DrawObject.ColorFormat?.Clone();
        }


        /// <summary>
        /// 初始化控件上的静态项
        /// </summary>
        protected void InitComponentsStatics()
        {
            #region FontFamily

            // Font lists are filled only when the font tab is attached, so subclasses that detach
            // it skip this whole block.
            if (tpFont.Parent != null)
            {
                lbFontFamily.BeginUpdate();
                lbFontFamily.Items.Clear();
                // Font names come from a static cache that is filled once and shared by every form
                // instance.
                lbFontFamily.Items.AddRange(GetInstalledFontNames());
                lbFontFamily.EndUpdate();

                #endregion

                #region FontStyle

                lbFontStyle.Items.Clear();
                foreach (FontStyleVO fontStyle in FontStyleVO.GetFontStyles())
                {
                    lbFontStyle.Items.Add(fontStyle);
                }

                #endregion

                #region FontSize

                lbFontSize.Items.Clear();
                // Font sizes are copied from the main toolbar's size box, so both lists offer the
                // same sizes.
                foreach (object item in MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items)
                {
                    lbFontSize.Items.Add(item);
                }
                #endregion

                #region Effect

                cbbFontEffect.Items.Clear();
                foreach (FontEffectVO fontEffect in FontEffectVO.GetFontEffects())
                {
                    // The effect with this name is offered only when the interface language is
                    // "Chinese".
                    if (MultiLanguage.DefaultLanguage != "Chinese" && fontEffect.Name == "阴影浅")
                    { continue; }
                    cbbFontEffect.Items.Add(fontEffect);
                }

                #endregion

                #region Underline

                cbbUnderline.Items.Clear();
                foreach (UnderlineStyleVO item in UnderlineStyleVO.GetList())
                {
                    cbbUnderline.Items.Add(item);
                }

                #endregion

                #region Strikethrough

                cbbStrikethrough.Items.Clear();
                foreach (UnderlineStyleVO itemStrikethrough in UnderlineStyleVO.GetList())
                {
                    cbbStrikethrough.Items.Add(itemStrikethrough);
                }

                #endregion
            }
            #region Border

            cbbLineStyle.Items.Clear();
            // LineStyle.None is listed first only in the "Chinese" interface. The loop below skips
            // None, so it never appears twice.
            if (MultiLanguage.DefaultLanguage == "Chinese")
                cbbLineStyle.Items.Add(LineStyle.None);
            foreach (LineStyle item in Enum.GetValues(typeof(LineStyle)))
            {
                if (item == LineStyle.None) { continue; }
                cbbLineStyle.Items.Add(item);
            }

            #endregion

            cmbSharedVariableList.Items.Clear();
            // Holds one entry, so index 0 is the only index it can select; InitViewByDrawObject
            // selects by casting SharedVariableType to int.
            string[] Strlist = new string[] { "Rfid TID" };
            cmbSharedVariableList.Items.AddRange(Strlist);

            cmbDataSource.Items.Clear();

            if (!(DrawObject is DrawRfid))
            {
                // Non-RFID objects get only the first two sources. Only the RFID branch in
                // InitViewByDrawObject selects index 2 or 3.
                dataSourceList = new string[] { "常量", "变量" };
            }

            cmbDataSource.Items.AddRange(dataSourceList);
            cmbDataSource.SelectedIndex = 0;

        }

        private List<string> _ndsExcelColumns;
        /// <summary>
        /// 缓存已安装的字体名称
        /// </summary>
        private static string[] _installedFontNames = null;
        /// <summary>
        /// 获取系统字体名称
        /// </summary>
        /// <returns></returns>
        private static string[] GetInstalledFontNames()
        {
            // Later calls return the same array. Each FontFamily is disposed once its name is
            // read, and families with empty names are dropped.
            if (_installedFontNames != null) return _installedFontNames;
            var result = new List<string>();
            using (var collection = new InstalledFontCollection())
                foreach (var family in collection.Families)
                    using (family)
                    {
                        if (!string.IsNullOrEmpty(family.Name))
                            result.Add(family.Name);
                    }

            _installedFontNames = result.ToArray();
            return _installedFontNames;
        }

        #region 通过DrawObject初始化

        /// <summary>
        /// 创建新DrawObject
        /// </summary>
        protected virtual void CreateNewDrawObject()
        {
        }

        /// <summary>
        /// 根据DrawObject初始化各控件状态
        /// </summary>
        protected virtual void InitViewByDrawObject()
        {
            // Detached so the programmatic size assignments below do not run the size handlers.
            // They are attached again at the end of this method, and removing a handler that is
            // not attached does nothing.
            nudWidth.ValueChanged -= new EventHandler(nudWidth_ValueChanged);
            nudHeight.ValueChanged -= new EventHandler(nudHeight_ValueChanged);
            //选中二维码 最小宽度为2
            if ((DrawObject is DrawBarCode && (DrawObject as DrawBarCode).BarcodeFormat == BarcodeFormat.QR_CODE) ||
                (DrawObject is DrawBarCode && (DrawObject as DrawBarCode).BarcodeFormat == BarcodeFormat.DATA_MATRIX) ||
                (DrawObject is DrawBarCode && (DrawObject as DrawBarCode).BarcodeFormat == BarcodeFormat.AZTEC))
            {
                nudWidth.Minimum = 2;
            }

            FontFormat fontFormat = DrawObject.FontFormat;


            FillFormat fillFormat = DrawObject.FillFormat;

            ColorFormat colorFormat = DrawObject.ColorFormat;

            #region 字体

            if (tpFont.Parent != null)
            {
                string fontFamilyName = fontFormat.FontFamily.Name;

                // Exact ordinal name match. If the font is not installed, nothing is selected in
                // the list.
                for (int i = 0; i < lbFontFamily.Items.Count; i++)
                {
                    if (string.Equals(lbFontFamily.Items[i].ToString(), fontFamilyName, StringComparison.Ordinal))
                    {
                        lbFontFamily.SelectedIndex = i;
                        break;
                    }
                }

                tbFontSize.Text = fontFormat.FontSize.Value.ToString();

                // Only Bold and Italic count: neither gives Regular, both give Bold | Italic. The
                // first list item with that Style is selected.
                foreach (object item in lbFontStyle.Items)
                {
                    FontStyle fontStyle = FontStyle.Regular;

                    if (fontFormat.Bold.Value) fontStyle = FontStyle.Bold;
                    if (fontFormat.Italic.Value) fontStyle |= FontStyle.Italic;

                    var fontStyleVo = (FontStyleVO)item;

                    if (fontStyle.Equals(fontStyleVo.Style))
                    {
                        lbFontStyle.SelectedItem = item;
                        break;
                    }
                }

                foreach (object item in cbbFontEffect.Items)
                {
                    var fontEffectVo = (FontEffectVO)item;

                    if (fontEffectVo.Effect == fontFormat.Effect)
                    {
                        cbbFontEffect.SelectedItem = item;
                        break;
                    }
                }

                foreach (object item in cbbUnderline.Items)
                {
                    var underlineStyleVo = (UnderlineStyleVO)item;

                    if (underlineStyleVo.LineStyle == fontFormat.Underline.Value)
                    {
                        cbbUnderline.SelectedItem = item;
                        break;
                    }
                }

                foreach (object item in cbbStrikethrough.Items)
                {
                    var underlineStyleVo = (UnderlineStyleVO)item;

                    if (underlineStyleVo.LineStyle == fontFormat.Strikeout.Value)
                    {
                        cbbStrikethrough.SelectedItem = item;
                        break;
                    }
                }

                // Colors are kept in the combo's Tag rather than chosen as a list item.
                cbbFontColor.Tag = colorFormat.FontColor.Value;
            }

            #endregion

            #region Color

            if (tpColor.Parent != null)
            {
                // The color tab keeps its own copy of the font color, separate from the font tab's
                // combo.
                cbbFontColor2.Tag = colorFormat.FontColor.Value;
                // 边框颜色
                cbbLineColor.Tag = colorFormat.LineColor.Value;
                // 填充颜色
                cbbForeColor.Tag = colorFormat.FillColor.Value;
                // 背景颜色
                cbbBackColor.Tag = colorFormat.BackColor.Value;
            }

            #endregion

            #region Text

            if (tpText.Parent != null)
            {
                // Each alignment button is checked only when it matches the format, so exactly one
                // per axis is checked when the alignment is one of the three listed values.
                btnLeft.Checked = (fontFormat.HorizontalAlignment == HorizontalAlignment.Left);
                btnCenter.Checked = (fontFormat.HorizontalAlignment == HorizontalAlignment.Center);
                btnRight.Checked = (fontFormat.HorizontalAlignment == HorizontalAlignment.Right);
                btnTop.Checked = (fontFormat.VerticalAlignment == VerticalAlignment.Top);
                btnMiddle.Checked = (fontFormat.VerticalAlignment == VerticalAlignment.Middle);
                btnBottom.Checked = (fontFormat.VerticalAlignment == VerticalAlignment.Bottom);
                nudCharacterSpacing.Value = fontFormat.CharacterSpacing.Value;
                nudLineSpacing.Value = fontFormat.LineSpacing.Value;

                // 方向
                if (DrawObject is DrawText)
                {
                    DrawText dt = DrawObject as DrawText;
                    btnHorizontal.Checked = dt.Orientation == Orientation.Horizontal;
                    btnVercital.Checked = dt.Orientation == Orientation.Vertical;
                }
            }

            #endregion
            // 保持宽高比
            cbBaseBl.Checked = DrawObject.IsHorizontalThan;

            #region Size与Location

            // Position and size are shown as drawing units divided by DPI. With DPI 8, X = 80
            // shows 10 and a bounds width of 400 shows 50.
            float dpi = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;

            nudX.Value = (decimal)(DrawObject.X / dpi);
            nudY.Value = (decimal)(DrawObject.Y / dpi);
            // Width and height come from Bounds, not from X/Y-style fields.
            nudWidth.Value = (decimal)(DrawObject.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            nudHeight.Value = (decimal)(DrawObject.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            _width = nudWidth.Value;
            _height = nudHeight.Value;

            #endregion

            // 表格无旋转首度
            // 边框、形状和图片都有旋转角度
            if (DrawObject is DrawTable)
            {
                rbAngle0.Enabled = rbAngle90.Enabled = rbAngle180.Enabled = rbAngle270.Enabled = false;
            }
            else
            {
                rbAngle0.Checked = (DrawObject.RotationAngle == RotationAngle.Zero);
                rbAngle90.Checked = (DrawObject.RotationAngle == RotationAngle.Ninety);
                rbAngle180.Checked = (DrawObject.RotationAngle == RotationAngle.OneHundredAndEighty);
                rbAngle270.Checked = (DrawObject.RotationAngle == RotationAngle.TwoHundredAndSeventy);
            }

            #region 填充格式
            if (tpFill.Parent != null)
            {
                // Any FillPattern other than 1000 selects fill type 1 and that pattern. Otherwise
                // a nonzero FillTexture selects type 2 and that texture, and with neither the type
                // is 0. The style search finds only items already in lbFillStyle, so the list must
                // be filled first.
                if (DrawObject.FillFormat.FillPattern != 1000)
                {
                    lbFillType.SelectedIndex = 1;
                    foreach (FillStyleVO fill in lbFillStyle.Items)
                    {
                        if (fill.FillPattern == DrawObject.FillFormat.FillPattern)
                        {
                            lbFillStyle.SelectedItem = fill;
                            break;
                        }
                    }
                }
                else if (DrawObject.FillFormat.FillTexture != 0)
                {
                    lbFillType.SelectedIndex = 2;
                    foreach (FillStyleVO fill in lbFillStyle.Items)
                    {
                        if (fill.FillTexture == DrawObject.FillFormat.FillTexture)
                        {
                            lbFillStyle.SelectedItem = fill;
                            break;
                        }
                    }
                }
                else
                {
                    lbFillType.SelectedIndex = 0;
                }

                cbbLineStyle.SelectedItem = DrawObject.FillFormat.LineStyle;
                // A null line weight is shown as 1.
                SelectLineWeight(DrawObject.FillFormat.LineWeight ?? 1f);

                // Decorative frames keep their border style, so the style combo and its label are
                // disabled for them.
                bool isDecorationFrame = DrawObject is DrawDecorativeFrame;
                cbbLineStyle.Enabled = !isDecorationFrame;
                labelBase10.Enabled = !isDecorationFrame;
            }
            #endregion

            #region 数据源
            if (tpDataSource.Parent != null)
            {
                #region 002.009.347：二进制图片文件和打印模板加载后选择数据源无法选中且数据源下拉框无内容

                // 预置（设计器文件包含变量字段时设置）数据
                if (!string.IsNullOrEmpty(DrawObject.VarElement))
                {
                    cmbDataSource.SelectedIndex = 1; // 变量
                    cmbDataType.SelectedItem = DrawObject.VarElement;
                }
                // For RFID objects, an Excel binding or a serial number is checked after the
                // variable and overrides its selection. Excel selects DataColumn as the type index
                // and serial selects IncType.
                if (DrawObject is DrawRfid)
                {
                    DrawRfid dr = (DrawRfid)DrawObject;
                    if (dr.IsBdExcel)
                    {
                        cmbDataSource.SelectedIndex = 2;
                        cmbDataType.SelectedIndex = dr.DataColumn;
                    }
                    else if (dr.IsSerialNumber)
                    {
                        cmbDataSource.SelectedIndex = 3;
                        cmbDataType.SelectedIndex = dr.IncType;
                    }
                }

                #endregion

                #region 仅028系列机种下有动态填充数据设置
                checkSharedVariable.Checked = DrawObject.IsSharedVariable;
                cmbSharedVariableList.SelectedIndex = (int)DrawObject.SharedVariableType;

                // The shared-variable list is only enabled here, never disabled, so it keeps its
                // designer state when the box is unchecked.
                if (checkSharedVariable.Checked)
                {
                    cmbSharedVariableList.Enabled = true;
                }
                #endregion
            }
            #endregion

            // Handlers come back only after every size value and the saved _width/_height are set.
            nudWidth.ValueChanged += new EventHandler(nudWidth_ValueChanged);
            nudHeight.ValueChanged += new EventHandler(nudHeight_ValueChanged);
        }

        #region 窗体控件定义
        /// <summary>
        /// Container the designer code uses for the form's components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected TabControl tabControlMain;
        protected TabPage tpFill;
        protected TabPage tpColor;
        protected TabPage tpLocation;
        private Label labelBase3;
        private Label labelBase2;
        private Label labelBase1;

        // OK and Cancel
        protected Button btnCancel;
        protected Button btnOk;

        #region 边框
        private GroupBox gbBase5;
        private ComboBox cbbLineWeight;
        private Label labelBase11;
        private Label labelBase10;
        private ComboBox cbbLineStyle;
        private Label labelBase9;
        #endregion

        #region 颜色目前没用到
        private Label labelBase7;
        private Label labelBase6;
        private Label labelBase5;
        private Label labelBase4;
        private Panel panelBase1;
        private Panel panelBase2;
        private Label labelBase8;
        #endregion

        #region 填充
        private GroupBox gbBase4;
        private ListBox lbFillType;
        private ListBox lbFillStyle;
        private Label labelBase12;

        #region 填充颜色
        private ComboBox cbbBackColor;
        private Label labelBase15;
        private Label labelBase16;
        private ComboBox cbbForeColor;
        #endregion

        #endregion

        #region 字体颜色
        private ComboBox cbbLineColor;
        private Label labelBase13;
        private Label labelBase14;
        private ComboBox cbbFontColor2;
        #endregion

        #region 位置
        private GroupBox gbBase6;
        private Label labelPositionYUnit;
        private Label labelPositionXUnit;
        public NumericUpDown nudY;
        private Label labelBase17;
        public NumericUpDown nudX;
        private Label labelBase18;
        #endregion

        #region 大小
        private GroupBox gbBase7;
        private NumericUpDown nudHeight;
        private Label labelBase19;
        private NumericUpDown nudWidth;
        private Label labelBase20;
        private CheckBox cbBaseBl;
        #endregion

        #region 旋转
        protected GroupBox gbBase8;
        private RadioButton rbAngle270;
        private RadioButton rbAngle180;
        private RadioButton rbAngle90;
        private RadioButton rbAngle0;
        #endregion
        private TabPage tpTemplateProperty;
        private TextBox txtTemplatePropertyTitle;

        #region 水平对齐
        protected TabPage tpText;
        private GroupBox gbBase1;
        private ButtonEx btnBottom;
        private ButtonEx btnMiddle;
        private ButtonEx btnTop;
        private Label labelBase21;
        private ButtonEx btnRight;
        private ButtonEx btnCenter;
        private ButtonEx btnLeft;
        #endregion

        #region 旋转角度
        private Label labelBase22;
        #endregion

        #region 排列方向
        private GroupBox gbBase3;
        private ButtonEx btnVercital;
        private Label labelBase25;
        private ButtonEx btnHorizontal;
        #endregion

        #region 文本间距
        private GroupBox gbBase2;
        private NumericUpDown nudLineSpacing;
        private NumericUpDown nudCharacterSpacing;
        private Label labelBase23;
        private Label labelBase24;
        #endregion

        private Label label2;
        private Label label1;
        private NumericUpDown numRadius;
        private Label lblRadius;
        public TabPage tpDataSource;
        public TextBox txtSharedVariableExample;
        private CheckBox checkSharedVariable;
        private Label lblSharedVariable;
        private ComboBox cmbSharedVariableList;
        private Label label3;
        public ComboBox cmbDataSource;
        public Label lblDataSource;
        public ComboBox cmbDataType;
        public Label lblDataType;
        public FlowLayoutPanel flPalDataSource;
        public Panel palDataSource;
        public Panel palDataColumn;
        public Panel palCommon;
        public NumericUpDown nudNumber;
        public Label lblExplain;
        private Label lblVarNameTip;
        #endregion

        #region 数据源二级编辑页面

        /// <summary>
        /// State for the second-level data-source page: the chosen Excel file and column, serial
        /// styles, and snapshots of content and Excel data.
        /// </summary>
        private string _ndsExcelFilePath = "";
        private string _ndsExcelSelectedColumnName = "";
        /// <summary>
        /// Starts at -1, outside every valid column index, until a column is chosen.
        /// </summary>
        private int _ndsExcelSelectedColumnIndex = -1;

        /// <summary>
        /// Serial style names mapped to their integer codes.
        /// </summary>
        private Dictionary<string, int> _ndsSerialStyles = new Dictionary<string, int>();
        private readonly List<DataSourceType> _ndsTypeValues = new List<DataSourceType>();

        private DataTable _ndsExcelData;
        private string _ndsOriginalContent;
        private bool _ndsHasContentSnapshot;
        private PrintExcelModel _ndsSnapshotPrintExcel;
        private DataTable _ndsSnapshotExcelData;
        private List<string> _ndsSnapshotColumnName;
        private bool _ndsHasGlobalSnapshot;
        /// <summary>
        /// Static, so the flag is shared by every instance of the form.
        /// </summary>
        internal static bool NdsDialogOpen;
        private bool _ndsRefreshingObjectOptions;
        private bool _ndsIsMergedExcelBinding;

        private TabPage tpNewDataSource;
        private Label ndsLblDataType;
        private ComboBox ndsCmbType;
        private Label ndsLblExcelFile;
        private Button ndsBtnExcelFile;
        private Label ndsLblSelectColumn;
        private ComboBox ndsCmbExcelColumn;
        private Panel ndsPnlSerial;
        private Label ndsLblSerialStyle;
        private ComboBox ndsCmbSerialStyle;
        private Label ndsLblSerialInterval;
        private NumericUpDown ndsNudSerialInterval;
        private Label ndsLblSerialStart;
        private TextBox ndsTxtSerialStart;
        private Label ndsLblSerialEnd;
        private TextBox ndsTxtSerialEnd;
        private Label ndsLblSerialPrefix;
        private TextBox ndsTxtSerialPrefix;
        private Label ndsLblSerialSuffix;
        private TextBox ndsTxtSerialSuffix;

        private Label ndsLblSelectObject;
        private ComboBox ndsCbSelectedObject;
        private Label ndsLblSelectVariable;
        private ComboBox ndsCbSelectedVariable;
        private Button ndsBtnAddVariable;
        private Label ndsLblName;
        private TextBox ndsTbName;
        private Label ndsLblContent;
        private TextBox ndsTbContent;
        private CheckBox ndsChkSharedVariable;
        private Label ndsLblSharedVarName;
        private ComboBox ndsCmbSharedVariable;
        private Label ndsLblVarName;
        private ComboBox ndsCmbVarName;
        private Label ndsLblVarNameTip;
        private Label ndsLblIncType;
        private ComboBox ndsCmbIncType;

        #endregion
        #endregion
    }
}
