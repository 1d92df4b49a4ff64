/*
 * Keeps a collapsible text-formatting toolbar in step with a DrawArea. Once DrawArea is set, the
 * control listens to its selection and item events and redraws its buttons, combos and spin boxes
 * from the current selection's format through DisplayByFontFormat. In the other direction, each
 * button or combo handler writes one setting into DrawArea.DefaultFontFormat and, through the
 * shared scratch format _paramsFontFormat, into the selected objects, then asks some object kinds
 * to apply the change and repaint. The shared _ignoreStateChangedFlag is raised while the toolbar
 * is filled by code, so the change handlers do not echo displayed values back. InitFontSize builds
 * printer-specific lists that pair display labels with internal size values; it dereferences
 * DrawArea, so it must run after DrawArea is assigned.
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
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix.UserControls
{
    public partial class PaintToolbarGroupText : UserControl, IDisposable
    {
        #region Î´Õ¹¿ª×´Ì¬ÓëÕ¹¿ª×´Ì¬Ê±µÄ¿í¶È
        /// <summary>
        /// Î´Õ¹¿ª×´Ì¬µÄ¿í¶È
        /// </summary>
        private int _foldWidth;

        /// <summary>
        /// Õ¹¿ª×´Ì¬µÄ¿í¶È
        /// </summary>
        private int _openWidth;
        #endregion

        /// <summary>
        /// Opened mirrors the toggle button's Checked state; the designer starts it checked, so the
        /// control takes its opened width once UpdateWidthByToggleState runs.
        /// </summary>
        public bool Opened { get { return toggleButton.Checked; } }

        /// <summary>
        /// Title drawn at the bottom of the toggle button and used as its tip text; it passes
        /// through MultiLanguage.GetContorlText at paint time, so the field holds the untranslated
        /// key.
        /// </summary>
        private string _title = @"文本"; 
        public string DisplayName { get { return _title; } }

        /// <summary>
        /// È¡»ØÏÔÊ¾µÄÎÄ±¾Ïà¹ØµÄ×ÖÌåÑùÊ½£¬ÓÃÓÚFormTemplate£¬
        /// ×¢ÒâÕâ²»ÊÇÄ¬ÈÏµÄÎÄ±¾×ÖÌåÑùÊ½¡£
        /// </summary>
        public FontFormat DisplayFontFormat { get; internal set; }

        /// <summary>
        /// Returns the DrawArea's own default format object, or null when there is no DrawArea; the
        /// handlers below write into this object directly, so their edits land in the DrawArea's
        /// defaults.
        /// </summary>
        public FontFormat DefaultFontFormat
        {
            get
            {
                if (_drawArea!=null)
                {
                    return _drawArea.DefaultFontFormat;
                }
                return null;
            }
        }

        private DrawArea _drawArea;
        /// <summary>
        /// Reassigning first detaches the four handlers from the previous DrawArea and then
        /// attaches them to the new one, so the toolbar follows only one area at a time; assigning
        /// null also disables the whole control, which is its state from the constructor until a
        /// DrawArea arrives.
        /// </summary>
        public DrawArea DrawArea
        {
            get { return _drawArea; }
            set
            {
                RemoveDrawAreaEvents();
                _drawArea = value;
                AddDrawAreaEvents();
                this.Enabled = value != null;
            }
        }
        /// <summary>
        /// Subscribes to selection, caret, item and table-cell changes; RemoveDrawAreaEvents has to
        /// mirror every subscription made here.
        /// </summary>
        private void AddDrawAreaEvents()
        {
            if (_drawArea == null) return;
            _drawArea.ItemSelectedChanged += new DrawArea.ItemSelectedChangedHandle(DrawArea_ItemSelectedChanged);
            _drawArea.ItemBlinkPositionChanged += new DrawArea.ItemTextSelectedChangedHandle(DrawArea_ItemBlinkPositionChanged);
            _drawArea.ItemsChanged += DrawArea_ItemsChanged;
            _drawArea.TableCellSelectionChanged += DrawArea_TableCellSelectionChanged;
        }

        /// <summary>
        /// A table cell selection is shown the same way as an object selection, through the merged
        /// font format of the current selection.
        /// </summary>
        private void DrawArea_TableCellSelectionChanged(object sender, EventArgs e)
        {
            if (_drawArea == null) return;
            DisplayByFontFormat(_drawArea.GetFontFormatBySelectionObjects());
        }

        /// <summary>
        /// Refreshes the display after item edits only when exactly one object is selected and it
        /// is one of the listed text-bearing kinds; multi-selections and other kinds leave the
        /// toolbar unchanged.
        /// </summary>
        private void DrawArea_ItemsChanged(object sender, EventArgs e)
        {
            if (DrawArea.SelectionObjects.Count == 1)
            {
                DrawObject selected = DrawArea.SelectionObjects[0];
                if (selected == null) return;
                if (selected is DrawText || selected is DrawBarCode || selected is DrawDatetime
                    || selected is DrawSerialNumber || selected is DrawCable || selected is DrawTerminalStrip)
                {
                    DisplayByFontFormat(_drawArea.GetFontFormatBySelectionObjects());
                }
            }
        }

        private void RemoveDrawAreaEvents()
        {
            if (_drawArea == null) return;
            // Removing with a fresh delegate instance works because delegate equality compares
            // target and method, not the delegate object.
            _drawArea.ItemSelectedChanged -= new DrawArea.ItemSelectedChangedHandle(DrawArea_ItemSelectedChanged);
            _drawArea.ItemBlinkPositionChanged -= new DrawArea.ItemTextSelectedChangedHandle(DrawArea_ItemBlinkPositionChanged);
            _drawArea.ItemsChanged -= DrawArea_ItemsChanged;
            _drawArea.TableCellSelectionChanged -= DrawArea_TableCellSelectionChanged;
        }

        /// <summary>
        /// Every selection change redraws the font controls first and then syncs the controls that
        /// depend on the first selected object: character width, and for text or table objects the
        /// tsb690 button, plus word wrap for text only. Setting Checked here does not raise the
        /// buttons' Click handlers, so nothing is written back. With nothing selected the width
        /// combo returns to 100%.
        /// </summary>
        void DrawArea_ItemSelectedChanged(object sender, EventArgs e)
        {
            DisplayByFontFormat(_drawArea.GetFontFormatBySelectionObjects());
            if (DrawArea.SelectionObjects.Count > 0)
            {
                SetComboBoxCharWidth(DrawArea.SelectionObjects[0].CharWidth);
                if (DrawArea.SelectionObjects[0] is DrawText)
                {
                    tsb690.Checked = (DrawArea.SelectionObjects[0] as DrawText)._Is690;
                    tsbAutoEnter.Checked = (DrawArea.SelectionObjects[0] as DrawText).IsWordWrap;
                }
                else if (DrawArea.SelectionObjects[0] is DrawTable)
                {
                    tsb690.Checked = (DrawArea.SelectionObjects[0] as DrawTable)._Is690;
                }
            }
            else
            {
                SetComboBoxCharWidth(1);
            }
        }

        private void DrawArea_ItemBlinkPositionChanged(object sender, ItemBlinkPositionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Artwork stretched over the whole toggle button in toggleButton_Paint.
        /// </summary>
        private Image _toggleButtonImage = Properties.Resources._62x94_font;
        /// <summary>
        /// Scratch format shared by every handler: each one empties it with MakeEmpty and sets a
        /// single property before passing it to SetSelectionObjectsFontFormat, so only that
        /// property travels to the selection.
        /// </summary>
        public FontFormat _paramsFontFormat = new FontFormat();
        /// <summary>
        /// Raised while code fills the controls (DisplayByFontFormat, InitFontSize,
        /// OnFontSizeChanged) so the change handlers return early instead of writing the displayed
        /// values back to the selection.
        /// </summary>
        private bool _ignoreStateChangedFlag = false;

        /// <summary>
        /// Rounded internal values of the size entries after the auto entry; rebuilt on each
        /// SetComboBoxFontSize call.
        /// </summary>
        private List<int> _fontSizeList = new List<int>();

        /// <summary>
        /// Maps each listed font family name to its index in comboBoxFontFamilies; filled by
        /// InitToolStripComboBoxFontFamilies and read by SetComboBoxFamily.
        /// </summary>
        public Dictionary<string, int> fontFamilyIndexDic = new Dictionary<string, int>();

        public PaintToolbarGroupText()
        {
            InitializeComponent();
            // The control stays disabled until the DrawArea setter enables it.
            this.Enabled = false;

            this.toggleButton.OnToggled += new ToggleButton.ToggledEventHandler(ToggleButton_OnToggled);

            // Both widths come from the designer layout. Folded is the toggle button's right edge
            // minus one: 0 + 62 − 1 = 61 pixels. Opened reaches the right side of
            // toolbarContainer2 plus its right margin: 258 + 92 + 0 = 350 pixels. Both are
            // computed once here, before the Load handler runs.
            _foldWidth = this.toggleButton.Left + this.toggleButton.Width - 1;
            _openWidth = this.toolbarContainer2.Left + this.toolbarContainer2.Width + this.toolbarContainer2.Margin.Right;

            // All three strips share one renderer from RendererHelper so they draw alike.
            toolStrip1.Renderer = RendererHelper.ToolStripRenderer;
            toolStrip2.Renderer = RendererHelper.ToolStripRenderer;
            toolStrip3.Renderer = RendererHelper.ToolStripRenderer;
        }

        /// <summary>
        /// ×ÖÌåÇÐ»»³õÊ¼»¯
        /// </summary>
        /// <param name="printerSerie">´òÓ¡»úÐÍºÅ £¬Ä¬ÈÏÍ¨ÓÃ</param>
        public void InitToolStripComboBoxFontFamilies(PrinterSeries printerSerie = PrinterSeries.Common)
        {
            // The families are copied into a list, so the lookups below do not touch the
            // collection again before it is disposed at the end.
            InstalledFontCollection fonts = new InstalledFontCollection();
            List<FontFamily> installedFamilies = fonts.Families.ToList();
            List<string> defaultFontNames = new List<string>();

            // docFontName serves as the entry selected at the end and as the name whose private
            // family is kept out of the sorted list: Arial for a non-Chinese UI language,
            // otherwise the localized default label.
            string docFontName = MultiLanguage.DefaultLanguage != "Chinese" 
                                ? "Arial" : MultiLanguage.GetContorlText("默认");

            FontFamily privateFontFamily = CommonUtil.GetFontFamily(docFontName);

            // For a Chinese UI, the default label comes first, then four common Chinese families
            // in a fixed order, each only if installed. The ten numbered VELLEVIA font names are
            // appended for three printer series without checking whether they are installed.
            if (MultiLanguage.DefaultLanguage == "Chinese")
            {
                defaultFontNames.Add("默认");
                if (installedFamilies.Exists(g => g.Name.Equals("黑体")))
                {
                    defaultFontNames.Add("黑体");
                }
                if (installedFamilies.Exists(g => g.Name.Equals("宋体")))
                {
                    defaultFontNames.Add("宋体");
                }
                if (installedFamilies.Exists(g => g.Name.Equals("楷体")))
                {
                    defaultFontNames.Add("楷体");
                }
                if (installedFamilies.Exists(g => g.Name.Equals("隶书")))
                {
                    defaultFontNames.Add("隶书");
                }
                if (printerSerie == PrinterSeries.VELLEVIA2_STANDARD ||
                    printerSerie == PrinterSeries.VELLEVIA2_USB || printerSerie == PrinterSeries.VELLEVIA_E)
                {
                    defaultFontNames.Add("VELLEVIA Font0");
                    defaultFontNames.Add("VELLEVIA Font1");
                    defaultFontNames.Add("VELLEVIA Font2");
                    defaultFontNames.Add("VELLEVIA Font3");
                    defaultFontNames.Add("VELLEVIA Font4");
                    defaultFontNames.Add("VELLEVIA Font5");
                    defaultFontNames.Add("VELLEVIA Font6");
                    defaultFontNames.Add("VELLEVIA Font7");
                    defaultFontNames.Add("VELLEVIA Font8");
                    defaultFontNames.Add("VELLEVIA Font9");
                }
            }
            else
            {
                defaultFontNames.Add("Arial");
            }

            // The remaining installed families are sorted by name after removing those already in
            // the default list and the family returned for docFontName, and the default names are
            // then put in front. Example: with defaults [Arial] and installed Verdana, Arial,
            // Calibri, the combo reads Arial, Calibri, Verdana.
            List<string> fontNames = installedFamilies.Where(g => (!(defaultFontNames.Contains(g.Name))) && 
                (!(privateFontFamily.Name.Equals(g.Name)))).OrderBy(g => g.Name).Select(g => g.Name).ToList();
            fontNames.InsertRange(0, defaultFontNames);

            // defaultFontNames always holds at least one name, so this branch always runs. The
            // indexes written to fontFamilyIndexDic match positions in the combo because both are
            // filled from the same list in one pass.
            if (fontNames.Count > 0)
            {
                comboBoxFontFamilies.Items.Clear();
                for (int i = 0; i < fontNames.Count; i++)
                {
                    string fontName = fontNames[i];
                    comboBoxFontFamilies.Items.Add(fontName);
                    fontFamilyIndexDic[fontName] = i;
                }
            }
            fonts.Dispose();
            // Selects docFontName if it is listed, otherwise the first entry. When the flag is
            // clear and a DrawArea is set, this selection also pushes the font name to the
            // DrawArea and the selection through the SelectedIndexChanged handler.
            SetComboBoxFamily(docFontName);
        }

        /// <summary>
        /// A name that is not in the dictionary falls back to index 0, the first default entry.
        /// </summary>
        private void SetComboBoxFamily(string fontName)
        {
            if (fontFamilyIndexDic.ContainsKey(fontName))
            {
                comboBoxFontFamilies.SelectedIndex = fontFamilyIndexDic[fontName];
            }
            else
            {
                comboBoxFontFamilies.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// ×Ö·û¿í¶ÈÇÐ»»
        /// </summary>
        /// <param name="scale"></param>
        private void SetComboBoxCharWidth(float scale = 1)
        {
            // The handler is detached while the selection moves, so reflecting an object's width
            // does not write that width back to the object; it is reattached afterwards. Example:
            // scale 0.85 becomes Convert.ToInt32(85.0) = 85, which matches "85%" at index 3. A
            // scale with no matching entry, such as 0.33, leaves the previous selection in place.
            comboBoxCharWidth.SelectedIndexChanged -= comboBoxCharWidth_SelectedIndexChanged;

            for (int i = 0; i < comboBoxCharWidth.Items.Count; i++)
            {
                string text = comboBoxCharWidth.Items[i].ToString().Replace("%", "");
                int scaleRes = 1;
                if (int.TryParse(text, out scaleRes))
                {
                    if (scaleRes == Convert.ToInt32(scale * 100))
                    {
                        comboBoxCharWidth.SelectedIndex = i;
                        break;
                    }
                }
            }
            comboBoxCharWidth.SelectedIndexChanged += comboBoxCharWidth_SelectedIndexChanged;

        }

        #region Õ¹¿ª/ÊÕËõÇÐ»»°´Å¥  £¬ÊÂ¼þ

        /// <summary>
        /// Runs when the control is disposed through an IDisposable reference and only unhooks the
        /// toggle handler; a call to the control's public Dispose() takes the inherited path
        /// instead.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.toggleButton.OnToggled -= new ToggleButton.ToggledEventHandler(ToggleButton_OnToggled);
        }

        /// <summary>
        /// Toggling resizes the control to the width that matches the new state.
        /// </summary>
        void ToggleButton_OnToggled(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
        }

        /// <summary>
        /// Draws only a 1-pixel right edge on toolbarContainer1; the four width arguments are for
        /// the left, top, right and bottom edges in that order.
        /// </summary>
        private void toolbarContainer_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, toolbarContainer1.ClientRectangle,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Resizes on click as well as on OnToggled, and invalidates the button so the gradient for
        /// the new checked state is painted.
        /// </summary>
        private void toggleButton_Click(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
            this.toggleButton.Invalidate();
        }

        private void UpdateWidthByToggleState()
        {
            // With the designer values, opened gives 350 pixels and folded gives 61.
            this.Width = this.Opened ? _openWidth : _foldWidth;
        }
        #endregion

        private void PaintToolbarGroup_Load(object sender, EventArgs e)
        {
            // Fills the font list for the generic series; InitFontSize can rebuild it later for a
            // project's printer series.
            InitToolStripComboBoxFontFamilies(PrinterSeries.Common);
            UpdateWidthByToggleState();

            // The helper receives the child controls and every instance field of this type, public
            // or not, found by reflection, and adjusts them in EditControl.
            ControlDpiHelper helper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public));
            helper.EditControl();
        }

        /// <summary>
        /// Paints the whole toggle button by hand. A vertical gradient is chosen from six color
        /// pairs by the checked state, whether the pointer is over the button and whether the left
        /// mouse button is down. The artwork, the title and a border are drawn on top.
        /// </summary>
        private void toggleButton_Paint(object sender, PaintEventArgs e)
        {
            var graphics = e.Graphics;
            Color colorTop = Color.White, colorBottom = Color.White;

            if (toggleButton.Checked)
            {
                // The button's client rectangle is mapped to the screen with this control's
                // RectangleToScreen. That matches the button's real screen area only because the
                // button sits at (0, 0).
                if (!this.RectangleToScreen(toggleButton.ClientRectangle).Contains(MousePosition))
                {
                    colorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL;
                    colorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL;
                }
                else
                {
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        colorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_DOWN;
                        colorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_DOWN;
                    }
                    else
                    {
                        colorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_OVER;
                        colorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_OVER;
                    }
                }
                using (var brush = new LinearGradientBrush(this.toggleButton.ClientRectangle,
                    colorTop, colorBottom, LinearGradientMode.Vertical))
                {
                    // The brush spans the button; filling this control's larger client rectangle
                    // is clipped to the button's own surface.
                    graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            else
            {
                if (!this.RectangleToScreen(toggleButton.ClientRectangle).Contains(MousePosition))
                {
                    colorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED;
                    colorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED;
                }
                else
                {
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        colorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_DOWN;
                        colorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_DOWN;
                    }
                    else
                    {
                        colorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_OVER;
                        colorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_OVER;
                    }
                }
                using (var brush = new LinearGradientBrush(this.toggleButton.ClientRectangle,
                    colorTop, colorBottom, LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(brush, ClientRectangle);
                }
            }

            // The artwork is stretched to the button's full 62 × 94 size, over the gradient.
            Rectangle rect = new Rectangle(0, 0, toggleButton.Size.Width, toggleButton.Size.Height);
            graphics.DrawImage(_toggleButtonImage, rect);

            //×ÖÌå
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            Font font = new Font("宋体", 10, FontStyle.Regular);
            // Title strip: the bottom 22 pixels of the button, full width, with the text centered
            // horizontally. With the button at (0, 0) it runs from y = 72 to 94.
            RectangleF rectangle = new RectangleF(this.toggleButton.Location.X, this.toggleButton.Location.Y + this.toggleButton.Height - 22, this.toggleButton.Size.Width, 22);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            Color textColor = System.Drawing.ColorTranslator.FromHtml("#333333");
            using (var brush = new SolidBrush(textColor))
            {
                graphics.DrawString(MultiLanguage.GetContorlText(_title), font, brush, rectangle, format);
            }
            font.Dispose();
            format.Dispose();

            //±³¾°¿òÏß
            ControlPaint.DrawBorder(e.Graphics, toggleButton.ClientRectangle,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid);
            
            // The tip text is refreshed on every paint, so it follows the current UI language.
            this.toggleButton.TipText = MultiLanguage.GetContorlText(_title);
        }


        #region ×ÖÌå

        /// <summary>
        /// Shows a format in the controls while the suppression flag is set. Absent bold, italic or
        /// underline values fall back to unchecked, and the spacing boxes are written only when a
        /// value exists. A missing size blanks the size combo, and a missing family keeps the
        /// current font entry. Afterwards the values are copied into DrawArea.DefaultFontFormat;
        /// isFile additionally copies the size and family name.
        /// </summary>
        internal void DisplayByFontFormat(FontFormat format, bool isFile = false)
        {
            if (format == null) return;
            this._ignoreStateChangedFlag = true;
            // The bold, italic and underline CheckedChanged handlers write DefaultFontFormat
            // before they test the flag, so these three assignments already update the DrawArea
            // defaults while suppressed.
            tsbFontBold.Checked = format.Bold.HasValue ? format.Bold.Value : false;
            tsbFontItalic.Checked = format.Italic.HasValue ? format.Italic.Value : false;
            tsbFontUnderline.Checked = format.Underline.HasValue ? format.Underline.Value : false;

            if (format.CharacterSpacing.HasValue)
            {
                // Text is set rather than Value, and the spin box parses it; its ValueChanged
                // handler returns early while the flag is set.
                dupCharacterSpacing.Text = format.CharacterSpacing.Value.ToString() ?? "";
            }
            if (format.LineSpacing.HasValue)
            {
                dupLineSpacing.Text = format.LineSpacing.Value.ToString() ?? "";
            }

            if (format.FontSize == null)
            {
                comboBoxFontSize.Text = "";
            }
            else
            {
                // A fractional size is truncated before matching, so 29.9 becomes 29.
                SetComboBoxFontSize((int)format.FontSize.Value);
            }
            
            if (format.FontFamily == null)
            {
                //Ä¬ÈÏ×ÖÌå¡£
            }
            else
            {
                // The lookup uses FontName, although FontFamily decides whether a lookup happens
                // at all.
                SetComboBoxFamily(format.FontName);
            }

            // One horizontal and one vertical button end up checked when the format holds one of
            // the listed values; any other value leaves the whole group unchecked.
            tsbTextLeft.Checked = (format.HorizontalAlignment == HorizontalAlignment.Left);
            tsbTextCenter.Checked = (format.HorizontalAlignment == HorizontalAlignment.Center);
            tsbTextRight.Checked = (format.HorizontalAlignment == HorizontalAlignment.Right);
            tsbTextJustify.Checked = (format.HorizontalAlignment == HorizontalAlignment.Justify);

            tsbTextTop.Checked = (format.VerticalAlignment == VerticalAlignment.Top);
            tsbTextMiddle.Checked = (format.VerticalAlignment == VerticalAlignment.Middle);
            tsbTextBottom.Checked = (format.VerticalAlignment == VerticalAlignment.Bottom);

            tsbSuperscript.Checked = format.SSScript == SSScript.Superscript;
            tsbSubscript.Checked = format.SSScript == SSScript.Subscript;
            try
            {
                // Without a DrawArea or default format only the controls are updated; the flag is
                // cleared here because this return skips the line at the end.
                if (this.DrawArea == null || this.DrawArea.DefaultFontFormat == null)
                {
                    this._ignoreStateChangedFlag = false;
                    return;
                }
                if (isFile)
                {
                    this.DrawArea.DefaultFontFormat.FontSize = format.FontSize.Value;
                    this.DrawArea.DefaultFontFormat.FontName = format.FontFamily.Name;
                }
                // These copies run whatever isFile is. An exception here, such as reading Value of
                // an absent nullable, stops the copying at that point, and the catch lets the
                // method go on so the flag is still cleared.
                this.DrawArea.DefaultFontFormat.CharacterSpacing = format.CharacterSpacing.Value;
                this.DrawArea.DefaultFontFormat.LineSpacing = format.LineSpacing.Value;
                this.DrawArea.DefaultFontFormat.Effect = format.Effect;
                // A Normal script is not copied, so the default keeps any earlier superscript or
                // subscript.
                if (format.SSScript != SSScript.Normal)
                    this.DrawArea.DefaultFontFormat.SSScript = (format.SSScript == SSScript.Superscript) ? SSScript.Superscript : SSScript.Subscript;
                this.DrawArea.DefaultFontFormat.Bold = format.Bold;
                this.DrawArea.DefaultFontFormat.Italic = format.Italic;
                this.DrawArea.DefaultFontFormat.Underline = format.Underline;
                
            }
            catch (Exception ex)
            {
            }
            this._ignoreStateChangedFlag = false;
        }

        /// <summary>
        /// Unlike the bold handlers, this one tests the flag before it touches the default, so a
        /// family selected by code changes nothing. Arranged text objects also get ApplyChanged and
        /// a repaint so the new family shows.
        /// </summary>
        private void comboBoxFontFamilies_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_drawArea == null) return;

            if (this._ignoreStateChangedFlag) return;
            string fontFamilyName = this.comboBoxFontFamilies.Items[this.comboBoxFontFamilies.SelectedIndex].ToString();
            this.DefaultFontFormat.FontName = fontFamilyName;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.FontName = fontFamilyName;
            this._drawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects != null && DrawArea.SelectionObjects.Count > 0
                && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        /// <summary>
        /// Opening the drop-down first calls CommandEscape on the DrawArea.
        /// </summary>
        private void comboBoxFontFamilies_DropDown(object sender, EventArgs e)
        {
            if (_drawArea == null) return;
            _drawArea.CommandEscape();
        }
        /// <summary>
        /// The default's Bold follows the button even while the flag is set; only the push to the
        /// selected objects is suppressed. The italic and underline handlers below follow the same
        /// pattern.
        /// </summary>
        private void tsbFontBold_CheckedChanged(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Bold = this.tsbFontBold.Checked;
            if (this._ignoreStateChangedFlag) return;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.Bold = this.tsbFontBold.Checked;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects != null && DrawArea.SelectionObjects.Count > 0 
                && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        private void tsbFontItalic_CheckedChanged(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Italic = this.tsbFontItalic.Checked;
            if (this._ignoreStateChangedFlag) return;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.Italic = this.tsbFontItalic.Checked;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects != null && DrawArea.SelectionObjects.Count > 0 
                && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        private void tsbFontUnderline_CheckedChanged(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Underline = this.tsbFontUnderline.Checked;
            if (this._ignoreStateChangedFlag) return;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.Underline = this.tsbFontUnderline.Checked;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects != null && DrawArea.SelectionObjects.Count > 0 
                && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        /// <summary>
        /// Steps the size one entry up. The starting size is the first selected object's size, or
        /// the selected item's Values when that object reports no positive size. When the combo is
        /// on the last entry, or the size is within 1 of the last entry's value, the last entry is
        /// selected.
        /// </summary>
        private void tsbIncrease_Click(object sender, EventArgs e)
        {
            if (_drawArea == null) return;
            if (DrawArea.SelectionObjects==null||DrawArea.SelectionObjects.Count==0)
            {
                return;
            }
            int index = comboBoxFontSize.SelectedIndex;
            string size = DrawArea.SelectionObjects[0].FontSize > 0 ? DrawArea.SelectionObjects[0].FontSize.ToString()
                : (this.comboBoxFontSize.SelectedItem as ComboxItem).Values;

            if (index == comboBoxFontSize.Items.Count - 1
                || Math.Abs(ValidationUtil.FloatParse(size) - ValidationUtil.FloatParse((comboBoxFontSize.Items[comboBoxFontSize.Items.Count - 1] as ComboxItem).Values)) < 1)
            {
                comboBoxFontSize.SelectedIndex = comboBoxFontSize.Items.Count - 1;
            }
            else
            {
                // Finds the first entry after auto whose value reaches the current size and
                // selects the entry after it. Example, mm list at 96 dpi: size 29 matches index 7
                // (5mm, 29) at i = 6, so i becomes 8 and 5.5mm (32) is selected. The selection
                // change runs OnFontSizeChanged, which applies the size when the flag is clear.
                for (int i = 0; i < comboBoxFontSize.Items.Count; i++)
                {
                    if (i < comboBoxFontSize.Items.Count - 1)
                    {
                        string itemSize = (comboBoxFontSize.Items[i + 1] as ComboxItem).Values;
                        if (ValidationUtil.FloatParse(itemSize) >= ValidationUtil.FloatParse(size))
                        {
                            i += 2;
                            comboBoxFontSize.SelectedItem = (comboBoxFontSize.Items.Count > i ? comboBoxFontSize.Items[i] 
                                                        : comboBoxFontSize.Items[comboBoxFontSize.Items.Count - 1]);
                            if (DrawArea.SelectionObjects != null && DrawArea.SelectionObjects.Count > 0)
                            {
                                DrawArea.SelectionObjects[0].ApplyChanged();
                                DrawArea.Invalidate();
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ¼õÐ¡×ÖºÅ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDiscrease_Click(object sender, EventArgs e)
        {
            // Steps the size down. Scanning from the last entry toward auto, it selects the first
            // entry whose value is more than 1 below the current size. Example: size 29 in the mm
            // list passes 3543 … 32 and 29 and stops at 4.5mm (26), index 6. When the combo is
            // already on index 1, the lowest real entry, it stays there.
            if (_drawArea == null) return;
            if (DrawArea.SelectionObjects==null||DrawArea.SelectionObjects.Count == 0)
            {
                return;
            }
            int index = comboBoxFontSize.SelectedIndex;

            string size = DrawArea.SelectionObjects[0].FontSize > 0 ? DrawArea.SelectionObjects[0].FontSize.ToString()
                : (this.comboBoxFontSize.SelectedItem as ComboxItem).Values;
            if (index == 1)
            {
                comboBoxFontSize.SelectedIndex = index;
            }
            else
            {
                for (int i = comboBoxFontSize.Items.Count; i > 0; i--)
                {
                    string itemSize = (comboBoxFontSize.Items[i - 1] as ComboxItem).Values;
                    if (ValidationUtil.FloatParse(itemSize) < ValidationUtil.FloatParse(size) 
                        && Math.Abs(ValidationUtil.FloatParse(itemSize) - ValidationUtil.FloatParse(size)) > 1)
                    {
                        // i is decremented so that SelectedIndex points at the item just tested,
                        // Items[i − 1].
                        i--;
                        comboBoxFontSize.SelectedIndex = i;
                        if (DrawArea.SelectionObjects != null && DrawArea.SelectionObjects.Count > 0)
                        {
                            DrawArea.SelectionObjects[0].ApplyChanged();
                            DrawArea.Invalidate();
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each alignment handler checks only the clicked button and leaves its siblings as they
        /// are; DisplayByFontFormat sets the whole group together.
        /// </summary>
        private void tsbTextLeft_Click(object sender, EventArgs e)
        {
            this.tsbTextLeft.Checked = true;
            this.DefaultFontFormat.HorizontalAlignment = HorizontalAlignment.Left;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.HorizontalAlignment = HorizontalAlignment.Left;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
        }

        private void tsbTextCenter_Click(object sender, EventArgs e)
        {
            this.tsbTextCenter.Checked = true;
            this.DefaultFontFormat.HorizontalAlignment = HorizontalAlignment.Center;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.HorizontalAlignment = HorizontalAlignment.Center;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
        }

        private void tsbTextRight_Click(object sender, EventArgs e)
        {
            this.tsbTextRight.Checked = true;
            this.DefaultFontFormat.HorizontalAlignment = HorizontalAlignment.Right;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.HorizontalAlignment = HorizontalAlignment.Right;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
        }

        private void tsbTextJustify_Click(object sender, EventArgs e)
        {
            // Justify is refused when the page sizes itself automatically and holds a single item;
            // the designer also hides this button.
            if ((DrawArea).PageAutoSize && DrawArea.items.Count == 1) return;
            this.tsbTextJustify.Checked = true;
            this.DefaultFontFormat.HorizontalAlignment = HorizontalAlignment.Justify;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.HorizontalAlignment = HorizontalAlignment.Justify;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
        }

        /// <summary>
        /// The vertical alignment buttons sit in toolStrip3, which the designer hides.
        /// </summary>
        private void tsbTextTop_Click(object sender, EventArgs e)
        {
            this.tsbTextTop.Checked = true;
            this.DefaultFontFormat.VerticalAlignment = VerticalAlignment.Top;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.VerticalAlignment = VerticalAlignment.Top;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
        }

        private void tsbTextMiddle_Click(object sender, EventArgs e)
        {
            this.tsbTextMiddle.Checked = true;
            this.DefaultFontFormat.VerticalAlignment = VerticalAlignment.Middle;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.VerticalAlignment = VerticalAlignment.Middle;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
        }

        private void tsbTextBottom_Click(object sender, EventArgs e)
        {
            this.tsbTextBottom.Checked = true;
            this.DefaultFontFormat.VerticalAlignment = VerticalAlignment.Bottom;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.VerticalAlignment = VerticalAlignment.Bottom;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
        }

        private void tsbTextVerticalArrange_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Needs an object in edit mode and skips one flagged IsBdExcel. Checking sets Superscript
        /// and unchecking sets Normal; the subscript button is left as it is.
        /// </summary>
        private void tsbSuperscript_CheckedChanged(object sender, EventArgs e)
        {
            if (this._ignoreStateChangedFlag) return;
            if (this.DrawArea == null || this.DrawArea.EditObject == null) return;
            if (this.DrawArea.EditObject.IsBdExcel) return;

            var scriptSetting = SSScript.Normal;
            if (tsbSuperscript.Checked)
            {
                scriptSetting = SSScript.Superscript;
            }
            this.DefaultFontFormat.SSScript = scriptSetting;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.SSScript = scriptSetting;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
        }

        /// <summary>
        /// Mirror of the superscript handler, for Subscript.
        /// </summary>
        private void tsbSubscript_CheckedChanged(object sender, EventArgs e)
        {
            if (this._ignoreStateChangedFlag) return;
            if (this.DrawArea == null || this.DrawArea.EditObject == null) return;
            if (this.DrawArea.EditObject.IsBdExcel) return;

            var scriptSetting = SSScript.Normal;
            if (tsbSubscript.Checked)
            {
                scriptSetting = SSScript.Subscript;
            }
            this.DefaultFontFormat.SSScript = scriptSetting;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.SSScript = scriptSetting;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
        }

        /// <summary>
        /// Each effect item sets one FontEffect in the default and in the selection, then
        /// re-applies and repaints an arranged text object.
        /// </summary>
        private void toolStripMenuItemNoEffect_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.None;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.Effect = FontEffect.None;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        private void toolStripMenuItemShadowLight_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.ShadowLight;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.Effect = FontEffect.ShadowLight;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        private void toolStripMenuItemShadow_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.Shadow;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.Effect = FontEffect.Shadow;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        private void toolStripMenuItemHorizontal_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.Horizontal;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.Effect = FontEffect.Horizontal;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        private void toolStripMenuItemOutline_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.Outline;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.Effect = FontEffect.Outline;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        private void toolStripMenuItemSurround_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.Surround;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.Effect = FontEffect.Surround;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        private void toolStripMenuItemFrameOut_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.FrameOut;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.Effect = FontEffect.FrameOut;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        private void toolStripMenuItemInvertColor_Click(object sender, EventArgs e)
        {
            this.DefaultFontFormat.Effect = FontEffect.InvertColor;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.Effect = FontEffect.InvertColor;
            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }




        /// <summary>
        /// Rebuilds the size list for a project's printer series. Each ComboxItem pairs a label
        /// with a Values string, the internal size that is parsed and sent to the DrawArea; entry 0
        /// is always an auto entry. There are three kinds of list: millimetre labels for four
        /// series, numbered sizes for the common series, and plain numeric labels for all other
        /// series or when no series is known.
        /// </summary>
        public void InitFontSize(ProjectVO projectVO)
        {
            int defaultSizeIndex = 0;

            comboBoxFontSize.Items.Clear();

            if (projectVO != null && projectVO.PrinterSerie != null)
            {
                if (projectVO.PrinterSerie.PrinterSerie == PrinterSeries.VELLEVIA
                    || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.VELLEVIA3_STANDARD
                    || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.VELLEVIA3_USB
                    || projectVO.PrinterSerie.PrinterSerie == PrinterSeries.E630)
                {
                    // A project DPI above 11 selects 300, otherwise 200.
                    int dpi = 200;
                    if (projectVO.DPI > 11)
                    {
                        dpi = 300;
                    }
                    // unit converts printer dots to screen pixels, and punit turns a millimetre
                    // label into the stored value. Example at 200 dpi on a 96-dpi screen: unit =
                    // 200 / 96 ≈ 2.083 and punit ≈ 2.083 × 72 / 25.4 ≈ 5.906, so "2mm" stores
                    // (int)11.81 = 11 and "5mm" stores 29. At 300 dpi, punit is about 8.86.
                    float unit = dpi / GetDeviceDpiXSafe();
                    float punit = unit * 72 / 25.4F;
                    //Ä¬ÈÏÖµ
                    float[] fsizeArray = { 2, 2.5F, 3, 3.5F, 4, 4.5F, 5, 5.5F, 6, 6.5F, 7, 7.5F, 8, 8.5F, 9, 9.5F, 
                                         10, 12, 14, 15, 16, 18, 20, 22, 24, 25, 26, 28, 30, 32, 34, 35, 36, 38, 
                                         40, 42, 44, 45, 46, 48, 50, 52, 54, 55, 56, 58, 60, 62, 64, 65, 66, 68, 
                                         70, 72, 74, 80, 100, 110, 120, 130, 140, 160, 180, 200, 250, 300, 400, 500, 600 };
                    // The auto entry's value is fixed at "320", whatever the DPI.
                    comboBoxFontSize.Items.Add(new ComboxItem(MultiLanguage.GetContorlText("自动"), "320"));
                    foreach (float textsize in fsizeArray)
                    {
                        comboBoxFontSize.Items.Add(new ComboxItem(textsize.ToString() + "mm", ((int)(textsize * punit)).ToString()));
                    }
                    
                    // Index 7 is the 5mm entry: auto, then 2, 2.5, 3, 3.5, 4, 4.5 and 5.
                    defaultSizeIndex = 7;
                }
                else if (projectVO.PrinterSerie.PrinterSerie == PrinterSeries.Common)    
                {
                    
                    // Numbered sizes depend only on the screen DPI: punit = 72 / 96 = 0.75 on a
                    // 96-dpi screen, so No.1 stores 12 and No.11 stores 72. The auto entry shares
                    // No.1's value until ComboBoxFontSizeRemove rewrites it.
                    float punit = 72F / GetDeviceDpiXSafe();
                    //Ä¬ÈÏÖµ
                    ComboxItem[] fSizeArray = new ComboxItem[]
                    {
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "自动" : "Auto", (16 * punit).ToString()), 
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "1号字" : "No.1", (16 * punit).ToString()), 
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "2号字" : "No.2", (20 * punit).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "2.5号字" : "No.2.5", (24 * punit).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "3号字" : "No.3", (30 * punit).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "3.5号字" : "No.3.5", (34 * punit).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "4号字" : "No.4", (38 * punit).ToString()), 
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "4.5号字" : "No.4.5", (44 * punit).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "5号字" : "No.5", (50 * punit).ToString()), 
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "5.5号字" : "No.5.5", (52 * punit).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "6号字" : "No.6", (56 * punit).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "6.5号字" : "No.6.5", (60 * punit).ToString()), 
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "7号字" : "No.7", (68 * punit).ToString()), 
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "7.5号字" : "No.7.5", (70 * punit).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "8号字" : "No.8", (72 * punit).ToString()),
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "9号字" : "No.9", (80 * punit).ToString()), 
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "10号字" : "No.10", (88 * punit).ToString()), 
                        new ComboxItem(MultiLanguage.DefaultLanguage == "Chinese" ? "11号字" : "No.11", (96 * punit).ToString())
                    };
                    comboBoxFontSize.Items.AddRange(fSizeArray);
                    
                    
                    // The page model JSON gives the tape width, which caps the list. Example at
                    // punit 0.75 with a 4-wide tape: entries above (int)(32 × 0.75) = 24 are
                    // removed, leaving auto, No.1 (12), No.2 (15), No.2.5 (18) and No.3 (22.5).
                    // Auto then takes 22.5, and index 2 selects No.2.
                    if (projectVO.PageModel != null)
                    {
                        GeneralModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<GeneralModel>(projectVO.PageModel.ModelJson);
                        if(model != null)
                        {
                            if(model.TapeWidth <= 4)
                            {
                                this.ComboBoxFontSizeRemove((int)(32 * punit));
                                defaultSizeIndex = (2);
                            }
                            else if(model.TapeWidth <= 5)
                            {
                                this.ComboBoxFontSizeRemove((int)(32 * punit));
                                defaultSizeIndex = (2);
                            }
                            else if(model.TapeWidth <= 6)
                            {
                                // At punit 0.75 the cap is 36, which keeps entries up to No.4.5
                                // (33); index 2 is No.2.
                                this.ComboBoxFontSizeRemove((int)(48 * punit));
                                defaultSizeIndex = (2);
                            }
                            else if(model.TapeWidth <= 9)
                            {
                                // At punit 0.75 the cap is 48, which keeps entries up to No.6.5
                                // (45); index 3 is No.2.5.
                                this.ComboBoxFontSizeRemove((int)(64 * punit));
                                defaultSizeIndex = (3);
                            }
                            else if(model.TapeWidth <= 12)
                            {
                                // At punit 0.75 the cap is 72, which removes nothing because No.11
                                // stores exactly 72; auto still takes 72, and index 4 is No.3.
                                this.ComboBoxFontSizeRemove((int)(96 * punit));
                                defaultSizeIndex = (4);
                            }
                            else
                            {
                                // Wider tapes keep all 18 entries, with auto at No.1's 12, and
                                // default to No.3.
                                defaultSizeIndex = (4);
                            }
                        }
                    }
                }
                else
                {
                    
                    // Other series use plain numeric labels whose values are label × unit, with
                    // two labels stored from other factors ("5.5" from 5.7, "8" from 8.2). Example
                    // at 200 dpi on a 96-dpi screen: unit ≈ 2.083, so "4" stores about 8.33 and
                    // the auto entry stores (int)(6 × 2.083) = 12.
                    int dpi = 200;
                    if (projectVO.DPI > 11)
                    {
                        dpi = 300;
                    }
                    float unit = dpi / GetDeviceDpiXSafe();
                    //Ä¬ÈÏÖµ
                    ComboxItem[] fSizeArray = new ComboxItem[]
                    {
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese" ?"自动":"10.5", ((int)(6 * unit)).ToString()), 
                        new ComboxItem("4", (4 * unit).ToString()), 
                        new ComboxItem("5", (5 * unit).ToString()), 
                        new ComboxItem("5.5", (5.7 * unit).ToString()), 
                        new ComboxItem("6.5", (6.5 * unit).ToString()), 
                        new ComboxItem("7.5", (7.5 * unit).ToString()), 
                        new ComboxItem("8", (8.2 * unit).ToString()), 
                        new ComboxItem("9", (9 * unit).ToString()), 
                        new ComboxItem("9.8", (9.8 * unit).ToString()), 
                        new ComboxItem("10.5", (10.5 * unit).ToString()), 

                        new ComboxItem("11.2", (11.2 * unit).ToString()), 
                        new ComboxItem("12", (12 * unit).ToString()), 
                        new ComboxItem("13", (13 * unit).ToString()), 
                        new ComboxItem("14", (14 * unit).ToString()), 
                        new ComboxItem("15", (15 * unit).ToString()), 
                        new ComboxItem("16", (16 * unit).ToString()), 
                        new ComboxItem("17", (17 * unit).ToString()), 
                        new ComboxItem("18", (18 * unit).ToString()), 
                        new ComboxItem("20", (20 * unit).ToString()), 
                        new ComboxItem("22", (22 * unit).ToString()), 

                        new ComboxItem("24", (24 * unit).ToString()), 
                        new ComboxItem("26", (26 * unit).ToString()), 
                        new ComboxItem("28", (28 * unit).ToString()), 
                        new ComboxItem("30", (30 * unit).ToString()), 
                        new ComboxItem("33", (33 * unit).ToString()), 
                        new ComboxItem("36", (36 * unit).ToString()), 
                        new ComboxItem("39", (39 * unit).ToString()), 
                        new ComboxItem("42", (42 * unit).ToString()), 
                        new ComboxItem("45", (45 * unit).ToString()), 
                        new ComboxItem("48", (48 * unit).ToString()), 

                        new ComboxItem("51", (51 * unit).ToString()), 
                        new ComboxItem("54", (54 * unit).ToString()), 
                        new ComboxItem("57", (57 * unit).ToString()), 
                        new ComboxItem("60", (60 * unit).ToString()), 
                        new ComboxItem("63", (63 * unit).ToString()), 
                        new ComboxItem("66", (66 * unit).ToString()), 
                        new ComboxItem("69", (69 * unit).ToString()), 
                        new ComboxItem("72", (72 * unit).ToString()), 
                    };
                    comboBoxFontSize.Items.AddRange(fSizeArray);

                     
                    // Index 7 is the "9" entry.
                    defaultSizeIndex = 7;
                }
            }
            else
            {
                // Without a project or series the same labels are used, but the auto value comes
                // from dpi directly: (int)(3.7 × 200) = 740, or 1110 at 300 dpi.
                int dpi = 200;
                if (projectVO != null && projectVO.DPI > 11)
                {
                    dpi = 300;
                }
                float unit = dpi / GetDeviceDpiXSafe();
                //Ä¬ÈÏÖµ
                ComboxItem[] fSizeArray = new ComboxItem[]
                    {
                        new ComboxItem(MultiLanguage.DefaultLanguage=="Chinese" ?"自动":"10.5", ((int)(3.7 * dpi)).ToString()), 
                        new ComboxItem("4", (4 * unit).ToString()), 
                        new ComboxItem("5", (5 * unit).ToString()), 
                        new ComboxItem("5.5", (5.5 * unit).ToString()), 
                        new ComboxItem("6.5", (6.5 * unit).ToString()), 
                        new ComboxItem("7.5", (7.5 * unit).ToString()), 
                        new ComboxItem("8", (8 * unit).ToString()), 
                        new ComboxItem("9", (9 * unit).ToString()), 
                        new ComboxItem("9.8", (9.8 * unit).ToString()), 
                        new ComboxItem("10.5", (10.5 * unit).ToString()), 

                        new ComboxItem("11.2", (11.2 * unit).ToString()), 
                        new ComboxItem("12", (12 * unit).ToString()), 
                        new ComboxItem("13", (13 * unit).ToString()), 
                        new ComboxItem("14", (14 * unit).ToString()), 
                        new ComboxItem("15", (15 * unit).ToString()), 
                        new ComboxItem("16", (16 * unit).ToString()), 
                        new ComboxItem("17", (17 * unit).ToString()), 
                        new ComboxItem("18", (18 * unit).ToString()), 
                        new ComboxItem("20", (20 * unit).ToString()), 
                        new ComboxItem("22", (22 * unit).ToString()), 

                        new ComboxItem("24", (24 * unit).ToString()), 
                        new ComboxItem("26", (26 * unit).ToString()), 
                        new ComboxItem("28", (28 * unit).ToString()), 
                        new ComboxItem("30", (30 * unit).ToString()), 
                        new ComboxItem("33", (33 * unit).ToString()), 
                        new ComboxItem("36", (36 * unit).ToString()), 
                        new ComboxItem("39", (39 * unit).ToString()), 
                        new ComboxItem("42", (42 * unit).ToString()), 
                        new ComboxItem("45", (45 * unit).ToString()), 
                        new ComboxItem("48", (48 * unit).ToString()), 

                        new ComboxItem("51", (51 * unit).ToString()), 
                        new ComboxItem("54", (54 * unit).ToString()), 
                        new ComboxItem("57", (57 * unit).ToString()), 
                        new ComboxItem("60", (60 * unit).ToString()), 
                        new ComboxItem("63", (63 * unit).ToString()), 
                        new ComboxItem("66", (66 * unit).ToString()), 
                        new ComboxItem("69", (69 * unit).ToString()), 
                        new ComboxItem("72", (72 * unit).ToString()), 
                    };
                comboBoxFontSize.Items.AddRange(fSizeArray);
                defaultSizeIndex = 7;
            }
            // Suppression keeps the default selection below from running OnFontSizeChanged against
            // the selected objects.
            this._ignoreStateChangedFlag = true;

            // Falls back to index 0 when a trimmed list is shorter than the chosen default.
            defaultSizeIndex = comboBoxFontSize.Items.Count > defaultSizeIndex ? defaultSizeIndex : 0;
            comboBoxFontSize.SelectedIndex = defaultSizeIndex;

            // The DrawArea's default size is the parsed Values string, not the label; in the mm
            // example that is 29 for "5mm".
            DrawArea.DefaultFontFormat.FontSize = ValidationUtil.FloatParse((comboBoxFontSize.Items[defaultSizeIndex] as ComboxItem).Values);

            // Fills 992 options, 8 through 999, only when the list is still empty.
            if (DrawArea.FontSizeOptions.Count == 0)
            {
                for (int i = 8; i < 1000; i++)
                {
                    DrawArea.FontSizeOptions.Add(i);
                }
            }
            // The font list is rebuilt only when a series is known; with the flag set, its final
            // selection does not push a font to the selection.
            if (projectVO != null && projectVO.PrinterSerie != null)
            {
                InitToolStripComboBoxFontFamilies(projectVO.PrinterSerie.PrinterSerie);
            }
            
            this._ignoreStateChangedFlag = false;
            
        }

        /// <summary>
        /// Removes every non-auto entry whose value exceeds size. i is stepped back after each
        /// removal, so the item that shifts into slot i is still examined. The auto entry then
        /// takes the value of the last remaining entry. Any exception, such as an item that is not
        /// a ComboxItem, ends the method silently.
        /// </summary>
        private void ComboBoxFontSizeRemove(int size)
        {
            try
            {
                for (int i = 0; i < comboBoxFontSize.Items.Count; i++)
                {
                    string itemSize = (comboBoxFontSize.Items[i] as ComboxItem).Values;
                    if (ValidationUtil.FloatParse(itemSize) - size > 0 && (comboBoxFontSize.Items[i] as ComboxItem).Text != MultiLanguage.GetContorlText("自动"))
                    {
                        comboBoxFontSize.Items.RemoveAt(i);
                        i--;
                    }
                }
                (comboBoxFontSize.Items[0] as ComboxItem).Values = (comboBoxFontSize.Items[comboBoxFontSize.Items.Count - 1] as ComboxItem).Values;
            }
            catch
            { }
        }

        /// <summary>
        /// ×Ö¿âÖÐÑ¡ÔñÉèÖÃ×ÖºÅ
        /// </summary>
        /// <param name="size"></param>
        private void SetComboBoxFontSize(int size)
        {
            // Chooses the entry closest to size among the rounded values after auto: closeSize is
            // the largest value not above size, and preSize is the smallest value above it.
            // Example, mm list at 96 dpi, size 30: closeSize is 29 and preSize is 32, so 29 wins
            // and index 7 is selected. Both callers hold the suppression flag, so the selection
            // made here does not trigger OnFontSizeChanged.
            try
            {
                _fontSizeList.Clear();

                for (int i = 1; i < comboBoxFontSize.Items.Count; i++)
                {
                    // Values are rounded by adding 0.5 and truncating, so "22.5" becomes 23.
                    int fontsize = (int)(ValidationUtil.FloatParse((comboBoxFontSize.Items[i] as ComboxItem).Values) + 0.5);
                    _fontSizeList.Add(fontsize);
                }
                int currentSize = size;
                int closeSize = size;
                int preSize = size;
                var after = _fontSizeList.Where(g => size >= g);
                var fore = _fontSizeList.Where(g => size < g);
                if (after != null && after.Count() > 0)
                {
                    closeSize = after.Max();
                }
                if (fore != null && fore.Count() > 0)
                {
                    preSize = _fontSizeList.Where(g => size < g).Min();
                }
                // On equal distances the larger candidate, preSize, wins. With no larger entry,
                // preSize stays equal to size, so size itself wins.
                if (Math.Abs(closeSize - size) < Math.Abs(preSize - size))
                {
                    currentSize = closeSize;
                }
                else
                {
                    currentSize = preSize;
                }

                bool Max = false;
                for (int i = 1; i < comboBoxFontSize.Items.Count; i++)
                {
                    string fontsize = (comboBoxFontSize.Items[i] as ComboxItem).Values;
                    if (Math.Abs(ValidationUtil.FloatParse(fontsize) - currentSize) < 1)
                    {
                        Max = true;
                        comboBoxFontSize.SelectedIndex = i;

                        return;
                    }
                }
                // When no entry lies within 1 of the winner, the auto entry takes that size and is
                // selected. Example: in the 4-wide common list, size 40 finds no larger entry, 40
                // wins over 23, and auto gets "40".
                if (!Max && comboBoxFontSize.Items.Count > 0)
                {
                    (comboBoxFontSize.Items[0] as ComboxItem).Values = "" + currentSize;
                    comboBoxFontSize.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void comboBoxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._ignoreStateChangedFlag) return;
            OnFontSizeChanged();
        }

        public void FontSize(float fontsize)
        {
            comboBoxFontSize.SelectedItem.Equals(fontsize);
        }

        /// <summary>
        /// Enter applies the typed size and marks the key as handled and suppressed.
        /// </summary>
        private void comboBoxFontSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (this._ignoreStateChangedFlag) return;
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.OnFontSizeChanged();
            }
        }

        /// <summary>
        /// Losing focus also applies the size, unless the toolbar is being filled.
        /// </summary>
        private void comboBoxFontSize_Leave(object sender, EventArgs e)
        {
            if (_ignoreStateChangedFlag) return;
            OnFontSizeChanged();
        }

        /// <summary>
        /// Same CommandEscape call as in the font-family drop-down.
        /// </summary>
        private void comboBoxFontSize_DropDown(object sender, EventArgs e)
        {
            if (_drawArea == null) return;
            _drawArea.CommandEscape();
        }

        /// <summary>
        /// Accepts a positive number with an optional trailing "mm" in any letter case: "5.5mm"
        /// gives 5.5 and "12" gives 12, while "Auto", "No.2" and "0" are rejected.
        /// </summary>
        private static bool TryParseDisplayFontSize(string text, out float number)
        {
            number = 0;
            if (string.IsNullOrWhiteSpace(text)) return false;
            text = text.Trim();
            string numberText = text.EndsWith("mm", StringComparison.OrdinalIgnoreCase)
                ? text.Substring(0, text.Length - 2).Trim() : text;
            return float.TryParse(numberText, out number) && number > 0;
        }

        /// <summary>
        /// Takes the value-to-display ratio from the first item after the auto entry whose text
        /// parses as a number.
        /// Example: in the mm list, "2mm" stores (int)(2 × 5.9055) = 11, giving a scale of 5.5.
        /// Lists whose labels are "No.n" have no parsable text, so the method returns false and
        /// typed numbers are used as raw values.
        /// </summary>
        private bool TryGetDisplayToValueScale(out float scale)
        {
            scale = 1;
            foreach (object item in comboBoxFontSize.Items)
            {
                ComboxItem comboxItem = item as ComboxItem;
                if (comboxItem == null || item == comboBoxFontSize.Items[0]) continue;
                float displaySize;
                float valueSize;
                if (TryParseDisplayFontSize(comboxItem.Text, out displaySize)
                    && float.TryParse(comboxItem.Values, out valueSize) && valueSize > 0)
                {
                    // Example in the plain numeric list at 200 dpi: "4" stores about 8.33, so the
                    // scale is about 2.083 and a typed 10 becomes about 20.8.
                    scale = valueSize / displaySize;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Turns the combo's state into an internal size. When the text equals the selected item's
        /// label, that item's Values is used. Otherwise typed text is parsed and scaled through
        /// TryGetDisplayToValueScale, and text that does not parse falls back to the selected item
        /// or ends the method. Example, mm list: a typed "7mm" with scale 5.5 gives 38.5.
        /// </summary>
        private void OnFontSizeChanged()
        {
            float fontSize;
            string currText = comboBoxFontSize.Text?.Trim();
            ComboxItem selectedItem = comboBoxFontSize.SelectedItem as ComboxItem;

            if (selectedItem != null && string.Equals(selectedItem.Text?.Trim(), currText, StringComparison.OrdinalIgnoreCase))
            {
                fontSize = ValidationUtil.FloatParse(selectedItem.Values);
            }
            else
            {
                float displaySize;
                if (TryParseDisplayFontSize(currText, out displaySize))
                {
                    float scale;
                    fontSize = TryGetDisplayToValueScale(out scale) ? displaySize * scale : displaySize;
                }
                else if (selectedItem != null)
                {
                    fontSize = ValidationUtil.FloatParse(selectedItem.Values);
                }
                else
                {
                    return;
                }
            }
            // Sizes below 8 are raised to 8, the lowest value in FontSizeOptions.
            if (fontSize < 8) fontSize = 8;

            // With nothing selected only the default changes; otherwise the selection and the
            // default both get the size.
            if (DrawArea.SelectionObjects.Count == 0)
            {
                this.DrawArea.DefaultFontFormat.FontSize = fontSize;
            }
            else
            {
                this._paramsFontFormat.MakeEmpty();
                this._paramsFontFormat.FontSize = fontSize;

                this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
                this.DrawArea.DefaultFontFormat.FontSize = fontSize;
                // The flag is held while the follow-up steps run, so re-syncing the combo for a
                // table cannot recurse. The finally block clears it on every exit, including the
                // early return for FitBounds text.
                _ignoreStateChangedFlag = true;

                try
                {
                    try
                    {
                        // The early return for DrawText with FitBounds skips the arranged-text and
                        // table steps below.
                        if (DrawArea.SelectionObjects[0] is DrawText)
                        {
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

                        // For a table, the combo is re-synced to the size the table reports for
                        // its selection, rounded with + 0.5.
                        if (DrawArea.SelectionObjects[0] is DrawTable)
                        {
                            var format = (DrawArea.SelectionObjects[0] as DrawTable).GetSelectionFontFormat();
                            if (format != null && format.FontSize.HasValue)
                            {
                                SetComboBoxFontSize((int)(format.FontSize.Value + 0.5f));
                            }
                        }
                    }
                    catch { }
                }
                finally
                {
                    _ignoreStateChangedFlag = false;
                }
            }
        }

        /// <summary>
        /// Owner-draw painter for size items: each label is drawn vertically centered at the
        /// combo's font size, in the same family the designer sets for the combo. The edit portion
        /// is shrunk by 2 pixels at top and bottom.
        /// </summary>
        private void comboBoxFontSize_DrawItem(System.Object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            try
            {
                if (e.Index < 0) return;
                e.DrawBackground();
                e.DrawFocusRectangle();
                var bounds = e.Bounds;
                var g = e.Graphics;
                string text = this.comboBoxFontSize.Items[e.Index].ToString();
                float fontSize = this.comboBoxFontSize.Font.Size;
                if (e.State.HasFlag(DrawItemState.ComboBoxEdit))
                {
                    bounds.Inflate(0, -2);
                }
                using (var format = new StringFormat())
                {
                    using (var font = new Font("宋体", fontSize))
                    {
                        format.LineAlignment = StringAlignment.Center;
                        g.DrawString(text, font, Brushes.Black, bounds.X, bounds.Y + bounds.Height / 2, format);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
        
        /// <summary>
        /// Reads the spin box text as an integer percentage, 0 if it does not parse. The value is
        /// applied only when the first selected object is a DrawText, whose InEdit is cleared
        /// first. The designer range is −20 to 300 in steps of 5.
        /// </summary>
        private void dupCharacterSpacing_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this._drawArea == null) return;
            if (this._ignoreStateChangedFlag) return;

            int perc = 0;
            int.TryParse(this.dupCharacterSpacing.Text, out perc);
            DrawText text = this._drawArea.FirstSelectionObject as DrawText;
            if (text == null) return;
            text.InEdit = false;
            this.DefaultFontFormat.CharacterSpacing = perc;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.CharacterSpacing = perc;

            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        /// <summary>
        /// Same flow for line spacing, whose designer range is −35 to 200 in steps of 5.
        /// </summary>
        private void dupLineSpacing_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this._drawArea == null) return;
            if (this._ignoreStateChangedFlag) return;
            int perc = 0;
            int.TryParse(this.dupLineSpacing.Text, out perc);
            DrawText text = this._drawArea.FirstSelectionObject as DrawText;
            if (text == null) return;
            text.InEdit = false;
            this.DefaultFontFormat.LineSpacing = perc;
            this._paramsFontFormat.MakeEmpty();
            this._paramsFontFormat.LineSpacing = perc;

            this.DrawArea.SetSelectionObjectsFontFormat(this._paramsFontFormat);
            if (DrawArea.SelectionObjects[0] is DrawArrangeText)
            {
                DrawArea.SelectionObjects[0].ApplyChanged();
                DrawArea.Invalidate();
            }
        }

        /// <summary>
        /// ×Ö·û¿í¶È
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxCharWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the chosen percentage to the first selected object only, so "85%" becomes
            // CharWidth 0.85. SetComboBoxCharWidth detaches this handler while it reflects a
            // selection, so only user choices arrive here.
            if (_drawArea == null) return;
            if (this._ignoreStateChangedFlag) return;
            if (_drawArea.SelectionObjects.Count == 0) return;
            float scale = 1;
            if (float.TryParse(comboBoxCharWidth.SelectedItem.ToString().Replace("%", ""), out scale))
            {
                _drawArea.SelectionObjects[0].CharWidth = scale / 100;
                _drawArea.SelectionObjects[0].ApplyChanged();
                _drawArea.Invalidate();
            }
        }

        /// <summary>
        /// Creates and disposes a Graphics on each call to read the horizontal screen DPI; every
        /// size calculation in InitFontSize divides by this value.
        /// </summary>
        private float GetDeviceDpiXSafe()
        {
            using (var g = this.CreateGraphics())
            {
                return g.DpiX;
            }
        }

        /// <summary>
        /// Maps common DPI settings to a scale factor: 96 → 1, 120 → 1.25, 144 → 1.5, 168 → 1.68
        /// and 192 → 2. Any other DPI after truncation to an integer returns 1.
        /// </summary>
        public float GetWinScaling()
        {
            int scaling = (int)GetDeviceDpiXSafe();
            if (scaling == 96)
            {
                return 1.0F;
            }
            else if (scaling == 120)
            {
                return 1.25F;
            }
            else if (scaling == 144)
            {
                return 1.5F;
            }
            else if (scaling == 168)
            {
                return 1.68F;
            }
            else if (scaling == 192)
            {
                return 2F;
            }
            return 1F;
        }

        /// <summary>
        /// The button has no CheckOnClick, so the handler flips Checked itself before passing the
        /// matching orientation to MakeDrawTextsDirection.
        /// </summary>
        private void tsbTextVerticalArrange_Click(object sender, EventArgs e)
        {
            tsbTextVerticalArrange.Checked = !tsbTextVerticalArrange.Checked;
            _drawArea.MakeDrawTextsDirection(tsbTextVerticalArrange.Checked ? Orientation.Vertical : Orientation.Horizontal);
        }

        /// <summary>
        /// Value changes go through the same apply path as mouse presses.
        /// </summary>
        private void dupCharacterSpacing_ValueChanged(object sender, EventArgs e)
        {
            dupCharacterSpacing_SelectedItemChanged(sender, e);
        }

        private void dupLineSpacing_ValueChanged(object sender, EventArgs e)
        {
            dupLineSpacing_SelectedItemChanged(sender, e);
            if (Convert.ToDouble(dupCharacterSpacing.Value) >= _drawArea.Bounds.Size.Height) return;
        }

        /// <summary>
        /// Re-applies the spacing when a press lands in the strip x 43–57 of the 59-pixel-wide box,
        /// in either its upper part (y 1–9) or its lower part (y 10–19); both parts call the same
        /// handler.
        /// </summary>
        private void dupCharacterSpacing_MouseDown(object sender, MouseEventArgs e)
        {
            Point p = e.Location;
            int x = e.Location.X;
            int y = e.Location.Y;
            if (x >= 43 && x <= 57 && y <= 9 && y >= 1)
            {
                dupCharacterSpacing_SelectedItemChanged(sender, e);
            }
            if (x >= 43 && x <= 57 && y >= 10 && y <= 19)
            {
                dupCharacterSpacing_SelectedItemChanged(sender, e);
            }
        }
        /// <summary>
        /// Same hit test as for character spacing, applied to line spacing.
        /// </summary>
        private void dupLineSpacing_MouseDown(object sender, MouseEventArgs e)
        {
            Point p = e.Location;
            int x = e.Location.X;
            int y = e.Location.Y;
            if (x >= 43 && x <= 57 && y <= 9 && y >= 1)
            {
                dupLineSpacing_SelectedItemChanged(sender, e);
                if (Convert.ToDouble(dupCharacterSpacing.Value) >= _drawArea.Bounds.Size.Height) return;
            }
            if (x >= 43 && x <= 57 && y >= 10 && y <= 19)
            {
                dupLineSpacing_SelectedItemChanged(sender, e);
                if (Convert.ToDouble(dupCharacterSpacing.Value) >= _drawArea.Bounds.Size.Height) return;
            }
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked when Click fires, so the DrawArea receives the
        /// new state; Command690Line runs only when something is selected.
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
        /// tsbAutoEnter has no CheckOnClick, so Checked is flipped here. The new state becomes the
        /// DrawArea's WordWrap, and CommandAutoText runs only when something is selected.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            tsbAutoEnter.Checked = !tsbAutoEnter.Checked;
            _drawArea.WordWrap = tsbAutoEnter.Checked;
            if (_drawArea.SelectionObjects.Count > 0)
            {
                _drawArea.CommandAutoText();
            }
        }
    }
}
