/*
 * Edits the one-dimensional barcode that is selected in the drawing area, from a side panel of
 * widgets. ChangeObjectContainer copies the selected DrawBarCode's content, format, human-readable
 * switch, alignment and character size into the widgets while their change handlers are detached.
 * After that, pressing Enter, leaving the text box, changing either combo box, toggling the switch
 * or clicking an alignment button calls ValidateCodeFormat. That method returns true when it finds
 * a problem. When it finds none, InsertBarCode writes the widget state back onto the selected
 * barcode and repaints. The fields align, fontSize and isFirst carry state between these handlers,
 * and listformat maps display names to formats.
 */
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Vellevia.Forms.LansaVioUI.Round;

namespace VelnoTix.LansaVio.UserControls
{
    /// <summary>
    /// 一维条码组件
    /// </summary>
    public partial class PaintToolBarGroupBarCode : UserControl
    {
        /// <summary>
        /// Builds the designer controls, then loads the format list before any lookup needs it,
        /// then applies the default language texts to the control.
        /// </summary>
        public PaintToolBarGroupBarCode()
        {
            InitializeComponent();
            // listformat must be filled here because both ChangeObjectContainer and InsertBarCode
            // search it.
            listformat = BarcodeFormatVO.GetList(); 
            string text;
            MultiLanguage.LoadControlLanguage(this, MultiLanguage.DefaultLanguage, out text);
        }
        /// <summary>
        /// Starts empty and is filled by InitComboxList, which appends to it rather than replacing
        /// it.
        /// </summary>
        List<KeyValuePair<string, string>> barCodeList = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Keys and values are the same strings, so setting SelectedValue to "1.5" selects the 1.5
        /// entry. ChangeObjectContainer selects an entry by CharSize.ToString().
        /// </summary>
        List<KeyValuePair<string, string>> barCodeCharSize = new List<KeyValuePair<string, string>>()
        { new KeyValuePair<string, string>("1", "1"), new KeyValuePair<string, string>("1.5", "1.5"),
          new KeyValuePair<string, string>("2", "2"), new KeyValuePair<string, string>("2.5", "2.5"),
          new KeyValuePair<string, string>("3", "3")};


        /// <summary>
        /// Every name in codeType and every format stored on a barcode needs a match here, because
        /// the FirstOrDefault results are dereferenced without a null check.
        /// </summary>
        List<BarcodeFormatVO> listformat = null;
        /// <summary>
        /// These display names fill the type combo. They are also the exact strings that the
        /// type-change handler and ValidateCodeFormat compare against.
        /// </summary>
        List<string> codeType = new List<string> { "UPC-A", "CODE39", "CODE93", "CODE128", "Codabar", "ITF", "UPC-E", "EAN-8", "EAN-13" };
        DrawArea notDrawArea = null;

        /// <summary>
        /// 条码对齐方式 0左对齐 1居中 2右对齐
        /// </summary>
        int align = 1;
        /// <summary>
        /// 字体大小
        /// </summary>
        float fontSize = 1;
        /// <summary>
        /// Hover handlers give the three alignment buttons a blue border on hover and a gray one
        /// afterwards. The left button's click handler comes from the designer, and the other two
        /// are wired here. The combos are filled before any SelectedChangedEvent handler is
        /// attached, so their initial selection inserts nothing.
        /// </summary>
        private void PaintToolBarGroupBarCode_Load(object sender, EventArgs e)
        {
            btnAlignLeft.MouseEffecting += BtnFont_MouseEffecting;
            btnAlignLeft.MouseEffected += BtnFont_MouseEffected;
            btnAlignRight.MouseEffecting += BtnFont_MouseEffecting;
            btnAlignRight.MouseEffected += BtnFont_MouseEffected;
            btnCantered.MouseEffecting += BtnFont_MouseEffecting;
            btnCantered.MouseEffected += BtnFont_MouseEffected;
            btnAlignRight.BtnClick += btnAlign_BtnClick;
            btnCantered.BtnClick += btnAlign_BtnClick;

            InitComboxList();
        }

