/*
 * Side panel that edits one selected serial-number object on a drawing area. ChangeObjectContainer
 * copies the object's style, range, prefix, suffix, font, direction, width and effect into the
 * controls. It then wires each control's change event to a handler that writes that one setting
 * back to the current selection. Range and affix edits all go through CreateSerialNumber, which
 * writes the values, normalizes numbers, runs IsValid and, on success, rebuilds the text and
 * refreshes the current document. Font edits reuse the shared fontFormat, emptied before each
 * single property is set and passed to SetSelectionObjectsFontFormatNoFocus. The combo sources are
 * filled in the Load handler, and two handlers collapse or expand the right-hand panel and this
 * panel's text-style section.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelnoTix.Properties;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Lansavio;
using Vellevia.Utils;

namespace VelnoTix.LansaVio.UserControls
{
    public partial class PaintToolBarGroupSerialNum : UserControl
    {
        /// <summary>
        /// Tip window opened by BtnFont_MouseEffecting for a button that has a Tag. It is kept here
        /// so BtnFont_MouseEffected can close the same window when the pointer leaves, after which
        /// it is set back to null.
        /// </summary>
        private Vellevia.Forms.LansaVioUI.Forms.FrmAnchorTips frmTips = null;

        //字号
        private List<KeyValuePair<string, string>> fontSize = new List<KeyValuePair<string, string>>()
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
            new KeyValuePair<string, string>("203.2","72"),
        };

        private int maxFontSize = 16;
        private int defantFontSize = 5;

        //字宽 
        private List<KeyValuePair<string, string>> fontWidth = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string,string>("100%","100%"),
            new KeyValuePair<string,string>("95%","95%"),
            new KeyValuePair<string,string>("90%","90%"),
            new KeyValuePair<string,string>("85%","85%"),
            new KeyValuePair<string,string>("80%","80%"),
            new KeyValuePair<string,string>("75%","75%"),
            new KeyValuePair<string,string>("70%","70%"),
            new KeyValuePair<string,string>("65%","65%"),
            new KeyValuePair<string,string>("60%","60%"),
            new KeyValuePair<string,string>("55%","55%"),
            new KeyValuePair<string,string>("50%","50%"),
            new KeyValuePair<string,string>("45%","45%"),
            new KeyValuePair<string,string>("40%","40%"),
            new KeyValuePair<string,string>("35%","35%"),
            new KeyValuePair<string,string>("30%","30%"),
            new KeyValuePair<string,string>("25%","25%"),
            new KeyValuePair<string,string>("20%","20%"),
            new KeyValuePair<string,string>("10%","10%"),
            new KeyValuePair<string,string>("5%","5%"),
        };

        //字体效果
        private List<KeyValuePair<string, string>> fontStyle = new List<KeyValuePair<string, string>>() 
        {
            new KeyValuePair<string,string>("无效果","无效果"),
            new KeyValuePair<string,string>("渐阴影","渐阴影"),
            new KeyValuePair<string,string>("阴影","阴影"),
            new KeyValuePair<string,string>("水平","水平"),
            new KeyValuePair<string,string>("轮廓线","轮廓线"),
            new KeyValuePair<string,string>("包围线","包围线"),
            new KeyValuePair<string,string>("文字外框","文字外框"),
            new KeyValuePair<string,string>("颜色翻转","颜色翻转"),
        };

        /// <summary>
        /// Step choices for comboxSpile. CreateSerialNumber turns the selected value into the
        /// object's Interval with Convert.ToInt32. ChangeObjectContainer selects the entry again by
        /// Interval.ToString(), so keys must be the plain integer text.
        /// </summary>
        private List<KeyValuePair<string, string>> spileList = new List<KeyValuePair<string, string>>() 
        {
             new KeyValuePair<string,string>("1","1"),
             new KeyValuePair<string,string>("2","2"),
             new KeyValuePair<string,string>("3","3"),
             new KeyValuePair<string,string>("4","4"),
             new KeyValuePair<string,string>("5","5"),
             new KeyValuePair<string,string>("6","6"),
             new KeyValuePair<string,string>("7","7"),
             new KeyValuePair<string,string>("8","8"),
             new KeyValuePair<string,string>("9","9"),
             new KeyValuePair<string,string>("10","10"),
        };

        /// <summary>
        /// Type choices for comboxType. Their exact strings are compared in
        /// ComboxType_SelectedChangedEvent and CreateSerialNumber, and mapped to and from SNStyle
        /// in ChangeObjectContainer. A renamed entry has to be changed in all three places.
        /// </summary>
        private List<KeyValuePair<string, string>> typeList = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string,string>("0-999","0-999"),
            new KeyValuePair<string,string>("00-999","00-999"),
            new KeyValuePair<string,string>("000-999","000-999"),
            new KeyValuePair<string,string>("a-z","a-z"),
            new KeyValuePair<string,string>("A-Z","A-Z"),
        };

         /// <summary>
         /// One FontFormat instance shared by every font handler. Each handler calls MakeEmpty on
         /// it, sets one property, and passes it to SetSelectionObjectsFontFormatNoFocus, so the
         /// same object carries each single change in turn.
         /// </summary>
         FontFormat fontFormat = new FontFormat();

         /// <summary>
         /// Angle choices for comboxFontDU, shown only for the bent direction.
         /// FontDegreesNum_ValueChanged converts the selected value with Convert.ToInt32, so
         /// entries must be integer text. The Load handler preselects "180".
         /// </summary>
         List<KeyValuePair<string, string>> fontDU = new List<KeyValuePair<string, string>>()
         {
             new KeyValuePair<string,string>("45","45"),
             new KeyValuePair<string,string>("60","60"),
             new KeyValuePair<string,string>("90","90"),
             new KeyValuePair<string,string>("120","120"),
             new KeyValuePair<string,string>("135","135"),
             new KeyValuePair<string,string>("150","150"),
             new KeyValuePair<string,string>("180","180"),
         };

         
        /// <summary>
        /// Drawing area last passed to ChangeObjectContainer. Every handler reads its current
        /// SelectionObjects, so edits reach whatever is selected when the event fires. Several
        /// handlers return early while it is still null.
        /// </summary>
        private Vellevia.LibCore.DrawArea notDrawArea = null;//参考KataMainFrom.Instance.CurrentActivatedPaintDocument.drawArea;

        /// <summary>
        /// 正在刷新UI，避免刷新时反馈触发改变属性
        /// </summary>
        private bool isRefreshing = false;

        /// <summary>
        /// 字体index在list中的顺序
        /// </summary>
        public Dictionary<string, int> fontFamilyIndexDic = new Dictionary<string, int>();

        /// <summary>
        /// Attaches the same hover pair to all eight format buttons, so tips and highlight borders
        /// are handled in one place by sender name. comboxFontStyle gets its source here; the other
        /// combo sources are assigned in the Load handler.
        /// </summary>
        public PaintToolBarGroupSerialNum()
        {
            // Must run first, because every control touched below is created inside
            // InitializeComponent.
            InitializeComponent();
            this.btnFontABCB.MouseEffecting += BtnFont_MouseEffecting;
            this.btnFontABCB.MouseEffected += BtnFont_MouseEffected;

            this.btnFontABCH.MouseEffecting += BtnFont_MouseEffecting;
            this.btnFontABCH.MouseEffected += BtnFont_MouseEffected;

            this.btnFontABCV.MouseEffecting += BtnFont_MouseEffecting;
            this.btnFontABCV.MouseEffected += BtnFont_MouseEffected;

            this.btnFontBold.MouseEffecting += BtnFont_MouseEffecting;
            this.btnFontBold.MouseEffected += BtnFont_MouseEffected;

            this.btnFontSub.MouseEffecting += BtnFont_MouseEffecting;
            this.btnFontSub.MouseEffected += BtnFont_MouseEffected;

            this.btnFontSup.MouseEffecting += BtnFont_MouseEffecting;
            this.btnFontSup.MouseEffected += BtnFont_MouseEffected;

            this.btnFontTilt.MouseEffecting += BtnFont_MouseEffecting;
            this.btnFontTilt.MouseEffected += BtnFont_MouseEffected;

            this.btnFontUnderline.MouseEffecting += BtnFont_MouseEffecting;
            this.btnFontUnderline.MouseEffected += BtnFont_MouseEffected;

            // Effect entries are in the order that ComboxFontStyle_SelectedChangedEvent and
            // ChangeObjectContainer use as indices 0–7. Reordering fontStyle would silently change
            // which FontEffect each index applies.
            this.comboxFontStyle.Source = fontStyle;
        }

 
       
        /// <summary>
        /// 收起展开
        /// </summary>
        private void btnRetract_BtnClick(object sender, EventArgs e)
        {
            // Searches the owning form's direct children for a control named panelRightAttribute
            // and treats it as the host of this panel. A width of 50 or less is taken as
            // collapsed.
            Form parentf = this.FindForm();
            for (int i = 0; i < parentf.Controls.Count; i++)
            {
                if ("panelRightAttribute".Equals(parentf.Controls[i].Name))
                {
                    // Collapsed case: the host slides 270 pixels left and widens to 299. For
                    // example, X=1270 with width 40 becomes X=1000 with width 299, and the button
                    // shows the expand image.
                    if (!(parentf.Controls[i].Size.Width > 50))
                    {
                        this.btnRetract.Image = Resources.ktCommonExpand;
                        //打开右侧菜单栏
                        parentf.Controls[i].Location = new Point(parentf.Controls[i].Location.X - 270, parentf.Controls[i].Location.Y);//show right attribute panel
                        parentf.Controls[i].Size = new Size(299, parentf.Controls[i].Height);
                    }
                    else {
                        // Expanded case, the reverse move: X=1000 with width 299 becomes X=1270
                        // with width 40. Because the 270 shift is the same both ways, repeated
                        // clicks return the host to where it started.
                        this.btnRetract.Image = Resources.ktShouqi;
                        parentf.Controls[i].Location = new Point(parentf.Controls[i].Location.X + 270, parentf.Controls[i].Location.Y);
                        parentf.Controls[i].Size = new Size(40, parentf.Controls[i].Height);
                    }
                }
            }
        }

        /// <summary>
        /// 切换操作对象
        /// </summary>
        /// <param name="drawArea"></param>
        public void ChangeObjectContainer(Vellevia.LibCore.DrawArea drawArea)
        {
            // A null area leaves both the stored area and the controls unchanged.
            if (drawArea != null)
            {
                // Stored even when the selection is not exactly one object, so later handlers act
                // on this area's selection. In that case the controls keep their previous values.
                notDrawArea = drawArea;

                List<DrawObject> objects = drawArea.SelectionObjects;
                // Controls are filled only for a single selection. With none or several, nothing
                // below runs and the handlers stay attached or detached as they were.
                if (objects.Count == 1)
                {
                    // The single selected object is used as a DrawSerialNumber from here on. Every
                    // property read below comes from this one object.
                    DrawSerialNumber drawSN = objects[0] as DrawSerialNumber;
                   
                    //更改类型
                    this.comboxType.SelectedChangedEvent -= ComboxType_SelectedChangedEvent;
                    //起始值
                    this.textNumberFirst.Leave -= TextNumberFirst_TextChanged;
                    //结束值
                    this.textNumberLast.Leave -= TextNumberLast_TextChanged;
                    //间隔
                    this.comboxSpile.SelectedChangedEvent -= ComboxSpile_SelectedChangedEvent;
                    //前缀
                    this.textNumberPrefix.TextChanged -= TextNumberPrefix_TextChanged;
                    //后缀
                    this.textNumberSuffix.TextChanged -= TextNumberSuffix_TextChanged;
                    //字体
                    this.comboxFont.SelectedChangedEvent -= ComboxFont_SelectedChangedEvent;
                    //字号
                    this.comboxFontSize.SelectedChangedEvent -= NumFontSize_ValueChanged;
                    //字宽
                    this.comboxFontWidth.SelectedChangedEvent -= NumFontWidth_ValueChanged;
                    //字间距
                    this.numFontSpac.NumChanged -= NumFontSpac_NumChanged;
                    //行间距
                    this.numRowSpac.NumChanged -= NumRowSpac_NumChanged;
                    //文字效果
                    this.comboxFontStyle.SelectedChangedEvent -= ComboxFontStyle_SelectedChangedEvent;
                   //角度
                    this.comboxFontDU.SelectedChangedEvent -= FontDegreesNum_ValueChanged;
                        // The handlers were detached just above so these assignments do not write
                        // back to the object. Without that, setting comboxType would reseed the
                        // range to 1–10 or a–z through ComboxType_SelectedChangedEvent. Removing a
                        // delegate that is not attached does nothing, so detaching is harmless on
                        // the first call. The -=/+= pair also stops handlers from stacking up
                        // across repeated calls.
                        switch(drawSN.SNStyle)
                        {
                            case SNStyle.thousand:
                                this.comboxType.SelectedValue = "0-999";
                                break;
                            case SNStyle.tenthousand:
                                this.comboxType.SelectedValue = "00-999";
                                break;
                            case SNStyle.hundred:
                                this.comboxType.SelectedValue = "000-999";
                                break;
                            case SNStyle.low:
                                this.comboxType.SelectedValue = "a-z";
                                break;
                            case SNStyle.upper:
                                this.comboxType.SelectedValue = "A-Z";
                                break;
                        }       
                        // Prefix, suffix and range are copied as the object stores them. For
                        // numeric styles these are already padded strings such as "007" from
                        // CreateSerialNumber.
                        this.textNumberPrefix.InputText = drawSN.PrefixContent;
                        this.textNumberSuffix.InputText = drawSN.SuffixContent;
                        this.textNumberFirst.InputText = drawSN.StartValue;
                        this.textNumberLast.InputText = drawSN.EndValue;
                        // Interval 3 becomes "3", which matches the spileList key "3".
                        this.comboxSpile.SelectedValue = drawSN.Interval.ToString();
                        this.comboxFont.SelectedValue = drawSN.FontFormat.FontName;
                        // Exact double equality picks the size entry. A FontSize of 27 selects key
                        // "27". A size matching no key leaves comboxFontSize on whatever it showed
                        // before.
                        for (int i = 0; i < fontSize.Count; i++)
                        {
                            if (Convert.ToDouble(fontSize[i].Key) == drawSN.FontSize)
                            {
                                this.comboxFontSize.SelectedValue = fontSize[i].Key;
                                break;
                            }
                        }
                        // The spacing values are read through .Value on nullable properties, so
                        // the object is expected to carry both spacings.
                        this.numFontSpac.Num = drawSN.FontFormat.CharacterSpacing.Value;
                        this.numRowSpac.Num = drawSN.FontFormat.LineSpacing.Value;
                        // Clears all three direction buttons first, so only the button matching
                        // Direction below ends up highlighted.
                        this.ClearBtnABCFontFormat();
                        // Bold, italic and underline count as on only when set and true, so an
                        // unset value shows the button as off. The blue fill and the non-"No"
                        // image are the same active look the click handlers use.
                        if (drawSN.FontFormat.Bold.HasValue && drawSN.FontFormat.Bold.Value)
                        {
                            this.btnFontBold.IsChecked = true;
                            this.btnFontBold.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                            this.btnFontBold.Image = global::VelnoTix.Properties.Resources.ktFontBold;
                        }
                        else
                        {
                            this.btnFontBold.IsChecked = false;
                            this.btnFontBold.FillColor = System.Drawing.Color.Transparent;
                            this.btnFontBold.Image = global::VelnoTix.Properties.Resources.ktFontBoldNo;
                        }
                        if (drawSN.FontFormat.Italic.HasValue && drawSN.FontFormat.Italic.Value)
                        {
                            this.btnFontTilt.IsChecked = true;
                            this.btnFontTilt.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                            this.btnFontTilt.Image = global::VelnoTix.Properties.Resources.ktFontTilt;
                        }
                        else
                        {
                            this.btnFontTilt.IsChecked = false;
                            this.btnFontTilt.FillColor = System.Drawing.Color.Transparent;
                            this.btnFontTilt.Image = global::VelnoTix.Properties.Resources.ktFontTiltNo;
                        }
                        if (drawSN.FontFormat.Underline.HasValue && drawSN.FontFormat.Underline.Value)
                        {
                            this.btnFontUnderline.IsChecked = true;
                            this.btnFontUnderline.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                            this.btnFontUnderline.Image = global::VelnoTix.Properties.Resources.ktFontUnderline;
                        }
                        else
                        {
                            this.btnFontUnderline.IsChecked = false;
                            this.btnFontUnderline.FillColor = System.Drawing.Color.Transparent;
                            this.btnFontUnderline.Image = global::VelnoTix.Properties.Resources.ktFontUnderLineNo;
                        }
                    // Direction values 0, 1 and 2 match the last argument that the horizontal,
                    // vertical and bend buttons pass to SetTextOrientation. Any other value leaves
                    // all three direction buttons cleared.
                    if (drawSN.Direction == 0)
                    {
                        this.comboxFontDU.Visible = false;
                        this.btnFontABCH.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        this.btnFontABCH.Image = global::VelnoTix.Properties.Resources.ktABCHorizontal;
                    }
                    else if (drawSN.Direction == 1)
                    {
                         this.comboxFontDU.Visible = false;
                        this.btnFontABCV.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        this.btnFontABCV.Image = global::VelnoTix.Properties.Resources.ktVertical;
                    }
                    else if (drawSN.Direction == 2)
                    {
                        // Only the bent direction shows the angle box, preselected from ArcAngle
                        // as text, for example 135 becomes "135".
                        this.comboxFontDU.SelectedValue = drawSN.ArcAngle.ToString();
                        this.comboxFontDU.Visible = true;
                        this.btnFontABCB.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                        this.btnFontABCB.Image = global::VelnoTix.Properties.Resources.ktBend;
                    }
                        // Selects the width entry whose percentage equals CharWidth × 100.
                        this.SetComboBoxCharWidth(drawSN.CharWidth);
                        // Maps FontEffect to the comboxFontStyle index using the same order that
                        // ComboxFontStyle_SelectedChangedEvent reads back. An effect not listed
                        // here leaves the previous index.
                        if (drawSN.FontFormat.Effect == FontEffect.NoEffect)
                        {
                            this.comboxFontStyle.SelectedIndex = 0;
                        }
                        else if (drawSN.FontFormat.Effect == FontEffect.Shadow)
                        {
                            this.comboxFontStyle.SelectedIndex = 1;
                        }
                        else if (drawSN.FontFormat.Effect == FontEffect.LightShadow)
                        {
                            this.comboxFontStyle.SelectedIndex = 2;
                        }
                        else if (drawSN.FontFormat.Effect == FontEffect.Horizontal)
                        {
                            this.comboxFontStyle.SelectedIndex =3;
                        }
                        else if (drawSN.FontFormat.Effect == FontEffect.OutLines)
                        {
                            this.comboxFontStyle.SelectedIndex = 4;
                        }
                        else if (drawSN.FontFormat.Effect == FontEffect.Surroundings)
                        {
                            this.comboxFontStyle.SelectedIndex = 5;
                        }
                        else if (drawSN.FontFormat.Effect == FontEffect.Frame)
                        {
                            this.comboxFontStyle.SelectedIndex = 6;
                        }
                        else if (drawSN.FontFormat.Effect == FontEffect.Reverse)
                        {
                            this.comboxFontStyle.SelectedIndex = 7;
                        }
                        // Reattaches every handler removed above, so edits the user makes from
                        // here on are written to the object.
                        this.comboxType.SelectedChangedEvent += ComboxType_SelectedChangedEvent;
                        //起始值
                        this.textNumberFirst.Leave += TextNumberFirst_TextChanged;
                        //结束值
                        this.textNumberLast.Leave += TextNumberLast_TextChanged;
                        //间隔
                        this.comboxSpile.SelectedChangedEvent += ComboxSpile_SelectedChangedEvent;
                        //前缀
                        this.textNumberPrefix.TextChanged += TextNumberPrefix_TextChanged;
                        //后缀
                        this.textNumberSuffix.TextChanged += TextNumberSuffix_TextChanged;
                        //字体
                        this.comboxFont.SelectedChangedEvent += ComboxFont_SelectedChangedEvent;
                        //字间距
                        this.numFontSpac.NumChanged += NumFontSpac_NumChanged;
                        //行间距
                        this.numRowSpac.NumChanged += NumRowSpac_NumChanged;
                        //文字效果
                        this.comboxFontStyle.SelectedChangedEvent += ComboxFontStyle_SelectedChangedEvent;
                        //字宽
                        this.comboxFontWidth.SelectedChangedEvent += NumFontWidth_ValueChanged;
                        //字号
                        this.comboxFontSize.SelectedChangedEvent += NumFontSize_ValueChanged;
                        //角度
                        this.comboxFontDU.SelectedChangedEvent += FontDegreesNum_ValueChanged;
                }
            }
        }

        //后缀
        private void TextNumberSuffix_TextChanged(object sender, EventArgs e)
        {
            // More than 20 characters restores the object's stored SuffixContent instead of
            // applying the edit, in line with the length note shown in the panel. The statement
            // after the unbraced else is the else body, so text within the limit rebuilds the
            // number.
            if (this.textNumberSuffix.InputText.Length > 20)
            {
                this.textNumberSuffix.InputText = (notDrawArea.SelectionObjects[0] as DrawSerialNumber).SuffixContent;
            }
            else

                this.CreateSerialNumber();
        }

        //前缀
        private void TextNumberPrefix_TextChanged(object sender, EventArgs e)
        {
            // Same 20-character rule for the prefix: longer text is replaced by the stored
            // PrefixContent, and shorter text goes to CreateSerialNumber.
            if (this.textNumberPrefix.InputText.Length > 20)
            {
                this.textNumberPrefix.InputText = (notDrawArea.SelectionObjects[0] as DrawSerialNumber).PrefixContent;
            }
            else

                this.CreateSerialNumber();
        }
     
        //间隔
        private void ComboxSpile_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Any step change rebuilds the whole number through CreateSerialNumber, which also
            // rereads type, range and affixes.
            this.CreateSerialNumber();
        }

        //终值
        private void TextNumberLast_TextChanged(object sender, EventArgs e)
        {
            // Attached to Leave rather than text change, so the end value is applied once focus
            // leaves the box and not on each keystroke.
            this.CreateSerialNumber();
        }

        //初值
        private void TextNumberFirst_TextChanged(object sender, EventArgs e)
        {
            // Also attached to Leave, so a half-typed start value is not validated while the user
            // is still typing.
            this.CreateSerialNumber();
        }
        //
        private void ComboxType_SelectedChangedEvent(object sender, EventArgs e)
        {
            //起始值
            this.textNumberFirst.Leave -= TextNumberFirst_TextChanged;
            //结束值
            this.textNumberLast.Leave -= TextNumberLast_TextChanged;
            // Default ranges are seeded with the Leave handlers detached, so the two assignments
            // do not each trigger a rebuild. For example, choosing "A-Z" seeds A and Z, and any
            // numeric type seeds 1 and 10. The single CreateSerialNumber call after reattaching
            // then applies both values together.
            if (comboxType.SelectedText.Equals("a-z"))
            {
                textNumberFirst.InputText = "a";
                textNumberLast.InputText = "z";
            }
            else if (comboxType.SelectedText.Equals("A-Z"))
            {
                textNumberFirst.InputText = "A";
                textNumberLast.InputText = "Z";
            }
            else
            {
                textNumberFirst.InputText = "1";
                textNumberLast.InputText = "10";
            }
            //起始值
            this.textNumberFirst.Leave += TextNumberFirst_TextChanged;
            //结束值
            this.textNumberLast.Leave += TextNumberLast_TextChanged;
            CreateSerialNumber();
        }

        //文本样式效果
        private void ComboxFontStyle_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Each branch follows the same pattern: empty the shared format, set one FontEffect,
            // and apply it to the selection. The extra ApplyChanged and Invalidate run only when
            // the first selected object is a DrawArrangeText. An index outside 0–7, such as −1
            // with nothing selected, applies nothing.
            if (comboxFontStyle.SelectedIndex == 0)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.NoEffect;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);

                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
            else if (comboxFontStyle.SelectedIndex == 1)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.Shadow;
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
                fontFormat.Effect = FontEffect.LightShadow;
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
                fontFormat.Effect = FontEffect.Horizontal;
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
                fontFormat.Effect = FontEffect.OutLines;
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
                fontFormat.Effect = FontEffect.Surroundings;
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
                fontFormat.Effect = FontEffect.Frame;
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
                fontFormat.Effect = FontEffect.Reverse;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);

                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
        }

        //字体
        private void ComboxFont_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Reads the font name from the selected item's text.
            if (notDrawArea == null) return;

            string fontName = comboxFont.SelectedText;
            fontFormat.MakeEmpty();
            fontFormat.FontName = fontName;
            // The first selected object's FontSize is sent along with the new name, through a cast
            // to DrawText. The font change therefore keeps that object's current size.
            if (notDrawArea.SelectionObjects.Count > 0)
            {
                this.fontFormat.FontSize = (float)((DrawText)(notDrawArea.SelectionObjects[0] as DrawText)).FontSize;
            }

            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }

        //字号
        private void NumFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            string str = "";
            if (fontSize != null)
            {
                // SelectedValue holds the key of the chosen pair, the same key
                // ChangeObjectContainer assigns, so it is parsed as a number.
                str = comboxFontSize.SelectedValue;
            }
            float fontSizeValue = 12;
            // On failure, TryParse writes 0 to fontSizeValue, so the 12 above does not survive. An
            // empty selection therefore ends up at the floor of 8 below, while "14.4" passes
            // through as 14.4.
            float.TryParse(str, out fontSizeValue);

            if (fontSizeValue < 8)
                fontSizeValue = 8;
            fontFormat.MakeEmpty();
            fontFormat.FontSize = fontSizeValue;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }

        //字宽
        private void NumFontWidth_ValueChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            if (notDrawArea.SelectionObjects.Count == 0) return;

            // The percent sign is stripped and the rest divided by 100, so "85%" sets CharWidth to
            // 0.85. Only the first selected object is changed, then it is re-laid out and the area
            // repainted.
            if (float.TryParse(comboxFontWidth.SelectedValue.ToString().Replace("%", ""), out float scaleValue))
            {
                notDrawArea.SelectionObjects[0].CharWidth = scaleValue / 100;
                notDrawArea.SelectionObjects[0].ApplyChanged();
                notDrawArea.Invalidate();
            }
        }

        //字间距
        private void NumFontSpac_NumChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            DrawText drawText = notDrawArea.FirstSelectionObject as DrawText;

            if (drawText == null)
                return;
            try
            {
                // Guard against running again while a spacing change is being applied. The finally
                // block clears the flag however the try block ends.
                if (isRefreshing)
                    return;

                isRefreshing = true;

                // InEdit is cleared on the first selected text before the format is applied.
                drawText.InEdit = false;
                fontFormat.MakeEmpty();
                // Num is a decimal cast to int, which truncates, so 2.7 is sent as 2.
                fontFormat.CharacterSpacing = (int)numFontSpac.Num;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            }
            catch { }
            finally
            {
                isRefreshing = false;
            }
        }

        //行间距
        private void NumRowSpac_NumChanged(object sender, EventArgs e)
        {
            // Same flow as character spacing, but writes LineSpacing. numRowSpac is hidden in the
            // designer, so this runs only if that box is shown and changed.
            if (notDrawArea == null) return;
            DrawText drawText = notDrawArea.FirstSelectionObject as DrawText;

            if (drawText == null)
                return;
            try
            {
                if (isRefreshing)
                    return;

                isRefreshing = true;

                drawText.InEdit = false;
                fontFormat.MakeEmpty();
                fontFormat.LineSpacing = (int)numRowSpac.Num;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            }
            catch { }
            finally
            {
                isRefreshing = false;
            }
        }

        /// <summary>
        /// Searches fontWidth, which the Load handler has reversed, so the index found matches the
        /// order given to comboxFontWidth.Source. The default scale of 1 selects "100%". A scale of
        /// 0.85 rounds to 85 and selects "85%". A scale matching no entry, such as 0.12, leaves the
        /// selection unchanged.
        /// </summary>
        private void SetComboBoxCharWidth(float scale = 1)
        {
            for (int i = 0; i < fontWidth.Count; i++)
            {
                string fontWid = fontWidth[i].Key.ToString().Replace("%", "");
                int wid = 1;
                if (int.TryParse(fontWid, out wid))
                {
                    if (wid == Convert.ToInt32(scale * 100))
                    {
                        comboxFontWidth.SelectedIndex = i;
                        break;
                    }
                }
            }

        }

        private void InitToolStripComboBoxFontFamilies()
        {
            // Builds the font list from CommonUtil.GetLansaVioFontFamily by name. Each "Arial" is
            // inserted at the front and all others keep their order, so [Calibri, Arial, Verdana]
            // becomes [Arial, Calibri, Verdana].
            FontFamily[] families = Vellevia.LibCore.Utils.CommonUtil.GetLansaVioFontFamily();
            List<string> fontnames = families.Select(g => g.Name).ToList();
            List<KeyValuePair<string, string>> source = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < fontnames.Count; i++)
            {
                string key = fontnames[i];
                if (key.Equals("Arial"))
                {
                    source.Insert(0, new KeyValuePair<string, string>(key, key));
                }
                else
                {
                    source.Add(new KeyValuePair<string, string>(key, key));
                }
            }
            // The name-to-index map follows the reordered list. If a name appears twice, the later
            // index replaces the earlier one.
            for (int i = 0; i < source.Count; i++)
            {
                this.fontFamilyIndexDic[source[i].Key] = i;
            }
            this.comboxFont.Source = source;
            // Starts on Arial. SetComboBoxFamily falls back to index 0 when that name is missing.
            SetComboBoxFamily("Arial");
        }

        /// <summary>
        /// An unknown name selects index 0, which is Arial whenever Arial was present in the list.
        /// </summary>
        private void SetComboBoxFamily(string fontName)
        {
            if (this.fontFamilyIndexDic.ContainsKey(fontName))
            {
                this.comboxFont.SelectedIndex = this.fontFamilyIndexDic[fontName];
            }
            else
            {
                this.comboxFont.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 收起展开
        /// </summary>
        private void labShouqi_Click(object sender, EventArgs e)
        {
            // Hiding the text-style block moves panel2 up to panel1's spot, (8,373) as set in the
            // designer, so no gap is left.
            if (this.panel1.Visible)
            {
                this.labShouqi.Image = Resources.ktTextIcon;
                this.panel1.Visible = false;
                this.panel2.Location = this.panel1.Location;
            }
            else
            {
                // Showing it again puts panel1 where panel2 now sits and drops panel2 to (9,535).
                // After a hide/show pair, panel1 is back at (8,373).
                this.labShouqi.Image = Resources.kt;
                this.panel1.Visible = true;
                this.panel1.Location = this.panel2.Location;
                this.panel2.Location = new System.Drawing.Point(9, 535);
            }
        }

        private void PaintToolBarGroupSerialNum_Load(object sender, EventArgs e)
        {
            // Reverses the field's list in place, so the width combo lists 5% first and 100% last.
            fontWidth.Reverse();
            comboxFontWidth.TextAlign = ContentAlignment.MiddleCenter;
            comboxFontWidth.Source = fontWidth;
            comboxFontSize.TextAlign = ContentAlignment.MiddleCenter;
            comboxFontSize.Source = fontSize;
            string lang = "";
            // Loads the control texts for the default language before the font list and remaining
            // sources are assigned.
            MultiLanguage.LoadControlLanguage(this, MultiLanguage.DefaultLanguage, out lang);
            InitToolStripComboBoxFontFamilies();
            comboxType.Source = typeList;
            comboxSpile.Source = spileList;
            comboxFontDU.TextAlign = ContentAlignment.MiddleCenter;
            this.comboxFontDU.Source = fontDU;
            // Preselects 180 in the angle box while it is still hidden. ChangeObjectContainer
            // overwrites this with the object's ArcAngle when the object uses the bent direction.
            this.comboxFontDU.SelectedValue = "180";
        }

        /// <summary>
        /// 创建序列号
        /// </summary>
        public void CreateSerialNumber()
        {
            // notDrawArea must already be set by ChangeObjectContainer. An empty selection or a
            // blank start or end box leaves the object untouched.
            if (notDrawArea.SelectionObjects.Count == 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(textNumberFirst.InputText) || string.IsNullOrEmpty(textNumberLast.InputText))
            {
                return;
            }
            ((notDrawArea.SelectionObjects[0] as DrawSerialNumber)).FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
            ((notDrawArea.SelectionObjects[0] as DrawSerialNumber)).FitBounds = false;
            ((notDrawArea.SelectionObjects[0] as DrawSerialNumber)).FitFontSize = true;
            (notDrawArea.SelectionObjects[0] as DrawSerialNumber).PrefixContent = textNumberPrefix.InputText;
            (notDrawArea.SelectionObjects[0] as DrawSerialNumber).SuffixContent = textNumberSuffix.InputText;

            // For numeric types, both boxes must parse as int before the range is stored, so "12a"
            // stops here. The alignment, fit flags, prefix and suffix written just above stay on
            // the object even when this returns.
            if (this.comboxType.SelectedText.Equals("0-999") || this.comboxType.SelectedText.Equals("00-999") || this.comboxType.SelectedText.Equals("000-999"))
            {
                int first;
                if (!int.TryParse(this.textNumberFirst.InputText, out first))
                {
                    return;
                }
                int end;
                if (!int.TryParse(this.textNumberLast.InputText, out end))
                {
                    return;
                }
            }
             (notDrawArea.SelectionObjects[0] as DrawSerialNumber).StartValue = textNumberFirst.InputText;
             (notDrawArea.SelectionObjects[0] as DrawSerialNumber).EndValue = textNumberLast.InputText;
             (notDrawArea.SelectionObjects[0] as DrawSerialNumber).Interval = Convert.ToInt32(comboxSpile.SelectedValue);

            // Sets SNStyle from the type text and rewrites numeric bounds in their padded form.
            // For example, "7" becomes "7", "07" or "007" for the three numeric types, and letters
            // are stored as typed.
            switch (comboxType.SelectedText)
            {
                case "0-999":
                    (notDrawArea.SelectionObjects[0] as DrawSerialNumber).SNStyle = SNStyle.thousand;
                    (notDrawArea.SelectionObjects[0] as DrawSerialNumber).StartValue = ValidationUtil.IntParse((notDrawArea.SelectionObjects[0] as DrawSerialNumber).StartValue).ToString();
                    (notDrawArea.SelectionObjects[0] as DrawSerialNumber).EndValue = ValidationUtil.IntParse((notDrawArea.SelectionObjects[0] as DrawSerialNumber).EndValue).ToString();
                    break;
                case "00-999":
                    (notDrawArea.SelectionObjects[0] as DrawSerialNumber).SNStyle = SNStyle.tenthousand;
                    (notDrawArea.SelectionObjects[0] as DrawSerialNumber).StartValue = ValidationUtil.IntParse((notDrawArea.SelectionObjects[0] as DrawSerialNumber).StartValue).ToString("00");
                    (notDrawArea.SelectionObjects[0] as DrawSerialNumber).EndValue = ValidationUtil.IntParse((notDrawArea.SelectionObjects[0] as DrawSerialNumber).EndValue).ToString("00");
                    break;
                case "000-999":
                    (notDrawArea.SelectionObjects[0] as DrawSerialNumber).SNStyle = SNStyle.hundred;
                    (notDrawArea.SelectionObjects[0] as DrawSerialNumber).StartValue = ValidationUtil.IntParse((notDrawArea.SelectionObjects[0] as DrawSerialNumber).StartValue).ToString("000");
                    (notDrawArea.SelectionObjects[0] as DrawSerialNumber).EndValue = ValidationUtil.IntParse((notDrawArea.SelectionObjects[0] as DrawSerialNumber).EndValue).ToString("000");
                    break;
                case "a-z":
                    (notDrawArea.SelectionObjects[0] as DrawSerialNumber).SNStyle = SNStyle.low;
                    break;
                case "A-Z":
                    (notDrawArea.SelectionObjects[0] as DrawSerialNumber).SNStyle = SNStyle.upper;
                    break;

            }
            // A failed check shows the translated message on the main form and returns without
            // rebuilding. The values written above remain on the object.
            string errmsg;
            if (!IsValid(out errmsg))
            {
                Vellevia.Forms.LansaVioUI.Forms.FrmTips.ShowTips(QuavitixMainFrom.Instance, MultiLanguage.GetContorlText(errmsg), 2000, false, System.Drawing.ContentAlignment.TopCenter, null, Vellevia.Forms.LansaVioUI.Forms.TipsSizeMode.AutoWithLimite, new System.Drawing.Size(300, 50), Vellevia.Forms.LansaVioUI.Forms.TipsState.info);
                return;
            }
             (notDrawArea.SelectionObjects[0] as DrawSerialNumber).BuildText();
             // After BuildText regenerates the object's text, the area is repainted and the main
             // form's current document runs BuildCurrentPageVO and then pvNumberListImage.
             this.notDrawArea.Invalidate();
             QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.BuildCurrentPageVO();
             QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.pvNumberListImage();
        }

        /// <summary>
        /// Checks the values already written to the object, so numeric bounds are the normalized
        /// strings. It returns at the first failing rule with its message in errmsg, and returns
        /// true with an empty errmsg when all rules pass.
        /// </summary>
        private bool IsValid( out string errmsg)
        {
            DrawSerialNumber sn = (notDrawArea.SelectionObjects[0] as DrawSerialNumber);
            errmsg = "";
            if (string.IsNullOrEmpty(sn.StartValue))
            {
                errmsg = "起始值不能为空！";
                return false;
            }

            if (string.IsNullOrEmpty(sn.EndValue))
            {
                errmsg = "结束值不能为空！";
                return false;
            }

            if (sn.SNStyle == SNStyle.thousand)
                if (ValidationUtil.IntParse(sn.StartValue) < 0 || ValidationUtil.IntParse(sn.EndValue) > 999)
                {
                    errmsg = "起始值不在范围内！";
                    return false;
                }
            // For all three numeric styles, start must not exceed end (start "20" with end "5"
            // fails). Both must also lie within 0–999, so end "1000" fails.
            if (sn.SNStyle == SNStyle.hundred || sn.SNStyle == SNStyle.thousand || sn.SNStyle == SNStyle.tenthousand)
            {
                if (ValidationUtil.IntParse(sn.StartValue) > ValidationUtil.IntParse(sn.EndValue))
                {
                    errmsg = "起始值不能大于结束值！";
                    return false;
                }

                if (ValidationUtil.IntParse(sn.StartValue) < 0 || ValidationUtil.IntParse(sn.EndValue) > 999)
                {
                    errmsg = "起始值不在范围内！";
                    return false;
                }
            }
            // Letter styles need one character per bound. The length checks come first, so
            // char.Parse, which needs exactly one character, only sees single-character, non-empty
            // strings.
            if (sn.SNStyle == SNStyle.upper)
            {
                if (sn.StartValue.Length > 1)
                {
                    errmsg = "起始值请输入一个（A-Z）字符！";
                    return false;
                }

                if (sn.EndValue.Length > 1)
                {
                    errmsg = "结束值请输入一个（A-Z）字符！";
                    return false;
                }

                if (char.Parse(sn.StartValue) < 'A' || char.Parse(sn.StartValue) > 'Z')
                {
                    errmsg = "起始值请输入一个（A-Z）字符！";
                    return false;
                }

                if (char.Parse(sn.EndValue) < 'A' || char.Parse(sn.EndValue) > 'Z')
                {
                    errmsg = "起始值请输入一个（A-Z）字符！";
                    return false;
                }
                // With both bounds single letters of the same case, this ordering rejects a
                // descending range such as "C" to "B".
                if (string.Compare(sn.StartValue, sn.EndValue) > 0)
                {
                    errmsg = "起始值不能大于结束值！";
                    return false;
                }
            }

            // Same rules as the upper-case branch, applied to the range a–z.
            if (sn.SNStyle == SNStyle.low)
            {
                if (sn.StartValue.Length > 1)
                {
                    errmsg = "起始值请输入一个（a-z）字符！";
                    return false;
                }

                if (sn.EndValue.Length > 1)
                {
                    errmsg = "结束值请输入一个（a-z）字符！";
                    return false;
                }

                if (char.Parse(sn.StartValue) < 'a' || char.Parse(sn.StartValue) > 'z')
                {
                    errmsg = "起始值请输入一个（a-z）字符！";
                    return false;
                }

                if (char.Parse(sn.EndValue) < 'a' || char.Parse(sn.EndValue) > 'z')
                {
                    errmsg = "起始值请输入一个（a-z）字符！";
                    return false;
                }
                if (string.Compare(sn.StartValue, sn.EndValue) > 0)
                {
                    errmsg = "起始值不能大于结束值！";
                    return false;
                }
            }

            return true;
        }


        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Clears the panel's Region before SetWindowR is applied again, so each resize starts
            // from no region.
            this.panel.Region = null;
            Vellevia.Forms.LansaVioUI.Round.RoundOK.SetWindowR(this.panel);
        }

        #region 文本格式化方法
        //横排
        private void btnFontABCH_BtnClick(object sender, EventArgs e)
        {
            // The three direction buttons act as one group: clear all, highlight the chosen one,
            // and pass 0 (horizontal) as the last argument of SetTextOrientation. The angle box is
            // hidden because it applies only to the bent direction.
            this.ClearBtnABCFontFormat();
            this.btnFontABCH.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.comboxFontDU.Visible = false;
            this.btnFontABCH.Image = global::VelnoTix.Properties.Resources.ktABCHorizontal;
            this.notDrawArea.SetTextOrientation(0, 0, 0);
        }
        //竖排
        private void btnFontABCV_BtnClick(object sender, EventArgs e)
        {
            // Vertical choice: passes 1 to SetTextOrientation, the value ChangeObjectContainer
            // reads back from Direction as vertical.
            this.ClearBtnABCFontFormat();
            this.btnFontABCV.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.comboxFontDU.Visible = false;
            this.btnFontABCV.Image = global::VelnoTix.Properties.Resources.ktVertical;
            this.notDrawArea.SetTextOrientation(0, 0, 1);
        }
        //弯曲
        private void btnFontABCB_BtnClick(object sender, EventArgs e)
        {
            // Bent choice: passes 2 and shows the angle box, whose changes go to
            // FontDegreesNum_ValueChanged.
            this.ClearBtnABCFontFormat();
            this.btnFontABCB.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.comboxFontDU.Visible = true;
            this.btnFontABCB.Image = global::VelnoTix.Properties.Resources.ktBend;
            this.notDrawArea.SetTextOrientation(0, 0, 2);
        }
        // 加粗
        private void btnFontBold_BtnClick(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            if (notDrawArea.SelectionObjects.Count <= 0) return;
            // The look is switched from the state before the toggle, then IsChecked is flipped and
            // the new state is sent. For example, unchecked becomes blue with ktFontBold and sends
            // Bold=true.
            if (!this.btnFontBold.IsChecked)
            {
                this.btnFontBold.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                this.btnFontBold.Image = global::VelnoTix.Properties.Resources.ktFontBold;
            }
            else
            {
                this.btnFontBold.FillColor = System.Drawing.Color.Transparent;
                this.btnFontBold.Image = global::VelnoTix.Properties.Resources.ktFontBoldNo;
            }
            fontFormat.MakeEmpty();
            btnFontBold.IsChecked = !btnFontBold.IsChecked;
            fontFormat.Bold = btnFontBold.IsChecked;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }

        //倾斜
        private void btnFontTilt_BtnClick(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            if (notDrawArea.SelectionObjects.Count <= 0) return;
            // Same toggle pattern as bold, sending Italic as the new checked state.
            if (!this.btnFontTilt.IsChecked)
            {
                this.btnFontTilt.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                this.btnFontTilt.Image = global::VelnoTix.Properties.Resources.ktFontTilt;
            }
            else
            {
                this.btnFontTilt.FillColor = System.Drawing.Color.Transparent;
                this.btnFontTilt.Image = global::VelnoTix.Properties.Resources.ktFontTiltNo;
            }
            fontFormat.MakeEmpty();
            btnFontTilt.IsChecked = !btnFontTilt.IsChecked;
            fontFormat.Italic = btnFontTilt.IsChecked;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }
        //下划线
        private void btnFontUnderline_BtnClick(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;

            if (notDrawArea.SelectionObjects.Count <= 0) return;
            // Same toggle pattern again, sending Underline as the new checked state.
            if (!this.btnFontUnderline.IsChecked)
            {
                this.btnFontUnderline.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                this.btnFontUnderline.Image = global::VelnoTix.Properties.Resources.ktFontUnderline;
            }
            else
            {
                this.btnFontUnderline.FillColor = System.Drawing.Color.Transparent;
                this.btnFontUnderline.Image = global::VelnoTix.Properties.Resources.ktFontUnderLineNo;
            }
            fontFormat.MakeEmpty();
            btnFontUnderline.IsChecked = !btnFontUnderline.IsChecked;
            fontFormat.Underline = btnFontUnderline.IsChecked;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }

        //清除文本样式效果
        private void ClearBtnABCFontFormat()
        {
            // Resets the three direction buttons to a white fill and their "No" images. Callers
            // then highlight exactly one of them.
            this.btnFontABCB.FillColor = System.Drawing.Color.White;
            this.btnFontABCB.Image = global::VelnoTix.Properties.Resources.ktBendNo;
            this.btnFontABCV.FillColor = System.Drawing.Color.White;
            this.btnFontABCV.Image = global::VelnoTix.Properties.Resources.ktABCVerticalNo;
            this.btnFontABCH.FillColor = System.Drawing.Color.White;
            this.btnFontABCH.Image = global::VelnoTix.Properties.Resources.ktABCHorizontalNo;
        }

        #endregion

        //角度变化
        private void FontDegreesNum_ValueChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null) return;
            if (notDrawArea.SelectionObjects.Count <= 0) return;
            // The new angle goes to the first selected object as a DrawText, for example "135"
            // becomes ArcAngle 135, and the area is repainted.
            DrawText drawText = notDrawArea.FirstSelectionObject as DrawText;
            drawText.ArcAngle = Convert.ToInt32(this.comboxFontDU.SelectedValue);
            notDrawArea.Invalidate();
        }

        private void BtnFont_MouseEffecting(object sender, EventArgs e)
        {
            Vellevia.Forms.LansaVioUI.BtnImg tsb = sender as Vellevia.Forms.LansaVioUI.BtnImg;
            // Buttons with a Tag (bold, italic, underline, sub, sup) show it as a tip above the
            // button. The three direction buttons have no Tag and get only the border highlight.
            if (tsb.Tag != null)
            {
                this.frmTips = Vellevia.Forms.LansaVioUI.Forms.FrmAnchorTips.ShowTips(tsb, tsb.Tag.ToString(), Vellevia.Forms.LansaVioUI.Forms.AnchorTipsLocation.TopCenter, System.Drawing.Color.FromArgb(217, 217, 217), System.Drawing.Color.Black);
            }
            if ("btnFontABCB".Equals(tsb.Name))
            {
                tsb.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontABCH".Equals(tsb.Name))
            {
                tsb.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontABCV".Equals(tsb.Name))
            {
                tsb.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontAlignLeft".Equals(tsb.Name))
            {
                tsb.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontAlignRight".Equals(tsb.Name))
            {
                tsb.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontBold".Equals(tsb.Name))
            {
                tsb.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontCantered".Equals(tsb.Name))
            {
                tsb.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontSub".Equals(tsb.Name))
            {
                // Sub and sup show hover by filling blue and swapping to the active image instead
                // of changing the border. MouseEffected undoes the fill and image.
                tsb.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                tsb.Image = global::VelnoTix.Properties.Resources.ktFontSub;
            }

            else if ("btnFontSup".Equals(tsb.Name))
            {
                tsb.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
                tsb.Image = global::VelnoTix.Properties.Resources.ktFontSup;
            }
            else if ("btnFontTilt".Equals(tsb.Name))
            {
                tsb.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontUnderline".Equals(tsb.Name))
            {
                tsb.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            }

        }



        private void BtnFont_MouseEffected(object sender, EventArgs e)
        {
            Vellevia.Forms.LansaVioUI.BtnImg tsb = sender as Vellevia.Forms.LansaVioUI.BtnImg;
            // The tip is closed only if it still exists and has not been disposed. The field is
            // cleared in that case so a later leave does not close it twice.
            if (this.frmTips != null)
            {
                if (!this.frmTips.IsDisposed)
                {
                    this.frmTips.Close();
                    this.frmTips = null;
                }
            }
            // Restores the DarkGray border the designer gives these buttons, or for sub and sup a
            // transparent fill with the "No" image.
            if ("btnFontABCB".Equals(tsb.Name))
            {
                tsb.RectColor = Color.DarkGray;
            }
            else if ("btnFontABCH".Equals(tsb.Name))
            {
                tsb.RectColor = Color.DarkGray;
            }
            else if ("btnFontABCV".Equals(tsb.Name))
            {
                tsb.RectColor = Color.DarkGray;
            }
            else if ("btnFontAlignLeft".Equals(tsb.Name))
            {
                tsb.RectColor = Color.DarkGray;
            }
            else if ("btnFontAlignRight".Equals(tsb.Name))
            {
                tsb.RectColor = Color.DarkGray;
            }
            else if ("btnFontBold".Equals(tsb.Name))
            {
                tsb.RectColor = Color.DarkGray;
            }
            else if ("btnFontCantered".Equals(tsb.Name))
            {
                tsb.RectColor = Color.DarkGray;
            }
            else if ("btnFontSub".Equals(tsb.Name))
            {
                tsb.FillColor = System.Drawing.Color.Transparent;
                tsb.Image = global::VelnoTix.Properties.Resources.ktFontSubNo;
            }
            else if ("btnFontSup".Equals(tsb.Name))
            {
                tsb.FillColor = System.Drawing.Color.Transparent;
                tsb.Image = global::VelnoTix.Properties.Resources.ktFontSupNo;
            }
            else if ("btnFontTilt".Equals(tsb.Name))
            {
                tsb.RectColor = Color.DarkGray;
            }
            else if ("btnFontUnderline".Equals(tsb.Name))
            {
                tsb.RectColor = Color.DarkGray;
            }
        }

    }
}
