/*
 * Edits a single selected table on a drawing area and pushes font settings to the current
 * selection. ChangeObjectContainer stores the DrawArea in notDrawArea, unhooks the change
 * handlers, copies the table's values into the inputs, then hooks the handlers again. After that,
 * each user edit becomes either a CommandChangedTable call or a
 * SetSelectionObjectsFontFormatNoFocus call on the stored area. The Load handler fills the
 * font-size and font-width sliders from the fontSize and fontWidth lists. The slider mouse
 * handlers move caption labels to follow the thumb, and btnRetract collapses or expands a sibling
 * panel on the form.
 */
using Vellevia.Forms.LansaVioUI.Round;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;  
using System.Windows.Forms;
using System.Drawing;
using System.Linq; // 中文注释：用于调用 ToList() 等 LINQ 扩展方法。
using TrackBar = Vellevia.Forms.LansaVioUI.TrackBar;
using BtnImg = Vellevia.Forms.LansaVioUI.BtnImg;

namespace VelnoTix.LansaVio.UserControls
{
    public partial class PaintToolBarGroupTable : System.Windows.Forms.UserControl
    {
        #region 成员
        /// <summary>
        /// 字体大小集合
        /// </summary>
        private List<KeyValuePair<string, string>> fontSize = new List<KeyValuePair<string, string>> {
             new KeyValuePair<string, string>(MultiLanguage.GetContorlText("自动"), 29.ToString()),
             new KeyValuePair<string, string>("5", 14.ToString()),
             new KeyValuePair<string, string>("5.5", "17"),
             new KeyValuePair<string, string>("6.5", "19"),
             new KeyValuePair<string, string>("7.5", "21"),
             new KeyValuePair<string, string>("9", "27"),
             new KeyValuePair<string, string>("10.5", "34"),
             new KeyValuePair<string, string>("12", "36"),
             new KeyValuePair<string, string>("14", "40"),
             new KeyValuePair<string, string>("15", "43"),
             new KeyValuePair<string, string>("16", "46"),
             new KeyValuePair<string, string>("18", "53"),
             new KeyValuePair<string, string>("22", "64"),
             new KeyValuePair<string, string>("24", "70"),
             new KeyValuePair<string, string>("26", 73.ToString()),
             new KeyValuePair<string, string>("36", 101.ToString()),
             new KeyValuePair<string, string>("42", 118.ToString()),
             new KeyValuePair<string, string>("72", 203.ToString())
        };

        /// <summary>
        /// 默认最大值
        /// </summary>
        int maxFontSize = 16;
        /// <summary>
        /// 字体默认值
        /// </summary>
        int defantFontSize = 5;

        /// <summary>
        /// 字宽大小集合
        /// </summary>
        private List<string> fontWidth = new List<string>()
        {
            "100%",
            "95%",
            "90%",
            "85%",
            "80%",
            "75%",
            "70%",
            "65%",
            "60%",
            "55%",
            "50%",
            "45%",
            "40%",
            "35%",
            "30%",
            "25%",
            "20%",
            "10%",
            "5%"
        };

        /// <summary>
        /// 字符格式
        /// </summary>
        private FontFormat fontFormat = new FontFormat();

        /// <summary>
        /// 初始化文字效果
        /// </summary>
        private List<KeyValuePair<string, string>> fontStyle = new List<KeyValuePair<string, string>> {
            new KeyValuePair<string,string>("无效果","无效果"),
            new KeyValuePair<string,string>("渐阴影","渐阴影"),
            new KeyValuePair<string,string>("阴影","阴影"),
            new KeyValuePair<string,string>("水平","水平"),
            new KeyValuePair<string,string>("轮廓线","轮廓线"),
            new KeyValuePair<string,string>("包围线","包围线"),
            new KeyValuePair<string,string>("文字外框","文字外框"),
            new KeyValuePair<string,string>("颜色翻转","颜色翻转")
        };
        #endregion
        /// <summary>
        /// The last non-null area passed to ChangeObjectContainer, shared by every handler below.
        /// It stays null until that first call, and the handlers that test for null do nothing
        /// until then.
        /// </summary>
        private DrawArea notDrawArea = null;
        #region 构造函数
        public PaintToolBarGroupTable()
        {
            // Must run first: the designer code creates comboxFontStyle and the other inputs that
            // the next lines use.
            InitializeComponent();
            // The order of fontStyle matters. Index 0 to 7 map to the FontEffect branches in
            // ComboxFontStyle_SelectedChangedEvent, and ChangeObjectContainer sets SelectedIndex
            // from the table's effect.
            comboxFontStyle.Source = fontStyle;
            // Applies the texts for the default language to this control and its children.
            MultiLanguage.LoadControlLanguage(this, MultiLanguage.DefaultLanguage, out string controlText);
        }

