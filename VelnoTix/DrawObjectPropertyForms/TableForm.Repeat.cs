/*
 * Edits a table drawing object in a tabbed property dialog. Setup hides the unrelated tabs and
 * puts the table tab first. It then fills the line-style list and loads rows, columns, flags and
 * line weight from the table. On save, the values are written back, and the table grows or shrinks
 * to the requested row and column counts. For the GM487 and GM7130 printer series, the location
 * tab is removed, a width and height group is shown instead, and both values are converted through
 * the draw area's DPI.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VelnoTix.Utils;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.Utils.Ex;

namespace VelnoTix.DrawObjectPropertyForms
{
    partial class TableForm : BasePropertyForm
    {
        #region 属性

        /// <summary>
        /// This casts the base DrawObject, so it throws if the object is not a DrawTable and
        /// returns null when there is no object.
        /// </summary>
        public DrawTable DrawTable => (DrawTable)DrawObject;



        #endregion

        #region 构造

        public TableForm()
        {
            InitializeComponent();

            // For these two printer series, size is edited in the width and height group instead
            // of the location tab. The values shown are the bounds divided by DPI. For example, a
            // width of 160 at DPI 8 shows as 20.
            if (MainForm.Instance._currentPrinter == PrinterSeries.GM487 || MainForm.Instance._currentPrinter == PrinterSeries.GM7130)
            {
                tpLocation.Parent = null;
                tabGroupBox.Visible = true;

                if (DrawObject == null)
                {
                    tabWidth.Value = 20;
                    tabHeight.Value = 50;

                }
                else
                {
                    tabWidth.Value = (decimal)(DrawObject.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                    tabHeight.Value = (decimal)(DrawObject.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                }
            }

            // Caps both count spinners at 20. The constructor that takes a draw object does not
            // set this cap.
            nudColumnNum.Maximum = nudRowNum.Maximum = 20;

            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
        }

        public TableForm(DrawObject drawObject)
            : base(drawObject)
        {
            InitializeComponent();
            if (MainForm.Instance._currentPrinter == PrinterSeries.GM487 || MainForm.Instance._currentPrinter == PrinterSeries.GM7130)
            {
                tpLocation.Parent = null;
                tabGroupBox.Visible = true;

                if (DrawObject == null)
                {
                    tabWidth.Value = 20;
                    tabHeight.Value = 50;

                }
                else
                {
                    // Clamps to the spinner's range of 4 to 1000, because setting Value outside
                    // Minimum..Maximum throws. For example, a computed 2 becomes 4.
                    tabWidth.Value = Math.Max(tabWidth.Minimum, Math.Min(tabWidth.Maximum, (decimal)(DrawObject.Bounds.Width / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI)));
                    tabHeight.Value = Math.Max(tabHeight.Minimum, Math.Min(tabHeight.Maximum, (decimal)(DrawObject.Bounds.Height / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI)));
                }
            }

            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);

            // The spinner accepts only 1 to 30, so the object's line weight has to fall in that
            // range.
            nudLineWidht.Value = Convert.ToDecimal(drawObject.FillFormat.LineWeight);
        }

        #endregion
        #region 公共方法
        /// <summary>
        /// Setting Parent to null removes a page from the tab control. The table page is detached
        /// and then inserted at index 0, so it becomes the first and selected tab.
        /// </summary>
        protected override void InitializeComponent2()
        {
            tpText.Parent = null;
            tpFont.Parent = null;
            tpColor.Parent = null;
            tpFill.Parent = null;
            tpDataSource.Parent = null;

            InitComponentsStatics();

            tpTable.Parent = null;
            this.tabControlMain.TabPages.Insert(0, tpTable);
            this.tabControlMain.SelectedIndex = 0;
        }

        protected override void InitViewByDrawObject()
        {
            try
            {
                base.InitViewByDrawObject();
                cmbLineStyle.Items.Clear();
                // The None entry is offered only when the language is "Chinese". All other
                // LineStyle values follow in enum order.
                if (MultiLanguage.DefaultLanguage == "Chinese")
                    cmbLineStyle.Items.Add(LineStyle.None);
                foreach (LineStyle lineStyle in Enum.GetValues(typeof(LineStyle)))
                {
                    if (lineStyle == LineStyle.None)
                        continue;
                    cmbLineStyle.Items.Add(lineStyle);
                }
                // A count outside a spinner's range throws here. The empty catch then skips the
                // remaining assignments, so the rest of the view keeps its designer defaults.
                nudRowNum.Value = DrawTable.RowNum;
                nudColumnNum.Value = DrawTable.ColumnNum;

                cbKeepSize.Checked = DrawTable.IsKeepTableBounds;
                cbPrint.Checked = DrawTable.IsPrinted;

                cmbLineStyle.SelectedItem = DrawObject.FillFormat.LineStyle;
            }
            catch (Exception)
            {
            }
        }

        protected override void CreateNewDrawObject()
        {
            DrawArea drawArea = MainForm.Instance.CurrentActivatedPaintDocument?.DrawArea;
            if (drawArea == null)
                return;
            DrawTable table = new DrawTable(3, 2);
            if (MainForm.Instance._currentPrinter == PrinterSeries.GM487 || MainForm.Instance._currentPrinter == PrinterSeries.GM7130)
            {
                table.DrawTextVisible = false;
            }
            table.FontFormat = drawArea.DefaultFontFormat.Clone();
            table.ColorFormat = drawArea.DefaultColorFormat.Clone();
            table.FillFormat = drawArea.DefaultFillFormat.Clone();
            table.FillFormat.LineWeight = 2;
            table.FillFormat.LineStyle = LineStyle.Solid;

            Rectangle availBounds = drawArea.PageBackground.PaperAvailableBounds;
            // Insets the table by half a DPI unit on each side of the printable area. For example,
            // with an area of (0,0,400,300) and DPI 8, the bounds become (4,4,392,292).
            RectangleF bounds = new RectangleF(availBounds.X + drawArea.DPI / 2, availBounds.Y + drawArea.DPI / 2, availBounds.Width - drawArea.DPI, availBounds.Height - drawArea.DPI);

            table.ChangeBounds(bounds);
            table.BuildCells();

            DrawObject = table;
        }

        /// <summary>
        /// Missing rows or columns are added in one call. Surplus ones are removed one at a time
        /// from the last index, which is read again on each pass. For example, with 5 rows and a
        /// request for 3, indexes 4 and then 3 are deleted. Equal counts change nothing.
        /// </summary>
        private void ChangeTableRowsColumns()
        {
            if (nudRowNum.Value > DrawTable.RowNum)
            {
                int addCount = (int)nudRowNum.Value - DrawTable.RowNum;
                DrawTable.AddRows(addCount);
            }
            else
            {
                int deleteCount = DrawTable.RowNum - (int)nudRowNum.Value;
                for (int i = 0; i < deleteCount; i++)
                {
                    DrawTable.DeleteRow(DrawTable.RowNum - 1);
                }
            }

            if (nudColumnNum.Value > DrawTable.ColumnNum)
            {
                int addCount = (int)nudColumnNum.Value - DrawTable.ColumnNum;
                DrawTable.AddColumns(addCount);
            }
            else
            {
                int deleteCount = DrawTable.ColumnNum - (int)nudColumnNum.Value;
                for (int i = 0; i < deleteCount; i++)
                {
                    DrawTable.DeleteColumn(DrawTable.ColumnNum - 1);
                }
            }
        }

        protected override void SaveDrawObjectProperty()
        {
            DrawArea drawArea = MainForm.Instance.CurrentActivatedPaintDocument?.DrawArea;
            if (drawArea == null)
                return;
            if (MainForm.Instance._currentPrinter == PrinterSeries.GM487 || MainForm.Instance._currentPrinter == PrinterSeries.GM7130)
            {
                // Location is taken straight from the X and Y spinners. Size is the width and
                // height multiplied by DPI and truncated to whole numbers, so 20 at DPI 8 gives
                // 160.
                Point location = new Point((int)nudX.Value, (int)nudY.Value);
                Size size = new Size((int)((float)tabWidth.Value * drawArea.DPI), (int)((float)tabHeight.Value * drawArea.DPI));
                Rectangle tabBounds = new Rectangle(location, size);
                DrawObject.ChangeBounds(tabBounds);
                DrawObject.ChangeRotationAngle(PreviewDrawText.RotationAngle);
            }

            // The base save runs after the bounds are set and before the table-specific fields are
            // written.
            base.SaveDrawObjectProperty();

            // If nothing is selected in the list, the current line style is kept.
            if (cmbLineStyle.SelectedItem != null)
                DrawTable.FillFormat.LineStyle = (LineStyle)cmbLineStyle.SelectedItem;
            DrawTable.IsKeepTableBounds = cbKeepSize.Checked;
            DrawTable.IsPrinted = cbPrint.Checked;
            DrawTable.FillFormat.LineWeight = Convert.ToSingle(nudLineWidht.Value);
            // Resizing can take a while, so the main window shows a wait cursor. Any failure is
            // reported in a message box, and the cursor is always restored.
            try
            {
                MainForm.Instance.Cursor = Cursors.WaitCursor;
                ChangeTableRowsColumns();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
            finally
            {
                MainForm.Instance.Cursor = Cursors.Default;
            }
        }

        #endregion
        #region 事件处理
        private void cbbLineStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index means there is no item to draw.
            if (e.Index < 0)
                return;

            e.DrawBackground();
            e.DrawFocusRectangle();

            Graphics graphics = e.Graphics;
            object item = cmbLineStyle.Items[e.Index];
            // None is drawn as centred text, shifted 3 pixels down. Every other style is drawn as
            // a sample line.
            if (item.Equals(LineStyle.None))
            {
                string text = "（无）";
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                Rectangle textRectangle = e.Bounds;
                textRectangle.Offset(0, 3);
                graphics.DrawString(text, new Font(FontFamily.GenericSerif, 9), Brushes.Black, textRectangle, sf);
            }
            else
            {
                // The boxed LineStyle is unboxed as a DashStyle, so each LineStyle value must
                // share its number with the matching DashStyle.
                var dashStyle = (System.Drawing.Drawing2D.DashStyle)item;
                var pen = new Pen(Color.Black);
                pen.DashStyle = dashStyle;
                // If no pattern comes back, the pen keeps the standard look for its DashStyle.
                float[] pattern = DashPatternManager.GetDefaultDashPattern(dashStyle, 2);
                if (pattern != null)
                {
                    pen.DashPattern = pattern;
                }
                // This is the vertical centre of the item. For example, a top of 20 and a bottom
                // of 40 give 30.
                int middle = e.Bounds.Top + (e.Bounds.Bottom - e.Bounds.Top) / 2;
                graphics.DrawLine(pen, new Point(e.Bounds.Left, middle), new Point(e.Bounds.Right, middle));
                pen.Dispose();
            }
        }

        private void nudRowNum_ValueChanged(object sender, EventArgs e)
        {
            // Caps the row count at the spinner's Maximum.
            if (nudRowNum.Value > nudRowNum.Maximum)
            {
                nudRowNum.Value = nudRowNum.Maximum;
            }
        }

        private void nudColumnNum_ValueChanged(object sender, EventArgs e)
        {
            // Caps the column count at the spinner's Maximum.
            if (nudColumnNum.Value > nudColumnNum.Maximum)
            {
                nudColumnNum.Value = nudColumnNum.Maximum;
            }
        }


        private void TableForm_Load(object sender, EventArgs e)
        {
            // Passes the form's controls and its non-public instance fields, which hold the
            // designer's controls, to ControlDpiHelper. EditControl then applies the helper's
            // changes.
            ControlDpiHelper controlDpiHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic));
            controlDpiHelper.EditControl();
        }

        #endregion
    }
}
