/*
 * Shows the font settings of one selected text object on the active canvas and writes the user's
 * edits back to the selection. ChangeObjectContainer loads a DrawText into the text box,
 * drop-downs, spacing boxes and button highlights. It detaches the drop-down, spacing and text
 * handlers while it writes, then reattaches them, so loading never sends values back. After that,
 * most handlers clear the shared fontFormat, set one field and pass it to the canvas's
 * SetSelectionObjectsFontFormatNoFocus, while width and arc angle are written straight onto the
 * first selected object. The constructor binds the effect list, and the Load handler binds the
 * font, size, width and angle lists, wires the buttons and picks up the current canvas. Further
 * handlers manage hover borders, tooltips, and collapsing the panel or its style section.
 */
using Vellevia.LibCore;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawTools;
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Linq;
using VelnoTix.LansaVio.UserControls;
using Vellevia.LibCore.Utils;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;

namespace VelnoTix.LansaVio.UserControls
{
    /// <summary>
    /// 文本编辑属性面板组件
    /// </summary>
    public class PaintToolBarGroupText : UserControl
    {
        /// <summary>
        /// InitializeComponent creates these child controls. Handlers tell the BtnImg buttons apart
        /// by their Name strings rather than by these fields, so each field and its control's Name
        /// must stay matched.
        /// </summary>
        private Label labText;
        private Label labFontWidth;
        private Label labFontSize;
        /// <summary>
        /// InitToolStripComboBoxFontFamilies fills its source with keys equal to values.
        /// ChangeObjectContainer selects an entry by font name, and ComboxFont_SelectedChangedEvent
        /// reads SelectedText back as the new family.
        /// </summary>
        private Combox comboxFont;
        private Label labFont;
        private Label labStyle;
        private Label labFontStyle;
        private Label labRowSpac;
        private Label labFontSpac;
        /// <summary>
        /// The designer hides this drop-down and labFontStyle. ChangeObjectContainer still sets its
        /// index from the loaded object's effect, and its handler still applies an effect if the
        /// index changes.
        /// </summary>
        private Combox comboxFontStyle;
        /// <summary>
        /// ABCH, ABCV and ABCB form the direction group, and the three alignment buttons below form
        /// the alignment group. ClearBtnFontFormat and ClearBtnFonmatAll reset a group through
        /// these fields before one of its buttons is lit.
        /// </summary>
        private BtnImg btnFontABCH;
        private BtnImg btnFontABCB;
        private BtnImg btnFontABCV;
        private BtnImg btnFontUnderline;
        private BtnImg btnFontTilt;
        /// <summary>
        /// Bold, italic and underline are toggles whose state lives in IsChecked. Their click
        /// handlers flip IsChecked and send the new value, so ChangeObjectContainer must keep
        /// IsChecked in step with the loaded object.
        /// </summary>
        private BtnImg btnFontBold;
        private BtnImg btnFontAlignRight;
        private BtnImg btnFontCantered;
        private BtnImg btnFontAlignLeft;
        private BtnImg btnFont690;
        /// <summary>
        /// The designer hides both script buttons. Their click handlers read the current script
        /// from the first selected object and then send Superscript, Subscript or None.
        /// </summary>
        private BtnImg btnFontSub;
        private BtnImg btnFontSup;
        /// <summary>
        /// This button sits outside panel and has its own click handler, btnRetract_BtnClick, which
        /// shifts and resizes the form's right-hand attribute panel.
        /// </summary>
        internal BtnImg btnRetract;
        /// <summary>
        /// Clicking this label runs labShouqi_Click, which hides or shows panel1 and moves panel2
        /// to fill or free its place.
        /// </summary>
        private Label labShouqi;
        /// <summary>
        /// panel1 holds the font, size, width, spacing and effect inputs. panel2 holds the
        /// direction, style, alignment and script buttons together with the angle drop-down.
        /// </summary>
        private Panel panel1;
        private Panel panel2;
        private Label line1;
        private Label label1;
        /// <summary>
        /// Both spacing handlers cast Num to int before sending it, so a fractional entry is
        /// truncated toward zero.
        /// </summary>
        private NumTextBox numRowSpac;
        private NumTextBox numFontSpac;
        /// <summary>
        /// This multiline box mirrors the first selected object's text. TextBox_TextChanged sends
        /// every edit back, and ChangeObjectContainer detaches that handler whenever it writes into
        /// the box itself.
        /// </summary>
        public TextBox textBox;
        /// <summary>
        /// The Load handler binds the size, width and angle lists. Their change handlers, like
        /// those of the font, effect and spacing inputs, are attached only at the end of a full
        /// ChangeObjectContainer load, so edits made before any object is loaded are not sent.
        /// </summary>
        private Combox comboxFontSize;
        private Combox comboxFontWidth;
        private Combox comboxFontDU;
        //FrmAnchorTips
        private FrmAnchorTips frmTips = null;
        /// <summary>
        /// Key is the size written to the text object's FontSize and matched against it. Value is
        /// the label shown in the drop-down. The first entry is also what stays selected when an
        /// object's size matches no key.
        /// </summary>
        List<KeyValuePair<string, string>> fontSize = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("29.6","Auto"),
            new KeyValuePair<string, string>("14.4","5"),
            new KeyValuePair<string, string>("17","5.5"),
            new KeyValuePair<string, string>("19","6.5"),
            new KeyValuePair<string, string>("21","7.5"),
            new KeyValuePair<string, string>("27","9"),
            new KeyValuePair<string, string>("34","10.5"),
            new KeyValuePair<string, string>("36","12"),
            new KeyValuePair<string, string>("40","14"),
            new KeyValuePair<string, string>("43","15"),
            new KeyValuePair<string, string>("46","16"),
            new KeyValuePair<string, string>("53","18"),
            new KeyValuePair<string, string>("64","22"),
            new KeyValuePair<string, string>("70","24"),
            new KeyValuePair<string, string>("73.6","26"),
            new KeyValuePair<string, string>("101.6","36"),
            new KeyValuePair<string, string>("118.4","42"),
            new KeyValuePair<string, string>("203.2","72")
        };
        /// <summary>
        /// This is the source of the effect drop-down. ComboxFontStyle_SelectedChangedEvent and
        /// ChangeObjectContainer map effects by index 0 to 7, not by these strings.
        /// </summary>
        List<KeyValuePair<string, string>> fontStyleCN = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("无效果","无效果"),
        };
        int maxFontSize = 17;
        int defantFontSize = 5;
        /// <summary>
        /// Entries are written from 100% downward, and the Load handler reverses them in place. The
        /// number before "%" is divided by 100 to give CharWidth.
        /// </summary>
        List<KeyValuePair<string, string>> fontWidth = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("100%","100%"),
            new KeyValuePair<string, string>("95%","95%"),
            new KeyValuePair<string, string>("90%","90%"),
            new KeyValuePair<string, string>("85%","85%"),
            new KeyValuePair<string, string>("80%","80%"),
            new KeyValuePair<string, string>("75%","75%"),
            new KeyValuePair<string, string>("70%","70%"),
            new KeyValuePair<string, string>("65%","65%"),
            new KeyValuePair<string, string>("60%","60%"),
            new KeyValuePair<string, string>("55%","55%"),
            new KeyValuePair<string, string>("50%","50%"),
            new KeyValuePair<string, string>("45%","45%"),
            new KeyValuePair<string, string>("40%","40%"),
            new KeyValuePair<string, string>("35%","35%"),
            new KeyValuePair<string, string>("30%","30%"),
            new KeyValuePair<string, string>("25%","25%"),
            new KeyValuePair<string, string>("20%","20%"),
            new KeyValuePair<string, string>("10%","10%"),
            new KeyValuePair<string, string>("5%","5%"),
        };
       
        /// <summary>
        /// These are candidate ArcAngle values. The selected string goes through Convert.ToInt32
        /// before it is applied, so keys must stay plain integers.
        /// </summary>
        List<KeyValuePair<string, string>> fontDU = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("45","45"),
            new KeyValuePair<string, string>("60","60"),
            new KeyValuePair<string, string>("90","90"),
            new KeyValuePair<string, string>("120","120"),
            new KeyValuePair<string, string>("135","135"),
            new KeyValuePair<string, string>("150","150"),
            new KeyValuePair<string, string>("180","180"),
        };
        /// <summary>
        /// This is the canvas the panel edits. It is null until Load or ChangeObjectContainer sets
        /// it, and most handlers return at once while it is null.
        /// </summary>
        DrawArea notDrawArea = null;
        /// <summary>
        /// Every handler shares this one instance. Each calls MakeEmpty, sets only the field it
        /// changes, and passes the instance to SetSelectionObjectsFontFormatNoFocus.
        /// </summary>
        FontFormat fontFormat = new FontFormat();
        HorizontalAlignment align = HorizontalAlignment.Left;
        /// <summary>
        /// 当前选中的字符串对象的id
        /// </summary>
        public int TextId = -1;
        /// <summary>
        /// This flag is set while NumRowSpac_NumChanged or NumFontSpac_NumChanged applies a
        /// spacing. A nested call raised in the meantime returns without applying.
        /// </summary>
        private bool isRefreshing = false;
        /// <summary>
        /// 字体家族索引表
        /// </summary>
        public Dictionary<string, int> fontFamilyIndexDic = new Dictionary<string, int>();
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public PaintToolBarGroupText()
        {
            // InitializeComponent must run first. Every control field stays null until it has
            // created them, and the next line already uses comboxFontStyle.
            InitializeComponent();
            // The effect list is bound in the constructor, while the font, size, width and angle
            // lists wait for the Load handler.
            comboxFontStyle.Source = fontStyleCN;

            //加载控件语言
            string str;
            // This is called after InitializeComponent, so the child controls already exist when
            // the language is applied.
            MultiLanguage.LoadControlLanguage(this, MultiLanguage.DefaultLanguage, out str);
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaintToolBarGroupText_Load(object sender, EventArgs e)
        {
            //注册按钮事件
            btnFontABCB.MouseEffecting += BtnFont_MouseEffecting;
            // Each hover pair shows the tooltip from Tag and changes the border colour. Eleven
            // buttons are wired here, matching the eleven names that both hover handlers check.
            btnFontABCB.MouseEffected += BtnFont_MouseEffected;
            btnFontABCH.MouseEffecting += BtnFont_MouseEffecting;
            btnFontABCH.MouseEffected += BtnFont_MouseEffected;
            btnFontABCV.MouseEffecting += BtnFont_MouseEffecting;
            btnFontABCV.MouseEffected += BtnFont_MouseEffected;
            btnFontBold.MouseEffecting += BtnFont_MouseEffecting;
            btnFontBold.MouseEffected += BtnFont_MouseEffected;
            btnFontCantered.MouseEffecting += BtnFont_MouseEffecting;
            btnFontCantered.MouseEffected += BtnFont_MouseEffected;
            btnFontSub.MouseEffecting += BtnFont_MouseEffecting;
            btnFontSub.MouseEffected += BtnFont_MouseEffected;
            btnFontSup.MouseEffecting += BtnFont_MouseEffecting;
            btnFontSup.MouseEffected += BtnFont_MouseEffected;
            btnFontTilt.MouseEffecting += BtnFont_MouseEffecting;
            btnFontTilt.MouseEffected += BtnFont_MouseEffected;
            btnFontUnderline.MouseEffecting += BtnFont_MouseEffecting;
            btnFontUnderline.MouseEffected += BtnFont_MouseEffected;
            btnFontAlignLeft.MouseEffecting += BtnFont_MouseEffecting;
            btnFontAlignLeft.MouseEffected += BtnFont_MouseEffected;
            btnFontAlignRight.MouseEffecting += BtnFont_MouseEffecting;
            btnFontAlignRight.MouseEffected += BtnFont_MouseEffected;

            // Only the direction and alignment buttons are routed here. Bold, italic, underline,
            // superscript and subscript get their own BtnClick handlers in InitializeComponent.
            btnFontABCB.BtnClick += BtnFont_Click;
            // BtnFont_Click resets the group of the clicked button and then lights it. Each button
            // routed here belongs to the direction or alignment group, which ClearBtnFontFormat
            // recognises by name.
            btnFontABCH.BtnClick += BtnFont_Click;
            btnFontABCV.BtnClick += BtnFont_Click;
            btnFontAlignLeft.BtnClick += BtnFont_Click;
            btnFontAlignRight.BtnClick += BtnFont_Click;
            btnFontCantered.BtnClick += BtnFont_Click;

            // This fills comboxFont and fontFamilyIndexDic and selects Arial before any text
            // object can be loaded.
            InitToolStripComboBoxFontFamilies();
            //字宽排序反转
            fontWidth.Reverse();
            comboxFontWidth.TextAlign = ContentAlignment.MiddleCenter;
            // The list is bound after the in-place reversal, so the drop-down runs from 5% at
            // index 0 to 100% at index 18, and SetComboBoxCharWidth relies on the same order.
            comboxFontWidth.Source = fontWidth;

            comboxFontDU.TextAlign = ContentAlignment.MiddleCenter;
            // The keys are plain integers from 45 to 180, which FontDegreesNum_ValueChanged
            // converts with Convert.ToInt32.
            comboxFontDU.Source = fontDU;
            // The arc angle starts at 180 until an arc-shaped object is loaded.
            comboxFontDU.SelectedValue = "180";

            comboxFontSize.TextAlign = ContentAlignment.MiddleCenter;
            // The keys are what SelectedValue returns. ChangeObjectContainer matches them against
            // the object's FontSize, and NumFontSize_ValueChanged parses them as the size to send.
            comboxFontSize.Source = fontSize;
            // Unlike the format handlers, this one is attached once here and is never detached by
            // ChangeObjectContainer.
            textBox.MouseDown += TextBox_MouseDown;
            // The active canvas is picked up at load. ChangeObjectContainer replaces it whenever
            // it is called with a non-null canvas.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // Only the DrawArea is kept. A canvas that becomes active later reaches the panel
                // only through ChangeObjectContainer.
                notDrawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            }
        }
        /// <summary>
        /// 文本控件鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the panel's text box while the canvas has the text tool active switches the
            // canvas back to the pointer tool.
            if (notDrawArea == null) return;
            // Only the text tool is swapped out. Any other active tool is left as it is.
            if (notDrawArea.ActiveTool is ToolText)
            {
                notDrawArea.ActiveTool = notDrawArea.ToolPointer;
            }
        }
        /// <summary>
        /// 更改画布上层控件
        /// </summary>
        /// <param name="drawArea"></param>
        public void ChangeObjectContainer(DrawArea drawArea)
        {
            // A null canvas leaves notDrawArea, TextId and every control as they were.
            if (drawArea != null)
            {
                //画布赋值
                notDrawArea = drawArea;
                // Only a single selection is loaded. With none or several selected, the controls
                // keep their current values.
                List<DrawObject> selectionObjects = drawArea.SelectionObjects;
                //以下一定是单选,多选这些操作没意义
                if (selectionObjects.Count == 1)
                {
                    // Detach the text handler before writing textBox.Text. Otherwise loading the
                    // object's text into the box would call InitText on the object again. Each
                    // normal return below reattaches it.
                    textBox.TextChanged -= new EventHandler(TextBox_TextChanged);
                    // The cast decides the path. A DrawText whose Id equals TextId, on a canvas
                    // holding at least one item, takes the short refresh below. Any other DrawText
                    // gets a full load.
                    DrawText textObj = selectionObjects[0] as DrawText;
                    if (textObj == null)
                    {
                        return;
                    }
                    // This is the same object as the last call, so only the text box is refreshed.
                    // Font, size, spacing and button states keep what they already show.
                    if (textObj.Id.Equals(TextId) && drawArea.items.Count > 0)
                    {
                        // The canvas object keeps each line break as a lone "\r", while a
                        // multiline TextBox needs "\r\n". TextBox_TextChanged converts the other
                        // way, so both conversions must change together.
                        textBox.Text = textObj.Text.Replace("\r", "\r\n");
                        // Empty text or an object with IsBdExcel set shows a placeholder and locks
                        // the box. TextChanged is detached at this point, so the placeholder never
                        // reaches the object.
                        if (string.IsNullOrEmpty(textBox.Text) || textObj.IsBdExcel)
                        {
                            textBox.Text = MultiLanguage.GetContorlText("不可编辑");
                            // Disabling the box blocks typing, and with it TextChanged, for an
                            // object whose text is empty or that has IsBdExcel set.
                            textBox.Enabled = false;
                        }
                        else
                        {
                            // The same box serves every selected object, so a box that was locked
                            // for an earlier object is unlocked again here.
                            textBox.Enabled = true;
                        }
                        // This is the only reattach on the short path. The drop-down and spacing
                        // handlers were not detached on this path and stay as they are.
                        textBox.TextChanged += new EventHandler(TextBox_TextChanged);
                        return;
                    }
                    // Remembering the id sends later calls for this object down the short path
                    // above.
                    TextId = textObj.Id;
                    //清除所有事件
                    comboxFont.SelectedChangedEvent -= ComboxFont_SelectedChangedEvent;
                    // Setting the drop-downs and spacing boxes below may raise these events. With
                    // the handlers removed, loading the object's values writes nothing back to the
                    // object they were read from.
                    comboxFontSize.SelectedChangedEvent -= NumFontSize_ValueChanged;
                    comboxFontWidth.SelectedChangedEvent -= NumFontWidth_ValueChanged;
                    numFontSpac.NumChanged -= NumFontSpac_NumChanged;
                    numRowSpac.NumChanged -= NumRowSpac_NumChanged;
                    comboxFontStyle.SelectedChangedEvent -= ComboxFontStyle_SelectedChangedEvent;
                    comboxFontDU.SelectedChangedEvent -= FontDegreesNum_ValueChanged;

                    // This applies the same line-break conversion and lock rule as the short path,
                    // and the two blocks must stay in step.
                    textBox.Text = textObj.Text.Replace("\r", "\r\n");
                    if (string.IsNullOrEmpty(textBox.Text) || textObj.IsBdExcel)
                    {
                        textBox.Text = MultiLanguage.GetContorlText("不可编辑");
                        textBox.Enabled = false;
                    }
                    else
                    {
                        textBox.Enabled = true;
                    }
                    // The entry is selected by name as its value, not through SetComboBoxFamily,
                    // so that method's fall-back to the first entry does not apply here.
                    comboxFont.SelectedValue = textObj.FontFormat.FontName;
                    // Each miss resets the selection to index 0 before the next key is tried. A
                    // size that matches no key therefore ends on the first entry, "Auto". Keys are
                    // compared as exact doubles, so 17 matches but 17.0001 does not.
                    for (int i = 0; i < fontSize.Count; i++)
                    {
                        // For a FontSize of 34, the loop misses 29.6, 14.4, 17, 19, 21 and 27,
                        // resetting to index 0 after each miss. It then matches "34" and shows
                        // "10.5".
                        if (Convert.ToDouble(fontSize[i].Key) == textObj.FontSize)
                        {
                            comboxFontSize.SelectedValue = fontSize[i].Key;
                            break;
                        }
                        comboxFontSize.SelectedIndex = 0;
                    }
                    // A value is written only when its integer part differs. The designer limits
                    // character spacing to -10..300 and line spacing to -10..200.
                    if ((int)numFontSpac.Num != textObj.FontFormat.CharacterSpacing.Value)
                    {
                        // NumChanged is detached here, so writing Num only updates the box and
                        // sends no spacing back to the object.
                        numFontSpac.Num = textObj.FontFormat.CharacterSpacing.Value;
                    }
                    if ((int)numRowSpac.Num != textObj.FontFormat.LineSpacing.Value)
                    {
                        numRowSpac.Num = textObj.FontFormat.LineSpacing.Value;
                    }
                    // A width with no entry keeps whatever the drop-down showed for the previously
                    // loaded object.
                    SetComboBoxCharWidth(textObj.CharWidth);

                    // Reset the direction, alignment and script buttons to inactive first, so that
                    // only the one matching the object is highlighted below. Bold, italic and
                    // underline are set explicitly in both branches and need no reset.
                    ClearBtnFonmatAll();
                    // ClearBtnFonmatAll has just unlit all three alignment buttons, so at most one
                    // is lit here. An alignment other than these three leaves none lit.
                    if (textObj.FontFormat.HorizontalAlignment == HorizontalAlignment.Left)
                    {
                        // This fill colour and picture are the same ones BtnFont_Click uses for an
                        // alignment click, so a loaded object and a clicked button look alike.
                        btnFontAlignLeft.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontAlignLeft.Image = VelnoTix.Properties.Resources.ktFontAlignLeft;
                    }
                    else if (textObj.FontFormat.HorizontalAlignment == HorizontalAlignment.Center)
                    {
                        btnFontCantered.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontCantered.Image = VelnoTix.Properties.Resources.ktFontCenter;
                    }
                    else if (textObj.FontFormat.HorizontalAlignment == HorizontalAlignment.Right)
                    {
                        btnFontAlignRight.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontAlignRight.Image = VelnoTix.Properties.Resources.ktFontAlignRight__2_;
                    }

                    // A null Bold, Italic or Underline counts as off.
                    if (textObj.FontFormat.Bold != null && textObj.FontFormat.Bold.Value == true)
                    {
                        // IsChecked is set along with the picture because btnFontBold_BtnClick
                        // toggles from IsChecked. A stale value would make the next click send the
                        // opposite of what the button shows.
                        btnFontBold.IsChecked = true;
                        btnFontBold.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontBold.Image = VelnoTix.Properties.Resources.ktFontBold;
                    }
                    else
                    {
                        btnFontBold.IsChecked = false;
                        btnFontBold.FillColor = System.Drawing.Color.Transparent;
                        btnFontBold.Image = VelnoTix.Properties.Resources.ktFontBoldNo;
                    }
                    if (textObj.FontFormat.Italic != null && textObj.FontFormat.Italic.Value == true)
                    {
                        // Italic follows the same rule as bold, through the IsChecked of
                        // btnFontTilt.
                        btnFontTilt.IsChecked = true;
                        btnFontTilt.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontTilt.Image = VelnoTix.Properties.Resources.ktFontTilt;
                    }
                    else
                    {
                        btnFontTilt.IsChecked = false;
                        btnFontTilt.FillColor = System.Drawing.Color.Transparent;
                        btnFontTilt.Image = VelnoTix.Properties.Resources.ktFontTiltNo;
                    }
                    if (textObj.FontFormat.Underline != null && textObj.FontFormat.Underline.Value == true)
                    {
                        btnFontUnderline.IsChecked = true;
                        btnFontUnderline.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontUnderline.Image = VelnoTix.Properties.Resources.ktFontUnderline;
                    }
                    else
                    {
                        btnFontUnderline.IsChecked = false;
                        btnFontUnderline.FillColor = System.Drawing.Color.Transparent;
                        btnFontUnderline.Image = VelnoTix.Properties.Resources.ktFontUnderLineNo;
                    }
                    //弧形按钮
                    if (textObj.Direction == 0)
                    {
                        // Horizontal and vertical text hide the angle drop-down, and only
                        // direction 2 shows it. A Direction outside 0 to 2 lights no direction
                        // button, because ClearBtnFonmatAll unlit all three.
                        comboxFontDU.Visible = false;
                        btnFontABCH.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontABCH.Image = VelnoTix.Properties.Resources.ktABCHorizontal;
                    }
                    else if (textObj.Direction == 1)
                    {
                        comboxFontDU.Visible = false;
                        btnFontABCV.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontABCV.Image = VelnoTix.Properties.Resources.ktVertical;
                    }
                    else if (textObj.Direction == 2)
                    {
                        // The angle is matched against the fontDU keys as text, so an ArcAngle of
                        // 90 selects "90". FontDegreesNum_ValueChanged is detached at this point,
                        // so the angle is not sent back.
                        comboxFontDU.SelectedValue = textObj.ArcAngle.ToString();
                        comboxFontDU.Visible = true;
                        btnFontABCB.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontABCB.Image = VelnoTix.Properties.Resources.ktBend;
                    }

                    // ClearBtnFonmatAll has already unlit both script buttons, so an object whose
                    // SSScript is None leaves both off.
                    if (textObj.FontFormat.SSScript == SSScript.Superscript)
                    {
                        btnFontSup.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontSup.Image = VelnoTix.Properties.Resources.ktFontSup;
                    }
                    else if (textObj.FontFormat.SSScript == SSScript.Subscript)
                    {
                        btnFontSub.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontSub.Image = VelnoTix.Properties.Resources.ktFontSub;
                    }
                    // Each effect has a fixed index. This mapping and the one in
                    // ComboxFontStyle_SelectedChangedEvent must keep the same order.
                    if (textObj.FontFormat.Effect == FontEffect.NoEffect)
                    {
                        comboxFontStyle.SelectedIndex = 0;
                    }
                    else if (textObj.FontFormat.Effect == FontEffect.HollowOut)
                    {
                        comboxFontStyle.SelectedIndex = 1;
                    }
                    else if (textObj.FontFormat.Effect == FontEffect.Shadow)
                    {
                        comboxFontStyle.SelectedIndex = 2;
                    }
                    else if (textObj.FontFormat.Effect == FontEffect.HollowSolid)
                    {
                        comboxFontStyle.SelectedIndex = 3;
                    }
                    else if (textObj.FontFormat.Effect == FontEffect.InlineSolid)
                    {
                        comboxFontStyle.SelectedIndex = 4;
                    }
                    else if (textObj.FontFormat.Effect == FontEffect.SolidSolid)
                    {
                        comboxFontStyle.SelectedIndex = 5;
                    }
                    else if (textObj.FontFormat.Effect == FontEffect.SoliidHollow)
                    {
                        comboxFontStyle.SelectedIndex = 6;
                    }
                    else if (textObj.FontFormat.Effect == FontEffect.InlineHollow)
                    {
                        comboxFontStyle.SelectedIndex = 7;
                    }
                    // From here on, only later user edits fire these handlers. This block is also
                    // the first place the drop-down and spacing handlers are attached at all.
                    textBox.TextChanged += new EventHandler(TextBox_TextChanged);
                    //恢复所有事件
                    comboxFont.SelectedChangedEvent += ComboxFont_SelectedChangedEvent;
                    numFontSpac.NumChanged += NumFontSpac_NumChanged;
                    numRowSpac.NumChanged += NumRowSpac_NumChanged;
                    comboxFontStyle.SelectedChangedEvent += ComboxFontStyle_SelectedChangedEvent;
                    comboxFontDU.SelectedChangedEvent += FontDegreesNum_ValueChanged;
                    comboxFontWidth.SelectedChangedEvent += NumFontWidth_ValueChanged;
                    comboxFontSize.SelectedChangedEvent += NumFontSize_ValueChanged;
                }
            }
        }
        /// <summary>
        /// 弯曲程度下拉变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FontDegreesNum_ValueChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            if (notDrawArea.SelectionObjects.Count > 0)
            {
                // The angle from the drop-down is applied to the first selected object only.
                DrawText tateObj = notDrawArea.FirstSelectionObject as DrawText;
                if (tateObj == null) return;
                // Convert.ToInt32 turns "135" into 135. The angle is written whatever the
                // Direction of the first selection is.
                tateObj.ArcAngle = Convert.ToInt32( comboxFontDU.SelectedValue);
                // Only a repaint follows. Unlike the width handler, this one does not call
                // ApplyChanged after setting the angle.
                notDrawArea.Invalidate();
            }
        }
        /// <summary>
        /// 文字效果下拉变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboxFontStyle_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Index order: 0 none, 1 HollowOut, 2 Shadow, 3 HollowSolid, 4 InlineSolid, 5
            // SolidSolid, 6 SoliidHollow, 7 InlineHollow. A DrawArrangeText additionally gets
            // ApplyChanged and a repaint after the format is set. An index outside 0 to 7 changes
            // nothing.
            if (comboxFontStyle.SelectedIndex == 0)
            {
                // MakeEmpty clears whatever an earlier handler left in the shared instance, so
                // only Effect is sent.
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.NoEffect;
                //设置字体格式并刷新
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
            else if (comboxFontStyle.SelectedIndex == 1)
            {
                // The branches differ only in their FontEffect value. A new effect needs a branch
                // here, a matching case in ChangeObjectContainer and an entry at the same index in
                // fontStyleCN.
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.HollowOut;
                //设置字体格式并刷新
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
            else if (comboxFontStyle.SelectedIndex == 2)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.Shadow;
                //设置字体格式并刷新
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
            else if (comboxFontStyle.SelectedIndex == 3)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.HollowSolid;
                //设置字体格式并刷新
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
            else if (comboxFontStyle.SelectedIndex == 4)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.InlineSolid;
                //设置字体格式并刷新
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
            else if (comboxFontStyle.SelectedIndex == 5)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.SolidSolid;
                //设置字体格式并刷新
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
            else if (comboxFontStyle.SelectedIndex == 6)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.SoliidHollow;
                //设置字体格式并刷新
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
            else if (comboxFontStyle.SelectedIndex == 7)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.InlineHollow;
                //设置字体格式并刷新
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
        }
        /// <summary>
        /// 行间距变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumRowSpac_NumChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            // Only the first selected object is tested for DrawText. A first selection of any
            // other type sends no spacing.
            if (notDrawArea.SelectionObjects.Count > 0)
            {
                DrawText textObj = notDrawArea.FirstSelectionObject as DrawText;
                if (textObj == null) return;
                try
                {
                    if (isRefreshing)
                        return;
                    isRefreshing = true;
                    // InEdit is cleared on the first selected object before the spacing is sent.
                    textObj.InEdit = false;
                    fontFormat.MakeEmpty();
                    // The cast truncates toward zero, so 1.9 becomes 1 and -2.5 becomes -2.
                    fontFormat.LineSpacing = (int)numRowSpac.Num;
                    //设置字体格式并刷新
                    notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                }
                catch { }
                finally
                {
                    isRefreshing = false;
                }
            }
        }
        /// <summary>
        /// 字间距变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumFontSpac_NumChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            if (notDrawArea.SelectionObjects.Count > 0)
            {
                DrawText textObj = notDrawArea.FirstSelectionObject as DrawText;
                if (textObj == null) return;
                try
                {
                    if (isRefreshing)
                        return;
                    isRefreshing = true;
                    textObj.InEdit = false;
                    fontFormat.MakeEmpty();
                    // Character spacing is truncated the same way, so 12.7 becomes 12.
                    fontFormat.CharacterSpacing = (int)numFontSpac.Num;
                    //设置字体格式并刷新
                    notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                }
                catch { }
                finally
                {
                    isRefreshing = false;
                }
            }
        }
        /// <summary>
        /// 字体宽度下拉变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumFontWidth_ValueChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            // With nothing selected, the width change is dropped and the drop-down keeps showing
            // the chosen entry.
            if (notDrawArea.SelectionObjects.Count > 0)
            {
                // TryParse overwrites the 1f starting value. When the parse fails, nothing is
                // written and no repaint is requested.
                float scale = 1f;
                // "85%" loses its percent sign and becomes a CharWidth of 0.85. Only the first
                // selected object receives it, whereas the font-format handlers pass their change
                // to SetSelectionObjectsFontFormatNoFocus.
                if (float.TryParse(comboxFontWidth.SelectedValue.ToString().Replace("%", ""), out scale))
                {
                    // The division happens here rather than in the parse, so "5%" becomes 0.05 and
                    // "100%" becomes 1. This handler does not use the shared fontFormat.
                    notDrawArea.SelectionObjects[0].CharWidth = (scale / 100);
                    // ApplyChanged follows the direct CharWidth write, as the effect handler does
                    // for DrawArrangeText, and the repaint comes last.
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
        }
        /// <summary>
        /// 字体大小下拉变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            if (notDrawArea.SelectionObjects.Count > 0)
            {
                // value starts empty. If it stays empty, or SelectedValue cannot be parsed, the
                // size that is sent ends up as 8.
                string value = "";
                if (fontSize != null)
                {
                    value = comboxFontSize.SelectedValue;
                }
                float newValue = 12;
                // float.TryParse writes 0 into newValue when parsing fails, so the 12 above does
                // not survive a failure. Unreadable text becomes 0 and is then raised to 8. Every
                // key in fontSize is at least 14.4, so this floor only affects values not taken
                // from the list.
                float.TryParse(value, out newValue);
                // Picking "Auto" sends 29.6 and picking "12" sends 36, because the key is parsed,
                // not the label that is shown.
                if (newValue < 8) newValue = 8;
                fontFormat.MakeEmpty();
                fontFormat.FontSize = newValue;
                //设置字体格式并刷新
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            }
        }
        /// <summary>
        /// 字体选择下拉变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboxFont_SelectedChangedEvent(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            if (notDrawArea.SelectionObjects.Count > 0)
            {
                // Keys and values in the font list are the same name, so SelectedText gives the
                // family name.
                string value = comboxFont.SelectedText;
                // Only FontName is set here, plus FontSize when the first selection is a DrawText.
                // Every other field stays cleared by MakeEmpty.
                fontFormat.MakeEmpty();
                fontFormat.FontName = value;
                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawText)
                {
                    // The font change also passes the first selection's current size along with
                    // the new name.
                    fontFormat.FontSize = (float)(notDrawArea.SelectionObjects[0] as DrawText).FontSize;
                }
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            }
        }
        /// <summary>
        /// 文本框字符改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TextBox_TextChanged(object sender, EventArgs e)
        {
            // TextChanged fires on every change to the box. Each edit therefore replaces the whole
            // text of the first selection through InitText and then rebuilds its character
            // attributes with false.
            if (notDrawArea == null) return;
            //画布上有选中对象时,修改文本框字符,更改对象字符
            if (notDrawArea.SelectionObjects.Count > 0)
            {
                // This undoes the widening done when the box was filled. "a\r\nb" becomes "a\nb"
                // here and "a\rb" on the next line, which is the form the object stores.
                string value = textBox.Text.Replace("\r", "");
                value = value.Replace("\n", "\r");
                (notDrawArea.SelectionObjects[0] as DrawText).InitText(value);
                (notDrawArea.SelectionObjects[0] as DrawText).BuildCharacterAttributes(false);
            }
            // The repaint runs even when nothing is selected.
            notDrawArea.Invalidate();
        }
        /// <summary>
        /// 按钮鼠标经过事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFont_MouseEffecting(object sender, EventArgs e)
        {
            // This handler is subscribed only to the eleven buttons wired in Load, so sender is
            // one of them.
            BtnImg btn = sender as BtnImg;
            // Tag carries the tooltip text, so buttons without a Tag, such as the direction
            // buttons, show no tip. The tip form is kept in frmTips so the leave handler can close
            // it.
            if (btn.Tag != null)
            {
                // The tip is anchored to the right of the button and drawn with the given fill and
                // text colours.
                frmTips = FrmAnchorTips.ShowTips(btn, btn.Tag.ToString(), AnchorTipsLocation.Right, System.Drawing.Color.FromArgb(217, 217, 217), System.Drawing.Color.Black);
            }
            // Buttons are told apart by Name, so these strings must equal the Name set in
            // InitializeComponent. Renaming a control without updating them stops its hover
            // colour.
            if ("btnFontABCB".Equals(btn.Name))
            {
                // Every listed name gets the same highlight border, so the chain only leaves out
                // buttons whose Name is not in it.
                btn.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontABCH".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontABCV".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontAlignLeft".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontAlignRight".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontBold".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontCantered".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontSub".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontSup".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontTilt".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontUnderline".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
        }
        /// <summary>
        /// 按钮鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFont_MouseEffected(object sender, EventArgs e)
        {
            BtnImg btn = sender as BtnImg;
            // Close the tip only while its form exists and is not yet disposed.
            if (frmTips != null && !frmTips.IsDisposed)
            {
                // Clearing frmTips after Close means a later leave with no new tip does nothing.
                frmTips.Close();
                frmTips = null;
            }
            if ("btnFontABCB".Equals(btn.Name))
            {
                // DarkGray is the RectColor the designer gives each of these buttons, so leaving a
                // button restores its starting border.
                btn.RectColor = System.Drawing.Color.DarkGray;
            }
            else if ("btnFontABCH".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.DarkGray;
            }
            else if ("btnFontABCV".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.DarkGray;
            }
            else if ("btnFontAlignLeft".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.DarkGray;
            }
            else if ("btnFontAlignRight".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.DarkGray;
            }
            else if ("btnFontBold".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.DarkGray;
            }
            else if ("btnFontCantered".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.DarkGray;
            }
            else if ("btnFontSub".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.DarkGray;
            }
            else if ("btnFontSup".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.DarkGray;
            }
            else if ("btnFontTilt".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.DarkGray;
            }
            else if ("btnFontUnderline".Equals(btn.Name))
            {
                btn.RectColor = System.Drawing.Color.DarkGray;
            }
        }
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFont_Click(object sender, EventArgs e)
        {
            // Load routes only the six direction and alignment buttons to this handler.
            BtnImg btn = sender as BtnImg;
            // Reset the whole group the clicked button belongs to, direction or alignment, so that
            // exactly one button of that group stays highlighted.
            ClearBtnFontFormat(btn);
            // The fill is set before the name checks, so the clicked button is lit whichever
            // branch runs.
            btn.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            if ("btnFontABCB".Equals(btn.Name))
            {
                // Only the arc direction shows the angle drop-down. It keeps its last selection,
                // which is 180 right after Load.
                comboxFontDU.Visible = true;
                btn.Image = VelnoTix.Properties.Resources.ktBend;
                // Each direction button passes its own fixed arguments: arc (0, 0, 2), horizontal
                // (0, 0, 0), vertical (1, 270, 0).
                notDrawArea.SetTextOrientation(0, 0, 2);
            }
            else if ("btnFontABCH".Equals(btn.Name))
            {
                comboxFontDU.Visible=false;
                btn.Image = VelnoTix.Properties.Resources.ktABCHorizontal;
                notDrawArea.SetTextOrientation(0, 0, 0);
            }
            else if ("btnFontABCV".Equals(btn.Name))
            {
                comboxFontDU.Visible=false;
                btn.Image = VelnoTix.Properties.Resources.ktVertical;
                notDrawArea.SetTextOrientation(1, 270, 0);
            }
            else if ("btnFontAlignLeft".Equals(btn.Name))
            {
                // align records the chosen alignment, while the change itself goes to the canvas
                // through the shared fontFormat.
                align = HorizontalAlignment.Left;
                fontFormat.MakeEmpty();
                fontFormat.HorizontalAlignment = HorizontalAlignment.Left;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                btn.Image = VelnoTix.Properties.Resources.ktFontAlignLeft;
            }
            else if ("btnFontAlignRight".Equals(btn.Name))
            {
                align = HorizontalAlignment.Right;
                fontFormat.MakeEmpty();
                fontFormat.HorizontalAlignment = HorizontalAlignment.Right;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                btn.Image = VelnoTix.Properties.Resources.ktFontAlignRight__2_;
            }
            else if ("btnFontCantered".Equals(btn.Name))
            {
                align = HorizontalAlignment.Center;
                fontFormat.MakeEmpty();
                fontFormat.HorizontalAlignment = HorizontalAlignment.Center;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                btn.Image = VelnoTix.Properties.Resources.ktFontCenter;
            }
            else if ("btnFontBold".Equals(btn.Name))
            {
                btn.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                btn.Image = VelnoTix.Properties.Resources.ktFontBold;
            }
            else if ("btnFontTilt".Equals(btn.Name))
            {
                btn.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                btn.Image = VelnoTix.Properties.Resources.ktFontTilt;
            }
            else if ("btnFontUnderline".Equals(btn.Name))
            {
                btn.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                btn.Image = VelnoTix.Properties.Resources.ktFontUnderline;
            }
        }
        /// <summary>
        /// 清除按钮文本格式
        /// </summary>
        /// <param name="btnImg"></param>
        private void ClearBtnFontFormat(BtnImg btnImg)
        {
            // Any other button name matches neither group and leaves every button as it is.
            if ("btnFontABCB".Equals(btnImg.Name) || "btnFontABCH".Equals(btnImg.Name) || "btnFontABCV".Equals(btnImg.Name))
            {
                // Inactive direction buttons return to a White fill and their "No" pictures, the
                // same state the designer gives them.
                btnFontABCB.FillColor = System.Drawing.Color.White;
                btnFontABCB.Image = VelnoTix.Properties.Resources.ktBendNo;
                btnFontABCV.FillColor = System.Drawing.Color.White;
                btnFontABCV.Image = VelnoTix.Properties.Resources.ktABCVerticalNo;
                btnFontABCH.FillColor = System.Drawing.Color.White;
                btnFontABCH.Image = VelnoTix.Properties.Resources.ktABCHorizontalNo;
            }
            else if ("btnFontAlignLeft".Equals(btnImg.Name) || "btnFontAlignRight".Equals(btnImg.Name) || "btnFontCantered".Equals(btnImg.Name))
            {
                // The inactive picture of the right-align button is ktFontAlignRight, while its
                // lit picture is ktFontAlignRight__2_, and the two must not be swapped.
                btnFontAlignLeft.FillColor = System.Drawing.Color.White;
                btnFontAlignLeft.Image = VelnoTix.Properties.Resources.ktFontAlignLeftNo;
                btnFontAlignRight.FillColor = System.Drawing.Color.White;
                btnFontAlignRight.Image = VelnoTix.Properties.Resources.ktFontAlignRight;
                btnFontCantered.FillColor = System.Drawing.Color.White;
                btnFontCantered.Image = VelnoTix.Properties.Resources.ktFontAlignCenterNo;
            }
        }
        /// <summary>
        /// 清除所有按钮文本格式
        /// </summary>
        public void ClearBtnFonmatAll()
        {
            // ChangeObjectContainer calls this before it lights the buttons that match the loaded
            // object.
            btnFontABCB.FillColor = System.Drawing.Color.White;
            btnFontABCB.Image = VelnoTix.Properties.Resources.ktBendNo;
            btnFontABCV.FillColor = System.Drawing.Color.White;
            btnFontABCV.Image = VelnoTix.Properties.Resources.ktABCVerticalNo;
            btnFontABCH.FillColor = System.Drawing.Color.White;
            btnFontABCH.Image = VelnoTix.Properties.Resources.ktABCHorizontalNo;

            btnFontAlignLeft.FillColor = System.Drawing.Color.White;
            btnFontAlignLeft.Image = VelnoTix.Properties.Resources.ktFontAlignLeftNo;
            btnFontAlignRight.FillColor = System.Drawing.Color.White;
            btnFontAlignRight.Image = VelnoTix.Properties.Resources.ktFontAlignRight;
            btnFontCantered.FillColor = System.Drawing.Color.White;
            btnFontCantered.Image = VelnoTix.Properties.Resources.ktFontAlignCenterNo;
            // The script buttons return to Transparent, whereas the designer and the direction and
            // alignment resets use White.
            btnFontSup.FillColor = System.Drawing.Color.Transparent;
            btnFontSup.Image = VelnoTix.Properties.Resources.ktFontSupNo;
            btnFontSub.FillColor = System.Drawing.Color.Transparent;
            btnFontSub.Image = VelnoTix.Properties.Resources.ktFontSubNo;
        }
        /// <summary>
        /// 初始化字体下拉框
        /// </summary>
        private void InitToolStripComboBoxFontFamilies()
        {
            // Only each family's Name is kept from CommonUtil.GetLansaVioFontFamily.
            FontFamily[] systemfonts = CommonUtil.GetLansaVioFontFamily();
            var names = systemfonts.Select(g => g.Name).ToList();

            //字体下拉框
            List<KeyValuePair<string, string>> fontFamilysource = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < names.Count; i++)
            {
                string fontname = names[i];
                // Arial is moved to the front of the drop-down, and all other fonts keep the order
                // of names.
                if (fontname.Equals("Arial"))
                {
                    // A second "Arial" in names would also be inserted at index 0 and push the
                    // first one to index 1.
                    fontFamilysource.Insert(0, new KeyValuePair<string, string>(fontname, fontname));
                }
                else
                {
                    fontFamilysource.Add(new KeyValuePair<string, string>(fontname, fontname));
                }
            }
            // A repeated name keeps the position of its last occurrence in fontFamilysource.
            for (int i = 0; i < fontFamilysource.Count; i++)
            {
                // With names B, Arial, C, the source becomes Arial, B, C and the dictionary maps
                // Arial to 0, B to 1 and C to 2.
                fontFamilyIndexDic[fontFamilysource[i].Key] = i;
            }
            comboxFont.Source = fontFamilysource;
            // fontFamilyIndexDic must be filled before this call reads it. Arial maps to 0
            // whenever it is in the list.
            SetComboBoxFamily("Arial");
        }
        /// <summary>
        /// 设置当前字体
        /// </summary>
        /// <param name="fontName"></param>
        private void SetComboBoxFamily(string fontName)
        {
            // A font not in fontFamilyIndexDic falls back to the first entry.
            if (fontFamilyIndexDic.ContainsKey(fontName))
            {
                // A known name gives the index it had in fontFamilysource, which is also its index
                // in comboxFont.
                comboxFont.SelectedIndex = fontFamilyIndexDic[fontName];
            }
            else
            {
                // An unknown name selects index 0, which holds Arial whenever Arial is in the
                // family list.
                comboxFont.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 缩放按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRetract_BtnClick(object sender, EventArgs e)
        {
            // FindForm gives the form that hosts this control, and the loop looks only at that
            // form's top-level controls.
            Form frm = this.FindForm();
            for (int i = 0; i < frm.Controls.Count; i++)
            {
                // The panel is found by name among the form's direct children only. If none
                // matches, nothing changes.
                if ("panelRightAttribute".Equals(frm.Controls[i].Name))
                {
                    // The panel counts as collapsed at 50 pixels or less, which lies between the
                    // collapsed width of 40 and the expanded width of 299. Both branches shift it
                    // by 270: a panel 299 wide at x 1000 collapses to 40 wide at x 1270, and
                    // expanding returns it to x 1000 at 299 wide.
                    if (frm.Controls[i].Size.Width <= 50)
                    {
                        // Expanding sets ktCommonExpand, the picture the designer starts with, and
                        // collapsing sets ktShouqi.
                        btnRetract.Image = VelnoTix.Properties.Resources.ktCommonExpand;
                        frm.Controls[i].Location = new System.Drawing.Point(frm.Controls[i].Location.X - 270, frm.Controls[i].Location.Y);
                        // Only X and width change. The panel keeps its Y and height.
                        frm.Controls[i].Size = new System.Drawing.Size(299, frm.Controls[i].Height);
                    }
                    else
                    {
                        btnRetract.Image = VelnoTix.Properties.Resources.ktShouqi;
                        frm.Controls[i].Location = new System.Drawing.Point(frm.Controls[i].Location.X + 270, frm.Controls[i].Location.Y);
                        frm.Controls[i].Size = new System.Drawing.Size(40, frm.Controls[i].Height);
                    }
                }
            }
        }
        /// <summary>
        /// 收起按钮点击切换图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labShouqi_Click(object sender, EventArgs e)
        {
            // Hiding panel1 moves panel2 up into its place.
            if (panel1.Visible)
            {
                labShouqi.Image = VelnoTix.Properties.Resources.ktTextIcon;
                panel1.Visible = false;
                // With the designer layout, panel2 moves from (6, 443) up to panel1's spot at (6,
                // 218).
                panel2.Location = panel1.Location;
            }
            else
            {
                labShouqi.Image = VelnoTix.Properties.Resources.kt;
                panel1.Visible = true;
                // panel2 sits where panel1 was, so panel1 takes that spot back. panel2 then
                // returns to y 443, its designer position, which is panel1's y of 218 plus its
                // height of 225.
                panel1.Location = panel2.Location;
                panel2.Location = new System.Drawing.Point(9, 443);
            }
        }
        /// <summary>
        /// 设置缩放比例到下拉
        /// </summary>
        /// <param name="scale"></param>
        private void SetComboBoxCharWidth(float scale = 1.0f)
        {
            // The search runs over the reversed list, so index i is also the drop-down index bound
            // in Load.
            for (int i = 0; i < fontWidth.Count; i++)
            {
                string sourceKey = fontWidth[i].Key.ToString().Replace("%", "");
                int value = 1;
                if (int.TryParse(sourceKey, out value))
                {
                    // Convert.ToInt32 rounds to the nearest whole number, so a float product such
                    // as 84.99999 still maps to "85%". A width with no entry, such as 0.15, leaves
                    // the current selection unchanged.
                    if (value == Convert.ToInt32(scale * 100))
                    {
                        // For a scale of 0.85, 0.85 * 100 rounds to 85 and matches "85%" at index
                        // 15. A scale of 1.0 matches "100%" at index 18.
                        comboxFontWidth.SelectedIndex = i;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// The toggle uses the button's own IsChecked, not the object's Bold, so it relies on
        /// ChangeObjectContainer having synced IsChecked with the loaded object.
        /// </summary>
        private void btnFontBold_BtnClick(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            // With nothing selected, the click changes neither the picture nor IsChecked.
            if (notDrawArea.SelectionObjects.Count > 0)
            {
                // The picture follows the state before the toggle. An unchecked button turns
                // highlighted, then IsChecked flips to true and Bold is sent as true.
                if (!btnFontBold.IsChecked)
                {
                    btnFontBold.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                    btnFontBold.Image = VelnoTix.Properties.Resources.ktFontBold;
                }
                else
                {
                    btnFontBold.FillColor = System.Drawing.Color.Transparent;
                    btnFontBold.Image = VelnoTix.Properties.Resources.ktFontBoldNo;
                }
                fontFormat.MakeEmpty();
                btnFontBold.IsChecked = !btnFontBold.IsChecked;
                fontFormat.Bold = btnFontBold.IsChecked;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            }
        }
        /// <summary>
        /// Italic uses the same toggle pattern as bold, through btnFontTilt and fontFormat.Italic.
        /// </summary>
        private void btnFontTilt_BtnClick(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            if (notDrawArea.SelectionObjects.Count > 0)
            {
                if (!btnFontTilt.IsChecked)
                {
                    btnFontTilt.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                    btnFontTilt.Image = VelnoTix.Properties.Resources.ktFontTilt;
                }
                else
                {
                    btnFontTilt.FillColor = System.Drawing.Color.Transparent;
                    btnFontTilt.Image = VelnoTix.Properties.Resources.ktFontTiltNo;
                }
                fontFormat.MakeEmpty();
                btnFontTilt.IsChecked = !btnFontTilt.IsChecked;
                fontFormat.Italic = btnFontTilt.IsChecked;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            }
        }
        /// <summary>
        /// Underline uses the same toggle pattern, through btnFontUnderline and
        /// fontFormat.Underline.
        /// </summary>
        private void btnFontUnderline_BtnClick(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            if (notDrawArea.SelectionObjects.Count > 0)
            {
                if (!btnFontUnderline.IsChecked)
                {
                    btnFontUnderline.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                    btnFontUnderline.Image = VelnoTix.Properties.Resources.ktFontUnderline;
                }
                else
                {
                    btnFontUnderline.FillColor = System.Drawing.Color.Transparent;
                    btnFontUnderline.Image = VelnoTix.Properties.Resources.ktFontUnderLineNo;
                }
                fontFormat.MakeEmpty();
                btnFontUnderline.IsChecked = !btnFontUnderline.IsChecked;
                fontFormat.Underline = btnFontUnderline.IsChecked;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            }
        }
        /// <summary>
        /// Unlike the toggles above, this reads the current state from the SSScript of the first
        /// selected object. It reaches that object through the main form's active document rather
        /// than notDrawArea.
        /// </summary>
        private void btnFontSup_BtnClick(object sender, EventArgs e)
        {
            // With no active document, Super is sent as is, without the toggle check.
            SSScript newscript = SSScript.Superscript;
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects == null ||
                    QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects.Count == 0)
                {
                    return;
                }
                // A first selection that is not a DrawText skips the state check, so Superscript
                // is sent and neither button changes.
                DrawText textobje = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects[0] as DrawText;
                if (textobje != null)
                {
                    // Clicking superscript when the first selection already has it sends Normal,
                    // which turns it off. Otherwise subscript is shown as off, because one
                    // SSScript value holds only one of the two.
                    if (textobje.FontFormat.SSScript == newscript)
                    {
                        btnFontSup.FillColor = System.Drawing.Color.Transparent;
                        btnFontSup.Image = VelnoTix.Properties.Resources.ktFontSupNo;
                        newscript = SSScript.None;
                    }
                    else
                    {
                        btnFontSub.FillColor = System.Drawing.Color.Transparent;
                        btnFontSub.Image = VelnoTix.Properties.Resources.ktFontSubNo;
                        btnFontSup.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontSup.Image = VelnoTix.Properties.Resources.ktFontSup;
                    }
                }
            }
            // MakeEmpty runs after the state check, so only SSScript is sent, whichever value the
            // check chose.
            fontFormat.MakeEmpty();
            fontFormat.SSScript = newscript;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }
        /// <summary>
        /// This is the subscript counterpart of btnFontSup_BtnClick, with the same early return
        /// when nothing is selected.
        /// </summary>
        private void btnFontSub_BtnClick(object sender, EventArgs e)
        {
            SSScript newscript = SSScript.Subscript;
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects == null ||
                    QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects.Count == 0)
                {
                    return;
                }
                DrawText textobje = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects[0] as DrawText;
                if (textobje != null)
                {
                    // This mirrors btnFontSup_BtnClick: a second click on subscript sends Normal,
                    // and otherwise superscript is shown as off.
                    if (textobje.FontFormat.SSScript == newscript)
                    {
                        btnFontSub.FillColor = System.Drawing.Color.Transparent;
                        btnFontSub.Image = VelnoTix.Properties.Resources.ktFontSubNo;
                        newscript = SSScript.None;
                    }
                    else
                    {
                        btnFontSup.FillColor = System.Drawing.Color.Transparent;
                        btnFontSup.Image = VelnoTix.Properties.Resources.ktFontSupNo;
                        btnFontSub.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        btnFontSub.Image = VelnoTix.Properties.Resources.ktFontSub;
                    }
                }
            }
            fontFormat.MakeEmpty();
            fontFormat.SSScript = newscript;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }
        /// <summary>
        /// base.OnResize runs first and raises Resize. On every resize, panel's Region is then
        /// cleared and RoundOK.SetWindowR is called on panel.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            panel.Region = null;
            Vellevia.Forms.LansaVioUI.Round.RoundOK.SetWindowR(panel);
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when a container has been assigned to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new Vellevia.Forms.LansaVioUI.ShadowPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.line1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboxFontWidth = new Vellevia.Forms.LansaVioUI.Combox();
            this.comboxFontSize = new Vellevia.Forms.LansaVioUI.Combox();
            this.numRowSpac = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numFontSpac = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.comboxFont = new Vellevia.Forms.LansaVioUI.Combox();
            this.labFont = new System.Windows.Forms.Label();
            this.labFontSize = new System.Windows.Forms.Label();
            this.labFontWidth = new System.Windows.Forms.Label();
            this.labFontSpac = new System.Windows.Forms.Label();
            this.labRowSpac = new System.Windows.Forms.Label();
            this.labFontStyle = new System.Windows.Forms.Label();
            this.comboxFontStyle = new Vellevia.Forms.LansaVioUI.Combox();
            this.textBox = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboxFontDU = new Vellevia.Forms.LansaVioUI.Combox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFontABCH = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFont690 = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontABCV = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontSub = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontABCB = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontSup = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontBold = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontAlignRight = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontAlignLeft = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontUnderline = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontTilt = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontCantered = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labText = new System.Windows.Forms.Label();
            this.labShouqi = new System.Windows.Forms.Label();
            this.labStyle = new System.Windows.Forms.Label();
            this.btnRetract = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.panel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.AutoScroll = true;
            this.panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel.BorderColor = System.Drawing.Color.Empty;
            this.panel.Controls.Add(this.panel3);
            this.panel.Controls.Add(this.panel1);
            this.panel.Controls.Add(this.textBox);
            this.panel.Controls.Add(this.panel2);
            this.panel.Controls.Add(this.labText);
            this.panel.Controls.Add(this.labShouqi);
            this.panel.Controls.Add(this.labStyle);
            this.panel.Location = new System.Drawing.Point(30, -1);
            this.panel.Name = "panel";
            this.panel.PanelColor = System.Drawing.Color.Empty;
            this.panel.ShowDown = false;
            this.panel.ShowLeft = false;
            this.panel.ShowRight = false;
            this.panel.ShowTop = false;
            this.panel.Size = new System.Drawing.Size(270, 769);
            this.panel.TabIndex = 35;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.line1);
            this.panel3.Location = new System.Drawing.Point(10, 132);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(235, 33);
            this.panel3.TabIndex = 35;
            // 
            // line1
            // 
            this.line1.AutoSize = true;
            this.line1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.line1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.line1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.line1.Location = new System.Drawing.Point(1, 5);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(318, 17);
            this.line1.TabIndex = 33;
            this.line1.Text = "--------------------------------------------------------------";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboxFontWidth);
            this.panel1.Controls.Add(this.comboxFontSize);
            this.panel1.Controls.Add(this.numRowSpac);
            this.panel1.Controls.Add(this.numFontSpac);
            this.panel1.Controls.Add(this.comboxFont);
            this.panel1.Controls.Add(this.labFont);
            this.panel1.Controls.Add(this.labFontSize);
            this.panel1.Controls.Add(this.labFontWidth);
            this.panel1.Controls.Add(this.labFontSpac);
            this.panel1.Controls.Add(this.labRowSpac);
            this.panel1.Controls.Add(this.labFontStyle);
            this.panel1.Controls.Add(this.comboxFontStyle);
            this.panel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel1.Location = new System.Drawing.Point(6, 218);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(242, 225);
            this.panel1.TabIndex = 31;
            // 
            // comboxFontWidth
            // 
            this.comboxFontWidth.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontWidth.BackColorDIY = System.Drawing.Color.White;
            this.comboxFontWidth.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFontWidth.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontWidth.ConerRadius = 5;
            this.comboxFontWidth.DropPanelHeight = -1;
            this.comboxFontWidth.FillColor = System.Drawing.Color.White;
            this.comboxFontWidth.IsFontStyle = false;
            this.comboxFontWidth.IsRadius = false;
            this.comboxFontWidth.IsShowRect = false;
            this.comboxFontWidth.ItemWidth = 70;
            this.comboxFontWidth.Location = new System.Drawing.Point(152, 94);
            this.comboxFontWidth.Name = "comboxFontWidth";
            this.comboxFontWidth.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFontWidth.RectWidth = 1;
            this.comboxFontWidth.SelectedIndex = -1;
            this.comboxFontWidth.SelectedValue = "";
            this.comboxFontWidth.Size = new System.Drawing.Size(81, 25);
            this.comboxFontWidth.Source = null;
            this.comboxFontWidth.TabIndex = 36;
            this.comboxFontWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontWidth.TextValue = null;
            this.comboxFontWidth.TriangleColor = System.Drawing.Color.Black;
            // 
            // comboxFontSize
            // 
            this.comboxFontSize.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontSize.BackColorDIY = System.Drawing.Color.White;
            this.comboxFontSize.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFontSize.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontSize.ConerRadius = 5;
            this.comboxFontSize.DropPanelHeight = -1;
            this.comboxFontSize.FillColor = System.Drawing.Color.White;
            this.comboxFontSize.IsFontStyle = false;
            this.comboxFontSize.IsRadius = false;
            this.comboxFontSize.IsShowRect = false;
            this.comboxFontSize.ItemWidth = 70;
            this.comboxFontSize.Location = new System.Drawing.Point(152, 51);
            this.comboxFontSize.Name = "comboxFontSize";
            this.comboxFontSize.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFontSize.RectWidth = 1;
            this.comboxFontSize.SelectedIndex = -1;
            this.comboxFontSize.SelectedValue = "";
            this.comboxFontSize.Size = new System.Drawing.Size(81, 25);
            this.comboxFontSize.Source = null;
            this.comboxFontSize.TabIndex = 35;
            this.comboxFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontSize.TextValue = null;
            this.comboxFontSize.TriangleColor = System.Drawing.Color.Black;
            // 
            // numRowSpac
            // 
            this.numRowSpac.BackColor = System.Drawing.Color.White;
            this.numRowSpac.BackColorText = System.Drawing.Color.White;
            this.numRowSpac.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRowSpac.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumbericOnly;
            this.numRowSpac.IsNumCanInput = true;
            this.numRowSpac.Location = new System.Drawing.Point(152, 178);
            this.numRowSpac.MaxValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numRowSpac.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numRowSpac.Name = "numRowSpac";
            this.numRowSpac.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRowSpac.Padding = new System.Windows.Forms.Padding(2);
            this.numRowSpac.Size = new System.Drawing.Size(82, 25);
            this.numRowSpac.TabIndex = 34;
            // 
            // numFontSpac
            // 
            this.numFontSpac.BackColor = System.Drawing.Color.White;
            this.numFontSpac.BackColorText = System.Drawing.Color.White;
            this.numFontSpac.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFontSpac.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumbericOnly;
            this.numFontSpac.IsNumCanInput = true;
            this.numFontSpac.Location = new System.Drawing.Point(152, 137);
            this.numFontSpac.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numFontSpac.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numFontSpac.Name = "numFontSpac";
            this.numFontSpac.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFontSpac.Padding = new System.Windows.Forms.Padding(2);
            this.numFontSpac.Size = new System.Drawing.Size(82, 25);
            this.numFontSpac.TabIndex = 33;
            // 
            // comboxFont
            // 
            this.comboxFont.BackColor = System.Drawing.Color.Transparent;
            this.comboxFont.BackColorDIY = System.Drawing.Color.White;
            this.comboxFont.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFont.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFont.ConerRadius = 5;
            this.comboxFont.DropPanelHeight = -1;
            this.comboxFont.FillColor = System.Drawing.Color.White;
            this.comboxFont.IsFontStyle = true;
            this.comboxFont.IsRadius = false;
            this.comboxFont.IsShowRect = false;
            this.comboxFont.ItemWidth = 70;
            this.comboxFont.Location = new System.Drawing.Point(152, 13);
            this.comboxFont.Name = "comboxFont";
            this.comboxFont.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFont.RectWidth = 1;
            this.comboxFont.SelectedIndex = -1;
            this.comboxFont.SelectedValue = "";
            this.comboxFont.Size = new System.Drawing.Size(82, 25);
            this.comboxFont.Source = null;
            this.comboxFont.TabIndex = 5;
            this.comboxFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFont.TextValue = null;
            this.comboxFont.TriangleColor = System.Drawing.Color.Black;
            // 
            // labFont
            // 
            this.labFont.AutoSize = true;
            this.labFont.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labFont.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFont.Location = new System.Drawing.Point(4, 21);
            this.labFont.Name = "labFont";
            this.labFont.Size = new System.Drawing.Size(40, 16);
            this.labFont.TabIndex = 4;
            this.labFont.Text = "字体";
            // 
            // labFontSize
            // 
            this.labFontSize.AutoSize = true;
            this.labFontSize.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontSize.Location = new System.Drawing.Point(4, 60);
            this.labFontSize.Name = "labFontSize";
            this.labFontSize.Size = new System.Drawing.Size(40, 16);
            this.labFontSize.TabIndex = 6;
            this.labFontSize.Text = "字号";
            // 
            // labFontWidth
            // 
            this.labFontWidth.AutoSize = true;
            this.labFontWidth.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontWidth.Location = new System.Drawing.Point(3, 99);
            this.labFontWidth.Name = "labFontWidth";
            this.labFontWidth.Size = new System.Drawing.Size(40, 16);
            this.labFontWidth.TabIndex = 8;
            this.labFontWidth.Text = "字宽";
            // 
            // labFontSpac
            // 
            this.labFontSpac.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontSpac.Location = new System.Drawing.Point(4, 138);
            this.labFontSpac.Name = "labFontSpac";
            this.labFontSpac.Size = new System.Drawing.Size(110, 38);
            this.labFontSpac.TabIndex = 9;
            this.labFontSpac.Text = "字间距";
            // 
            // labRowSpac
            // 
            this.labRowSpac.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labRowSpac.Location = new System.Drawing.Point(4, 184);
            this.labRowSpac.Name = "labRowSpac";
            this.labRowSpac.Size = new System.Drawing.Size(110, 38);
            this.labRowSpac.TabIndex = 10;
            this.labRowSpac.Text = "行间距";
            // 
            // labFontStyle
            // 
            this.labFontStyle.AutoSize = true;
            this.labFontStyle.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontStyle.Location = new System.Drawing.Point(4, 233);
            this.labFontStyle.Name = "labFontStyle";
            this.labFontStyle.Size = new System.Drawing.Size(72, 16);
            this.labFontStyle.TabIndex = 11;
            this.labFontStyle.Text = "文字效果";
            this.labFontStyle.Visible = false;
            // 
            // comboxFontStyle
            // 
            this.comboxFontStyle.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontStyle.BackColorDIY = System.Drawing.Color.White;
            this.comboxFontStyle.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFontStyle.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontStyle.ConerRadius = 5;
            this.comboxFontStyle.DropPanelHeight = -1;
            this.comboxFontStyle.FillColor = System.Drawing.Color.White;
            this.comboxFontStyle.IsFontStyle = false;
            this.comboxFontStyle.IsRadius = true;
            this.comboxFontStyle.IsShowRect = false;
            this.comboxFontStyle.ItemWidth = 70;
            this.comboxFontStyle.Location = new System.Drawing.Point(118, 230);
            this.comboxFontStyle.Name = "comboxFontStyle";
            this.comboxFontStyle.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFontStyle.RectWidth = 1;
            this.comboxFontStyle.SelectedIndex = -1;
            this.comboxFontStyle.SelectedValue = "";
            this.comboxFontStyle.Size = new System.Drawing.Size(115, 25);
            this.comboxFontStyle.Source = null;
            this.comboxFontStyle.TabIndex = 14;
            this.comboxFontStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontStyle.TextValue = null;
            this.comboxFontStyle.TriangleColor = System.Drawing.Color.Black;
            this.comboxFontStyle.Visible = false;
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox.Location = new System.Drawing.Point(10, 34);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(234, 95);
            this.textBox.TabIndex = 34;
            this.textBox.Text = "文本展示";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboxFontDU);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnFontABCH);
            this.panel2.Controls.Add(this.btnFont690);
            this.panel2.Controls.Add(this.btnFontABCV);
            this.panel2.Controls.Add(this.btnFontSub);
            this.panel2.Controls.Add(this.btnFontABCB);
            this.panel2.Controls.Add(this.btnFontSup);
            this.panel2.Controls.Add(this.btnFontBold);
            this.panel2.Controls.Add(this.btnFontAlignRight);
            this.panel2.Controls.Add(this.btnFontAlignLeft);
            this.panel2.Controls.Add(this.btnFontUnderline);
            this.panel2.Controls.Add(this.btnFontTilt);
            this.panel2.Controls.Add(this.btnFontCantered);
            this.panel2.Font = new System.Drawing.Font("Arial", 11F);
            this.panel2.Location = new System.Drawing.Point(6, 443);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(242, 282);
            this.panel2.TabIndex = 32;
            // 
            // comboxFontDU
            // 
            this.comboxFontDU.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontDU.BackColorDIY = System.Drawing.Color.White;
            this.comboxFontDU.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFontDU.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontDU.ConerRadius = 5;
            this.comboxFontDU.DropPanelHeight = -1;
            this.comboxFontDU.FillColor = System.Drawing.Color.White;
            this.comboxFontDU.IsFontStyle = false;
            this.comboxFontDU.IsRadius = true;
            this.comboxFontDU.IsShowRect = false;
            this.comboxFontDU.ItemWidth = 70;
            this.comboxFontDU.Location = new System.Drawing.Point(129, 185);
            this.comboxFontDU.Name = "comboxFontDU";
            this.comboxFontDU.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFontDU.RectWidth = 1;
            this.comboxFontDU.SelectedIndex = -1;
            this.comboxFontDU.SelectedValue = "";
            this.comboxFontDU.Size = new System.Drawing.Size(81, 25);
            this.comboxFontDU.Source = null;
            this.comboxFontDU.TabIndex = 37;
            this.comboxFontDU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontDU.TextValue = null;
            this.comboxFontDU.TriangleColor = System.Drawing.Color.Black;
            this.comboxFontDU.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.label1.Location = new System.Drawing.Point(4, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(303, 17);
            this.label1.TabIndex = 34;
            this.label1.Text = "-----------------------------------------------------------";
            // 
            // btnFontABCH
            // 
            this.btnFontABCH.BackColor = System.Drawing.Color.White;
            this.btnFontABCH.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCH.BtnBackColor = System.Drawing.Color.White;
            this.btnFontABCH.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontABCH.BtnForeColor = System.Drawing.Color.White;
            this.btnFontABCH.BtnText = "";
            this.btnFontABCH.ConerRadius = 5;
            this.btnFontABCH.EnabledMouseEffect = true;
            this.btnFontABCH.FillColor = System.Drawing.Color.White;
            this.btnFontABCH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontABCH.Image = global::VelnoTix.Properties.Resources.ktABCHorizontalNo;
            this.btnFontABCH.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCH.ImageFontIcons = null;
            this.btnFontABCH.IsChecked = false;
            this.btnFontABCH.IsRadius = true;
            this.btnFontABCH.IsShowRect = true;
            this.btnFontABCH.IsShowTips = false;
            this.btnFontABCH.LineShow = false;
            this.btnFontABCH.Location = new System.Drawing.Point(5, 24);
            this.btnFontABCH.Name = "btnFontABCH";
            this.btnFontABCH.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontABCH.RectWidth = 1;
            this.btnFontABCH.Size = new System.Drawing.Size(107, 31);
            this.btnFontABCH.TabIndex = 15;
            this.btnFontABCH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCH.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontABCH.TipsText = "";
            // 
            // btnFont690
            // 
            this.btnFont690.BackColor = System.Drawing.Color.White;
            this.btnFont690.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFont690.BtnBackColor = System.Drawing.Color.White;
            this.btnFont690.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFont690.BtnForeColor = System.Drawing.Color.White;
            this.btnFont690.BtnText = "";
            this.btnFont690.ConerRadius = 5;
            this.btnFont690.EnabledMouseEffect = true;
            this.btnFont690.FillColor = System.Drawing.Color.White;
            this.btnFont690.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFont690.Image = global::VelnoTix.Properties.Resources.ktFont690No;
            this.btnFont690.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFont690.ImageFontIcons = null;
            this.btnFont690.IsChecked = false;
            this.btnFont690.IsRadius = true;
            this.btnFont690.IsShowRect = true;
            this.btnFont690.IsShowTips = false;
            this.btnFont690.LineShow = false;
            this.btnFont690.Location = new System.Drawing.Point(173, 233);
            this.btnFont690.Name = "btnFont690";
            this.btnFont690.RectColor = System.Drawing.Color.DarkGray;
            this.btnFont690.RectWidth = 1;
            this.btnFont690.Size = new System.Drawing.Size(63, 29);
            this.btnFont690.TabIndex = 26;
            this.btnFont690.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFont690.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFont690.TipsText = "";
            this.btnFont690.Visible = false;
            // 
            // btnFontABCV
            // 
            this.btnFontABCV.BackColor = System.Drawing.Color.White;
            this.btnFontABCV.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCV.BtnBackColor = System.Drawing.Color.White;
            this.btnFontABCV.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontABCV.BtnForeColor = System.Drawing.Color.White;
            this.btnFontABCV.BtnText = "";
            this.btnFontABCV.ConerRadius = 5;
            this.btnFontABCV.EnabledMouseEffect = true;
            this.btnFontABCV.FillColor = System.Drawing.Color.White;
            this.btnFontABCV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontABCV.Image = global::VelnoTix.Properties.Resources.ktABCVerticalNo;
            this.btnFontABCV.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCV.ImageFontIcons = null;
            this.btnFontABCV.IsChecked = false;
            this.btnFontABCV.IsRadius = true;
            this.btnFontABCV.IsShowRect = true;
            this.btnFontABCV.IsShowTips = false;
            this.btnFontABCV.LineShow = false;
            this.btnFontABCV.Location = new System.Drawing.Point(129, 24);
            this.btnFontABCV.Name = "btnFontABCV";
            this.btnFontABCV.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontABCV.RectWidth = 1;
            this.btnFontABCV.Size = new System.Drawing.Size(107, 31);
            this.btnFontABCV.TabIndex = 16;
            this.btnFontABCV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCV.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontABCV.TipsText = "";
            // 
            // btnFontSub
            // 
            this.btnFontSub.BackColor = System.Drawing.Color.White;
            this.btnFontSub.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSub.BtnBackColor = System.Drawing.Color.White;
            this.btnFontSub.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontSub.BtnForeColor = System.Drawing.Color.White;
            this.btnFontSub.BtnText = "";
            this.btnFontSub.ConerRadius = 5;
            this.btnFontSub.EnabledMouseEffect = true;
            this.btnFontSub.FillColor = System.Drawing.Color.White;
            this.btnFontSub.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontSub.Image = global::VelnoTix.Properties.Resources.ktFontSubNo;
            this.btnFontSub.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSub.ImageFontIcons = null;
            this.btnFontSub.IsChecked = false;
            this.btnFontSub.IsRadius = true;
            this.btnFontSub.IsShowRect = true;
            this.btnFontSub.IsShowTips = false;
            this.btnFontSub.LineShow = false;
            this.btnFontSub.Location = new System.Drawing.Point(90, 233);
            this.btnFontSub.Name = "btnFontSub";
            this.btnFontSub.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontSub.RectWidth = 1;
            this.btnFontSub.Size = new System.Drawing.Size(63, 29);
            this.btnFontSub.TabIndex = 25;
            this.btnFontSub.Tag = "文字下标";
            this.btnFontSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSub.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontSub.TipsText = "";
            this.btnFontSub.Visible = false;
            this.btnFontSub.BtnClick += new System.EventHandler(this.btnFontSub_BtnClick);
            // 
            // btnFontABCB
            // 
            this.btnFontABCB.BackColor = System.Drawing.Color.White;
            this.btnFontABCB.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCB.BtnBackColor = System.Drawing.Color.White;
            this.btnFontABCB.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontABCB.BtnForeColor = System.Drawing.Color.White;
            this.btnFontABCB.BtnText = "";
            this.btnFontABCB.ConerRadius = 5;
            this.btnFontABCB.EnabledMouseEffect = true;
            this.btnFontABCB.FillColor = System.Drawing.Color.White;
            this.btnFontABCB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontABCB.Image = global::VelnoTix.Properties.Resources.ktBendNo;
            this.btnFontABCB.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCB.ImageFontIcons = null;
            this.btnFontABCB.IsChecked = false;
            this.btnFontABCB.IsRadius = true;
            this.btnFontABCB.IsShowRect = true;
            this.btnFontABCB.IsShowTips = false;
            this.btnFontABCB.LineShow = false;
            this.btnFontABCB.Location = new System.Drawing.Point(7, 182);
            this.btnFontABCB.Name = "btnFontABCB";
            this.btnFontABCB.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontABCB.RectWidth = 1;
            this.btnFontABCB.Size = new System.Drawing.Size(107, 31);
            this.btnFontABCB.TabIndex = 17;
            this.btnFontABCB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCB.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontABCB.TipsText = "";
            this.btnFontABCB.Visible = false;
            // 
            // btnFontSup
            // 
            this.btnFontSup.BackColor = System.Drawing.Color.White;
            this.btnFontSup.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSup.BtnBackColor = System.Drawing.Color.White;
            this.btnFontSup.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontSup.BtnForeColor = System.Drawing.Color.White;
            this.btnFontSup.BtnText = "";
            this.btnFontSup.ConerRadius = 5;
            this.btnFontSup.EnabledMouseEffect = true;
            this.btnFontSup.FillColor = System.Drawing.Color.White;
            this.btnFontSup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontSup.Image = global::VelnoTix.Properties.Resources.ktFontSupNo;
            this.btnFontSup.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSup.ImageFontIcons = null;
            this.btnFontSup.IsChecked = false;
            this.btnFontSup.IsRadius = true;
            this.btnFontSup.IsShowRect = true;
            this.btnFontSup.IsShowTips = false;
            this.btnFontSup.LineShow = false;
            this.btnFontSup.Location = new System.Drawing.Point(7, 233);
            this.btnFontSup.Name = "btnFontSup";
            this.btnFontSup.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontSup.RectWidth = 1;
            this.btnFontSup.Size = new System.Drawing.Size(63, 29);
            this.btnFontSup.TabIndex = 24;
            this.btnFontSup.Tag = "文字上标";
            this.btnFontSup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSup.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontSup.TipsText = "";
            this.btnFontSup.Visible = false;
            this.btnFontSup.BtnClick += new System.EventHandler(this.btnFontSup_BtnClick);
            // 
            // btnFontBold
            // 
            this.btnFontBold.BackColor = System.Drawing.Color.White;
            this.btnFontBold.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontBold.BtnBackColor = System.Drawing.Color.White;
            this.btnFontBold.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontBold.BtnForeColor = System.Drawing.Color.White;
            this.btnFontBold.BtnText = "";
            this.btnFontBold.ConerRadius = 5;
            this.btnFontBold.EnabledMouseEffect = true;
            this.btnFontBold.FillColor = System.Drawing.Color.White;
            this.btnFontBold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontBold.Image = global::VelnoTix.Properties.Resources.ktFontBoldNo;
            this.btnFontBold.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontBold.ImageFontIcons = null;
            this.btnFontBold.IsChecked = false;
            this.btnFontBold.IsRadius = true;
            this.btnFontBold.IsShowRect = true;
            this.btnFontBold.IsShowTips = false;
            this.btnFontBold.LineShow = false;
            this.btnFontBold.Location = new System.Drawing.Point(5, 75);
            this.btnFontBold.Name = "btnFontBold";
            this.btnFontBold.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontBold.RectWidth = 1;
            this.btnFontBold.Size = new System.Drawing.Size(63, 29);
            this.btnFontBold.TabIndex = 18;
            this.btnFontBold.Tag = "加粗";
            this.btnFontBold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontBold.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontBold.TipsText = "";
            this.btnFontBold.BtnClick += new System.EventHandler(this.btnFontBold_BtnClick);
            // 
            // btnFontAlignRight
            // 
            this.btnFontAlignRight.BackColor = System.Drawing.Color.White;
            this.btnFontAlignRight.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontAlignRight.BtnBackColor = System.Drawing.Color.White;
            this.btnFontAlignRight.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontAlignRight.BtnForeColor = System.Drawing.Color.White;
            this.btnFontAlignRight.BtnText = "";
            this.btnFontAlignRight.ConerRadius = 5;
            this.btnFontAlignRight.EnabledMouseEffect = true;
            this.btnFontAlignRight.FillColor = System.Drawing.Color.White;
            this.btnFontAlignRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontAlignRight.Image = global::VelnoTix.Properties.Resources.ktFontAlignRight;
            this.btnFontAlignRight.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontAlignRight.ImageFontIcons = null;
            this.btnFontAlignRight.IsChecked = false;
            this.btnFontAlignRight.IsRadius = true;
            this.btnFontAlignRight.IsShowRect = true;
            this.btnFontAlignRight.IsShowTips = false;
            this.btnFontAlignRight.LineShow = false;
            this.btnFontAlignRight.Location = new System.Drawing.Point(173, 127);
            this.btnFontAlignRight.Name = "btnFontAlignRight";
            this.btnFontAlignRight.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontAlignRight.RectWidth = 1;
            this.btnFontAlignRight.Size = new System.Drawing.Size(63, 29);
            this.btnFontAlignRight.TabIndex = 23;
            this.btnFontAlignRight.Tag = "右对齐";
            this.btnFontAlignRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontAlignRight.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontAlignRight.TipsText = "";
            // 
            // btnFontAlignLeft
            // 
            this.btnFontAlignLeft.BackColor = System.Drawing.Color.White;
            this.btnFontAlignLeft.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontAlignLeft.BtnBackColor = System.Drawing.Color.White;
            this.btnFontAlignLeft.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontAlignLeft.BtnForeColor = System.Drawing.Color.White;
            this.btnFontAlignLeft.BtnText = "";
            this.btnFontAlignLeft.ConerRadius = 5;
            this.btnFontAlignLeft.EnabledMouseEffect = true;
            this.btnFontAlignLeft.FillColor = System.Drawing.Color.White;
            this.btnFontAlignLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontAlignLeft.Image = global::VelnoTix.Properties.Resources.ktFontAlignLeftNo;
            this.btnFontAlignLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontAlignLeft.ImageFontIcons = null;
            this.btnFontAlignLeft.IsChecked = false;
            this.btnFontAlignLeft.IsRadius = true;
            this.btnFontAlignLeft.IsShowRect = true;
            this.btnFontAlignLeft.IsShowTips = false;
            this.btnFontAlignLeft.LineShow = false;
            this.btnFontAlignLeft.Location = new System.Drawing.Point(5, 127);
            this.btnFontAlignLeft.Name = "btnFontAlignLeft";
            this.btnFontAlignLeft.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontAlignLeft.RectWidth = 1;
            this.btnFontAlignLeft.Size = new System.Drawing.Size(63, 29);
            this.btnFontAlignLeft.TabIndex = 21;
            this.btnFontAlignLeft.Tag = "左对齐";
            this.btnFontAlignLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontAlignLeft.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontAlignLeft.TipsText = "";
            // 
            // btnFontUnderline
            // 
            this.btnFontUnderline.BackColor = System.Drawing.Color.White;
            this.btnFontUnderline.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontUnderline.BtnBackColor = System.Drawing.Color.White;
            this.btnFontUnderline.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontUnderline.BtnForeColor = System.Drawing.Color.White;
            this.btnFontUnderline.BtnText = "";
            this.btnFontUnderline.ConerRadius = 5;
            this.btnFontUnderline.EnabledMouseEffect = true;
            this.btnFontUnderline.FillColor = System.Drawing.Color.White;
            this.btnFontUnderline.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontUnderline.Image = global::VelnoTix.Properties.Resources.ktFontUnderLineNo;
            this.btnFontUnderline.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontUnderline.ImageFontIcons = null;
            this.btnFontUnderline.IsChecked = false;
            this.btnFontUnderline.IsRadius = true;
            this.btnFontUnderline.IsShowRect = true;
            this.btnFontUnderline.IsShowTips = false;
            this.btnFontUnderline.LineShow = false;
            this.btnFontUnderline.Location = new System.Drawing.Point(173, 75);
            this.btnFontUnderline.Name = "btnFontUnderline";
            this.btnFontUnderline.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontUnderline.RectWidth = 1;
            this.btnFontUnderline.Size = new System.Drawing.Size(63, 29);
            this.btnFontUnderline.TabIndex = 20;
            this.btnFontUnderline.Tag = "下划线";
            this.btnFontUnderline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontUnderline.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontUnderline.TipsText = "";
            this.btnFontUnderline.BtnClick += new System.EventHandler(this.btnFontUnderline_BtnClick);
            // 
            // btnFontTilt
            // 
            this.btnFontTilt.BackColor = System.Drawing.Color.White;
            this.btnFontTilt.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontTilt.BtnBackColor = System.Drawing.Color.White;
            this.btnFontTilt.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontTilt.BtnForeColor = System.Drawing.Color.White;
            this.btnFontTilt.BtnText = "";
            this.btnFontTilt.ConerRadius = 5;
            this.btnFontTilt.EnabledMouseEffect = true;
            this.btnFontTilt.FillColor = System.Drawing.Color.White;
            this.btnFontTilt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontTilt.Image = global::VelnoTix.Properties.Resources.ktFontTiltNo;
            this.btnFontTilt.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontTilt.ImageFontIcons = null;
            this.btnFontTilt.IsChecked = false;
            this.btnFontTilt.IsRadius = true;
            this.btnFontTilt.IsShowRect = true;
            this.btnFontTilt.IsShowTips = false;
            this.btnFontTilt.LineShow = false;
            this.btnFontTilt.Location = new System.Drawing.Point(90, 75);
            this.btnFontTilt.Name = "btnFontTilt";
            this.btnFontTilt.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontTilt.RectWidth = 1;
            this.btnFontTilt.Size = new System.Drawing.Size(63, 29);
            this.btnFontTilt.TabIndex = 19;
            this.btnFontTilt.Tag = "倾斜";
            this.btnFontTilt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontTilt.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontTilt.TipsText = "";
            this.btnFontTilt.BtnClick += new System.EventHandler(this.btnFontTilt_BtnClick);
            // 
            // btnFontCantered
            // 
            this.btnFontCantered.BackColor = System.Drawing.Color.White;
            this.btnFontCantered.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontCantered.BtnBackColor = System.Drawing.Color.White;
            this.btnFontCantered.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontCantered.BtnForeColor = System.Drawing.Color.White;
            this.btnFontCantered.BtnText = "";
            this.btnFontCantered.ConerRadius = 5;
            this.btnFontCantered.EnabledMouseEffect = true;
            this.btnFontCantered.FillColor = System.Drawing.Color.White;
            this.btnFontCantered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontCantered.Image = global::VelnoTix.Properties.Resources.ktFontAlignCenterNo;
            this.btnFontCantered.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontCantered.ImageFontIcons = null;
            this.btnFontCantered.IsChecked = false;
            this.btnFontCantered.IsRadius = true;
            this.btnFontCantered.IsShowRect = true;
            this.btnFontCantered.IsShowTips = false;
            this.btnFontCantered.LineShow = false;
            this.btnFontCantered.Location = new System.Drawing.Point(90, 127);
            this.btnFontCantered.Name = "btnFontCantered";
            this.btnFontCantered.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontCantered.RectWidth = 1;
            this.btnFontCantered.Size = new System.Drawing.Size(63, 29);
            this.btnFontCantered.TabIndex = 22;
            this.btnFontCantered.Tag = "居中";
            this.btnFontCantered.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontCantered.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontCantered.TipsText = "";
            // 
            // labText
            // 
            this.labText.AutoSize = true;
            this.labText.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labText.Location = new System.Drawing.Point(7, 7);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(38, 16);
            this.labText.TabIndex = 0;
            this.labText.Text = "内容";
            // 
            // labShouqi
            // 
            this.labShouqi.Font = new System.Drawing.Font("Arial", 13F);
            this.labShouqi.Image = global::VelnoTix.Properties.Resources.kt;
            this.labShouqi.Location = new System.Drawing.Point(223, 192);
            this.labShouqi.Name = "labShouqi";
            this.labShouqi.Size = new System.Drawing.Size(15, 12);
            this.labShouqi.TabIndex = 30;
            this.labShouqi.Click += new System.EventHandler(this.labShouqi_Click);
            // 
            // labStyle
            // 
            this.labStyle.AutoSize = true;
            this.labStyle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labStyle.Location = new System.Drawing.Point(7, 190);
            this.labStyle.Name = "labStyle";
            this.labStyle.Size = new System.Drawing.Size(38, 16);
            this.labStyle.TabIndex = 3;
            this.labStyle.Text = "样式";
            // 
            // btnRetract
            // 
            this.btnRetract.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnRetract.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnRetract.BtnText = "";
            this.btnRetract.ConerRadius = 10;
            this.btnRetract.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnRetract.EnabledMouseEffect = false;
            this.btnRetract.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnRetract.Image = global::VelnoTix.Properties.Resources.ktCommonExpand;
            this.btnRetract.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.ImageFontIcons = null;
            this.btnRetract.IsChecked = false;
            this.btnRetract.IsRadius = true;
            this.btnRetract.IsShowRect = false;
            this.btnRetract.IsShowTips = false;
            this.btnRetract.LineShow = false;
            this.btnRetract.Location = new System.Drawing.Point(-1, 356);
            this.btnRetract.Name = "btnRetract";
            this.btnRetract.RectColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.RectWidth = 1;
            this.btnRetract.Size = new System.Drawing.Size(35, 32);
            this.btnRetract.TabIndex = 3;
            this.btnRetract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnRetract.TipsText = "";
            this.btnRetract.BtnClick += new System.EventHandler(this.btnRetract_BtnClick);
            // 
            // PaintToolBarGroupText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.btnRetract);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "PaintToolBarGroupText";
            this.Size = new System.Drawing.Size(299, 768);
            this.Load += new System.EventHandler(this.PaintToolBarGroupText_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// This ShadowPanel hosts the text box, panel1, panel2, panel3 and the section labels, and
        /// OnResize resets its region.
        /// </summary>
        private ShadowPanel panel;
        /// <summary>
        /// panel3 holds only line1, a label of dashes placed under the text box.
        /// </summary>
        private Panel panel3;
    }
}
