/*
 * Edits a date-and-time drawing object. The dialog either receives a DrawDatetime or builds one
 * with default bounds, font and colour, then clones it into a working copy (_drawDatetimeTmp).
 * Every control change rewrites that copy and repaints a preview, so the real DrawObject is
 * written only in SaveDrawObjectProperty. InitializeComponent2 detaches the designer tabs,
 * including the designer date tab, and inserts a tab built in code at index 0. On Load, InitData
 * fills the format lists and the designer-tab setup runs only if tpDatetime is still attached.
 * InitNewTab then loads the object into the code-built controls and sets _newTabReady, which gates
 * every rebuild from that tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelnoTix.DrawObjectPropertyForms;
using VelnoTix.Utils;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;

namespace VelnoTix.DialogForms
{
    public partial class DateTimeForm : BasePropertyForm
    {
        public string DateTimeString { get; internal set; }
        /// <summary>
        /// The object passed to the constructor, cast to DrawDatetime; it stays null for the
        /// parameterless constructor or when the object is another type, and InitNewTab then falls
        /// back to DrawObject.
        /// </summary>
        private DrawDatetime _dateTime { get; set; }
        private int fontSize { get; set; }
        private List<string> _dateFormats = new List<string>();
        private List<string> _timeFormats = new List<string>();
        private List<DateTimeSplit> _dateTimeSplits = new List<DateTimeSplit>();
        /// <summary>
        /// When true, the next mtbTime_TextChanged call clears the flag and returns without
        /// rebuilding the working copy.
        /// </summary>
        private bool _ignoreTimeTextChanged = false;
        /// <summary>
        /// Working clone made in InitViewByDrawObject; every preview rebuild writes into it, never
        /// into DrawObject.
        /// </summary>
        private DrawDatetime _drawDatetimeTmp;

        public DateTimeForm()
        {
            InitializeComponent();
            string lanTitle;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out lanTitle);
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but also keeps the edited object in
        /// _dateTime so Load and InitNewTab can read its current settings.
        /// </summary>
        public DateTimeForm(DrawObject drawObject)
            : base(drawObject)
        {
            InitializeComponent();
            string lanTitle;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out lanTitle);
            _dateTime = drawObject as DrawDatetime;
        }

        protected override void InitializeComponent2()
        {
            // Setting Parent to null removes each page from tabControlMain, leaving only the tabs
            // this dialog uses.
            tpText.Parent = null;
            tpFont.Parent = null;
            tpColor.Parent = null;
            tpFill.Parent = null;
            tpDataSource.Parent = null;
            InitComponentsStatics();

            tpDatetime.Parent = null;
            //更换为新 Tab 页签
            BuildNewDateTimeTab();
            tpDatetimeNew.Parent = null;
            // The code-built page goes first and is selected, so it is the page shown when the
            // dialog opens.
            tabControlMain.TabPages.Insert(0, tpDatetimeNew);
            tabControlMain.SelectedIndex = 0;
        }

        protected override void CreateNewDrawObject()
        {
            DrawDatetime drawObject = new DrawDatetime();
            DrawArea drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (drawArea != null)
            {
                Rectangle machinePaperRectangle = drawArea.PageBackground.PaperAvailableBounds;//纸材的可用范围
                // When the available area starts at the paper edge on either axis, it is shrunk by
                // 2×DPI on every side; for example, DPI 200 gives Inflate(-400, -400), which moves
                // X and Y in by 400 and reduces width and height by 800.
                if (machinePaperRectangle.X == 0 || machinePaperRectangle.Y == 0)
                {
                    machinePaperRectangle.Inflate((int)(-drawArea.DPI * 2), (int)(-drawArea.DPI * 2));
                }
                // The object starts at the top-left of that area; its width is 360 when the
                // toolbar's AutoSizeFlag is set and the full area width otherwise, and its height
                // is always the full area height.
                drawObject.Bounds = new RectangleF(new PointF(machinePaperRectangle.X, machinePaperRectangle.Y), new Size(MainForm.Instance.paintToolbarGroupPage.AutoSizeFlag ? 360 : machinePaperRectangle.Width, machinePaperRectangle.Height));

                // Font and colour come from clones of the document defaults, then are centred at
                // size 24; FitBounds is on here, while both rebuild methods later switch to
                // FitFontSize on and FitBounds off.
                drawObject.FontFormat = drawArea.DefaultFontFormat.Clone();
                drawObject.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                drawObject.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
                drawObject.FontFormat.FontSize = 24;
                drawObject.FitFontSize = false;
                drawObject.FitBounds = true;
                drawObject.FillFormat.LineStyle = LineStyle.None;
                drawObject.ColorFormat = drawArea.DefaultColorFormat.Clone();
            }
            DrawObject = drawObject;
        }

        protected override void InitViewByDrawObject()
        {
            base.InitViewByDrawObject();
            // The clone is taken after the base class has filled the view, so the preview starts
            // from the object's current state.
            _drawDatetimeTmp = (DrawDatetime)DrawObject.Clone();
        }

        private void DateTimeForm_Load(object sender, EventArgs e)
        {
            // InitData must run before either tab setup, because InitForm and the format combo
            // handlers read the lists it fills.
            InitData();

            // The designer-tab setup runs only while tpDatetime is still attached;
            // InitializeComponent2 detaches it.
            if (this.tpDatetime.Parent != null)
            {
                InitForm();
                this.groupBox4.Enabled = false;
                // Unit entries are translated in place, keeping their order so that each index
                // still maps to a TimeOffsetUnit value.
                for (int i = 0; i < this.cbbUnit.Items.Count; i++)
                {
                    this.cbbUnit.Items[i] = MultiLanguage.GetContorlText(this.cbbUnit.Items[i].ToString());
                }
                if (_dateTime != null)
                {
                    // Objects whose DateFormat is one of the two time keys select the time radio
                    // and copy the first space-separated token of their text into mtbTime; any
                    // other format selects the date radio.
                    if (_dateTime.DateFormat == "h2m2 n1")
                    {
                        rbTime.Checked = true;
                        mtbTime.Text = (_dateTime.Text.Split(' '))[0];
                    }
                    else if (_dateTime.DateFormat == "H2m2")
                    {
                        rbTime.Checked = true;
                        mtbTime.Text = (_dateTime.Text.Split(' '))[0];
                    }
                    else
                    {
                        rbDate.Checked = true;
                    }
                    // Checking a radio has already refilled cbbFormat and selected item 0; this
                    // loop then moves the selection to the stored format if it is listed.
                    for (int i = 0; i < cbbFormat.Items.Count; i++)
                    {
                        if (cbbFormat.Items[i].ToString() == _dateTime.DateFormat)
                        {
                            cbbFormat.SelectedIndex = i;
                            break;
                        }
                    }

                    // Split index 0 is the entry with an empty character, so an empty SplitChar
                    // selects it directly and the search starts at index 1.
                    if (_dateTime.SplitChar.Length == 0)
                        cbbSplit.SelectedIndex = 0;
                    else
                    {
                        for (int i = 1; i < cbbSplit.Items.Count; i++)
                        {
                            if (cbbSplit.Items[i].ToString().Contains(_dateTime.SplitChar))
                            {
                                cbbSplit.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    cbUseSystemTime.Checked = _dateTime.UseSystemTime;
                }
            }

            string lanTitle;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out lanTitle);

            //根据DPI设置后缩放窗体大小和控件位置.
            ControlDpiHelper dpi = new ControlDpiHelper(this.Controls,
                this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
            dpi.EditControl();

            // Runs last, after language and DPI adjustments, so the code-built tab reads the
            // object and the preview builds with its final settings.
            InitNewTab();
        }

        protected override void UpdatePreview()
        {
            base.UpdatePreview();
            // Only the designer tab's preview panel is invalidated here; the code-built tab's
            // panel repaints from BuildDateTimeFromNew.
            dateTimePreview.Invalidate();
        }

        protected override void SaveDrawObjectProperty()
        {
            // Copies the code-built tab's values into the real object before the base save;
            // BuildDateTimeFromNew writes nothing unless InitNewTab has finished.
            BuildDateTimeFromNew((DrawDatetime)DrawObject);
            base.SaveDrawObjectProperty();
        }

        private void dateTimePreview_Paint(object sender, PaintEventArgs e)
        {
            // PreviewDrawText is shared with pnlPreviewNew_Paint, so each handler sets its own
            // font name and size (30 here) before drawing the working copy's text into the clip
            // rectangle.
            PreviewDrawText.FontFormat.FontName = "微软雅黑";
            PreviewDrawText.FontFormat.FontSize = 30;
            PreviewDrawText.SetAllTextFontFormat(PreviewDrawText.FontFormat);
            PreviewDrawText.InitText(_drawDatetimeTmp.Text);
            PreviewDrawText.SetBounds(e.ClipRectangle);
            PreviewDrawText.BuildCharacterAttributes(false);
            PreviewDrawText.Draw(e.Graphics);
        }

        /// <summary>
        /// 年月日时间日期初始化
        /// </summary>
        private void InitForm()
        {
            // The year list holds 1971–2050 (80 items), and the current year is selected only if
            // it falls in that range. The day list always holds 1–31 whatever the month. While
            // these are filled cbbFormat is empty, so the selection handlers return early from
            // BuildDateTime.
            DateTime dt = System.DateTime.Now;
            int i = 0;
            for (int j = 1971; j <= 2050; j++)
            {
                cbbYear.Items.Add(j.ToString() ?? "");
                if (j == dt.Year)
                    cbbYear.SelectedIndex = i;
                i++;
            }
            i = 0;
            for (int j = 1; j <= 12; j++)
            {
                cbbMonth.Items.Add(j.ToString() ?? "");
                if (j == dt.Month)
                    cbbMonth.SelectedIndex = i;
                i++;
            }
            i = 0;
            for (int j = 1; j <= 31; j++)
            {
                cbbDay.Items.Add(j.ToString() ?? "");
                if (j == dt.Day)
                    cbbDay.SelectedIndex = i;
                i++;
            }
            mtbTime.Text = dt.ToString("HH:mm");
            // Split items are added in the same order as _dateTimeSplits, because BuildDateTime
            // looks up the split character by cbbSplit.SelectedIndex.
            cbbUnit.SelectedIndex = 0;
            foreach (var dateTimeSplit in _dateTimeSplits)
            {
                cbbSplit.Items.Add(dateTimeSplit);
            }
            cbbSplit.SelectedIndex = 0;
            // Checking the date radio fills cbbFormat and selects item 0, and that selection
            // performs the first BuildDateTime.
            rbDate.Checked = true;
        }

        private DateTime GetDateTime()
        {
            // Combines the year, month and day combos with the masked HH:mm text; seconds are
            // always 0. A part that fails int.TryParse becomes 0. For example, 2024, 3, 5 and
            // "09:30" give 2024-03-05 09:30:00.
            DateTime datetime = new DateTime();
            int year = cbbYear.Text.IntParse();
            int month = cbbMonth.Text.IntParse();
            int day = cbbDay.Text.IntParse();
            string[] temp = mtbTime.Text.Split(':');
            int hour = 0;
            int.TryParse(temp[0], out hour);
            int minute = 0;
            int.TryParse(temp[1], out minute);
            datetime = new DateTime(year, month, day, hour, minute, 0);
            return datetime;
        }

        /// <summary>
        /// 初始化选择列表
        /// </summary>
        private void InitData()
        {
            // Date and time format keys are shown as-is in cbbFormat, and the selected text is
            // stored as DrawDatetime.DateFormat.
            _dateFormats.Add("y4m2d2");
            _dateFormats.Add("y2m2d2");
            _dateFormats.Add("m1d1y2");
            _dateFormats.Add("m2d2y2");
            _dateFormats.Add("m3d1y4");
            _dateFormats.Add("m4d2y4");
            _dateFormats.Add("d2m4y2");
            _dateFormats.Add("d2m3y2");

            _timeFormats.Add("h2m2 n1");
            _timeFormats.Add("H2m2");

            // Each split pairs translated display text with the character written to SplitChar;
            // the empty-character entry must stay first, because Load and InitForm rely on index
            // 0.
            _dateTimeSplits.Add(new DateTimeSplit(MultiLanguage.GetContorlText("无"), ""));
            _dateTimeSplits.Add(new DateTimeSplit(MultiLanguage.GetContorlText("空格"), " "));
            _dateTimeSplits.Add(new DateTimeSplit(MultiLanguage.GetContorlText("斜杠"), "/"));
            _dateTimeSplits.Add(new DateTimeSplit(MultiLanguage.GetContorlText("减号"), "-"));
            _dateTimeSplits.Add(new DateTimeSplit(MultiLanguage.GetContorlText("句点"), "."));
            _dateTimeSplits.Add(new DateTimeSplit(MultiLanguage.GetContorlText("冒号"), ":"));
        }

        private void rbDate_CheckedChanged(object sender, EventArgs e)
        {
            // The format list is cleared whenever this radio changes state, and refilled only when
            // it becomes checked.
            cbbFormat.Items.Clear();
            if (rbDate.Checked)
            {
                cbbYear.Enabled = cbbMonth.Enabled = cbbDay.Enabled = true;
                foreach (string key in _dateFormats)
                {
                    cbbFormat.Items.Add(key);
                }
                cbbFormat.SelectedIndex = 0;
                mtbTime.Enabled = false;
            }
        }

        private void rbTime_CheckedChanged(object sender, EventArgs e)
        {
            cbbFormat.Items.Clear();
            if (rbTime.Checked)
            {
                mtbTime.Enabled = true;
                foreach (string key in _timeFormats)
                {
                    cbbFormat.Items.Add(key);
                }
                cbbFormat.SelectedIndex = 0;

                cbbYear.Enabled = cbbMonth.Enabled = cbbDay.Enabled = false;
            }
        }

        private void cbbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every value handler in this tab only rebuilds the working copy from the current
            // control values.
            BuildDateTime(_drawDatetimeTmp);
        }

        private void cbbSplit_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildDateTime(_drawDatetimeTmp);
        }

        private void BuildDateTime(DrawDatetime drawDatetime)
        {
            // No format is selected while InitForm fills the combos, so rebuilds triggered by
            // those fills stop here.
            if (cbbFormat.SelectedItem == null)
                return;
            drawDatetime.Datetime = GetDateTime();
            drawDatetime.SplitChar = _dateTimeSplits[cbbSplit.SelectedIndex].SplitChar;
            drawDatetime.DateFormat = cbbFormat.SelectedItem.ToString();
            drawDatetime.UseSystemTime = cbUseSystemTime.Checked;
            // The unit index is cast straight to TimeOffsetUnit, so the order of the cbbUnit items
            // must follow the enum.
            drawDatetime.TimeOffsetUnit = (TimeOffsetUnit)cbbUnit.SelectedIndex;
            drawDatetime.TimeOffsetCycle = (int)nudcCycle.Value;

            drawDatetime.FitFontSize = true;
            drawDatetime.FitBounds = false;
            // All fields are set before BuildDatetimeStr(true), so the text it builds reflects
            // them; the preview then repaints from that text.
            drawDatetime.BuildDatetimeStr(true);
            dateTimePreview.Invalidate();
        }

        private void cbUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
            // System time disables the fixed-value group and enables the offset group; the
            // code-built tab applies the same rule in UpdateNewEnableState.
            groupBox2.Enabled = !this.cbUseSystemTime.Checked;
            groupBox4.Enabled = this.cbUseSystemTime.Checked;
            BuildDateTime(_drawDatetimeTmp);
        }

        private void cbbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildDateTime(_drawDatetimeTmp);
        }

        private void nudcCycle_ValueChanged(object sender, EventArgs e)
        {
            BuildDateTime(_drawDatetimeTmp);
        }

        private void cbbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildDateTime(_drawDatetimeTmp);
        }

        private void cbbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildDateTime(_drawDatetimeTmp);
        }

        private void cbbDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildDateTime(_drawDatetimeTmp);
        }

        private void mtbTime_TextChanged(object sender, EventArgs e)
        {
            if (_ignoreTimeTextChanged)
            {
                _ignoreTimeTextChanged = false;
                return;
            }
            string[] temp = mtbTime.Text.Split(':');
            int hour = 0;
            int.TryParse(temp[0], out hour);
            int minute = 0;
            int.TryParse(temp[1], out minute);
            // Out-of-range parts are wrapped with modulo and the text is rewritten zero-padded;
            // "25:75" becomes "01:15", and "09:75" becomes "09:15".
            if (hour >= 24 || minute >= 60)
            {
                hour %= 24;
                minute %= 60;
                mtbTime.Text = hour.ToString().PadLeft(2, '0') + ":" + minute.ToString().PadLeft(2, '0');
                _ignoreTimeTextChanged = true;
            }
            BuildDateTime(_drawDatetimeTmp);
        }

        #region 新增日期和时间 Tab 页 (E)

        private System.Windows.Forms.TabPage tpDatetimeNew;
        private System.Windows.Forms.CheckBox chkRealtimeNew;
        private System.Windows.Forms.ComboBox cbbDateFormatNew;
        private System.Windows.Forms.DateTimePicker dtpDateNew;
        private System.Windows.Forms.ComboBox cbbTimeFormatNew;
        private System.Windows.Forms.DateTimePicker dtpTimeNew;
        private System.Windows.Forms.ComboBox cbbUnitNew;
        private System.Windows.Forms.NumericUpDown nudOffsetNew;
        private System.Windows.Forms.Panel pnlPreviewNew;

        /// <summary>
        /// False until InitNewTab has set every control; while false, NewTab_Changed and
        /// BuildDateTimeFromNew return early, so change events raised during setup do not overwrite
        /// the working copy.
        /// </summary>
        private bool _newTabReady;

        /// <summary>
        /// True only when the language name is exactly "English".
        /// </summary>
        private static bool IsEnglish => MultiLanguage.DefaultLanguage == "English";
        /// <summary>
        /// Keys are stored in DrawDatetime.DateFormat, and "无" means no date part. The lists differ
        /// by language, so a stored key missing from the current list falls back through
        /// SelectComboOrDefault; for example, "yyyy年MM月dd日" under English selects "yyyy-MM-dd".
        /// </summary>
        private static string[] DateFormatKeys()
        {
            return IsEnglish
                ? new[] { "无", "yyyy-MM-dd", "yyyy-MM", "MM-dd", "yyyy/MM/dd", "MM-dd-yyyy", "dd-MM-yyyy" }
                : new[] { "无", "yyyy年MM月dd日", "yyyy年MM月", "MM月dd日", "yyyy-MM-dd", "yyyy-MM", "MM-dd", "yyyy/MM/dd", "yyyy/MM", "MM/dd" };
        }
        private static string[] TimeFormatKeys() => new[] { "无", "HH:mm:ss", "HH:mm", "mm:ss" };

        // 下拉显示项：Key 用作 DrawDatetime 序列化保存、Display 用于展示（英文版显示 None）
        private sealed class FormatItem
        {
            /// <summary>
            /// Key is the value written to DrawDatetime; Display is the text the ComboBox shows
            /// through ToString.
            /// </summary>
            public string Key { get; }
            public string Display { get; }
            public FormatItem(string key, string display) { Key = key; Display = display; }
            public override string ToString() => Display;
        }

        private static object[] BuildFormatItems(string[] keys)
        {
            // Only the "无" key gets different display text ("None", and only in English); every
            // other item shows its key.
            return keys.Select(k => (object)new FormatItem(k, (k == "无" && IsEnglish) ? "None" : k)).ToArray();
        }

        /// <summary>
        /// Builds the code-built tab's controls; the change handlers attached here also fire while
        /// InitNewTab sets values, which is why they check _newTabReady.
        /// </summary>
        private void BuildNewDateTimeTab()
        {
            tpDatetimeNew = new TabPage { Name = "tpDatetimeNew", Text = MultiLanguage.GetContorlText("日期"), AccessibleName = "日期", UseVisualStyleBackColor = true, Padding = new Padding(2) };

            chkRealtimeNew = new CheckBox { Text = MultiLanguage.GetContorlText("实时时间"), AccessibleName = "实时时间", AutoSize = true, Location = new Point(16, 16) };
            chkRealtimeNew.CheckedChanged += NewTab_RealtimeChanged;

            var lblDate = new Label { Text = MultiLanguage.GetContorlText("日期"), AutoSize = true, Location = new Point(16, 54) };
            cbbDateFormatNew = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 50), Size = new Size(150, 24) };
            cbbDateFormatNew.Items.AddRange(BuildFormatItems(DateFormatKeys()));
            cbbDateFormatNew.SelectedIndexChanged += NewTab_Changed;

            // The date picker shows only yyyy-MM-dd; BuildDateTimeFromNew takes just the date part
            // from it and the time of day from dtpTimeNew.
            dtpDateNew = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd", ShowUpDown = true, Location = new Point(232, 50), Size = new Size(140, 24) };
            dtpDateNew.ValueChanged += NewTab_Changed;

            var lblTime = new Label { Text = MultiLanguage.GetContorlText("时间"), AutoSize = true, Location = new Point(16, 94) };
            cbbTimeFormatNew = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 90), Size = new Size(150, 24) };
            cbbTimeFormatNew.Items.AddRange(BuildFormatItems(TimeFormatKeys()));
            cbbTimeFormatNew.SelectedIndexChanged += NewTab_Changed;

            dtpTimeNew = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Location = new Point(232, 90), Size = new Size(140, 24) };
            dtpTimeNew.ValueChanged += NewTab_Changed;

            var gbOffset = new GroupBox { Text = MultiLanguage.GetContorlText("时间偏移"), AccessibleName = "时间偏移", Location = new Point(16, 128), Size = new Size(410, 60) };
            var lblUnit = new Label { Text = MultiLanguage.GetContorlText("单位"), AutoSize = true, Location = new Point(16, 26) };
            cbbUnitNew = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(56, 22), Size = new Size(90, 24) };
            // Unit items use the same order as the designer's cbbUnit, because the selected index
            // is cast to TimeOffsetUnit.
            cbbUnitNew.Items.AddRange(new object[] { MultiLanguage.GetContorlText("分"), MultiLanguage.GetContorlText("时"), MultiLanguage.GetContorlText("天"), MultiLanguage.GetContorlText("周"), MultiLanguage.GetContorlText("月"), MultiLanguage.GetContorlText("年") });
            cbbUnitNew.SelectedIndexChanged += NewTab_Changed;
            var lblVal = new Label { Text = MultiLanguage.GetContorlText("数值"), AutoSize = true, Location = new Point(180, 26) };
            nudOffsetNew = new NumericUpDown { Location = new Point(224, 22), Size = new Size(100, 24), Minimum = -1000, Maximum = 1000 };
            nudOffsetNew.ValueChanged += NewTab_Changed;
            gbOffset.Controls.Add(lblUnit); gbOffset.Controls.Add(cbbUnitNew); gbOffset.Controls.Add(lblVal); gbOffset.Controls.Add(nudOffsetNew);

            var lblPreview = new Label { Text = MultiLanguage.GetContorlText("预览"), AutoSize = true, Location = new Point(16, 198) };
            pnlPreviewNew = new Panel { BorderStyle = BorderStyle.Fixed3D, Location = new Point(16, 216), Size = new Size(300, 80) };
            pnlPreviewNew.Paint += pnlPreviewNew_Paint;

            tpDatetimeNew.Controls.Add(chkRealtimeNew);
            tpDatetimeNew.Controls.Add(lblDate); tpDatetimeNew.Controls.Add(cbbDateFormatNew); tpDatetimeNew.Controls.Add(dtpDateNew);
            tpDatetimeNew.Controls.Add(lblTime); tpDatetimeNew.Controls.Add(cbbTimeFormatNew); tpDatetimeNew.Controls.Add(dtpTimeNew);
            tpDatetimeNew.Controls.Add(gbOffset);
            tpDatetimeNew.Controls.Add(lblPreview); tpDatetimeNew.Controls.Add(pnlPreviewNew);
        }

        /// <summary>用绑定的日期对象（_dateTime/DrawObject）初始化新 Tab 的各控件状态</summary>
        private void InitNewTab()
        {
            // tpDatetimeNew is created only in InitializeComponent2, so without it there are no
            // controls to load.
            if (tpDatetimeNew == null)
                return;
            var dt = _dateTime ?? DrawObject as DrawDatetime;
            SelectComboOrDefault(cbbDateFormatNew, dt?.DateFormat, IsEnglish ? "yyyy-MM-dd" : "yyyy年MM月dd日");
            SelectComboOrDefault(cbbTimeFormatNew, dt?.TimeFormat, "HH:mm:ss");

            DateTime initDt = DateTime.Now;
            // Setting DateTimePicker.Value outside MinDate..MaxDate throws, so stored dates
            // outside that range are replaced by the current time.
            if (dt != null && dt.Datetime >= dtpDateNew.MinDate && dt.Datetime <= dtpDateNew.MaxDate)
            {
                initDt = dt.Datetime;
            }
            // Both pickers get the same value; the date picker contributes its date and the time
            // picker its hours, minutes and seconds.
            dtpDateNew.Value = initDt;
            dtpTimeNew.Value = initDt;

            // Without an object, the unit defaults to index 2 (天); an offset outside -1000..1000
            // leaves the control's initial value.
            cbbUnitNew.SelectedIndex = dt != null ? (int)dt.TimeOffsetUnit : 2;
            if (dt != null && dt.TimeOffsetCycle >= nudOffsetNew.Minimum && dt.TimeOffsetCycle <= nudOffsetNew.Maximum)
            {
                nudOffsetNew.Value = dt.TimeOffsetCycle;
            }
            chkRealtimeNew.Checked = dt?.UseSystemTime ?? false;

            _newTabReady = true;
            UpdateNewEnableState();
            // Sets the ready flag and enable states before this first rebuild; otherwise the
            // rebuild would return immediately.
            BuildDateTimeFromNew(_drawDatetimeTmp);
        }

        private static void SelectComboOrDefault(ComboBox cbb, string value, string defaultValue)
        {
            // The lookup order is the stored key, then the default key, then the first item; an
            // empty combo ends with -1, meaning no selection.
            if (cbb == null)
                return;
            int idx = -1;
            if (!string.IsNullOrEmpty(value))
                idx = FindIndexByKey(cbb, value);
            if (idx < 0)
                idx = FindIndexByKey(cbb, defaultValue);
            if (idx < 0 && cbb.Items.Count > 0)
                idx = 0;
            cbb.SelectedIndex = idx;
        }

        /// <summary>按 Key 查找下拉项索引</summary>
        private static int FindIndexByKey(ComboBox cbb, string key)
        {
            if (string.IsNullOrEmpty(key))
                return -1;
            for (int i = 0; i < cbb.Items.Count; i++)
            {
                // Items that are not FormatItem never match.
                if ((cbb.Items[i] as FormatItem)?.Key == key)
                    return i;
            }
            return -1;
        }

        private void UpdateNewEnableState()
        {
            // Real-time mode disables the fixed date and time pickers and enables only the offset
            // unit and value.
            bool realtime = chkRealtimeNew.Checked;
            dtpDateNew.Enabled = !realtime;
            dtpTimeNew.Enabled = !realtime;
            cbbUnitNew.Enabled = realtime;
            nudOffsetNew.Enabled = realtime;
        }

        private void NewTab_RealtimeChanged(object sender, EventArgs e)
        {
            // Enable states are updated before the rebuild, so the preview and the controls change
            // together.
            UpdateNewEnableState();
            NewTab_Changed(sender, e);
        }

        private void NewTab_Changed(object sender, EventArgs e)
        {
            if (!_newTabReady)
                return;
            BuildDateTimeFromNew(_drawDatetimeTmp);
        }

        /// <summary>根据新 Tab 的控件值更新 DrawDatetime 并按预览更改即时刷新</summary>
        private void BuildDateTimeFromNew(DrawDatetime dt)
        {
            if (dt == null || !_newTabReady)
                return;
            var d = dtpDateNew.Value.Date;
            var tt = dtpTimeNew.Value;
            // Joins the date picker's day with the time picker's clock; for example, 2024-03-05
            // and 14:07:30 give 2024-03-05 14:07:30.
            dt.Datetime = new DateTime(d.Year, d.Month, d.Day, tt.Hour, tt.Minute, tt.Second);
            // This tab has no separator control, so SplitChar is always cleared, and a missing
            // selection stores "无".
            dt.SplitChar = string.Empty;
            dt.DateFormat = (cbbDateFormatNew.SelectedItem as FormatItem)?.Key ?? "无";
            dt.TimeFormat = (cbbTimeFormatNew.SelectedItem as FormatItem)?.Key ?? "无";
            dt.UseSystemTime = chkRealtimeNew.Checked;
            // Math.Max maps an unselected unit (-1) to the first unit, 0.
            dt.TimeOffsetUnit = (TimeOffsetUnit)Math.Max(0, cbbUnitNew.SelectedIndex);
            dt.TimeOffsetCycle = (int)nudOffsetNew.Value;
            dt.FitFontSize = true;
            dt.FitBounds = false;
            dt.BuildDatetimeStr(true);
            pnlPreviewNew?.Invalidate();
        }

        private void pnlPreviewNew_Paint(object sender, PaintEventArgs e)
        {
            // Returns early while no working copy exists; otherwise it draws the working copy's
            // text like dateTimePreview_Paint, but at size 16.
            if (_drawDatetimeTmp == null)
                return;
            PreviewDrawText.FontFormat.FontName = "微软雅黑";
            PreviewDrawText.FontFormat.FontSize = 16;
            PreviewDrawText.SetAllTextFontFormat(PreviewDrawText.FontFormat);
            PreviewDrawText.InitText(_drawDatetimeTmp.Text);
            PreviewDrawText.SetBounds(e.ClipRectangle);
            PreviewDrawText.BuildCharacterAttributes(false);
            PreviewDrawText.Draw(e.Graphics);
        }

        #endregion 新增日期和时间 Tab 页 (E)
    }
}
