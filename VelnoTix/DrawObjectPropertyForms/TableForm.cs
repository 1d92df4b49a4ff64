/*
 * A property dialog for a table drawing object. It converts between drawing units and millimetres
 * by dividing or multiplying by the drawing area's DPI. The constructors fill the size fields and
 * record their starting values, and InitViewByDrawObject loads the counts, flags, line styles and
 * the edited cell's size. SaveDrawObjectProperty writes these back in a fixed order: line settings
 * and flags, then rows and columns, then the overall size, then the edited cell's row height and
 * column width. The recorded sizes and _customGroupShown are the state that links loading to
 * saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using VelnoTix.Utils;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// Property dialog for a table: rows, columns, border, print flag, overall size and the size of
    /// the cell being edited.
    /// </summary>
    public class TableForm : BasePropertyForm
    {
        #region 自定义中使用的变量
        /// <summary>
        /// Set only by RememberInitialTableSize; SaveDrawObjectProperty resizes the table only when
        /// tabWidth or tabHeight differs from these.
        /// </summary>
        decimal _initialTabWidth;
        decimal _initialTabHeight;
        /// <summary>
        /// True only after UpdateCustomGroupBoxVisibility has found a cell in edit; saving reads it
        /// to decide whether to apply the per-cell row height and column width.
        /// </summary>
        bool _customGroupShown;
        /// <summary>
        /// A plain cast of DrawObject: it is null when DrawObject is null and throws
        /// InvalidCastException if DrawObject is not a DrawTable.
        /// </summary>
        public Vellevia.LibCore.DrawObjects.DrawTable DrawTable { get { return (DrawTable)DrawObject; } }

        /// <summary>
        /// 记录打开属性对话框时宽高的初始值，用于检测用户是否修改了宽高。
        /// </summary>
        private void RememberInitialTableSize()
        {
            // Values are captured in millimetres and compared with the current values on save to
            // detect a size edit.
            _initialTabWidth = tabWidth.Value;
            _initialTabHeight = tabHeight.Value;
        }

        #endregion
        private System.Windows.Forms.TabPage tpTable;
        private System.Windows.Forms.NumericUpDown nudRowNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudColumnNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox cbKeepSize;
        private System.Windows.Forms.GroupBox tabGroupBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown tabHeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown tabWidth;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblLineWidth;
        private System.Windows.Forms.NumericUpDown nudLineWidht;
        private CheckBox cbPrint;
        private ComboBox cmbLineStyle;
        private GroupBox CustomgroupBox;
        private Label label9;
        private NumericUpDown numericRowHeight;
        private Label label10;
        private NumericUpDown numericColumnWidth;
        private Label label11;


        /// <summary>
        /// This constructor tolerates having no active document, falling back to a DPI of 1 and to
        /// sizes 20 and 50 when DrawObject is null.
        /// </summary>
        public TableForm()
        {
            InitializeComponent();
            // The null-conditional leaves _drawArea null when no paint document is active.
            DrawArea _drawArea = MainForm.Instance.CurrentActivatedPaintDocument?.DrawArea;

            #region C 系列隐藏定位 Tab
            if (MainForm.Instance._currentPrinter == PrinterSeries.C
                || MainForm.Instance._currentPrinter == PrinterSeries.iE
                || MainForm.Instance._currentPrinter == PrinterSeries.IC)
            {
                // Setting Parent to null detaches the page from tabControlMain, which hides the
                // position tab for these series.
                tpLocation.Parent = null;

            }
            #endregion
            float dpi = _drawArea == null ? 1 : _drawArea.DPI;
            tabGroupBox.Visible = true;
            // Bounds divided by DPI gives millimetres, so DPI here means units per millimetre. For
            // example, 400 units at DPI 8 shows as 50 mm. With no drawing area, dpi is 1 and the
            // raw units are shown.
            tabWidth.Value = DrawObject == null ? 20 : (decimal)(DrawObject.Bounds.Width / dpi);
            tabHeight.Value = DrawObject == null ? 50 : (decimal)(DrawObject.Bounds.Height / dpi);
            //限定行数列数最大值
            nudColumnNum.Maximum = nudRowNum.Maximum = 40;
            // Called after the size fields are filled, so the recorded values match what the
            // dialog first shows.
            RememberInitialTableSize();
            string templateType;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out templateType);
        }

        /// <summary>
        /// Requires an active paint document, because its DrawArea is dereferenced without a null
        /// check.
        /// </summary>
        public TableForm(DrawObject drawObject)
            : base(drawObject)
        {
            InitializeComponent();
            #region C 系列隐藏定位 Tab
            if (MainForm.Instance._currentPrinter == PrinterSeries.C
                || MainForm.Instance._currentPrinter == PrinterSeries.iE
                || MainForm.Instance._currentPrinter == PrinterSeries.IC)
            {
                tpLocation.Parent = null;

            }
            #endregion
            float dpi = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
            tabGroupBox.Visible = true;
            // Clamping keeps the Value setter from throwing; for example, a 2 mm wide table shows
            // as 4, and 4 is also recorded as the initial width, so the table is not resized
            // unless the user edits the field.
            tabWidth.Value = Math.Max(tabWidth.Minimum, Math.Min(tabWidth.Maximum, (decimal)(DrawObject.Bounds.Width / dpi)));
            tabHeight.Value = Math.Max(tabHeight.Minimum, Math.Min(tabHeight.Maximum, (decimal)(DrawObject.Bounds.Height / dpi)));
            RememberInitialTableSize();

            string templateType;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out templateType);
            // The line weight must lie in 1..30, the range of nudLineWidht, or this setter throws.
            nudLineWidht.Value = Convert.ToDecimal(drawObject.FillFormat.LineWeight);
         }

        protected override void InitializeComponent2()
        {
            #region 设置默认选项卡
            // Detaching these pages leaves them out of the dialog. tpTable is taken out and
            // reinserted at index 0 so it becomes the first, selected tab.
            tpText.Parent = null;
            tpFont.Parent = null;
            tpColor.Parent = null;
            tpFill.Parent = null;
            tpDataSource.Parent = null;
            InitComponentsStatics();
            tpTable.Parent = null;
            tabControlMain.TabPages.Insert(0, tpTable);
            tabControlMain.SelectedIndex = 0;
            #endregion
        }

        /// <summary>
        /// Every step runs inside the try, so a failure at one step leaves all later controls at
        /// their previous values.
        /// </summary>
        protected override void InitViewByDrawObject()
        {
            try
            {
                base.InitViewByDrawObject();

                DrawArea _drawArea = MainForm.Instance.CurrentActivatedPaintDocument?.DrawArea;
                if (_drawArea != null && DrawObject != null)
                {
                    decimal dpiWidth = (decimal)(DrawObject.Bounds.Width / _drawArea.DPI);
                    decimal dpiHeight = (decimal)(DrawObject.Bounds.Height / _drawArea.DPI);
                    // NumericUpDown.Value throws if given a value outside Minimum..Maximum, so the
                    // size is clamped to the 4..1000 range first. Any other failure in this method
                    // is swallowed by the empty catch.
                    tabWidth.Value = Math.Max(tabWidth.Minimum, Math.Min(tabWidth.Maximum, dpiWidth));
                    tabHeight.Value = Math.Max(tabHeight.Minimum, Math.Min(tabHeight.Maximum, dpiHeight));
                }
                // Clearing first keeps the list from growing if this method runs more than once.
                cmbLineStyle.Items.Clear();
                //先添加没有线框的选项
                if (MultiLanguage.DefaultLanguage == "Chinese")
                    cmbLineStyle.Items.Add(LineStyle.None);
                // Enum.GetValues returns the members in ascending value order; the items are the
                // LineStyle values themselves, which lets SelectedItem be cast straight back on
                // save.
                foreach (LineStyle ls in Enum.GetValues(typeof(LineStyle)))
                {
                    //如果已经添加了，就不再添加
                    if ((int)ls == 1000) continue;
                    cmbLineStyle.Items.Add(ls);
                }
                // A row or column count above the control's maximum makes the setter throw, and
                // the catch then skips the flags, the line style and the per-cell group.
                nudRowNum.Value = (decimal)DrawTable.RowNum;
                nudColumnNum.Value = (decimal)DrawTable.ColumnNum;
                cbKeepSize.Checked = DrawTable.IsKeepTableBounds;
                cbPrint.Checked = DrawTable.IsPrinted;
                this.cmbLineStyle.SelectedItem = DrawObject.FillFormat.LineStyle;
                // Run last, so the per-cell group reflects the table's edit state at the moment
                // the view was filled.
                UpdateCustomGroupBoxVisibility();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 根据当前选中的单元格是否有独立尺寸，更新“行高列宽(单独)"分组的可见性及其数值。
        /// </summary>
        private void UpdateCustomGroupBoxVisibility()
        {
            // With no table, the per-cell group is hidden. Otherwise it is shown only while a cell
            // is being edited, filled with that cell's size in millimetres.
            _customGroupShown = false;
            if (DrawTable == null)
            {
                CustomgroupBox.Visible = false;
                return;
            }
            // The cell found here decides both whether the group is visible and which row and
            // column are changed on save.
            TableCell editedCell = DrawTable.GetInEditTableCell();
            if (editedCell != null)
            {
                CustomgroupBox.Visible = true;
                // These are clamped to 4..1000, the Minimum and Maximum set on numericRowHeight
                // and numericColumnWidth, because the Value setter rejects anything outside that
                // range.
                numericRowHeight.Value = Math.Max(4, Math.Min(1000, (decimal)(editedCell.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI)));
                numericColumnWidth.Value = Math.Max(4, Math.Min(1000, (decimal)(editedCell.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI)));
                _customGroupShown = true;
            }
            else
            {
                CustomgroupBox.Visible = false;
            }
        }

        /// <summary>
        /// 根据画笔工具创建一个新的画图元素赋给DrawObject，
        /// 以便在添加时调用添加方法.
        /// </summary>
        protected override void CreateNewDrawObject()
        {
            // Without a drawing area the method returns and DrawObject is left as it was.
            DrawArea _drawArea = MainForm.Instance.CurrentActivatedPaintDocument?.DrawArea;
            if (_drawArea == null) return;
            // The new table is built with the arguments 3, 2 and false, and is sized and filled
            // with cells below.
            Vellevia.LibCore.DrawObjects.DrawTable table = new Vellevia.LibCore.DrawObjects.DrawTable(3, 2, false);
            #region C 系列表格不显示文字
            if (MainForm.Instance._currentPrinter == PrinterSeries.C
               || MainForm.Instance._currentPrinter == PrinterSeries.iE
               || MainForm.Instance._currentPrinter == PrinterSeries.IC)
            {
                // Tables created for these series do not draw their text.
                table.DrawTextVisible = false;
            }
            #endregion
            //新建对象应用默认格式
            table.FontFormat = _drawArea.DefaultFontFormat.Clone();
            table.ColorFormat = _drawArea.DefaultColorFormat.Clone();
            table.FillFormat = _drawArea.DefaultFillFormat.Clone();
            //默认显示边框
            table.FillFormat.LineWeight = 2;//边框线宽默认要2
            table.FillFormat.LineStyle = LineStyle.Solid;
            //新文件的图形的区域--默认插入的大小
            Rectangle paperAvailableBounds = _drawArea.PageBackground.PaperAvailableBounds;
            // The default table fills the printable area inset by half a DPI on every side. For
            // example, at DPI 8 an area 800 wide becomes x + 4 and width 792.
            RectangleF screenDistAvalbeBounds = new RectangleF(paperAvailableBounds.X + _drawArea.DPI / 2, paperAvailableBounds.Y + _drawArea.DPI / 2,
                paperAvailableBounds.Width - _drawArea.DPI, paperAvailableBounds.Height - _drawArea.DPI);
            // Bounds are set before BuildCells, the same order SaveDrawObjectProperty uses when it
            // applies a new size.
            table.ChangeBounds(screenDistAvalbeBounds);
            table.BuildCells();

            // Assigned last, so the DrawTable property returns this fully built table.
            DrawObject = table;
        }

        /// <summary>
        /// 根据属性窗体数值更新表的行列数
        /// </summary>
        private void ChangeTableRowsColumns()
        {
            // Both values are compared before any change. For example, with 3 rows and nudRowNum
            // at 5, AddRows receives 2.
            if (nudRowNum.Value > DrawTable.RowNum)
            {
                DrawTable.AddRows((int)nudRowNum.Value - DrawTable.RowNum);
            }
            else
            {
                // The count to delete is fixed before the loop, and each pass removes the current
                // last row. When the counts are equal, nothing runs.
                int deletedRows = DrawTable.RowNum - (int)(nudRowNum.Value);
                // For example, with 5 rows and nudRowNum at 3, deletedRows is 2, and the loop
                // deletes index 4 and then index 3.
                for (int i = 0; i < deletedRows; i++)
                {
                    DrawTable.DeleteRow(DrawTable.RowNum - 1);
                }
            }
            // Columns follow the same rules as rows and are handled after them.
            if (nudColumnNum.Value > DrawTable.ColumnNum)
            {
                DrawTable.AddColumns((int)nudColumnNum.Value - DrawTable.ColumnNum);
            }
            else
            {
                int deletedColumns = DrawTable.ColumnNum - (int)(nudColumnNum.Value);
                for (int i = 0; i < deletedColumns; i++)
                {
                    DrawTable.DeleteColumn(DrawTable.ColumnNum - 1);
                }
            }
        }

        /// <summary>
        /// 修改表的大小、线宽线型
        /// </summary>
        protected override void SaveDrawObjectProperty()
        {
            DrawArea _drawArea = MainForm.Instance.CurrentActivatedPaintDocument?.DrawArea;
            // With no active drawing area, nothing is saved, not even the base properties.
            if (_drawArea == null) return;
            base.SaveDrawObjectProperty();
            // These four settings are applied before the try, so they stay in effect even if the
            // row, column or size changes below fail.
            if (cmbLineStyle.SelectedItem != null)
                DrawTable.FillFormat.LineStyle = (LineStyle)cmbLineStyle.SelectedItem;
            DrawTable.IsKeepTableBounds = cbKeepSize.Checked;
            DrawTable.IsPrinted = cbPrint.Checked;
            // The decimal value from nudLineWidht, 1..30, is stored as a float.
            DrawTable.FillFormat.LineWeight = Convert.ToSingle(nudLineWidht.Value);
            try
            {
                // The cursor is reset in finally, so a failure shown in the message box never
                // leaves the wait cursor behind.
                MainForm.Instance.Cursor = Cursors.WaitCursor;
                // Steps that have already run are not undone if a later one throws, so after the
                // message box the table may be partly changed.
                ChangeTableRowsColumns();
                // The new size is applied only if the width or height differs from the values
                // captured when the dialog opened. Otherwise the current bounds and cell layout
                // stay as they are. Row and column counts are changed first, so the BuildCells
                // that follows works on the new counts.
                if ((tabWidth.Value != _initialTabWidth) || (tabHeight.Value != _initialTabHeight))
                {
                    // X and Y are kept from the current bounds, so a resize keeps the top-left
                    // corner; for example, 50 mm at DPI 8 becomes a width of 400.
                    RectangleF rcf = DrawObject.Bounds;
                    rcf.Width = (float)tabWidth.Value * _drawArea.DPI;
                    rcf.Height = (float)tabHeight.Value * _drawArea.DPI;
                    DrawObject.ChangeBounds(rcf);
                    DrawTable.BuildCells();
                }
                // The group is visible only when a cell was in edit on opening. The cell is
                // fetched again after the row, column and size changes and checked for null before
                // use.
                if (_customGroupShown)
                {
                    TableCell editedCell = DrawTable.GetInEditTableCell();
                    if (editedCell != null)
                    {
                        // Millimetres are converted to units and truncated to int. For example,
                        // 12.5 mm at DPI 8 gives 100.
                        int rowHeight = (int)((float)numericRowHeight.Value * _drawArea.DPI);
                        int columnWidth = (int)((float)numericColumnWidth.Value * _drawArea.DPI);
                        // The cell's indexes choose which whole row and whole column receive the
                        // new sizes.
                        DrawTable.CommandSetSpecificRowHeight(editedCell.RowIndex, rowHeight);
                        DrawTable.CommandSetSpecificColumnWidth(editedCell.ColumnIndex, columnWidth);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and the dialog code carries on to the
                // finally block.
                MessageBox.Show(this, ex.Message);
            }
            finally
            {
                MainForm.Instance.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Called for each item because cmbLineStyle is OwnerDrawFixed: it draws a centred text for
        /// the None entry and a sample line for every other style.
        /// </summary>
        private void cbbLineStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can be raised with Index -1 when there is no item to draw, and Items[-1]
            // would throw.
            if (e.Index < 0) return;
            // Background and focus rectangle are drawn first, so the text or line is painted on
            // top of them.
            e.DrawBackground();
            e.DrawFocusRectangle();
            Graphics g = e.Graphics;
            object style = cmbLineStyle.Items[e.Index];
            // The 1000 entry has no DashStyle, so it is drawn as text instead of a line.
            if (style.Equals(LineStyle.None))
            {
                // This text is fixed and is not switched by MultiLanguage.
                string strNone = "（无）";
                Rectangle noneRect = e.Bounds;
                // The text rectangle is moved 3 pixels down before the string is centred in it.
                noneRect.Offset(0, 3);
                using (StringFormat strFormat = new StringFormat())
                {
                    using (Font currentFont = new Font(FontFamily.GenericSerif, 9f))
                    {
                        strFormat.Alignment = StringAlignment.Center;
                        strFormat.LineAlignment = StringAlignment.Center;
                        g.DrawString(strNone, currentFont, Brushes.Black, noneRect, strFormat);
                    }
                }
            }
            else
            {
                // Every LineStyle except 1000 is unboxed directly as a DashStyle, so those
                // LineStyle values must equal the DashStyle values they stand for.
                DashStyle dashstyle = (DashStyle)style;
                Pen pen = new Pen(Color.Black);
                pen.DashStyle = dashstyle;
                // A pattern from DashPatternManager, when there is one, replaces the one the
                // DashStyle alone would give.
                float[] pattern = DashPatternManager.GetDefaultDashPattern(dashstyle);
                if (pattern != null)
                {
                    pen.DashPattern = pattern;
                }
                // The sample line is drawn across the vertical middle of the item.
                int height = e.Bounds.Top + (e.Bounds.Bottom - e.Bounds.Top) / 2;
                g.DrawLine(pen, new Point(e.Bounds.Left, height), new Point(e.Bounds.Right, height));
                // The pen is created for each item and disposed once its line is drawn.
                pen.Dispose();
            }
        }

        private void nudRowNum_ValueChanged(object sender, EventArgs e)
        {
            if (this.nudRowNum.Value > this.nudRowNum.Maximum)
            {
                this.nudRowNum.Value = this.nudRowNum.Maximum;
            }
        }

        private void nudColumnNum_ValueChanged(object sender, EventArgs e)
        {
            if (this.nudColumnNum.Value > this.nudColumnNum.Maximum)
            {
                this.nudColumnNum.Value = this.nudColumnNum.Maximum;
            }
        }

        /// <summary>
        /// Load runs before the form is first shown, after the constructor has filled every
        /// control.
        /// </summary>
        private void TableForm_Load(object sender, EventArgs e)
        {
            // The helper receives this form's non-public instance fields, which is where the
            // designer keeps its controls.
            ControlDpiHelper _layout = new ControlDpiHelper(this.Controls, this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));  //获取指定类的指定字段属性
            _layout.EditControl();
        }

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's cleanup runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tpTable = new System.Windows.Forms.TabPage();
            this.cmbLineStyle = new System.Windows.Forms.ComboBox();
            this.cbPrint = new System.Windows.Forms.CheckBox();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.nudLineWidht = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabGroupBox = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabHeight = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.tabWidth = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.cbKeepSize = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.nudColumnNum = new System.Windows.Forms.NumericUpDown();
            this.nudRowNum = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CustomgroupBox = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numericRowHeight = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numericColumnWidth = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.tpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).BeginInit();
            this.tpTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineWidht)).BeginInit();
            this.tabGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumnNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowNum)).BeginInit();
            this.CustomgroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRowHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericColumnWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpTable);
            this.tabControlMain.Size = new System.Drawing.Size(457, 447);
            this.tabControlMain.Controls.SetChildIndex(this.tpTable, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpColor, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFill, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFont, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpText, 0);
            // 
            // tpFont
            // 
            this.tpFont.Size = new System.Drawing.Size(449, 421);
            // 
            // tpFill
            // 
            this.tpFill.Size = new System.Drawing.Size(449, 421);
            // 
            // tpColor
            // 
            this.tpColor.Size = new System.Drawing.Size(449, 421);
            // 
            // tpLocation
            // 
            this.tpLocation.Size = new System.Drawing.Size(449, 421);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(388, 462);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(309, 462);
            // 
            // tpText
            // 
            this.tpText.Size = new System.Drawing.Size(449, 421);
            // 
            // tpTable
            // 
            this.tpTable.AccessibleName = "表格";
            this.tpTable.Controls.Add(this.CustomgroupBox);
            this.tpTable.Controls.Add(this.cmbLineStyle);
            this.tpTable.Controls.Add(this.cbPrint);
            this.tpTable.Controls.Add(this.lblLineWidth);
            this.tpTable.Controls.Add(this.nudLineWidht);
            this.tpTable.Controls.Add(this.label8);
            this.tpTable.Controls.Add(this.label7);
            this.tpTable.Controls.Add(this.tabGroupBox);
            this.tpTable.Controls.Add(this.cbKeepSize);
            this.tpTable.Controls.Add(this.pictureBox2);
            this.tpTable.Controls.Add(this.pictureBox1);
            this.tpTable.Controls.Add(this.nudColumnNum);
            this.tpTable.Controls.Add(this.nudRowNum);
            this.tpTable.Location = new System.Drawing.Point(4, 22);
            this.tpTable.Margin = new System.Windows.Forms.Padding(2);
            this.tpTable.Name = "tpTable";
            this.tpTable.Padding = new System.Windows.Forms.Padding(2);
            this.tpTable.Size = new System.Drawing.Size(449, 421);
            this.tpTable.TabIndex = 7;
            this.tpTable.Text = "表格";
            this.tpTable.UseVisualStyleBackColor = true;
            // 
            // cmbLineStyle
            // 
            this.cmbLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineStyle.DropDownWidth = 150;
            this.cmbLineStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbLineStyle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbLineStyle.FormattingEnabled = true;
            this.cmbLineStyle.ItemHeight = 20;
            this.cmbLineStyle.Location = new System.Drawing.Point(219, 156);
            this.cmbLineStyle.Margin = new System.Windows.Forms.Padding(2);
            this.cmbLineStyle.Name = "cmbLineStyle";
            this.cmbLineStyle.Size = new System.Drawing.Size(98, 26);
            this.cmbLineStyle.TabIndex = 35;
            this.cmbLineStyle.Visible = false;
            this.cmbLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbbLineStyle_DrawItem);
            // 
            // cbPrint
            // 
            this.cbPrint.AccessibleName = "打印";
            this.cbPrint.Checked = true;
            this.cbPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrint.Location = new System.Drawing.Point(375, 150);
            this.cbPrint.Margin = new System.Windows.Forms.Padding(2);
            this.cbPrint.Name = "cbPrint";
            this.cbPrint.Size = new System.Drawing.Size(60, 38);
            this.cbPrint.TabIndex = 34;
            this.cbPrint.Text = "打印";
            this.cbPrint.UseVisualStyleBackColor = true;
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.AccessibleName = "线框粗细";
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.Location = new System.Drawing.Point(25, 162);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(53, 12);
            this.lblLineWidth.TabIndex = 33;
            this.lblLineWidth.Text = "线框粗细";
            // 
            // nudLineWidht
            // 
            this.nudLineWidht.Location = new System.Drawing.Point(117, 158);
            this.nudLineWidht.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudLineWidht.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLineWidht.Name = "nudLineWidht";
            this.nudLineWidht.Size = new System.Drawing.Size(84, 21);
            this.nudLineWidht.TabIndex = 32;
            this.nudLineWidht.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AccessibleName = "列数:";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 85);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 31;
            this.label8.Text = "列数:";
            // 
            // label7
            // 
            this.label7.AccessibleName = "行数:";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 38);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 30;
            this.label7.Text = "行数:";
            // 
            // tabGroupBox
            // 
            this.tabGroupBox.AccessibleName = "尺寸";
            this.tabGroupBox.Controls.Add(this.label4);
            this.tabGroupBox.Controls.Add(this.tabHeight);
            this.tabGroupBox.Controls.Add(this.label5);
            this.tabGroupBox.Controls.Add(this.tabWidth);
            this.tabGroupBox.Controls.Add(this.label6);
            this.tabGroupBox.Location = new System.Drawing.Point(11, 186);
            this.tabGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.tabGroupBox.Name = "tabGroupBox";
            this.tabGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.tabGroupBox.Size = new System.Drawing.Size(424, 82);
            this.tabGroupBox.TabIndex = 29;
            this.tabGroupBox.TabStop = false;
            this.tabGroupBox.Text = "尺寸";
            this.tabGroupBox.Visible = false;
            this.tabGroupBox.Controls.SetChildIndex(this.label6, 0);
            this.tabGroupBox.Controls.SetChildIndex(this.tabWidth, 0);
            this.tabGroupBox.Controls.SetChildIndex(this.label5, 0);
            this.tabGroupBox.Controls.SetChildIndex(this.tabHeight, 0);
            this.tabGroupBox.Controls.SetChildIndex(this.label4, 0);
            // 
            // label4
            // 
            this.label4.AccessibleName = "mm";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(164, 35);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 27;
            this.label4.Text = "mm";
            // 
            // tabHeight
            // 
            this.tabHeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tabHeight.Location = new System.Drawing.Point(281, 31);
            this.tabHeight.Margin = new System.Windows.Forms.Padding(2);
            this.tabHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.tabHeight.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.tabHeight.Name = "tabHeight";
            this.tabHeight.Size = new System.Drawing.Size(90, 23);
            this.tabHeight.TabIndex = 25;
            this.tabHeight.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AccessibleName = "高度(&H):";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(225, 35);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 24;
            this.label5.Text = "高度(&H):";
            // 
            // tabWidth
            // 
            this.tabWidth.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tabWidth.Location = new System.Drawing.Point(70, 31);
            this.tabWidth.Margin = new System.Windows.Forms.Padding(2);
            this.tabWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.tabWidth.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.tabWidth.Name = "tabWidth";
            this.tabWidth.Size = new System.Drawing.Size(90, 23);
            this.tabWidth.TabIndex = 23;
            this.tabWidth.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AccessibleName = "宽度(&W):";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 35);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "宽度(&W):";
            // 
            // cbKeepSize
            // 
            this.cbKeepSize.AccessibleName = "当行数列数改变时保持表格尺寸不变(&K)";
            this.cbKeepSize.Checked = true;
            this.cbKeepSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKeepSize.Location = new System.Drawing.Point(27, 121);
            this.cbKeepSize.Margin = new System.Windows.Forms.Padding(2);
            this.cbKeepSize.Name = "cbKeepSize";
            this.cbKeepSize.Size = new System.Drawing.Size(348, 38);
            this.cbKeepSize.TabIndex = 6;
            this.cbKeepSize.Text = "当行数列数改变时保持表格尺寸不变(&K)";
            this.cbKeepSize.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::VelnoTix.Properties.Resources._32x32_列数;
            this.pictureBox2.Location = new System.Drawing.Point(219, 30);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 26);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::VelnoTix.Properties.Resources._32x32_行数;
            this.pictureBox1.Location = new System.Drawing.Point(219, 77);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 26);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // nudColumnNum
            // 
            this.nudColumnNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudColumnNum.Location = new System.Drawing.Point(117, 78);
            this.nudColumnNum.Margin = new System.Windows.Forms.Padding(2);
            this.nudColumnNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudColumnNum.Name = "nudColumnNum";
            this.nudColumnNum.Size = new System.Drawing.Size(90, 25);
            this.nudColumnNum.TabIndex = 3;
            this.nudColumnNum.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // nudRowNum
            // 
            this.nudRowNum.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudRowNum.Location = new System.Drawing.Point(117, 31);
            this.nudRowNum.Margin = new System.Windows.Forms.Padding(2);
            this.nudRowNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRowNum.Name = "nudRowNum";
            this.nudRowNum.Size = new System.Drawing.Size(90, 25);
            this.nudRowNum.TabIndex = 1;
            this.nudRowNum.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AccessibleName = "mm";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(374, 35);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "mm";
            // 
            // label2
            // 
            this.label2.AccessibleName = "列数(&C):";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "列数(&C):";
            // 
            // label1
            // 
            this.label1.AccessibleName = "行数(&R):";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "行数(&R):";
            // 
            // CustomgroupBox
            // 
            this.CustomgroupBox.AccessibleName = "行高列宽(单独)";
            this.CustomgroupBox.Controls.Add(this.label9);
            this.CustomgroupBox.Controls.Add(this.numericRowHeight);
            this.CustomgroupBox.Controls.Add(this.label10);
            this.CustomgroupBox.Controls.Add(this.numericColumnWidth);
            this.CustomgroupBox.Controls.Add(this.label11);
            this.CustomgroupBox.Location = new System.Drawing.Point(11, 288);
            this.CustomgroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.CustomgroupBox.Name = "CustomgroupBox";
            this.CustomgroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.CustomgroupBox.Size = new System.Drawing.Size(424, 82);
            this.CustomgroupBox.TabIndex = 36;
            this.CustomgroupBox.TabStop = false;
            this.CustomgroupBox.Text = "行高列宽(单独)";
            this.CustomgroupBox.Visible = false;
            // 
            // label9
            // 
            this.label9.AccessibleName = "mm";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(164, 35);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 27;
            this.label9.Text = "mm";
            // 
            // numericRowHeight
            // 
            this.numericRowHeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numericRowHeight.Location = new System.Drawing.Point(281, 31);
            this.numericRowHeight.Margin = new System.Windows.Forms.Padding(2);
            this.numericRowHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericRowHeight.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericRowHeight.Name = "numericRowHeight";
            this.numericRowHeight.Size = new System.Drawing.Size(90, 23);
            this.numericRowHeight.TabIndex = 25;
            this.numericRowHeight.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AccessibleName = "高度:";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(225, 35);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 24;
            this.label10.Text = "高度:";
            // 
            // numericColumnWidth
            // 
            this.numericColumnWidth.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numericColumnWidth.Location = new System.Drawing.Point(70, 31);
            this.numericColumnWidth.Margin = new System.Windows.Forms.Padding(2);
            this.numericColumnWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericColumnWidth.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericColumnWidth.Name = "numericColumnWidth";
            this.numericColumnWidth.Size = new System.Drawing.Size(90, 23);
            this.numericColumnWidth.TabIndex = 23;
            this.numericColumnWidth.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AccessibleName = "宽度:";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 35);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "宽度:";
            // 
            // TableForm
            // 
            this.AccessibleName = "表格";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(468, 495);
            this.MinimumSize = new System.Drawing.Size(367, 406);
            this.Name = "TableForm";
            this.Text = "表格";
            this.Load += new System.EventHandler(this.TableForm_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.tpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).EndInit();
            this.tpTable.ResumeLayout(false);
            this.tpTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineWidht)).EndInit();
            this.tabGroupBox.ResumeLayout(false);
            this.tabGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumnNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowNum)).EndInit();
            this.CustomgroupBox.ResumeLayout(false);
            this.CustomgroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRowHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericColumnWidth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
