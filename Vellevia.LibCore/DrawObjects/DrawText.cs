/*
 * Holds an editable text box as an ordered list of per-character attributes. Each attribute
 * carries its content, font format, color, measured size, row and absolute bounds, and the list
 * ends with a "\0" term char that keeps the format for a caret at the end. Text comes in through
 * HandleInputStr for typing, InitText for a plain string, or the methods that bind spreadsheet
 * rows. All of these except InitText end by running BuildCharacterAttributes, which measures every
 * char, splits rows, fits either the box or the font size, places each char and records underline,
 * strikeout and frame runs. Drawing, caret placement, selection, hit testing and find or replace
 * all read those bounds and runs, so any change to the list or its formats must be followed by a
 * layout pass before they are used. Draw uses GDI+ glyphs, a native device-font rasterizer outside
 * edit mode, or an arc layout for curved text, and then adds mirroring, selection and caret on
 * top.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;
using System.Security.Cryptography;
using ZXing;
using ZXing.Common;
using System.IO;
using System.Runtime.InteropServices;

namespace Vellevia.LibCore.DrawObjects {
    public partial class DrawText : DrawRectangle {
        public const int BOUNDS_PADDING = 1;

        /// <summary>
        /// The four handler types share the standard sender and EventArgs shape, and every raise in
        /// this class passes a new, empty EventArgs.
        /// </summary>
        public delegate void TextSelectionChangedHandle(object sender, EventArgs e);
        public delegate void BlinkPositionChangedHandle(object sender, EventArgs e);
        public delegate void EditStateChangedHandle(object sender, EventArgs e);
        public delegate void ContentChangedHandle(object sender, EventArgs e);

        /// <summary>
        /// Raised by ClearTextSelection every time it runs, even when nothing was selected, and by
        /// NetSelectText only when the range really changes.
        /// </summary>
        public event TextSelectionChangedHandle TextSelectionChanged;
        /// <summary>
        /// Relayed from the cursor object's PositionChanged, and raised by hand after a mouse hit
        /// test replaces the cursor object.
        /// </summary>
        public event BlinkPositionChangedHandle BlinkPositionChanged;
        /// <summary>
        /// Raised only by the InEdit setter, and only when the value actually changes.
        /// </summary>
        public event EditStateChangedHandle EditStateChanged;


        /// <summary>
        /// Raised at the end of HandleInputStr, after the new layout is built, so listeners see
        /// updated bounds. InitText and the spreadsheet binding methods do not raise it.
        /// </summary>
        public event ContentChangedHandle ContentChanged;

        /// <summary>
        /// When on and the text is not in a table cell, layout resizes the box around the text. It
        /// is checked before FitBounds, so with both on the box changes and the font stays.
        /// </summary>
        public bool FitFontSize { get; set; } = true;
        /// <summary>
        /// When on, layout steps the font through DrawArea.FontSizeOptions until the text fits the
        /// box. Reaching the minimum size switches it off and turns FitFontSize on.
        /// </summary>
        public bool FitBounds { get; set; } = false;
        /// <summary>
        /// When set, every char whose content holds a 6, a 9 or a 0 gets its own one-char underline
        /// mark, and the device renderer is given effect 5 when there is no underline.
        /// </summary>
        public bool _Is690 { get; set; } = false;
        /// <summary>
        /// Read only by the spreadsheet binding methods, which then remove every space from the
        /// bound text, not just leading and trailing ones.
        /// </summary>
        public bool IsTrim { get; set; } = false;
        /// <summary>
        /// Combined with FitFontSize it enables auto wrap in the horizontal layout. It also turns
        /// on width-based wrapping in the device renderer and changes row filtering in mouse hit
        /// tests.
        /// </summary>
        public bool IsWordWrap { get; set; } = false;
        /// <summary>
        /// Marks text that lives in a table cell. Layout then never resizes the box, and
        /// HandleInputStr refuses input that would not fit once the font is at its minimum.
        /// </summary>
        public bool IsCell { get; set; } = false;
        /// <summary>
        /// Compared against the TextDirections values to choose between normal, rotated-glyph and
        /// arc drawing and measuring.
        /// </summary>
        public int Direction { get; set; } = 0;
        /// <summary>
        /// Arc span in degrees for curved text. DrawPath converts it with PI/180 and turns 0 into
        /// 180.
        /// </summary>
        public int ArcAngle { get; set; } = 180;//弧度

        /// <summary>
        /// Matches the eight handle positions that GetHandle returns, numbered 1 to 8.
        /// </summary>
        public override int HandleCount {
            get { return 8; }
        }

        public override string Title {
            get => "文本";
        }

        /// <summary>
        /// Pen color of the caret. ToggleCursorState swaps it between black and transparent so that
        /// repeated draws make the caret blink.
        /// </summary>
        private Color _blinkCursorColor = Color.Black;

        /// <summary>
        /// DrawContent reads it to draw the readonly flag when not previewing and not bound to
        /// spreadsheet data.
        /// </summary>
        public bool Readonly { get; set; } = false;//只读

        /// <summary>
        /// Setting Text does not touch CharacterAttributes. The next layout pass rebuilds _text
        /// from the attribute contents, which replaces any value set here.
        /// </summary>
        public string Text {
            get => _text;
            set => _text = value;
        }
        /// <summary>
        /// Backing field for InEdit. The setter compares against it so EditStateChanged fires only
        /// on a real change.
        /// </summary>
        bool _inEdit = false;

        public virtual bool InEdit {
            get => _inEdit;
            set {
                // The old value is kept so the change test still works after the field is
                // overwritten.
                bool oldV = _inEdit;
                _inEdit = value;
                // Leaving edit mode always drops the selection. EditStateChanged fires only on a
                // real change, after the selection has been cleared.
                if (!_inEdit) {
                    ClearTextSelection();
                }
                if (oldV != value)
                    EditStateChanged?.Invoke(this, new EventArgs());
            }
        }

        public bool IsEmpty {
            // "\0" alone counts as empty. It is the term char that AddTermChar appends.
            get { return string.IsNullOrEmpty(_text) || _text.Equals("\0"); }
        }

        public override bool Selected {
            // Passes straight through to the base class. The setter adds no text-specific
            // behavior.
            get => base.Selected;
            set {
                base.Selected = value;
              
            }
        }

        /// <summary>
        /// After a layout pass this holds the Content of every attribute joined together, including
        /// the trailing "\0". That is why the find methods strip "\0" before comparing whole texts.
        /// </summary>
        protected string _text = "";
        /// <summary>
        /// Stored by the Orientation property. Layout, hit testing and caret drawing branch on it.
        /// </summary>
        Orientation _orientation = Orientation.Horizontal;

        /// <summary>
        /// One entry per visible char or grapheme cluster, in text order, followed by the term
        /// char. Index, Row, CharSize and Bounds in each entry are written by the layout passes.
        /// </summary>
        private List<CharacterAttribute> _characterAttributes = new List<CharacterAttribute>();

        /// <summary>
        /// Number of rows, or columns in vertical text, from the last layout. Hit testing uses it
        /// to find the first and last rows, and CanIncreseFontSize divides the height by it.
        /// </summary>
        public int _charRowCount = 0;
        /// <summary>
        /// Created once per object. Initialize hooks its PositionChanged, and the mouse hit-test
        /// methods swap in a new instance and move the hook across.
        /// </summary>
        BlinkCursorPos _blinkCursorPos = new BlinkCursorPos();


        /// <summary>
        /// No selection is stored as start &gt; end (MaxValue and -1). Code checks _textSelectEnd
        /// &lt; _textSelectStart for "nothing selected" instead of a flag.
        /// </summary>
        int _textSelectStart = int.MaxValue;

        /// <summary>
        /// Inclusive end index of the selection, so start 3 and end 5 select three chars. It is -1
        /// when nothing is selected.
        /// </summary>
        int _textSelectEnd = -1;

        /// <summary>
        /// the start select character index
        /// </summary>
        [JsonProperty("TextSelectStart")]
        public int TextSelectStart {
            // These setters write the fields without raising TextSelectionChanged. The find and
            // replace methods set both ends directly through them.
            get => _textSelectStart;
            set => _textSelectStart = value;
        }
        /// <summary>
        /// the end select character index
        /// </summary>
        [JsonProperty("TextSelectEnd")]
        public int TextSelectEnd {
            get => _textSelectEnd;
            set => _textSelectEnd = value;
        }
        /// <summary>
        /// the start blink cursor pos
        /// </summary>
        [JsonProperty("StartBlinkCursorPos")]
        public BlinkCursorPos StartBlinkCursorPos { get; set; }
        /// <summary>
        /// the last blink cursor pos
        /// </summary>
        [JsonProperty("LastBlinkCursorPos")]
        public BlinkCursorPos LastBlinkCursorPos { get; set; }
        /// <summary>
        /// Returns a copy of the whole box with no padding removed, so callers can change it
        /// without moving the object.
        /// </summary>
        protected override RectangleF AvailableBounds {
            get {
                return new RectangleF(_bounds.Location, _bounds.Size);
            }
        }

        /// <summary>
        /// the cursor position of text changed
        /// </summary>
        public BlinkCursorPos BlinkCursorPos {
            // The setter does not move the PositionChanged subscription. The mouse hit-test
            // methods unhook the old object and hook the new one themselves.
            get => _blinkCursorPos;
            set => _blinkCursorPos = value;
        }

        /// <summary>
        /// the position of cursor
        /// </summary>
        public Point BlinkCursorPosition { get; internal set; }

        /// <summary>
        /// Pending format for chars typed with no selection. SetSelectionTextFontFormat creates it
        /// and ClearTextSelection resets it to null.
        /// </summary>
        public FontFormat BlinkFontFormat { get; set; }
        /// <summary>
        /// Many CharacterAttribute object for every character in Text
        /// </summary>
        public List<CharacterAttribute> CharacterAttributes {
            // Replacing the list does not run a layout, so bounds and marks stay stale until
            // BuildCharacterAttributes runs.
            get => _characterAttributes;
            set => _characterAttributes = value;
        }
        /// <summary>
        /// the font format the blink cursor position
        /// </summary>
        public FontFormat CurrentFontFormat {
            get {
                // A pending format set with no selection wins over the formats of the neighbouring
                // chars.
                if (BlinkFontFormat != null) {
                    return BlinkFontFormat;
                }
                else {
                    // CharIndex lies outside the list, for example -1 or Count, so there is no
                    // neighbour to copy and the object-level format is used.
                    if (this.BlinkCursorPos.CharIndex < 0 || this.BlinkCursorPos.CharIndex > CharacterAttributes.Count - 1) {
                        return this.FontFormat;
                    }
                    else {
                        // The caret takes the format of the character before it, so typed text
                        // continues the style to its left. At index 0 there is nothing to the
                        // left, so the first character is used.
                        CharacterAttribute attribute = this.BlinkCursorPos.CharIndex == 0 ? CharacterAttributes[this.BlinkCursorPos.CharIndex] : CharacterAttributes[this.BlinkCursorPos.CharIndex - 1];
                        return attribute.FontFormat;
                    }
                }
            }
        }

        /// <summary>
        /// Underline runs keyed by the index of each run's first char, rebuilt on every layout
        /// pass. DrawStringEx draws one line per entry.
        /// </summary>
        Dictionary<int, StartEndMark> _fontUnderlineMarkDic = new Dictionary<int, StartEndMark>();

        /// <summary>
        /// Strikeout runs with the same key and rebuild rules as the underline runs.
        /// </summary>
        Dictionary<int, StartEndMark> _fontStrikeoutMarkDic = new Dictionary<int, StartEndMark>();

        /// <summary>
        /// Frame runs for the FrameOut effect. DrawStringEx draws one rectangle around each run.
        /// </summary>
        Dictionary<int, StartEndMark> _fontFrameMarkDic = new Dictionary<int, StartEndMark>();

        /// <summary>
        /// Cleared at the start of each layout pass, like the other mark dictionaries.
        /// </summary>
        Dictionary<int, StartEndMark> _fontFillPatternMarkDic = new Dictionary<int, StartEndMark>();


        /// <summary>
        /// Gathers the glyph outlines of curved text while DrawPath runs. JsonIgnore keeps it out
        /// of the JSON that Clone and serialization produce.
        /// </summary>
        [JsonIgnore]
        private GraphicsPath _gpTmp = null;

        /// <summary>
        /// Reads the global ShareMemery flag, so all text objects switch between device-font and
        /// GDI+ drawing together.
        /// </summary>
        public bool IsLocalDevice {
            get {
                return ShareMemery.UseDeviceFont;
            }
        }
        /// <summary>
        /// Added twice, once for each side, to the box size whenever layout fits the box to the
        /// text.
        /// </summary>
        private float CenterOffsetY = 0;

        public DrawText() {
            // New boxes start at 400 by 200. Initialize must run in every constructor so that
            // caret moves are relayed as BlinkPositionChanged.
            _bounds = new Rectangle(new Point(0, 0), new Size(400, 200));
            Initialize();
        }

        public DrawText(int x, int y) {
            // Same setup as the default constructor, but placed at the given point.
            Point location = new Point(x, y);
            _bounds = new Rectangle(location, new Size(400, 200));
            Initialize();
        }

        public DrawText(int x, int y, int width, int height) {
            // Uses the given size in place of the 400 by 200 default.
            Point location = new Point(x, y);
            _bounds = new Rectangle(location, new Size(width, height));
            Initialize();
        }
        protected override void Initialize() {
            // The base setup runs first. The cursor hook is then added, and Dispose removes it
            // again.
            base.Initialize();
            _blinkCursorPos.PositionChanged += BlinkCursorPos_PositionChanged;
        }
        public void InitText(string text) {
            // Null or blank input becomes a single space, so the list always has at least one
            // visible attribute to measure. For example, null gives " ".
            if (String.IsNullOrWhiteSpace(text)) {
                _text = text + " ";
            }
            else {
                _text = text;
            }
            // Clearing drops every per-char format, so each char of the new text starts from a
            // fresh clone of the object-level FontFormat. No layout runs here, so callers must run
            // BuildCharacterAttributes afterwards.
            CharacterAttributes.Clear();
            // Content that InitText treats as trailing combining marks. A base character followed
            // by one or two of these becomes a single CharacterAttribute, so caret moves and
            // deletes step over the whole cluster.
            var lassena = "๊๋่้์ั";
            for (int i = 0; i < _text.Length; i++) {
                CharacterAttribute characterAttribute = new CharacterAttribute();
                // Each char gets its own clone, so later format changes to one char never affect
                // another.
                characterAttribute.FontFormat = FontFormat.Clone();
                // One UTF-16 unit by default. The checks below widen this to two or three units
                // for a base char that carries marks.
                characterAttribute.Content = _text.Substring(i, 1);
                // Check for two following marks before one. With two marks, Content takes three
                // chars and i skips two, so a mark never gets its own attribute.
                if (_text.Length > i + 2) {
                    if (lassena.Contains(_text.Substring(i + 1, 1)) && lassena.Contains(_text.Substring(i + 2, 1)) && !lassena.Contains(_text.Substring(i, 1))) {
                        characterAttribute.Content = _text.Substring(i, 3);
                        i++;
                        i++;
                    }
                    else if (lassena.Contains(_text.Substring(i + 1, 1)) && !lassena.Contains(_text.Substring(i, 1))) {
                        characterAttribute.Content = _text.Substring(i, 2);
                        i++;
                    }
                }
                else if (_text.Length > i + 1)
                    if (lassena.Contains(_text.Substring(i + 1, 1)) && !lassena.Contains(_text.Substring(i, 1))) {
                        characterAttribute.Content = _text.Substring(i, 2);
                        i++;
                    }
                // Every char takes the object's font color, replacing any per-char colors the text
                // had before.
                characterAttribute.FontColor = ColorFormat.FontColor.Value;
                CharacterAttributes.Add(characterAttribute);
            }
            // The terminating "\0" attribute goes last. Layout, caret placement and
            // CurrentFontFormat rely on a final term char that holds the format.
            AddTermChar();
        }

        /// <summary>
        /// bind db data
        /// </summary>
        public override void BindDbData(bool includeTitle = false, int length = 0) {
            // Built up as title, value and separator for each bound column, then handed to
            // InitText.
            string text = "";
            // With no bound columns the method returns and the current text and layout stay as
            // they are.
            if (DataGridViewColumnIndexList == null)
                return;
            // Merge joins every bound column of the current row into one string. The other path
            // reads only the first bound column.
            if (IsMerge) {
                for (int i = 0; i < DataGridViewColumnIndexList.Count; i++) {
                    // The merge path writes the column name as a title. The non-merge path below
                    // writes Rows[0] as the title, so a header row kept as data row 0 is what
                    // supplies the label there.
                    if (includeTitle || IsIncludeTitle) {
                        text = text + ShareMemery.PrintExcel.ExcelData.Columns[DataGridViewColumnIndexList[i]].ColumnName.ToString() + "：";
                    }
                    else if (IsFirstColumnMerge && i == 0) {
                        text = text + ShareMemery.PrintExcel.ExcelData.Rows[0][DataGridViewColumnIndexList[i]].ToString() + "：";
                    }
                    // Every column gets the separator after it. TrimEnd below strips the extra one
                    // at the end. "回车" becomes "\n" here, but the merge paths further down use
                    // "\r".
                    text = text + ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][DataGridViewColumnIndexList[i]].ToString() +
                        (ColumnSplit == "" || ColumnSplit == "无" ? "" : ColumnSplit == "回车" ? "\n" : ColumnSplit);
                }
                // TrimEnd removes every trailing separator character, so data that ends with those
                // characters loses them too. An empty array for "" or "无" trims nothing.
                var strArry = ColumnSplit == "" || ColumnSplit == "无" ? new char[] { } : ColumnSplit == "回车" ? new char[] { '\n' } : ColumnSplit.ToCharArray();
                text = text.TrimEnd(strArry);
            }
            else {
                if (includeTitle || IsIncludeTitle) {
                    // Without merge, the title comes from data row 0 and not from the column name
                    // that the merge path uses.
                    text = text + ShareMemery.PrintExcel.ExcelData.Rows[0][DataGridViewColumnIndexList[0]].ToString() + "：";
                }
                else if (IsFirstColumnMerge && RowIndex == 1) {
                    text = text + ShareMemery.PrintExcel.ExcelData.Columns[DataGridViewColumnIndexList[0]].ToString() + "：";
                }
                // With only one column the list index is ignored and column 0 is read.
                if (ShareMemery.PrintExcel.ExcelData.Columns.Count > 1) {
                    // Reads the current row at the first bound column.
                    text += ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][DataGridViewColumnIndexList[0]].ToString();
                }
                else {
                    text += ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][0].ToString();
                }
            }
            if (IsTrim) text = text.Replace(" ", "");
            // Rows alternate between 180 and 0 degrees. Here even rows are flipped.
            // BindMergeExcelData, BindExcelData and UpdateExcelText flip odd rows.
            if (ShareMemery.PrintExcel.IsRotate180) {
                if (RowIndex % 2 == 0) {
                    RotationAngle = RotationAngle.Angle_180;
                }
                else {
                    RotationAngle = RotationAngle.Angle_0;
                }
            }
            // Order matters: InitText rebuilds the attributes from the text, then the layout is
            // measured, then the base change is applied, which lays out again.
            InitText(text);
            BuildCharacterAttributes(false);
            ApplyChanged();

        }
        /// <summary>
        /// bind db data
        /// </summary>
        public string BindDbDataStr(bool includeTitle, int length = 0) {
            // Builds the same kind of string as BindDbData without touching the attributes, the
            // rotation or the layout. Its merge titles read data row 0 where BindDbData reads
            // column names.
            string text = "";
            // An empty string is returned when no columns are bound, so callers can append the
            // result without a null check.
            if (DataGridViewColumnIndexList == null)
                return "";
            if (IsMerge) {
                // Each bound column adds its value followed by the separator. The trailing
                // separator is trimmed after the loop.
                for (int i = 0; i < DataGridViewColumnIndexList.Count; i++) {
                    if (includeTitle || IsIncludeTitle) {
                        text = text + ShareMemery.PrintExcel.ExcelData.Rows[0][DataGridViewColumnIndexList[i]].ToString() + "：";
                    }
                    else if (IsFirstColumnMerge && i == 0) {
                        text = text + ShareMemery.PrintExcel.ExcelData.Rows[0][DataGridViewColumnIndexList[i]].ToString() + "：";
                    }
                    text = text + ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][DataGridViewColumnIndexList[i]].ToString() +
                        (ColumnSplit == "" || ColumnSplit == "无" ? "" : ColumnSplit == "回车" ? "\n" : ColumnSplit);
                }
                var strArry = ColumnSplit == "" || ColumnSplit == "无" ? new char[] { } : ColumnSplit == "回车" ? new char[] { '\n' } : ColumnSplit.ToCharArray();
                text = text.TrimEnd(strArry);
            }
            else {
                if (includeTitle || IsIncludeTitle) {
                    text = text + ShareMemery.PrintExcel.ExcelData.Rows[0][DataGridViewColumnIndexList[0]].ToString() + "：";
                }
                else if (IsFirstColumnMerge && RowIndex == 0) {
                    // This branch writes _text and not the local text, so its title is not part of
                    // the returned string.
                    this._text = ShareMemery.PrintExcel.ExcelData.Columns[DataGridViewColumnIndexList[0]].ToString() + "：";
                }
                if (ShareMemery.PrintExcel.ExcelData.Columns.Count > 1) {
                    // With more than one column in the sheet, the first bound column index chooses
                    // which value to read.
                    text += ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][DataGridViewColumnIndexList[0]].ToString();
                }
                else {
                    text += ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][0].ToString();
                }
            }
            if (IsTrim) text = text.Replace(" ", "");
            // Spaces are already removed when IsTrim is set. The merge separators other than the
            // last one remain.
            return text;
        }

        /// <summary>
        /// bind merge excel data
        /// </summary>
        public override void BindMergeExcelData(bool includeTitle, int length = 0) {
            // Joins every sheet column except the copy-count column. The title comes from the
            // shared column-name list, and the value comes through DataGridViewColumnIndexList at
            // the same position, so that list needs an entry for each column reached.
            string text = "";
            // Holds the separator characters to trim from the end. It is empty when there is no
            // separator.
            char[] chs;
            for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++) {
                // Skips the copy-count column, so it is never printed as label text.
                if (ShareMemery.PrintExcel.ExcelData.Columns[i].ToString() == "打印份数") {
                    continue;
                }
                if (includeTitle || IsIncludeTitle) {
                    text = text + ShareMemery.PrintExcel.ColumnName[i].ToString() + "：";
                }
                else if (IsFirstColumnMerge && i == 0)
                {
                    text = text + ShareMemery.PrintExcel.ExcelData.Rows[0][DataGridViewColumnIndexList[i]].ToString() + "：";
                }
                // "回车" becomes "\r" here, so the result holds the same break char that typed Enter
                // produces.
                text = text + ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][DataGridViewColumnIndexList[i]].ToString() +
                    (ColumnSplit == "" || ColumnSplit == "无" ? "" : ColumnSplit == "回车" ? "\r" : ColumnSplit);
            }
            // Spaces are removed before the trailing separator is trimmed. This is the reverse of
            // the order in BindDbData, which matters when the separator is itself a space.
            if (IsTrim) text = text.Replace(" ", "");
            chs = ColumnSplit == "" || ColumnSplit == "无" ? new char[] { } : ColumnSplit == "回车" ? new char[] { '\r' } : ColumnSplit.ToCharArray();
            text = text.TrimEnd(chs);
            if (ShareMemery.PrintExcel.IsRotate180) {
                if (RowIndex % 2 == 1) {
                    RotationAngle = RotationAngle.Angle_180;
                }
                else {
                    RotationAngle = RotationAngle.Angle_0;
                }
            }
            InitText(text);
            BuildCharacterAttributes(false);
            ApplyChanged();
        }
        /// <summary>
        /// Binds one sheet column, chosen by index, and always reads data row 0 whatever RowIndex
        /// is. RowIndex still drives the 180-degree flip.
        /// </summary>
        public override void BindExcelData(int index, bool includeTitle, int length = 0) {
            string text = "";
            if (includeTitle) {
                // Both title branches write the same column name, so IsFirstColumnMerge gives the
                // same label as includeTitle.
                text = ShareMemery.PrintExcel.ExcelData.Columns[index].ColumnName.ToString() + "：";
            }
            else if (IsFirstColumnMerge) {

                text = ShareMemery.PrintExcel.ExcelData.Columns[index].ColumnName.ToString() + "：";
            }
            // Appends the value to the title, or sets the text to the value alone when there is no
            // title.
            text += ShareMemery.PrintExcel.ExcelData.Rows[0][index].ToString();
            if (IsTrim) text = text.Replace(" ", "");
            if (ShareMemery.PrintExcel.IsRotate180) {
                if (RowIndex % 2 == 1) {
                    RotationAngle = RotationAngle.Angle_180;
                }
                else {
                    RotationAngle = RotationAngle.Angle_0;
                }
            }
            // InitText, layout and then ApplyChanged run in the same order as in the other binding
            // methods.
            InitText(text);
            BuildCharacterAttributes(false);
            ApplyChanged();
        }

        /// <summary>
        /// Refreshes the text from a given data row. The row parameter picks the data, while the
        /// rotation flip still reads RowIndex. DataGridViewColumnIndexList must hold at least one
        /// entry, because its first item is read before anything else.
        /// </summary>
        public void UpdateExcelText(int row, bool isMerge, bool includeTitle, int length) {
            // Returns without changing the text when there is no data, or when the bound column is
            // out of range for the loaded sheet.
            if (ShareMemery.PrintExcel.ExcelData == null || ShareMemery.PrintExcel.ExcelData.Columns.Count <= DataGridViewColumnIndexList[0])
                return;
            // -1 means a sample print, so the text stays as it is.
            if (row == -1)
                // -1表示打印样例（不需要更新）
                return;
            // The text is rebuilt from nothing on every call, so text from the previous row never
            // stays.
            _text = "";
            // Either the argument or the stored IsMerge setting selects the merged form.
            if (isMerge || IsMerge) {
                for (int i = 0; i < DataGridViewColumnIndexList.Count; i++) {
                    if (includeTitle || IsIncludeTitle) {
                        _text = _text + ShareMemery.PrintExcel.ExcelData.Columns[DataGridViewColumnIndexList[i]].ToString() + "：";
                    }
                    else if (IsFirstColumnMerge && i == 0) {
                        _text = _text + ShareMemery.PrintExcel.ExcelData.Rows[0][DataGridViewColumnIndexList[i]].ToString() + "：";
                    }
                    _text = _text + ShareMemery.PrintExcel.ExcelData.Rows[row][DataGridViewColumnIndexList[i]].ToString() +
                        (ColumnSplit == "" || ColumnSplit == "无" ? "" : ColumnSplit == "回车" ? "\r" : ColumnSplit);
                }
                var strArry = ColumnSplit == "" || ColumnSplit == "无" ? new char[] { } : ColumnSplit == "回车" ? new char[] { '\r' } : ColumnSplit.ToCharArray();
                _text = _text.TrimEnd(strArry);
            }
            else {
                if (includeTitle || IsIncludeTitle) {
                    // Without merge, the title is assigned rather than appended, which is the same
                    // thing here because _text was just emptied.
                    _text = ShareMemery.PrintExcel.ExcelData.Columns[DataGridViewColumnIndexList[0]].ToString() + "：";
                }
                else if (IsFirstColumnMerge && row == 0) {
                    _text = ShareMemery.PrintExcel.ExcelData.Columns[DataGridViewColumnIndexList[0]].ToString() + "：";
                }
                // Reads the value from the given row at the first bound column.
                _text += ShareMemery.PrintExcel.ExcelData.Rows[row][DataGridViewColumnIndexList[0]].ToString();
            }
            if (IsTrim) _text = _text.Replace(" ", "");
            if (ShareMemery.PrintExcel.IsRotate180) {
                if (RowIndex % 2 == 1) {
                    RotationAngle = RotationAngle.Angle_180;
                }
                else {
                    RotationAngle = RotationAngle.Angle_0;
                }
            }
            // Unlike the Bind methods, this does not call ApplyChanged, so base state is not
            // refreshed.
            InitText(_text);
            BuildCharacterAttributes(false);
        }
        /// <summary>
        /// Copies another text's per-char attributes and lays them out. _text is not copied
        /// directly because the layout pass rebuilds it from the copied contents.
        /// </summary>
        public void InitCharacterAttributes(DrawText drawText) {
            CharacterAttributes.Clear();
            for (int i = 0; i < drawText.CharacterAttributes.Count; i++) {
                // Clones each attribute so the two texts never share FontFormat objects.
                CharacterAttributes.Add(drawText.CharacterAttributes[i].Clone());
            }
            BuildCharacterAttributes(false);
        }

        protected override void Dispose() {
            // The base cleanup runs first, then the cursor hook added in Initialize is removed.
            base.Dispose();
            _blinkCursorPos.PositionChanged -= BlinkCursorPos_PositionChanged;
        }

        void BlinkCursorPos_PositionChanged(object sender, EventArgs e) {
            // Raises the event with this text object as sender instead of the cursor object, so
            // listeners can reach the text.
            BlinkPositionChanged?.Invoke(this, new EventArgs());
        }

        public bool HasBlinkPositionChangedListening {
            // Lets callers check whether anything already listens before adding a handler, which
            // avoids subscribing twice.
            get { return BlinkPositionChanged != null; }
        }

        public Orientation Orientation {
            get => _orientation;
            set {
                // Assigning the current value does nothing. Even a real change only stores the
                // value; ChangeOrientation also swaps the box sides and lays the text out again.
                if (_orientation == value) return;
                _orientation = value;
            }
        }
        #region Build CharacterAttributes

        /// <summary>
        /// build all new text
        /// </summary>
        /// <param name="inputStr"></param>
        public void HandleInputStr(string inputStr) {
            // indexxx is the working insert position. It moves as the selection is deleted and the
            // new input goes in.
            var indexxx = this.BlinkCursorPos.CharIndex;

            // Backspace with no selection selects one char to delete: the one at the caret when
            // the caret is After, or the one before it when Before. At index 0 with Before,
            // nothing is selected and nothing is removed.
            if ("\b".Equals(inputStr)) {
                // Backspace is turned into an empty insert, so only the removal step below changes
                // the list.
                inputStr = "";
                // If a selection already exists, it is what gets deleted, and no extra char is
                // picked.
                if (CharacterAttributes.Count > 0 && _textSelectEnd < _textSelectStart) {
                    if (this.BlinkCursorPos.PosType == PosType.After) {
                        _textSelectEnd = indexxx;
                        _textSelectStart = indexxx;
                    }
                    else {
                        if (indexxx > 0) {
                            _textSelectEnd = indexxx - 1;
                            _textSelectStart = indexxx - 1;
                        }
                    }
                }
            }
            // "\v" means forward delete. It selects the char at the caret (Before) and shifts the
            // insert point past it, so the shared removal below adjusts it back.
            if ("\v".Equals(inputStr)) {
                // Forward delete also inserts nothing. It only sets up the removal.
                inputStr = "";
                if (CharacterAttributes.Count > 0 && _textSelectEnd < _textSelectStart) {
                    if (this.BlinkCursorPos.PosType == PosType.Before) {
                        _textSelectEnd = indexxx;
                        _textSelectStart = indexxx;
                        indexxx++;
                    }
                }
            }
            // Line breaks are refused in vertical orientation.
            if ("\r".Equals(inputStr) && _orientation == Orientation.Vertical) {
                return;
            }
            // The format is cloned before deletion, so new text keeps the style at the caret even
            // if the selection that held it is removed.
            var fontFormat = CurrentFontFormat.Clone();
            // Runs when a selection exists. The selected range is removed before any new text goes
            // in, so typing over a selection replaces it.
            if (!(_textSelectEnd < _textSelectStart)) {
                // With a one-char selection at the caret, the index is bumped so that "indexxx -=
                // streng" puts the caret back on the removed slot.
                if(_textSelectStart == _textSelectEnd && _textSelectStart == indexxx) indexxx++;
                var streng = _textSelectEnd - _textSelectStart + 1;
                // RemoveRange needs start and end to be inside the list. Inclusive range: start 2,
                // end 4 removes 3 items.
                CharacterAttributes.RemoveRange(_textSelectStart, streng);
                // A caret inside the range keeps its index, while one at or past the end moves
                // back by the removed count. Example: selection 2 to 4 with the caret at 5 gives
                // streng 3, and indexxx drops to 2.
                if (indexxx < _textSelectEnd) {

                }
                else {
                    indexxx -= streng;
                }
                // Clearing here also resets BlinkFontFormat, but fontFormat was already cloned
                // above and keeps the pending style.
                ClearTextSelection();
                // If the cell check below returns early, this is the caret that remains after the
                // deletion.
                BlinkCursorPos.CharIndex = indexxx + inputStr.Length;
            }

            // The new chars are built into a separate list so they can go in with one InsertRange.
            List<CharacterAttribute> ls = new List<CharacterAttribute>();

            for (int i = 0; i < inputStr.Length; i++) {
                CharacterAttribute character = new CharacterAttribute();
                // Each new char gets its own clone of the format taken at the caret.
                character.FontFormat = fontFormat.Clone();
                character.Content = inputStr.Substring(i, 1);
                // New chars take the object's font color, not the color of the char next to the
                // caret.
                character.FontColor = this.ColorFormat.FontColor.Value;
                ls.Add(character);
            }

            // Table cells at the minimum font size cannot grow the text any further, so input that
            // would not fit in the cell bounds is dropped.
            if (IsCell && DrawArea.FontSizeOptions.Min() == FontSize) {
                // With nothing to measure, the cell check refuses the input outright.
                if (CharacterAttributes.Count == 0) return;
                float width = 0;
                // The height starts at one row, using the first char's height.
                float height = CharacterAttributes[0].CharSize.Height;
                float minalW = 0;
                float minalH = 0;
                for (int i = 0; i < CharacterAttributes.Count; i++) {
                    // A line break resets the running row width and the per-column height, and
                    // adds one row of height.
                    if (CharacterAttributes[i].IsRNChar) {
                        minalW = 0;
                        minalH = 0;
                        height += CharacterAttributes[i].CharSize.Height;
                        width = 0;
                    }
                    // Vertical text grows down each column, while horizontal text grows across
                    // each row.
                    if (this.Orientation == Orientation.Vertical) {
                        minalH += CharacterAttributes[i].CharSize.Height;
                        height = Math.Max(minalH, height);
                    }
                    else {
                        minalW += CharacterAttributes[i].CharSize.Width;
                    }
                    // Keeps the widest row seen so far.
                    width = Math.Max(minalW, width);
                }
                // Enter is refused when one more row would pass the cell height. Other input is
                // refused when one more char would pass the width.
                if (height + CharacterAttributes[0].CharSize.Height > Bounds.Height && "\r".Equals(inputStr)) {
                    return;
                }
                if (width + CharacterAttributes[0].CharSize.Width > Bounds.Width && !"\r".Equals(inputStr)) {
                    return;
                }
                // A box whose text already overflows its height by more than the minimum font size
                // accepts no input at all.
                if (height - Bounds.Height > DrawArea.FontSizeOptions.Min()) {
                    return;
                }
            }
            // After means insert past the char at the caret. Before inserts at it, clamped to 0 so
            // an index of -1 still works.
            if (this.BlinkCursorPos.PosType == PosType.After) {
                // Example: caret After at 2 with "ab" puts the new chars at 3 and 4, and the caret
                // ends After 4. Before at 2 puts them at 2 and 3, and the caret ends Before 4,
                // which is the char that used to be at 2.
                CharacterAttributes.InsertRange(indexxx + 1, ls);
            }
            else {
                indexxx = indexxx < 0 ? 0 : indexxx;
                CharacterAttributes.InsertRange(indexxx, ls);
            }

            // The caret moves past the inserted chars. It is assigned once more in case the
            // deletion branch set a different value.
            indexxx += inputStr.Length;
            this.BlinkCursorPos.CharIndex = indexxx;
            //指针输入完成后判断指代符是否存在，不存在需添加一个指代符
            AddTermChar();
            // Layout runs before ContentChanged, so handlers see the new bounds and rows.
            BuildCharacterAttributes(false);
            ContentChanged?.Invoke(this, new EventArgs());
        }
        /// <summary> 
        /// 指代符是换行或者结束等不显示的字符，该不显示的字符能记录当前文本框的字体格式
        /// </summary>
        public void AddTermChar() {
            #region  确保指针存在末尾
            // Adds "\0" only when the last item is not already a term char, so the list ends with
            // exactly one term char.
            if (_characterAttributes.Count > 0 && _characterAttributes[_characterAttributes.Count - 1].IsTermChar) {

            }
            else {
                // The new term char has no format yet. The block below gives it one.
                var item = new CharacterAttribute();
                item.Content = "\0";
                _characterAttributes.Add(item);
            }
            #endregion
            // This is the term char, whether it was just added or already there.
            var charactarAttribute = _characterAttributes[_characterAttributes.Count - 1];
            // The term char takes its format from the preceding char. When it is alone in the
            // list, it takes the object format.
            if (charactarAttribute.FontFormat == null) {
                if (_characterAttributes.Count == 1) {
                    charactarAttribute.FontFormat = this.FontFormat.Clone();
                }
                else {
                    // The term char copies the format of the char before it, so a caret at the end
                    // of the text types in the style to its left.
                    charactarAttribute.FontFormat = _characterAttributes[_characterAttributes.Count - 2].FontFormat.Clone();
                }
            }

        }
        private SizeF MeasureString(Graphics g, Font font, string measuredChar) {
            // Direction 1 measures the glyph outline rotated by 270 degrees. X and Y of the
            // rotated bounds act as side bearings.
            if (Direction == TextDirections.Vertical) {
                using (System.Drawing.Drawing2D.GraphicsPath gpTmp = new System.Drawing.Drawing2D.GraphicsPath()) {
                    // The generic typographic format is cloned so it can be changed. It measures
                    // without the extra padding of the default format.
                    StringFormat StrFmt = (StringFormat)StringFormat.GenericTypographic.Clone();
                    StrFmt.FormatFlags = StringFormatFlags.NoClip;
                    float width = 0;
                    float height = 0;

                    // The char is turned into an outline at the origin, in font.Size em units, so
                    // its real glyph extent can be read after rotation.
                    gpTmp.AddString(measuredChar, font.FontFamily, (int)font.Style, font.Size, new PointF(0, 0), StrFmt);
                    Matrix matrix = new Matrix();
                    matrix.RotateAt(270, new PointF(0, 0));
                    gpTmp.Transform(matrix);
                    RectangleF rectangle = gpTmp.GetBounds();
                    // Chars at code 128 and above keep one bearing. ASCII gets the bearing counted
                    // twice, which leaves a gap after Latin letters.
                    var lastChar = Convert.ToInt32(measuredChar[0]) >= (Convert.ToInt32(Convert.ToChar(128)));// 去除末尾的间隔
                    if (lastChar) {
                        width = rectangle.Width + rectangle.X;
                    }
                    else {
                        width = rectangle.Width + rectangle.X * 2;
                    }
                    return new SizeF(width, rectangle.Height);
                }
            }
            else {
                // The fallback is a square of the font size, which is what remains if measuring
                // throws.
                SizeF size = new SizeF(font.Size, font.Size);
                try {
                    StringFormat StrFmt = (StringFormat)StringFormat.GenericTypographic.Clone();
                    StrFmt.FormatFlags = StringFormatFlags.NoClip;

                    // Vertical orientation measures in vertical flow, so the char's height becomes
                    // its advance.
                    if (Orientation == Orientation.Vertical) StrFmt.FormatFlags |= StringFormatFlags.DirectionVertical;
                    // int.MaxValue as the width stops the measurement from wrapping.
                    size = g.MeasureString(measuredChar, font, int.MaxValue, StrFmt);
                    // The TextRenderer result is used only to spot a font that draws nothing for
                    // the char. Only the "Arial" substitute changes, and size is not measured
                    // again with it.
                    Size sz = TextRenderer.MeasureText(measuredChar, font, new Size(), TextFormatFlags.NoClipping);

                    if (sz.Width < font.Size && sz.Height < font.Size) {
                        font = new Font("Arial", font.Size, font.Style);
                        sz = TextRenderer.MeasureText(measuredChar, font, new Size(), TextFormatFlags.NoClipping);
                    }
                    // Spacing values are percentages. CharacterSpacing 20 gives 1.2 times the
                    // advance. CharWidth scales width on top of that.
                    float characterSpacing = this.FontFormat.CharacterSpacing.Value / 100F;
                    // Line spacing is also a percentage and scales the axis across the text flow.
                    float lineSpacing = this.FontFormat.LineSpacing.Value / 100F;
                    if (this.Orientation == Orientation.Horizontal) {
                        // Horizontal text scales width by char spacing and height by line spacing.
                        // Example: 10 by 14 with spacing 20 and line spacing 50 at CharWidth 1
                        // becomes 12 by 21.
                        size = new SizeF((1 + characterSpacing) * CharWidth * size.Width, (float)(1 + lineSpacing) * size.Height);
                    }
                    else {
                        // In vertical text the two spacings swap axes: line spacing widens and
                        // char spacing lengthens the run.
                        size = new SizeF((float)(1 + lineSpacing) * CharWidth * size.Width, (1 + characterSpacing) * size.Height);
                    }
                }
                catch {
                }
                // A measured size smaller than the font on both axes, for example a blank glyph,
                // becomes a box. Non-ASCII chars get a full square and ASCII chars get half the
                // width.
                if (size.Width < font.Size && size.Height < font.Size) {
                    var lastChar = Convert.ToInt32(measuredChar[0]) >= (Convert.ToInt32(Convert.ToChar(128)));
                    //lastChar不为空值需要变成正方形
                    size.Height = font.Size;
                    size.Width = lastChar ? font.Size : font.Size / 2;
                }
                return size;
            }

        }
        /// <summary>
        /// Bounds and caret geometry are not serialized, so layout is rebuilt after JSON load,
        /// including the load in Clone.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context) {
            BuildCharacterAttributes(false);
        }
        /// <summary>
        /// Limits how many times the horizontal fit-to-bounds layout calls itself. It is reset on
        /// each public build, and further steps stop once it exceeds 100.
        /// </summary>
        int Count { get; set; }
        /// <summary>
        /// 构造每个字符的属性
        /// </summary>
        /// <param name="bRebuildBounds"></param>
        public void BuildCharacterAttributes(bool bRebuildBounds = false) {
            //计算所有字符的边界
            Count = 0;
            // Horizontal text can also be centered on the paper. Vertical layout has no centering
            // step.
            if (this.Orientation == Orientation.Horizontal) {
                BuildCharacterAttributesHorizontal(bRebuildBounds);
                // Centering moves _bounds, and char bounds are absolute, so layout runs a second
                // time to place chars at the new position.
                if (IsCenterX || IsCenterY) {
                    // Centering is skipped when the paper bounds have no size. Example: paper X 0
                    // and width 400 with a box 100 wide gives X 150.
                    if (IsCenterX && PaperAvailableBounds.Width > 0) {
                        _bounds.X = PaperAvailableBounds.X + PaperAvailableBounds.Width / 2 - _bounds.Width / 2;
                    }
                    if (IsCenterY && PaperAvailableBounds.Height > 0) {
                        _bounds.Y = PaperAvailableBounds.Y + PaperAvailableBounds.Height / 2 - _bounds.Height / 2;
                    }
                    this.BuildCharacterAttributesHorizontal(bRebuildBounds);
                }

            }
            else {
                // Vertical layout runs once. It does not center on the paper.
                BuildCharacterAttributesVertical(bRebuildBounds);
            }
        }
        /// <summary>
        /// 构造每个字符的属性--横向
        /// </summary>
        /// <param name="bRebuildBounds"></param>
        private void BuildCharacterAttributesHorizontal(bool bRebuildBounds = false) {
            // Any exception ends the pass silently, leaving whatever fields and bounds had been
            // updated up to that point.
            try {
                // A throwaway control supplies a screen Graphics just for measuring. It works
                // after the control is disposed because the Graphics is a separate handle.
                Control control = new Control();
                // The Graphics stays valid after the control is gone and is disposed after
                // measuring.
                Graphics g = control.CreateGraphics();
                control.Dispose();

                //当前文本框中可利用的边界（去掉单元外边开和内边距）
                var availableBounds = NoRotationAvailableBounds;
                // lastRow holds the usable width and is the starting spare width of each new row.
                int lastRow = availableBounds.Width;
                float width = 0;
                float maxWidth = 0;
                // Per-row tables: rowDic holds row heights, rowCharCount the char counts,
                // rowRemainWidth the spare width used for alignment, and rowHaveTermChar marks
                // rows that contain a break or the term char.
                Dictionary<int, float> rowDic = new Dictionary<int, float>();
                Dictionary<int, int> rowCharCount = new Dictionary<int, int>();
                Dictionary<int, float> rowRemainWidth = new Dictionary<int, float>();
                Dictionary<int, bool> rowHaveTermChar = new Dictionary<int, bool>();
                int row = 0;
                // _text is rebuilt from the attribute contents as they are measured.
                _text = string.Empty;
                _charRowCount = 0;
                _fontUnderlineMarkDic.Clear();
                _fontStrikeoutMarkDic.Clear();
                _fontFrameMarkDic.Clear();
                _fontFillPatternMarkDic.Clear();
                // Each run-start index points at the char that opened the current run. Only the
                // placement pass below uses them.
                int fontUnderlineLast = 0;
                int fontStrikeoutLast = 0;
                int fontFrameLast = 0;
                // True when the previous char was a line break, which makes the next char start a
                // new row.
                bool lastac = false;
                // The first char's size stands in for the whole object's size in the fit logic
                // below.
                FontSize = CharacterAttributes.Count > 0 ? (int)CharacterAttributes[0].FontFormat.FontSize : (int)this.FontFormat.FontSize.Value;
                // The length is kept in a variable so the loop can shrink it as auto breaks are
                // removed.
                var length = CharacterAttributes.Count;
                for (int i = 0; i < length; i++) {
                    // Line breaks inserted by auto wrap are removed before the layout runs again,
                    // and the caret moves back one for each removal. Line breaks the user typed
                    // stay.
                    if (CharacterAttributes[i].IsRNChar && CharacterAttributes[i].IsAutoRNChar) {
                        CharacterAttributes.Remove(CharacterAttributes[i]);
                        length--;
                        i--;
                        BlinkCursorPos.CharIndex -= 1;
                    }
                }
                // If the list is empty, index 0 throws, and the outer catch leaves the layout
                // untouched.
                var font = new Font(CharacterAttributes[0].FontFormat.FontFamily, FontSize);
                // Measuring pass: sizes each char, assigns its row and records row heights and
                // spare widths. Positions are set later.
                for (int i = 0; i < CharacterAttributes.Count; i++) {
                    CharacterAttribute ca = CharacterAttributes[i];

                    _text += ca.Content;
                    // The index is stored on the char so hit tests and marks can go from a bounds
                    // match back to a list position.
                    ca.Index = i;
                    string measuredChar = ca.Content;
                    // A space is measured as "a" because typographic measuring can give a space
                    // zero width. Breaks and the term char are measured as a space so they keep a
                    // caret-sized slot.
                    if (" ".Equals(ca.Content)) {
                        measuredChar = "a";
                    }
                    if (ca.IsRNChar || ca.IsTermChar) {
                        measuredChar = " ";
                    }

                    // Each char is measured at its own size. The object-level FontSize set above
                    // only drives the fit logic.
                    float fontSize = ca.FontFormat.FontSize.Value;
                    // Surround and Outline draw a thick pen stroke, so they are measured slightly
                    // larger to leave room for it.
                    if (ca.FontFormat.Effect == FontEffect.Surround)
                        fontSize *= 1.03f;
                    if (ca.FontFormat.Effect == FontEffect.Outline)
                        fontSize *= 1.02f;
                    // For bound spreadsheet text, the first font made is reused for every char, so
                    // per-char formats do not change the measuring.
                    if (font == null || !IsBdExcel) {
                        font = new Font(ca.FontFormat.FontFamily, fontSize, GetFontStyle(ca.FontFormat));
                    }
                    // The font may have been swapped for the fallback inside MeasureString, but
                    // that swap is local and does not change font here.
                    SizeF size = MeasureString(g, font, measuredChar);
                    // Super and subscript are drawn at half size, so they take half the width.
                    if (ca.FontFormat.SSScript == SSScript.Superscript || 
                        ca.FontFormat.SSScript == SSScript.Subscript) {
                        size.Width = size.Width / 2;
                    }
                    // Each row starts with the full usable width, and each char's width is taken
                    // away. Example: width 200 and three chars 20 wide leave 140.
                    if (!rowRemainWidth.ContainsKey(row)) rowRemainWidth[row] = lastRow;
                    rowRemainWidth[row] -= size.Width;
                    // Only the first break or term char in a row is recorded.
                    if (!rowHaveTermChar.ContainsKey(row) && (ca.IsRNChar || ca.IsTermChar))
                        rowHaveTermChar.Add(row, true);
                    // lastac was set by the previous char, so the break char itself stays on its
                    // row and the next char opens the new row.
                    var haveRN = lastac;
                    // Narrow boxes under 50 px never break before the first char.
                    if (availableBounds.Width < 50 && i == 0) haveRN = false;
                    // A new row starts on the char after a line break. The char that starts the
                    // row is moved from the old row's remaining width to the new row's.
                    if (haveRN) {
                        fontUnderlineLast = i;
                        fontStrikeoutLast = i;
                        fontFrameLast = i;
                        maxWidth = Math.Max(width, maxWidth);
                        width = size.Width;
                        rowRemainWidth[row] += size.Width;
                        row++;
                        rowRemainWidth[row] = lastRow - size.Width;
                    }
                    else {
                        // Adds to the running width of the current row.
                        width += size.Width;
                    }

                    // Records whether this char is a break, for the next iteration.
                    lastac = ca.IsRNChar;
                    // CharSize keeps the measured size. Bounds is set later by the placement pass.
                    ca.CharSize = size;
                    ca.Row = row;
                    _charRowCount = row + 1;
                    // A row is as tall as its tallest char.
                    if (!rowDic.ContainsKey(row)) rowDic[row] = 0;
                    if (rowDic[row] < size.Height) rowDic[row] = size.Height;
                    // Counts the chars placed in each row.
                    if (!rowCharCount.ContainsKey(row)) rowCharCount[row] = 0;
                    rowCharCount[row]++;
                }

                // The last font made in the loop is disposed here. The fonts made for earlier
                // chars are simply replaced.
                if (font != null) {
                    font.Dispose();
                }
                g.Dispose();

                // The total text height is the sum of all row heights.
                float actualHeight = 0;
                for (int i = 0; i < _charRowCount; i++) {
                    if (rowDic.ContainsKey(i)) {
                        actualHeight += rowDic[i];
                    }
                }
                // The widest row decides the text width, including the last row, which never went
                // through a break.
                width = Math.Max(maxWidth, width);
                float x = 0;
                float y = 0;
                int actualRow = 0;
                int actualCol = 0;
                // ra is the size that vertical alignment works against. It starts as the usable
                // height.
                int ra = availableBounds.Height;
                // Set when the char before was pushed to a new row by auto wrap.
                bool lastAcWrap = false;

                // Content is too big for the box. At 90 or 270 degrees, width and height are
                // compared the other way round.
                bool overVal = ((RotationAngle == RotationAngle.Angle_0 || RotationAngle == RotationAngle.Angle_180)
                    && (actualHeight > _bounds.Height || width > _bounds.Width));


                bool needFix =
                 (RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) &&
                       (actualHeight > _bounds.Width || width > _bounds.Height);

                // Auto wrap keeps the font size and breaks rows during placement, so the shrink or
                // grow steps are skipped.
                bool autoWrap = IsWordWrap && FitFontSize;

                if (autoWrap) {
                    // Auto wrap works from the first char's size.
                    int size = (int)CharacterAttributes[0].FontFormat.FontSize.Value;

                    // Snaps the size to a listed option. A size not in the list is clamped to its
                    // min or max, and a size between two options keeps its value.
                    int fontSize = DrawArea.FontSizeOptions.IndexOf(size);
                    if (fontSize < 0) {
                        if (size < DrawArea.FontSizeOptions.Min()) size = DrawArea.FontSizeOptions.Min();
                        else if (size > DrawArea.FontSizeOptions.Max()) size = DrawArea.FontSizeOptions.Max();
                    }
                    else {
                        size = DrawArea.FontSizeOptions[fontSize];
                    }
                    // Every char gets the same size, so auto-wrapped text always has one uniform
                    // font size.
                    for (int i = 0; i < CharacterAttributes.Count; i++) {
                        CharacterAttributes[i].FontFormat.FontSize = size;
                    }

                    // The box must be at least one font size wide, or wrapping cannot place even
                    // one char per row.
                    if (_bounds.Width <= size) {
                        // The box is widened to one font size so at least one char fits on each
                        // row.
                        _bounds.Width = size;
                    }
                    // The object-level size follows the snapped size.
                    FontSize = size;
                }
                else {
                    // Content overflows the box. It is fixed either by resizing the box or by
                    // shrinking the font one step.
                    if (needFix || overVal) {
                        // FitFontSize grows the box around the text. Rounding: actualHeight 31.6
                        // gives height 32, and width never goes below 50.
                        if (FitFontSize && !IsCell) {
                            // At 90 or 270 degrees the text height lies along the box width, so
                            // the two sides are swapped when the box is resized.
                            if (RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) {
                                _bounds.Width = (float)((int)(actualHeight + 0.5f) + (int)CenterOffsetY * 2);
                                availableBounds.Width = (int)actualHeight + (int)CenterOffsetY * 2;
                                _bounds.Height = Math.Max((int)(width + 0.5f), 50);
                                availableBounds.Height = Math.Max((int)(width + 0.5f), 50);
                            }
                            else {
                                _bounds.Height = (float)((int)(actualHeight + 0.5f) + (int)CenterOffsetY * 2);
                                availableBounds.Height = (int)actualHeight + (int)CenterOffsetY * 2;
                                _bounds.Width = Math.Max((int)(width + 0.5f), 50);
                                availableBounds.Width = Math.Max((int)(width + 0.5f), 50);
                            }
                        }
                        else if (FitBounds && Count <= 100) {
                            //需要调整字体大小时，逐步调整
                            int size = (int)CharacterAttributes[0].FontFormat.FontSize.Value;
                            // The position of the current size in the option list, or -1 when it
                            // is not listed.
                            int curIndex = DrawArea.FontSizeOptions.IndexOf(size);
                            // At the minimum size the text is placed even if it overflows, and the
                            // method returns without the mark building in the main pass. No
                            // underline, strikeout or frame marks are rebuilt here.
                            if (size == DrawArea.FontSizeOptions.Min()) {
                                x = 0;
                                y = 0;
                                actualRow = 0;
                                actualCol = 0;
                                // At 90 or 270 degrees the available width becomes the vertical
                                // reference.
                                ra = (RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) ? availableBounds.Width : availableBounds.Height;
                                // Middle example: ra 100 and text height 40 give y 30.
                                switch (this.FontFormat.VerticalAlignment) {
                                    case VerticalAlignment.Top:
                                        y = 0;
                                        break;
                                    case VerticalAlignment.Middle:
                                        y = (int)(ra - actualHeight) / 2;
                                        break;
                                    case VerticalAlignment.Bottom:
                                        y = ra - actualHeight;
                                        break;
                                }

                                for (int i = 0; i < CharacterAttributes.Count; i++) {
                                    CharacterAttribute item = CharacterAttributes[i];
                                    // A new row resets the column and picks its starting x from
                                    // the alignment.
                                    if (i == 0 || item.Row > actualRow) {
                                        actualCol = 0;
                                        switch (this.FontFormat.HorizontalAlignment) {
                                            case HorizontalAlignment.Left:
                                                x = 0;
                                                break;
                                            case HorizontalAlignment.Center:
                                                if (!(!FitBounds && rowRemainWidth.Count <= 1) || RatioResize)
                                                    x = rowRemainWidth.Max(w => w.Value) / 2;
                                                break;
                                            case HorizontalAlignment.Right:
                                                if (!(!FitBounds && rowRemainWidth.Count <= 1) || RatioResize)
                                                    x = rowRemainWidth.Max(w => w.Value);
                                                break;
                                            case HorizontalAlignment.FullJustify:
                                                x = 0;
                                                break;
                                            default:
                                                x = 0;
                                                break;
                                        }
                                    }
                                    // Moving to a new row adds the previous row's height to y.
                                    if (item.Row > actualRow) {
                                        if (rowDic.ContainsKey(actualRow)) {
                                            y = y + rowDic[actualRow];
                                            actualRow = item.Row;
                                        }
                                    }
                                    // Char bounds are absolute, offset from the available area's
                                    // origin.
                                    PointF location = new PointF(availableBounds.X + x, availableBounds.Y + y);
                                    float charWidth = 0;
                                    switch (this.FontFormat.HorizontalAlignment) {
                                        case HorizontalAlignment.Left:
                                            charWidth = item.CharSize.Width;
                                            break;
                                        case HorizontalAlignment.Center:
                                            charWidth = item.CharSize.Width;
                                            break;
                                        case HorizontalAlignment.Right:
                                            charWidth = item.CharSize.Width;
                                            break;
                                        case HorizontalAlignment.FullJustify:
                                            charWidth = item.CharSize.Width;
                                            break;
                                        default:
                                            charWidth = item.CharSize.Width;
                                            break;
                                    }

                                    // Every char in a row gets the full row height, so chars share
                                    // a common top and bottom.
                                    float height = rowDic[item.Row];
                                    RectangleF charBounds = new RectangleF(location, new SizeF(charWidth, height));
                                    item.Bounds = new RectangleF(location, new SizeF(charWidth, height));
                                    x += item.Bounds.Width;
                                    actualCol++;
                                }
                                if (!FitBounds && InEdit && CharacterAttributes.Count > 1) {
                                    using (GraphicsPath path = new GraphicsPath()) {
                                        float lastWidth = CharacterAttributes.ElementAt(CharacterAttributes.Count - 2).Bounds.Width;
                                        foreach (CharacterAttribute item in CharacterAttributes) {
                                            path.AddRectangle(item.Bounds);
                                        }
                                        Rectangle bounds = Rectangle.Round(path.GetBounds());
                                        bounds.Inflate(1, 1);
                                        float actualHeighg = 0;
                                        for (int i = 0; i < rowDic.Count; i++) {
                                            actualHeighg += rowDic[i];
                                        }
                                    }
                                }
                                // With bRebuildBounds, the box height is reset to the summed row
                                // heights plus 2.
                                if (bRebuildBounds) {
                                    float totalHeight = 0;
                                    for (int i = 0; i < rowDic.Count; i++) {
                                        totalHeight += rowDic[i];
                                    }
                                    _bounds.Height = totalHeight + 2;
                                }
                                // At the minimum font the object switches to growing the box,
                                // since the font cannot get any smaller.
                                if (FontSize == DrawArea.FontSizeOptions.Min() && !IsCell)
                                {
                                    FitFontSize = true;
                                    FitBounds = false;
                                }
                                return;
                            }
                            else {
                                // A size missing from the list is clamped into the list's range. A
                                // size inside the range but missing from the list keeps its value.
                                if (curIndex < 0) {
                                    if (size < DrawArea.FontSizeOptions.Min()) size = DrawArea.FontSizeOptions.Min();
                                    else if (size > DrawArea.FontSizeOptions.Max()) size = DrawArea.FontSizeOptions.Max();
                                }
                                else {
                                    // Steps down one option. With curIndex 0, curIndex - 1 is -1
                                    // and throws, which the outer catch swallows, but the min
                                    // check above normally comes first.
                                    size = DrawArea.FontSizeOptions[curIndex - 1];
                                }
                                // Every char gets the smaller size, which removes any mixed sizes
                                // the text had.
                                for (int i = 0; i < CharacterAttributes.Count; i++) {
                                    CharacterAttributes[i].FontFormat.FontSize = size;
                                }
                                FontSize = size;
                                // The shrink step also writes the object-level format. The grow
                                // step below does not.
                                this.FontFormat.FontSize = FontSize;
                                // At the minimum size the object switches to box fitting, because
                                // the next pass cannot shrink any more.
                                if (FontSize == DrawArea.FontSizeOptions.Min() && !IsCell) {
                                    FitFontSize = true;
                                    FitBounds = false;

                                }
                                // Count limits this self-call. Each shrink step adds one, and the
                                // chain stops once Count passes 100.
                                Count++;
                                // Lays the text out again at the smaller size. The return below
                                // skips this pass's own placement.
                                this.BuildCharacterAttributesHorizontal(bRebuildBounds);
                                return;
                            }
                        }
                    }
                    else {

                        // Spare room is more than the larger of the char count and the minimum
                        // font. This margin keeps small changes from making the size go back and
                        // forth.
                        if (_bounds.Height - actualHeight > Math.Max(CharacterAttributes.Count, DrawArea.FontSizeOptions.Min()) || _bounds.Width - width > Math.Max(CharacterAttributes.Count, DrawArea.FontSizeOptions.Min())) {
                            // With spare room and FitFontSize, the box shrinks to the text, using
                            // the same rounding and 50-pixel minimum width as the overflow case.
                            if (FitFontSize && !IsCell) {

                                if (RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) {
                                    _bounds.Width = (float)((int)(actualHeight + 0.5f) + (int)CenterOffsetY * 2);
                                    availableBounds.Width = (int)actualHeight + (int)CenterOffsetY * 2;
                                    _bounds.Height = Math.Max((int)(width + 0.5f), 50);
                                    availableBounds.Height = Math.Max((int)(width + 0.5f), 50);
                                }
                                else {
                                    _bounds.Height = (float)((int)(actualHeight + 0.5f) + (int)CenterOffsetY * 2);
                                    availableBounds.Height = (int)actualHeight + (int)CenterOffsetY * 2;
                                    _bounds.Width = Math.Max((int)(width + 0.5f), 50);
                                    availableBounds.Width = Math.Max((int)(width + 0.5f), 50);
                                }
                            }
                            else {
                                // Cells never grow the font automatically.
                                if (!IsCell)
                                {
                                    // Grows the font only when both width and height have room,
                                    // one option per pass.
                                    if (FitBounds && Count <= 100 && _bounds.Width - width > Math.Max(CharacterAttributes.Count, DrawArea.FontSizeOptions.Min()) && _bounds.Height - actualHeight > Math.Max(CharacterAttributes.Count, DrawArea.FontSizeOptions.Min())) {

                                        //字体调大
                                        if (CharacterAttributes.Count <= 0) {
                                            // An empty list returns before placement, so no char
                                            // bounds are written.
                                            return;
                                        }
                                        // The first char's size stands for the whole text.
                                        int size = (int)CharacterAttributes[0].FontFormat.FontSize.Value;
                                        int index = DrawArea.FontSizeOptions.IndexOf(size);
                                        // At the largest option the method returns before the
                                        // placement pass, so char bounds keep their values from
                                        // the previous layout.
                                        if (size == DrawArea.FontSizeOptions.Max()) {
                                            return;
                                        }
                                        else {
                                            if (index < 0) {
                                                if (size < DrawArea.FontSizeOptions.Min()) size = DrawArea.FontSizeOptions.Min();
                                                else if (size > DrawArea.FontSizeOptions.Max()) size = DrawArea.FontSizeOptions.Max();
                                            }
                                            else {
                                                // Steps up exactly one option per pass.
                                                size = DrawArea.FontSizeOptions[index + 1];
                                            }

                                            for (int i = 0; i < CharacterAttributes.Count; i++) {
                                                CharacterAttributes[i].FontFormat.FontSize = size;
                                            }

                                            // Only the object-level FontSize follows here.
                                            // FontFormat.FontSize is left unchanged.
                                            FontSize = size;

                                            // Growth shares the same Count limit as shrinking.
                                            Count++;
                                            this.BuildCharacterAttributesHorizontal(bRebuildBounds);
                                            return;
                                        }
                                    }
                                }
                                
                            }
                        }


                    }
                }



                // Placement pass: positions start again from the top-left of the available area.
                x = 0;
                y = 0;
                actualRow = 0;
                actualCol = 0;
                // At 90 or 270 degrees with FitFontSize the text runs along the box width, so the
                // vertical alignment uses that side.
                ra = !(RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) || !FitFontSize ? availableBounds.Height : availableBounds.Width;

                // Vertical alignment shifts the whole block of rows. Bottom places the last row at
                // the bottom edge.
                switch (this.FontFormat.VerticalAlignment) {
                    case VerticalAlignment.Top:
                        y = 0;
                        break;
                    case VerticalAlignment.Middle:
                        y = (int)(ra - actualHeight) / 2;
                        break;
                    case VerticalAlignment.Bottom:
                        y = ra - actualHeight;
                        break;
                }
                // Auto wrap always starts at the top, because the final height is only known after
                // wrapping.
                if (autoWrap) {
                    y = 0;
                }

                // xTmp holds the spare width of the line that was just wrapped. It aligns the
                // continuation row that follows.
                var xTmp = 0;
                for (int i = 0; i < CharacterAttributes.Count; i++) {
                    CharacterAttribute item = CharacterAttributes[i];
                    // Row starts include the first char, a char on a higher row, and a char pushed
                    // down by auto wrap.
                    if (i == 0 || item.Row > actualRow || lastAcWrap) {
                        actualCol = 0;
                        switch (this.FontFormat.HorizontalAlignment) {
                            case HorizontalAlignment.Left:
                                x = 0;
                                break;
                            case HorizontalAlignment.Center:
                                // Alignment offsets apply only when FitBounds is on, there is more
                                // than one row, or RatioResize is set. A single row without
                                // FitBounds stays left-aligned.
                                if (!(!FitBounds && rowRemainWidth.Count <= 1) || RatioResize) x = rowRemainWidth[item.Row] / 2;
                                break;
                            case HorizontalAlignment.Right:
                                if (!(!FitBounds && rowRemainWidth.Count <= 1) || RatioResize) x = rowRemainWidth[item.Row];
                                break;
                            case HorizontalAlignment.FullJustify:
                                x = 0;
                                break;
                            default:
                                x = 0;
                                break;
                        }
                        // A row wider than the box has negative spare width. With auto wrap the
                        // offset is clamped to 0 so the row starts at the left edge.
                        if (autoWrap) {
                            x = Math.Max(0, x);
                            // Example: available width 200 and 120 of text left on the line give
                            // xTmp 80. Center then starts the continuation row at x 40 and Right
                            // at 80.
                            if (lastAcWrap) {
                                if (xTmp > 1) {
                                    if (this.FontFormat.HorizontalAlignment == HorizontalAlignment.Center) {
                                        x = xTmp / 2;
                                    }
                                    else if (this.FontFormat.HorizontalAlignment == HorizontalAlignment.Right) {
                                        x = xTmp;
                                    }
                                    else {
                                        x = 0;
                                    }
                                    xTmp = 0;
                                }
                            }
                        }
                    }
                    // Also runs after a wrap, so a wrapped row moves down one row height even
                    // though the chars keep their measured Row.
                    if (item.Row > actualRow || lastAcWrap) {
                        if (rowDic.ContainsKey(actualRow)) {
                            y = y + rowDic[actualRow];
                            actualRow = item.Row;
                        }
                    }
                    // The wrap flag applies to one char only and is cleared once that char is
                    // placed.
                    lastAcWrap = false;
                    // Location is absolute, offset from the available area's origin.
                    PointF location = new PointF(availableBounds.X + x, availableBounds.Y + y);
                    float charWidth = 0;
                    switch (this.FontFormat.HorizontalAlignment) {
                        case HorizontalAlignment.Left:
                            charWidth = item.CharSize.Width;
                            break;
                        case HorizontalAlignment.Center:
                            charWidth = item.CharSize.Width;
                            break;
                        case HorizontalAlignment.Right:
                            charWidth = item.CharSize.Width;
                            break;
                        case HorizontalAlignment.FullJustify:
                            charWidth = item.CharSize.Width;
                            break;
                        default:
                            charWidth = item.CharSize.Width;
                            break;
                    }

                    // The char box is as tall as its row, which lets chars of different sizes
                    // share a row.
                    float height = rowDic[item.Row];
                    RectangleF charBounds = new RectangleF(location, new SizeF(charWidth, height));

                    // Without this, a char wider than the box would trigger the wrap below on
                    // every new row and be retried again and again.
                    if (availableBounds.Width < charWidth) {
                        availableBounds.Width = (int)charWidth;
                    }

                    // The usable width is never less than twice the first char's width. That
                    // char's bounds come from the previous layout.
                    var iheight = CharacterAttributes[0].Bounds.Width * 2;
                    if (availableBounds.Width < iheight) {
                        availableBounds.Width = (int)iheight;
                    }
                    // With auto wrap, a char that ends more than 2 px past the right edge starts a
                    // new row. i-- repeats the same char on the new row.
                    if (autoWrap && (charBounds.Right -availableBounds.Right) > 2) {
                        fontUnderlineLast = i;
                        fontStrikeoutLast = i;
                        fontFrameLast = i;
                        lastAcWrap = true;
                        float lwidth = 0;
                        // Adds up the width left on this line, up to the next break, to get the
                        // slack used to align the wrapped row.
                        for (int j = i; j < CharacterAttributes.Count; j++) {
                            if (CharacterAttributes[j].IsRNChar) {
                                break;
                            }
                            float addWidth = Math.Max(CharacterAttributes[j].Bounds.Width, CharacterAttributes[j].CharSize.Width);
                            lwidth += addWidth;

                            
                        }

                        // Spare width is taken only when the rest of the line fits. A larger value
                        // from an earlier wrap is kept.
                        if(lwidth < availableBounds.Width) {
                            xTmp = Math.Max((int)(availableBounds.Width - lwidth), xTmp);
                        }
                        i--;
                        continue;
                    }
                    else {
                        item.Bounds = new RectangleF(location, new SizeF(charWidth, height));
                        x += item.Bounds.Width;
                        actualCol++;
                    }

                    // A row that began with a break resets the run starts, so marks never join
                    // chars across that break.
                    bool haveRN = lastac;
                    if (availableBounds.Width < 50 && i == 0) haveRN = false;
                    if (haveRN) {
                        fontUnderlineLast = i;
                        fontStrikeoutLast = i;
                        fontFrameLast = i;
                    }
                    //计算下划线的边界
                    if (item.FontFormat.Underline == true || (_Is690 && (item.Content.Contains("6") || item.Content.Contains("9") || item.Content.Contains("0")))) {
                        // Finds the run opened at the last run-start index. Null means this char
                        // starts a new run.
                        var startEndMark = _fontUnderlineMarkDic.ContainsKey(fontUnderlineLast) ? _fontUnderlineMarkDic[fontUnderlineLast] : null;
                        // A run grows only while the previous char was underlined as well.
                        // fontUnderlineLast is reset on non-underlined chars and at row starts, so
                        // the lookup key misses there.
                        if (startEndMark != null && !_Is690) {
                            startEndMark.End = i;
                        }
                        else if (startEndMark != null && _Is690) {
                            // In 690 mode a new one-char mark is made even when a run exists, so
                            // every digit gets its own short line.
                            fontUnderlineLast = i;
                            startEndMark = new StartEndMark();
                            // row holds the last row from measuring, not this char's row. Drawing
                            // uses the char bounds and not Row.
                            startEndMark.Row = row;
                            startEndMark.End = startEndMark.Start = i;
                            startEndMark.Is690 = _Is690;
                            _fontUnderlineMarkDic.Add(i, startEndMark);
                        }
                        else {
                            fontUnderlineLast = i;
                            startEndMark = new StartEndMark();
                            startEndMark.Row = row;
                            startEndMark.End = startEndMark.Start = i;
                            startEndMark.Is690 = _Is690;
                            _fontUnderlineMarkDic.Add(i, startEndMark);
                        }
                    }
                    else {
                        // A char without underline moves the run start to itself, so the next
                        // underlined char cannot find a run to extend.
                        fontUnderlineLast = i;
                    }
                    //计算删除线的边界
                    if (item.FontFormat.Strikeout == true) {
                        // Strikeout runs grow and break in the same way as underline runs, with no
                        // 690 special case.
                        var startEndMark = _fontStrikeoutMarkDic.ContainsKey(fontStrikeoutLast) ? _fontStrikeoutMarkDic[fontStrikeoutLast] : null;
                        if (startEndMark != null) {
                            startEndMark.End = i;
                        }
                        else {
                            fontStrikeoutLast = i;
                            startEndMark = new StartEndMark();
                            startEndMark.Row = row;
                            startEndMark.End = startEndMark.Start = i;
                            _fontStrikeoutMarkDic.Add(i, startEndMark);
                        }
                    }
                    else {
                        // A plain char ends any strikeout run.
                        fontStrikeoutLast = i;
                    }
                    //计算居作用的边界
                    if (item.FontFormat.Effect == FontEffect.FrameOut && !item.IsTermChar && !item.IsRNChar) {
                        // Breaks and the term char are left out, so a frame never reaches past the
                        // last visible char.
                        var startEndMark = _fontFrameMarkDic.ContainsKey(fontFrameLast) ? _fontFrameMarkDic[fontFrameLast] : null;
                        if (startEndMark != null) {
                            startEndMark.End = i;
                        }
                        else {
                            fontFrameLast = i;
                            startEndMark = new StartEndMark();
                            startEndMark.Row = row;
                            startEndMark.End = startEndMark.Start = i;
                            _fontFrameMarkDic.Add(i, startEndMark);
                        }
                    }
                    else {
                        // Any char without the frame effect ends the frame run.
                        fontFrameLast = i;
                    }
                    // Records whether this char is a break, for the row-start test on the next
                    // char.
                    lastac = item.IsRNChar;
                }


                if (autoWrap) {


                    // With auto wrap the box is resized to fit the rows: at 90 or 270 degrees the
                    // width grows, otherwise the height.
                    if (RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) {
                        _bounds.Width = CharacterAttributes.Select(max => max.Bounds.Bottom).Max() - CharacterAttributes.Select(max => max.Bounds.Top).Min();
                    }
                    else {
                        _bounds.Height = CharacterAttributes.Select(max => max.Bounds.Bottom).Max() - CharacterAttributes.Select(max => max.Bounds.Top).Min();

                    }
                }
                if (!FitBounds && InEdit && CharacterAttributes.Count > 1) {
                    using (GraphicsPath path = new GraphicsPath()) {
                        float lastWidth = CharacterAttributes.ElementAt(CharacterAttributes.Count - 2).Bounds.Width;
                        foreach (CharacterAttribute item in CharacterAttributes) {
                            path.AddRectangle(item.Bounds);
                        }
                        Rectangle bounds = Rectangle.Round(path.GetBounds());
                        bounds.Inflate(1, 1);
                        float actualHeighg = 0;
                        for (int i = 0; i < rowDic.Count; i++) {
                            actualHeighg += rowDic[i];
                        }
                    }
                }



                // bRebuildBounds makes the box the sum of the row heights plus 2.
                if (bRebuildBounds) {
                    float totalHeight = 0;
                    for (int i = 0; i < rowDic.Count; i++) {
                        totalHeight += rowDic[i];
                    }
                    _bounds.Height = totalHeight + 2;
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Grows only while each row is taller than twice the largest selected size plus 2.
        /// Example: rows 60 px, max 20 gives 60 &gt; 44, which allows growth.
        /// </summary>
        private bool CanIncreseFontSize() {
            // Zero rows means no layout has run yet, so the font is not allowed to grow.
            if (_charRowCount == 0) return false;
            // The average row height: box height split evenly across the rows.
            var height = Bounds.Height / _charRowCount;
            // Nullable arithmetic. The result is null only if the maximum itself is null.
            var e = GetMaxFontSizeInSelection() + 2;
            return height > (e * 2f);
        }
        private float? GetMaxFontSizeInSelection() {
            // The maximum starts at the object-level size, so the result is never below it.
            float? maximum = FontFormat.FontSize;
            // An empty or out-of-range selection falls back to the maximum over all chars.
            if (_textSelectEnd >= CharacterAttributes.Count || _textSelectStart >= CharacterAttributes.Count) {
                for (int i = 0; i < CharacterAttributes.Count; i++) {
                    var value = CharacterAttributes[i];
                    maximum = Math.Max(maximum.Value, value.FontFormat.FontSize.Value);
                }
                return maximum;
            }
            // With a valid selection, only the selected chars are compared.
            for (int i = _textSelectStart; i <= _textSelectEnd; i++) {
                var item = CharacterAttributes[i];
                maximum = Math.Max(maximum.Value, item.FontFormat.FontSize.Value);
            }
            return maximum;
        }

        /// <summary>
        /// 构造每个字符的属性--纵向
        /// </summary>
        /// <param name="bRebuildBounds"></param>
        private void BuildCharacterAttributesVertical(bool bRebuildBounds = false) {
            // In vertical layout a row is a column. Char sizes are stored with width and height
            // swapped, and rowDic holds the column widths.
            try {
                // A throwaway control supplies a screen Graphics for measuring, as in the
                // horizontal pass.
                Control control = new Control();
                Graphics g = control.CreateGraphics();
                control.Dispose();

                //当前文本框中可利用的边界（去掉单元外边开和内边距）
                var availableBounds = NoRotationAvailableBounds;
                //每行最大宽度
                float maxWidth = 0;
                float width = 0;
                float charMaxWidth = 0;
                Dictionary<int, float> rowDic = new Dictionary<int, float>();
                Dictionary<int, int> rowCharCount = new Dictionary<int, int>();
                Dictionary<int, float> rowRemainWidth = new Dictionary<int, float>();
                Dictionary<int, bool> rowHaveTermChar = new Dictionary<int, bool>();

                int row = 0;

                _text = string.Empty;
                _charRowCount = 0;
                _fontUnderlineMarkDic.Clear();
                _fontStrikeoutMarkDic.Clear();
                _fontFrameMarkDic.Clear();
                _fontFillPatternMarkDic.Clear();
                int fontUnderlineLast = 0;
                int fontStrikeoutLast = 0;
                int fontFrameLast = 0;
                bool lastac = false;
                // As in the horizontal pass, the first char's size stands for the whole text in
                // the fit logic.
                FontSize = CharacterAttributes.Count > 0 ? (int)CharacterAttributes[0].FontFormat.FontSize.Value : (int)this.FontFormat.FontSize.Value;
                // Unlike the horizontal pass, this first font also carries the first char's style.
                var font = new Font(CharacterAttributes[0].FontFormat.FontFamily, FontSize, GetFontStyle(CharacterAttributes[0].FontFormat));
                for (int i = 0; i < CharacterAttributes.Count; i++) {
                    CharacterAttribute ca = CharacterAttributes[i];

                    _text += ca.Content;
                    ca.Index = i;
                    string measuredChar = ca.Content;
                    if (" ".Equals(ca.Content)) {
                        measuredChar = "a";
                    }
                    if (ca.IsRNChar || ca.IsTermChar) {
                        measuredChar = " ";
                    }

                    float fontSize = ca.FontFormat.FontSize.Value;
                    if (ca.FontFormat.Effect == FontEffect.Surround)
                        fontSize *= 1.03f;
                    if (ca.FontFormat.Effect == FontEffect.Outline)
                        fontSize *= 1.02f;
                    if (font == null || !IsBdExcel) {
                        font = new Font(ca.FontFormat.FontFamily, fontSize, GetFontStyle(ca.FontFormat));
                    }
                    SizeF size = MeasureString(g, font, measuredChar);
                    // Super and subscript chars are drawn at half size, so they take half the run
                    // length in a column.
                    if (ca.FontFormat.SSScript == SSScript.Superscript ||
                        ca.FontFormat.SSScript == SSScript.Subscript) {
                        size.Height = size.Height / 2;
                    }
                    // Each column's spare length is reduced by the char's extent along the column.
                    if (!rowRemainWidth.ContainsKey(row)) rowRemainWidth[row] = availableBounds.Width;
                    rowRemainWidth[row] -= size.Height;
                    if (!rowHaveTermChar.ContainsKey(row) && (ca.IsRNChar || ca.IsTermChar))
                        rowHaveTermChar.Add(row, true);
                    var haveRN = lastac;
                    // Threshold and index differ from the horizontal pass: 97 px and the second
                    // char.
                    if (availableBounds.Height < 97 && i == 1) haveRN = false;
                    if (haveRN) {
                        fontUnderlineLast = i;
                        fontStrikeoutLast = i;
                        fontFrameLast = i;
                        maxWidth = Math.Max(width, maxWidth);
                        // A break restarts the column length at this char's length.
                        width = size.Height;
                        rowRemainWidth[row] += size.Height;
                        row++;
                        rowRemainWidth[row] = availableBounds.Height - size.Height;
                    }
                    else {
                        // Breaks and the term char add nothing to the column length.
                        if (!ca.IsRNChar && !ca.IsTermChar) {
                            width += size.Width;
                        }
                    }
                    // The widest char across all columns. Placement centers every column on it.
                    charMaxWidth = Math.Max(size.Width, charMaxWidth);
                    //计算下划线的边界
                    if (ca.FontFormat.Underline == true || (_Is690 && (ca.Content.Contains("6") || ca.Content.Contains("9") || ca.Content.Contains("0")))) {
                        // Unlike the horizontal pass, marks are built while measuring, so each
                        // mark's Row is the row of the char that starts it.
                        var startEndMark = _fontUnderlineMarkDic.ContainsKey(fontUnderlineLast) ? _fontUnderlineMarkDic[fontUnderlineLast] : null;
                        if (startEndMark != null) {
                            startEndMark.End = i;
                        }
                        else {
                            fontUnderlineLast = i;
                            startEndMark = new StartEndMark();
                            startEndMark.Row = row;
                            startEndMark.End = startEndMark.Start = i;
                            _fontUnderlineMarkDic.Add(i, startEndMark);
                        }
                    }
                    else {
                        // A char without underline closes the current underline run.
                        fontUnderlineLast = i;
                    }
                    //计算删除线的边界
                    if (ca.FontFormat.Strikeout == true) {
                        var startEndMark = _fontStrikeoutMarkDic.ContainsKey(fontStrikeoutLast) ? _fontStrikeoutMarkDic[fontStrikeoutLast] : null;
                        if (startEndMark != null) {
                            startEndMark.End = i;
                        }
                        else {
                            fontStrikeoutLast = i;
                            startEndMark = new StartEndMark();
                            startEndMark.Row = row;
                            startEndMark.End = startEndMark.Start = i;
                            _fontStrikeoutMarkDic.Add(i, startEndMark);
                        }
                    }
                    else {
                        fontStrikeoutLast = i;
                    }
                    //计算居作用的边界
                    if (ca.FontFormat.Effect == FontEffect.FrameOut && !ca.IsTermChar && !ca.IsRNChar) {
                        var startEndMark = _fontFrameMarkDic.ContainsKey(fontFrameLast) ? _fontFrameMarkDic[fontFrameLast] : null;
                        if (startEndMark != null) {
                            startEndMark.End = i;
                        }
                        else {
                            fontFrameLast = i;
                            startEndMark = new StartEndMark();
                            startEndMark.Row = row;
                            startEndMark.End = startEndMark.Start = i;
                            _fontFrameMarkDic.Add(i, startEndMark);
                        }
                    }
                    else {
                        fontFrameLast = i;
                    }
                    lastac = ca.IsRNChar;
                    ca.CharSize = new SizeF(size.Height, size.Width);
                    ca.Row = row;
                    // The row count grows as chars are measured, so it ends as the last column's
                    // index plus one.
                    _charRowCount = row + 1;
                    if (!rowDic.ContainsKey(row)) rowDic[row] = 0;
                    // A column is as wide as its widest char.
                    if (rowDic[row] < size.Width) rowDic[row] = size.Width;
                    if (!rowCharCount.ContainsKey(row)) rowCharCount[row] = 0;
                    rowCharCount[row]++;
                }
                if (font != null) {
                    font.Dispose();
                }
                g.Dispose();
                // In vertical text this is the total width of all the stacked columns.
                float actualHeight = 0;
                for (int i = 0; i < _charRowCount; i++) {
                    if (rowDic.ContainsKey(i)) {
                        actualHeight += rowDic[i];
                    }
                }
                // The longest column gives the text's run length.
                width = Math.Max(maxWidth, width);
                float x = 0;
                float y = 0;
                int actualRow = 0;
                int actualCol = 0;
                // The cross-direction size used to center each column. It starts as the usable
                // width.
                int ra = availableBounds.Width;
                // Vertical text compares the row stack against width and the run length against
                // height, the other way round from horizontal.
                bool over1 = ((RotationAngle == RotationAngle.Angle_0 || RotationAngle == RotationAngle.Angle_180) && (actualHeight > _bounds.Width || width > _bounds.Height));
                // At 90 or 270 degrees the comparison goes back to the horizontal form, with the
                // column stack against the box height.
                bool over2 = (RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) && (actualHeight > _bounds.Height || width > _bounds.Width);
                if (over1 || over2) {
                    // Box fitting swaps sides relative to the horizontal case: the column stack
                    // sets the width and the run length sets the height.
                    if (FitFontSize  && !IsCell) {
                        if (RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) {
                            _bounds.Height = (float)((int)(actualHeight + 0.5f) + (int)CenterOffsetY * 2);
                            availableBounds.Height = (int)actualHeight + (int)CenterOffsetY * 2;
                            _bounds.Width = Math.Max((int)(width + 0.5f), 50);
                            availableBounds.Width = Math.Max((int)(width + 0.5f), 50);
                        }
                        else {
                            _bounds.Width = (float)((int)(actualHeight + 0.5f) + (int)CenterOffsetY * 2);
                            availableBounds.Width = (int)actualHeight + (int)CenterOffsetY * 2;
                            _bounds.Height = Math.Max((int)(width + 0.5f), 50);
                            availableBounds.Height = Math.Max((int)(width + 0.5f), 50);
                        }
                    }
                    else {
                        // Shrink-to-fit in vertical text, stepping down one option per pass, as in
                        // the horizontal pass.
                        if (FitBounds && Count <= 100) {
                            //需要调整字体大小时，逐步调整
                            int size = (int)CharacterAttributes[0].FontFormat.FontSize.Value;
                            int curIndex = DrawArea.FontSizeOptions.IndexOf(size);
                            // At the minimum size the chars are placed where they are and the
                            // method returns without a further step.
                            if (size == DrawArea.FontSizeOptions.Min()) {
                                x = 0;
                                y = 0;
                                actualRow = 0;
                                actualCol = 0;
                                ra = (RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) ? availableBounds.Height : availableBounds.Width;

                                for (int i = 0; i < CharacterAttributes.Count; i++) {
                                    CharacterAttribute item = CharacterAttributes[i];
                                    if (i == 0 || item.Row > actualRow) {
                                        actualCol = 0;
                                        // In vertical text, alignment moves chars along the
                                        // column, that is along y.
                                        switch (this.FontFormat.HorizontalAlignment) {
                                            case HorizontalAlignment.Left:
                                                y = 0;
                                                break;
                                            case HorizontalAlignment.Center:
                                                if (FitBounds) {
                                                    y = rowRemainWidth[item.Row] / 2;
                                                }
                                                break;
                                            case HorizontalAlignment.Right:
                                                if (FitBounds) y = rowRemainWidth[item.Row];
                                                break;
                                            case HorizontalAlignment.FullJustify:
                                                y = 0;
                                                break;
                                            default:
                                                y = 0;
                                                break;
                                        }
                                        // Each column is centered across its width on the widest
                                        // char.
                                        x = (int)(ra - charMaxWidth) / 2;
                                    }
                                    if (item.Row > actualRow) {
                                        if (rowDic.ContainsKey(actualRow)) {
                                            // A new column moves right by the previous column's
                                            // width.
                                            x = x + rowDic[actualRow];
                                            actualRow = item.Row;
                                        }
                                    }
                                    PointF location = new PointF(availableBounds.X + x, availableBounds.Y + y);
                                    float charWidth = 0;
                                    switch (this.FontFormat.HorizontalAlignment) {
                                        case HorizontalAlignment.Left:
                                            charWidth = item.CharSize.Height;
                                            break;
                                        case HorizontalAlignment.Center:
                                            charWidth = item.CharSize.Height;
                                            break;
                                        case HorizontalAlignment.Right:
                                            charWidth = item.CharSize.Height;
                                            break;
                                        case HorizontalAlignment.FullJustify:
                                            charWidth = item.CharSize.Height;
                                            break;
                                        default:
                                            charWidth = item.CharSize.Height;
                                            break;
                                    }

                                    float height = rowDic[item.Row];
                                    RectangleF charBounds = new RectangleF(location, new SizeF(height, charWidth));
                                    item.Bounds = new RectangleF(location, new SizeF(height, charWidth));
                                    // The next char goes down the column by this char's run
                                    // length.
                                    y += item.Bounds.Height;
                                    actualCol++;
                                }
                                if (!FitBounds && InEdit && CharacterAttributes.Count > 1) {
                                    using (GraphicsPath path = new GraphicsPath()) {
                                        float lastWidth = CharacterAttributes.ElementAt(CharacterAttributes.Count - 2).Bounds.Height;
                                        foreach (CharacterAttribute item in CharacterAttributes) {
                                            path.AddRectangle(item.Bounds);
                                        }
                                        Rectangle bounds = Rectangle.Round(path.GetBounds());
                                        bounds.Inflate(1, 1);

                                        float actualWidth = 0;
                                        for (int i = 0; i < rowDic.Count; i++) {
                                            actualWidth += rowDic[i];
                                        }
                                    }
                                }
                                // This branch resets the height from the column widths. The main
                                // vertical path below resets the width instead.
                                if (bRebuildBounds) {
                                    float totalHeight = 0;
                                    for (int i = 0; i < rowDic.Count; i++) {
                                        totalHeight += rowDic[i];
                                    }
                                    _bounds.Height = totalHeight + 2;
                                }
                                return;
                            }
                            else {
                                // A size missing from the list is clamped into range. A listed
                                // size steps down one option.
                                if (curIndex < 0) {
                                    if (size < DrawArea.FontSizeOptions.Min()) size = DrawArea.FontSizeOptions.Min();
                                    else if (size > DrawArea.FontSizeOptions.Max()) size = DrawArea.FontSizeOptions.Max();
                                }
                                else {
                                    size = DrawArea.FontSizeOptions[curIndex - 1];
                                }
                                for (int i = 0; i < CharacterAttributes.Count; i++) {
                                    CharacterAttributes[i].FontFormat.FontSize = size;
                                }
                                // Only the object-level FontSize changes. FontFormat.FontSize is
                                // not written in the vertical pass.
                                FontSize = size;
                                
                                if (FontSize == DrawArea.FontSizeOptions.Min() && !IsCell) {
                                    FitFontSize = true;
                                    FitBounds = false;//最小字体时需关闭
                                }
                                Count++;
                                this.BuildCharacterAttributesVertical(bRebuildBounds);
                                return;
                            }
                        }
                    }
                }
                else {
                    // Spare room is tested with width and height swapped compared with the
                    // horizontal pass, using the same margin.
                    if (_bounds.Width - actualHeight > Math.Max(CharacterAttributes.Count, DrawArea.FontSizeOptions.Min()) || _bounds.Height - width > Math.Max(CharacterAttributes.Count, DrawArea.FontSizeOptions.Min())) {
                        if (FitFontSize && !IsCell) {
                            if (RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) {
                                _bounds.Height = (float)((int)(actualHeight + 0.5f) + (int)CenterOffsetY * 2);
                                availableBounds.Height = (int)actualHeight + (int)CenterOffsetY * 2;
                                _bounds.Width = Math.Max((int)(width + 0.5f), 50);
                                availableBounds.Width = Math.Max((int)(width + 0.5f), 50);
                            }
                            else {
                                _bounds.Width = (float)((int)(actualHeight + 0.5f) + (int)CenterOffsetY * 2);
                                availableBounds.Width = (int)actualHeight + (int)CenterOffsetY * 2;
                                _bounds.Height = Math.Max((int)(width + 0.5f), 50);
                                availableBounds.Height = Math.Max((int)(width + 0.5f), 50);
                            }
                        }
                        else {
                            // Growing the font applies only with FitBounds and outside table
                            // cells.
                            if (FitBounds && Count <= 100) {
                                if (!IsCell) {
                                    if (_bounds.Width - actualHeight > Math.Max(CharacterAttributes.Count, DrawArea.FontSizeOptions.Min()) && _bounds.Height - width > Math.Max(CharacterAttributes.Count, DrawArea.FontSizeOptions.Min())) {
                                        //字体调大
                                        if (CharacterAttributes.Count <= 0) {
                                            return;
                                        }
                                        // The first char's size stands for the whole text.
                                        int size = (int)CharacterAttributes[0].FontFormat.FontSize.Value;
                                        int index = DrawArea.FontSizeOptions.IndexOf(size);
                                        if (size == DrawArea.FontSizeOptions.Max()) {
                                            return;
                                        }
                                        else {
                                            if (index < 0) {
                                                if (size < DrawArea.FontSizeOptions.Min()) size = DrawArea.FontSizeOptions.Min();
                                                else if (size > DrawArea.FontSizeOptions.Max()) size = DrawArea.FontSizeOptions.Max();
                                            }
                                            else {
                                                // Steps up exactly one option per pass.
                                                size = DrawArea.FontSizeOptions[index + 1];
                                            }

                                            for (int i = 0; i < CharacterAttributes.Count; i++) {
                                                CharacterAttributes[i].FontFormat.FontSize = size;
                                            }

                                            // The vertical grow step also leaves the object-level
                                            // format unchanged.
                                            FontSize = size;

                                            // Unlike the horizontal pass, growing does not
                                            // increase Count, so only the max size stops this
                                            // loop.
                                            this.BuildCharacterAttributesVertical(bRebuildBounds);
                                            return;
                                        }
                                    }
                                }

                            }
                        }

                    }
                }
                // Placement pass for vertical text, starting from the top-left of the available
                // area.
                x = 0;
                y = 0;
                actualRow = 0;
                actualCol = 0;
                // The cross-direction reference: the width, or the height at 90 or 270 degrees
                // with FitFontSize.
                ra = !(RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) || !FitFontSize ? availableBounds.Width : availableBounds.Height;

                for (int i = 0; i < CharacterAttributes.Count; i++) {
                    CharacterAttribute item = CharacterAttributes[i];
                    if (i == 0 || item.Row > actualRow) {
                        actualCol = 0;
                        switch (this.FontFormat.HorizontalAlignment) {
                            case HorizontalAlignment.Left:
                                y = 0;
                                break;
                            case HorizontalAlignment.Center:
                                // Example: Center with an available height of 300 and a run length
                                // of 200 gives y 50.
                                if (!(!FitBounds && item.Row <= actualRow) || RatioResize) {
                                    y = (int)(availableBounds.Height - width) / 2;
                                }
                                break;
                            case HorizontalAlignment.Right:
                                if (!(!FitBounds && item.Row <= actualRow) || RatioResize) y = availableBounds.Height - width;
                                break;
                            case HorizontalAlignment.FullJustify:
                                y = 0;
                                break;
                            default:
                                y = 0;
                                break;
                        }
                        // Each column is centered in the cross direction on the widest char.
                        x = (int)(ra - charMaxWidth) / 2;
                    }
                    if (item.Row > actualRow) {
                        if (rowDic.ContainsKey(actualRow)) {
                            // A new column moves right by the width of the one before it.
                            x = x + rowDic[actualRow];
                            actualRow = item.Row;
                        }
                    }
                    // Location is absolute, offset from the available area's origin.
                    PointF location = new PointF(availableBounds.X + x, availableBounds.Y + y);
                    float charWidth = 0;
                    switch (this.FontFormat.HorizontalAlignment) {
                        case HorizontalAlignment.Left:
                            charWidth = item.CharSize.Height;
                            break;
                        case HorizontalAlignment.Center:
                            charWidth = item.CharSize.Height;
                            break;
                        case HorizontalAlignment.Right:
                            charWidth = item.CharSize.Height;
                            break;
                        case HorizontalAlignment.FullJustify:
                            charWidth = item.CharSize.Height;
                            break;
                        default:
                            // The default case uses Width while the named alignments use Height,
                            // which is the run direction in vertical layout.
                            charWidth = item.CharSize.Width;
                            break;
                    }

                    // The cross-direction size of the char box is the column width.
                    float height = rowDic[item.Row];
                    RectangleF charBounds = new RectangleF(location, new SizeF(charWidth, height));
                    item.Bounds = new RectangleF(location, new SizeF(charWidth, height));
                    // Bounds.Width here holds the run length, so y moves down the column by it.
                    y += item.Bounds.Width;
                    actualCol++;
                }
                if (!FitBounds && InEdit && CharacterAttributes.Count > 1) {
                    using (GraphicsPath path = new GraphicsPath()) {
                        float lastWidth = CharacterAttributes.ElementAt(CharacterAttributes.Count - 2).Bounds.Width;
                        foreach (CharacterAttribute item in CharacterAttributes) {
                            path.AddRectangle(item.Bounds);
                        }
                        Rectangle bounds = Rectangle.Round(path.GetBounds());
                        bounds.Inflate(1, 1);

                      
                        float actualWidth = 0;
                        for (int i = 0; i < rowDic.Count; i++) {
                            actualWidth += rowDic[i];
                        }
                    }
                }
                // With bRebuildBounds, the box width becomes the summed column widths plus 2.
                if (bRebuildBounds) {
                    float totalWidth = 0;
                    for (int i = 0; i < rowDic.Count; i++) {
                        totalWidth += rowDic[i];
                    }
                    _bounds.Width = totalWidth + 2;
                }
            }
            catch (Exception) {
            }
        }

        #endregion

        #region 居中

        private void RebuildByRotationAngle() {
            var availableBounds = NoRotationAvailableBounds;
            foreach (CharacterAttribute item in CharacterAttributes) {
                // Each char box is mapped from the unrotated layout into the rotated frame through
                // DrawHelper.TransferRectangle.
                item.Bounds = DrawHelper.TransferRectangle(item.Bounds, availableBounds, RotationAngle);
            }
        }
        #endregion
        /// <summary>
        /// change orientation
        /// </summary>
        public void ChangeOrientation(Orientation orientation) {
            // Choosing the current orientation again does nothing, so the box is never swapped
            // twice.
            if (this.Orientation == orientation) return;
            this.Orientation = orientation;
            // The box sides are swapped before layout, so the new pass fits the new shape.
            ExchangeBoundsWidthHeight();
            BuildCharacterAttributes(false);
        }
        /// <summary>
        /// get vertical bounds
        /// </summary>
        private RectangleF GetVerticalBounds(RectangleF contentBounds, RectangleF itemBounds) {
            PointF location = new PointF(contentBounds.X + contentBounds.Height, contentBounds.Y);
            // Turns a horizontal rectangle into vertical layout: the horizontal offset becomes a
            // downward offset, and the vertical offset moves left from the right edge.
            location.X -= itemBounds.Width;
            // Offsets are measured from the content area's origin. Example: content at 0,0 with
            // height 100 and an item at 10,20 that is 15 wide gives X 65 and Y 10.
            float xOffset = itemBounds.X - contentBounds.X;
            float yOffset = itemBounds.Y - contentBounds.Y;
            location.X -= (yOffset);
            location.Y += xOffset;
            return new RectangleF(location, new SizeF(itemBounds.Width, itemBounds.Height));
        }
        /// <summary>
        /// apply changed
        /// </summary>
        public override void ApplyChanged() {
            // Base changes are applied first, then the chars are laid out again so they match the
            // updated box.
            base.ApplyChanged();
            BuildCharacterAttributes(false);
        }
        /// <summary>
        /// don't rebuild character attributes
        /// </summary>
        public void BaseApplyChanged() {
            // Lets callers apply base changes without a relayout, for example when char bounds are
            // already right.
            base.ApplyChanged();
        }
        /// <summary>
        ///  set blink cursor pos
        /// </summary>
        internal void SetBlinkCursorPos(Point mousePoint, bool horizontal = true) {
            // The mouse point is rotated back into the unrotated text frame before hit testing
            // against char bounds.
            mousePoint = DrawHelper.RestorePoint(mousePoint, NoRotationAvailableBounds, AvailableBounds, RotationAngle);
            // Hit testing branches on orientation, because rows run across in horizontal text and
            // down in vertical text.
            if (this.Orientation == Orientation.Horizontal)
                SetBlinkCursorPosHorizontal(mousePoint, horizontal);
            else
                SetBlinkCursorPosVercital(mousePoint);
        }
        /// <summary>
        /// set blink cursor pos -- horizontal
        /// </summary>
        private void SetBlinkCursorPosHorizontal(Point mousePoint, bool horizontal = true) {
            // With no match, the caret falls back to before the first char.
            BlinkCursorPos bcp = new BlinkCursorPos();
            bcp.CharIndex = 0;
            bcp.PosType = PosType.Before;
            // Later matches overwrite earlier ones until a char's left half holds the point.
            // Example: chars at x 0, 10 and 20, each 10 wide, with a click at 17, give index 2.
            for (int i = 0; i < CharacterAttributes.Count; i++) {
                CharacterAttribute item = CharacterAttributes[i];
                if (horizontal) {
                    bool condition = false;
                    // A single row without wrap makes every char match in Y, so only X decides the
                    // hit.
                    if (_charRowCount == 1 && !IsWordWrap) {
                        condition = true;
                    }
                    else if (item.Row == 0) {
                        // The first and last rows take all points above or below them, so a click
                        // outside the text still lands on a row.
                        condition = mousePoint.Y <= item.Bounds.Y + item.Bounds.Height;
                    }
                    else if (item.Row == _charRowCount - 1) {
                        condition = mousePoint.Y >= item.Bounds.Y;
                    }
                    else {
                        condition = mousePoint.Y >= item.Bounds.Y && mousePoint.Y <= item.Bounds.Y + item.Bounds.Height;
                    }
                    if (!condition) continue;
                    // Past a char's midpoint the caret goes after it. Breaks and the term char
                    // keep it before them, so the caret never lands past a line end.
                    if (mousePoint.X >= item.Bounds.X + item.CharSize.Width / 2) {
                        if (item.IsTermChar || item.IsRNChar) {
                            bcp.CharIndex = item.Index;
                            bcp.PosType = PosType.Before;
                        }
                        else {
                            bcp.CharIndex = item.Index + 1;
                            bcp.PosType = PosType.Before;
                        }
                    }
                    else {
                        // The point lies in this char's left half, so the caret goes before it and
                        // the search stops.
                        bcp.CharIndex = item.Index;
                        bcp.PosType = PosType.Before;
                        break;
                    }
                }
                else {
                    // With horizontal false, rows are not filtered first. A point below a char's
                    // vertical middle puts the caret past that char, and otherwise the X test
                    // decides.
                    if (mousePoint.Y >= item.Bounds.Y + item.CharSize.Height / 2) {
                        if (item.IsTermChar) {
                            bcp.CharIndex = item.Index;
                            bcp.PosType = PosType.Before;
                        }
                        else {
                            bcp.CharIndex = item.Index + 1;
                            bcp.PosType = PosType.Before;
                        }
                    }
                    else {
                        // Same left or right half test as the row-filtered branch, except that
                        // breaks get no special case here.
                        if (mousePoint.X >= item.Bounds.X + item.CharSize.Width / 2) {
                            if (item.IsTermChar) {
                                bcp.CharIndex = item.Index;
                                bcp.PosType = PosType.Before;
                            }
                            else {
                                bcp.CharIndex = item.Index + 1;
                                bcp.PosType = PosType.Before;
                            }
                        }
                        else {
                            bcp.CharIndex = item.Index;
                            bcp.PosType = PosType.Before;
                            break;
                        }
                    }
                }
            }
            // The handler is moved to the new cursor object so the old one stops raising events.
            // The event is then raised by hand, because assigning the object does not raise
            // PositionChanged.
            this.BlinkCursorPos.PositionChanged -= BlinkCursorPos_PositionChanged;
            this.BlinkCursorPos = bcp;
            this.BlinkCursorPos.PositionChanged += BlinkCursorPos_PositionChanged;

            BlinkCursorPos_PositionChanged(this, null);
        }
        /// <summary> 
        /// set blink cursor pos -- vertical
        /// </summary>
        private void SetBlinkCursorPosVercital(Point mousePoint) {
            // As in the horizontal case, the caret falls back to before the first char.
            BlinkCursorPos bcp = new BlinkCursorPos();
            bcp.CharIndex = 0;
            bcp.PosType = PosType.Before;
            for (int i = 0; i < CharacterAttributes.Count; i++) {
                CharacterAttribute item = CharacterAttributes[i];
                bool condition = false;
                // A single column matches every point, so only Y decides.
                if (_charRowCount == 1) {
                    condition = true;
                }
                else if (item.Row == 0) {
                    // The first column takes every point to the right of its left edge.
                    condition = mousePoint.X > item.Bounds.X;
                }
                else if (item.Row == _charRowCount - 1) {
                    // The last column takes every point to the left of its right edge.
                    condition = mousePoint.X < item.Bounds.X + item.Bounds.Width;
                }
                else {
                    condition = mousePoint.X >= item.Bounds.X && mousePoint.X <= item.Bounds.X + item.Bounds.Width;
                }
                if (!condition) continue;
                // Past a char's vertical midpoint the caret goes below it. Breaks and the term
                // char keep it above them.
                if (mousePoint.Y >= item.Bounds.Y + item.CharSize.Height / 2) {
                    if (item.IsTermChar || item.IsRNChar) {
                        bcp.CharIndex = item.Index;
                        bcp.PosType = PosType.Before;
                    }
                    else {
                        bcp.CharIndex = item.Index + 1;
                        bcp.PosType = PosType.Before;
                    }
                }
                else {
                    bcp.CharIndex = item.Index;
                    bcp.PosType = PosType.Before;
                    break;
                }
            }
            this.BlinkCursorPos.PositionChanged -= BlinkCursorPos_PositionChanged;
            this.BlinkCursorPos = bcp;
            this.BlinkCursorPos.PositionChanged += BlinkCursorPos_PositionChanged;

            BlinkCursorPos_PositionChanged(this, null);
        }
        /// <summary>
        /// clear text selection
        /// </summary>
        public void ClearTextSelection() {
            // Resets to the empty form, start greater than end, that every selection check tests
            // for.
            _textSelectStart = int.MaxValue;
            _textSelectEnd = -1;
            // Raised each time, even when no selection existed.
            if (TextSelectionChanged != null) TextSelectionChanged(this, new EventArgs());
            // The pending caret format is cleared after the event, so handlers still see it while
            // they run.
            BlinkFontFormat = null;
        }
        /// <summary>
        /// net textbox select text
        /// </summary>
        public void NetSelectText(BlinkCursorPos startBlinkCursorPos, BlinkCursorPos lastBlinkCursorPos) {
            // The two ends are stored as given, before they are sorted, so StartBlinkCursorPos
            // stays where the drag started.
            StartBlinkCursorPos = startBlinkCursorPos;
            LastBlinkCursorPos = lastBlinkCursorPos;
            // The ends are put in order so start is never after end. At the same index,
            // After-then-Before counts as reversed.
            if (startBlinkCursorPos.CharIndex > lastBlinkCursorPos.CharIndex
                || (startBlinkCursorPos.CharIndex == lastBlinkCursorPos.CharIndex
                && startBlinkCursorPos.PosType == PosType.After && lastBlinkCursorPos.PosType == PosType.Before)) {
                BlinkCursorPos temp = startBlinkCursorPos;
                startBlinkCursorPos = lastBlinkCursorPos;
                lastBlinkCursorPos = temp;
            }
            // Example: After at 2 followed by Before at 2 is swapped into Before at 2 and After at
            // 2, which selects char 2 alone.
            int start = int.MaxValue;
            int end = -1;
            // Before at k starts the range at k. After at k starts it at k + 1. The end is k - 1
            // for Before and k for After. An empty range gives end < start.
            if (startBlinkCursorPos.PosType == PosType.Before) {
                start = startBlinkCursorPos.CharIndex;
            }
            else {
                start = startBlinkCursorPos.CharIndex + 1;
            }
            // Example: Before at 3 through Before at 6 selects chars 3 to 5.
            if (lastBlinkCursorPos.PosType == PosType.Before) {
                end = lastBlinkCursorPos.CharIndex - 1;
            }
            else {
                end = lastBlinkCursorPos.CharIndex;
            }
            // The event fires only on a real change, so dragging within one char does not redraw
            // the selection.
            if (_textSelectStart != start || _textSelectEnd != end) {
                _textSelectStart = start;
                _textSelectEnd = end;
                if (TextSelectionChanged != null) TextSelectionChanged(this, new EventArgs());
            }
        }

        public void ToggleCursorState() {
            // Each call flips the caret between visible and invisible, so a timer calling it makes
            // the caret blink.
            if (_blinkCursorColor == Color.Black) {
                _blinkCursorColor = Color.Transparent;
            }
            else {
                _blinkCursorColor = Color.Black;
            }
        }

        /// <summary>
        /// Makes the caret visible at once, for example after it moves, so it does not stay hidden
        /// for half a blink.
        /// </summary>
        public void ResetCursorState() {
            _blinkCursorColor = Color.Black;
        }




        public override void MoveHandleTo(Point point, int resizedObjectHandle, bool scaled) {
            // A text box inside a table cell is placed by its cell, so user moves and resizes are
            // ignored.
            if (!string.IsNullOrEmpty(CellKey))//如果为单元格中文本框，不操作
            {

            }
            else {
                base.MoveHandleTo(point, resizedObjectHandle, scaled);
            }
        }

        public override void Move(float deltaX, float deltaY) {
            if (!string.IsNullOrEmpty(CellKey))//如果为单元格中文本框，不操作
            {

            }
            else {
                // The box moves by the given deltas.
                _bounds.X += deltaX;
                _bounds.Y += deltaY;
                for (int i = 0; i < CharacterAttributes.Count; i++) {
                    CharacterAttribute ca = CharacterAttributes[i];
                    // Char bounds are absolute, so they move with the box and no new layout is
                    // needed.
                    ca.Bounds = new RectangleF(ca.Bounds.X + deltaX, ca.Bounds.Y + deltaY, ca.Bounds.Width, ca.Bounds.Height);
                }
            }


        }
        /// <summary>
        /// Handles go clockwise from the top-left: 1 top-left, 2 top middle, 3 top-right, 4 right
        /// middle, 5 bottom-right, 6 bottom middle, 7 bottom-left, 8 left middle.
        /// </summary>
        public override PointF GetHandle(int handleNumber) {
            // Any handle number outside 1 to 8 returns the top-left corner.
            float x, y;
            float xCenter = _bounds.X + _bounds.Width / 2;
            float yCenter = _bounds.Y + _bounds.Height / 2;
            x = _bounds.X;
            y = _bounds.Y;
            switch (handleNumber) {
                case 1:
                    x = _bounds.X;
                    y = _bounds.Y;
                    break;
                case 2:
                    x = xCenter;
                    y = _bounds.Y;
                    break;
                case 3:
                    x = _bounds.Right;
                    y = _bounds.Y;
                    break;
                case 4:
                    x = _bounds.Right;
                    y = yCenter;
                    break;
                case 5:
                    x = _bounds.Right;
                    y = _bounds.Bottom;
                    break;
                case 6:
                    x = xCenter;
                    y = _bounds.Bottom;
                    break;
                case 7:
                    x = _bounds.X;
                    y = _bounds.Bottom;
                    break;
                case 8:
                    x = _bounds.X;
                    y = yCenter;
                    break;
            }
            return new PointF(x, y);
        }

        public override DrawObject Clone() {
            try {
                // Deep copy through JSON. OnDeserialized builds the layout again. Any failure
                // gives a blank DrawText instead of an exception.
                var serializedStr = JsonConvert.SerializeObject(this);
                var newOne = JsonConvert.DeserializeObject<DrawText>(serializedStr);
                return newOne;
            }
            catch (Exception) { 
            
            }
            return new DrawText();
        }

        public void AutoSize() {
            // Fits the box to the laid-out chars. Example: chars spanning x 10 to 110 give a box
            // from 9 to 111 after the 1-pixel inflate on each side.
            using (GraphicsPath path = new GraphicsPath()) {
                foreach (CharacterAttribute item in CharacterAttributes) {
                    path.AddRectangle(item.Bounds);
                }
                Rectangle bounds = Rectangle.Round(path.GetBounds());
                bounds.Inflate(1, 1);
                // The new bounds go through ChangeBounds, so any base handling of a bounds change
                // applies.
                ChangeBounds(bounds);
            }
        }

        /// <summary>
        /// get the blink position font format(if the cursor in a blank line,get the font format of the next character)
        /// </summary>
        public FontFormat GetBlinkPostionFontFormat() {
            // An After caret takes the format of its own char. A Before caret takes the previous
            // char's format, or the first char's at index 0.
            if (this.BlinkCursorPos.CharIndex >= 0 && this.BlinkCursorPos.CharIndex < CharacterAttributes.Count) {
                if (this.BlinkCursorPos.PosType == PosType.Before) {
                    if (this.BlinkCursorPos.CharIndex == 0) {
                        return CharacterAttributes[this.BlinkCursorPos.CharIndex].FontFormat;
                    }
                    else {
                        return CharacterAttributes[this.BlinkCursorPos.CharIndex - 1].FontFormat;
                    }
                }
                else {
                    return CharacterAttributes[this.BlinkCursorPos.CharIndex].FontFormat;
                }
            }
            // An index outside the list uses the object-level format. Unlike CurrentFontFormat,
            // the pending BlinkFontFormat is never read here.
            return this.FontFormat;
        }
        /// <summary>
        /// set font format
        /// </summary>
        /// <param name="format"></param>
        public override void SetFontFormat(FontFormat format) {
            // Outside edit mode a format change always covers the whole text.
            if (InEdit) {
                // Text in a table always formats the whole cell, even with a selection.
                if (Parent != null && Parent is DrawTable) {
                    SetAllTextFontFormat(format);
                }
                else {
                    SetSelectionTextFontFormat(format);
                }
                // Alignment belongs to the whole object, so it always goes to every char and to
                // the base format.
                if (format.HorizontalAlignment != null || format.VerticalAlignment != null) {
                    SetAllTextFontFormat(format);
                    base.SetFontFormat(format);
                }
            }
            else {
                // Both the chars and the object-level format change, so later chars and the term
                // char inherit it too.
                SetAllTextFontFormat(format);
                base.SetFontFormat(format);
            }
            // Layout runs after every format change, because size, family and effect all change
            // measuring.
            BuildCharacterAttributes(false);
        }
        /// <summary>
        /// set selection text font format
        /// </summary>
        /// <param name="format"></param>
        public void SetSelectionTextFontFormat(FontFormat format) {
            // Uses nullable fields: only the fields that are set in format are changed.
            for (int i = _textSelectStart; i <= _textSelectEnd; i++) {
                // With no selection the start is int.MaxValue and the loop does not run, so only
                // the pending format below changes.
                CharacterAttribute ca = CharacterAttributes[i];
                if (format.FontSize != null) ca.FontFormat.FontSize = format.FontSize;
                if (format.FontName != null) ca.FontFormat.FontName = format.FontName;
                if (format.Bold != null) ca.FontFormat.Bold = format.Bold;
                if (format.Italic != null) ca.FontFormat.Italic = format.Italic;
                if (format.Underline != null) ca.FontFormat.Underline = format.Underline;
                if (format.Strikeout != null) ca.FontFormat.Strikeout = format.Strikeout;
                if (format.Effect != null) ca.FontFormat.Effect = format.Effect;
                if (format.SSScript != null) ca.FontFormat.SSScript = format.SSScript;
            }
            // With no selection, the change is stored as the pending caret format, so the next
            // typed chars use it.
            if (_textSelectEnd < _textSelectStart) {
                // It is cloned from CurrentFontFormat once, so several changes with no selection
                // add up. Bold followed by Italic gives both.
                if (BlinkFontFormat == null) {
                    BlinkFontFormat = CurrentFontFormat.Clone();
                }
                if (format.FontSize != null) BlinkFontFormat.FontSize = format.FontSize;
                if (format.FontName != null) BlinkFontFormat.FontName = format.FontName;
                if (format.Bold != null) BlinkFontFormat.Bold = format.Bold;
                if (format.Italic != null) BlinkFontFormat.Italic = format.Italic;
                if (format.Underline != null) BlinkFontFormat.Underline = format.Underline;
                if (format.Strikeout != null) BlinkFontFormat.Strikeout = format.Strikeout;
                if (format.Effect != null) BlinkFontFormat.Effect = format.Effect;
                if (format.SSScript != null) BlinkFontFormat.SSScript = format.SSScript;
            }
        }
        /// <summary>
        /// set all text font format
        /// </summary>
        /// <param name="format"></param>
        public void SetAllTextFontFormat(FontFormat format) {
            // Only font fields change. Alignment and spacing are not copied to the chars here.
            for (int i = 0; i < CharacterAttributes.Count; i++) {
                CharacterAttribute ca = CharacterAttributes[i];
                if (format.FontSize != null) ca.FontFormat.FontSize = format.FontSize;
                if (format.FontName != null) ca.FontFormat.FontName = format.FontName;
                if (format.Bold != null) ca.FontFormat.Bold = format.Bold;
                if (format.Italic != null) ca.FontFormat.Italic = format.Italic;
                if (format.Underline != null) ca.FontFormat.Underline = format.Underline;
                if (format.Strikeout != null) ca.FontFormat.Strikeout = format.Strikeout;
                if (format.Effect != null) ca.FontFormat.Effect = format.Effect;
                if (format.SSScript != null) ca.FontFormat.SSScript = format.SSScript;
            }
            // Lays the text out again, so callers get updated bounds at once.
            BuildCharacterAttributes(false);
        }
        /// <summary>
        /// set selection text color format
        /// </summary>
        /// <param name="format"></param>
        public void SetSelectionTextColorFormat(ColorFormat format) {
            // Colors do not change measuring, so no layout follows.
            for (int i = _textSelectStart; i <= _textSelectEnd; i++) {
                CharacterAttribute ca = CharacterAttributes[i];
                if (format.FontColor != null) ca.FontColor = format.FontColor.Value;
            }
        }
        /// <summary>
        /// get the select text
        /// </summary>
        /// <returns></returns>
        public string GetSelectionText() {
            // With no selection the loop does not run and the empty string is returned.
            string text = "";
            for (int i = _textSelectStart; i <= _textSelectEnd; i++) {
                CharacterAttribute ca = CharacterAttributes[i];
                text += ca.Content;
            }
            return text;
        }
        /// <summary>
        /// set all text color format
        /// </summary>
        /// <param name="format"></param>
        public void SetAllTextColorFormat(ColorFormat format) {
            // Chars get the new color only when the format actually carries one.
            for (int i = 0; i < CharacterAttributes.Count; i++) {
                CharacterAttribute ca = CharacterAttributes[i];
                if (format.FontColor != null) ca.FontColor = format.FontColor.Value;
            }
        }

        /// <summary>
        /// The object-level color overwrites every char's color, so per-char colors set earlier are
        /// lost.
        /// </summary>
        public override void ColorChanged() {
            for (int i = 0; i < CharacterAttributes.Count; i++) {
                CharacterAttribute ca = CharacterAttributes[i];
                if (ColorFormat.FontColor != null) ca.FontColor = ColorFormat.FontColor.Value;
            }
        }

        /// <summary>
        /// Left empty: the box size comes from the layout passes and bound changes, not from a
        /// separate computation.
        /// </summary>
        public override void ComputeBounds() {
        }

        public override bool FindNextText(string content, bool mathCase, bool fullcharMathing) {
            // Whole-text matching compares the full text and never searches inside it.
            if (fullcharMathing) {
                // A whole-text match is already selected from the last search, so this call ends
                // the match and does not find it again.
                if (TextSelectEnd == content.Length - 1) {

                    // Ending a match leaves edit mode, which also clears the selection through the
                    // InEdit setter.
                    if (InEdit) {
                        Selected = false;
                        InEdit = false;
                    }
                    return false;
                }
                else {
                    // The term char is left out so the whole text can equal the search string.
                    string thisText = Text.Replace("\0", "");
                    // Without matchCase both sides are lowered with invariant culture, so the
                    // result does not depend on the current locale.
                    bool b = mathCase ? thisText.Equals(content) : thisText.ToLowerInvariant().Equals(content.ToLowerInvariant());
                    if (b) {
                        Selected = true;
                        InEdit = true;
                        // The selection and caret are set directly. TextSelectionChanged is not
                        // raised for them.
                        TextSelectStart = 0;
                        TextSelectEnd = content.Length - 1;
                        this.BlinkCursorPos.CharIndex = TextSelectEnd + 1;
                    }
                    return b;
                }
            }
            else {
                // Searching starts just after the current selection. With no selection, end is -1,
                // so the search starts at 0.
                int start_At = TextSelectEnd + 1;
                string thisText = mathCase ? Text : Text.ToLowerInvariant();
                content = mathCase ? content : content.ToLowerInvariant();
                // Searches the joined text, which includes the trailing "\0".
                int index = thisText.IndexOf(content, start_At);
                // No further match ends the search and leaves edit mode.
                if (index == -1) {
                    if (InEdit) {
                        Selected = false;
                        InEdit = false;
                    }
                    return false;
                }
                else {
                    // A match enters edit mode so the selection and caret become visible.
                    Selected = true;
                    InEdit = true;
                    TextSelectStart = index;
                    TextSelectEnd = index + content.Length - 1;
                    this.BlinkCursorPos.CharIndex = TextSelectEnd + 1;
                    return true;
                }
            }
        }

        public override bool ReplaceNextText(string content, string dist, bool mathCase, bool fullcharMathing) {
            // A match is already selected, so the replacement goes over it through normal input.
            if (InEdit && TextSelectEnd > -1) {
                HandleInputStr(dist);
                return true;
            }
            else if (fullcharMathing) {
                // The term char is removed so that the whole text can equal the search string.
                string thisText = Text.Replace("\0", "");
                bool b = mathCase ? thisText.Equals(content) : thisText.ToLowerInvariant().Equals(content.ToLowerInvariant());
                if (b) {
                    Selected = true;
                    InEdit = true;
                    TextSelectStart = 0;
                    TextSelectEnd = content.Length - 1;
                    this.BlinkCursorPos.CharIndex = TextSelectEnd + 1;
                    // The replacement goes through normal input, so it takes the format at the
                    // caret and raises ContentChanged.
                    HandleInputStr(dist);
                    // A whole-text replacement finishes at once, so edit mode is left straight
                    // away.
                    InEdit = false;
                }
                return b;
            }
            else {
                int start_At = TextSelectEnd + 1;
                string thisText = mathCase ? Text : Text.ToLowerInvariant();
                content = mathCase ? content : content.ToLowerInvariant();
                // Searching starts after the current selection. After a replacement the selection
                // is cleared, so the next call starts again from 0.
                int index = thisText.IndexOf(content, start_At);
                if (index == -1) {
                    if (InEdit) {
                        Selected = false;
                        InEdit = false;
                    }
                    return false;
                }
                else {
                    Selected = true;
                    InEdit = true;
                    TextSelectStart = index;
                    TextSelectEnd = index + content.Length - 1;
                    this.BlinkCursorPos.CharIndex = TextSelectEnd + 1;
                    // HandleInputStr clears the selection, which is why the next call finds no
                    // selection to replace and searches instead.
                    HandleInputStr(dist);
                    return true;
                }
            }
        }

        public override void Draw(Graphics g) {
            // The DPI is stored for GetGraphicsPath, which has no Graphics to read it from.
            DpiX = g.DpiX;
            DpiY = g.DpiY;
            // Virtual objects draw only their outline shape and skip text, selection and caret.
            if (IsVirtual) {

                DrawVirtualShape(g);

                return;
            }
            // The base draw comes first, so the text is painted on top of it.
            base.Draw(g);

            // Arc text (Direction 2) draws no edit frame.
            if (InEdit && !PreviewFlag && Direction != TextDirections.Curve) {
                DrawEditBounds(g);
            }

            // Draws the text once, without mirroring.
            DrawContent(g);

            // Mirroring draws the content again under a flip across the paper's available bounds.
            // On screen those bounds are scaled by the zoom first.
            if(MirrorImage >0) {
                // The state is saved so the mirror transform does not affect the overlays drawn
                // after it.
                GraphicsState gp = g.Save();
                Rectangle PaperAvailableBoundsTmp = GdiHelper.PaperAvailableBounds;
                float ZoomScaleTmp = 1;
                // On screen the page is zoomed, so the paper bounds and the mirror scale follow
                // the zoom. Preview uses scale 1.
                if (!PreviewFlag)
                {
                    PaperAvailableBoundsTmp = new Rectangle((int)(GdiHelper.PaperAvailableBounds.X * GdiHelper.ZoomScale),
                        (int)(GdiHelper.PaperAvailableBounds.Y * GdiHelper.ZoomScale)//在边界矩形中的位移
                            , (int)(GdiHelper.PaperAvailableBounds.Width * GdiHelper.ZoomScale)
                            , (int)(GdiHelper.PaperAvailableBounds.Height * GdiHelper.ZoomScale)
                            );
                    ZoomScaleTmp = GdiHelper.ZoomScale;
                }
                if (MirrorImage == 1)
                {
                    // A mirror across the paper's vertical center line: x becomes −s·x + Right +
                    // Left. With scale 1 and paper 0 to 400, x 100 maps to 300.
                    g.Transform = new Matrix(-ZoomScaleTmp, 0, 0, ZoomScaleTmp, PaperAvailableBoundsTmp.Right + PaperAvailableBoundsTmp.Left, 0);
                }
                else if (MirrorImage == 3)
                {
                    // MirrorImage 3 flips both axes about the center of the paper.
                    g.Transform =new Matrix(-ZoomScaleTmp, 0, 0, -ZoomScaleTmp, 
                        PaperAvailableBoundsTmp.Right + PaperAvailableBoundsTmp.Left,
                        PaperAvailableBoundsTmp.Bottom + PaperAvailableBoundsTmp.Top);
                }
                else
                {
                    // Any other positive value flips only the vertical axis.
                    g.Transform =new Matrix(ZoomScaleTmp, 0, 0, -ZoomScaleTmp,
                        0,
                        PaperAvailableBoundsTmp.Bottom + PaperAvailableBoundsTmp.Top);
                }
                // Draws the content a second time under the flip transform.
                DrawContent(g);
                if (MirrorImage > 0)
                {
                    g.Restore(gp);
                }
            }
           

            // Selection, caret and the bound-data flag appear only on screen, never in preview or
            // print.
            if (!PreviewFlag) {

                DrawSelection(g);
                DrawBlinkCursor(g);
                if (IsBdExcel) DrawDbBindedFlag(g);
                // The reverse-color overlay is drawn only outside edit mode, so it never hides the
                // selection or caret.
                if (!InEdit) {
                    this.DrawReverseColor(g);
                }

            }
        }
        private void DrawContent(Graphics g) {
            // Direction 1 draws by rotated glyph outlines, then falls into the else branch below
            // and draws a second time.
            if (Direction == TextDirections.Vertical) {//横向
                DrawString(g);
                DrawStringEx(g);
            }
            if (Direction == TextDirections.Curve) {
                DrawPath(g);
            }
            else
            {
                // The device rasterizer is used only outside edit mode, because caret and
                // selection need the GDI+ char bounds.
                if (IsLocalDevice && !InEdit) {
                    DrawLocalDeviceString(g);
                }
                else {
                    DrawString(g);
                    DrawStringEx(g);
                }
            }

            if (Readonly && !PreviewFlag&&!IsBdExcel ) DrawReadonlyFlag(g);
        }

        private void DrawReadonlyFlag(Graphics g) {
            try {
                var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<PathData>("{\"Points\":[{\"IsEmpty\":false,\"X\":3.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":13.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":7.0}],\"Types\":\"AAEBAYEAAQEBAYEAAQEBAQEBAQEBAQEBAQEBAQEBAQGBAAEBAQEBAQEBAQEBAYE=\"}");
                // The flag is built from the stored point and type arrays as a GraphicsPath.
                var path = new GraphicsPath(obj.Points,obj.Types);
                var b = path.GetBounds();
                Matrix matrix = new Matrix();
                // The icon sits at the top-right corner of the box.
                var derx = this.Bounds.X + Bounds.Width - b.Width;
                var dery = this.Bounds.Y;
                b.Offset(derx, dery);
                matrix.Translate(derx, dery);
                path.Transform(matrix);
                // The flag is filled in solid blue at the top-right corner of the box.
                g.FillPath(Brushes.Blue, path);
            }
            catch (Exception) {

            }
        }

        private void DrawEditBounds(Graphics g) {
            // The edit frame is drawn only in device-font mode. The ring between the inflated box
            // and the available bounds is filled using alternate fill.
            if (IsVirtual || !IsLocalDevice) return;
            Brush brush = Brushes.Black;
            GraphicsPath gp = new GraphicsPath(FillMode.Alternate);
            RectangleF redPanel = new RectangleF(_bounds.Location, _bounds.Size);
            redPanel.Inflate(1, 1);
            RectangleF blackPanel = AvailableBounds;
            gp.AddRectangle(redPanel);
            gp.AddRectangle(blackPanel);
            Region r = new Region(gp);
            g.FillRegion(brush, r);
        }
        private PointF GetRotatePoint(SizeF size, RectangleF layoutRectangle, StringFormat format) {
            PointF point = new PointF();
            // Returns the center point of a box of the given size placed in the layout rectangle
            // by the format's alignment. Example: Near with Left 10 and width 20 gives X 20.
            switch (format.Alignment) {
                case StringAlignment.Near:
                    point.X = layoutRectangle.Left + size.Width / 2;
                    break;

                case StringAlignment.Center:
                    point.X = (layoutRectangle.Left + layoutRectangle.Right) / 2;
                    break;

                case StringAlignment.Far:
                    point.X = layoutRectangle.Right - size.Width / 2;
                    break;
            }

            // Line alignment places the center point vertically in the same way.
            switch (format.LineAlignment) {
                case StringAlignment.Near:
                    point.Y = layoutRectangle.Top + size.Height / 2;
                    break;

                case StringAlignment.Center:
                    point.Y = (layoutRectangle.Top + layoutRectangle.Bottom) / 2;
                    break;

                case StringAlignment.Far:
                    point.Y = layoutRectangle.Bottom - size.Height / 2;
                    break;
            }
            return point;
        }
        /// <summary>
        /// draw string
        /// </summary>
        private void DrawString(Graphics g) {
            // The Graphics state is saved because RotateGraphics changes the transform for the
            // whole text.
            GraphicsState gs = g.Save();
            // Chars are drawn at their unrotated bounds, and the Graphics transform supplies the
            // rotation.
            RotateGraphics(g);
            CharacterAttribute lastChar = null;
            SmoothingMode sm = g.SmoothingMode;
            // Cloned so the flags can change for each char without touching the shared generic
            // format.
            StringFormat StrFmt = (StringFormat)StringFormat.GenericTypographic.Clone();
            StrFmt.Alignment = StringAlignment.Near;
            StrFmt.LineAlignment = StringAlignment.Near;
            if (this.Orientation == Orientation.Vertical) {
                StrFmt.FormatFlags |= StringFormatFlags.DirectionVertical;
                // For vertical text, the first non-ASCII char sets the reference width used to
                // center ASCII chars.
                lastChar = CharacterAttributes.Where(a => a.Content[0] > 127).FirstOrDefault();
            }
            // h and leftWidth track the pen position for rotated-glyph drawing. width holds the
            // final advance.
            float h = 0;//起始高度
            float leftWidth = 0;//起始宽度
            float width = 0;//
            // Each char is drawn separately, so mixed formats, effects and sizes in one row all
            // work.
            for (int i = 0; i < CharacterAttributes.Count; i++) {
                CharacterAttribute item = CharacterAttributes[i];
                // The term char is skipped only when the object is underlined, so no underline is
                // drawn for it.
                if ("\0".Equals(item.Content) && FontFormat.Underline.Value) {//空值不做处理
                    continue;
                }
                RectangleF drawRectangle = item.Bounds;
                // A new font for each char, disposed at the end of the loop.
                Font font = new Font(item.FontFormat.FontFamily, item.FontFormat.FontSize.Value, GetFontStyle(item.FontFormat));
                if (font == null) {
                    font = new Font(item.FontFormat.FontFamily, item.FontFormat.FontSize.Value, GetFontStyle(item.FontFormat));
                }
                // Reverse color paints chars in the background color instead of their own color.
                Brush brush = ReverseColor ? new SolidBrush(ColorFormat.BackColor.Value) : new SolidBrush(item.FontColor);
                //文字绘制位置
                PointF location = (int)this.Orientation == (int)0 ? new PointF(drawRectangle.X, drawRectangle.Y + (drawRectangle.Height - item.CharSize.Height) / 2)
                   : new PointF(drawRectangle.X + (drawRectangle.Width - item.CharSize.Width) / 2, drawRectangle.Y);
                // Pixel size from points: size in points × dpi / 72. Example: 12 pt at 96 dpi
                // gives 16 px. AddString expects this em size.
                var fontOriSzie = g.DpiX * font.SizeInPoints / 72;
                // Superscript keeps its location at the top of the row and is drawn at half size.
                if (item.FontFormat.SSScript == SSScript.Superscript) {
                    fontOriSzie /= 2;
                    font.Dispose();
                    font = new Font(item.FontFormat.FontFamily, item.FontFormat.FontSize.Value / 2, GetFontStyle(item.FontFormat));
                }
                if (item.FontFormat.SSScript == SSScript.Subscript) {
                    fontOriSzie /= 2;
                    font.Dispose();
                    font = new Font(item.FontFormat.FontFamily, ((float)item.FontFormat.FontSize.Value / 2), GetFontStyle(item.FontFormat));
                    // Subscript is moved down so its half-size glyph sits in the lower part of the
                    // row box.
                    location.Y = drawRectangle.Y + drawRectangle.Height - item.CharSize.Height / 2;
                }
                     // Fonts named "思源黑体" are moved down by half the gap between line height and
                     // em size.
                     if (font.Name.StartsWith("思源黑体")) {
                    location.Y += (font.Height - fontOriSzie) / 2;
                }
                // Each effect draws the char in its own way. The outline effects build a
                // GraphicsPath at the pixel em size.
                switch (item.FontFormat.Effect) {
                    case FontEffect.None:// = 0,             //系统外形，无效果
                        if (this.Orientation == Orientation.Vertical) {
                            // In vertical text, ASCII is drawn upright with FitBlackBox and pulled
                            // toward the wide-char center. Other chars use vertical flow.
                            if (item.Content[0] < 127) {
                                StrFmt.FormatFlags = StringFormatFlags.FitBlackBox;
                                if (lastChar != null) {
                                    location.X = location.X - (lastChar.CharSize.Width - item.CharSize.Width) / 4;
                                }
                            }
                            else {
                                StrFmt.FormatFlags = StringFormatFlags.DirectionVertical;
                            }
                        }
                        //标签自动相应
                        if (CharWidth == 1 || CharWidth == 0) {
                            if (Direction == TextDirections.Vertical) {
                                if (i == 0) {
                                    h = CharacterAttributes[0].Bounds.Y;
                                    leftWidth = CharacterAttributes[0].Bounds.X;
                                }
                                else {
                                    // Direction 1 places chars in sequence itself: a line break
                                    // moves down one first-char height and returns to the left
                                    // edge.
                                    if (CharacterAttributes[i].IsRNChar) {
                                        h += CharacterAttributes[0].Bounds.Height;
                                        leftWidth = CharacterAttributes[0].Bounds.X;
                                    }
                                }
                                // The glyph outline is rotated by 270 degrees, then moved so its
                                // bounds start at the pen position and are centered in the row
                                // height.
                                using (GraphicsPath gpTmp = new System.Drawing.Drawing2D.GraphicsPath()) {
                                    gpTmp.AddString(item.Content, font.FontFamily, (int)font.Style, font.Size, new PointF(0, 0), StrFmt);
                                    Matrix matrix = new Matrix();
                                    matrix.RotateAt(270, new PointF(0, 0));
                                    gpTmp.Transform(matrix);
                                    RectangleF rectangle = gpTmp.GetBounds();
                                    matrix = new Matrix();
                                    matrix.Translate(leftWidth - rectangle.X, h - rectangle.Y + (drawRectangle.Height - rectangle.Height) / 2, MatrixOrder.Append);
                                    var lastChar2 = Convert.ToInt32(item.Content[0]) >= (Convert.ToInt32(Convert.ToChar(128)));// 去除末尾的间隔
                                    if (lastChar2) {
                                        leftWidth = leftWidth + rectangle.Width + rectangle.X;
                                    }
                                    else {
                                        // Non-ASCII chars advance by outline width plus one
                                        // bearing. ASCII advances by outline width plus 1.5
                                        // bearings.
                                        leftWidth = leftWidth + rectangle.Width + rectangle.X * 1.5f;
                                    }
                                    gpTmp.Transform(matrix);
                                    g.FillPath(brush, gpTmp);
                                }
                            }
                            else {

                                // Drawn at whole-pixel coordinates.
                                Point p = new Point((int)location.X, (int)location.Y);
                                g.DrawString(item.Content, font, brush, p, StrFmt);
                            }
                        }
                        else {
                            using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath()) {
                                // Here the em size is cut to a whole number, while the other
                                // effects pass it as a float.
                                path.AddString(item.Content, font.FontFamily, (int)font.Style, (int)fontOriSzie, location, StrFmt);
                                Matrix matrix = new Matrix();
                                matrix.Scale(CharWidth, 1);//横向放大倍数为CharWidth
                                // Translate by X·(1 − CharWidth) cancels the scale's shift, so the
                                // char keeps its left edge. Example: X 100, scale 2 gives -100.
                                matrix.Translate(drawRectangle.X * (1 - CharWidth), (drawRectangle.Height - fontOriSzie) / 3, MatrixOrder.Append);
                                path.Transform(matrix);
                                g.FillPath(brush, path);
                            }
                        }
                        break;
                    // Draws the text filled in color 3 px down and right, then filled white at the
                    // original spot, which gives a shadowed hollow look.
                    case FontEffect.ShadowLight: // = 2,           //带右下阴影
                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath()) {
                            path.AddString(item.Content, font.FontFamily, (int)font.Style, fontOriSzie, location, StrFmt);
                            Matrix matrix = new Matrix();
                            matrix.Translate(3, 3);
                            path.Transform(matrix);
                            g.FillPath((Brush)new SolidBrush(item.FontColor), path);
                            matrix.Reset();
                            matrix.Translate(-3, -3);
                            path.Transform(matrix);
                            g.FillPath(Brushes.White, path);
                        }
                        break;
                    // A 2-pixel outline in the char color, then a color fill moved 3 pixels down
                    // and right, then a white fill at the original spot.
                    case FontEffect.Shadow: //= 3,             //带右下阴影
                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath()) {
                            path.AddString(item.Content, font.FontFamily, (int)font.Style, fontOriSzie, location, StrFmt);
                            // penWidth is the width of the outline stroke, and offset is the
                            // shadow's shift in pixels.
                            float penWidth = 2;
                            float offset = 3;
                            Pen pen = new Pen(item.FontColor, penWidth);

                            pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                            g.DrawPath(pen, path);
                            Matrix matrix = new Matrix();
                            matrix.Translate(offset, offset);
                            path.Transform(matrix);
                            g.FillPath((Brush)new SolidBrush(item.FontColor), path);
                            matrix.Reset();
                            matrix.Translate(-offset, -offset);
                            path.Transform(matrix);
                            g.FillPath(Brushes.White, path);
                        }
                        break;
                    case FontEffect.Horizantal://水平阴影 ：对文字加一个灰色的水平阴影
                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath()) {
                            path.AddString(item.Content, font.FontFamily, (int)font.Style, fontOriSzie, location, StrFmt);
                            // A narrow horizontal hatch of the char color on white fills the
                            // glyph.
                            Brush curBrush = new HatchBrush(HatchStyle.NarrowHorizontal, item.FontColor, Color.White);
                            g.FillPath(curBrush, path);
                            curBrush.Dispose();
                        }
                        break;
                    case FontEffect.Outline://;                //带白色的轮廓
                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath()) {
                            path.AddString(item.Content, font.FontFamily, (int)font.Style, fontOriSzie, location, StrFmt);
                            // A 4-pixel colored stroke, then a white fill, leaves a colored
                            // outline around a white glyph.
                            Pen lassenpen = new Pen(item.FontColor, 4);
                            lassenpen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                            g.DrawPath(lassenpen, path);
                            g.FillPath(Brushes.White, path);
                        }
                        break;
                    // A wide colored stroke under a narrower white stroke leaves a colored outline
                    // with a white ring, then the color fill goes on top.
                    case FontEffect.Surround://                //带白色轮廓的右下黑色阴影: 先绘制轮廓文字，再绘制阴影
                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath()) {
                            path.AddString(item.Content, font.FontFamily, (int)font.Style, fontOriSzie, location, StrFmt);
                            Pen blackPen = new Pen(item.FontColor, 6);
                            Pen whitePen = new Pen(Color.White, 4);

                            blackPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                            whitePen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                            g.DrawPath(blackPen, path);
                            g.DrawPath(whitePen, path);

                            g.FillPath((Brush)new SolidBrush(item.FontColor), path);
                        }
                        break;
                    case FontEffect.FrameOut://                //框架
                        // FrameOut draws the char plainly. The frame comes from the frame runs
                        // drawn by DrawStringEx.
                        g.DrawString(item.Content, font, brush, location, StrFmt);
                        break;
                    case FontEffect.InvertColor://             //反像
                        // Dark box with text in the inverted color. Example: red (255,0,0) is
                        // drawn as (0,255,255).
                        g.FillRectangles(Brushes.Black, new RectangleF[] { drawRectangle });
                        Color color = Color.FromArgb(255 - item.FontColor.R, 255 - item.FontColor.G, 255 - item.FontColor.B);
                        brush = (Brush)new SolidBrush(color);
                        g.DrawString(item.Content, font, brush, location, StrFmt);
                        break;
                    default:
                        g.DrawString(item.Content, font, brush, location, StrFmt);
                       
                        break;
                }
                // The per-char font is released before the next char makes its own.
                font.Dispose();

            }
            if (RotationAngle == RotationAngle.Angle_90 || RotationAngle == RotationAngle.Angle_270) {
                width = leftWidth - CharacterAttributes[0].Bounds.X;
                if (Direction == TextDirections.Vertical && _bounds.Height < width) {

                }
            }
            else {
                width = leftWidth - CharacterAttributes[0].Bounds.X;
                if (Direction == TextDirections.Vertical && width - _bounds.Width > 0)
                {
                    
                }
            }

            // The smoothing mode read before the loop is put back.
            g.SmoothingMode = sm;

            g.Restore(gs);

        }

        /// <summary>
        /// draw underline, strikeout and frame
        /// </summary>
        private void DrawStringEx(Graphics g) {
            // Uses the same rotation as DrawString so the lines match the chars.
            GraphicsState gs = g.Save();
            RotateGraphics(g);
            // One line per underline run, from the first char's left edge to the end of the last
            // char's measured width.
            foreach (StartEndMark mark in _fontUnderlineMarkDic.Values) {
                // Underline in 690 mode runs only across the single digit's own width.
                if (_Is690 && mark.Is690) {
                    CharacterAttribute item = _characterAttributes[mark.Start];
                    // Reverse color inverts the char's RGB color, so the line stays visible on the
                    // reversed background.
                    Color color = ReverseColor ? Color.FromArgb(255 - item.FontColor.R, 255 - item.FontColor.G, 255 - item.FontColor.B) : item.FontColor;
                    Brush brush = new SolidBrush(color);
                    float lineWidth = 2;
                    if (this.Orientation == Orientation.Horizontal) {
                        PointF start = new PointF(item.Bounds.X, item.Bounds.Y + item.Bounds.Height - lineWidth);
                        PointF end = new PointF(item.Bounds.X + item.CharSize.Width, item.Bounds.Y + item.Bounds.Height - lineWidth);
                        g.DrawLine(new Pen(brush, lineWidth), start, end);
                    }
                    else {
                        PointF start = new PointF(item.Bounds.X + item.Bounds.Width - lineWidth, item.Bounds.Y);
                        PointF end = new PointF(item.Bounds.X + item.Bounds.Width - lineWidth, item.Bounds.Y + item.Bounds.Height);
                        g.DrawLine(new Pen(brush, lineWidth), start, end);
                    }
                }
                else {
                    // A run's line runs from its start char to its end char.
                    CharacterAttribute startChar = _characterAttributes[mark.Start];
                    CharacterAttribute endChar = _characterAttributes[mark.End];
                    Color color = ReverseColor ? Color.FromArgb(255 - startChar.FontColor.R, 255 - startChar.FontColor.G, 255 - startChar.FontColor.B) : startChar.FontColor;
                    Brush brush = new SolidBrush(color);
                    float lineWidth = 2;
                    if (this.Orientation == Orientation.Horizontal) {
                        PointF start = new PointF(startChar.Bounds.X, startChar.Bounds.Y + startChar.Bounds.Height - lineWidth);
                        // The end uses the measured width rather than the box width, so spacing
                        // after the last char is not underlined.
                        PointF end = new PointF(endChar.Bounds.X + endChar.CharSize.Width, endChar.Bounds.Y + endChar.Bounds.Height - lineWidth);
                        g.DrawLine(new Pen(brush, lineWidth), start, end);
                    }
                    else {
                        PointF start = new PointF(startChar.Bounds.X + startChar.Bounds.Width - lineWidth, startChar.Bounds.Y);
                        PointF end = new PointF(endChar.Bounds.X + endChar.Bounds.Width - lineWidth, endChar.Bounds.Y + endChar.Bounds.Height);
                        g.DrawLine(new Pen(brush, lineWidth), start, end);
                    }
                }
            }
            // Strikeout lines cross the middle of the char boxes.
            foreach (StartEndMark mark in _fontStrikeoutMarkDic.Values) {
                CharacterAttribute startChar = _characterAttributes[mark.Start];
                CharacterAttribute endChar = _characterAttributes[mark.End];
                // The line is placed at half the box height.
                PointF start = new PointF(startChar.Bounds.X, startChar.Bounds.Y + startChar.Bounds.Height / 2);
                PointF end = new PointF(endChar.Bounds.X + endChar.Bounds.Width, endChar.Bounds.Y + endChar.Bounds.Height / 2);
                Color color = ReverseColor ? Color.FromArgb(255 - startChar.FontColor.R, 255 - startChar.FontColor.G, 255 - startChar.FontColor.B) : startChar.FontColor;
                Brush brush = new SolidBrush(color);
                float lineWidth = 2;
                g.DrawLine(new Pen(brush, lineWidth), start, end);
            }
            // One 1-pixel rectangle per frame run.
            foreach (StartEndMark mark in _fontFrameMarkDic.Values) {
                CharacterAttribute startChar = _characterAttributes[mark.Start];
                CharacterAttribute endChar = _characterAttributes[mark.End];
                GraphicsPath path = new GraphicsPath();
                // The frame is the bounding box of the first and last framed char. Across rows it
                // covers everything in between.
                path.AddRectangles(new RectangleF[] { startChar.Bounds, endChar.Bounds });
                Color color = ReverseColor ? Color.FromArgb(255 - startChar.FontColor.R, 255 - startChar.FontColor.G, 255 - startChar.FontColor.B) : startChar.FontColor;
                Brush brush = new SolidBrush(color);
                RectangleF frameBounds = path.GetBounds();
                // The frame is drawn in the run's first char color, inverted when reverse color is
                // on.
                g.DrawRectangles(new Pen(brush, 1), new RectangleF[] { path.GetBounds() });
                path.Dispose();
            }
            // Restores the Graphics state saved before the rotation.
            g.Restore(gs);
        }

        /// <summary>
        /// draw text with the device font rasterizer
        /// </summary>
        private void DrawLocalDeviceString(Graphics g) {
            try {
                // The rasterizer supports only these pixel heights.
                int[] deviceFontSizes = new int[] { 16, 24, 26, 28, 30, 32, 34, 36, 38, 40, 42, 44, 46, 48, 50, 52, 56, 60, 64, 68, 72, 80, 88, 96, 108, 116, 124, 132 };
                // The device renderer takes its size from the object-level font, not from per-char
                // formats.
                Font font = new Font(this.FontFormat.FontFamily, FontSize);
                // Picks the closest supported size below font.Height. When font.Height is 16 or
                // less, the smallest supported size is used.
                int deviceFontSize = deviceFontSizes.OrderBy(n => Math.Abs(n - font.Height)).Where(a => a < font.Height).DefaultIfEmpty(deviceFontSizes[0]).First();
                // The gap between the GDI+ line height and the device size, used to move the
                // bitmap down. Example: font.Height 37 gives 36 and an offset of 1.
                int offsetY = font.Height - deviceFontSize;
                // Collects the render settings that are passed to the native rasterizer and the
                // drawing loops.
                TextObject textObject = new TextObject();
                int charSpace = this.FontFormat.CharacterSpacing.Value;
                int lineSpace = this.FontFormat.LineSpacing.Value;
                textObject.CharSpace = charSpace;
                textObject.LineSpace = lineSpace;
                // Breaks become "\n" for the line loop, and the term char is removed so it is not
                // rendered.
                textObject.Text = Text.Replace("\r", "\n").Replace("\0", "");
                // The chosen supported size is the pixel height of each line.
                textObject.FontSize = deviceFontSize;
                // The bitmap gets one extra font size in each direction, so glyphs near the edge
                // are not cut off.
                textObject.Width = (int)_bounds.Width + deviceFontSize;
                textObject.Height = (int)_bounds.Height + deviceFontSize;
                // Underline takes priority over the 690 mode when both are set.
                if (this.FontFormat.Underline.Value) {
                    textObject.Effect = 3;
                }
                else if (_Is690) {
                    textObject.Effect = 5;
                }
                // Center maps to Align 1 and Right to Align 2. Left keeps the default.
                if (this.FontFormat.HorizontalAlignment == HorizontalAlignment.Center) {
                    textObject.Align = 1;
                }
                else if (this.FontFormat.HorizontalAlignment == HorizontalAlignment.Right) {
                    textObject.Align = 2;
                }
                // The width scale is passed as an integer percentage. CharWidth 1.5 becomes 150.
                textObject.CharWidth = CommonUtil.IntParse((CharWidth * 100f).ToString());
                // Copies the object's flip setting into the render settings for the pixel loop.
                textObject.Overturn = Overturn;
                // The font file is read once and kept in a static buffer for all instances.
                if (ttfBuf == null) {
                    ttfBuf = File.ReadAllBytes(Application.StartupPath + "\\Resources\\font\\noto_sans_cjk.ttf");
                }
                // One byte per pixel, row by row, so pixel (x, y) is at y·Width + x.
                byte[] bitmap = new byte[textObject.Width * textObject.Height];
                int top = 0;
                int left = 0;
                // firstCharX records the X of the first char drawn, which later removes the left
                // margin.
                Dictionary<int, int> firstCharX = new Dictionary<int, int>();
                // A frame insets the text by its width. Without a frame the inset is 0.
                int frameWidth = 0;
                List<Point> lineStarts = new List<Point>();
                List<Point> lineEnds = new List<Point>();
                Dictionary<int, int> alignOffsets = new Dictionary<int, int>();
                int maxCharX = 0;
                if (textObject.Frame != 0) {
                    if (textObject.Frame == 1) {
                        frameWidth = 4;
                    }
                    if (textObject.Frame == 2) {
                        frameWidth = 2;
                    }
                    top = frameWidth;
                    left = frameWidth;
                }
                // xpos is the pen X and starts at the frame inset.
                float[] xpos = new float[1];
                xpos[0] = left;
                float advance = 0;
                int index = 0;
                // Walks the text one UTF-16 unit at a time, moving the pen and line top.
                while (index < textObject.Text.Length) {
                    // Rendering stops when the next line would go past the bitmap height. The rest
                    // of the text is dropped.
                    if (top + textObject.FontSize > textObject.Height) {
                        break;
                    }
                    // The current UTF-16 unit, which is either a line break or a char to render.
                    char ch = textObject.Text[index];
                    if (ch != '\n') {
                        if (IsWordWrap) {
                            // Wrap check: the next char at its scaled width plus spacing and 16 px
                            // of slack must fit, otherwise the line breaks and the same char goes
                            // again.
                            if (xpos[0] + textObject.FontSize * (textObject.CharWidth / 100f) + textObject.CharSpace + 16f > textObject.Width - frameWidth) {
                                // A wrapped line starts again at the left inset, one line height
                                // lower, without moving past the char.
                                xpos[0] = left;
                                top += textObject.FontSize + textObject.LineSpace;
                                continue;
                            }
                        }
                        // Passes one UTF-16 code unit as little-endian. Chars outside the BMP
                        // arrive as separate surrogate halves.
                        byte[] code = Encoding.Unicode.GetBytes(ch.ToString());
                        // xpos is an array so the native renderer can move the pen forward in
                        // place. A result of 0 or less means nothing was drawn, and the char is
                        // skipped.
                        advance = RenderFontString(ttfBuf, bitmap, (ushort)textObject.Width, (ushort)textObject.Height, (ushort)(code[0] | code[1] << 8), (ushort)textObject.FontSize, textObject.CharWidth / 100f, xpos, top, 0, 32, (byte)textObject.Direction);
                        // Only chars that were drawn add underline segments, alignment and
                        // extents.
                        if (advance > 0) {
                            float charX = xpos[0];
                            // The pen moves by the glyph advance plus the char spacing.
                            xpos[0] += advance + textObject.CharSpace;
                            // Effect 3 records one segment per char at the line's bottom. Segments
                            // are drawn later with the line's alignment offset.
                            if (textObject.Effect == 3) {
                                lineStarts.Add(new Point((int)charX, top + textObject.FontSize + textObject.LineSpace));
                                lineEnds.Add(new Point((int)xpos[0], top + textObject.FontSize + textObject.LineSpace));
                            }
                            else if (textObject.Effect == 4) {
                                // Effect 4 places its segments at half the line height.
                                lineStarts.Add(new Point((int)charX, top + textObject.FontSize / 2 + textObject.LineSpace));
                                lineEnds.Add(new Point((int)xpos[0], top + textObject.FontSize / 2 + textObject.LineSpace));
                            }
                            else if (textObject.Effect == 5 && "690".Contains(ch.ToString())) {
                                lineStarts.Add(new Point((int)charX, top + textObject.FontSize + textObject.LineSpace));
                                lineEnds.Add(new Point((int)xpos[0], top + textObject.FontSize + textObject.LineSpace));
                            }
                            // Each line's align offset is keyed by its bottom Y. The last char
                            // written wins, so the offset comes from the full line width.
                            if (textObject.Align != 0) {
                                int lineBottom = top + textObject.FontSize + textObject.LineSpace;
                                int alignOffset = 0;
                                if (textObject.Align == 1) {
                                    // Example: box width 200 and font 36 give a bitmap 236 wide. A
                                    // pen at 100 then gives a center offset of 50.
                                    alignOffset = (textObject.Width - deviceFontSize - (int)xpos[0]) / 2;
                                }
                                else if (textObject.Align == 2) {
                                    alignOffset = textObject.Width - deviceFontSize - (int)xpos[0];
                                }
                                if (alignOffsets.ContainsKey(lineBottom)) {
                                    alignOffsets[lineBottom] = alignOffset;
                                }
                                else {
                                    alignOffsets.Add(lineBottom, alignOffset);
                                }
                            }
                            // Only the first drawn char is recorded, and its X is later subtracted
                            // from every pixel.
                            if (firstCharX.Count == 0) {
                                firstCharX.Add(0, (int)charX);
                            }
                            // The rightmost char start, used to widen the box below.
                            if (maxCharX < (int)charX) {
                                maxCharX = (int)charX;
                            }
                        }
                        else {
                            // A char that was not drawn is skipped, and the pen stays where it
                            // was.
                            index++;
                            continue;
                        }
                    }
                    else {
                        // An explicit break starts a new line at the left inset.
                        xpos[0] = left;
                        top += textObject.FontSize + textObject.LineSpace;
                    }
                    index++;
                }
                // If the drawn text is wider than the box, the box grows. This happens during
                // Draw.
                if (maxCharX + advance > _bounds.Width) {
                    _bounds.Width = maxCharX + advance + _handleRectSize;
                }
                // The align offsets, keyed by line bottom, are counted once for the pixel loop.
                int alignCount = alignOffsets.Count;
                int rowOffset = 0;
                int px = 0;
                int py = 0;
                // Every lit pixel is painted in solid black, whatever the text color.
                using (Brush brush = new SolidBrush(Color.FromArgb(255, 0, 0, 0))) {
                    int startX = 0;
                    // startX stays 0 when no char was drawn.
                    if (firstCharX.ContainsKey(0)) startX = firstCharX[0];
                    // Copies the bitmap to the screen pixel by pixel.
                    for (int rowIndex = 0; rowIndex < textObject.Height; rowIndex++) {
                        if (alignCount > 0) {
                            for (int k = 0; k < alignCount; k++) {
                                // Each pixel row uses the offset of the first line whose bottom is
                                // at or below it. The key order comes from insertion order, which
                                // runs top to bottom.
                                if (rowIndex <= alignOffsets.ElementAt(k).Key) {
                                    rowOffset = alignOffsets.ElementAt(k).Value;
                                    break;
                                }
                            }
                        }
                        // Each column of the row picks its target position according to the mirror
                        // or flip settings.
                        for (int colIndex = 0; colIndex < textObject.Width; colIndex++) {
                            // Mirror flips inside the bitmap's own size, while Overturn below
                            // flips inside the object's Bounds.
                            if (textObject.Mirror != 0) {
                                if (textObject.Mirror == 1) {
                                    px = textObject.Width - 1 - (colIndex + rowOffset);
                                    py = rowIndex;
                                }
                                else if (textObject.Mirror == 2) {
                                    px = colIndex + rowOffset;
                                    py = textObject.Height - 1 - rowIndex;
                                }
                                else if (textObject.Mirror == 3) {
                                    px = textObject.Width - 1 - (colIndex + rowOffset);
                                    py = textObject.Height - 1 - rowIndex;
                                }
                            }
                            else if (textObject.Overturn != 0) {
                                // Overturn 1 flips across, 2 flips top to bottom, and 3 flips
                                // both.
                                if (textObject.Overturn == 1) {
                                    px = (int)(Bounds.Width - 1f - (colIndex + rowOffset));
                                    py = rowIndex;
                                }
                                else if (textObject.Overturn == 2) {
                                    px = colIndex + rowOffset;
                                    py = (int)(Bounds.Height - 1f - rowIndex);
                                }
                                else if (textObject.Overturn == 3) {
                                    px = (int)(Bounds.Width - 1f - (colIndex + rowOffset));
                                    py = (int)(Bounds.Height - 1f - rowIndex);
                                }
                            }
                            else {
                                px = colIndex + rowOffset;
                                py = rowIndex;
                            }
                            // Source pixels are read at the unmirrored position. Only the target
                            // moves, and startX removes the first char's left margin.
                            int pixel = rowIndex * textObject.Width + colIndex;
                            if (pixel < bitmap.Length && bitmap[pixel] > 0) {
                                // Each lit pixel becomes a 1 by 1 rectangle at the box origin,
                                // moved down by offsetY and left by startX.
                                g.FillRectangle(brush, Bounds.X + px - startX, Bounds.Y + offsetY + py, 1f, 1f);
                            }
                        }
                    }
                }
                // Underline-style segments get the same per-line align offset as the pixels they
                // lie under.
                if (textObject.Effect == 3 || textObject.Effect == 4 || textObject.Effect == 5) {
                    Pen linePen = new Pen(Color.Black);
                    linePen.Width = frameWidth;
                    for (int count = lineStarts.Count, k = 0; k < count; k++) {
                        if (alignCount > 0) {
                            for (int m = 0; m < alignCount; m++) {
                                if (lineStarts[k].Y <= alignOffsets.ElementAt(m).Key) {
                                    rowOffset = alignOffsets.ElementAt(m).Value;
                                    break;
                                }
                            }
                        }
                        // Segment coordinates are bitmap-relative, so the box origin and the row
                        // offset are added.
                        g.DrawLine(linePen, lineStarts[k].X + Bounds.X + rowOffset, lineStarts[k].Y + Bounds.Y, lineEnds[k].X + Bounds.X + rowOffset, lineEnds[k].Y + Bounds.Y);
                    }
                }
                // A frame is drawn only when the render settings ask for one.
                if (textObject.Frame != 0) {
                    Pen framePen = new Pen(Color.Black);
                    framePen.Width = frameWidth;
                    g.DrawRectangle(framePen, framePen.Width / 2f, framePen.Width / 2f, textObject.Width - framePen.Width, textObject.Height - framePen.Width);
                }
            }
            catch (Exception) {
            }
        }

        public void DrawPath(Graphics g) {
            // Curved text lays out each char along an arc. Horizontal direction draws the whole
            // string as one scaled path.
            if (Direction == TextDirections.Curve) {
                GraphicsState gp = g.Save();
                // Taken once so the arc and the box use one consistent size.
                var fontSize = FontSize;

                // A new outline collector is made on every draw, so glyphs from earlier draws are
                // not kept.
                _gpTmp = new System.Drawing.Drawing2D.GraphicsPath();
                // The arc chord is the box side along the text, minus one font size. The temp
                // bitmap is half as tall as it is wide.
                var i = (int)this.RotationAngle % 180 == 0 ? _bounds.Width - fontSize : _bounds.Height - fontSize;
                // The scratch bitmap is chord by chord/2 in size, which is the sampling area for
                // the arc points.
                Bitmap tempBitmap = new Bitmap((int)i, (int)i / 2);

                // bounds is the scratch area at the origin. The arc tests and the other rotations
                // use it.
                RectangleF bounds = new RectangleF(0, 0, tempBitmap.Width, tempBitmap.Height);
                int radius = 0;
                Point center = new Point(0, 0);

                // An arc angle of 0 is treated as 180. Negative angles skip the radius setup and
                // leave a radius of 0.
                if (ArcAngle == 0) ArcAngle = 180;
                if (ArcAngle > 0) {
                    if ((int)this.RotationAngle % 180 == 0) {
                        // From chord and angle: r = (chord/2) / sin(θ/2), and the sagitta is r·(1
                        // − cos(θ/2)). Example: chord 200, θ 180 gives r 100 and a box height of
                        // 100 + font size.
                        radius = (int)((float)i / 2 / Math.Sin((ArcAngle / 2) * Math.PI / 180));
                        _bounds.Height = (float)((double)radius * (1 - Math.Cos((ArcAngle / 2) * Math.PI / 180)) + (double)fontSize);
                        // The center lies one radius below the chord's midpoint, so the top of the
                        // arc touches y 0.
                        center = new Point((int)i / 2, radius);

                    }
                    else {
                        radius = (int)((float)i / 2 / Math.Sin((ArcAngle / 2) * Math.PI / 180));
                        _bounds.Width = (float)((double)radius * (1 - Math.Cos((ArcAngle / 2) * Math.PI / 180)) + (double)fontSize);
                        center = new Point(radius, (int)i / 2);
                    }
                }
                // One sample per degree, so an arc of θ degrees gives up to θ points.
                int arcStep = 1;//间隔度数
                int length = (int)(Math.PI * radius * ((float)ArcAngle / 180f) + 0.5);
                List<PointF> ptList = new List<PointF>();
                // The arc is sampled one point per degree, starting at (180 − θ)/2 so that it is
                // symmetric around the top. Integer division drops half a degree for odd θ.
                float startA = (float)((180 - ArcAngle) / 2 * Math.PI / 180);
                // Example at 0 degrees with θ 180 and r 100: a 0 gives (0, 100), the left end, and
                // a 90 gives (100, 0), the top.
                for (int a = 0; a < ArcAngle; a += arcStep) {
                    var tmpa = (float)((a * Math.PI / 180) + startA);
                    PointF pt = new PointF();
                    if (this.RotationAngle == RotationAngle.Angle_0) {
                        pt.Y = (float)(center.Y - Math.Sin(tmpa) * radius);
                        // Points that would fall below the scratch bitmap end the sampling early.
                        if (pt.Y > bounds.Height) {
                            break;
                        }
                        if (tmpa < Math.PI / 2) {
                            pt.X = (float)(center.X - Math.Abs((Math.Cos(tmpa) * radius)));
                        }
                        else {
                            pt.X = (float)(center.X + Math.Abs((Math.Cos(tmpa) * radius)));
                        }
                    }
                    else if (this.RotationAngle == RotationAngle.Angle_90) {
                        // The other rotations build the arc from the origin of bounds instead of
                        // the center point.
                        pt.X = (float)(bounds.X + Math.Sin(tmpa) * radius);
                        if (tmpa < Math.PI / 2) {
                            pt.Y = (float)(bounds.Y - Math.Abs((Math.Cos(tmpa) * radius)));
                        }
                        else {
                            pt.Y = (float)(bounds.Y + Math.Abs((Math.Cos(tmpa) * radius)));
                        }
                    }
                    else if (this.RotationAngle == RotationAngle.Angle_180) {
                        pt.Y = (float)(bounds.Y + Math.Sin(tmpa) * radius);
                        if (tmpa < Math.PI / 2) {
                            pt.X = (float)(bounds.X + Math.Abs((Math.Cos(tmpa) * radius)));
                        }
                        else {
                            pt.X = (float)(bounds.X + -Math.Abs((Math.Cos(tmpa) * radius)));
                        }
                    }
                    else if (this.RotationAngle == RotationAngle.Angle_270) {
                        pt.X = (float)(bounds.X - (Math.Sin(tmpa) * radius));
                        if (tmpa < Math.PI / 2) {
                            pt.Y = (float)(bounds.Y + Math.Abs(Math.Cos(tmpa) * radius));
                        }
                        else {
                            pt.Y = (float)(bounds.X - Math.Abs(Math.Cos(tmpa) * radius));
                        }
                    }
                    ptList.Add(pt);

                }

                // The glyphs are drawn onto the scratch bitmap, and DrawRotatedText also adds each
                // outline to _gpTmp.
                using (Graphics lassen = Graphics.FromImage(tempBitmap)) {
                    int s = 0;//当前点
                    System.Drawing.PointF point;
                    point = default(System.Drawing.PointF);
                    System.Drawing.PointF lastPoint;
                    lastPoint = default(System.Drawing.PointF);
                    System.Drawing.PointF anchor;
                    anchor = default(System.Drawing.PointF);

                    // Total arc samples, shared among the chars below.
                    int ilen = ptList.Count;
                    int index = 0;
                    // Points are shared out evenly, sp per char, and leftover points are split
                    // equally at both ends. A zero-length _text throws here.
                    int sp = ilen / _text.Length;
                    double angle2 = 0;
                    double textLen = ilen / _text.Length * _text.Length;
                    // Example: 180 samples and 7 chars give 25 per char, 175 in use, and a start
                    // at sample 2.
                    point = ptList[(int)(ilen - textLen) / 2];
                    s = (int)(ilen - textLen) / 2;
                    while(index <= _text.Length - 1) {
                        // A char is drawn only when its whole slot lies inside the sample list.
                        // Otherwise the position still moves on by one slot.
                        if(s + sp/2 >=0 && s + sp < ilen) {
                            s += sp;
                            lastPoint = ptList[s];
                            // Each char is anchored at the middle of its slot and turned to the
                            // chord from the previous anchor to the slot end.
                            anchor = ptList[s-(sp+1)/2];
                            // The char's angle follows the chord from the previous slot end to
                            // this one.
                            angle2 = GetAngle(point, lastPoint);
                            // Each char of _text is drawn alone, rotated about its anchor.
                            DrawRotatedText(lassen, $"{_text[index]}", (float)angle2, anchor,sp);
                            // The slot end becomes the start of the next char's chord.
                            point = ptList[s];
                        }else {
                            // Skipped slots still move the position, so later chars keep their
                            // places on the arc.
                            s+=sp;
                        }
                        index++;
                    }
                    // The scratch bitmap is released here. Only the outlines in _gpTmp are used
                    // after this.
                    tempBitmap.Dispose();
                }

                // The drawn glyph outlines are collected in _gpTmp and drawn onto the real
                // Graphics. The temp bitmap only supplies the drawing surface.
                var path = new System.Drawing.Drawing2D.GraphicsPath(_gpTmp.PathData.Points, _gpTmp.PathData.Types);
                // The bounds of all the collected outlines.
                var regectTmp = path.GetBounds();

                Matrix matrix = new Matrix();
                matrix.Translate(-regectTmp.X, -regectTmp.Y);
                // The fill uses the line color and the outline uses the font color, and both
                // switch to the background color under reverse color.
                Brush brush = ReverseColor ? new SolidBrush(ColorFormat.BackColor.Value) : new SolidBrush(ColorFormat.LineColor.Value);
                Pen pen = ReverseColor ? new Pen(ColorFormat.BackColor.Value) : new Pen(ColorFormat.FontColor.Value);
                g.FillPath(brush, path);
                g.DrawPath(pen, path);

                // Restores the Graphics state saved at the start of curved drawing.
                g.Restore(gp);

            }
            else if (Direction == TextDirections.Horizontal) {
                // The object's horizontal alignment maps onto the string format's alignment.
                var stringFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Near;
                if (this.FontFormat.HorizontalAlignment == HorizontalAlignment.Center) {
                    stringFormat.Alignment = StringAlignment.Center;
                }
                else if (this.FontFormat.HorizontalAlignment == HorizontalAlignment.Right) {
                    stringFormat.Alignment = StringAlignment.Far;
                }
                // Super and subscript halve the size for the whole string, since this path uses
                // only the object-level format.
                float fontSize = this.FontFormat.FontSize.Value;
                if (this.FontFormat.SSScript == SSScript.Superscript ||
                    this.FontFormat.SSScript == SSScript.Subscript) {
                    fontSize = fontSize / 2;
                }
                // One font for the whole string, built from the object-level format.
                Font font = new Font(this.FontFormat.FontFamily, fontSize, GetFontStyle(this.FontFormat));
                var brsh = ReverseColor ? new SolidBrush(this.ColorFormat.BackColor.Value) : new SolidBrush(this.ColorFormat.FontColor.Value);
                // A scale of 0 would collapse the path, so a width of 0 or less becomes 1.
                if (CharWidth <= 0) CharWidth = 1;
                using (var path1 = new GraphicsPath()) {
                    // The whole text is one path at the origin. Per-char formats are not used in
                    // this mode.
                    path1.AddString(_text, font.FontFamily, (int)font.Style, font.Size, new PointF(0, 0), stringFormat);
                    var m =new Matrix();
                    // Stretches the path across by CharWidth.
                    m.Scale(CharWidth, 1);
                    path1.Transform(m);
                    var r = path1.GetBounds();
                    m.Reset();
                    // Rotates about the scaled path's center by the rotation angle.
                    m.RotateAt((float)RotationAngle, new PointF(r.Width / 2, r.Height / 2));
                    path1.Transform(m);
                    r =path1.GetBounds();
                    m.Reset();
                    // Moves the rotated path so its bounds start at the box's top-left corner.
                    m.Translate(_bounds.X - r.X, _bounds.Y-r.Y,MatrixOrder.Append);
                    path1.Transform(m);
                    // Direction 0 here sets the box size to the rendered path, so the size changes
                    // with every draw.
                    _bounds.Width = r.Width;
                    _bounds.Height = r.Height;
                    // Fills the finished path with the chosen brush.
                    g.FillPath(brsh, path1);
                }
            }
        }
        private RectangleF GetRegularRectangle() {
            try {
                var stringFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Near;
                if (this.FontFormat.HorizontalAlignment == HorizontalAlignment.Center) {
                    stringFormat.Alignment = StringAlignment.Center;
                }
                else if (this.FontFormat.HorizontalAlignment == HorizontalAlignment.Right) {
                    stringFormat.Alignment = StringAlignment.Far;
                }
                // Uses the same 1.3 factor as DrawRotatedText, so the measured outline matches the
                // size of the arc glyphs.
                float fontSize = this.FontFormat.FontSize.Value * 1.3f;
                if (this.FontFormat.SSScript == SSScript.Superscript ||
                    this.FontFormat.SSScript == SSScript.Subscript) {
                    fontSize = fontSize / 2;
                }
                Font font = new Font(this.FontFormat.FontFamily, fontSize, GetFontStyle(this.FontFormat));
                var brsh = ReverseColor ? new SolidBrush(this.ColorFormat.BackColor.Value) : new SolidBrush(this.ColorFormat.FontColor.Value);
                using (GraphicsPath path = new GraphicsPath()) {

                    path.AddString(_text, font.FontFamily, (int)font.Style, font.Size, new PointF(0, 0), stringFormat);
                    // Returns the outline bounds at the origin, not at the box position.
                    return path.GetBounds();
                }

            }
            catch {
                // Any failure returns the current box instead.
                return _bounds;
            }
        }
        private double GetAngle(PointF pt1, PointF pt2) {
            double a = 0;
            a = Math.Sqrt(Math.Pow(pt2.X - pt1.X, 2) + Math.Pow(pt2.Y - pt1.Y, 2));
            if (a == 0) {
                return 0;
            }
            else if (pt1.X > pt2.X) {
                // Angle in degrees of the line pt1→pt2. Leftward lines are shifted by -180 so
                // glyphs keep a right-facing baseline. Two equal points give 0.
                return Math.Asin((pt1.Y - pt2.Y) / a) * (180 / Math.PI) - 180;
            }

            else {
                // Rightward and vertical lines use the slope directly. Example: (0,0) to (10,10)
                // gives asin(10/14.14), which is 45 degrees.
                return Math.Asin((pt2.Y - pt1.Y) / a) * (180 / Math.PI);
            }
        }
        private void DrawRotatedText(Graphics g, string text, float angle, PointF ptCenter, float charWidth) {

            // A zero FontSize falls back to the object-level format's size.
            if (FontSize == 0) FontSize = (int)this.FontFormat.FontSize.Value;
            // Arc glyphs are drawn 1.3 times larger than the font size.
            int size = (int)(FontSize * 1.3f);
            Font font = new Font(this.FontFormat.FontFamily, size, GetFontStyle(this.FontFormat));
            StringFormat stringFormat = new StringFormat();

            using (GraphicsPath path = new GraphicsPath(FillMode.Winding)) {
                float x = ptCenter.X + Bounds.X;
                float y = ptCenter.Y + Bounds.Y;
                // The glyph starts one font size above the anchor point, at screen coordinates
                // offset by the box position.
                path.AddString(text, font.FontFamily, (int)font.Style, font.Size,
                               new PointF(x, y - font.Size), stringFormat);

                Matrix matrix = new Matrix();
                // Rotates about the anchor, so each glyph follows the curve at its own slot.
                matrix.RotateAt(angle, new PointF(x, y));
                path.Transform(matrix);


                // Outlines also go to _gpTmp so DrawPath can fill them in screen coordinates.
                if (_gpTmp != null && path.PointCount > 0) {
                    _gpTmp.AddPath(path, false);
                }
                Brush brush = ReverseColor ? new SolidBrush(this.ColorFormat.BackColor.Value) : new SolidBrush(this.ColorFormat.FontColor.Value);

                // Also fills the glyph on the scratch surface.
                g.FillPath(brush, path);


                path.Dispose();
            }
        }

        public override GraphicsPath GetGraphicsPath() {
            GraphicsPath path = new GraphicsPath();
            for (int i = 0; i < CharacterAttributes.Count; i++) {
                CharacterAttribute item = CharacterAttributes[i];
                StringFormat StrFmt = (StringFormat)StringFormat.GenericTypographic.Clone();
                RectangleF drawRectangle = item.Bounds;
                // Chars are placed at the bottom of their row box. DrawString centers them
                // instead.
                PointF location = (int)this.Orientation == (int)0 ? new PointF(drawRectangle.X, drawRectangle.Y + drawRectangle.Height - item.CharSize.Height)
                   : new PointF(drawRectangle.X + drawRectangle.Width - item.CharSize.Width, drawRectangle.Y);
                Font font = new Font(item.FontFormat.FontFamily, item.FontFormat.FontSize.Value, GetFontStyle(item.FontFormat));
                // Converts points to pixels with the DPI stored by the last Draw.
                var fontOriSzie = DpiX * font.SizeInPoints / 72;
                // All chars go into one unrotated path.
                path.AddString(item.Content, font.FontFamily, (int)font.Style, fontOriSzie, location, StrFmt);
            }
            // The caller owns the returned path.
            return path;
        }
        /// <summary>
        /// 获取字体样式
        /// </summary>
        private FontStyle GetFontStyle(FontFormat fontFormat) {
            // Underline is not part of the font style. DrawStringEx draws it as a separate line
            // from the underline runs.
            FontStyle fontStyle = FontStyle.Regular;
            if (fontFormat.Bold.Value) {
                fontStyle = fontStyle | FontStyle.Bold;
            }
            if (fontFormat.Italic.Value) {
                fontStyle = fontStyle | FontStyle.Italic;
            }
            // Strikeout is passed to the font style as well as being recorded as a run.
            if (fontFormat.Strikeout.Value) {
                fontStyle = fontStyle | FontStyle.Strikeout;
            }
            return fontStyle;
        }
        /// <summary>
        /// increase text font size
        /// </summary>
        public void TextFontSizeIncrease() {
            // With no selection, or one out of range, every char grows.
            if (_textSelectStart >= CharacterAttributes.Count || _textSelectEnd >= CharacterAttributes.Count) {
                for (int i = 0; i < CharacterAttributes.Count; i++) {
                    var value = CharacterAttributes[i];
                    // Whole-text changes are clamped to 8–144 in steps of 2. The list below does
                    // the same for the selection.
                    value.FontFormat.FontSize = Math.Min(144, (int)(value.FontFormat.FontSize + 2));
                }
                // Lays the text out again so bounds follow the new sizes.
                this.BuildCharacterAttributes(false);
                return;
            }
            for (int i = _textSelectStart; i <= _textSelectEnd; i++) {
                var item = CharacterAttributes[i];
                item.FontFormat.FontSize = Math.Min(144, (int)(item.FontFormat.FontSize + 2));
            }
            this.BuildCharacterAttributes(false);
        }
        /// <summary>
        /// discrease text font size
        /// </summary>
        public void TextFontSizeDiscrease() {
            // With no selection, every char shrinks.
            if (_textSelectStart >= CharacterAttributes.Count || _textSelectEnd >= CharacterAttributes.Count) {
                for (int i = 0; i < CharacterAttributes.Count; i++) {
                    var value = CharacterAttributes[i];
                    // Example: size 9 becomes 8 and size 8 stays at 8.
                    value.FontFormat.FontSize = Math.Max(8, (int)(value.FontFormat.FontSize - 2));
                }
                this.BuildCharacterAttributes(false);
                return;
            }
            for (int i = _textSelectStart; i <= _textSelectEnd; i++) {
                var item = CharacterAttributes[i];
                item.FontFormat.FontSize = Math.Max(8f, (float)(item.FontFormat.FontSize - 2));
            }
            this.BuildCharacterAttributes(false);
        }
        /// <summary>
        /// Shrinks the same way as TextFontSizeDiscrease and returns the new size, but runs no
        /// layout.
        /// </summary>
        public float? TextFontSizeDiscreases() {
            // Stays 0 when no char is changed.
            float? ret = 0f;
            if (_textSelectStart >= CharacterAttributes.Count || _textSelectEnd >= CharacterAttributes.Count) {
                for (int i = 0; i < CharacterAttributes.Count; i++) {
                    var value = CharacterAttributes[i];
                    // Returns the size last set, meaning the last char's. It returns 0 when the
                    // list is empty.
                    ret = value.FontFormat.FontSize = Math.Max(8, (int)(value.FontFormat.FontSize - 2));
                }
                return ret;
            }
            for (int i = _textSelectStart; i <= _textSelectEnd; i++) {
                var item = CharacterAttributes[i];
                ret = item.FontFormat.FontSize = Math.Max(8f, (float)(item.FontFormat.FontSize - 2));
            }
            return ret;
        }
        /// <summary>
        /// increase text font size
        /// </summary>
        private void SelectionTextFontSizeIncrease() {
            for (int i = _textSelectStart; i <= _textSelectEnd; i++) {
                var item = CharacterAttributes[i];
                var fmat = item.FontFormat;
                var size = fmat.FontSize;

                // Steps by 20% of the size, truncated. Example: 12 gives 2, so 12 becomes 14. For
                // sizes under 5 the step is 0.
                float offset = (int)(item.FontFormat.FontSize * 0.2f);
                fmat.FontSize = size + offset;
            }
            this.BuildCharacterAttributes(false);
        }
        /// <summary>
        /// discrease text font size
        /// </summary>
        public void SelectionTextFontSizeDiscrease() {
            // Shrinks each selected char by 20 percent of its size, cut to an integer, with a
            // floor of 8.
            for (int i = _textSelectStart; i <= _textSelectEnd; i++) {
                var item = CharacterAttributes[i];
                float? size = item.FontFormat.FontSize;
                // Example: 20 gives a step of 4, making 16. 9 gives a step of 1, and the floor
                // keeps it at 8.
                float offset = (int)(item.FontFormat.FontSize * 0.2f);
                size = size - offset;
                // Sizes never go below 8.
                item.FontFormat.FontSize = Math.Max(8f, size.Value);
            }
            this.BuildCharacterAttributes(false);
        }
        /// <summary>
        /// draw selection
        /// </summary>
        private void DrawSelection(Graphics g) {
            // The selection is drawn only while editing.
            if (!InEdit) return;
            // Nothing is drawn with no selection or an end out of range. Chars are grouped by row
            // so each row gets one band.
            if (_textSelectEnd < 0 || _textSelectEnd >= CharacterAttributes.Count) return;
            // Groups the selected chars by row.
            Dictionary<int, List<CharacterAttribute>> rowDic = new Dictionary<int, List<CharacterAttribute>>();
            for (int i = _textSelectStart; i <= _textSelectEnd; i++) {
                CharacterAttribute ca = CharacterAttributes[i];
                if (!rowDic.ContainsKey(ca.Row)) {
                    rowDic[ca.Row] = new List<CharacterAttribute>();
                }
                rowDic[ca.Row].Add(ca);
            }

            foreach (List<CharacterAttribute> caByRow in rowDic.Values) {
                using (GraphicsPath path = new GraphicsPath()) {
                    foreach (CharacterAttribute item in caByRow) {
                        path.AddRectangle(item.Bounds);
                    }
                    // The band's box is mapped into the rotated frame, so the highlight lines up
                    // with rotated text.
                    RectangleF drawBounds = DrawHelper.TransferRectangle(path.GetBounds(), Bounds, RotationAngle);
                    // XOR fill, so drawing it again in the same place erases it.
                    GdiHelper.DrawXORFillRect(g, Rectangle.Truncate(drawBounds), Color.Black);
                }
            }
        }

        /// <summary>
        /// draw blink cursor
        /// </summary>
        public void DrawBlinkCursor(Graphics g) {
            if (!InEdit) return;
            // The pen takes the current blink color, so a transparent phase draws nothing visible.
            Pen pen = new Pen(_blinkCursorColor, 1);
            // The caret box is the char box at the caret index, then mapped into the rotated frame
            // below.
            Rectangle rect = GetBlinkCursorBounds();
            RectangleF drawBounds = DrawHelper.TransferRectangle(rect, Bounds, RotationAngle);
            rect = Rectangle.Truncate(drawBounds);
            Point pt1, pt2;
            pt1 = pt2 = new Point();
            // The caret edge is picked by rotation and orientation. For example, 0 degrees
            // horizontal uses the left edge from top to bottom.
            switch (RotationAngle) {
                case RotationAngle.Angle_0:
                    if (Orientation == Orientation.Horizontal) {
                        pt1 = new Point(rect.Left, rect.Top);
                        pt2 = new Point(rect.Left, rect.Bottom);
                    }
                    else {
                        pt1 = new Point(rect.Right, rect.Top);
                        pt2 = new Point(rect.Left, rect.Top);
                    }
                    break;
                case RotationAngle.Angle_90:
                    if (Orientation == Orientation.Horizontal) {
                        pt1 = new Point(rect.Left, rect.Top);
                        pt2 = new Point(rect.Right, rect.Top);
                    }
                    else {
                        pt1 = new Point(rect.Right, rect.Top);
                        pt2 = new Point(rect.Right, rect.Bottom);
                    }
                    break;
                case RotationAngle.Angle_180:
                    if (Orientation == Orientation.Horizontal) {
                        pt1 = new Point(rect.Right, rect.Top);
                        pt2 = new Point(rect.Right, rect.Bottom);
                    }
                    else {
                        pt1 = new Point(rect.Left, rect.Bottom);
                        pt2 = new Point(rect.Right, rect.Bottom);
                    }
                    break;
                case RotationAngle.Angle_270:
                    if (Orientation == Orientation.Horizontal) {
                        pt1 = new Point(rect.Left, rect.Bottom);
                        pt2 = new Point(rect.Right, rect.Bottom);
                    }
                    else {
                        pt1 = new Point(rect.Left, rect.Top);
                        pt2 = new Point(rect.Left, rect.Bottom);
                    }
                    break;
            }
            // XOR drawing, so drawing the same line again removes it.
            GdiHelper.DrawXORLine(g, pen, pt1.X, pt1.Y, pt2.X, pt2.Y);
            pen.Dispose();
        }
        public Rectangle GetBlinkCursorBounds() {
            // An index past the end is moved back one. The term char is normally there, so the
            // caret is never one past the list.
            if (this.BlinkCursorPos.CharIndex >= CharacterAttributes.Count)
                this.BlinkCursorPos.CharIndex--;
            // An empty list or an index of -1 would throw here. Callers rely on the term char
            // being present.
            var item = CharacterAttributes[this.BlinkCursorPos.CharIndex];

            // A copy of the char's box that can be changed without touching the char itself.
            RectangleF rebou = item.Bounds;
            // When only the term char exists, the caret goes to the object's X.
            if (CharacterAttributes.Count <= 1) {
                rebou.X = X;
            }
            // At index 0 in vertical text, the char box is turned so the caret runs across the
            // column.
            if (BlinkCursorPos.CharIndex == 0 && _orientation == Orientation.Vertical) {
                var width = rebou.Width;
                rebou.Width = rebou.Height;
                rebou.Height = width;
            }

            return Rectangle.Truncate(rebou);
        }
        public int GetBlinkCursorWidth() {
            // Unlike GetBlinkCursorBounds, the index is not adjusted before use.
            var item = CharacterAttributes[this.BlinkCursorPos.CharIndex];
            return (int)item.Bounds.Width;
        }
        public int GetBlinkCursorHeight(){
            // Returns the height of the char box at the caret.
            var item = CharacterAttributes[this.BlinkCursorPos.CharIndex];
            return (int)item.Bounds.Height;
        }

        /// <summary>
        /// DrawLocalDeviceString passes the cached font bytes, the target bitmap and its size, the
        /// char code, the pixel height, the width scale and a one-element pen array that the call
        /// moves forward.
        /// </summary>
        [DllImport("stb_truetype.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern float RenderFontString(byte[] fontBuffer,byte[] BaseBmp, ushort BmpWidth, ushort BmpHeight, ushort Unicode, ushort CharHeight, float CharWidthScale, float[] xpos, float ypos,  byte RevTypeFlg,byte Threshold,byte Direction); 


        /// <summary>
        /// Entry points from CTextDrawer.dll. CDrawString sets up the renderer and then draws
        /// styled text on a device context.
        /// </summary>
        [DllImport("CTextDrawer.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DrawClearText(IntPtr hdc, string text, int x, int y, int fontSize);

        [DllImport("CTextDrawer.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void InitFreeTypeRenderer();

        [DllImport("CTextDrawer.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DrawChineseTextStyled(IntPtr hdc, string text, int x, int y, int fontSize,
                                                       bool bold, bool italic, bool underline);

        public static void CDrawString(Graphics g, string text, Font font, Brush brush, Point location, bool bold, bool italic, bool underline) {
            // GetHdc locks the Graphics for native drawing until ReleaseHdc runs.
            IntPtr hdc = g.GetHdc();
            try {
                // The renderer is set up on every call, and the HDC is released even if drawing
                // throws.
                InitFreeTypeRenderer();
                // The font size is passed as whole points, so fractional sizes are cut down.
                DrawChineseTextStyled(hdc, text, location.X, location.Y, (int)font.SizeInPoints,
                                      bold, italic, underline);
            }
            finally {
                // Always releases the device context, so the Graphics can be used again even after
                // a failure.
                g.ReleaseHdc(hdc);
            }
        }


        /// <summary>
        /// Shared font bytes, loaded on the first device-font draw and reused by every instance
        /// after that.
        /// </summary>
        private static byte[] ttfBuf = null;
    }
}