        #region 按钮状态改变打开和收起左侧工具栏
        /// <summary>
        /// Toggles the form's child named "panelRightAttribute" between a 299-wide expanded state
        /// and a 40-wide collapsed state, shifting it 270 pixels each way. For example, a panel at
        /// X=1000 with width 299 becomes X=1270 with width 40, and a second click restores X=1000
        /// and width 299.
        /// </summary>
        private void btnRetract_BtnClick(object sender, EventArgs e)
        {
            // FindForm returns the containing form. The loop looks only at the form's direct
            // children, so the target panel must sit at the top level of the form.
            var parentForm = FindForm();
            for (int i =0;i<parentForm.Controls.Count;i++)
            {
                if ("panelRightAttribute".Equals(parentForm.Controls[i].Name))
                {
                    // A width above 50 counts as expanded. The collapsed width of 40 falls below
                    // that limit, so the next click takes the else branch and expands it.
                    if (parentForm.Controls[i].Size.Width > 50)
                    {
                        // Moving right by 270 while shrinking keeps the collapsed strip on the
                        // right-hand side.
                        parentForm.Controls[i].Location = new Point(parentForm.Controls[i].Location.X + 270, parentForm.Controls[i].Location.Y);
                        parentForm.Controls[i].Size = new Size(40, parentForm.Controls[i].Height);
                    }
                    else
                    {
                        // The reverse move: shift left by the same 270 and restore the full width
                        // of 299, which matches this control's designer width.
                        parentForm.Controls[i].Location = new Point(parentForm.Controls[i].Location.X - 270, parentForm.Controls[i].Location.Y);
                        parentForm.Controls[i].Size = new Size(299, parentForm.Controls[i].Height);
                    }
                }
            }
        }
        #endregion
        #endregion

        #region 初始化
        private void PaintToolBarGroupTable_Load(object sender, EventArgs e)
        {
            #region 初始化字号与字宽
            // The slider range runs from 0 to Count-1, so its Value can index fontSize directly.
            // With 18 entries the maximum is 17.
            numFontSize.MaxValue = fontSize.Count() - 1;

            // Reverse changes the shared list in place, so index 0 becomes "5%" and index 18
            // becomes "100%". Every later lookup by slider value uses this reversed order, so the
            // width grows as the thumb moves right.
            fontWidth.Reverse();
            // There are 19 entries, so the slider runs from 0 to 18.
            numFontWidth.MaxValue = fontWidth.Count() - 1;
            // After the reversal this is "5%", the left-end caption.
            labFontWidthStart.Text = fontWidth[0];
            // Index 18 is "100%" after the reversal; the moving caption and the right-end caption
            // both start there.
            labFontWidthd.Text = fontWidth[18];
            // Puts the thumb at 100%. NumFontWidth_ValueChanged is only hooked in
            // ChangeObjectContainer, so if Load runs first this does not touch any object.
            numFontWidth.Value = 18;
            labFontWidthLast.Text = fontWidth[18];
            #endregion

            #region 默认字体
            // 1 - 初始化字号
            labFontSize1.Text = fontSize[0].Key;
            // With defantFontSize = 5, the moving caption shows fontSize[5].Key, which is "9".
            labFontSize2.Text = fontSize[defantFontSize].Key;
            // The thumb starts at index 5. NumFontSize_ValueChanged is hooked only in
            // ChangeObjectContainer, so this pushes no size when Load runs first.
            numFontSize.Value = defantFontSize;
            // With maxFontSize = 16, the right-end caption becomes fontSize[16].Key, which is
            // "42", replacing the designer text.
            labFontSize3.Text = fontSize[maxFontSize].Key;

            // 4 - 初始化字体名称
            InitToolStripComboBoxFontFamilies();
            #endregion

            // The designer leaves mouse effects off; they are turned on here so that the hover
            // handlers below receive events.
            btnMergeCell.EnabledMouseEffect = true;
            btnSplitCell.EnabledMouseEffect = true;

            // The same two handlers serve both buttons and find the button through sender.
            btnSplitCell.MouseEffecting += Btn_MouseEffecting;
            btnSplitCell.MouseEffected += Btn_MouseEffected;
            btnMergeCell.MouseEffecting += Btn_MouseEffecting;
            btnMergeCell.MouseEffected += Btn_MouseEffected;
        }

