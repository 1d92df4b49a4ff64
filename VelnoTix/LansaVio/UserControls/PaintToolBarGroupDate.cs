/*
 * Drives a side panel that edits one selected date/time drawing object on a DrawArea.
 * ChangeObjectContainer copies the object's date and time formats, datetime, system-time flag and
 * font settings into the controls while their change handlers are detached, then reattaches them
 * and remembers the area in notDrawArea. Later edits flow back two ways: date and time changes go
 * through BuildDateTime, which rewrites the first selected object as a DrawDatetime and rebuilds
 * its text, and font changes fill the shared fontFormat scratch object and hand it to
 * SetSelectionObjectsFontFormatNoFocus. Load must run first, since it fills most combo sources and
 * the font list. The date and time parts can each be switched off, but the label click handlers
 * refuse to switch off the last part still on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using VelnoTix.Properties;
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.Forms;
using Vellevia.Forms.LansaVioUI.Round;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using Vellevia.LibCore.Utils;

namespace VelnoTix.LansaVio.UserControls
{
    public partial class PaintToolBarGroupDate : UserControl
    {
        #region 列表

        /// <summary>
        /// Date format choices. Key and text are identical, and the selected text is used unchanged
        /// as a .NET custom format string for dataPicker, for DrawDatetime.DateFormat and for the
        /// initial preview text.
        /// </summary>
        private List<KeyValuePair<string, string>> Date = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("yyyy-MM-dd","yyyy-MM-dd"),
            new KeyValuePair<string, string>("yyyy-MM","yyyy-MM"),
            new KeyValuePair<string, string>("MM-dd","MM-dd"),
            new KeyValuePair<string, string>("yyyy/MM/dd","yyyy/MM/dd"),
            new KeyValuePair<string, string>("yyyy/MM","yyyy/MM"),
            new KeyValuePair<string, string>("MM/dd","MM/dd"),
            new KeyValuePair<string, string>("MM-dd-yyyy","MM-dd-yyyy"),
            new KeyValuePair<string, string>("dd-MM-yyyy","dd-MM-yyyy")
        };

        /// <summary>
        /// Time format choices, used the same way as Date. An empty time selection is stored on the
        /// object as "无", which GetDateTime and ChangeObjectContainer both read as time switched
        /// off.
        /// </summary>
        private List<KeyValuePair<string, string>> Time = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("HH:mm:ss","HH:mm:ss"),
            new KeyValuePair<string, string>("HH:mm","HH:mm"),
        };

        /// <summary>
        /// Effect labels for comboxFontStyle. Their index order is a contract: the FontEffect
        /// switch in ChangeObjectContainer and the index chain in
        /// ComboxFontStyle_SelectedChangedEvent both map index 0 to None through index 7 to
        /// ColorReverse, so reordering or inserting here needs the same change in both places.
        /// </summary>
        private List<KeyValuePair<string, string>> fontStyle = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("无效果","无效果"),
            new KeyValuePair<string, string>("渐阴影","渐阴影"),
            new KeyValuePair<string, string>("阴影","阴影"),
            new KeyValuePair<string, string>("水平","水平"),
            new KeyValuePair<string, string>("轮廓线","轮廓线"),
            new KeyValuePair<string, string>("包围线","包围线"),
            new KeyValuePair<string, string>("文字外框","文字外框"),
            new KeyValuePair<string, string>("颜色翻转","颜色翻转"),
        };

        /// <summary>
        /// Size choices. The key is what SelectedValue returns: NumFontSize_ValueChanged parses it
        /// with the invariant culture, and ChangeObjectContainer selects the entry whose parsed key
        /// equals the object's FontSize exactly, so a size of 34 selects the "34" entry while a
        /// size missing from this table leaves the previous selection showing.
        /// </summary>
        private List<KeyValuePair<string, string>> fontSize = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("29.6" ,"Auto"),
            new KeyValuePair<string, string>("14.4" ,"5"),
            new KeyValuePair<string, string>("17" ,"5.5"),
            new KeyValuePair<string, string>("19" ,"6.5"),
            new KeyValuePair<string, string>("21" ,"7.5"),
            new KeyValuePair<string, string>("27" ,"9"),
            new KeyValuePair<string, string>("34" ,"10.5"),
            new KeyValuePair<string, string>("36" ,"12"),
            new KeyValuePair<string, string>("40" ,"14"),
            new KeyValuePair<string, string>("43" ,"15"),
            new KeyValuePair<string, string>("46" ,"16"),
            new KeyValuePair<string, string>("53" ,"18"),
            new KeyValuePair<string, string>("64" ,"22"),
            new KeyValuePair<string, string>("70" ,"24"),
            new KeyValuePair<string, string>("73.6" ,"26"),
            new KeyValuePair<string, string>("101.6" ,"36"),
            new KeyValuePair<string, string>("118.4" ,"42"),
            new KeyValuePair<string, string>("203.2" ,"72"),
        };

        private int maxFontSize = 16;
        private int defantFontSize = 5;

        /// <summary>
        /// Character width percentages, listed from 100% down to 5% with no 15% entry. Load
        /// reverses this list in place before assigning it as the source, so at run time index 0 is
        /// "5%" and index 18 is "100%"; SetComboBoxCharWidth walks the same reversed list, so its
        /// indexes match the combo.
        /// </summary>
        private List<KeyValuePair<string, string>> fontWidth = new List<KeyValuePair<string, string>>()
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
        /// Arc angles offered for curved text. The combo holding them is shown only while the curve
        /// direction is active, and FontDegreesNum_ValueChanged converts the selected value
        /// straight to an int.
        /// </summary>
        private List<KeyValuePair<string, string>> fontDU = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("45","45"),
            new KeyValuePair<string, string>("60", "60"),
            new KeyValuePair<string, string>("90", "90"),
            new KeyValuePair<string, string>("120", "120"),
            new KeyValuePair<string, string>("135","135"),
            new KeyValuePair<string, string>("150","150"),
            new KeyValuePair<string, string>("180","180")
        };

        /// <summary>
        /// Shared scratch format. Every handler that uses it calls MakeEmpty before setting the one
        /// property it changes, so a property set by an earlier handler is not sent again with the
        /// next change.
        /// </summary>
        private FontFormat fontFormat = new FontFormat();
        /// <summary>
        /// The tooltip opened by BtnFont_MouseEffecting for a button that has a Tag;
        /// BtnFont_MouseEffected closes it and clears the field.
        /// </summary>
        private FrmAnchorTips frmTips = null;
        /// <summary>
        /// Mirrors the selected object's UseSystemTime. ChangeObjectContainer loads it,
        /// btnNowDate_BtnClick flips it, and BuildDateTime writes it back to the object.
        /// </summary>
        private bool sysUserTime = false;

        /// <summary>
        /// The draw area last passed to ChangeObjectContainer. It is stored whenever a non-null
        /// area arrives, even if that area's selection does not hold exactly one object, and most
        /// handlers return early while it is still null.
        /// </summary>
        private DrawArea notDrawArea = null;
        /// <summary>
        /// Re-entry guard shared by the character and line spacing handlers, so a NumChanged raised
        /// while a spacing format is being applied does not start a second apply.
        /// </summary>
        private bool isRefreshing = false;


        #endregion

        //20230808 添加初始化对字体字典的赋值
        public Dictionary<string, int> fontFamilyIndexDic = new Dictionary<string, int>();


        /// <summary>
        /// Builds the designer controls, gives the effect combo its source here rather than in
        /// Load, and wires the eight style and direction buttons to the shared hover handlers that
        /// manage the tooltip and the border or fill highlight.
        /// </summary>
        public PaintToolBarGroupDate()
        {
            InitializeComponent();

            comboxFontStyle.Source = fontStyle;

            btnFontABCB.MouseEffecting += BtnFont_MouseEffecting;
            btnFontABCB.MouseEffected += BtnFont_MouseEffected;

            btnFontABCH.MouseEffecting += BtnFont_MouseEffecting;
            btnFontABCH.MouseEffected += BtnFont_MouseEffected;

            btnFontABCV.MouseEffecting += BtnFont_MouseEffecting;
            btnFontABCV.MouseEffected += BtnFont_MouseEffected;

            btnFontBold.MouseEffecting += BtnFont_MouseEffecting;
            btnFontBold.MouseEffected += BtnFont_MouseEffected;

            btnFontSub.MouseEffecting += BtnFont_MouseEffecting;
            btnFontSub.MouseEffected += BtnFont_MouseEffected;

            btnFontSup.MouseEffecting += BtnFont_MouseEffecting;
            btnFontSup.MouseEffected += BtnFont_MouseEffected;

            btnFontTilt.MouseEffecting += BtnFont_MouseEffecting;
            btnFontTilt.MouseEffected += BtnFont_MouseEffected;

            btnFontUnderline.MouseEffecting += BtnFont_MouseEffecting;
            btnFontUnderline.MouseEffected += BtnFont_MouseEffected;
        }

        /// <summary>
        /// Runs when the control loads. The date and time combo handlers are not attached yet,
        /// because only ChangeObjectContainer attaches them, so selecting defaults here does not
        /// touch any drawing object.
        /// </summary>
        private void PaintToolBarGroupDate_Load(object sender, EventArgs e)
        {
            dataPicker.CustomFormat = "yyyy-MM-dd";
            comboxDate.Source = Date;
            // Index 1 selects "yyyy-MM" for dates and, below, "HH:mm" for times, the two formats
            // the first preview text is built from.
            comboxDate.SelectedIndex = 1;

            comboxTime.Source = Time;
            comboxTime.SelectedIndex = 1;

            // The preview joins the two formatted parts with no separator, so the year and month
            // are followed directly by a time such as 14:35. ChangeObjectContainer later replaces
            // this with the loaded object's own text.
            textDate.InputText = DateTime.Now.ToString(comboxDate.SelectedText);
            textDate.InputText+= DateTime.Now.ToString(comboxTime.SelectedText);

            // List.Reverse works in place, so fontWidth itself becomes ascending from 5% to 100%
            // before it is handed to the combo.
            fontWidth.Reverse();
            comboxFontWidth.TextAlign = ContentAlignment.MiddleCenter;
            comboxFontWidth.Source = fontWidth;

            comboxFontSize.TextAlign = ContentAlignment.MiddleCenter;
            comboxFontSize.Source = fontSize;

            comboxFontDU.TextAlign = ContentAlignment.MiddleCenter;
            comboxFontDU.Source = fontDU;
            // Default arc angle of 180 for the curve direction until a curved object is loaded.
            comboxFontDU.SelectedValue = "180"; 
            string strPath;
            MultiLanguage.LoadControlLanguage(this, MultiLanguage.DefaultLanguage, out strPath);
           
            // Fills the font combo last and preselects Arial; fontFamilyIndexDic is empty until
            // this call has run.
            InitToolStripComboBoxFontFamilies();
        }

        /// <summary>
        /// 实时日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNowDate_BtnClick(object sender, EventArgs e)
        {
            // Toggles real-time mode: the button shows a blue fill with white text while on and
            // the reverse while off. The pickers' Enabled state is not changed here;
            // ChangeObjectContainer sets it when an object is loaded.
            if (sysUserTime)
            {
                btnNowDate.FillColor= Color.White;
                btnNowDate.BtnForeColor = Color.FromArgb(8, 102, 222);
                sysUserTime = false;
            }
            else
            {
                btnNowDate.FillColor = Color.FromArgb(8, 102, 222);
                btnNowDate.BtnForeColor = Color.White;
                sysUserTime = true;
            }

            // Writes the new UseSystemTime flag, together with the current picker values and
            // formats, to the selected object.
            BuildDateTime();
        }

        /// <summary>
        /// 日期改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataPicker_ValueChanged(object sender, EventArgs e)
        {
            BuildDateTime();
        }
        
        /// <summary>
        /// 时间改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timePicker_ValueChanged(object sender, EventArgs e)
        {
            BuildDateTime();
        }

        /// <summary>
        /// 收缩伸展事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRetract_BtnClick(object sender, EventArgs e)
        {
            // Folds or unfolds the form's direct child named "panelRightAttribute"; controls
            // nested deeper are not searched. A width of 50 or less counts as folded.
            Form tempForm = FindForm();
            for (int i = 0; i < tempForm.Controls.Count; i++)
            {
                if ("panelRightAttribute".Equals(tempForm.Controls[i].Name))
                {
                    // Folded, so unfold: shift 270 left and restore the width of 299 that matches
                    // this control's designer size. The other branch folds by shifting 270 right
                    // and shrinking to 40, so a panel at X 1000 moves to 1270 and comes back to
                    // 1000 on the next click.
                    if (tempForm.Controls[i].Size.Width <= 50)
                    {
                        btnRetract.Image = Resources.ktCommonExpand;
                        tempForm.Controls[i].Location = new System.Drawing.Point(tempForm.Controls[i].Location.X - 270, tempForm.Controls[i].Location.Y);
                        tempForm.Controls[i].Size = new System.Drawing.Size(299, tempForm.Controls[i].Height);
                    }
                    else
                    {
                        btnRetract.Image = Resources.ktShouqi;
                        tempForm.Controls[i].Location = new System.Drawing.Point(tempForm.Controls[i].Location.X + 270, tempForm.Controls[i].Location.Y);
                        tempForm.Controls[i].Size = new System.Drawing.Size(40, tempForm.Controls[i].Height);
                    }
                }
            }
        }

        /// <summary>
        /// 传入绘图
        /// </summary>
        /// <param name="drawArea"></param>
        public void ChangeObjectContainer(DrawArea drawArea)
        {
            // Loads the selected object into the panel. A null area changes nothing; any other
            // area becomes notDrawArea first, but the controls are refreshed only when exactly one
            // object is selected.
            if (drawArea != null)
            {
                notDrawArea = drawArea;
                if (drawArea.SelectionObjects.Count == 1)
                {
                    DrawDatetime drawDateTime = drawArea.SelectionObjects[0] as DrawDatetime;

                    // Every change handler is detached before the controls are filled, so the
                    // assignments below do not write half-loaded values back to the object.
                    // Removing a handler that is not attached is a no-op, and the matching +=
                    // calls at the end keep each handler attached once.
                    dataPicker.ValueChanged -= dataPicker_ValueChanged;
                    timePicker.ValueChanged -= timePicker_ValueChanged;

                    comboxDate.SelectedChangedEvent -= ComboxDate_SelectedChangedEvent;
                    comboxTime.SelectedChangedEvent -= ComboxTime_SelectedChangedEvent;

                    comboxFont.SelectedChangedEvent -= ComboxFont_SelectedChangedEvent;
                    comboxFontSize.SelectedChangedEvent -= NumFontSize_ValueChanged;
                    comboxFontWidth.SelectedChangedEvent -= NumFontWidth_ValueChanged;
                    numFontSpac.NumChanged -= NumFontSpac_NumChanged;
                    numRowSpac.NumChanged -= NumRowSpac_NumChanged;
                    comboxFontStyle.SelectedChangedEvent -= ComboxFontStyle_SelectedChangedEvent;
                    comboxFontDU.SelectedChangedEvent -= FontDegreesNum_ValueChanged;

                    // An empty DateFormat means the date part is off: picker, combo and icon show
                    // it as off, and labelDataIcon.Tag holds the on/off state that labDate1_Click
                    // reads.
                    comboxDate.SelectedValue = drawDateTime.DateFormat;

                    if (string.IsNullOrEmpty(drawDateTime.DateFormat))
                    {
                        labelDataIcon.Image = Resources.ktDateIcon;
                        dataPicker.Enabled = false;
                        comboxDate.Enabled = false;
                        labelDataIcon.Tag = false;
                    }
                    else
                    {
                        dataPicker.Enabled = true;
                        comboxDate.Enabled = true;
                        labelDataIcon.Image = Resources.ktDataIconSelect;
                        labelDataIcon.Tag = true;
                    }

                    // Time is off when TimeFormat is empty or equals the "无" marker that
                    // BuildDateTime stores for an empty time selection.
                    if (string.IsNullOrEmpty(drawDateTime.TimeFormat) || drawDateTime.TimeFormat=="无")
                    {
                        timePicker.Enabled = false;
                        comboxTime.Enabled = false;
                        labelTimeIcon.Image = Resources.ktDateIcon;
                        labelTimeIcon.Tag = false;
                    }
                    else
                    {
                        timePicker.Enabled = true;
                        comboxTime.Enabled = true;
                        labelTimeIcon.Image = Resources.ktDataIconSelect;
                        labelTimeIcon.Tag = true;
                    }

                    // This block runs after the format checks, so it decides both pickers' Enabled
                    // state while the combos keep what the format checks set. For example, an
                    // empty DateFormat with UseSystemTime false leaves comboxDate disabled but
                    // dataPicker enabled.
                    sysUserTime = drawDateTime.UseSystemTime;
                    if (!drawDateTime.UseSystemTime)
                    {
                        timePicker.Enabled = true;
                        dataPicker.Enabled = true;
                        btnNowDate.FillColor = Color.White;
                        btnNowDate.BtnForeColor = Color.FromArgb(8, 102, 222);
                    }
                    else
                    {
                        timePicker.Enabled = false;
                        dataPicker.Enabled = false;
                        btnNowDate.FillColor = Color.FromArgb(8, 102, 222);
                        btnNowDate.BtnForeColor = Color.White;
                    }

                    comboxTime.SelectedValue = drawDateTime.TimeFormat;

                    // Shows the object's stored text with NUL characters removed; an object
                    // without text gets today's date in yyyy-MM-dd instead.
                    if (!string.IsNullOrEmpty(drawDateTime.Text))
                    {
                        textDate.InputText = drawDateTime.Text.Replace("\0", "");
                    }
                    else
                    {
                        textDate.InputText = DateTime.Now.ToString("yyyy-MM-dd");
                    }

                    dataPicker.CustomFormat = drawDateTime.DateFormat;
                    dataPicker.Format = DateTimePickerFormat.Custom;

                    timePicker.ShowUpDown = true;
                    // With time off there is no format to show, so the picker falls back to
                    // HH:mm:ss and the current clock time; otherwise it shows the object's
                    // Datetime in the object's TimeFormat.
                    timePicker.CustomFormat = drawDateTime.TimeFormat == "无" ? "HH:mm:ss" : drawDateTime.TimeFormat;
                    timePicker.Format = DateTimePickerFormat.Custom;

                    timePicker.Text = drawDateTime.TimeFormat == "无" ? DateTime.Now.ToString("HH:mm:ss") : ((DrawDatetime)drawArea.SelectionObjects[0]).Datetime.ToString(drawDateTime.TimeFormat);
                    dataPicker.Text = drawDateTime.Datetime.ToString(drawDateTime.DateFormat);


                    // Font name and size are matched against the combo sources; a size is selected
                    // only on an exact numeric match with a fontSize key, as in the fontSize
                    // field's example.
                    comboxFont.SelectedValue = drawDateTime.FontFormat.FontName;
                    for (int i = 0; i < fontSize.Count; i++)
                    {
                        if (Convert.ToDouble(fontSize[i].Key, CultureInfo.InvariantCulture) == drawDateTime.FontSize)
                        {
                            comboxFontSize.SelectedValue = fontSize[i].Key;
                            break;
                        }
                    }

                    // Both spacing boxes take the object's values; their NumChanged handlers are
                    // detached at this point, so no spacing is reapplied to the object.
                    numFontSpac.Num = drawDateTime.FontFormat.CharacterSpacing.Value;
                    numRowSpac.Num = drawDateTime.FontFormat.LineSpacing.Value;

                    // All three direction buttons are reset first so only the one matching
                    // Direction ends up highlighted. Bold, italic and underline each take their
                    // checked state from a nullable flag, with a missing value treated as off.
                    ClearBtnABCFontFormat();

                    if (drawDateTime.FontFormat.Bold.HasValue && drawDateTime.FontFormat.Bold.Value)
                    {
                        btnFontBold.IsChecked = true;
                        btnFontBold.FillColor = Color.FromArgb(8, 102, 222);
                        btnFontBold.Image = Resources.ktFontBold;
                    }
                    else
                    {
                        btnFontBold.IsChecked = false;
                        btnFontBold.FillColor = Color.Transparent;
                        btnFontBold.Image = Resources.ktFontBoldNo;
                    }

                    if (drawDateTime.FontFormat.Italic.HasValue && drawDateTime.FontFormat.Italic.Value)
                    {
                        btnFontTilt.IsChecked = true;
                        btnFontTilt.FillColor = Color.FromArgb(8, 102, 222);
                        btnFontTilt.Image = Resources.ktFontTilt;
                    }
                    else
                    {
                        btnFontTilt.IsChecked = false;
                        btnFontTilt.FillColor = Color.Transparent;
                        btnFontTilt.Image = Resources.ktFontTiltNo;
                    }

                    if (drawDateTime.FontFormat.Underline.HasValue && drawDateTime.FontFormat.Underline.Value)
                    {
                        btnFontUnderline.IsChecked = true;
                        btnFontUnderline.FillColor = Color.FromArgb(8, 102, 222);
                        btnFontUnderline.Image = Resources.ktFontUnderline;
                    }
                    else
                    {
                        btnFontUnderline.IsChecked = false;
                        btnFontUnderline.FillColor = Color.Transparent;
                        btnFontUnderline.Image = Resources.ktFontUnderLineNo;
                    }

                    if (drawDateTime.Direction == DrawText.TextDirections.Horizontal)
                    {
                        comboxFontDU.Visible = false;
                        btnFontABCH.FillColor = Color.FromArgb(8, 102, 222);
                        btnFontABCH.Image = Resources.ktABCHorizontal;
                    }
                    else if (drawDateTime.Direction == DrawText.TextDirections.Vertical)
                    {
                        comboxFontDU.Visible = false;
                        btnFontABCV.FillColor = Color.FromArgb(8, 102, 222);
                        btnFontABCV.Image = Resources.ktVertical;
                    }
                    else if (drawDateTime.Direction == DrawText.TextDirections.Curve)
                    {
                        // Only the curve direction shows the angle combo, loaded with the object's
                        // ArcAngle in string form such as "135".
                        comboxFontDU.SelectedValue = drawDateTime.ArcAngle.ToString();
                        comboxFontDU.Visible = true;
                        btnFontABCB.FillColor = Color.FromArgb(8, 102, 222);
                        btnFontABCB.Image = Resources.ktBend;
                    }

                    // Selects the width entry equal to CharWidth times 100, so a CharWidth of 0.75
                    // selects "75%".
                    SetComboBoxCharWidth(drawDateTime.CharWidth);

                    //根据字体样式设置效果
                    switch (drawDateTime.FontFormat.Effect)
                    {
                        // Each FontEffect maps to its position in the fontStyle list; an effect
                        // without a case leaves the previous selection showing.
                        case FontEffect.None:
                            comboxFontStyle.SelectedIndex = 0;
                            break;
                        case FontEffect.Faded:
                            comboxFontStyle.SelectedIndex = 1;
                            break;
                        case FontEffect.InOutlinedLine:
                            comboxFontStyle.SelectedIndex = 2;
                            break;
                        case FontEffect.Embossed:
                            comboxFontStyle.SelectedIndex = 3;
                            break;
                        case FontEffect.OutlinedBorders:
                            comboxFontStyle.SelectedIndex = 4;
                            break;
                        case FontEffect.Surrounded:
                            comboxFontStyle.SelectedIndex = 5;
                            break;
                        case FontEffect.BorderAroundCharacters:
                            comboxFontStyle.SelectedIndex = 6;
                            break;
                        case FontEffect.ColorReverse:
                            comboxFontStyle.SelectedIndex = 7;
                            break;
                    }

                    // Handlers are reattached only after every control holds the object's values,
                    // so from here on user edits write back to the selection.
                    dataPicker.ValueChanged += dataPicker_ValueChanged;
                    timePicker.ValueChanged += timePicker_ValueChanged;
                    comboxDate.SelectedChangedEvent += ComboxDate_SelectedChangedEvent;
                    comboxTime.SelectedChangedEvent += ComboxTime_SelectedChangedEvent;

                    comboxFontDU.SelectedChangedEvent += FontDegreesNum_ValueChanged;

                    comboxFont.SelectedChangedEvent += ComboxFont_SelectedChangedEvent;
                    numFontSpac.NumChanged += NumFontSpac_NumChanged;
                    numRowSpac.NumChanged += NumRowSpac_NumChanged;
                    comboxFontStyle.SelectedChangedEvent += ComboxFontStyle_SelectedChangedEvent;
                    comboxFontWidth.SelectedChangedEvent += NumFontWidth_ValueChanged;
                    comboxFontSize.SelectedChangedEvent += NumFontSize_ValueChanged;
                }
            }
        }

        private void ComboxTime_SelectedChangedEvent(object sender, EventArgs e)
        {
            // The picker switches to the chosen format before BuildDateTime stores that same
            // format on the object, keeping the picker display and the object's TimeFormat in
            // step.
            timePicker.CustomFormat = comboxTime.SelectedText.ToString();
            timePicker.Format = DateTimePickerFormat.Custom;

            BuildDateTime();
        }

        private void ComboxDate_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Same as the time handler: the picker takes the chosen date format, then
            // BuildDateTime stores it as the object's DateFormat.
            dataPicker.CustomFormat = comboxDate.SelectedText.ToString();
            dataPicker.Format = DateTimePickerFormat.Custom;

            BuildDateTime();
        }

        private void BuildDateTime()
        {
            // Rebuilds the first selected object from the panel. It needs a stored area with at
            // least one selected object and returns quietly otherwise, which covers picker events
            // raised before ChangeObjectContainer has run.
            if (notDrawArea == null)
                return;

            if (notDrawArea.SelectionObjects.Count <= 0)
                return;

            // The first selection is treated as a DrawDatetime; its Datetime comes from
            // GetDateTime, and its separator is cleared before the text is rebuilt.
            DrawDatetime drawDateTime = notDrawArea.SelectionObjects[0] as DrawDatetime;
            drawDateTime.Datetime = GetDateTime();
            drawDateTime.SplitChar = "";
            drawDateTime.UseSystemTime = sysUserTime;
            drawDateTime.DateFormat = comboxDate.SelectedText.ToString();
            // An empty time selection is stored as "无", the marker that ChangeObjectContainer and
            // GetDateTime read as time off.
            drawDateTime.TimeFormat = comboxTime.SelectedText.ToString() == "" ? "无" : comboxTime.SelectedText.ToString();
            // BuildDatetimeStr regenerates the object's Text. The preview is updated only when
            // that text is non-empty, with NUL characters stripped; otherwise the previous preview
            // stays.
            drawDateTime.BuildDatetimeStr(true);
            if (!string.IsNullOrEmpty(drawDateTime.Text))
            {
                textDate.InputText = drawDateTime.Text.Replace("\0", "");
            }

             // Repaints so the rebuilt text appears on the canvas.
             notDrawArea.Invalidate();
        }

        private DateTime GetDateTime()
        {
            // Combines the date picker's year, month and day with only the time fields the current
            // format uses; unused fields stay 0. With 14:35:20 in the picker, "HH:mm" yields
            // 14:35:00, "HH:mm:ss" yields 14:35:20, and "无" or an empty selection that matches no
            // case yields midnight.
            DateTime selfDefineTime = new DateTime();
            DateTime dt_tmp = DateTime.Now;

            int year = dataPicker.Value.Year;
            int month = dataPicker.Value.Month;
            int day = dataPicker.Value.Day;

            int minute = 0;
            int second = 0;
            int hour = 0;

            if (comboxTime.SelectedText.ToString() != "无")
            {
                string[] time = timePicker.Text.Split(':');
                switch (comboxTime.SelectedText.ToString())
                {
                    case "HH:mm:ss":
                        hour = timePicker.Value.Hour;
                        minute = timePicker.Value.Minute;
                        second = timePicker.Value.Second;
                        break;
                    case "HH:mm":
                        hour = timePicker.Value.Hour;
                        minute = timePicker.Value.Minute;
                        break;
                    case "mm:ss":
                        minute = timePicker.Value.Minute;
                        second = timePicker.Value.Second;
                        break;
                }
            }

            // The value is rebuilt from its parts, so any milliseconds carried by the pickers are
            // dropped.
            selfDefineTime = new DateTime(
                year,
                    month,
                    day,
                    hour,
                    minute,
                    second
                );

            return selfDefineTime;
        }

        /// <summary>
        /// 收起文本样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labShouqi_Click(object sender, EventArgs e)
        {
            // Hides or shows the text-style panel. When hidden, panel2 moves up into panel1's
            // place; when shown again, panel1 takes panel2's current position, which is its own
            // old one, and panel2 moves to y 630, 17 pixels above its designer position of 647.
            if (panel1.Visible)
            {
                labShouqi.Image = Resources.ktTextIcon;
                panel1.Visible = false;
                panel2.Location = panel1.Location;
            }
            else
            {
                labShouqi.Image = Resources.kt;
                panel1.Visible = true;
                panel1.Location = panel2.Location;
                panel2.Location = new Point(7,630);
            }
        }
        
        /// <summary>
        /// 字体改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboxFont_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Applies the chosen font name to the selection, together with the size read from the
            // first selected object as a DrawText.
            if (notDrawArea == null)
                return;
            if (notDrawArea.SelectionObjects.Count <= 0)
                return;

            string strFont = comboxFont.SelectedText;
            fontFormat.MakeEmpty();
            fontFormat.FontName = strFont;
            
            if (notDrawArea.SelectionObjects.Count > 0)
                fontFormat.FontSize = (float)(notDrawArea.SelectionObjects[0] as DrawText).FontSize;
            
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }

        /// <summary>
        /// 字体大小改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null)
                return;
            if (notDrawArea.SelectionObjects.Count <= 0)
                return;

            string strFontSize = "";
            if (fontSize != null)
            {
                strFontSize = comboxFontSize.SelectedValue;
            }

            // SelectedValue is a fontSize key. On a parse failure TryParse writes 0 over the 12
            // default, and anything below 8 is raised to 8, so "14.4" applies 14.4 while an
            // unparsable value applies 8.
            float strFontSizeVal = 12;
            float.TryParse(strFontSize, NumberStyles.Float, CultureInfo.InvariantCulture, out strFontSizeVal);
            if (strFontSizeVal < 8) strFontSizeVal = 8;
            fontFormat.MakeEmpty();
            fontFormat.FontSize = strFontSizeVal;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }

        /// <summary>
        /// 字宽改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumFontWidth_ValueChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null)
                return;
            if (notDrawArea.SelectionObjects.Count <= 0)
                return;

            // Strips the percent sign and scales to a fraction, so "75%" sets CharWidth 0.75. This
            // writes CharWidth on the first selected object only and calls ApplyChanged before
            // repainting, instead of going through fontFormat like the other font handlers.
            float temp = 1f;
            if (float.TryParse(comboxFontWidth.SelectedValue.ToString().Replace("%", ""), out temp))
            {
                notDrawArea.SelectionObjects[0].CharWidth = temp / 100f;
                notDrawArea.SelectionObjects[0].ApplyChanged();
                notDrawArea.Invalidate();
            }
        }

        /// <summary>
        /// 字间距改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumFontSpac_NumChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null)
                return;
            if (notDrawArea.SelectionObjects.Count <= 0)
                return;

            // Spacing is applied only when the first selection is a DrawText; otherwise the change
            // is ignored.
            DrawText drawText = notDrawArea.FirstSelectionObject as DrawText;
            if (drawText == null)
                return;

            try
            {
                if (isRefreshing)
                    return;

                isRefreshing = true;

                // InEdit is cleared on the first selected text before its spacing format is
                // applied.
                drawText.InEdit = false;
                fontFormat.MakeEmpty();
                // The (int) cast truncates the box's decimal toward zero, so 2.7 becomes 2.
                fontFormat.CharacterSpacing = (int)numFontSpac.Num;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            }
            catch
            {

            }
            finally
            {
                // Exceptions from the apply step are discarded, and this block clears the guard on
                // every exit, including the early return above.
                isRefreshing = false;
            }
        }

        /// <summary>
        /// 行间距改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumRowSpac_NumChanged(object sender, EventArgs e)
        {
            // Same flow as NumFontSpac_NumChanged, but sets LineSpacing from numRowSpac, which the
            // designer keeps hidden.
            if (notDrawArea == null)
                return;
            if (notDrawArea.SelectionObjects.Count <= 0)
                return;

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
            catch
            {

            }
            finally
            {
                isRefreshing = false;
            }
        }

        /// <summary>
        /// 文字样式改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboxFontStyle_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Each index sends the matching FontEffect, in fontStyle order, through the shared
            // fontFormat. This handler is attached only inside ChangeObjectContainer, after
            // notDrawArea has been set.
            if (comboxFontStyle.SelectedIndex == 0)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.None;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0)
                {
                    // DrawArrangeText objects also get ApplyChanged and an explicit repaint after
                    // the effect is set; other object types rely on the format call alone.
                    if (notDrawArea.SelectionObjects[0] is DrawArrangeText)
                    {
                        notDrawArea.SelectionObjects[0].ApplyChanged();
                        notDrawArea.Invalidate();
                    }
                }
            }
            else if (comboxFontStyle.SelectedIndex == 1)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.Faded;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0)
                {
                    if (notDrawArea.SelectionObjects[0] is DrawArrangeText)
                    {
                        notDrawArea.SelectionObjects[0].ApplyChanged();
                        notDrawArea.Invalidate();
                    }
                }
            }
            else if (comboxFontStyle.SelectedIndex == 2)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.InOutlinedLine;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0)
                {
                    if (notDrawArea.SelectionObjects[0] is DrawArrangeText)
                    {
                        notDrawArea.SelectionObjects[0].ApplyChanged();
                        notDrawArea.Invalidate();
                    }
                }
            }
            else if (comboxFontStyle.SelectedIndex == 3)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.Embossed;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0)
                {
                    if (notDrawArea.SelectionObjects[0] is DrawArrangeText)
                    {
                        notDrawArea.SelectionObjects[0].ApplyChanged();
                        notDrawArea.Invalidate();
                    }
                }
            }
            else if (comboxFontStyle.SelectedIndex == 4)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.OutlinedBorders;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0)
                {
                    if (notDrawArea.SelectionObjects[0] is DrawArrangeText)
                    {
                        notDrawArea.SelectionObjects[0].ApplyChanged();
                        notDrawArea.Invalidate();
                    }
                }
            }
            else if (comboxFontStyle.SelectedIndex == 5)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.Surrounded;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0)
                {
                    if (notDrawArea.SelectionObjects[0] is DrawArrangeText)
                    {
                        notDrawArea.SelectionObjects[0].ApplyChanged();
                        notDrawArea.Invalidate();
                    }
                }
            }
            else if (comboxFontStyle.SelectedIndex == 6)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.BorderAroundCharacters;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0)
                {
                    if (notDrawArea.SelectionObjects[0] is DrawArrangeText)
                    {
                        notDrawArea.SelectionObjects[0].ApplyChanged();
                        notDrawArea.Invalidate();
                    }
                }
            }
            else if (comboxFontStyle.SelectedIndex == 7)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.ColorReverse;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
                if (notDrawArea.SelectionObjects.Count > 0)
                {
                    if (notDrawArea.SelectionObjects[0] is DrawArrangeText)
                    {
                        notDrawArea.SelectionObjects[0].ApplyChanged();
                        notDrawArea.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Finds the fontWidth entry whose percentage equals scale times 100, rounded by
        /// Convert.ToInt32, and selects it, so 0.75 selects "75%" at index 13 of the reversed list.
        /// A scale with no matching entry, such as 0.15, leaves the current selection.
        /// </summary>
        private void SetComboBoxCharWidth(float scale = 1)
        {
            for (int i = 0; i < fontWidth.Count; i++)
            {
                string temp = fontWidth[i].Key.ToString().Replace("%", "");
                int val = 1;
                if (int.TryParse(temp, out val))
                {
                    if (val == Convert.ToInt32(scale * 100))
                    {
                        comboxFontWidth.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        private void InitToolStripComboBoxFontFamilies()
        {
            // 获取系统中所有可用的字体家族
            System.Drawing.FontFamily[] fontFamilies = CommonUtil.GetLansaVioFontFamily();
            // CommonUtil.GetLansaVioFontFamily supplies the fonts; only their family names are
            // used.
            List<string> allFonts = fontFamilies.Select(g => g.Name).ToList();

            List<KeyValuePair<string, string>> allFontFamilies = new List<KeyValuePair<string, string>>();

            // 遍历所有字体家族，并将它们添加到下拉列表中
            for (int i = 0; i < allFonts.Count; i++)
            {
                string fontName = allFonts[i];
                // Each Arial entry is put at the front and every other name appended, so names B,
                // Arial, C become Arial, B, C. Because Insert shifts earlier entries, indexes are
                // known only after this loop, which is why the dictionary is filled in a second
                // pass.
                if (fontName.Equals("Arial"))
                {
                    // 将名称为Arial的字体对象添加到列表的开头
                    allFontFamilies.Insert(0, new KeyValuePair<string, string>(fontName, fontName));
                }
                else
                {
                    // 将其他字体对象添加到列表的末尾
                    allFontFamilies.Add(new KeyValuePair<string, string>(fontName, fontName));
                }
            }
            // A duplicate name keeps its last position in allFontFamilies.
            for (int i = 0; i < allFontFamilies.Count; i++)
            {
                fontFamilyIndexDic[allFontFamilies[i].Key] = i;
            }

            // The combo source and the dictionary share the same order, so a dictionary index can
            // be used directly as SelectedIndex.
            comboxFont.Source = allFontFamilies;
            SetComboBoxFamily("Arial");
        }

        private void SetComboBoxFamily(string fontName)
        {
            // Selects the named font, or the first entry, which is Arial when it is installed, for
            // an unknown name.
            if (fontFamilyIndexDic.ContainsKey(fontName))
            {
                comboxFont.SelectedIndex = fontFamilyIndexDic[fontName];
            }
            else
            {
                comboxFont.SelectedIndex = 0;
            }
           
        }

        /// <summary>
        /// 日期点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labDate1_Click(object sender, EventArgs e)
        {
            
            // labelDataIcon.Tag holds the date on/off state; Convert.ToBoolean accepts both the
            // designer's "true"/"false" strings and the bool values set in code. Switching the
            // date off is refused while time is off, so a click cannot switch off the last part
            // still on.
            if (Convert.ToBoolean(labelDataIcon.Tag))
            {
                if (!Convert.ToBoolean(labelTimeIcon.Tag))
                {
                    return;
                }
                // Disables the date controls and resets the picker to yyyy-MM-dd while it is off.
                dataPicker.Enabled = false;
                comboxDate.Enabled = false;
                labelDataIcon.Image = Resources.ktDateIcon;
                dataPicker.CustomFormat = "yyyy-MM-dd";
                dataPicker.Format = DateTimePickerFormat.Custom;

                labelDataIcon.Tag = false;
                // Clearing the combo and rebuilding stores the cleared date format on the object;
                // ChangeObjectContainer reads an empty DateFormat as date off.
                comboxDate.SelectedValue = "";

                BuildDateTime();
            }
            else
            {
                dataPicker.Enabled = true;
                comboxDate.Enabled = true;
                labelDataIcon.Image = Resources.ktDataIconSelect;

                labelDataIcon.Tag = true;
                // Switching back on restores yyyy-MM-dd as the format and rebuilds the object with
                // it.
                comboxDate.SelectedValue = "yyyy-MM-dd";
                BuildDateTime();
            }
        }

        /// <summary>
        /// 时间点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelTime_Click(object sender, EventArgs e)
        {
            // Mirror of labDate1_Click for the time part: switching time off is refused while the
            // date part is off.
            if (Convert.ToBoolean(labelTimeIcon.Tag))
            {
                if (!Convert.ToBoolean(labelDataIcon.Tag))
                {
                    return;
                }
                timePicker.Enabled = false;
                comboxTime.Enabled = false;
                labelTimeIcon.Image = Resources.ktDateIcon;

                labelTimeIcon.Tag = false;
                comboxTime.SelectedValue = "";

                timePicker.ShowUpDown = true;
                // The time picker keeps an empty custom format while time is off, and
                // BuildDateTime stores "无" when the cleared combo text is empty.
                timePicker.CustomFormat = "";
                timePicker.Format = DateTimePickerFormat.Custom;

                BuildDateTime();
            }
            else
            {
                timePicker.Enabled = true;
                comboxTime.Enabled = true;
                labelTimeIcon.Image = Resources.ktDataIconSelect;

                labelTimeIcon.Tag = true;
                // Re-enabling sets HH:mm:ss; the format used before switching off is not kept
                // anywhere.
                comboxTime.SelectedValue = "HH:mm:ss";
                BuildDateTime();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Runs on every resize of this control; the panel's Region is dropped first so the
            // call below starts from an unclipped panel.
            panel.Region = null;
            RoundOK.SetWindowR(panel);
        }


        #region 文字样式事件
        /// <summary>
        /// 鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFont_MouseEffecting(object sender, EventArgs e)
        {
            // Hover start for the style and direction buttons. A tooltip opens to the right only
            // for buttons that have a Tag, here bold, italic, underline, superscript and
            // subscript, and shows the Tag text.
            BtnImg btn = (sender as BtnImg);

            if (btn.Tag != null)
            {
                frmTips = FrmAnchorTips.ShowTips(btn, btn.Tag.ToString(), AnchorTipsLocation.RIGHT, Color.FromArgb(217, 217, 217), Color.Black, null, 10, -1, true);
            }

            // Most buttons get a blue border on hover; superscript and subscript instead get a
            // blue fill and their highlighted image, which BtnFont_MouseEffected reverts.
            if ("btnFontABCB".Equals(btn.Name))
            {
                btn.RectColor = Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontABCH".Equals(btn.Name))
            {
                btn.RectColor = Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontABCV".Equals(btn.Name))
            {
                btn.RectColor = Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontAlignLeft".Equals(btn.Name))
            {
                btn.RectColor = Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontAlignRight".Equals(btn.Name))
            {
                btn.RectColor = Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontBold".Equals(btn.Name))
            {
                btn.RectColor = Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontCantered".Equals(btn.Name))
            {
                btn.RectColor = Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontSub".Equals(btn.Name))
            {
                btn.FillColor = Color.FromArgb(8, 102, 222);
                btn.Image = Resources.ktFontSub;
            }
            else if ("btnFontSup".Equals(btn.Name))
            {
                btn.FillColor = Color.FromArgb(8, 102, 222);
                btn.Image = Resources.ktFontSup;
            }
            else if ("btnFontTilt".Equals(btn.Name))
            {
                btn.RectColor = Color.FromArgb(8, 102, 222);
            }
            else if ("btnFontUnderline".Equals(btn.Name))
            {
                btn.RectColor = Color.FromArgb(8, 102, 222);
            }
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFont_MouseEffected(object sender, EventArgs e)
        {
            BtnImg btn = (sender as BtnImg);

            // Closes the open tooltip if it is still alive, then restores the grey border or, for
            // superscript and subscript, the transparent fill and plain image.
            if (frmTips != null)
            {
                if (!frmTips.IsDisposed)
                {
                    frmTips.Close();
                    frmTips = null;
                }
            }

            if ("btnFontABCB".Equals(btn.Name))
            {
                btn.RectColor = Color.DarkGray;
            }
            else if ("btnFontABCH".Equals(btn.Name))
            {
                btn.RectColor = Color.DarkGray;
            }
            else if ("btnFontABCV".Equals(btn.Name))
            {
                btn.RectColor = Color.DarkGray;
            }
            else if ("btnFontAlignLeft".Equals(btn.Name))
            {
                btn.RectColor = Color.DarkGray;
            }
            else if ("btnFontAlignRight".Equals(btn.Name))
            {
                btn.RectColor = Color.DarkGray;
            }
            else if ("btnFontBold".Equals(btn.Name))
            {
                btn.RectColor = Color.DarkGray;
            }
            else if ("btnFontCantered".Equals(btn.Name))
            {
                btn.RectColor = Color.DarkGray;
            }
            else if ("btnFontSub".Equals(btn.Name))
            {
                btn.FillColor = Color.Transparent;
                btn.Image = Resources.ktFontSubNo;
            }
            else if ("btnFontSup".Equals(btn.Name))
            {
                btn.FillColor = Color.Transparent;
                btn.Image = Resources.ktFontSupNo;
            }
            else if ("btnFontTilt".Equals(btn.Name))
            {
                btn.RectColor = Color.DarkGray;
            }
            else if ("btnFontUnderline".Equals(btn.Name))
            {
                btn.RectColor = Color.DarkGray;
            }
        }
        #endregion

        #region 按钮点击事件
        /// <summary>
        /// 横向点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFontABCH_BtnClick(object sender, EventArgs e)
        {
            // The three direction buttons act as a radio group: all are reset, the clicked one is
            // highlighted, and the angle combo shows only for the curve.
            ClearBtnABCFontFormat();
            btnFontABCH.FillColor = Color.FromArgb(8, 102, 222);
            comboxFontDU.Visible = false;
            btnFontABCH.Image = Resources.ktABCHorizontal;
            // Only the last argument differs between the three direction buttons: 0 here, 1 for
            // vertical, 2 for curve.
            notDrawArea.SetTextOrientation(0, 0, 0);
        }

        /// <summary>
        /// 纵向点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFontABCV_BtnClick(object sender, EventArgs e)
        {
            ClearBtnABCFontFormat();
            btnFontABCV.FillColor = Color.FromArgb(8, 102, 222);
            comboxFontDU.Visible = false;
            btnFontABCV.Image = Resources.ktVertical;
            notDrawArea.SetTextOrientation(0, 0, 1);
        }

        /// <summary>
        /// 弧形点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFontABCB_BtnClick(object sender, EventArgs e)
        {
            ClearBtnABCFontFormat();
            btnFontABCB.FillColor = Color.FromArgb(8, 102, 222);
            comboxFontDU.Visible = true;
            btnFontABCB.Image = Resources.ktBend;
            notDrawArea.SetTextOrientation(0, 0, 2);
        }

        /// <summary>
        /// 加粗选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFontBold_BtnClick(object sender, EventArgs e)
        {
            if (notDrawArea == null)
                return;
            if (notDrawArea.SelectionObjects.Count <= 0)
                return;

            // The button's look is set from its state before the flip, then IsChecked is flipped
            // and the new value sent as Bold, so an unchecked button turns blue, becomes checked
            // and applies Bold = true.
            if (!btnFontBold.IsChecked)
            {
                btnFontBold.FillColor = Color.FromArgb(8, 102, 222);
                btnFontBold.Image = Resources.ktFontBold;
            }
            else
            {
                btnFontBold.FillColor = Color.Transparent;
                btnFontBold.Image = Resources.ktFontBoldNo;
            }
            fontFormat.MakeEmpty();
            btnFontBold.IsChecked = !btnFontBold.IsChecked;
            fontFormat.Bold = btnFontBold.IsChecked;

            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }

        /// <summary>
        /// 倾斜选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFontTilt_BtnClick(object sender, EventArgs e)
        {
            if (notDrawArea == null)
                return;
            if (notDrawArea.SelectionObjects.Count <= 0)
                return;

            // Same toggle pattern as btnFontBold_BtnClick, applied to Italic.
            if (!btnFontTilt.IsChecked)
            {
                btnFontTilt.FillColor = Color.FromArgb(8, 102, 222);
                btnFontTilt.Image = Resources.ktFontTilt;
            }
            else
            {
                btnFontTilt.FillColor = Color.Transparent;
                btnFontTilt.Image = Resources.ktFontTiltNo;
            }
            fontFormat.MakeEmpty();
            btnFontTilt.IsChecked = !btnFontTilt.IsChecked;
            fontFormat.Italic = btnFontTilt.IsChecked;

            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }

        /// <summary>
        /// 下划线选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFontUnderline_BtnClick(object sender, EventArgs e)
        {
            if (notDrawArea == null)
                return;
            if (notDrawArea.SelectionObjects.Count <= 0)
                return;
            
            // Same toggle pattern as btnFontBold_BtnClick, applied to Underline.
            if (!btnFontUnderline.IsChecked)
            {
                btnFontUnderline.FillColor = Color.FromArgb(8, 102, 222);
                btnFontUnderline.Image = Resources.ktFontUnderline;
            }
            else
            {
                btnFontUnderline.FillColor = Color.Transparent;
                btnFontUnderline.Image = Resources.ktFontUnderLineNo;
            }
            fontFormat.MakeEmpty();
            btnFontUnderline.IsChecked = !btnFontUnderline.IsChecked;
            fontFormat.Underline = btnFontUnderline.IsChecked;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }

        /// <summary>
        /// 上标选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFontSup_BtnClick(object sender, EventArgs e)
        {
            
            // Superscript toggles: the current state is read from the first selection of the main
            // form's active document, and if it is already Superscript the request becomes None.
            // With no active document the request stays Superscript.
            SSScript showSuoScript = SSScript.Superscript;
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects == null || QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects.Count == 0)
                {
                    return;
                }
                DrawText drawTextShowSuoScript = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects[0] as DrawText;

                if (drawTextShowSuoScript != null)
                {
                    if (drawTextShowSuoScript.FontFormat.SSScript == showSuoScript)
                    {
                        showSuoScript = SSScript.None;
                    }
                }
            }
            
            fontFormat.MakeEmpty();
            fontFormat.SSScript = showSuoScript;
            // The new state is applied through notDrawArea, not through the document it was read
            // from.
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }

        /// <summary>
        /// 下标选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFontSub_BtnClick(object sender, EventArgs e)
        {
            // Same toggle as btnFontSup_BtnClick, for Subscript.
            SSScript showSuoScript = SSScript.Subscript;
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects == null || QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects.Count == 0)
                {
                    return;
                }
                DrawText drawTextShowSuoScript = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects[0] as DrawText;

                if (drawTextShowSuoScript != null)
                {
                    if (drawTextShowSuoScript.FontFormat.SSScript == showSuoScript)
                    {
                        showSuoScript = SSScript.None;
                    }
                }
            }

            fontFormat.MakeEmpty();
            fontFormat.SSScript = showSuoScript;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
        }

        /// <summary>
        /// Resets the three direction buttons to white with their plain images; callers then
        /// highlight the active one.
        /// </summary>
        private void ClearBtnABCFontFormat()
        {
            btnFontABCB.FillColor = Color.White;
            btnFontABCB.Image = Resources.ktBendNo;

            btnFontABCV.FillColor = Color.White;
            btnFontABCV.Image = Resources.ktABCVerticalNo;

            btnFontABCH.FillColor = Color.White;
            btnFontABCH.Image = Resources.ktABCHorizontalNo;
        }

        /// <summary>
        /// 旋转角度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FontDegreesNum_ValueChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null)
                return;
            if (notDrawArea.SelectionObjects.Count <= 0)
                return;

            DrawText drawText = notDrawArea.FirstSelectionObject as DrawText;

            // Sets the first selected text's arc angle from the combo, so "135" gives 135.
            drawText.ArcAngle =Convert.ToInt32(comboxFontDU.SelectedValue);
            // Repaints without calling ApplyChanged.
            notDrawArea.Invalidate();
        }        
        #endregion
    }
}