        /// <summary>
        /// Restores DarkGray, which is the border colour the designer gives these buttons.
        /// </summary>
        private void BtnFont_MouseEffected(object sender, EventArgs e)
        {
            BtnImg btn = sender as BtnImg;
            btn.RectColor = Color.DarkGray;
        }

        /// <summary>
        /// Uses the same blue (8, 102, 222) that marks the selected alignment button.
        /// </summary>
        private void BtnFont_MouseEffecting(object sender, EventArgs e)
        {
            BtnImg btn = sender as BtnImg;
            btn.RectColor = Color.FromArgb(8, 102, 222);
        }

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        public void InitComboxList()
        {
            // Builds one entry per type name, with key and value both equal to the name. The
            // defaults are CODE39 and character size 1.
            foreach (string str in codeType)
            {
                barCodeList.Add(new KeyValuePair<string, string>(str, str));
            }
            comboxBarCodeType.Source = barCodeList;
            comboxBarCodeType.SelectedValue = "CODE39";
            comboxFontSize.Source = barCodeCharSize;
            comboxFontSize.SelectedValue = "1";
        }

        /// <summary>
        /// Toggles every form control named panelRightAttribute between expanded and collapsed.
        /// When wider than 50 it is collapsed: moved 270 right and narrowed to 40. Otherwise it is
        /// expanded: moved 270 left and widened to 299. For example, a panel at X=1000 that is 299
        /// wide goes to X=1270 at width 40, and a second click brings it back. The button image
        /// swaps to match.
        /// </summary>
        private void btnRetract_BtnClick(object sender, EventArgs e)
        {
            Form form = this.FindForm();
            for (int i = 0; i < form.Controls.Count; i++)
            {
                if ("panelRightAttribute".Equals(form.Controls[i].Name))
                {
                    if (form.Controls[i].Size.Width > 50)
                    {
                        btnRetract.Image = VelnoTix.Properties.Resources.ktShouqi;
                        form.Controls[i].Location = new Point(form.Controls[i].Location.X + 270, form.Controls[i].Location.Y);
                        form.Controls[i].Size = new System.Drawing.Size(40, form.Controls[i].Height);
                    }
                    else
                    {
                        btnRetract.Image = VelnoTix.Properties.Resources.ktCommonExpand;
                        form.Controls[i].Location = new Point(form.Controls[i].Location.X - 270, form.Controls[i].Location.Y);
                        form.Controls[i].Size = new Size(299, form.Controls[i].Height);
                    }
                }
            }
        }



        /// <summary>
        /// 对齐方式
        /// </summary>
        private void btnAlign_BtnClick(object sender, EventArgs e)
        {
            // BtnBackImage first clears all three buttons, so only the clicked one ends up
            // highlighted. The button's Name chooses align: 0 for left, 1 for centre, 2 for right.
            // Before a barcode has been loaded, isFirst is false, so a click only changes the
            // visuals and align. Otherwise the barcode is re-inserted if validation passes.
            BtnBackImage();
            BtnImg currentBtn = sender as BtnImg;
            currentBtn.FillColor = Color.FromArgb(8, 102, 222);
            if ("btnAlignLeft".Equals(currentBtn.Name))
            {
                currentBtn.Image = VelnoTix.Properties.Resources.ktFontAlignLeft;
                align = 0;
                if (isFirst)
                    if (!ValidateCodeFormat())
                        InsertBarCode();
            }
            else if ("btnAlignRight".Equals(currentBtn.Name))
            {
                currentBtn.Image = VelnoTix.Properties.Resources.ktFontAlignRight__2_;
                align = 2;
                if (isFirst)
                    if (!ValidateCodeFormat())
                        InsertBarCode();
            }
            else if ("btnCantered".Equals(currentBtn.Name))
            {
                currentBtn.Image = VelnoTix.Properties.Resources.ktFontCenter;
                align = 1;
                if (isFirst)
                    if (!ValidateCodeFormat())
                        InsertBarCode();
            }
        }
        /// <summary>
        /// Resets each alignment button to a transparent fill and its unselected image. Each
        /// selected state is set separately by the caller.
        /// </summary>
        private void BtnBackImage()
        {
            btnAlignLeft.FillColor = Color.Transparent;
            btnAlignLeft.Image = VelnoTix.Properties.Resources.ktFontAlignLeftNo;
            btnAlignRight.FillColor = Color.Transparent;
            btnAlignRight.Image = VelnoTix.Properties.Resources.ktFontAlignRight;
            btnCantered.FillColor = Color.Transparent;
            btnCantered.Image = VelnoTix.Properties.Resources.ktFontAlignCenterNo;
        }