        /// <summary>
        /// 鼠标移入状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseEffecting(object sender, EventArgs e)
        {
            BtnImg btn = sender as BtnImg;
            // A blue border appears while the pointer is over the button.
            btn.RectColor = Color.FromArgb(8,102,222);
        }
        /// <summary>
        /// 鼠标移出状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseEffected(object sender,EventArgs e)
        {
            BtnImg btn = sender as BtnImg;
            // Returns to the designer's transparent border once the pointer leaves.
            btn.RectColor = Color.Transparent;
        }

        /// <summary>
        /// The area is stored even when the selection is not a single object. The inputs are
        /// refreshed only when exactly one object is selected; otherwise they keep their previous
        /// values.
        /// </summary>
        public void ChangeObjectContainer(DrawArea drawArea)
        {
            if (drawArea != null)
            {
                notDrawArea = drawArea;

                // 2 - 选中一个对象时，属性栏修改
                List<DrawObject> selects = drawArea.SelectionObjects;
                if (selects.Count == 1)
                {
                    // The cast uses as, so the value reads below assume the single selected object
                    // is a DrawTable.
                    DrawTable table = selects[0] as DrawTable;

                    // 1 - 取消事件
                    switchStyle.CheckedChanged -= SwitchStyle_CheckedChanged;
                    // Every change handler is unhooked before the values are set. Without this,
                    // each assignment below would fire a handler and send a command straight back
                    // to the area. The designer already hooks the NumChanged handlers, so one
                    // removal plus one addition leaves exactly one subscription. For the handlers
                    // the designer does not hook, the first removal does nothing and the later
                    // addition attaches them.
                    numColumns.NumChanged -= numColumns_NumChanged;
                    numRows.NumChanged -= numRows_NumChanged;
                    numLineWidth.NumChanged -= numLineWidth_NumChanged;
                    numColumnWidth.NumChanged -= numColumnWidth_NumChanged;
                    numRowHeight.NumChanged -= numRowHeight_NumChanged;
                    comboxFont.SelectedChangedEvent -= ComboxFont_SelectedChangedEvent;
                    numFontSize.ValueChanged -= NumFontSize_ValueChanged;
                    numFontWidth.ValueChanged -= NumFontWidth_ValueChanged;
                    numFontSpac.NumChanged -= NumFontSpac_NumChanged;
                    numRowSpac.NumChanged -= NumRowSpac_NumChanged;
                    comboxFontStyle.SelectedChangedEvent -= ComboxFontStyle_SelectedChangedEvent;

                    // 2 - 重新设置值
                    switchStyle.Checked = table.IsKeepTableBounds;
                    // Assigned while the handlers are unhooked, so numColumns (1 to 9) only shows
                    // the table's value.
                    numColumns.Num = table.ColumnNum;
                    numRows.Num = table.RowNum;
                    // LineWeight is read through Value and converted to decimal for numLineWidth
                    // (0 to 20).
                    numLineWidth.Num = (decimal)table.FillFormat.LineWeight.Value;
                    // Per-row height is the bounds height divided by the row count, then by DPI,
                    // truncated to an int. For example, a height of 300 with 3 rows and a DPI of
                    // 10 shows 10. The DPI comes from the current activated document's DrawArea,
                    // not from drawArea.
                    numRowHeight.Num = (int)(table.Bounds.Height / table.RowNum / QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    // Same derivation for column width: 400 wide, 4 columns and a DPI of 10 shows
                    // 10.
                    numColumnWidth.Num = (int)(table.Bounds.Width / table.ColumnNum / QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    // The index comes straight from the effect's integer value. It only lines up
                    // with fontStyle when FontEffect's values follow that list's order, 0 for None
                    // through 7 for ColorFlip.
                    comboxFontStyle.SelectedIndex = (int)table.FontFormat.Effect.Value;

                    // 3 - 添加事件
                    switchStyle.CheckedChanged += SwitchStyle_CheckedChanged;
                    // Handlers are hooked again only after every value above is set, so later
                    // edits by the user reach the area.
                    numColumns.NumChanged += numColumns_NumChanged;
                    numLineWidth.NumChanged += numLineWidth_NumChanged;
                    numRows.NumChanged += numRows_NumChanged;
                    numColumnWidth.NumChanged += numColumnWidth_NumChanged;
                    numRowHeight.NumChanged += numRowHeight_NumChanged;
                    comboxFont.SelectedChangedEvent += ComboxFont_SelectedChangedEvent;
                    numFontSpac.NumChanged += NumFontSpac_NumChanged;
                    numRowSpac.NumChanged += NumRowSpac_NumChanged;
                    comboxFontStyle.SelectedChangedEvent += ComboxFontStyle_SelectedChangedEvent;
                    numFontWidth.ValueChanged += NumFontWidth_ValueChanged;
                    numFontSize.ValueChanged += NumFontSize_ValueChanged;
                }
            }
        }
        #endregion

        #region 事件
        private void SwitchStyle_CheckedChanged(object sender, EventArgs e)
        {
            // The KeepTableBounds command goes only to a first selected object that is a
            // DrawTable.
            if (notDrawArea != null && notDrawArea.FirstSelectionObject != null && notDrawArea.FirstSelectionObject is DrawTable)
            {
                // The switch state is sent as an int: 1 when checked, 0 when not. This controls
                // whether the table keeps its bounds when the row or column count changes.
                notDrawArea.CommandChangedTable((DrawTable)notDrawArea.FirstSelectionObject, TableChanged.KeepTableBounds, switchStyle.Checked ? 1 : 0);
            }
        }

        private void btnMergeCell_BtnClick(object sender, EventArgs e)
        {
            if (notDrawArea != null && notDrawArea.FirstSelectionObject != null && notDrawArea.FirstSelectionObject is DrawTable)
            {
                // Merge and split both send 0 as the value; the command kind alone selects the
                // operation.
                notDrawArea.CommandChangedTable((DrawTable)notDrawArea.FirstSelectionObject, TableChanged.Join, 0);
            }
        }

        private void btnSplitCell_BtnClick(object sender, EventArgs e)
        {
            if (notDrawArea != null && notDrawArea.FirstSelectionObject != null && notDrawArea.FirstSelectionObject is DrawTable)
            {
                notDrawArea.CommandChangedTable((DrawTable)notDrawArea.FirstSelectionObject, TableChanged.Split, 0);
            }
        }

        private void numLineWidth_NumChanged(object sender, EventArgs e)
        {
            if (notDrawArea != null && notDrawArea.FirstSelectionObject != null && notDrawArea.FirstSelectionObject is DrawTable)
            {
                // Sends the integer line width; numLineWidth limits input to 0 through 20.
                notDrawArea.CommandChangedTable((DrawTable)notDrawArea.FirstSelectionObject, TableChanged.SetLineWidth, (int)numLineWidth.Num);
            }
        }

        private void numRows_NumChanged(object sender, EventArgs e)
        {
            if (notDrawArea != null && notDrawArea.FirstSelectionObject != null && notDrawArea.FirstSelectionObject is DrawTable)
            {
                // numRows limits input to 1 through 9 before the value is sent as the new row
                // count.
                notDrawArea.CommandChangedTable((DrawTable)notDrawArea.FirstSelectionObject, TableChanged.SetRowNum, (int)numRows.Num);
            }

        }

        private void numColumns_NumChanged(object sender, EventArgs e)
        {
            if (notDrawArea != null && notDrawArea.FirstSelectionObject != null && notDrawArea.FirstSelectionObject is DrawTable)
            {
                notDrawArea.CommandChangedTable((DrawTable)notDrawArea.FirstSelectionObject, TableChanged.SetColumnNum, (int)numColumns.Num);
            }
        }

        private void numColumnWidth_NumChanged(object sender, EventArgs e)
        {
            if (notDrawArea != null && notDrawArea.FirstSelectionObject != null && notDrawArea.FirstSelectionObject is DrawTable)
            {
                // The reverse of the conversion in ChangeObjectContainer: the shown width is
                // multiplied by DPI and truncated. For example, 10 with a DPI of 10 sends 100.
                notDrawArea.CommandChangedTable((DrawTable)notDrawArea.FirstSelectionObject, TableChanged.SetColumnWidth, (int)((float)numColumnWidth.Num * QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.DPI));
            }
        }

        private void numRowHeight_NumChanged(object sender, EventArgs e)
        {
            if (notDrawArea != null && notDrawArea.FirstSelectionObject != null && notDrawArea.FirstSelectionObject is DrawTable)
            {
                // Same scaling for row height: 12 with a DPI of 10 sends 120.
                notDrawArea.CommandChangedTable((DrawTable)notDrawArea.FirstSelectionObject, TableChanged.SetRowHeight, (int)((float)numRowHeight.Num * QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.DPI));
            }
        }
        /// <summary>
        /// Each branch maps one list index to one FontEffect and pushes it to the whole selection.
        /// Only when the first selected object is a DrawArrangeText does the branch also apply the
        /// change and redraw. An index outside 0 to 7, such as -1, matches no branch and changes
        /// nothing.
        /// </summary>
        private void ComboxFontStyle_SelectedChangedEvent(object sender, EventArgs e)
        {
            //根据选中的类型改变绘图指令
            if (comboxFontStyle.SelectedIndex == 0)
            {
                // fontFormat is one instance shared by every font handler. Each handler resets it
                // with MakeEmpty and sets only its own field before sending it.
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.None;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);

                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    // ApplyChanged followed by Invalidate is the same pair
                    // NumFontWidth_ValueChanged uses to make a direct object change show on
                    // screen.
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
            else if (comboxFontStyle.SelectedIndex == 1)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.Gradient;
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
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);

                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
            else if(comboxFontStyle.SelectedIndex == 3)
            {
                fontFormat.MakeEmpty();
                fontFormat.Effect = FontEffect.Level;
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
                fontFormat.Effect = FontEffect.Outline;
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
                fontFormat.Effect = FontEffect.bStress;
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
                fontFormat.Effect = FontEffect.ILighter;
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
                fontFormat.Effect = FontEffect.ColorFlip;
                notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);

                if (notDrawArea.SelectionObjects.Count > 0 && notDrawArea.SelectionObjects[0] is DrawArrangeText)
                {
                    notDrawArea.SelectionObjects[0].ApplyChanged();
                    notDrawArea.Invalidate();
                }
            }
        }

