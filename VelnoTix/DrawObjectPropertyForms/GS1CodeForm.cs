/*
 * Edits a GS1-128 barcode draw object in a property dialog with two tabs: a list of AI and value
 * rows, and settings for human-readable text, position, size and rotation. Each row is a panel in
 * flowLayoutPanel1 holding an AI combo, a text box, a date picker and a button. The designer row
 * adds new rows, and each cloned row can delete itself. InitViewByDrawObject fills the settings
 * and rebuilds one row per saved GS1 config. Preview, OK and save all read the rows with
 * GetAllBarCodeConfig, check them with ValidateGS1ContentLength and build the "(AI)value" string
 * with GetGS1ConfigContent. Displayed sizes are stored values divided by the draw area DPI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;
using static Vellevia.LibCore.Utils.GS1Util;
using Vellevia.Forms.LansaVioUI;
using RadioButton = System.Windows.Forms.RadioButton;
using ZXing.Common;
using System.Collections.Generic;
using System.Text;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// Overrides the base form's InitializeComponent2, CreateNewDrawObject, InitViewByDrawObject
    /// and SaveDrawObjectProperty so that they work on a DrawBarCode, and adds its own GS1 row
    /// editor and settings tab.
    /// </summary>
    public class GS1CodeForm : BasePropertyForm
    {
        private System.ComponentModel.IContainer components = null;

        private TabPage tabPageGS1Code;
        private Button btnGenerateCode;
        private Label label4;
        private PictureBox pictureBox1;
        /// <summary>
        /// Holds every AI row from top to bottom. GetAllBarCodeConfig reads its Panel children in
        /// this order, so the order of the rows on screen is the order of the AIs in the built
        /// content string.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// The designer row is both the first editable entry and the template for cloned rows.
        /// CreateGS1ConfigPanel copies its size and, for each child, its type, Location and Width.
        /// </summary>
        private Panel panelGS1Code;
        private Button btnAddGS1Code;
        private ComboBox cmbAi;
        /// <summary>
        /// Sits at nearly the same spot as txtData, and only one of the two is visible for a row.
        /// Date AIs use this picker and every other keyboard type uses the text box.
        /// </summary>
        private DateTimePicker txtDateTime;
        private TextBoxEx txtData;
        private TabPage tpBarcodeSettings;
        private GroupBox grbERRORCORRECTION;
        private RadioButton radioErrorCorrectionLevelH;
        private RadioButton radioErrorCorrectionLevelM;
        private RadioButton radioErrorCorrectionLevelL;
        private GroupBox grbReading;
        /// <summary>
        /// The eight entries are multipliers in ascending order. InitViewByDrawObject and
        /// SaveDrawObjectProperty map indices 0 to 7 to CharSize values 0.2 to 3.0.
        /// </summary>
        private ComboBox cbbSize;
        private Label label12;
        private NumericUpDown nubVertical;
        private Label lblVerticalMM;
        private ComboBox cbbAlign;
        /// <summary>
        /// Index 0 shows the human-readable text and index 1 hides it, through
        /// BarcodeOptions.PureBarcode.
        /// </summary>
        private ComboBox cbbPlace;
        private Label lblVerticalM;
        private Label lblAlign;
        private Label lblPlace;
        private GroupBox grbRotate;
        private RadioButton rdb270;
        private RadioButton rdb180;
        private RadioButton rdb90;
        private RadioButton rdb0;
        private GroupBox grbSize;
        private Label lblHeightMM;
        private Label lblWidthMM;
        /// <summary>
        /// When checked, the width and height handlers keep the ratio of _width to _height that was
        /// captured when the object was loaded.
        /// </summary>
        private CheckBox ckbKeep;
        private NumericUpDown nubHeight;
        private Label lblHeight;
        private NumericUpDown nubWidth;
        private Label lblWidth;
        private GroupBox grbLocation;
        private NumericUpDown nubY;
        private Label lvlVertical;
        private NumericUpDown nubX;
        private Label lblLevel;
        private Panel panel1;

        /// <summary>
        /// A cast view of DrawObject that is null when DrawObject is not a DrawBarCode. Every use
        /// in this form dereferences it directly.
        /// </summary>
        public DrawBarCode DrawBarCode => DrawObject as DrawBarCode;
        /// <summary>
        /// Set in InitViewByDrawObject from the writer's options, and assigned to the draw object
        /// in SaveDrawObjectProperty, where PureBarcode is then written into it.
        /// </summary>
        public EncodingOptions BarcodeOptions { get; private set; }

        /// <summary>
        /// 条码编码对象，用于获取编码选项
        /// </summary>
        private ZXing.BarcodeWriter _barcodeWriter = new ZXing.BarcodeWriter();

        /// <summary>
        /// 条码属性窗口
        /// </summary>
        public GS1CodeForm()
        {
            InitializeComponent();
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
        }
        
        /// <summary>
        /// 条码属性窗口
        /// </summary>
        /// <param name="drawObject"></param>
        public GS1CodeForm(DrawObject drawObject)
            : base(drawObject)
        {
            InitializeComponent();
            this.DrawObject = drawObject;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
        }
        
        #region 初始化
        
        /// <summary>
        /// Form-specific setup: hides the base tabs this dialog does not use, binds the designer
        /// row's AI combo and hooks the focus handling for the settings tab.
        /// </summary>
        protected override void InitializeComponent2()
        {
            //隐藏标签属性，字体属性，颜色属性，填充属性，位置，分页，数据源
            tpText.Parent = null;
            // Setting a tab page's Parent to null removes it from the tab control, so the base
            // form's text, font, color, fill, location and data source pages are not shown.
            tpFont.Parent = null;
            tpColor.Parent = null;
            tpFill.Parent = null;
            tpLocation.Parent = null; // 将来不需要编辑文件时打开
            tpDataSource.Parent = null; //由于不需要在关联数据源后应用到条码内容上所以取消显示
            InitComponentsStatics();
            
            // 绑定GS1ComboBox
            cmbAi.DataSource = GS1Config.GetPredefinedConfigs();
            // With these members, the combo displays each config's DisplayText and its
            // SelectedValue is the AiCode. CreateGS1ConfigPanel relies on this when it selects a
            // saved row by setting SelectedValue.
            cmbAi.DisplayMember = "DisplayText";
            cmbAi.ValueMember = "AiCode";
            // The drop-down is wider than the 50-pixel combo so that the full AI descriptions are
            // readable.
            cmbAi.DropDownWidth = 300;
            cmbAi.DropDownStyle = ComboBoxStyle.DropDownList; // 设置为下拉列表模式，不允许手动输入
            // With ShowUpDown false, the picker opens a drop-down calendar instead of showing spin
            // buttons.
            txtDateTime.ShowUpDown = false; // 启用控件
            
            // 为tabControlMain添加SelectedIndexChanged事件
            tabControlMain.SelectedIndexChanged += TabControlMain_SelectedIndexChanged;
            
            // 初始化完成后设置焦点到保持横纵比例复选框
            this.Shown += GS1CodeForm_Shown;
        }

        /// <summary>
        /// 窗口显示完成后设置焦点
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void GS1CodeForm_Shown(object sender, EventArgs e)
        {
            // 使用BeginInvoke确保窗口完全加载后再设置焦点
            this.BeginInvoke(new Action(() =>
            {
                // Posted with BeginInvoke so the focus call runs after Shown has finished and the
                // form's own initial focus has been set.
                FocusKeepCheckBoxIfSettings();
            }));
        }

        /// <summary>
        /// TabControlMain的SelectedIndexChanged事件处理方法
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void TabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 当切换到设置Tab时，设置焦点到保持横纵比例复选框
            FocusKeepCheckBoxIfSettings();
        }

        /// <summary>
        /// 如果当前Tab是设置Tab且保持横纵比例复选框可见，则设置焦点到该复选框
        /// </summary>
        private void FocusKeepCheckBoxIfSettings()
        {
            // 检查窗口是否已被释放
            if (this.IsDisposed)
                return;

            // The posted callback can run after the form has closed, hence the disposal check
            // above. Focus moves only when the settings tab is selected.
            if (tabControlMain.SelectedTab == tpBarcodeSettings && ckbKeep != null && ckbKeep.Visible && ckbKeep.CanFocus)
            {
                // Only reached when the settings tab is current. Shown and SelectedIndexChanged
                // both route here, so opening the dialog on that tab and switching to it later
                // behave the same.
                ckbKeep.Focus();
            }
        }

        #region 事件处理方法

        /// <summary>
        /// 添加GS1Code按钮点击事件，添加一个新的GS1ComboBox和GS1TextBox
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void btnAddGS1Code_Click(object sender, EventArgs e)
        {
            // Each click appends one blank row after the existing rows.
            CloneGS1CodePanel();
        }

        /// <summary>
        /// GS1ComboBox选择改变事件处理方法
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This one handler serves the designer combo and every cloned combo. It finds the
            // inputs to adjust by looking inside the combo's own parent panel.
            var comboBox = sender as ComboBox;
            if (comboBox == null)
                return;

            // Controls are found by type within the row, so each row is expected to hold one
            // TextBoxEx and one DateTimePicker. FirstOrDefault takes the first of each.
            var panel = comboBox.Parent as Panel;
            if (panel == null)
                return;

            // SelectedItem is null while no entry is selected, for example in a new combo that
            // CreateComboBoxControl set to index -1. In that case the row is left as it is.
            var selectedConfig = comboBox.SelectedItem as GS1Config;
            if (selectedConfig == null)
                return;

            // 设置ComboBox的显示内容为配置的AI码
            comboBox.Text = selectedConfig.AiCode;
            // The text box and the picker are switched as a pair, so exactly one of them is
            // visible once an AI is chosen.
            bool isDateType = selectedConfig.KeyboardType == GS1InputKeyboardType.Date;
            
            // 查找对应的文本框控件
            var textBox = panel.Controls.OfType<TextBoxEx>().FirstOrDefault();
            var dateTimePicker = panel.Controls.OfType<DateTimePicker>().FirstOrDefault();

            if (textBox != null)
            {
                // 根据键盘输入类型设置文本框状态
                textBox.Visible = !isDateType;

                // The prompt, the length limit and the input rules are updated only for non-date
                // AIs. A date AI leaves the hidden text box with the settings from its previous
                // AI.
                if (!isDateType)
                {
                    // 根据配置设置文本框属性
                    textBox.PromptText = selectedConfig.Placeholder;
                    // Fixed-length AIs limit input to FixedLength; others limit it to MaxLength.
                    textBox.MaxTextLength = selectedConfig.IsFixedLength ? selectedConfig.FixedLength : selectedConfig.MaxLength;

                    // 设置输入类型
                    textBox.InputType = selectedConfig.KeyboardType == GS1InputKeyboardType.Number ?
                        TextInputType.Number : TextInputType.Regex;

                    // 设置正则表达式（如果是字母数字类型）
                    if (selectedConfig.KeyboardType != GS1InputKeyboardType.Number)
                    {
                        // Non-numeric keyboard types accept only letters and digits. The pattern
                        // stays set if the row later switches to a numeric AI, which then uses
                        // InputType Number instead.
                        textBox.RegexPattern = @"^[a-zA-Z0-9]+$";
                    }
                }

                // Repaints the text box so that a changed prompt text appears at once.
                textBox.Refresh();
            }


            // A row without a picker is not an error; only the text box is adjusted in that case.
            if (dateTimePicker != null)
            {
                // 根据键盘类型显示/隐藏日历控件
                dateTimePicker.Visible = isDateType;
            }
        }

        /// <summary>
        /// 删除GS1Code按钮点击事件，删除对应的GS1ControlPanel
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void btnDeleteGS1Code_Click(object sender, EventArgs e)
        {
            // Only the "-" buttons made by CreateButtonControl are wired to this handler, so the
            // designer row can never reach it.
            var button = sender as Button;
            if (button == null)
                return;

            // The button sits directly in its row panel, so its Parent is the whole row to remove.
            var panel = button.Parent as Panel;
            if (panel == null)
                return;

            // 解除控件事件绑定（确保释放引用）
            UnbindPanelControlsEvents(panel);

            // 从FlowLayoutPanel中移除并释放资源（避免内存泄漏）
            flowLayoutPanel1.Controls.Remove(panel);
            // The row is unhooked, then removed, then disposed. After removal, GetAllBarCodeConfig
            // no longer sees it.
            panel.Dispose(); // 完全销毁控件
        }

        /// <summary>
        /// 生成预览按钮点击事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void btnGenerateCode_Click(object sender, EventArgs e)
        {
            // The preview uses the same row reading, length check and content string as OK and
            // save, so the preview shows what would be stored.
            try
            {
                // 获取GS1配置列表
                var configList = GetAllBarCodeConfig();
                
                // 验证总长度
                if (!ValidateGS1ContentLength(configList))
                {
                    return;
                }
                
                // 获取格式化后的GS1内容
                string content = GetGS1ConfigContent(configList);

                // 生成条码预览
                pictureBox1.Image?.Dispose();
                // Image is cleared right after the old bitmap is disposed, so the picture box does
                // not keep a disposed image if generation fails or throws.
                pictureBox1.Image = null;
                int reVal = 0;
                // Generates the preview as GS1-128 from the same content string that
                // SaveDrawObjectProperty writes to the draw object.
                Bitmap previewBitmap = ZintBarcodeGenerator.GenerateBarcode(out reVal, content, 300, 70,
                    BarcodeFormatEx.BarcodeFormat_GS1_128, true, 10, 0, 1, false);
                
                // A null bitmap means the generator rejected the content.
                if (previewBitmap == null)
                {
                    // The message text is passed through the translation lookup in
                    // ShowErrorMessage before it is shown.
                    ShowErrorMessage("输入错误！");
                }
                else
                {
                    pictureBox1.Image = previewBitmap;
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading rows, validating or generating ends here. The message
                // is shown and any partial image is released.
                ShowErrorMessage($"生成条码失败：{ex.Message}");
                pictureBox1.Image?.Dispose();
                pictureBox1.Image = null;
            }
        }

        /// <summary>
        /// 确认按钮点击事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // 获取GS1配置列表
            var configList = GetAllBarCodeConfig();

            // 验证总长度
            if (!ValidateGS1ContentLength(configList))
            {
                return;
            }
            
            // DialogResult is set only after the length check passes; otherwise the dialog stays
            // open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 宽度数值改变事件处理方法
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void nubWidth_ValueChanged(object sender, EventArgs e)
        {
            if (ckbKeep.Checked)
            {
                // Rescales the height from the ratio captured at load time. With _width 40 and
                // _height 8, a width of 50 gives a height of 10. Setting nubHeight raises
                // nubHeight_ValueChanged, whose ratio then matches, so the two handlers stop
                // updating each other.
                if (((_width / _height) != (nubWidth.Value / nubHeight.Value)))
                {
                    // Math.Max keeps the height at or above nubHeight.Minimum, which is 2. With
                    // _width 40 and _height 8, a width of 5 gives a height of 1, which is raised
                    // to 2. The height handler then sees a ratio of 2.5 instead of 5 and sets the
                    // width to 10. The pair settles at 10 by 2, not 5 by 2.
                    nubHeight.Value = Math.Max(nubHeight.Minimum, nubWidth.Value * (_height / _width));
                }
            }
        }

        /// <summary>
        /// 高度数值改变事件处理方法
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void nubHeight_ValueChanged(object sender, EventArgs e)
        {
            if (ckbKeep.Checked)
            {
                if (((_width / _height) != (nubWidth.Value / nubHeight.Value)))
                {
                    // Width follows height by the ratio from load time. With _width 40 and _height
                    // 8, a height of 10 gives a width of 50.
                    nubWidth.Value = nubHeight.Value * (_width / _height);
                }
            }
        }

        #endregion


        /// <summary>
        /// 创建新的DrawObject
        /// </summary>
        protected override void CreateNewDrawObject()
        {
            // A new barcode starts with empty EncodingOptions, auto-scaled human-readable text, a
            // light horizontal fill line style, the active document's default color format and the
            // GS1-128 format.
            DrawObject = new DrawBarCode()
            {
                BarcodeOptions = new EncodingOptions(),
                AutoScaleHumanText = true,
                FillFormat =
                {
                    LineStyle = LineStyle.LightHorizontal
                },
                ColorFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone(),
                BarcodeFormatEx = BarcodeFormatEx.BarcodeFormat_GS1_128
            };
        }

        /// <summary>
        /// 根据现有DrawObject初始化属性窗口
        /// </summary>
        protected override void InitViewByDrawObject()
        {
            // The size handlers are detached while values are loaded. Otherwise setting nubWidth
            // and nubHeight would resize one from the other using _width and _height before those
            // are read from the bounds.
            nubWidth.ValueChanged -= new EventHandler(nubWidth_ValueChanged);
            nubHeight.ValueChanged -= new EventHandler(nubHeight_ValueChanged);
            // The base form loads its own fields first; the barcode-specific controls are filled
            // after it.
            base.InitViewByDrawObject();
            
            // The options come from the form's writer, not from DrawBarCode.BarcodeOptions. Save
            // later assigns this same object to the draw object.
            BarcodeOptions = _barcodeWriter.Options;
            // Index 0 of cbbPlace is show and index 1 is hide; hide maps to PureBarcode true.
            cbbPlace.SelectedIndex = DrawBarCode.BarcodeOptions.PureBarcode ? 1 : 0;
            // Align is used directly as an index, so it must be -1 or between 0 and 3 to match
            // cbbAlign's four entries. Any other value makes the setter throw. CharSize is mapped
            // with exact float comparisons, and a value that is not listed selects index 0.
            cbbAlign.SelectedIndex = DrawBarCode.Align;

            //cbbSize字体控件设置
            if (DrawBarCode.CharSize == 0.2f) cbbSize.SelectedIndex = 0;
            else if (DrawBarCode.CharSize == 0.5f) cbbSize.SelectedIndex = 1;
            else if (DrawBarCode.CharSize == 0.8f) cbbSize.SelectedIndex = 2;
            else if (DrawBarCode.CharSize == 1.0f) cbbSize.SelectedIndex = 3;
            else if (DrawBarCode.CharSize == 1.5f) cbbSize.SelectedIndex = 4;
            else if (DrawBarCode.CharSize == 2.0f) cbbSize.SelectedIndex = 5;
            else if (DrawBarCode.CharSize == 2.5f) cbbSize.SelectedIndex = 6;
            else if (DrawBarCode.CharSize == 3.0f) cbbSize.SelectedIndex = 7;
            else cbbSize.SelectedIndex = 0;

            // Stored offset, position and size are divided by the draw area's DPI for display.
            // SaveDrawObjectProperty multiplies by the same DPI to store them back.
            nubVertical.Value = (decimal)(DrawBarCode.Excursion / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            float dpi = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            // The position is shown in the same units as the size: the stored bounds divided by
            // the DPI.
            nubX.Value = (decimal)(DrawBarCode.Bounds.X / dpi);
            nubY.Value = (decimal)(DrawBarCode.Bounds.Y / dpi);
            
            
            // NumericUpDown throws when Value is set outside its range. A stored width below 1 or
            // a height below 2, after dividing by the DPI, would therefore fail here.
            nubWidth.Value = (decimal)(DrawBarCode.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            nubHeight.Value = (decimal)(DrawBarCode.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            // _width and _height hold the loaded size. The keep-ratio handlers divide by them and
            // compare against their ratio until the next load.
            _height = (decimal)(DrawBarCode.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
            _width = (decimal)(DrawBarCode.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);

            // The keep-ratio choice is restored from the object before the handlers are attached
            // again, so restoring it cannot resize anything.
            ckbKeep.Checked = DrawBarCode._IsKeep;

            // The Tag of each rotation radio button holds its angle in degrees as a string. Every
            // control in grbRotate must be a RadioButton, because the cast result is used without
            // a null check.
            for (int i = 0; i < grbRotate.Controls.Count; i++)
            {
                // Convert.ToInt32 of the enum gives its numeric value, so an angle matches the
                // button whose Tag is that number. The save loop casts the Tag back to
                // RotationAngle in the same way, so the angle round-trips.
                RadioButton rd = grbRotate.Controls[i] as RadioButton;
                if (Convert.ToInt32(DrawObject.RotationAngle) == Convert.ToInt32(rd.Tag))
                {
                    rd.Checked = true;
                }
                else
                {
                    // Every other button is cleared explicitly, so an angle with no matching Tag
                    // leaves the group with nothing checked.
                    rd.Checked = false;
                }
            }

            cbbAlign.Enabled = true;
            // Shows the stored content string in the base form's txtSharedVariableExample control.
            txtSharedVariableExample.Text = DrawBarCode.Content;
            
            // 显示GS1Code配置
            if (DrawBarCode.GS1Configs != null && DrawBarCode.GS1Configs.Count > 0)
            {
                // Rows are rebuilt in saved order, so the content built on the next save keeps the
                // AIs in the same sequence.
                for (int i = 0; i < DrawBarCode.GS1Configs.Count; i++)
                {
                    // Entries are used as stored; each cloned row copies the config's values into
                    // its own controls.
                    var config = DrawBarCode.GS1Configs[i];
                    
                    // The first saved entry fills the designer row. Later entries each get a
                    // cloned row, in saved order.
                    if (i == 0)
                    {
                        // 第一个配置复用初始化好的panelGS1Code
                        InitFirstGS1Config(config);
                    }
                    else
                    {
                        // 其他配置克隆新的panel
                        DisplayGS1ConfigControls(config);
                    }
                }
            }
            
            // Reattached only after _width and _height hold the loaded size, since the ratio
            // handlers divide by them.
            nubWidth.ValueChanged += new EventHandler(nubWidth_ValueChanged);
            nubHeight.ValueChanged += new EventHandler(nubHeight_ValueChanged);
        }

        /// <summary>
        /// 保存DrawObject的属性
        /// </summary>
        protected override void SaveDrawObjectProperty()
        {
            // 获取GS1Code配置列表
            var configList = GetAllBarCodeConfig();
            
            // The format is set to GS1-128 on every save, whatever format the object had before.
            DrawBarCode.BarcodeFormatEx = BarcodeFormatEx.BarcodeFormat_GS1_128;
            
            // 保存配置列表到DrawObject，组织最后绘制的内容
            DrawBarCode.GS1Configs = configList;
            // The ZXing format is reset to the enum's default. The QR_CODE, DATA_MATRIX and AZTEC
            // checks below compare against that value, not against one the object had before.
            DrawBarCode.BarcodeFormat = default(ZXing.BarcodeFormat);
            // Content is built from the same list that was just stored in GS1Configs, so the two
            // always agree after a save.
            DrawBarCode.Content = GetGS1ConfigContent(configList);
            // OldContent is set to the new content string as well.
            DrawBarCode.OldContent = DrawBarCode.Content;
            
            // Both sizes are read before any rotation handling, so the swap below uses the numbers
            // shown in the dialog.
            decimal height = nubHeight.Value;
            decimal width = nubWidth.Value;

            // This replaces the draw object's options with the writer options captured in
            // InitViewByDrawObject. PureBarcode is set afterwards on that same object, so moving
            // this line below the display block would lose the show or hide choice. If
            // InitViewByDrawObject has not run, BarcodeOptions is null and the display block is
            // skipped.
            DrawBarCode.BarcodeOptions = BarcodeOptions;

            // 对齐方式
            if (cbbAlign.SelectedIndex == -1)
                DrawBarCode.Align = (int)BarCodeFontAlign.Center;
            else
                DrawBarCode.Align = cbbAlign.SelectedIndex;

            // Starting from the current bounds keeps any field that is not assigned below at its
            // previous value.
            RectangleF rect = DrawBarCode.Bounds;
            float dpi = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;

            // 位置
            rect.X = (float)nubX.Value * dpi;
            // Position is converted back to stored units. At a DPI of 8, an X of 12.5 becomes 100.
            rect.Y = (float)nubY.Value * dpi;

            // 尺寸
            if (nubWidth.Value != 0m)
                rect.Width = (float)width * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            // A zero in either box leaves that side of the bounds unchanged.
            if (nubHeight.Value != 0m)
                rect.Height = (float)height * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;

            // 显示隐藏
            if (DrawBarCode.BarcodeOptions != null)
            {
                if (DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.DATA_MATRIX || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.AZTEC)
                {
                    // For these two-dimensional formats, the text is always hidden, whatever
                    // cbbPlace shows.
                    DrawBarCode.BarcodeOptions.PureBarcode = true;
                }
                else
                {
                    // Index 1 (hide) gives PureBarcode true. Index 0 or no selection (-1) gives
                    // false.
                    DrawBarCode.BarcodeOptions.PureBarcode = (cbbPlace.SelectedIndex == 0 ? false : true);
                }
            }

            // 字符大小
            if (cbbSize.SelectedIndex == 0) DrawBarCode.CharSize = 0.2f;
            // With no selection (-1), none of these lines matches and CharSize keeps its previous
            // value. Each index matches exactly one line.
            if (cbbSize.SelectedIndex == 1) DrawBarCode.CharSize = 0.5f;
            if (cbbSize.SelectedIndex == 2) DrawBarCode.CharSize = 0.8f;
            if (cbbSize.SelectedIndex == 3) DrawBarCode.CharSize = 1.0f;
            if (cbbSize.SelectedIndex == 4) DrawBarCode.CharSize = 1.5f;
            if (cbbSize.SelectedIndex == 5) DrawBarCode.CharSize = 2.0f;
            if (cbbSize.SelectedIndex == 6) DrawBarCode.CharSize = 2.5f;
            if (cbbSize.SelectedIndex == 7) DrawBarCode.CharSize = 3.0f;

            // 垂直偏移
            float dpi1 = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            // The result is truncated to an int. At a DPI of 8, an offset of 1.5 becomes 12, and
            // 0.3 becomes 2 (2.4 truncated).
            if (nubVertical.Value != 0m) DrawBarCode.Excursion = (int)((float)nubVertical.Value * dpi1); else DrawBarCode.Excursion = 0;

            // 旋转
            isRotate = !(DrawObject.RotationAngle == RotationAngle._90 || DrawObject.RotationAngle == RotationAngle.Angle_270);
            // Every button in grbRotate is checked in turn. Because the group's radio buttons
            // allow only one checked at a time, at most one assignment happens.
            int i = 0;
            // The checked button's Tag becomes RotationAngle. When none is checked, the angle
            // stays as it was.
            for (; i < grbRotate.Controls.Count; i++)
            {
                RadioButton rdb = grbRotate.Controls[i] as RadioButton;
                if (rdb.Checked)
                {
                    // The Tag string, for example "270", is converted to an int and cast to the
                    // enum. This needs the enum's numeric values to equal the Tags.
                    DrawObject.RotationAngle = (RotationAngle)Convert.ToInt32(rdb.Tag);
                }
            }

            // Stored so that InitViewByDrawObject restores the checkbox the next time the dialog
            // opens.
            DrawBarCode._IsKeep = ckbKeep.Checked;

            // isRotate is set above from the angle before this save. For 90 or 270 degrees, width
            // and height are swapped only while isRotate is set, and isRotate is then cleared. For
            // 0 or 180 with isRotate clear, they are swapped and isRotate is set. The sizes written
            // above are replaced here on every path except 0 or 180 with isRotate set and a zero
            // _width or _height.
            if (DrawObject.RotationAngle == RotationAngle._90 || DrawObject.RotationAngle == RotationAngle.Angle_270)
            {
                if (isRotate)
                {
                    isRotate = false;
                    // The sides are swapped here: a 40 by 8 entry at a DPI of 8 gives a width of
                    // 64 and a height of 320.
                    rect.Width = (float)((Convert.ToDouble(height)) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    rect.Height = (float)((Convert.ToDouble(width)) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                }
                else
                {
                    isRotate = false;
                    rect.Width = (float)(Convert.ToDouble(width) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    rect.Height = (float)(Convert.ToDouble(height) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                }
            }
            else
            {
                if (isRotate)
                {
                    if (_width != 0m) rect.Width = (float)(Convert.ToDouble(width) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    if (_height != 0m) rect.Height = (float)(Convert.ToDouble(height) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                }
                else
                {
                    isRotate = true;
                    // The swap goes the other way: the dialog height becomes the stored width.
                    rect.Width = (float)(Convert.ToDouble(height) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    rect.Height = (float)(Convert.ToDouble(width) * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                }
            }

            if (DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.DATA_MATRIX || DrawBarCode.BarcodeFormat == ZXing.BarcodeFormat.AZTEC)
            {
                // The larger side wins for both, so 320 by 64 becomes 320 by 320.
                rect.Height = rect.Width = Math.Max(rect.Height, rect.Width);
            }
            if (DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.BarcodeFormat_Han_Xin || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.BarcodeFormat_MaxiCode || DrawBarCode.BarcodeFormatEx == BarcodeFormatEx.BarcodeFormat_Aztec_Code)
            {
                rect.Height = rect.Width = Math.Max(rect.Height, rect.Width);
            }

            // The bounds are applied before the base save runs, which handles whatever the base
            // form owns.
            DrawBarCode.SetBounds(rect);
            base.SaveDrawObjectProperty();
        }
        
        /// <summary>
        /// 克隆GS1CodeComboBox，添加一对新的ComboBox和TextBox
        /// </summary>
        private void CloneGS1CodePanel()
        {
            // Without the template row there is nothing to copy, so nothing is added.
            if (panelGS1Code == null) return;

            // A null config produces a blank row: the combo has no selection, the text box shows
            // the default prompt and the picker is hidden.
            var newPanel = CreateGS1ConfigPanel(null);

            // 添加到FlowLayoutPanel
            flowLayoutPanel1.Controls.Add(newPanel);

          
        }

        /// <summary>
        /// 创建GS1配置控件的Panel容器
        /// </summary>
        /// <param name="config">GS1配置对象</param>
        /// <returns>包含配置控件的Panel</returns>
        private Panel CreateGS1ConfigPanel(GS1Config config)
        {
            // 创建一个新的Panel来容纳克隆的控件
            var newPanel = new Panel();
            // Only the template's size is copied to the panel itself. Each child control is
            // rebuilt from scratch below.
            newPanel.Size = panelGS1Code.Size;
          
            // 克隆每个控件
            foreach (Control control in panelGS1Code.Controls)
            {
                // Template children of any type not matched below are not copied.
                Control newControl = null;

                // Controls are matched by type from the template row. The template's "+" button
                // becomes a "-" delete button in every copy, so only the designer row cannot be
                // removed. Each copy keeps the template control's Location and Width.
                if (control is ComboBox)
                {
                    newControl = CreateComboBoxControl(config);
                }
                else if (control is Button)
                {
                    // The template's "+" button becomes a "-" button in the copy, with the delete
                    // handler attached.
                    newControl = CreateButtonControl();
                }
                else if (control is TextBoxEx)
                {
                    // The template is passed so that the copy can take its prompt font.
                    newControl = CreateTextBoxExControl(control as TextBoxEx, config);
                }
                else if (control is DateTimePicker)
                {
                    newControl = CreateDateTimePickerControl(config);
                }

                // 设置控件属性
                if (newControl != null)
                {
                    newControl.Location = control.Location;
                    // Only Location and Width come from the template. Other properties, such as
                    // height, stay at the new control's defaults.
                    newControl.Width = control.Width;
                    newPanel.Controls.Add(newControl);
                }
            }

            // 配置选择器（仅当提供配置时）
            if (config != null)
            {

                // 延迟选择AI码确保数据生效
                this.BeginInvoke(new Action(() =>
                {
                    // This runs after the current message is handled, once the panel is in the
                    // flow panel and the combo binding is in place; selecting before that may not
                    // take effect. If the saved AI code is not in the list, the first entry is
                    // selected.
                    var cb = newPanel.Controls.OfType<ComboBox>().FirstOrDefault();
                    // The check on the data source type guards the SelectedValue lookup, which
                    // needs the bound config list and its AiCode value member.
                    if (cb?.DataSource is List<GS1Config>)
                    {
                        cb.SelectedValue = config.AiCode;
                        // A saved AI code that is not in the list leaves SelectedValue null, so
                        // the first entry is selected instead. That selection raises
                        // ComboBox_SelectedIndexChanged, which sets up the row's inputs.
                        if (cb.SelectedValue == null) cb.SelectedIndex = 0;
                    }
                }));
            }

            return newPanel;
        }
        
        /// <summary>
        /// 创建ComboBox控件
        /// </summary>
        /// <param name="config">GS1配置对象</param>
        /// <returns>配置好的ComboBox控件</returns>
        private ComboBox CreateComboBoxControl(GS1Config config)
        {
            // Every new combo gets its own data source. Sharing the designer combo's list would
            // tie all the rows to one selection.
            var source = new ComboBox();
            // Each combo is bound to the list from its own GetPredefinedConfigs call. Combos in
            // one form that are bound to the same list instance share a current position and would
            // change together.
            source.DataSource = GS1Config.GetPredefinedConfigs();
            source.DisplayMember = "DisplayText";
            source.ValueMember = "AiCode";
            source.DropDownWidth = 300;
            
            // Starts with no selection, so a new row has no AI until one is picked or the deferred
            // selection in CreateGS1ConfigPanel runs.
            source.SelectedIndex = -1;
            source.DropDownStyle = ComboBoxStyle.DropDownList;
            // The handler is attached before the combo joins a row. UnbindPanelControlsEvents
            // removes it again when the row is deleted.
            source.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                
            if (config != null)
            {
                source.Tag = config.AiCode;
            }
            return source;
        }
        
        /// <summary>
        /// 创建Button控件
        /// </summary>
        /// <returns>配置好的Button控件</returns>
        private Button CreateButtonControl()
        {
            var button = new Button();
            button.Text = "-";
            // This is the only place the delete handler is attached.
            button.Click += new EventHandler(btnDeleteGS1Code_Click);
            return button;
        }
        
        /// <summary>
        /// 创建TextBoxEx控件
        /// </summary>
        /// <param name="template">模板控件</param>
        /// <param name="config">GS1配置对象</param>
        /// <returns>配置好的TextBoxEx控件</returns>
        private TextBoxEx CreateTextBoxExControl(TextBoxEx template, GS1Config config)
        {
            var textBox = new TextBoxEx();
            // Only the prompt font is copied from the template. The length limit and input rules
            // are set by ComboBox_SelectedIndexChanged once an AI is selected.
            textBox.PromptFont = template.PromptFont;
            if (config != null)
            {
                //日历控件
                textBox.Visible =
                    config.KeyboardType != GS1InputKeyboardType.Date; // 文本框，日历控件显示／不显示
                if (textBox.Visible)
                {
                    // Text is filled only for non-date configs; date values go to the picker.
                    textBox.Text = config.Content;
                    
                }
                // The prompt is set even for date configs, whose text box is hidden.
                textBox.PromptText = config.Placeholder;
            }
            else
            {
                // Default prompt for a new empty row. It is replaced by the selected AI's
                // placeholder once an AI is picked.
                textBox.PromptText = "请输入17位数字";
            }
            return textBox;
        }
        
        /// <summary>
        /// 创建DateTimePicker控件
        /// </summary>
        /// <param name="config">GS1配置对象</param>
        /// <returns>配置好的DateTimePicker控件</returns>
        private DateTimePicker CreateDateTimePickerControl(GS1Config config)
        {
            var dtPicker = new DateTimePicker();
            if (config != null && config.KeyboardType == GS1InputKeyboardType.Date)
            {
                dtPicker.Visible = true;
                // Saved dates use six digits in yyMMdd form with the invariant culture. A value
                // that does not parse leaves the picker at the value a new DateTimePicker starts
                // with.
                if (DateTime.TryParseExact(config.Content, "yyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None,
                        out DateTime parsedDate))
                {
                    dtPicker.Value = parsedDate;
                }
            }
            else
            {
                // The picker is hidden for new rows and for any config that is not a date.
                dtPicker.Visible = false;
            }
            return dtPicker;
        }



        /// <summary>
        /// 创建并显示GS1计算panel（带完整配置初始化）
        /// </summary>
        /// <param name="gS1Config">GS1配置对象</param>
        private void DisplayGS1ConfigControls(GS1Config gS1Config)
        {
            // Null entries in the saved list are skipped and produce no row.
            if (gS1Config == null)
                return;

            // 创建带配置的Panel容器
            var newPanel = CreateGS1ConfigPanel(gS1Config);

            // 添加到FlowLayoutPanel
            flowLayoutPanel1.Controls.Add(newPanel);
        }



        /// <summary>
        /// 初始化第一个GS1配置到现有控件
        /// </summary>
        /// <param name="config">GS1配置对象</param>
        private void InitFirstGS1Config(GS1Config config)
        {
            // 设置AI码下拉框
            var selectedItem = cmbAi.Items.Cast<GS1Config>().FirstOrDefault(item => item.AiCode == config.AiCode);
            // If the saved AI code is not in the predefined list, the combo keeps its current
            // selection while the value is still loaded.
            if (selectedItem != null)
            {
                // Assigning SelectedItem raises ComboBox_SelectedIndexChanged, since cmbAi is
                // wired in the designer. That handler sets the prompt, the length limit and the
                // input type before the value is loaded below.
                cmbAi.SelectedItem = selectedItem;
            }
            
            // 初始化输入控件
            bool isDateType = config.KeyboardType == GS1InputKeyboardType.Date;
            
            // 根据键盘类型显示/隐藏文本框
            txtData.Visible = !isDateType;
            
            // 根据键盘类型显示/隐藏日历控件
            txtDateTime.Visible = isDateType;
            
            // 初始化日历控件的值（如果存在Content）
            if (isDateType)
            {
                // The same yyMMdd parse as CreateDateTimePickerControl. A value that does not
                // parse leaves the picker's designer value.
                if (DateTime.TryParseExact(config.Content, "yyMMdd", 
                    System.Globalization.CultureInfo.InvariantCulture, 
                    System.Globalization.DateTimeStyles.None, 
                    out DateTime parsedDate))
                {
                    txtDateTime.Value = parsedDate;
                }
            }
            else
            {
                // For non-date AIs the saved value goes straight into the designer row's text box.
                txtData.Text = config.Content;
            }
        }

        /// <summary>
        /// 获取所有GS1码配置列表
        /// </summary>
        /// <returns>GS1码配置列表</returns>
        private List<GS1Config> GetAllBarCodeConfig()
        {
            // One pass over all rows, designer row first. The result is a new list of cloned
            // configs and never the combos' own items.
            var configList = new List<GS1Config>();

            // 从FlowLayoutPanel中获取所有panel
            foreach (Panel panel in flowLayoutPanel1.Controls.OfType<Panel>())
            {
                GS1Config config = null;
                string content = string.Empty;

                // 第一步：先找ComboBox，确定GS1Config和输入类型
                foreach (Control control in panel.Controls)
                {
                    // Only the first ComboBox in a row is read. The break stops the search once it
                    // is found.
                    if (control is ComboBox comboBox)
                    {
                        // A row's AI comes only from its ComboBox selection. Rows with no AI or
                        // with empty content are left out of the list, so the built string never
                        // sees an empty value.
                        var selectedConfig = comboBox.SelectedItem as GS1Config;
                        if (selectedConfig != null)
                        {
                            config = selectedConfig;
                        }

                        break; // 找到ComboBox后跳出
                    }
                }

                // 第二步：根据GS1Config的GS1InputKeyboardType，获取对应的输入控件值
                foreach (Control control in panel.Controls)
                {
                    
                    // For a date AI, the text box is skipped and the loop goes on to the picker.
                    // For other AIs, the text box value ends the search.
                    if (control is TextBoxEx textBox)
                    {
                        if (config.KeyboardType == GS1InputKeyboardType.Date)
                            continue;
                        // The raw text is taken without trimming or padding. Padding and check
                        // digits are added later in GetGS1ConfigContent.
                        content = textBox.Text;
                        break;
                    }

                    if (control is DateTimePicker dateTimePicker)
                    {
                        if (config.KeyboardType != GS1InputKeyboardType.Date)
                            continue;
                        // Dates are stored as yyMMdd. InitFirstGS1Config and
                        // CreateDateTimePickerControl parse the same format when the label is
                        // reopened, and a value that does not parse leaves the picker at its
                        // current date.
                        content = dateTimePicker.Value.ToString("yyMMdd");
                        break;
                    }
                }

                // 确保AI码和值都不为空才添加到列表
                if (config != null && !string.IsNullOrEmpty(content))
                {
                    // Content is written to the result of Clone, not to the item bound to the
                    // combo.
                    var newConfig = config.Clone();
                    newConfig.Content = content;
                    configList.Add(newConfig);
                }
            }

            // An empty list is possible when every row lacks an AI or a value. Validation then
            // passes and the content string is empty.
            return configList;
        }
        
        /// <summary>
        /// 获取GS1配置的内容（包含AI码）
        /// </summary>
        /// <param name="configList">GS1配置列表</param>
        /// <returns>格式化后的内容</returns>
        private string GetGS1ConfigContent(List<GS1Config> configList)
        {
            // Each entry adds "(AI)value" with no separator, so AI "01" followed by AI "10" with
            // value "ABC" gives "(01)…(10)ABC".
            var sb = new StringBuilder();

            foreach (var config in configList)
            {
                // The config is not changed; padding and the check digit go into this local copy
                // only.
                string content = config.Content;
                string AICode = config.AiCode;
                // 处理固定长度补0
                if (config.IsFixedLength && content.Length != config.FixedLength)
                {
                    // A fixed-length value shorter than FixedLength is left-padded with zeros
                    // before the check digit is added, so the digit is computed over the padded
                    // string. For AI "01" with FixedLength 13 and value "123", the digit is
                    // computed on "0000000000123" and appended to it. PadLeft leaves a value that
                    // is already long enough unchanged.
                    content = content.PadLeft(config.FixedLength, '0');
                }
                else if (config.MinLength>1 && content.Length <config.MinLength)
                {
                    //  当有最小长度属性时，有些长度不是固定但是是最小长度的
                    content = content.PadLeft(config.MinLength, '0');
                }

                // 是否校验位
                if (config.HasCheckDigit)
                {
                    //动态拼接
                    content = content + DrawBarCode.CalculateGTINCheckDigit(content);
                }

                // 包含n/形式的动态串
                if (AICode.Contains("n"))
                {
                    // When the AI code holds an "n", that letter is replaced by the first
                    // character of the value after padding and check digit, and that character is
                    // removed from the value. For AI "310n" and value "2001500" the output is
                    // "(3102)001500". The value must have at least one character here, which holds
                    // because GetAllBarCodeConfig leaves out entries with empty content.
                    AICode = AICode.Replace("n", content.Substring(0, 1));
                    // Drops the character that now sits in the AI code, so the digit is not
                    // written twice.
                    content = content.Substring(1);

                }

                // 格式化 (AI码)值
                sb.AppendFormat("({0}){1}", AICode, content);

            }

            // The result is what the preview generates and what SaveDrawObjectProperty stores as
            // Content.
            return sb.ToString(); 
        }
        
        /// <summary>
        /// 解除面板控件事件绑定
        /// </summary>
        private void UnbindPanelControlsEvents(Panel panel)
        {
            // Only the combo and button handlers are attached to cloned rows in this file, so
            // these two cases cover them.
            foreach (Control control in panel.Controls)
            {
                switch (control)
                {
                    case ComboBox comboBox:
                        comboBox.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
                        break;
                    case Button button:
                        button.Click -= btnDeleteGS1Code_Click;
                        break;
                }
            }
        }

        /// <summary>
        /// 验证GS1Code内容总长度
        /// </summary>
        /// <param name="configList">GS1配置列表</param>
        /// <returns>验证是否通过</returns>
        public bool ValidateGS1ContentLength(List<GS1Config> configList)
        {
            // This repeats the padding, check digit and "n" steps of GetGS1ConfigContent so the
            // count matches the string that is built; a change to one must be made to the other.
            // Parentheses are not counted: "(01)" with a 14-character value counts as 16.
            int totalLength = 0;
            
            foreach (var config in configList)
            {
                // Entries without an AI or a value add nothing. The list from GetAllBarCodeConfig
                // never contains such entries, but the method is public.
                if (string.IsNullOrEmpty(config.AiCode) || string.IsNullOrEmpty(config.Content))
                    continue;

                string content = config.Content;
                string AICode = config.AiCode;
                
                // 处理固定长度补0
                if (config.IsFixedLength && content.Length != config.FixedLength)
                {
                    content = content.PadLeft(config.FixedLength, '0');
                }
                else if (config.MinLength>1 && content.Length <config.MinLength)
                {
                    // 当有最小长度属性时，有些长度不是固定但是是最小长度的
                    content = content.PadLeft(config.MinLength, '0');
                }

                // 是否校验位
                if (config.HasCheckDigit)
                {
                    //动态拼接
                    content = content + DrawBarCode.CalculateGTINCheckDigit(content);
                }

                // 包含n/形式的动态串
                if (AICode.Contains("n"))
                {
                    AICode = AICode.Replace("n", content.Substring(0, 1));
                    content = content.Substring(1);
                }

                // 计算当前GS1码的长度（AI码长度+内容长度）
                totalLength += AICode.Length + content.Length;
                
                //非固定长度最后一个加“/”
                if (!config.IsFixedLength && config.Equals(configList.Last()))
                {
                    // One extra character is counted when the last entry is variable-length. AI
                    // "10" with value "ABC" as the only entry counts 2 + 3 + 1 = 6. Equals
                    // compares the entry with the list's last item.
                    totalLength +=1;
                }
            }
            
            // 检查总长度是否超过48位
            if (totalLength > 48)
            {
                // The limit is 48 counted characters. Exactly 48 passes.
                ShowErrorMessage("总长度不能超过48位");
                // Callers stop on false; OK keeps the dialog open and preview keeps the old image
                // released.
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="message">错误信息</param>
        private void ShowErrorMessage(string message)
        {
            // Both the message and the title go through MultiLanguage.GetContorlText, and the box
            // is owned by this form.
            MessageBox.Show(this,MultiLanguage.GetContorlText(message), MultiLanguage.GetContorlText("错误"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it was created; the child controls are left to the
            // base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 窗体设计器生成的代码
        
        /// <summary>
        /// Builds the GS1 tab and the settings tab, adds them to the base tab control and hooks the
        /// OK, add and preview buttons. The size boxes start at 40 by 8 with minimums of 1 and 2.
        /// The rotation buttons carry their angles as Tag strings.
        /// </summary>
        private void InitializeComponent()
        {
            tabPageGS1Code = new TabPage();
            panel1 = new Panel();
            pictureBox1 = new PictureBox();
            label4 = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            panelGS1Code = new Panel();
            txtData = new TextBoxEx();
            btnAddGS1Code = new Button();
            cmbAi = new ComboBox();
            txtDateTime = new DateTimePicker();
            btnGenerateCode = new Button();
            tpBarcodeSettings = new TabPage();
            grbERRORCORRECTION = new GroupBox();
            radioErrorCorrectionLevelH = new RadioButton();
            radioErrorCorrectionLevelM = new RadioButton();
            radioErrorCorrectionLevelL = new RadioButton();
            grbReading = new GroupBox();
            cbbSize = new ComboBox();
            label12 = new Label();
            nubVertical = new NumericUpDown();
            lblVerticalMM = new Label();
            cbbAlign = new ComboBox();
            cbbPlace = new ComboBox();
            lblVerticalM = new Label();
            lblAlign = new Label();
            lblPlace = new Label();
            grbRotate = new GroupBox();
            rdb270 = new RadioButton();
            rdb180 = new RadioButton();
            rdb90 = new RadioButton();
            rdb0 = new RadioButton();
            grbSize = new GroupBox();
            lblHeightMM = new Label();
            lblWidthMM = new Label();
            ckbKeep = new CheckBox();
            nubHeight = new NumericUpDown();
            lblHeight = new Label();
            nubWidth = new NumericUpDown();
            lblWidth = new Label();
            grbLocation = new GroupBox();
            nubY = new NumericUpDown();
            lvlVertical = new Label();
            nubX = new NumericUpDown();
            lblLevel = new Label();
            tabControlMain.SuspendLayout();
            tpFont.SuspendLayout();
            tpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudNumber).BeginInit();
            tabPageGS1Code.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            panelGS1Code.SuspendLayout();
            tpBarcodeSettings.SuspendLayout();
            grbERRORCORRECTION.SuspendLayout();
            grbReading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nubVertical).BeginInit();
            grbRotate.SuspendLayout();
            grbSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nubHeight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nubWidth).BeginInit();
            grbLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nubY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nubX).BeginInit();
            SuspendLayout();
            // 
            // tabControlMain
            // 
            tabControlMain.Controls.Add(tabPageGS1Code);
            tabControlMain.Controls.Add(tpBarcodeSettings);
            tabControlMain.Location = new Point(13, 11);
            tabControlMain.Size = new Size(448, 446);
            tabControlMain.Controls.SetChildIndex(tpBarcodeSettings, 0);
            tabControlMain.Controls.SetChildIndex(tabPageGS1Code, 0);
            tabControlMain.Controls.SetChildIndex(tpColor, 0);
            tabControlMain.Controls.SetChildIndex(tpFill, 0);
            tabControlMain.Controls.SetChildIndex(tpFont, 0);
            tabControlMain.Controls.SetChildIndex(tpText, 0);
            // 
            // tpFont
            // 
            tpFont.Size = new Size(440, 420);
            // 
            // tpFill
            // 
            tpFill.Size = new Size(440, 420);
            // 
            // tpColor
            // 
            tpColor.Size = new Size(440, 420);
            // 
            // tpLocation
            // 
            tpLocation.Size = new Size(440, 420);
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(384, 461);
            // 
            // btnOk
            // 
            btnOk.Location = new Point(303, 461);
            btnOk.Click += btnOk_Click;
            // 
            // tpText
            // 
            tpText.Size = new Size(440, 420);
            // 
            // tpDataSource
            // 
            tpDataSource.Size = new Size(440, 420);
            // 
            // tabPageGS1Code
            // 
            tabPageGS1Code.Controls.Add(panel1);
            tabPageGS1Code.Controls.Add(flowLayoutPanel1);
            tabPageGS1Code.Controls.Add(btnGenerateCode);
            tabPageGS1Code.Location = new Point(4, 22);
            tabPageGS1Code.Name = "tabPageGS1Code";
            tabPageGS1Code.Padding = new Padding(3);
            tabPageGS1Code.Size = new Size(440, 420);
            tabPageGS1Code.TabIndex = 7;
            tabPageGS1Code.Text = "GS1Code";
            tabPageGS1Code.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.Control;
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(label4);
            panel1.Location = new Point(6, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(428, 120);
            panel1.TabIndex = 6;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.White;
            pictureBox1.Location = new Point(66, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(294, 79);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            // 
            // label4
            // 
            label4.Location = new Point(14, 91);
            label4.Name = "label4";
            label4.Size = new Size(409, 27);
            label4.TabIndex = 2;
            label4.Text = "GS1-128条码预览";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(panelGS1Code);
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.Location = new Point(14, 129);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(423, 243);
            flowLayoutPanel1.TabIndex = 5;
            flowLayoutPanel1.WrapContents = false;
            // 
            // panelGS1Code
            // 
            panelGS1Code.Controls.Add(txtData);
            panelGS1Code.Controls.Add(btnAddGS1Code);
            panelGS1Code.Controls.Add(cmbAi);
            panelGS1Code.Controls.Add(txtDateTime);
            panelGS1Code.Location = new Point(3, 3);
            panelGS1Code.Name = "panelGS1Code";
            panelGS1Code.Size = new Size(393, 31);
            panelGS1Code.TabIndex = 2;
            // 
            // txtData
            // 
            txtData.DecLength = 2;
            txtData.InputType = TextInputType.NotControl;
            txtData.Location = new Point(62, 4);
            txtData.MaxTextLength = 100000;
            txtData.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            txtData.MinValue = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            txtData.MyRectangle = new Rectangle(0, 0, 0, 0);
            txtData.Name = "txtData";
            txtData.OldText = null;
            txtData.PromptColor = Color.Gray;
            txtData.PromptFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            txtData.PromptText = "";
            txtData.RegexPattern = "";
            txtData.Size = new Size(265, 21);
            txtData.TabIndex = 5;
            // 
            // btnAddGS1Code
            // 
            btnAddGS1Code.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnAddGS1Code.FlatStyle = FlatStyle.System;
            btnAddGS1Code.Font = new Font("宋体", 12F);
            btnAddGS1Code.Location = new Point(339, 3);
            btnAddGS1Code.Name = "btnAddGS1Code";
            btnAddGS1Code.Size = new Size(52, 23);
            btnAddGS1Code.TabIndex = 4;
            btnAddGS1Code.Text = "+";
            btnAddGS1Code.UseVisualStyleBackColor = true;
            btnAddGS1Code.Click += btnAddGS1Code_Click;
            // 
            // cmbAi
            // 
            cmbAi.FormattingEnabled = true;
            cmbAi.Location = new Point(3, 5);
            cmbAi.Name = "cmbAi";
            cmbAi.Size = new Size(50, 20);
            cmbAi.TabIndex = 0;
            cmbAi.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            // 
            // txtDateTime
            // 
            txtDateTime.Location = new Point(61, 4);
            txtDateTime.Name = "txtDateTime";
            txtDateTime.Size = new Size(263, 21);
            txtDateTime.TabIndex = 2;
            txtDateTime.Value = new DateTime(2026, 3, 5, 15, 50, 51, 0);
            txtDateTime.Visible = false;
            // 
            // btnGenerateCode
            // 
            btnGenerateCode.Font = new Font("宋体", 12F);
            btnGenerateCode.Location = new Point(123, 378);
            btnGenerateCode.Name = "btnGenerateCode";
            btnGenerateCode.Size = new Size(184, 36);
            btnGenerateCode.TabIndex = 4;
            btnGenerateCode.Text = "生成预览";
            btnGenerateCode.UseVisualStyleBackColor = true;
            btnGenerateCode.Click += btnGenerateCode_Click;
            // 
            // tpBarcodeSettings
            // 
            tpBarcodeSettings.AccessibleName = "设置";
            tpBarcodeSettings.Controls.Add(grbERRORCORRECTION);
            tpBarcodeSettings.Controls.Add(grbReading);
            tpBarcodeSettings.Controls.Add(grbRotate);
            tpBarcodeSettings.Controls.Add(grbSize);
            tpBarcodeSettings.Controls.Add(grbLocation);
            tpBarcodeSettings.Location = new Point(4, 22);
            tpBarcodeSettings.Margin = new Padding(2);
            tpBarcodeSettings.Name = "tpBarcodeSettings";
            tpBarcodeSettings.Padding = new Padding(2);
            tpBarcodeSettings.Size = new Size(440, 420);
            tpBarcodeSettings.TabIndex = 9;
            tpBarcodeSettings.Text = "设置";
            tpBarcodeSettings.UseVisualStyleBackColor = true;
            // 
            // grbERRORCORRECTION
            // 
            grbERRORCORRECTION.AccessibleName = "容错等级";
            grbERRORCORRECTION.Controls.Add(radioErrorCorrectionLevelH);
            grbERRORCORRECTION.Controls.Add(radioErrorCorrectionLevelM);
            grbERRORCORRECTION.Controls.Add(radioErrorCorrectionLevelL);
            grbERRORCORRECTION.Location = new Point(9, 300);
            grbERRORCORRECTION.Margin = new Padding(2);
            grbERRORCORRECTION.Name = "grbERRORCORRECTION";
            grbERRORCORRECTION.Padding = new Padding(2);
            grbERRORCORRECTION.Size = new Size(424, 49);
            grbERRORCORRECTION.TabIndex = 34;
            grbERRORCORRECTION.TabStop = false;
            grbERRORCORRECTION.Text = "容错等级";
            grbERRORCORRECTION.Visible = false;
            // 
            // radioErrorCorrectionLevelH
            // 
            radioErrorCorrectionLevelH.AccessibleName = "高";
            radioErrorCorrectionLevelH.AutoSize = true;
            radioErrorCorrectionLevelH.Location = new Point(177, 23);
            radioErrorCorrectionLevelH.Margin = new Padding(2);
            radioErrorCorrectionLevelH.Name = "radioErrorCorrectionLevelH";
            radioErrorCorrectionLevelH.Size = new Size(35, 16);
            radioErrorCorrectionLevelH.TabIndex = 2;
            radioErrorCorrectionLevelH.Tag = "180";
            radioErrorCorrectionLevelH.Text = "高";
            radioErrorCorrectionLevelH.UseVisualStyleBackColor = true;
            // 
            // radioErrorCorrectionLevelM
            // 
            radioErrorCorrectionLevelM.AccessibleName = "中";
            radioErrorCorrectionLevelM.AutoSize = true;
            radioErrorCorrectionLevelM.Location = new Point(99, 23);
            radioErrorCorrectionLevelM.Margin = new Padding(2);
            radioErrorCorrectionLevelM.Name = "radioErrorCorrectionLevelM";
            radioErrorCorrectionLevelM.Size = new Size(35, 16);
            radioErrorCorrectionLevelM.TabIndex = 1;
            radioErrorCorrectionLevelM.Tag = "90";
            radioErrorCorrectionLevelM.Text = "中";
            radioErrorCorrectionLevelM.UseVisualStyleBackColor = true;
            // 
            // radioErrorCorrectionLevelL
            // 
            radioErrorCorrectionLevelL.AccessibleName = "低";
            radioErrorCorrectionLevelL.AutoSize = true;
            radioErrorCorrectionLevelL.Checked = true;
            radioErrorCorrectionLevelL.Location = new Point(27, 23);
            radioErrorCorrectionLevelL.Margin = new Padding(2);
            radioErrorCorrectionLevelL.Name = "radioErrorCorrectionLevelL";
            radioErrorCorrectionLevelL.Size = new Size(35, 16);
            radioErrorCorrectionLevelL.TabIndex = 0;
            radioErrorCorrectionLevelL.TabStop = true;
            radioErrorCorrectionLevelL.Tag = "0";
            radioErrorCorrectionLevelL.Text = "低";
            radioErrorCorrectionLevelL.UseVisualStyleBackColor = true;
            // 
            // grbReading
            // 
            grbReading.AccessibleName = "供人识读字符（条码）";
            grbReading.Controls.Add(cbbSize);
            grbReading.Controls.Add(label12);
            grbReading.Controls.Add(nubVertical);
            grbReading.Controls.Add(lblVerticalMM);
            grbReading.Controls.Add(cbbAlign);
            grbReading.Controls.Add(cbbPlace);
            grbReading.Controls.Add(lblVerticalM);
            grbReading.Controls.Add(lblAlign);
            grbReading.Controls.Add(lblPlace);
            grbReading.Location = new Point(9, 15);
            grbReading.Name = "grbReading";
            grbReading.Size = new Size(424, 84);
            grbReading.TabIndex = 33;
            grbReading.TabStop = false;
            grbReading.Text = "供人识读字符（条码）";
            // 
            // cbbSize
            // 
            cbbSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbSize.FormattingEnabled = true;
            cbbSize.Items.AddRange(new object[] { "0.2倍", "0.5倍", "0.8倍", "1倍", "1.5倍", "2倍", "2.5倍", "3倍" });
            cbbSize.Location = new Point(303, 49);
            cbbSize.Name = "cbbSize";
            cbbSize.Size = new Size(73, 20);
            cbbSize.TabIndex = 28;
            // 
            // label12
            // 
            label12.AccessibleName = "字符大小";
            label12.AutoSize = true;
            label12.Location = new Point(225, 57);
            label12.Name = "label12";
            label12.Size = new Size(53, 12);
            label12.TabIndex = 27;
            label12.Text = "字符大小";
            // 
            // nubVertical
            // 
            nubVertical.DecimalPlaces = 1;
            nubVertical.Font = new Font("微软雅黑", 9F);
            nubVertical.Increment = new decimal(new int[] { 2, 0, 0, 65536 });
            nubVertical.Location = new Point(303, 16);
            nubVertical.Margin = new Padding(2);
            nubVertical.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nubVertical.Name = "nubVertical";
            nubVertical.Size = new Size(73, 23);
            nubVertical.TabIndex = 26;
            // 
            // lblVerticalMM
            // 
            lblVerticalMM.AccessibleName = "mm";
            lblVerticalMM.AutoSize = true;
            lblVerticalMM.Location = new Point(379, 22);
            lblVerticalMM.Name = "lblVerticalMM";
            lblVerticalMM.Size = new Size(17, 12);
            lblVerticalMM.TabIndex = 11;
            lblVerticalMM.Text = "mm";
            // 
            // cbbAlign
            // 
            cbbAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbAlign.FormattingEnabled = true;
            cbbAlign.Items.AddRange(new object[] { "左齐", "居中", "右齐", "分散" });
            cbbAlign.Location = new Point(100, 54);
            cbbAlign.Name = "cbbAlign";
            cbbAlign.Size = new Size(100, 20);
            cbbAlign.TabIndex = 9;
            // 
            // cbbPlace
            // 
            cbbPlace.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbPlace.FormattingEnabled = true;
            cbbPlace.Items.AddRange(new object[] { "显示", "隐藏" });
            cbbPlace.Location = new Point(100, 19);
            cbbPlace.Name = "cbbPlace";
            cbbPlace.Size = new Size(100, 20);
            cbbPlace.TabIndex = 2;
            // 
            // lblVerticalM
            // 
            lblVerticalM.AccessibleName = "垂直偏移";
            lblVerticalM.AutoSize = true;
            lblVerticalM.Location = new Point(228, 22);
            lblVerticalM.Name = "lblVerticalM";
            lblVerticalM.Size = new Size(53, 12);
            lblVerticalM.TabIndex = 8;
            lblVerticalM.Text = "垂直偏移";
            // 
            // lblAlign
            // 
            lblAlign.AccessibleName = "对齐方式";
            lblAlign.AutoSize = true;
            lblAlign.Location = new Point(17, 57);
            lblAlign.Name = "lblAlign";
            lblAlign.Size = new Size(53, 12);
            lblAlign.TabIndex = 6;
            lblAlign.Text = "对齐方式";
            // 
            // lblPlace
            // 
            lblPlace.AccessibleName = "字符显示";
            lblPlace.AutoSize = true;
            lblPlace.Location = new Point(17, 22);
            lblPlace.Name = "lblPlace";
            lblPlace.Size = new Size(53, 12);
            lblPlace.TabIndex = 0;
            lblPlace.Text = "字符显示";
            // 
            // grbRotate
            // 
            grbRotate.AccessibleName = "旋转";
            grbRotate.Controls.Add(rdb270);
            grbRotate.Controls.Add(rdb180);
            grbRotate.Controls.Add(rdb90);
            grbRotate.Controls.Add(rdb0);
            grbRotate.Location = new Point(9, 247);
            grbRotate.Margin = new Padding(2);
            grbRotate.Name = "grbRotate";
            grbRotate.Padding = new Padding(2);
            grbRotate.Size = new Size(424, 49);
            grbRotate.TabIndex = 32;
            grbRotate.TabStop = false;
            grbRotate.Text = "旋转";
            // 
            // rdb270
            // 
            rdb270.AccessibleName = "270° ";
            rdb270.AutoSize = true;
            rdb270.Location = new Point(261, 23);
            rdb270.Margin = new Padding(2);
            rdb270.Name = "rdb270";
            rdb270.Size = new Size(59, 16);
            rdb270.TabIndex = 3;
            rdb270.TabStop = true;
            rdb270.Tag = "270";
            rdb270.Text = "270° ";
            rdb270.UseVisualStyleBackColor = true;
            // 
            // rdb180
            // 
            rdb180.AccessibleName = "180° ";
            rdb180.AutoSize = true;
            rdb180.Location = new Point(177, 23);
            rdb180.Margin = new Padding(2);
            rdb180.Name = "rdb180";
            rdb180.Size = new Size(59, 16);
            rdb180.TabIndex = 2;
            rdb180.TabStop = true;
            rdb180.Tag = "180";
            rdb180.Text = "180° ";
            rdb180.UseVisualStyleBackColor = true;
            // 
            // rdb90
            // 
            rdb90.AccessibleName = "90° ";
            rdb90.AutoSize = true;
            rdb90.Location = new Point(99, 23);
            rdb90.Margin = new Padding(2);
            rdb90.Name = "rdb90";
            rdb90.Size = new Size(53, 16);
            rdb90.TabIndex = 1;
            rdb90.TabStop = true;
            rdb90.Tag = "90";
            rdb90.Text = "90° ";
            rdb90.UseVisualStyleBackColor = true;
            // 
            // rdb0
            // 
            rdb0.AccessibleName = "0° ";
            rdb0.AutoSize = true;
            rdb0.Location = new Point(27, 23);
            rdb0.Margin = new Padding(2);
            rdb0.Name = "rdb0";
            rdb0.Size = new Size(47, 16);
            rdb0.TabIndex = 0;
            rdb0.TabStop = true;
            rdb0.Tag = "0";
            rdb0.Text = "0° ";
            rdb0.UseVisualStyleBackColor = true;
            // 
            // grbSize
            // 
            grbSize.AccessibleName = "尺寸";
            grbSize.Controls.Add(lblHeightMM);
            grbSize.Controls.Add(lblWidthMM);
            grbSize.Controls.Add(ckbKeep);
            grbSize.Controls.Add(nubHeight);
            grbSize.Controls.Add(lblHeight);
            grbSize.Controls.Add(nubWidth);
            grbSize.Controls.Add(lblWidth);
            grbSize.Location = new Point(9, 160);
            grbSize.Margin = new Padding(2);
            grbSize.Name = "grbSize";
            grbSize.Padding = new Padding(2);
            grbSize.Size = new Size(424, 83);
            grbSize.TabIndex = 31;
            grbSize.TabStop = false;
            grbSize.Text = "尺寸";
            // 
            // lblHeightMM
            // 
            lblHeightMM.AccessibleName = "mm";
            lblHeightMM.AutoSize = true;
            lblHeightMM.Location = new Point(396, 28);
            lblHeightMM.Margin = new Padding(2, 0, 2, 0);
            lblHeightMM.Name = "lblHeightMM";
            lblHeightMM.Size = new Size(17, 12);
            lblHeightMM.TabIndex = 28;
            lblHeightMM.Text = "mm";
            // 
            // lblWidthMM
            // 
            lblWidthMM.AccessibleName = "mm";
            lblWidthMM.AutoSize = true;
            lblWidthMM.Location = new Point(194, 28);
            lblWidthMM.Margin = new Padding(2, 0, 2, 0);
            lblWidthMM.Name = "lblWidthMM";
            lblWidthMM.Size = new Size(17, 12);
            lblWidthMM.TabIndex = 27;
            lblWidthMM.Text = "mm";
            // 
            // ckbKeep
            // 
            ckbKeep.AccessibleName = "保持横纵比例(&M)";
            ckbKeep.AutoSize = true;
            ckbKeep.Location = new Point(16, 56);
            ckbKeep.Margin = new Padding(2);
            ckbKeep.Name = "ckbKeep";
            ckbKeep.Size = new Size(114, 16);
            ckbKeep.TabIndex = 26;
            ckbKeep.Text = "保持横纵比例(&M)";
            ckbKeep.UseVisualStyleBackColor = true;
            // 
            // nubHeight
            // 
            nubHeight.Font = new Font("微软雅黑", 9F);
            nubHeight.Location = new Point(303, 24);
            nubHeight.Margin = new Padding(2);
            nubHeight.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            nubHeight.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            nubHeight.Name = "nubHeight";
            nubHeight.ReadOnly = true;
            nubHeight.Size = new Size(90, 23);
            nubHeight.TabIndex = 25;
            nubHeight.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // lblHeight
            // 
            lblHeight.AccessibleName = "高度";
            lblHeight.AutoSize = true;
            lblHeight.Location = new Point(225, 28);
            lblHeight.Margin = new Padding(2, 0, 2, 0);
            lblHeight.Name = "lblHeight";
            lblHeight.Size = new Size(29, 12);
            lblHeight.TabIndex = 24;
            lblHeight.Text = "高度";
            // 
            // nubWidth
            // 
            nubWidth.Font = new Font("微软雅黑", 9F);
            nubWidth.Location = new Point(100, 24);
            nubWidth.Margin = new Padding(2);
            nubWidth.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            nubWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nubWidth.Name = "nubWidth";
            nubWidth.ReadOnly = true;
            nubWidth.Size = new Size(90, 23);
            nubWidth.TabIndex = 23;
            nubWidth.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // lblWidth
            // 
            lblWidth.AccessibleName = "宽度";
            lblWidth.AutoSize = true;
            lblWidth.Location = new Point(14, 28);
            lblWidth.Margin = new Padding(2, 0, 2, 0);
            lblWidth.Name = "lblWidth";
            lblWidth.Size = new Size(29, 12);
            lblWidth.TabIndex = 20;
            lblWidth.Text = "宽度";
            // 
            // grbLocation
            // 
            grbLocation.AccessibleName = "左上位置";
            grbLocation.Controls.Add(nubY);
            grbLocation.Controls.Add(lvlVertical);
            grbLocation.Controls.Add(nubX);
            grbLocation.Controls.Add(lblLevel);
            grbLocation.Location = new Point(9, 104);
            grbLocation.Margin = new Padding(2);
            grbLocation.Name = "grbLocation";
            grbLocation.Padding = new Padding(2);
            grbLocation.Size = new Size(424, 52);
            grbLocation.TabIndex = 30;
            grbLocation.TabStop = false;
            grbLocation.Text = "左上位置";
            // 
            // nubY
            // 
            nubY.DecimalPlaces = 1;
            nubY.Font = new Font("微软雅黑", 9F);
            nubY.Location = new Point(303, 20);
            nubY.Margin = new Padding(2);
            nubY.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            nubY.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            nubY.Name = "nubY";
            nubY.ReadOnly = true;
            nubY.Size = new Size(90, 23);
            nubY.TabIndex = 25;
            // 
            // lvlVertical
            // 
            lvlVertical.AccessibleName = "垂直";
            lvlVertical.AutoSize = true;
            lvlVertical.Location = new Point(225, 25);
            lvlVertical.Margin = new Padding(2, 0, 2, 0);
            lvlVertical.Name = "lvlVertical";
            lvlVertical.Size = new Size(29, 12);
            lvlVertical.TabIndex = 24;
            lvlVertical.Text = "垂直";
            // 
            // nubX
            // 
            nubX.DecimalPlaces = 1;
            nubX.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            nubX.Location = new Point(100, 20);
            nubX.Margin = new Padding(2);
            nubX.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            nubX.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            nubX.Name = "nubX";
            nubX.ReadOnly = true;
            nubX.Size = new Size(90, 23);
            nubX.TabIndex = 23;
            // 
            // lblLevel
            // 
            lblLevel.AccessibleName = "水平";
            lblLevel.AutoSize = true;
            lblLevel.Location = new Point(14, 25);
            lblLevel.Margin = new Padding(2, 0, 2, 0);
            lblLevel.Name = "lblLevel";
            lblLevel.Size = new Size(29, 12);
            lblLevel.TabIndex = 20;
            lblLevel.Text = "水平";
            // 
            // GS1CodeForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(470, 493);
            Name = "GS1CodeForm";
            Text = "GS1CodeForm";
            tabControlMain.ResumeLayout(false);
            tpFont.ResumeLayout(false);
            tpFont.PerformLayout();
            tpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudY).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudX).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudNumber).EndInit();
            tabPageGS1Code.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            panelGS1Code.ResumeLayout(false);
            panelGS1Code.PerformLayout();
            tpBarcodeSettings.ResumeLayout(false);
            grbERRORCORRECTION.ResumeLayout(false);
            grbERRORCORRECTION.PerformLayout();
            grbReading.ResumeLayout(false);
            grbReading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nubVertical).EndInit();
            grbRotate.ResumeLayout(false);
            grbRotate.PerformLayout();
            grbSize.ResumeLayout(false);
            grbSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nubHeight).EndInit();
            ((System.ComponentModel.ISupportInitialize)nubWidth).EndInit();
            grbLocation.ResumeLayout(false);
            grbLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nubY).EndInit();
            ((System.ComponentModel.ISupportInitialize)nubX).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