        /// <summary>
        /// Shows or hides panel1, which holds the type, character display, size and alignment
        /// widgets.
        /// </summary>
        private void labShouqi_Click(object sender, EventArgs e)
        {
            if (panel1.Visible)
            {
                panel1.Visible = false;
            }
            else
            {
                panel1.Visible = true;
            }
        }

        /// <summary>
        /// Does nothing for a null area or unless exactly one object is selected. That object must
        /// be a DrawBarCode, because drawbar is used without a null check.
        /// </summary>
        public void ChangeObjectContainer(DrawArea drawArea)
        {
            if (drawArea != null)
            {
                notDrawArea = drawArea;
                List<DrawObject> drawS = drawArea.SelectionObjects;
                if (drawS.Count == 1)
                {
                    DrawBarCode drawbar = drawS[0] as DrawBarCode;
                    // Handlers are removed and isFirst is cleared so that loading values into the
                    // widgets does not fire validation and InsertBarCode. Without this, loading
                    // would write half-set values back onto the barcode.
                    textBox.Leave -= textBox_Leave;
                    textBox.KeyDown -= textBox_KeyDown;
                    comboxBarCodeType.SelectedChangedEvent -= ComboxBarCodeType_SelectedChangedEvent;
                    switchIsShow.CheckedChanged -= SwitchIsShow_CheckedChanged;
                    comboxFontSize.SelectedChangedEvent -= ComboxFontSize_SelectedChangedEvent;
                    isFirst = false;
                    textBox.Text = drawbar.Content;
                    // Maps the stored format back to its display name for the type combo.
                    var barData = listformat.Where(x => x.Format.Equals(drawbar.BarcodeFormat)).FirstOrDefault();
                    comboxBarCodeType.SelectedValue = barData.DisplayName;

                    // The switch is the inverse of PureBarcode: checked means the readable
                    // characters are shown.
                    switchIsShow.Checked = !drawbar.BarcodeOptions.PureBarcode;

                    BtnBackImage();
                    // Highlights the button that matches the stored alignment. A value outside 0
                    // to 2 leaves all three buttons cleared.
                    align = (int)drawbar.Align;
                    if (drawbar.Align == 0)
                    {
                        btnAlignLeft.FillColor = Color.FromArgb(8, 102, 222); ;
                        btnAlignLeft.Image = VelnoTix.Properties.Resources.ktFontAlignLeft;
                    }
                    if (drawbar.Align == 1)
                    {
                        btnCantered.FillColor = Color.FromArgb(8, 102, 222); ;
                        btnCantered.Image = VelnoTix.Properties.Resources.ktFontCenter;
                    }
                    if (drawbar.Align == 2)
                    {
                        btnAlignRight.FillColor = Color.FromArgb(8, 102, 222); ;
                        btnAlignRight.Image = VelnoTix.Properties.Resources.ktFontAlignRight__2_;
                    }

                    // fontSize is copied too, so a later InsertBarCode writes the same size back
                    // unless the user changes it.
                    comboxFontSize.SelectedValue = drawbar.CharSize.ToString();
                    fontSize = (float)drawbar.CharSize;
                    // The handlers are reattached and isFirst is set only after every widget holds
                    // the barcode's values.
                    comboxFontSize.SelectedChangedEvent += ComboxFontSize_SelectedChangedEvent;
                    textBox.KeyDown += textBox_KeyDown;
                    comboxBarCodeType.SelectedChangedEvent += ComboxBarCodeType_SelectedChangedEvent;
                    switchIsShow.CheckedChanged += SwitchIsShow_CheckedChanged;
                    textBox.Leave += textBox_Leave;
                    isFirst = true;
                }
            }
        }