        /// <summary>
        /// 改变字体的名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboxFont_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Nothing is sent until ChangeObjectContainer has supplied an area.
            if (notDrawArea == null)
                return;
            // The displayed text is used as the font name; the source list uses each family name
            // for both key and value.
            string fname = comboxFont.SelectedText;
            fontFormat.MakeEmpty();
            fontFormat.FontName = fname;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            // 2019.12.28 - 不调用Focus，避免数字键文字组合输入时乱码。
        }

        /// <summary>
        /// 改变字体的大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumFontSize_ValueChanged(object sender, EventArgs e)
        {
            // The slider value indexes fontSize, whose Value strings hold the number actually
            // applied.
            TrackBar trackBar = sender as TrackBar;
            if (notDrawArea == null)
                return;

            string settingSize = "";
            if (fontSize != null)
            {
                // For example, index 1 shows "5" but sends "14", and index 17 shows "72" but sends
                // "203".
                settingSize = fontSize[(int)trackBar.Value].Value;
            }

            float size = 12.0f;
            // TryParse always writes its out argument, 0 when parsing fails, so the 12 default
            // never survives a failed parse. That case ends at the minimum of 8 below.
            float.TryParse(settingSize, out size);

            // 最小值
            if (size < 8.0)
                size = 8.0f;

            fontFormat.MakeEmpty();
            fontFormat.FontSize = size;
            // Only FontSize is set after the reset, and it goes to every selected object.
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            // 2019.12.28 - 不调用Focus，避免数字键文字组合输入时乱码。
        }

