/*
 * Provides a collapsible toolbar group that shows and edits the text formatting of whatever is
 * selected on a DrawArea canvas. Assigning DrawArea hooks its selection and item events, and those
 * handlers copy the selection's format into the controls through DisplayByFontFormat while
 * _ignoreStateChangedFlag tells the controls' own change handlers to do nothing. User edits flow
 * the other way: a handler writes the new value into DrawArea.DefaultFontFormat, puts just that
 * property into the shared _paramsFontFormat after MakeEmpty, and passes it to
 * SetSelectionObjectsFontFormat, often followed by ApplyChanged and Invalidate for
 * DrawArrangeText. InitFontSize builds the size list for a project's printer series and needs
 * DrawArea assigned first, because it writes the default size into it.
 */
using VelnoTix.DialogForms;
using VelnoTix.Utils;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Events;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix.UserControls
{
    /// <summary>
    /// IDisposable is listed again with an explicit Dispose at 193, so a call through an
    /// IDisposable reference runs that method, while the designer-style Dispose(bool) further down
    /// handles the components container.
    /// </summary>
    public class PaintToolbarGroupText : UserControl, IDisposable
    {
        /// <summary>
        /// True while the group is expanded. The designer starts toggleButton checked, so the group
        /// opens expanded, and UpdateWidthByToggleState reads this value to choose between the two
        /// stored widths.
        /// </summary>
        public bool Opened
        {
            get { return toggleButton.Checked; }
        }
        /// <summary>
        /// Returns the fixed _title string set in the field initializer.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return _title;
            }
        }
        public FontFormat DisplayFontFormat { get; internal set; }
        /// <summary>
        /// Proxies the DrawArea's default format and yields null while no DrawArea is assigned, so
        /// every handler that writes through it needs DrawArea set; the setter below disables the
        /// control in that state, which keeps those handlers from being clicked.
        /// </summary>
        public FontFormat DefaultFontFormat
        {
            get
            {
                return DrawArea?.DefaultFontFormat;
            }
        }
        /// <summary>
        /// Backing field for DrawArea; stays null until a canvas is assigned, and while it is null
        /// the whole control is disabled.
        /// </summary>
        private Vellevia.LibCore.DrawArea _drawArea = null;
        public Vellevia.LibCore.DrawArea DrawArea
        {

            get { return _drawArea; }
            // Unhooks the old canvas before storing the new one and hooking it, so assigning the
            // same canvas twice or switching canvases leaves exactly one subscription per event
            // and no handler bound to a stale canvas.
            set
            {
                this.RemoveDrawAreaEvents();
                this._drawArea = value;
                this.AddDrawAreaEvents();
                // Disabling on null stops toolbar handlers from running, since most of them
                // dereference DrawArea or DefaultFontFormat without a null check.
                this.Enabled = value != null;
            }
        }
        /// <summary>
        /// The null guard lets the DrawArea setter accept null without subscribing anything.
        /// </summary>
        private void AddDrawAreaEvents()
        {
                if (_drawArea == null) return;
                _drawArea.ItemSelectedChanged += DrawArea_ItemSelectedChanged;
                _drawArea.ItemBlinkPositionChanged += DrawArea_ItemBlinkPositionChanged;
                _drawArea.ItemsChanged += DrawArea_ItemsChanged;
        }

        /// <summary>
        /// Refreshes the controls only for a single selected object that is not a table; for a lone
        /// table, or for zero or several objects, the controls are left as they are and only
        /// ItemSelectedChanged updates them.
        /// </summary>
        private void DrawArea_ItemsChanged(object sender, EventArgs e)
        {
            if (DrawArea.SelectionObjects.Count == 1)
            {
                if (!(DrawArea.SelectionObjects[0] is DrawTable))
                {
                    DisplayByFontFormat(_drawArea.GetFontFormatBySelectionObjects(), false);
                }
            }
        }

        /// <summary>
        /// Mirrors AddDrawAreaEvents; removing a handler that was never added is a no-op for
        /// field-like events, so this is harmless on a fresh canvas.
        /// </summary>
        private void RemoveDrawAreaEvents()
        {
            if (_drawArea == null) return;
            _drawArea.ItemSelectedChanged -= DrawArea_ItemSelectedChanged;
            _drawArea.ItemBlinkPositionChanged -= DrawArea_ItemBlinkPositionChanged;
            _drawArea.ItemsChanged -= DrawArea_ItemsChanged;
        }

        /// <summary>
        /// Refreshes from the combined format of the whole selection first, then reads the first
        /// selected object alone for the character width combo and for the checked state of the 690
        /// button, which is taken from DrawText or DrawTable only.
        /// </summary>
        void DrawArea_ItemSelectedChanged(object sender, EventArgs e)
        {
            DisplayByFontFormat(_drawArea.GetFontFormatBySelectionObjects());
            if (this.DrawArea.SelectionObjects.Count > 0)
            {
                // CharWidth is a fraction, for example 0.85, which SetComboBoxCharWidth turns into
                // 85 and matches against the "85%" item.
                SetComboBoxCharWidth(this.DrawArea.SelectionObjects[0].CharWidth);
                if (this.DrawArea.SelectionObjects[0] is DrawText)
                {
                    // Only DrawText and DrawTable carry _Is690; for any other object type the
                    // button keeps its previous checked state.
                    this.tsb690.Checked = (this.DrawArea.SelectionObjects[0] as DrawText)._Is690;
                }
                else if (this.DrawArea.SelectionObjects[0] is DrawTable)
                {
                    this.tsb690.Checked = (this.DrawArea.SelectionObjects[0] as DrawTable)._Is690;
                }
            }
            else
            {
                // With nothing selected the width combo falls back to the default scale of 1,
                // which selects "100%".
                SetComboBoxCharWidth();
            }
        }

        /// <summary>
        /// Subscribed and unsubscribed with the other canvas events but has an empty body, so caret
        /// moves do not refresh the toolbar.
        /// </summary>
        void DrawArea_ItemBlinkPositionChanged(object sender, ItemBlinkPositionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Backing value for DisplayName; the same key is passed to MultiLanguage when the toggle
        /// button sets its tip text.
        /// </summary>
        string _title = "文本";
        /// <summary>
        /// Width of the collapsed group, measured once in the constructor from the designer layout.
        /// </summary>
        private int _foldWidth;
        /// <summary>
        /// Width of the expanded group, also measured once in the constructor.
        /// </summary>
        private int _openWidth;
        private bool _ischaracterSpacing { get; set; }

        //更新界面时忽略值改变事件
        bool _ignoreStateChangedFlag = false;
        /// <summary>
        /// Image drawn stretched over the toggle button on every paint.
        /// </summary>
        Image _toggleButtonImage = Properties.Resources._62x94_font;
        /// <summary>
        /// Shared scratch format: each handler calls MakeEmpty on it and then sets the single
        /// property that changed before passing it to SetSelectionObjectsFontFormat, so only that
        /// property is applied to the selection.
        /// </summary>
        public FontFormat _paramsFontFormat = new FontFormat();
        /// <summary>
        /// Rebuilt on every SetComboBoxFontSize call with the rounded sizes of all list entries
        /// except entry 0.
        /// </summary>
        List<int> _fontSizeList = new List<int>();

        //Key:字体名称-Value:倾向在ComboBox中的索引
        public Dictionary<string, int> fontFamilyIndexDic = new Dictionary<string, int>();

        /// <summary>
        /// Designer container that owns the tooltip; it is disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts disabled because no DrawArea exists yet. With the designer values the collapsed
        /// width is 0 + 62 - 1 = 61 and the expanded width is 258 + 92 + 0 = 350; both are captured
        /// here, before the Load handler runs the DPI helper.
        /// </summary>
        public PaintToolbarGroupText()
        {
            InitializeComponent();
            this.Enabled = false;
            toggleButton.OnToggled += ToggleButton_OnToggled;
            _foldWidth = toggleButton.Left + toggleButton.Width - 1;
            _openWidth = toolbarContainer2.Left + toolbarContainer2.Width + toolbarContainer2.Margin.Right;

            // All three tool strips share one renderer from RendererHelper.
            toolStrip1.Renderer = RendererHelper.ToolStripRenderer;
            toolStrip2.Renderer = RendererHelper.ToolStripRenderer;
            toolStrip3.Renderer = RendererHelper.ToolStripRenderer;
        }

        /// <summary>
        /// Fills the family combo with the installed font names, putting the language-dependent
        /// default name first. Items are appended and never cleared, so this expects to run once;
        /// the Load handler calls it.
        /// </summary>
        public void InitToolStripComboBoxFontFamilies()
        {
            //获取字体数组
            InstalledFontCollection privatefonts = new InstalledFontCollection();
            // The family names are copied into strings below, which is why the collection can be
            // disposed at the end of the method.
            FontFamily[] fonts = privatefonts.Families;

            // Non-Chinese UIs use "Arial"; otherwise the localized text for the default key is
            // used as both the display name and the lookup name.
            string defaultFontStr = MultiLanguage.DefaultLanguage != "Chinese" ? "Arial" : MultiLanguage.GetContorlText("默认");
            // Resolving the default name to an actual family lets the query below drop that family
            // by its real name.
            FontFamily privateFontFamily = CommonUtil.GetFontFamily(defaultFontStr);
            // Excludes the resolved default family so it is not listed twice. For example, with
            // "Arial" as the default, the Arial entry is removed from the installed list and
            // "Arial" is reinserted at index 0, shifting all other names up by one.
            List<string> fontList = (from g in fonts
                                     where g.Name != privateFontFamily.Name
                                     select g.Name).ToList();
            // Index 0 is the default entry that SetComboBoxFamily falls back to for unknown names.
            fontList.Insert(0, defaultFontStr);
            for (int i = 0; i < fontList.Count; i++)
            {
                var item = fontList[i];
                comboBoxFontFamilies.Items.Add(item);
                // Maps each name to its combo index; if a name appeared twice, the later index
                // would win.
                fontFamilyIndexDic[item] = i;
            }
            privatefonts.Dispose();
            // Selecting raises comboBoxFontFamilies_SelectedIndexChanged, which returns at once
            // when no DrawArea is assigned yet, so at Load time nothing is applied to the canvas.
            SetComboBoxFamily(defaultFontStr);
        }

        /// <summary>
        /// Selects a family by name and falls back to index 0 for any name that is not in the list.
        /// It does not set _ignoreStateChangedFlag itself; DisplayByFontFormat sets it around this
        /// call so that the selection change is not written back to the canvas.
        /// </summary>
        private void SetComboBoxFamily(string fontName)
        {
            if (fontFamilyIndexDic.ContainsKey(fontName))
            {
                this.comboBoxFontFamilies.SelectedIndex = fontFamilyIndexDic[fontName];
            }
            else//切换到默认字体
            {
                this.comboBoxFontFamilies.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Selects the percentage item matching a scale, for example 0.85 → 85 → "85%". The
        /// SelectedIndexChanged handler is detached during the search so this programmatic
        /// selection does not write CharWidth back to the selected object. A scale with no matching
        /// item, such as 0.15, leaves the previous selection unchanged.
        /// </summary>
        private void SetComboBoxCharWidth(float scale = 1)
        {
            this.comboBoxCharWidth.SelectedIndexChanged -= comboBoxCharWidth_SelectedIndexChanged;
            for (int i = 0; i < comboBoxCharWidth.Items.Count; i++)
            {
                // Items are stored as strings such as "85%", so the percent sign is stripped
                // before parsing.
                string itemstr = comboBoxCharWidth.Items[i].ToString().Replace("%", "");
                int value = 1;
                if (int.TryParse(itemstr, out value))
                {
                    // Convert.ToInt32 rounds rather than truncates, so float noise like 0.85f *
                    // 100 = 84.99999 still matches 85.
                    if (value == Convert.ToInt32(scale * 100))
                    {
                        this.comboBoxCharWidth.SelectedIndex = i; break;
                    }
                }
            }
            // Reattached only after the search so that later user picks reach the canvas again.
            this.comboBoxCharWidth.SelectedIndexChanged += comboBoxCharWidth_SelectedIndexChanged;
        }

        /// <summary>
        /// Runs when the control is disposed through an IDisposable reference and unhooks the
        /// toggle event added in the constructor.
        /// </summary>
        void System.IDisposable.Dispose()
        {
            toggleButton.OnToggled -= ToggleButton_OnToggled;
        }

        /// <summary>
        /// Raised by the toggle button itself; the width follows its new checked state.
        /// </summary>
        void ToggleButton_OnToggled(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
        }

        /// <summary>
        /// Draws only a 1-pixel DimGray right edge on toolbarContainer1; the four width arguments
        /// are left, top, right, bottom, and only the right one is 1.
        /// </summary>
        private void toolbarContainer_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, toolbarContainer1.ClientRectangle, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Updates the width and repaints the button so its gradient matches the new state at once.
        /// </summary>
        private void toggleButton_Click(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
            toggleButton.Invalidate();
        }

        /// <summary>
        /// Chooses between the two widths measured in the constructor, for example 350 when open
        /// and 61 when folded with the designer values.
        /// </summary>
        private void UpdateWidthByToggleState()
        {
            this.Width = (Opened ? _openWidth : _foldWidth);
        }

        /// <summary>
        /// Runs once when the control is first shown: fills the family list, applies the width for
        /// the initial toggle state, then lets ControlDpiHelper adjust the child controls and every
        /// instance field found by reflection, public and private.
        /// </summary>
        private void PaintToolbarGroup_Load(object sender, EventArgs e)
        {
            InitToolStripComboBoxFontFamilies();
            UpdateWidthByToggleState();
            ControlDpiHelper helper = new ControlDpiHelper(
                this.Controls, this.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance));
            helper.EditControl();
        }

        /// <summary>
        /// Paints the toggle button as a vertical two-color gradient chosen from six ColorSettings
        /// pairs: open or folded, crossed with pointer outside, pointer over with the left button
        /// held, or pointer over without it. It then draws the image, the borders and the tip text.
        /// </summary>
        private void toggleButton_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color color = Color.White;
            Color color2 = Color.White;

            if (toggleButton.Checked)
            {
                // The button sits at (0,0) of this control, so converting its client rectangle
                // through this control's RectangleToScreen gives its screen area, which is tested
                // against the cursor position.
                if (!this.RectangleToScreen(toggleButton.ClientRectangle).Contains(Control.MousePosition))
                {
                    color = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL;
                    color2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL;
                }
                else
                {
                    // Control.MouseButtons reports the buttons held right now, which tells a press
                    // apart from a plain hover.
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        color = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_DOWN;
                        color2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_DOWN;
                    }
                    else
                    {
                        color = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_OVER;
                        color2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_OVER;
                    }
                }

                // The brush spans the button's rectangle and the fill covers this control's client
                // area, but drawing is limited to the button's own surface, which is the same
                // size.
                LinearGradientBrush gradientBrush = new LinearGradientBrush(toggleButton.ClientRectangle, color, color2, LinearGradientMode.Vertical);
                g.FillRectangle(gradientBrush, this.ClientRectangle);
            }
            else
            {

                if (!this.RectangleToScreen(toggleButton.ClientRectangle).Contains(Control.MousePosition))
                {
                    color = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED;
                    color2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED;
                }
                else
                {
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        color = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_DOWN;
                        color2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_DOWN;
                    }
                    else
                    {
                        color = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_OVER;
                        color2 = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_OVER;
                    }
                }

                // Same fill as the open branch, using the colors chosen for the folded state.
                LinearGradientBrush gradientBrush = new LinearGradientBrush(toggleButton.ClientRectangle, color, color2, LinearGradientMode.Vertical);
                g.FillRectangle(gradientBrush, this.ClientRectangle);
            }
            // Stretches the image over the whole button.
            Rectangle rect = new Rectangle(0, 0, toggleButton.Size.Width, toggleButton.Size.Height);
            g.DrawImage(_toggleButtonImage, rect);
            // Draws 1-pixel DimGray left and right edges only (argument order left, top, right,
            // bottom).
            ControlPaint.DrawBorder(e.Graphics, toggleButton.ClientRectangle, Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid);
            // The tip text is refreshed on every paint, so a language change shows up the next
            // time the button is repainted.
            toggleButton.TipText = MultiLanguage.GetContorlText("文本");
        }

        /// <summary>
        /// 更新到界面
        /// </summary>
        /// <param name="format"></param>
        internal void DisplayByFontFormat(FontFormat format, bool isFile = false)
        {
            // A null format leaves every control untouched; otherwise the flag is raised so that
            // the controls' change handlers, which check it, do not send these values back to the
            // selection.
            if (format == null) return;
            _ignoreStateChangedFlag = true;
            // The formats hold nullable booleans, so both null (a mixed selection) and false leave
            // the button unchecked.
            tsbFontBold.Checked = format.Bold.GetValueOrDefault() == true;
            tsbFontItalic.Checked = format.Italic.GetValueOrDefault() == true;
            tsbFontUnderline.Checked = format.Underline.GetValueOrDefault() == true;

            // A null spacing means the selection has mixed values, and the spin box then keeps its
            // previous text.
            if (format.CharacterSpacing.HasValue)
            {
                // Changing the text can raise ValueChanged, but the raised flag makes the spacing
                // handlers return early.
                this.dupCharacterSpacing.Text = format.CharacterSpacing.Value.ToString() ?? "";
            }
            if (format.LineSpacing.HasValue)
            {
                this.dupLineSpacing.Text = format.LineSpacing.Value.ToString() ?? "";
            }

            // No size means mixed sizes, shown as blank text in the size combo.
            if (!format.FontSize.HasValue)
            {
                comboBoxFontSize.Text = "";
            }
            else
            {
                // Truncates to an int before the nearest-entry search, for example 44.6 becomes
                // 44.
                SetComboBoxFontSize((int)format.FontSize.Value);
            }
            if (format.FontFamily != null)
            {
                SetComboBoxFamily(format.FontFamily.Name);
            }
            // Each alignment button compares on its own, so exactly one is checked when the
            // alignment matches one of them and none when it is unset.
            this.tsbTextLeft.Checked = (format.HorizontalAlignment == HorizontalAlignment.Left);
            this.tsbTextCenter.Checked = (format.HorizontalAlignment == HorizontalAlignment.Center);
            this.tsbTextRight.Checked = (format.HorizontalAlignment == HorizontalAlignment.Right);
            this.tsbTextJustify.Checked = (format.HorizontalAlignment == HorizontalAlignment.Justify);
            // Vertical alignment follows the same rule for the top, middle and bottom buttons.
            this.tsbTextTop.Checked = (format.VerticalAlignment == VerticalAlignment.Top);
            this.tsbTextMiddle.Checked = (format.VerticalAlignment == VerticalAlignment.Middle);
            this.tsbTextBottom.Checked = (format.VerticalAlignment == VerticalAlignment.Bottom);
            this.tsbSuperscript.Checked = format.SSScript == SSScript.Superscript;
            this.tsbSubscript.Checked = format.SSScript == SSScript.Subscript;

            // The word-wrap button reflects only a single selected DrawText; any other selection
            // leaves it as it was.
            if (DrawArea.SelectionObjects.Count == 1)
            {
                try
                {
                    DrawText drawText = this.DrawArea.SelectionObjects[0] as DrawText;
                    if (drawText != null)
                    {
                        tsbAutoEnter.Checked = drawText.IsWordWrap;
                    }
                }
                catch (Exception ex)
                {
                }
            }

            try
            {
                // Without a canvas default there is nothing more to copy, so the flag is cleared
                // here because this path skips the reset at the end.
                if (this.DrawArea == null || DrawArea.DefaultFontFormat == null)
                {
                    _ignoreStateChangedFlag = false;
                    return;
                }
                // When loading from a file the size and family name are also copied into the
                // defaults. If the format lacks either of them, .Value or .Name throws, the catch
                // below ends the copy early, and the properties after that point keep their old
                // defaults.
                if (isFile)
                {
                    DrawArea.DefaultFontFormat.FontSize = format.FontSize.Value;
                    DrawArea.DefaultFontFormat.FontName = format.FontFamily.Name;
                }
                // For a mixed selection with no spacing value, .Value throws here, so the effect,
                // script and style flags that follow are not copied either.
                DrawArea.DefaultFontFormat.CharacterSpacing = format.CharacterSpacing.Value;
                DrawArea.DefaultFontFormat.LineSpacing = format.LineSpacing.Value;
                DrawArea.DefaultFontFormat.Effect = format.Effect;
                // Usual leaves the default script unchanged; only superscript or subscript is
                // copied.
                if (format.SSScript != SSScript.Usual)
                {
                    DrawArea.DefaultFontFormat.SSScript = (format.SSScript == SSScript.Superscript ? SSScript.Superscript : SSScript.Subscript);
                }
                DrawArea.DefaultFontFormat.Bold = format.Bold;
                DrawArea.DefaultFontFormat.Italic = format.Italic;
                DrawArea.DefaultFontFormat.Underline = format.Underline;
            }
            catch (Exception ex)
            {
            }
            // Clears the flag so later user edits reach the canvas again.
            _ignoreStateChangedFlag = false;
        }
        /// <summary>
        /// Draws each family name in its own typeface at 9 points. The edit portion of the combo
        /// uses a rectangle shrunk by 2 pixels at the top and bottom, and the text is centered on
        /// the rectangle's middle line.
        /// </summary>
        private void comboBoxFontFamilies_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 is passed when the combo has no item to draw.
            if (e.Index < 0) return;

            try
            {
                GC.Collect();
                e.DrawBackground();
                e.DrawFocusRectangle();
                Rectangle r = e.Bounds;
                Graphics g = e.Graphics;

                string text = comboBoxFontFamilies.Items[e.Index].ToString();
                StringFormat drawFormat = new StringFormat();
                drawFormat.LineAlignment = StringAlignment.Center;
                if ((e.State).HasFlag(DrawItemState.ComboBoxEdit))
                {
                    r.Inflate(0, -2);
                }

                // CommonUtil.GetFont resolves the name to a Font, which is disposed right after
                // drawing.
                Font font = CommonUtil.GetFont(text, 9);
                g.DrawString(text, font, Brushes.Black, r.X, r.Y + r.Height / 2, drawFormat);
                font.Dispose();
            }
            catch
            {
            }
            finally
            {
                GC.Collect();
            }
        }
        /// <summary>
        /// Empty handler, so item heights come from the combo's ItemHeight of 12.
        /// </summary>
        private void comboBoxFontFamilies_MeasureItem(object sender, MeasureItemEventArgs e)
        {

        }
        /// <summary>
        /// Applies a family picked by the user. It does nothing without a canvas or during a
        /// refresh, writes the name into the defaults and the selection, and re-lays out a
        /// DrawArrangeText through ApplyChanged and Invalidate.
        /// </summary>
        private void comboBoxFontFamilies_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._drawArea == null) return;
            if (_ignoreStateChangedFlag) return;
            // Reads the item at SelectedIndex, which for index 0 is the default font's display
            // name.
            string fontName = comboBoxFontFamilies.Items[comboBoxFontFamilies.SelectedIndex].ToString();
            DefaultFontFormat.FontName = fontName;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.FontName = fontName;
            this._drawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            // Only DrawArrangeText is re-laid out here; other object types rely on
            // SetSelectionObjectsFontFormat alone.
            if (DrawArea.SelectionObjects != null && DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        /// <summary>
        /// Applies bold to the selection and to the defaults.
        /// </summary>
        private void tsbFontBold_CheckedChanged(object sender, EventArgs e)
        {
            // This write comes before the flag check, so a refresh through DisplayByFontFormat
            // also copies the selection's bold state into the canvas defaults.
            this.DefaultFontFormat.Bold = this.tsbFontBold.Checked;
            if (_ignoreStateChangedFlag) return;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.Bold = this.tsbFontBold.Checked;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects != null && DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        /// <summary>
        /// Same pattern as bold: the default italic is updated even during a refresh, while the
        /// selection is changed only by a user click.
        /// </summary>
        private void tsbFontItalic_CheckedChanged(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Italic = this.tsbFontItalic.Checked;
            if (_ignoreStateChangedFlag) return;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.Italic = this.tsbFontItalic.Checked;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects != null && DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }
        /// <summary>
        /// Same pattern for underline, including the default being written before the flag check.
        /// </summary>
        private void tsbFontUnderline_CheckedChanged(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Underline = this.tsbFontUnderline.Checked;
            if (_ignoreStateChangedFlag) return;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.Underline = this.tsbFontUnderline.Checked;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects != null && DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }
        /// <summary>
        /// Steps the size up to the next larger list entry. The current size comes from the first
        /// selected object or, when that reports 0, from the selected entry. For example, with
        /// entries 1 to 3 holding 20, 24 and 28 and a size of 24, the loop stops at i = 1 because
        /// entry 2 (24) is at least 24, then selects entry 3 (28). The selection change raises
        /// comboBoxFontSize_SelectedIndexChanged, which applies the size through OnFontSizeChanged.
        /// </summary>
        private void tsbIncrease_Click(object sender, EventArgs e)
        {
            if (this._drawArea == null) return;
            if (this.DrawArea.SelectionObjects == null || this.DrawArea.SelectionObjects.Count == 0) return;
            int index = comboBoxFontSize.SelectedIndex;
            string size = this.DrawArea.SelectionObjects[0].FontSize > 0 ? this.DrawArea.SelectionObjects[0].FontSize.ToString() : ((ComboxItem)this.comboBoxFontSize.SelectedItem).Values;
            // Already on the last entry, or within 1 of its value, means there is nothing larger,
            // so the last entry is kept.
            if (index == this.comboBoxFontSize.Items.Count - 1 || Math.Abs(ValidationUtil.FloatParse(size) - ValidationUtil.FloatParse(((ComboxItem)this.comboBoxFontSize.Items[comboBoxFontSize.Items.Count - 1]).Values)) < 1)
            {
                this.comboBoxFontSize.SelectedIndex = this.comboBoxFontSize.Items.Count - 1;
            }
            else
            {
                for (int i = 0; i < this.comboBoxFontSize.Items.Count; i++)
                {
                    if (i < this.comboBoxFontSize.Items.Count - 1)
                    {
                        string strsize = ((ComboxItem)this.comboBoxFontSize.Items[i + 1]).Values;
                        if (ValidationUtil.FloatParse(strsize) >= ValidationUtil.FloatParse(size))
                        {
                            // Entry i + 1 is the first one not smaller than the current size, so i
                            // + 2 is the one after it; past the end of the list it is clamped to
                            // the last entry.
                            i = i + 2;
                            this.comboBoxFontSize.SelectedItem = this.comboBoxFontSize.Items.Count > i ? this.comboBoxFontSize.Items[i] : this.comboBoxFontSize.Items[comboBoxFontSize.Items.Count - 1];
                            if (this.DrawArea.SelectionObjects != null)
                            {
                                if (this.DrawArea.SelectionObjects.Count > 0)
                                {
                                    // Re-lays out the first selected object and repaints, after
                                    // the size change above has been applied.
                                    this.DrawArea.SelectionObjects[0].ApplyChanged();
                                    this.DrawArea.Invalidate();
                                }
                            }
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Steps the size down by scanning from the end of the list for the first entry smaller
        /// than the current size. For example, with entries 1 to 3 holding 20, 24 and 28 and a size
        /// of 24, the scan passes 28 and 24 and selects entry 1 (20). If no entry is smaller,
        /// nothing changes.
        /// </summary>
        private void tsbDiscrease_Click(object sender, EventArgs e)
        {
            if (this._drawArea == null) return;
            if (this.DrawArea.SelectionObjects == null || this.DrawArea.SelectionObjects.Count == 0) return;
            int index = comboBoxFontSize.SelectedIndex;
            string size = this.DrawArea.SelectionObjects[0].FontSize > 0 ? this.DrawArea.SelectionObjects[0].FontSize.ToString() : ((ComboxItem)this.comboBoxFontSize.SelectedItem).Values;
            // Entry 1 is the smallest listed size, so there is no smaller entry to step to and it
            // stays selected.
            if (index == 1)
            {
                comboBoxFontSize.SelectedIndex = index;
            }
            else
            {
                for (int i = this.comboBoxFontSize.Items.Count; i > 0; i--)
                {
                    // The scan reaches entry 0 as well, so the auto entry can be chosen when its
                    // value is the first one smaller than the current size.
                    string strsize = ((ComboxItem)this.comboBoxFontSize.Items[i - 1]).Values;
                    if (ValidationUtil.FloatParse(strsize) < ValidationUtil.FloatParse(size))
                    {
                        i -= 1;
                        this.comboBoxFontSize.SelectedIndex = i;
                        if (this.DrawArea.SelectionObjects != null)
                        {
                            if (this.DrawArea.SelectionObjects.Count > 0)
                            {
                                this.DrawArea.SelectionObjects[0].ApplyChanged();
                                this.DrawArea.Invalidate();
                            }
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Sets left alignment for the defaults and the selection. The other alignment buttons are
        /// unchecked only when DisplayByFontFormat next refreshes from the selection.
        /// </summary>
        private void tsbTextLeft_Click(object sender, EventArgs e)
        {

            tsbTextLeft.Checked = true;
            this.DefaultFontFormat.HorizontalAlignment = HorizontalAlignment.Left;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.HorizontalAlignment = HorizontalAlignment.Left;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
        }

        /// <summary>
        /// Same as the left button but for centered text.
        /// </summary>
        private void tsbTextCenter_Click(object sender, EventArgs e)
        {
            tsbTextCenter.Checked = true;
            this.DefaultFontFormat.HorizontalAlignment = HorizontalAlignment.Center;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.HorizontalAlignment = HorizontalAlignment.Center;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
        }

        /// <summary>
        /// Same as the left button but for right-aligned text.
        /// </summary>
        private void tsbTextRight_Click(object sender, EventArgs e)
        {
            tsbTextRight.Checked = true;
            this.DefaultFontFormat.HorizontalAlignment = HorizontalAlignment.Right;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.HorizontalAlignment = HorizontalAlignment.Right;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
        }

        /// <summary>
        /// Justify is refused when the page sizes itself automatically and holds exactly one item;
        /// in that case neither the button nor any format changes.
        /// </summary>
        private void tsbTextJustify_Click(object sender, EventArgs e)
        {
            if (this.DrawArea.PageAutoSize && this.DrawArea.items.Count == 1) return;
            tsbTextJustify.Checked = true;
            this.DefaultFontFormat.HorizontalAlignment = HorizontalAlignment.Justify;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.HorizontalAlignment = HorizontalAlignment.Justify;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
        }

        /// <summary>
        /// Vertical alignment follows the horizontal pattern: check the clicked button, then update
        /// the defaults and the selection.
        /// </summary>
        private void tsbTextTop_Click(object sender, EventArgs e)
        {
            tsbTextTop.Checked = true;

            this.DefaultFontFormat.VerticalAlignment = VerticalAlignment.Top;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.VerticalAlignment = VerticalAlignment.Top;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
        }

        private void tsbTextMiddle_Click(object sender, EventArgs e)
        {
            tsbTextMiddle.Checked = true;

            this.DefaultFontFormat.VerticalAlignment = VerticalAlignment.Middle;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.VerticalAlignment = VerticalAlignment.Middle;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
        }

        private void tsbTextBottom_Click(object sender, EventArgs e)
        {
            tsbTextBottom.Checked = true;

            this.DefaultFontFormat.VerticalAlignment = VerticalAlignment.Bottom;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.VerticalAlignment = VerticalAlignment.Bottom;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
        }

        private void tsbTextVerticalArrange_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Acts only while an object is being edited and that object is not IsBdExcel. Unchecking
        /// sends the enum's zero value for the script to both the defaults and the selection.
        /// </summary>
        private void tsbSuperscript_CheckedChanged(object sender, EventArgs e)
        {
            if (_ignoreStateChangedFlag) return;
            if (!(this.DrawArea != null && this.DrawArea.EditObject != null) || this.DrawArea.EditObject.IsBdExcel) return;
            SSScript ss = 0;
            if (tsbSuperscript.Checked)
            {
                ss = SSScript.Superscript;
            }
            this.DefaultFontFormat.SSScript = ss;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.SSScript = ss;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
        }

        /// <summary>
        /// Mirrors the superscript handler but sets Subscript when checked.
        /// </summary>
        private void tsbSubscript_CheckedChanged(object sender, EventArgs e)
        {
            if (_ignoreStateChangedFlag) return;
            if (!(this.DrawArea != null && this.DrawArea.EditObject != null) || this.DrawArea.EditObject.IsBdExcel) return;
            SSScript ss = 0;
            if (tsbSubscript.Checked)
            {
                ss = SSScript.Subscript;
            }
            this.DefaultFontFormat.SSScript = ss;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.SSScript = ss;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
        }

        /// <summary>
        /// Each effect menu item writes one FontEffect into the defaults and the selection, then
        /// re-lays out a DrawArrangeText; this item clears the effect with NoEffect.
        /// </summary>
        private void toolStripMenuItemNoEffect_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.NoEffect;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.Effect = FontEffect.NoEffect;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        /// <summary>
        /// Applies FontEffect.Shadow.
        /// </summary>
        private void toolStripMenuItemShadowLight_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.Shadow;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.Effect = FontEffect.Shadow;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText) { DrawArea.SelectionObjects[0].ApplyChanged(); DrawArea.Invalidate(); }
        }

        /// <summary>
        /// Applies FontEffect.DoubleShadow.
        /// </summary>
        private void toolStripMenuItemShadow_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.DoubleShadow;

            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.Effect = FontEffect.DoubleShadow;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText) { DrawArea.SelectionObjects[0].ApplyChanged(); DrawArea.Invalidate(); }
        }

        /// <summary>
        /// This item applies FontEffect.BlurShadow.
        /// </summary>
        private void toolStripMenuItemHorizontal_Click(object sender, EventArgs e)
        {

            this.DefaultFontFormat.Effect = FontEffect.BlurShadow;

            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.Effect = FontEffect.BlurShadow;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText) { DrawArea.SelectionObjects[0].ApplyChanged(); DrawArea.Invalidate(); }
        }

        /// <summary>
        /// Applies FontEffect.Outline.
        /// </summary>
        private void toolStripMenuItemOutline_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.Outline;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.Effect = FontEffect.Outline;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText) { DrawArea.SelectionObjects[0].ApplyChanged(); DrawArea.Invalidate(); }
        }

        /// <summary>
        /// Applies FontEffect.SuroundRect.
        /// </summary>
        private void toolStripMenuItemSurround_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.SuroundRect;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.Effect = FontEffect.SuroundRect;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText) { DrawArea.SelectionObjects[0].ApplyChanged(); DrawArea.Invalidate(); }
        }

        /// <summary>
        /// Applies FontEffect.Enclosed.
        /// </summary>
        private void toolStripMenuItemFrameOut_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.Enclosed;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.Effect = FontEffect.Enclosed;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText) { DrawArea.SelectionObjects[0].ApplyChanged(); DrawArea.Invalidate(); }
        }

        /// <summary>
        /// Applies FontEffect.Reverse.
        /// </summary>
        private void toolStripMenuItemInvertColor_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.Reverse;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.Effect = FontEffect.Reverse;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText) { DrawArea.SelectionObjects[0].ApplyChanged(); DrawArea.Invalidate(); }
        }

        /// <summary>
        /// Rebuilds the size combo for the project's printer series. Each ComboxItem pairs display
        /// text with a Values string holding the size in drawing units, and entry 0 is the auto
        /// entry. The method then selects a series-specific default entry and writes its size into
        /// DrawArea.DefaultFontFormat, so DrawArea must already be assigned.
        /// </summary>
        public void InitFontSize(ProjectVO projectVO)
        {
            int defltindex = 0;
            this.comboBoxFontSize.Items.Clear();
            if (projectVO != null && projectVO.PrinterSerie != null)
            {
                if (projectVO.PrinterSerie.PrinterSerie == PrinterSeries.e50 || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.e1000
                    || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.e1100)
                {
                    Graphics g1 = this.CreateGraphics();
                    // Entries here are millimetre heights converted at DpiX / 10 drawing units per
                    // millimetre and truncated: at 96 DPI the factor is 9.6, so 5 mm gives
                    // (int)48.0 = 48. Default index 7 lands on the 5 mm entry, after the auto
                    // entry and the 2.0 to 4.5 mm entries.
                    float value2 = g1.DpiX / 10.0f;
                    float[] coordinateScaleArray = new float[] { 2.0f, 2.5f, 3.0f, 3.5f, 4.0f, 4.5f, 5f, 5.5f, 6f, 6.5f, 7.0f, 7.5f, 8f, 8.5f, 9f, 9.5f, 10f, 12f, 14f, 15f, 16f, 18f, 20f, 22f, 24f, 25f, 26f, 28f, 30f, 32f, 34f, 35f, 36f, 38f, 40f, 42f, 44f, 45f, 46f, 48f, 50f, 52f, 54f, 55f, 56f, 58f, 60f, 62f, 64f, 65f, 66f, 68f, 70f, 72f, 74f, 80f, 100f, 110f, 120f, 130f, 140f, 160f, 180f, 200f, 250f, 300f, 400f, 500f, 600f };
                    this.comboBoxFontSize.Items.Add(new ComboxItem(MultiLanguage.GetContorlText("自动"), "320"));
                    foreach (float coordinateScale in coordinateScaleArray)
                    {
                        this.comboBoxFontSize.Items.Add(new ComboxItem(coordinateScale.ToString() + "mm", ((int)(coordinateScale * value2)).ToString()));
                    }
                    defltindex = 7;
                }
                else if (projectVO.PrinterSerie.PrinterSerie == PrinterSeries.e500)
                {
                    Graphics g1 = this.CreateGraphics();
                    // Sizes are scaled by 72 / DpiX; at 96 DPI the factor is 0.75, so the list
                    // runs 12, 12, 15, 18, 22.5 and on up to 72.
                    float scale = 72.0f / g1.DpiX;
                    this.comboBoxFontSize.Items.AddRange(new ComboxItem[] {
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "自动" : "Auto",(16*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "1号字" : "No.1",(16*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "2号字" : "No.2",(20*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"2.5号字" : "No.2.5",(24*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"3号字" : "No.3",(30*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"3.5号字" : "No.3.5",(34*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"4号字" : "No.4",(38*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"4.5号字" : "No.4.5",(44*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"5号字" : "No.5",(50*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"5.5号字" : "No.5.5",(52*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"6号字" : "No.6",(56*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"6.5号字" : "No.6.5",(60*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"7号字" : "No.7",(68*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"7.5号字" : "No.7.5",(70*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"8号字" : "No.8",(72*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"9号字" : "No.9",(80*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"10号字" : "No.10",(88*scale).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ?"11号字" : "No.11",(96*scale).ToString())
                    });
                    if (projectVO.PageModel != null)
                    {
                        // The tape width from the page model caps the list. For a tape width of 4
                        // or less the cap is (int)(16 × 2 × 0.75) = 24 at 96 DPI, which keeps the
                        // auto entry plus 12, 15, 18 and 22.5 and selects index 2 (15).
                        GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(projectVO.PageModel.ModelJson);
                        if (generalModel != null)
                        {
                            if (generalModel.TapeWidth <= 4)
                            {
                                ComboBoxFontSizeRemove((int)(16 * 2 * scale));
                                defltindex = 2;
                            }
                            else if (generalModel.TapeWidth <= 5)
                            {
                                ComboBoxFontSizeRemove((int)(16 * 2 * scale));
                                defltindex = 2;
                            }
                            else if (generalModel.TapeWidth <= 6)
                            {
                                ComboBoxFontSizeRemove((int)(24 * 2 * scale));
                                defltindex = 2;
                            }
                            else if (generalModel.TapeWidth <= 9)
                            {
                                ComboBoxFontSizeRemove((int)(32 * 2 * scale));
                                defltindex = 3;
                            }
                            else if (generalModel.TapeWidth <= 12)
                            {
                                ComboBoxFontSizeRemove((int)(48 * 2 * scale));
                                defltindex = 4;
                            }
                            else
                            {
                                // Wider tapes keep the full list.
                                defltindex = 4;
                            }
                        }

                    }
                }
                else if (projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP_680 || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP2000 || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP300 || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP800)
                {
                    // Sizes are fixed multiples of 12 truncated to int, for example 3.7 × 12 =
                    // 44.4 → 44; default index 5 is (int)(3.2 × 12) = 38.
                    int dpiValue = 12;
                    this.comboBoxFontSize.Items.AddRange(new ComboxItem[]
                    {
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "自动" : "10.5",((int)(3.7*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "八号" : "5",((int)(1.8*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "七号" : "5.5",((int)(1.9*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小六" : "6.5",((int)(2.3*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "六号" : "7.5",((int)(2.6*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小五" : "9",((int)(3.2*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "五号" : "10.5",((int)(3.7*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小四" : "12",((int)(4.2*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "四号" : "14",((int)(4.9*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小三" : "15",((int)(5.3*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "三号" : "16",((int)(5.6*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小二" : "18",((int)(6.3*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "二号" : "22",((int)(7.8*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小一" : "24",((int)(8.5*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "一号" : "26",((int)(9.2*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小初" : "36",((int)(12.7*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "初号" : "42",((int)(14.8*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "72" : "72",((int)(25.4*dpiValue)).ToString())
                    });

                    defltindex = 5;
                }
                else if (projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP_1500e || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP1800e || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP_1700e || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP1900e || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP_1900N
                    || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP2700e || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP3200e)
                {
                    // The auto entry and the four largest entries scale by 8, while the entries
                    // between them use fixed values; default index 11 holds 28.
                    int dpiValue = 8;
                    this.comboBoxFontSize.Items.AddRange(new ComboxItem[] {
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "自动" : "10.5",((int)(3.7*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小字1" : "3",(10).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小字2" : "4",(11).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小字3" : "4.5",(12).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小字4" : "4.6",(13).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小字5" : "4.7",(14).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小字6" : "4.8",(15).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "八号" : "5",(16).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "七号" : "5.5","17"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小六" : "6.5","19"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "六号" : "7.5","21"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小五" : "9","28"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "五号" : "10.5","34"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小四" : "12","36"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "四号" : "14","40"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小三" : "15","43"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "三号" : "16","46"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小二" : "18","53"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "二号" : "22","64"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小一" : "24","70"),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "一号" : "26",((int)(9.2*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小初" : "36",((int)(12.7*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "初号" : "42",((int)(14.8*dpiValue)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "72" : "72",((int)(25.4*dpiValue)).ToString())
                    });
                    defltindex = 11;
                }
                else
                {
                    // Other series scale by the project's DPI, for example a DPI of 8 gives a
                    // default entry 5 of (int)(3.5 × 8) = 28.
                    int Dpi = (int)projectVO.DPI;
                    ComboxItem[] value = new ComboxItem[]{
                        new ComboxItem(MultiLanguage.GetContorlText("自动"),((int)(3.7*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "八号" : "5",((int)(1.8*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "七号" : "5.5",((int)(1.9*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小六" : "6.5",((int)(2.3*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "六号" : "7.5",((int)(2.6*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小五" : "9",((int)(3.5*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "五号" : "10.5",((int)(3.7*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小四" : "12",((int)(4.2*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "四号" : "14",((int)(4.9*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小三" : "15",((int)(5.3*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "三号" : "16",((int)(5.6*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小二" : "18",((int)(6.3*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "二号" : "22",((int)(7.8*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小一" : "24",((int)(8.5*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "一号" : "26",((int)(9.2*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小初" : "36",((int)(12.7*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "初号" : "42",((int)(14.8*Dpi)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "72" : "72",((int)(25.4*Dpi)).ToString())
                    };
                    this.comboBoxFontSize.Items.AddRange(value);
                    defltindex = 5;
                }
            }
            else
            {
                // Without a project or printer series the list uses a factor of 12, the same
                // values as the SP group, with default index 5 = 38.
                int scale = 12;
                ComboxItem[] value = new ComboxItem[]{
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "自动" : "10.5",((int)(3.7*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "八号" : "5",((int)(1.8*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "七号" : "5.5",((int)(1.9*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小六" : "6.5",((int)(2.3*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "六号" : "7.5",((int)(2.6*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小五" : "9",((int)(3.2*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "五号" : "10.5",((int)(3.7*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小四" : "12",((int)(4.2*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "四号" : "14",((int)(4.9*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小三" : "15",((int)(5.3*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "三号" : "16",((int)(5.6*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小二" : "18",((int)(6.3*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "二号" : "22",((int)(7.8*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小一" : "24",((int)(8.5*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "一号" : "26",((int)(9.2*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "小初" : "36",((int)(12.7*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "初号" : "42",((int)(14.8*scale)).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese"? "72" : "72",((int)(25.4*scale)).ToString())
                    };
                this.comboBoxFontSize.Items.AddRange(value);
                defltindex = 5;
            }
            // Raised so that selecting the default entry does not run OnFontSizeChanged and apply
            // a size to the current selection.
            _ignoreStateChangedFlag = true;

            // Falls back to entry 0 when a trimmed list is shorter than the chosen default index.
            defltindex = this.comboBoxFontSize.Items.Count > defltindex ? defltindex : 0;
            this.comboBoxFontSize.SelectedIndex = defltindex;
            this.DrawArea.DefaultFontFormat.FontSize = ValidationUtil.FloatParse(((ComboxItem)this.comboBoxFontSize.Items[defltindex]).Values);
            // Fills the canvas size options with 8 through 999 (992 values) only when they are
            // still empty, so repeated calls do not add duplicates.
            if (DrawArea.FontSizeOptions.Count == 0)
            {
                for (int j = 8; j < 1000; j++)
                {
                    DrawArea.FontSizeOptions.Add(j);
                }
            }
            _ignoreStateChangedFlag = false;
        }
        /// <summary>
        /// Removes every entry whose value is strictly greater than the given size, except the one
        /// whose text equals the localized auto label, then copies the last remaining entry's value
        /// into entry 0. The index steps back after each removal so the entry that moved into that
        /// slot is checked too. Any exception is swallowed.
        /// </summary>
        private void ComboBoxFontSizeRemove(int size)
        {
            try
            {
                for (int i = 0; i < this.comboBoxFontSize.Items.Count; i++)
                {
                    string value = ((ComboxItem)this.comboBoxFontSize.Items[i]).Values;
                    if ((ValidationUtil.FloatParse(value) - size) > 0 && ((ComboxItem)this.comboBoxFontSize.Items[i]).Text != MultiLanguage.GetContorlText("自动"))
                    {
                        this.comboBoxFontSize.Items.RemoveAt(i);
                        i--;
                    }
                }
                ((ComboxItem)this.comboBoxFontSize.Items[0]).Values = ((ComboxItem)this.comboBoxFontSize.Items[comboBoxFontSize.Items.Count - 1]).Values;
            }
            catch { }
        }
        /// <summary>
        /// Selects the list entry nearest to a size. It compares the largest listed size not above
        /// it with the smallest listed size above it, and a tie goes to the larger one: with 38 and
        /// 44 listed, a size of 41 picks 44 and a size of 40 picks 38. When no entry lies below or
        /// above the size, the size itself wins with distance 0, no entry usually matches, and the
        /// size is written into the auto entry, which is then selected.
        /// </summary>
        private void SetComboBoxFontSize(int size)
        {
            try
            {
                _fontSizeList.Clear();
                for (int i = 1; i < this.comboBoxFontSize.Items.Count; i++)
                {
                    // Entry 0 is skipped, and adding 0.5 before truncating rounds halves up, for
                    // example 22.5 becomes 23.
                    int fontSize = (int)(ValidationUtil.FloatParse(((ComboxItem)this.comboBoxFontSize.Items[i]).Values) + 0.5f);
                    _fontSizeList.Add(fontSize);
                }
                int nSize = size, size1 = size, size2 = size;
                var l1 = _fontSizeList.Where(g => (size >= g));
                var l2 = _fontSizeList.Where(g => (size < g)); ;
                if (l1 != null && l1.Count() > 0)
                {
                    size1 = l1.Max();
                }
                if (l2 != null && l2.Count() > 0)
                {
                    size2 = _fontSizeList.Where(g => (size < g)).Min();
                }

                if (Math.Abs(size1 - size) < Math.Abs(size2 - size))
                {
                    nSize = size1;
                }
                else
                {
                    nSize = size2;
                }
                bool isfind = false;
                for (int i = 1; i < this.comboBoxFontSize.Items.Count; i++)
                {
                    string fontSize = ((ComboxItem)this.comboBoxFontSize.Items[i]).Values;
                    // Matches within 1 unit because the list holds float strings while nSize is an
                    // int.
                    if (Math.Abs(ValidationUtil.FloatParse(fontSize) - nSize) < 1)
                    {
                        isfind = true;
                        this.comboBoxFontSize.SelectedIndex = i;
                        return;
                    }
                }
                // With no match, the auto entry takes the size so the combo still shows the
                // selection's size.
                if (!isfind && comboBoxFontSize.Items.Count > 0)
                {
                    ((ComboxItem)this.comboBoxFontSize.Items[0]).Values = nSize.ToString();
                    this.comboBoxFontSize.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Applies a size chosen by the user; refreshes driven by DisplayByFontFormat and
        /// InitFontSize return at the flag check.
        /// </summary>
        private void comboBoxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreStateChangedFlag) return;
            OnFontSizeChanged();
        }

        public void FontSize(float fontsize)
        {
            if (comboBoxFontSize.SelectedItem.Equals(fontsize))
            {

            }
        }

        /// <summary>
        /// Enter in the size combo applies the current entry without waiting for the control to
        /// lose focus.
        /// </summary>
        private void comboBoxFontSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (_ignoreStateChangedFlag) return;
            if (e.KeyCode == Keys.Return) OnFontSizeChanged();
        }

        /// <summary>
        /// Leaving the combo applies the current entry, again only outside a refresh.
        /// </summary>
        private void comboBoxFontSize_Leave(object sender, EventArgs e)
        {
            if (_ignoreStateChangedFlag) return;
            OnFontSizeChanged();
        }

        /// <summary>
        /// Applies the selected entry's size to the selection and the defaults, then, with the flag
        /// raised, re-syncs the combo for tables. The entry is read through the toolbar group held
        /// by MainForm.Instance rather than through this instance.
        /// </summary>
        private void OnFontSizeChanged()
        {
            string fontsizetext = "";
            if (this.comboBoxFontSize.SelectedItem != null)
            {
                fontsizetext = ((ComboxItem)MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.SelectedItem).Values;
            }
            float fontsize = 12;
            // float.TryParse sets the out value to 0 on failure, so the initial 12 is overwritten
            // and the clamp below turns an empty or unparsable value into 8.
            float.TryParse(fontsizetext, out fontsize);
            if (fontsize < 8) fontsize = 8;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.FontSize = fontsize;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            this.DrawArea.DefaultFontFormat.FontSize = fontsize;
            // Raised so that selecting an entry for a table below does not recurse into this
            // method; the finally block clears it on every exit, including the early returns.
            _ignoreStateChangedFlag = true;
            try
            {
                if (DrawArea.SelectionObjects.Count > 0)
                {
                    if (DrawArea.SelectionObjects[0] is DrawText)
                    {
                        // A DrawText that fits its bounds is left as it is after the size has been
                        // applied, with no re-layout here.
                        if ((DrawArea.SelectionObjects[0] as DrawText).FitBounds)
                        {
                            return;
                        }
                    }
                    if (DrawArea.SelectionObjects[0] is DrawArrangeText)
                    {
                        DrawArea.SelectionObjects[0].ApplyChanged();
                        DrawArea.Invalidate();
                    }
                    // For a table, the combo is re-synced to the size of the cell being edited or,
                    // failing that, of the first selected cell.
                    if (DrawArea.SelectionObjects[0] is DrawTable)
                    {
                        int Fontsize = 0;
                        bool isfind = false;
                        foreach (DrawText tx in (DrawArea.SelectionObjects[0] as DrawTable).DrawTexts)
                        {
                            if (tx.InEdit)
                            {
                                Fontsize = ((DrawObject)tx).FontSize;
                                break;
                            }
                        }
                        if (Fontsize == 0)
                        {
                            List<TableCell> cells = (DrawArea.SelectionObjects[0] as DrawTable).GetSelectionCells();
                            foreach (TableCell cell in cells)
                            {
                                Fontsize = ((DrawObject)cell.DrawText).FontSize;
                                break;
                            }
                        }
                        // Uses exact float equality and has no break, so when several entries
                        // match, the last one stays selected; a null Values string ends the
                        // method.
                        for (int i = 0; i < this.comboBoxFontSize.Items.Count; i++)
                        {
                            var item = this.comboBoxFontSize.Items[i];
                            string fontSize = ((ComboxItem)item).Values;
                            if (fontSize == null) return;
                            float value = 12;
                            float.TryParse(fontSize.ToString(), out value);
                            if (value == Fontsize)
                            {
                                isfind = true;
                                this.comboBoxFontSize.SelectedIndex = i;
                            }
                        }
                        // With no exact match, the auto entry takes the cell's size and is
                        // selected.
                        if (!isfind)
                        {
                            ((ComboxItem)comboBoxFontSize.Items[0]).Values = Fontsize.ToString();
                            comboBoxFontSize.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch { }
            finally
            {
                _ignoreStateChangedFlag = false;
            }
        }


        /// <summary>
        /// Draws each size entry's text in a fixed family at the combo's own font size, with the
        /// same 2-pixel inset for the edit portion as the family combo.
        /// </summary>
        private void comboBoxFontSize_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                if (e.Index < 0) return;
                e.DrawBackground();
                e.DrawFocusRectangle();
                Rectangle r = e.Bounds;
                Graphics g = e.Graphics;
                string text = this.comboBoxFontSize.Items[e.Index].ToString();
                float fontsize = comboBoxFontSize.Font.Size;
                StringFormat drawFormat = new StringFormat();
                drawFormat.LineAlignment = StringAlignment.Center;
                if ((e.State).HasFlag(DrawItemState.ComboBoxEdit))
                {
                    r.Inflate(0, -2);
                }
                Font font = new Font("宋体", fontsize);
                g.DrawString(text, font, Brushes.Black, r.X, r.Y + r.Height / 2, drawFormat);
                font.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Applies character spacing from the spin box. The designer range is -20 to 300 in steps
        /// of 5 (the high bit in the decimal's flags word marks a negative value). The text is
        /// parsed to an int, so text that does not parse yields 0, and nothing happens unless the
        /// first selected object is a DrawText, whose edit mode is ended before the change.
        /// </summary>
        private void dupCharacterSpacing_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this._drawArea == null) return;
            if (_ignoreStateChangedFlag) return;
            int linespaces = 0;
            int.TryParse(this.dupCharacterSpacing.Text, out linespaces);
            DrawText drawText = this._drawArea.FirstSelectionObject as DrawText;
            if (drawText == null) return;
            drawText.InEdit = false;
            this.DefaultFontFormat.CharacterSpacing = linespaces;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.CharacterSpacing = linespaces;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            // Re-layout uses SelectionObjects[0], which the DrawText check above has already shown
            // to exist.
            if (DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }
        /// <summary>
        /// Same flow as character spacing, for line spacing, whose designer range is -35 to 200 in
        /// steps of 5.
        /// </summary>
        private void dupLineSpacing_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this._drawArea == null) return;
            if (_ignoreStateChangedFlag) return;
            int linespaces = 0;
            int.TryParse(this.dupLineSpacing.Text, out linespaces);
            DrawText drawText = this._drawArea.FirstSelectionObject as DrawText;
            if (drawText == null) return;
            drawText.InEdit = false;
            this.DefaultFontFormat.LineSpacing = linespaces;
            _paramsFontFormat.MakeEmpty();
            _paramsFontFormat.LineSpacing = linespaces;
            this.DrawArea.SetSelectionObjectsFontFormat(_paramsFontFormat);
            if (DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }
        /// <summary>
        /// Applies a width percentage to the first selected object only, for example "85%" → 85 →
        /// CharWidth 0.85, then re-lays it out and repaints.
        /// </summary>
        private void comboBoxCharWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._drawArea == null) return;
            if (_ignoreStateChangedFlag) return;
            if (_drawArea.SelectionObjects.Count == 0) return;
            float value = 1;
            if (float.TryParse(comboBoxCharWidth.SelectedItem.ToString().Replace("%", ""), out value))
            {
                _drawArea.SelectionObjects[0].CharWidth = value / 100;
                _drawArea.SelectionObjects[0].ApplyChanged();
                _drawArea.Invalidate();
            }
        }
        /// <summary>
        /// Maps the common DpiX values to a display scale, for example 144 → 1.5 and 168 → 1.68;
        /// any other DPI returns 1.0.
        /// </summary>
        public float GetWinScaling()
        {
            int dpiWidth;
            Graphics g = this.CreateGraphics();
            dpiWidth = (int)g.DpiX;
            if (dpiWidth == 96)
            {
                return 1.0f;
            }
            else if (dpiWidth == 120)
            {
                return 1.25f;
            }
            else if (dpiWidth == 144)
            {
                return 1.5f;
            }
            else if (dpiWidth == 168)
            {
                return 1.68f;
            }
            else if (dpiWidth == 192)
            {
                return 2.0f;
            }
            else
            {
                return 1.0f;
            }
        }
        /// <summary>
        /// The button has no CheckOnClick in the designer, so the state is flipped here before the
        /// new orientation is sent to the canvas.
        /// </summary>
        private void tsbTextVerticalArrange_Click(object sender, EventArgs e)
        {
            this.tsbTextVerticalArrange.Checked = !this.tsbTextVerticalArrange.Checked;
            _drawArea.MakeDrawTextsDirection(tsbTextVerticalArrange.Checked ? Orientation.Vertical : Orientation.Horizontal);
        }
        /// <summary>
        /// Value changes from the arrows or typing go through the same path as the selection
        /// handler.
        /// </summary>
        private void dupCharacterSpacing_ValueChanged(object sender, EventArgs e)
        {
            dupCharacterSpacing_SelectedItemChanged(sender, e);
        }
        /// <summary>
        /// Forwards to the line-spacing handler; the comparison after it has an empty body, so it
        /// has no effect.
        /// </summary>
        private void dupLineSpacing_ValueChanged(object sender, EventArgs e)
        {
            dupLineSpacing_SelectedItemChanged(sender, e);
            if (Convert.ToDouble(dupCharacterSpacing.Value) >= _drawArea.Bounds.Size.Height)
            {
            }
        }

        /// <summary>
        /// Re-applies the spacing when a press lands in either of two bands at x 43–57: y 1–9 or y
        /// 10–19. For example, a press at (50, 5) falls in the first band. Both bands call the same
        /// handler.
        /// </summary>
        private void dupCharacterSpacing_MouseDown(object sender, MouseEventArgs e)
        {
            Point myMouse = e.Location;
            var MouseX = e.Location.X;
            var MouseY = e.Location.Y;
            //鼠标点击位置
            if (MouseX >= 43 && MouseX <= 57 && MouseY <= 9
                && MouseY >= 1)
            {
                dupCharacterSpacing_SelectedItemChanged(sender, e);
            }
            if (MouseX >= 43 && MouseX <= 57 && MouseY >= 10
                && MouseY <= 19)
            {
                dupCharacterSpacing_SelectedItemChanged(sender, e);
            }
        }

        /// <summary>
        /// Same bands as the character spacing box; after re-applying, a character spacing value at
        /// or above the canvas height only ends the handler early.
        /// </summary>
        private void dupLineSpacing_MouseDown(object sender, MouseEventArgs e)
        {
            Point myMouse = e.Location;
            var MouseX = e.Location.X;
            var MouseY = e.Location.Y;
            //鼠标点击位置
            if (MouseX >= 43 && MouseX <= 57 && MouseY <= 9
                && MouseY >= 1)
            {
                dupLineSpacing_SelectedItemChanged(sender, e);
                if (Convert.ToDouble(dupCharacterSpacing.Value) >= _drawArea.Bounds.Size.Height)
                {
                    return;
                }
            }
            if (MouseX >= 43 && MouseX <= 57 && MouseY >= 10
                && MouseY <= 19)
            {
                dupLineSpacing_SelectedItemChanged(sender, e);
                if (Convert.ToDouble(dupCharacterSpacing.Value) >= _drawArea.Bounds.Size.Height)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// With CheckOnClick set, Checked is already toggled when Click fires, so the canvas
        /// receives the new state; the 690 command runs only when something is selected.
        /// </summary>
        private void tsb690_Click(object sender, EventArgs e)
        {
            _drawArea.Line690 = tsb690.Checked;
            if (_drawArea.SelectionObjects.Count > 0)
            {
                _drawArea.Command690Line();
            }
        }

        /// <summary>
        /// The button has no CheckOnClick, so every click leaves it checked and runs the canvas's
        /// automatic text command; the next refresh for a single DrawText sets it from IsWordWrap.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            tsbAutoEnter.Checked = true;
            DrawArea.CommandAutoText();
        }

        /// <summary>
        /// Disposes the designer container before the base control when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the collapse button at the left, the family, size and style
        /// strips in toolbarContainer1, and the spacing and width boxes in toolbarContainer2. The
        /// justify button, vertical-text button, one separator and the vertical-alignment strip
        /// start hidden, and the toggle button starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolbarContainer1 = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBoxFontFamilies = new System.Windows.Forms.ComboBox();
            this.comboBoxFontSize = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbFontBold = new System.Windows.Forms.ToolStripButton();
            this.tsbFontItalic = new System.Windows.Forms.ToolStripButton();
            this.tsbFontUnderline = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonFontEffect = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemNoEffect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShadowLight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShadow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOutline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSurround = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFrameOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInvertColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbIncrease = new System.Windows.Forms.ToolStripButton();
            this.tsbDiscrease = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbTextLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbTextCenter = new System.Windows.Forms.ToolStripButton();
            this.tsbTextRight = new System.Windows.Forms.ToolStripButton();
            this.tsbAutoEnter = new System.Windows.Forms.ToolStripButton();
            this.tsbTextJustify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTextVerticalArrange = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSuperscript = new System.Windows.Forms.ToolStripButton();
            this.tsbSubscript = new System.Windows.Forms.ToolStripButton();
            this.tsb690 = new System.Windows.Forms.ToolStripButton();
            this.toolbarContainer2 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.comboBoxCharWidth = new System.Windows.Forms.ComboBox();
            this.dupLineSpacing = new System.Windows.Forms.NumericUpDown();
            this.dupCharacterSpacing = new System.Windows.Forms.NumericUpDown();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsbTextTop = new System.Windows.Forms.ToolStripButton();
            this.tsbTextMiddle = new System.Windows.Forms.ToolStripButton();
            this.tsbTextBottom = new System.Windows.Forms.ToolStripButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.splitLine = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toggleButton = new Vellevia.Forms.ToggleButton();
            this.toolbarContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolbarContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dupLineSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dupCharacterSpacing)).BeginInit();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarContainer1
            // 
            this.toolbarContainer1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.toolbarContainer1.Controls.Add(this.comboBoxFontFamilies);
            this.toolbarContainer1.Controls.Add(this.comboBoxFontSize);
            this.toolbarContainer1.Controls.Add(this.toolStrip1);
            this.toolbarContainer1.Controls.Add(this.toolStrip2);
            this.toolbarContainer1.Location = new System.Drawing.Point(62, 0);
            this.toolbarContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.toolbarContainer1.Name = "toolbarContainer1";
            this.toolbarContainer1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 4);
            this.toolbarContainer1.Size = new System.Drawing.Size(197, 94);
            this.toolbarContainer1.TabIndex = 8;
            // 
            // comboBoxFontFamilies
            // 
            this.comboBoxFontFamilies.DropDownHeight = 300;
            this.comboBoxFontFamilies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontFamilies.DropDownWidth = 200;
            this.comboBoxFontFamilies.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxFontFamilies.FormattingEnabled = true;
            this.comboBoxFontFamilies.IntegralHeight = false;
            this.comboBoxFontFamilies.ItemHeight = 12;
            this.comboBoxFontFamilies.Location = new System.Drawing.Point(7, 3);
            this.comboBoxFontFamilies.Margin = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.comboBoxFontFamilies.Name = "comboBoxFontFamilies";
            this.comboBoxFontFamilies.Size = new System.Drawing.Size(121, 20);
            this.comboBoxFontFamilies.TabIndex = 10;
            this.comboBoxFontFamilies.SelectedIndexChanged += new System.EventHandler(this.comboBoxFontFamilies_SelectedIndexChanged);
            // 
            // comboBoxFontSize
            // 
            this.comboBoxFontSize.DropDownHeight = 200;
            this.comboBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontSize.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxFontSize.IntegralHeight = false;
            this.comboBoxFontSize.ItemHeight = 12;
            this.comboBoxFontSize.Location = new System.Drawing.Point(133, 3);
            this.comboBoxFontSize.Margin = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.comboBoxFontSize.Name = "comboBoxFontSize";
            this.comboBoxFontSize.Size = new System.Drawing.Size(57, 20);
            this.comboBoxFontSize.TabIndex = 11;
            this.comboBoxFontSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxFontSize_SelectedIndexChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AccessibleName = "toolStrip1";
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFontBold,
            this.tsbFontItalic,
            this.tsbFontUnderline,
            this.toolStripSplitButtonFontEffect,
            this.toolStripSeparator1,
            this.tsbIncrease,
            this.tsbDiscrease});
            this.toolStrip1.Location = new System.Drawing.Point(4, 25);
            this.toolStrip1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(186, 27);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbFontBold
            // 
            this.tsbFontBold.AccessibleName = "粗体";
            this.tsbFontBold.CheckOnClick = true;
            this.tsbFontBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFontBold.Image = Properties.Resources._20x20_font_粗体;
            this.tsbFontBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFontBold.Name = "tsbFontBold";
            this.tsbFontBold.Size = new System.Drawing.Size(24, 24);
            this.tsbFontBold.Text = "粗体";
            this.tsbFontBold.CheckedChanged += new System.EventHandler(this.tsbFontBold_CheckedChanged);
            // 
            // tsbFontItalic
            // 
            this.tsbFontItalic.AccessibleName = "斜体";
            this.tsbFontItalic.CheckOnClick = true;
            this.tsbFontItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFontItalic.Image = Properties.Resources._20x20_font_斜体;
            this.tsbFontItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFontItalic.Name = "tsbFontItalic";
            this.tsbFontItalic.Size = new System.Drawing.Size(24, 24);
            this.tsbFontItalic.Text = "斜体";
            this.tsbFontItalic.CheckedChanged += new System.EventHandler(this.tsbFontItalic_CheckedChanged);
            // 
            // tsbFontUnderline
            // 
            this.tsbFontUnderline.AccessibleName = "下划线";
            this.tsbFontUnderline.CheckOnClick = true;
            this.tsbFontUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFontUnderline.Image = Properties.Resources._20x20_font_加下划线;
            this.tsbFontUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFontUnderline.Name = "tsbFontUnderline";
            this.tsbFontUnderline.Size = new System.Drawing.Size(24, 24);
            this.tsbFontUnderline.Text = "下划线";
            this.tsbFontUnderline.CheckedChanged += new System.EventHandler(this.tsbFontUnderline_CheckedChanged);
            // 
            // toolStripSplitButtonFontEffect
            // 
            this.toolStripSplitButtonFontEffect.AccessibleName = "文字效果";
            this.toolStripSplitButtonFontEffect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonFontEffect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNoEffect,
            this.toolStripMenuItemShadowLight,
            this.toolStripMenuItemShadow,
            this.toolStripMenuItemHorizontal,
            this.toolStripMenuItemOutline,
            this.toolStripMenuItemSurround,
            this.toolStripMenuItemFrameOut,
            this.toolStripMenuItemInvertColor});
            this.toolStripSplitButtonFontEffect.Image = Properties.Resources._20x20_font_无效果;
            this.toolStripSplitButtonFontEffect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonFontEffect.Margin = new System.Windows.Forms.Padding(8, 1, 10, 2);
            this.toolStripSplitButtonFontEffect.Name = "toolStripSplitButtonFontEffect";
            this.toolStripSplitButtonFontEffect.Size = new System.Drawing.Size(36, 24);
            this.toolStripSplitButtonFontEffect.Text = "文字效果";
            // 
            // toolStripMenuItemNoEffect
            // 
            this.toolStripMenuItemNoEffect.AccessibleName = "无效果";
            this.toolStripMenuItemNoEffect.Image = Properties.Resources._20x20_font_无效果;
            this.toolStripMenuItemNoEffect.Name = "toolStripMenuItemNoEffect";
            this.toolStripMenuItemNoEffect.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemNoEffect.Text = "无效果";
            this.toolStripMenuItemNoEffect.Click += new System.EventHandler(this.toolStripMenuItemNoEffect_Click);
            // 
            // toolStripMenuItemShadowLight
            // 
            this.toolStripMenuItemShadowLight.AccessibleName = "浅阴影";
            this.toolStripMenuItemShadowLight.Image = Properties.Resources._20x20_font_阴影浅;
            this.toolStripMenuItemShadowLight.Name = "toolStripMenuItemShadowLight";
            this.toolStripMenuItemShadowLight.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemShadowLight.Text = "浅阴影";
            this.toolStripMenuItemShadowLight.Click += new System.EventHandler(this.toolStripMenuItemShadowLight_Click);
            // 
            // toolStripMenuItemShadow
            // 
            this.toolStripMenuItemShadow.AccessibleName = "阴影";
            this.toolStripMenuItemShadow.Image = Properties.Resources._20x20_font_阴影;
            this.toolStripMenuItemShadow.Name = "toolStripMenuItemShadow";
            this.toolStripMenuItemShadow.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemShadow.Text = "阴影";
            this.toolStripMenuItemShadow.Click += new System.EventHandler(this.toolStripMenuItemShadow_Click);
            // 
            // toolStripMenuItemHorizontal
            // 
            this.toolStripMenuItemHorizontal.AccessibleName = "水平";
            this.toolStripMenuItemHorizontal.Image = Properties.Resources._20x20_font_水平;
            this.toolStripMenuItemHorizontal.Name = "toolStripMenuItemHorizontal";
            this.toolStripMenuItemHorizontal.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemHorizontal.Text = "水平";
            this.toolStripMenuItemHorizontal.Click += new System.EventHandler(this.toolStripMenuItemHorizontal_Click);
            // 
            // toolStripMenuItemOutline
            // 
            this.toolStripMenuItemOutline.AccessibleName = "轮廓线";
            this.toolStripMenuItemOutline.Image = Properties.Resources._20x20_font_轮廓线;
            this.toolStripMenuItemOutline.Name = "toolStripMenuItemOutline";
            this.toolStripMenuItemOutline.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemOutline.Text = "轮廓线";
            this.toolStripMenuItemOutline.Click += new System.EventHandler(this.toolStripMenuItemOutline_Click);
            // 
            // toolStripMenuItemSurround
            // 
            this.toolStripMenuItemSurround.AccessibleName = "包围线";
            this.toolStripMenuItemSurround.Image = Properties.Resources._20x20_font_包围线;
            this.toolStripMenuItemSurround.Name = "toolStripMenuItemSurround";
            this.toolStripMenuItemSurround.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemSurround.Text = "包围线";
            this.toolStripMenuItemSurround.Click += new System.EventHandler(this.toolStripMenuItemSurround_Click);
            // 
            // toolStripMenuItemFrameOut
            // 
            this.toolStripMenuItemFrameOut.AccessibleName = "文字外框";
            this.toolStripMenuItemFrameOut.Image = Properties.Resources._20x20_font_框线消除;
            this.toolStripMenuItemFrameOut.Name = "toolStripMenuItemFrameOut";
            this.toolStripMenuItemFrameOut.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemFrameOut.Text = "文字外框";
            this.toolStripMenuItemFrameOut.Click += new System.EventHandler(this.toolStripMenuItemFrameOut_Click);
            // 
            // toolStripMenuItemInvertColor
            // 
            this.toolStripMenuItemInvertColor.AccessibleName = "颜色翻转";
            this.toolStripMenuItemInvertColor.Image = Properties.Resources._20x20_font_反色;
            this.toolStripMenuItemInvertColor.Name = "toolStripMenuItemInvertColor";
            this.toolStripMenuItemInvertColor.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemInvertColor.Text = "颜色翻转";
            this.toolStripMenuItemInvertColor.Click += new System.EventHandler(this.toolStripMenuItemInvertColor_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbIncrease
            // 
            this.tsbIncrease.AccessibleName = "增大字体尺寸";
            this.tsbIncrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbIncrease.Image = Properties.Resources._20x20_font_增大字号;
            this.tsbIncrease.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIncrease.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbIncrease.Name = "tsbIncrease";
            this.tsbIncrease.Size = new System.Drawing.Size(24, 24);
            this.tsbIncrease.Text = "增大字体尺寸";
            this.tsbIncrease.Click += new System.EventHandler(this.tsbIncrease_Click);
            // 
            // tsbDiscrease
            // 
            this.tsbDiscrease.AccessibleName = "缩小字体尺寸";
            this.tsbDiscrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDiscrease.Image = Properties.Resources._20x20_font_减小字号;
            this.tsbDiscrease.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDiscrease.Name = "tsbDiscrease";
            this.tsbDiscrease.Size = new System.Drawing.Size(24, 24);
            this.tsbDiscrease.Text = "缩小字体尺寸";
            this.tsbDiscrease.Click += new System.EventHandler(this.tsbDiscrease_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTextLeft,
            this.tsbTextCenter,
            this.tsbTextRight,
            this.tsbAutoEnter,
            this.tsbTextJustify,
            this.toolStripSeparator2,
            this.tsbTextVerticalArrange,
            this.toolStripSeparator3,
            this.tsbSuperscript,
            this.tsbSubscript,
            this.tsb690});
            this.toolStrip2.Location = new System.Drawing.Point(4, 57);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(189, 27);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip3";
            // 
            // tsbTextLeft
            // 
            this.tsbTextLeft.AccessibleName = "文本向左对齐";
            this.tsbTextLeft.Checked = true;
            this.tsbTextLeft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbTextLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextLeft.Image = Properties.Resources._20x20_font_左对齐;
            this.tsbTextLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextLeft.Name = "tsbTextLeft";
            this.tsbTextLeft.Size = new System.Drawing.Size(24, 24);
            this.tsbTextLeft.Text = "文本向左对齐";
            this.tsbTextLeft.Click += new System.EventHandler(this.tsbTextLeft_Click);
            // 
            // tsbTextCenter
            // 
            this.tsbTextCenter.AccessibleName = "文本居中";
            this.tsbTextCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextCenter.Image = Properties.Resources._20x20_font_居中对齐;
            this.tsbTextCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextCenter.Name = "tsbTextCenter";
            this.tsbTextCenter.Size = new System.Drawing.Size(24, 24);
            this.tsbTextCenter.Text = "文本居中";
            this.tsbTextCenter.Click += new System.EventHandler(this.tsbTextCenter_Click);
            // 
            // tsbTextRight
            // 
            this.tsbTextRight.AccessibleName = "文本向右对齐";
            this.tsbTextRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextRight.Image = Properties.Resources._20x20_font_右对齐;
            this.tsbTextRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextRight.Name = "tsbTextRight";
            this.tsbTextRight.Size = new System.Drawing.Size(24, 24);
            this.tsbTextRight.Text = "文本向右对齐";
            this.tsbTextRight.Click += new System.EventHandler(this.tsbTextRight_Click);
            // 
            // tsbAutoEnter
            // 
            this.tsbAutoEnter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAutoEnter.Image = Properties.Resources._3030AutoText;
            this.tsbAutoEnter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAutoEnter.Name = "tsbAutoEnter";
            this.tsbAutoEnter.Size = new System.Drawing.Size(24, 24);
            this.tsbAutoEnter.Text = "toolStripButton1";
            this.tsbAutoEnter.ToolTipText = "自动换行";
            this.tsbAutoEnter.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbTextJustify
            // 
            this.tsbTextJustify.AccessibleName = "文本两端对齐";
            this.tsbTextJustify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextJustify.Image = Properties.Resources._20x20_font_分散对齐;
            this.tsbTextJustify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextJustify.Name = "tsbTextJustify";
            this.tsbTextJustify.Size = new System.Drawing.Size(24, 24);
            this.tsbTextJustify.Text = "文本两端对齐";
            this.tsbTextJustify.Visible = false;
            this.tsbTextJustify.Click += new System.EventHandler(this.tsbTextJustify_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbTextVerticalArrange
            // 
            this.tsbTextVerticalArrange.AccessibleName = "文本竖排";
            this.tsbTextVerticalArrange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextVerticalArrange.Image = Properties.Resources._20x20_font_垂直文本;
            this.tsbTextVerticalArrange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextVerticalArrange.Name = "tsbTextVerticalArrange";
            this.tsbTextVerticalArrange.Size = new System.Drawing.Size(24, 24);
            this.tsbTextVerticalArrange.Text = "文本竖排";
            this.tsbTextVerticalArrange.Visible = false;
            this.tsbTextVerticalArrange.CheckedChanged += new System.EventHandler(this.tsbTextVerticalArrange_CheckedChanged);
            this.tsbTextVerticalArrange.Click += new System.EventHandler(this.tsbTextVerticalArrange_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator3.Visible = false;
            // 
            // tsbSuperscript
            // 
            this.tsbSuperscript.AccessibleName = "上标";
            this.tsbSuperscript.CheckOnClick = true;
            this.tsbSuperscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSuperscript.Image = Properties.Resources._20x20_font_上标;
            this.tsbSuperscript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSuperscript.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbSuperscript.Name = "tsbSuperscript";
            this.tsbSuperscript.Size = new System.Drawing.Size(24, 24);
            this.tsbSuperscript.Text = "上标";
            this.tsbSuperscript.CheckedChanged += new System.EventHandler(this.tsbSuperscript_CheckedChanged);
            // 
            // tsbSubscript
            // 
            this.tsbSubscript.AccessibleName = "下标";
            this.tsbSubscript.CheckOnClick = true;
            this.tsbSubscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSubscript.Image = Properties.Resources._20x20_font_下标;
            this.tsbSubscript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubscript.Name = "tsbSubscript";
            this.tsbSubscript.Size = new System.Drawing.Size(24, 24);
            this.tsbSubscript.Text = "下标";
            this.tsbSubscript.CheckedChanged += new System.EventHandler(this.tsbSubscript_CheckedChanged);
            // 
            // tsb690
            // 
            this.tsb690.CheckOnClick = true;
            this.tsb690.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb690.Image = Properties.Resources._20x20_font_690;
            this.tsb690.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb690.Name = "tsb690";
            this.tsb690.Size = new System.Drawing.Size(24, 24);
            this.tsb690.Text = "690";
            this.tsb690.ToolTipText = "690";
            this.tsb690.Click += new System.EventHandler(this.tsb690_Click);
            // 
            // toolbarContainer2
            // 
            this.toolbarContainer2.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.toolbarContainer2.Controls.Add(this.pictureBox3);
            this.toolbarContainer2.Controls.Add(this.comboBoxCharWidth);
            this.toolbarContainer2.Controls.Add(this.dupLineSpacing);
            this.toolbarContainer2.Controls.Add(this.dupCharacterSpacing);
            this.toolbarContainer2.Controls.Add(this.toolStrip3);
            this.toolbarContainer2.Controls.Add(this.pictureBox2);
            this.toolbarContainer2.Controls.Add(this.pictureBox1);
            this.toolbarContainer2.Location = new System.Drawing.Point(258, 0);
            this.toolbarContainer2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.toolbarContainer2.Name = "toolbarContainer2";
            this.toolbarContainer2.Size = new System.Drawing.Size(92, 94);
            this.toolbarContainer2.TabIndex = 10;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = Properties.Resources.字符宽度;
            this.pictureBox3.Location = new System.Drawing.Point(4, 62);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 22;
            this.pictureBox3.TabStop = false;
            // 
            // comboBoxCharWidth
            // 
            this.comboBoxCharWidth.DropDownHeight = 200;
            this.comboBoxCharWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCharWidth.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxCharWidth.IntegralHeight = false;
            this.comboBoxCharWidth.ItemHeight = 12;
            this.comboBoxCharWidth.Items.AddRange(new object[] {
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
            "5%"});
            this.comboBoxCharWidth.Location = new System.Drawing.Point(30, 62);
            this.comboBoxCharWidth.Margin = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.comboBoxCharWidth.MaxDropDownItems = 20;
            this.comboBoxCharWidth.MaxLength = 10;
            this.comboBoxCharWidth.Name = "comboBoxCharWidth";
            this.comboBoxCharWidth.Size = new System.Drawing.Size(60, 20);
            this.comboBoxCharWidth.TabIndex = 21;
            this.comboBoxCharWidth.SelectedIndexChanged += new System.EventHandler(this.comboBoxCharWidth_SelectedIndexChanged);
            // 
            // dupLineSpacing
            // 
            this.dupLineSpacing.Font = new System.Drawing.Font("宋体", 9F);
            this.dupLineSpacing.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dupLineSpacing.Location = new System.Drawing.Point(30, 33);
            this.dupLineSpacing.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.dupLineSpacing.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.dupLineSpacing.Name = "dupLineSpacing";
            this.dupLineSpacing.Size = new System.Drawing.Size(59, 21);
            this.dupLineSpacing.TabIndex = 20;
            this.dupLineSpacing.ValueChanged += new System.EventHandler(this.dupLineSpacing_ValueChanged);
            this.dupLineSpacing.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dupLineSpacing_MouseDown);
            // 
            // dupCharacterSpacing
            // 
            this.dupCharacterSpacing.Font = new System.Drawing.Font("宋体", 9F);
            this.dupCharacterSpacing.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dupCharacterSpacing.Location = new System.Drawing.Point(30, 5);
            this.dupCharacterSpacing.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.dupCharacterSpacing.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.dupCharacterSpacing.Name = "dupCharacterSpacing";
            this.dupCharacterSpacing.Size = new System.Drawing.Size(59, 21);
            this.dupCharacterSpacing.TabIndex = 20;
            this.dupCharacterSpacing.ValueChanged += new System.EventHandler(this.dupCharacterSpacing_ValueChanged);
            this.dupCharacterSpacing.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dupCharacterSpacing_MouseDown);
            // 
            // toolStrip3
            // 
            this.toolStrip3.AccessibleName = "toolStrip1";
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTextTop,
            this.tsbTextMiddle,
            this.tsbTextBottom});
            this.toolStrip3.Location = new System.Drawing.Point(4, 62);
            this.toolStrip3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 3);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip3.Size = new System.Drawing.Size(75, 27);
            this.toolStrip3.TabIndex = 19;
            this.toolStrip3.Text = "toolStrip1";
            this.toolStrip3.Visible = false;
            // 
            // tsbTextTop
            // 
            this.tsbTextTop.AccessibleName = "文本顶部对齐";
            this.tsbTextTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextTop.Image = Properties.Resources._20x20_font_居中对齐_font_使文本与对象上部对齐;
            this.tsbTextTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextTop.Name = "tsbTextTop";
            this.tsbTextTop.Size = new System.Drawing.Size(24, 24);
            this.tsbTextTop.Text = "文本顶部对齐";
            this.tsbTextTop.Click += new System.EventHandler(this.tsbTextTop_Click);
            // 
            // tsbTextMiddle
            // 
            this.tsbTextMiddle.AccessibleName = "文本垂直居中";
            this.tsbTextMiddle.Checked = true;
            this.tsbTextMiddle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbTextMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextMiddle.Image = Properties.Resources._20x20_font_居中对齐_font_使文本相对该对象垂直居中;
            this.tsbTextMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextMiddle.Name = "tsbTextMiddle";
            this.tsbTextMiddle.Size = new System.Drawing.Size(24, 24);
            this.tsbTextMiddle.Text = "文本垂直居中";
            this.tsbTextMiddle.Click += new System.EventHandler(this.tsbTextMiddle_Click);
            // 
            // tsbTextBottom
            // 
            this.tsbTextBottom.AccessibleName = "文本底部对齐";
            this.tsbTextBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextBottom.Image = Properties.Resources._20x20_font_居中对齐_font_使文本与对象下部对齐;
            this.tsbTextBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextBottom.Name = "tsbTextBottom";
            this.tsbTextBottom.Size = new System.Drawing.Size(24, 24);
            this.tsbTextBottom.Text = "文本底部对齐";
            this.tsbTextBottom.Click += new System.EventHandler(this.tsbTextBottom_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleName = "行间距";
            this.pictureBox2.Image = Properties.Resources._20x20_font_行间距;
            this.pictureBox2.Location = new System.Drawing.Point(4, 34);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleName = "字间距";
            this.pictureBox1.Image = Properties.Resources._20x20_font_字符间距;
            this.pictureBox1.Location = new System.Drawing.Point(4, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // splitLine
            // 
            this.splitLine.BackColor = System.Drawing.Color.Silver;
            this.splitLine.Location = new System.Drawing.Point(257, 3);
            this.splitLine.Margin = new System.Windows.Forms.Padding(0);
            this.splitLine.Name = "splitLine";
            this.splitLine.Size = new System.Drawing.Size(1, 87);
            this.splitLine.TabIndex = 11;
            // 
            // toggleButton
            // 
            this.toggleButton.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackColorOff = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackColorOn = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toggleButton.BackgroundImageOff = null;
            this.toggleButton.BackgroundImageOn = null;
            this.toggleButton.Checked = true;
            this.toggleButton.FlatAppearance.BorderSize = 0;
            this.toggleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.toggleButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleButton.Location = new System.Drawing.Point(0, 0);
            this.toggleButton.Margin = new System.Windows.Forms.Padding(0);
            this.toggleButton.Name = "toggleButton";
            this.toggleButton.Size = new System.Drawing.Size(62, 94);
            this.toggleButton.TabIndex = 4;
            this.toggleButton.TipText = null;
            this.toggleButton.UseVisualStyleBackColor = false;
            this.toggleButton.Click += new System.EventHandler(this.toggleButton_Click);
            this.toggleButton.Paint += new System.Windows.Forms.PaintEventHandler(this.toggleButton_Paint);
            // 
            // PaintToolbarGroupText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.splitLine);
            this.Controls.Add(this.toolbarContainer2);
            this.Controls.Add(this.toggleButton);
            this.Controls.Add(this.toolbarContainer1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PaintToolbarGroupText";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(386, 110);
            this.Load += new System.EventHandler(this.PaintToolbarGroup_Load);
            this.toolbarContainer1.ResumeLayout(false);
            this.toolbarContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolbarContainer2.ResumeLayout(false);
            this.toolbarContainer2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dupLineSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dupCharacterSpacing)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private Vellevia.Forms.ToggleButton toggleButton;
        private System.Windows.Forms.FlowLayoutPanel toolbarContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbFontBold;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonFontEffect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNoEffect;
        private System.Windows.Forms.ToolStripButton tsbFontItalic;
        private System.Windows.Forms.ToolStripButton tsbFontUnderline;
        private System.Windows.Forms.ToolStrip toolStrip2;
        /// <summary>
        /// Public so other forms can check or read the left-alignment button.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tsbTextLeft;
        private System.Windows.Forms.ToolStripButton tsbTextCenter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbTextRight;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShadow;
        private System.Windows.Forms.ToolStripButton tsbIncrease;
        private System.Windows.Forms.ToolStripButton tsbDiscrease;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbTextVerticalArrange;
        private System.Windows.Forms.ToolStripButton tsbTextJustify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbSuperscript;
        private System.Windows.Forms.ToolStripButton tsbSubscript;
        private System.Windows.Forms.ComboBox comboBoxFontFamilies;
        /// <summary>
        /// Public; OnFontSizeChanged reads the selected entry through MainForm.Instance's toolbar
        /// group, and each entry's Values holds the size in drawing units.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBoxFontSize;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel toolbarContainer2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsbTextTop;
        private System.Windows.Forms.ToolStripButton tsbTextMiddle;
        private System.Windows.Forms.ToolStripButton tsbTextBottom;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel splitLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHorizontal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOutline;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSurround;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFrameOut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInvertColor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShadowLight;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Range -20 to 300 in steps of 5, set by the designer.
        /// </summary>
        private System.Windows.Forms.NumericUpDown dupCharacterSpacing;
        /// <summary>
        /// Range -35 to 200 in steps of 5, set by the designer.
        /// </summary>
        private System.Windows.Forms.NumericUpDown dupLineSpacing;
        /// <summary>
        /// Check-on-click button whose state is copied into DrawArea.Line690 and refreshed from the
        /// selected DrawText or DrawTable.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsb690;
        /// <summary>
        /// Public width combo holding percentage strings from "100%" down to "5%".
        /// </summary>
        public System.Windows.Forms.ComboBox comboBoxCharWidth;
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// Checked from the selected DrawText's IsWordWrap and set by the automatic text command.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbAutoEnter;
    }
}