        //字符大小改变事件
        private void ComboxFontSize_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Size changes apply only while characters are shown. When they are hidden, the switch
            // handler disables this combo.
            if (switchIsShow.Checked)
            {
                fontSize = ValidationUtil.FloatParse(comboxFontSize.SelectedValue);
                if (!ValidateCodeFormat())
                {
                    InsertBarCode();
                }
            }
        }
        /// <summary>
        /// 供人识读字符开关
        /// </summary>
        private void SwitchIsShow_CheckedChanged(object sender, EventArgs e)
        {
            // The size combo is enabled only while characters are shown. fontSize is not re-read
            // here, so the last chosen size is kept.
            if (switchIsShow.Checked == false)
            { comboxFontSize.Enabled = false; }
            else
            { comboxFontSize.Enabled = true; }
            if (!ValidateCodeFormat())
            {
                InsertBarCode();
            }
        }
        //类型改变
        private void ComboxBarCodeType_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Replaces the content with sample digits when its length cannot fit the new type. ITF
            // is always replaced, with 8 digits, which is even. For example, switching to UPC-A
            // with 8 characters gives "12345678900", which is 11. EAN-13 keeps only 12-character
            // text here, although validation also accepts 13.
            if (comboxBarCodeType.SelectedText == "ITF")
            {
                textBox.Text = "12345678";
            }
            else if (comboxBarCodeType.SelectedText == "UPC-A" && textBox.TextLength != 11)
            {
                textBox.Text = "12345678900";
            }
            else if (comboxBarCodeType.SelectedText == "UPC-E" && textBox.TextLength != 6)
            {
                textBox.Text = "123456";
            }
            else if (comboxBarCodeType.SelectedText == "EAN-8" && textBox.TextLength != 7)
            {
                textBox.Text = "1234567";
            }
            else if (comboxBarCodeType.SelectedText == "EAN-13" && (textBox.TextLength <= 11 || textBox.TextLength > 12))
            {
                textBox.Text = "123456789101";
            }