        /// <summary>
        /// 字宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumFontWidth_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the other font handlers, this one sets CharWidth directly on the first
            // selected object only.
            TrackBar trackBar = sender as TrackBar;
            if (notDrawArea == null)
                return;
            // With no selection there is no object to change, so the handler returns before
            // indexing SelectionObjects.
            if (notDrawArea.SelectionObjects.Count == 0)
                return;
            float value = 1.0f;
            // The percent sign is stripped and the rest parsed. For example, "85%" becomes 85,
            // then a CharWidth of 0.85; slider value 18 gives "100%" and a width of 1.0.
            if (float.TryParse(fontWidth[(int)trackBar.Value].ToString().Replace("%", ""), out value))
            {
                notDrawArea.SelectionObjects[0].CharWidth = (value / 100.0f);
                notDrawArea.SelectionObjects[0].ApplyChanged();
                notDrawArea.Invalidate();
            }
        }

        /// <summary>
        /// 字间距
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumFontSpac_NumChanged(object sender, EventArgs e)
        {
            if (notDrawArea == null)
                return;
            fontFormat.MakeEmpty();
            // numFontSpac accepts integers from -1000000 to 1000000, and the value is sent as is.
            fontFormat.CharacterSpacing = (int)numFontSpac.Num;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            // 2019.12.28 - 不调用Focus，避免数字键文字组合输入时乱码。
        }

        /// <summary>
        /// 行间距
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumRowSpac_NumChanged(object sender, EventArgs e)
        {
            fontFormat.MakeEmpty();
            // Same pattern for line spacing: reset, set one field, send to the selection.
            fontFormat.LineSpacing = (int)numRowSpac.Num;
            notDrawArea.SetSelectionObjectsFontFormatNoFocus(fontFormat);
            // 2019.12.28 - 不调用Focus，避免数字键文字组合输入时乱码。
        }
        #endregion

        #region - 4 初始化字体名称
        /// <summary>
        /// 初始化字体名称
        /// </summary>
        public Dictionary<string, int> fontFamilyIndexDic = new Dictionary<string, int>();
        /// <summary>
        /// Builds the font list from CommonUtil's families, with "Arial" moved to index 0.
        /// fontFamilyIndexDic records each name's position so a name can be turned back into a
        /// combo index.
        /// </summary>
        void InitToolStripComboBoxFontFamilies()
        {
            // 这里才是真实的要显示的字体。
            var fontFamilies = CommonUtil.GetLansaVioFontFamily();
            List<string> fontstrlist = fontFamilies.Select(g => g.Name).ToList();
            List<KeyValuePair<string, string>> source = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < fontstrlist.Count; i++)
            {
                var item = fontstrlist[i];
                // The match is exact and case-sensitive. Each "Arial" entry is inserted at the
                // front, and every other family keeps its order behind it.
                if (item.Equals("Arial"))
                {
                    source.Insert(0, new KeyValuePair<string, string>(item, item));
                }
                else
                {
                    source.Add(new KeyValuePair<string, string>(item, item));
                }
            }
            for (int j = 0; j < source.Count; j++)
            {
                // Assigning through the indexer instead of Add means a repeated name keeps its
                // last index rather than throwing.
                fontFamilyIndexDic[source[j].Key] = j;
            }

            comboxFont.Source = source;
            // Selects Arial, or index 0 if it is absent. ComboxFont_SelectedChangedEvent is hooked
            // only in ChangeObjectContainer, so this sends no font when Load runs first.
            SetComboBoxFamily("Arial");
        }

        void SetComboBoxFamily(string fontName)
        {
            // A name missing from the map falls back to index 0, which is Arial whenever Arial
            // exists.
            if (fontFamilyIndexDic.ContainsKey(fontName))
            {
                comboxFont.SelectedIndex = fontFamilyIndexDic[fontName];
            }
            else
            {
                comboxFont.SelectedIndex = 0;
            }
        }

        #endregion

        #region 控制数字输入框的加减操作
        private void numRows_AddClick(object sender, EventArgs e)
        {
            // The plus button sends InsertRow with value 0 for the first selected object, cast
            // directly to DrawTable.
            notDrawArea.CommandChangedTable((DrawTable)notDrawArea.SelectionObjects[0], TableChanged.InsertRow, 0);
        }

        private void numRows_MinusClick(object sender, EventArgs e)
        {
            // The minus button sends DeleteRow with value 0 in the same way.
            notDrawArea.CommandChangedTable((DrawTable)notDrawArea.SelectionObjects[0], TableChanged.DeleteRow, 0);
        }

        private void numColumns_AddClick(object sender, EventArgs e)
        {
            // Column counterparts of the row buttons: InsertColumn on plus, DeleteColumn on minus.
            notDrawArea.CommandChangedTable((DrawTable)notDrawArea.SelectionObjects[0], TableChanged.InsertColumn, 0);
        }

        private void numColumns_MinusClick(object sender, EventArgs e)
        {
            notDrawArea.CommandChangedTable((DrawTable)notDrawArea.SelectionObjects[0], TableChanged.DeleteColumn, 0);
        }
        #endregion

        #region 滚动条 显示文字以及定位

        private void numFontSize_MouseDown(object sender, MouseEventArgs e)
        {
            TrackBar trackBar = sender as TrackBar;
            // trackRectangle gives the thumb position used to place the caption label.
            var rectangle = trackBar.trackRectangle;
            labFontSize2.Text = fontSize[(int)trackBar.Value].Key;
            // X is the thumb's X plus labFontSize1's X, and Y is 40 above labFontSize1. With
            // labFontSize1 at (123, 86) and the thumb at X 30, the caption lands at (153, 46).
            labFontSize2.Location = new Point((int)rectangle.X + labFontSize1.Location.X, labFontSize1.Location.Y - 40);
        }
        private void numFontSize_MouseMove(object sender, MouseEventArgs e)
        {
            TrackBar trackBar = sender as TrackBar;
            var rectangle = trackBar.trackRectangle;
            labFontSize2.Text = fontSize[(int)trackBar.Value].Key;
            // Same update while dragging, so the caption text and position follow the thumb.
            labFontSize2.Location = new Point((int)rectangle.X + labFontSize1.Location.X, labFontSize1.Location.Y - 40);
        }

        private void numFontWidth_MouseDown(object sender, MouseEventArgs e)
        {
            TrackBar trackBar = sender as TrackBar;
            var rectangle = trackBar.trackRectangle;
            labFontWidthd.Text = fontWidth[(int)trackBar.Value];
            // The width caption stays on the start label's row (Y = 168) and only its X follows
            // the thumb. For example, a thumb at X 50 with the start label at X 126 gives X 176.
            labFontWidthd.Location = new Point((int)rectangle.X + labFontWidthStart.Location.X, labFontWidthStart.Location.Y);
        }

        private void numFontWidth_MouseMove(object sender, MouseEventArgs e)
        {
            TrackBar trackBar = sender as TrackBar;
            var rectangle = trackBar.trackRectangle;
            labFontWidthd.Text = fontWidth[(int)trackBar.Value];
            labFontWidthd.Location = new Point((int)rectangle.X + labFontWidthStart.Location.X, labFontWidthStart.Location.Y);
        }
        #endregion

        /// <summary>
        /// 设置圆角
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The old Region is dropped on every resize so that SetWindowR can give panel a
            // rounded shape for its new size.
            panel.Region = null;
            RoundOK.SetWindowR(panel);
        }
    }
}