            if (!ValidateCodeFormat())
            {
                InsertBarCode();
            }
        }
        private void textBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //回车键
            if (e.KeyCode == Keys.Return)
            {
                // For EAN-13 with 13 characters, the last character is dropped before inserting.
                // For example, "1234567890128" becomes "123456789012". The Leave handler uses the
                // same path.
                if (!ValidateCodeFormat())
                {
                    if (comboxBarCodeType.SelectedText == "EAN-13" && textBox.TextLength == 13)
                        textBox.Text = textBox.Text.Substring(0, textBox.TextLength - 1);
                    InsertBarCode();
                }
            }
        }
        /// <summary>
        /// 点击回车键 键盘失去焦点 或属性改变执行插入条码方法
        /// </summary>
        private void InsertBarCode()
        {
            // Works on the current document's draw area, and only when its first selected object
            // is a DrawBarCode. Otherwise the method silently does nothing.
            DrawArea drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (drawArea.SelectionObjects.Count > 0 && drawArea.SelectionObjects[0] is DrawBarCode)
            {
                DrawBarCode barObj = drawArea.SelectionObjects[0] as DrawBarCode;
                // The combo's display name is mapped back to a barcode format. A name missing from
                // listformat makes barData null.
                var barData = listformat.Where(x => x.DisplayName.Equals(comboxBarCodeType.SelectedValue)).FirstOrDefault();
                DrawBarCode drawbar = barObj;
                drawbar.BarcodeFormat = barData.Format;
                drawbar.CharSize = fontSize; //字符大小
                drawbar.Content = textBox.Text;
                drawbar.OldContent = textBox.Text;
                drawbar.Align = align;
                drawbar.BarcodeOptions.PureBarcode = !switchIsShow.Checked; //供人识读字符
                // The bitmap is rebuilt from the new properties before the modified event fires
                // and the area is repainted.
                drawbar.InitBitmap();
                drawbar.DispatchModifiedEvent();
                drawArea.Invalidate();
            }
        }

        /// <summary>
        /// 校验一维码格式
        /// </summary>
        /// <returns></returns>
        private bool ValidateCodeFormat()
        {
            // Returns true on the first failed check and shows a tip for 2000 ms. The length rules
            // are: ITF even, UPC-A 11, UPC-E 6, EAN-8 7, and EAN-13 12 or 13. For example, an
            // EAN-13 of length 11 hits "<= 11" and fails, 12 passes, and 14 fails. CODE39, CODE93,
            // CODE128 and Codabar pass with any non-empty text.
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                if (string.IsNullOrEmpty(comboxBarCodeType.SelectedText))
                {
                    FrmTips.ShowTips(QuavitixMainFrom.Instance, "请选择条码类型".GetContorlText(), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.Specify, new Size(300, 50));
                    return true;
                }
                else if (comboxBarCodeType.SelectedText == "ITF" && textBox.TextLength % 2 != 0)
                {
                    FrmTips.ShowTips(QuavitixMainFrom.Instance, "输入长度必须是偶数".GetContorlText(), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.Specify, new Size(300, 50));
                    return true;
                }
                else if (comboxBarCodeType.SelectedText == "UPC-A" && textBox.TextLength != 11)
                {
                    FrmTips.ShowTips(QuavitixMainFrom.Instance, "输入长度不正确".GetContorlText(), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.Specify, new Size(300, 50));
                    return true;
                }
                else if (comboxBarCodeType.SelectedText == "UPC-E" && textBox.TextLength != 6)
                {
                    FrmTips.ShowTips(QuavitixMainFrom.Instance, "输入长度不正确".GetContorlText(), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.Specify, new Size(300, 50));
                    return true;
                }
                else if (comboxBarCodeType.SelectedText == "EAN-8" && textBox.TextLength != 7)
                {
                    FrmTips.ShowTips(QuavitixMainFrom.Instance, "输入长度不正确".GetContorlText(), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.Specify, new Size(300, 50));
                    return true;
                }
                else if (comboxBarCodeType.SelectedText == "EAN-13" && (textBox.TextLength <= 11 || textBox.TextLength > 13))
                {
                    FrmTips.ShowTips(QuavitixMainFrom.Instance, "输入长度不正确".GetContorlText(), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.Specify, new Size(300, 50));
                    return true;
                }
                else if (comboxBarCodeType.SelectedText == "AztecCode")
                {
                    // The text is encoded with Encoding.Default, and any byte above 128 is
                    // rejected.
                    byte[] textLength = Encoding.Default.GetBytes(textBox.Text);
                    for (int i = 0; i < textLength.Length; i++)
                    {
                        if (textLength[i] > 128)
                        {
                            FrmTips.ShowTips(QuavitixMainFrom.Instance, "该条码暂不支持中文".GetContorlText(), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.Specify, new Size(300, 50));
                            return true;
                        }
                    }
                }
            }
            else
            {
                // Empty content always fails, whatever the type.
                FrmTips.ShowTips(QuavitixMainFrom.Instance, "条码内容不能为空".GetContorlText(), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.Specify, new Size(300, 50));
                return true;
            }
            return false;
        }

        //重绘图案
        protected override void OnResize(EventArgs e)
        {
            // The panel's region is cleared before RoundOK.SetWindowR is applied again, so the
            // rounding follows the new size.
            base.OnResize(e);
            panel.Region = null;
            RoundOK.SetWindowR(panel);
        }
        /// <summary>
        /// Stays false until ChangeObjectContainer has finished loading a barcode. Alignment clicks
        /// re-insert only when it is true.
        /// </summary>
        bool isFirst = false;//是否加载完毕
        private int indexId = -1;//字段小类标识

        /// <summary>
        /// Leaving the text box validates, trims a 13-character EAN-13 to 12 and inserts, exactly
        /// as Enter does.
        /// </summary>
        private void textBox_Leave(object sender, EventArgs e)
        {
            if (!ValidateCodeFormat())
            {
                if (comboxBarCodeType.SelectedText == "EAN-13" && textBox.TextLength == 13)
                    textBox.Text = textBox.Text.Substring(0, textBox.TextLength - 1);
                InsertBarCode();
            }
        }
    }
}
