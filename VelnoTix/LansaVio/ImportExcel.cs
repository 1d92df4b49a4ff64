/*
 * Loads a spreadsheet file with ExcelDataReader and shows the first 10 rows of a chosen sheet in a
 * grid, with a row-number column in front and a tick box drawn in each data column header. A file
 * choice or the form's Load event calls ExcelForm_Load, which clears the old data columns and
 * calls DataBounding. DataBounding reads up to 3 sheets of 100 rows and 20 columns through
 * ReadFromExcelStream, fills the sheet list and adds one grid column per data column. SetData then
 * numbers the rows, binds one page through LayPage and rebuilds cells and headers in
 * UpdateCellType. The ticked header names go into ShareMemery.PrintExcel.ColumnName and the loaded
 * rows into ShareMemery.PrintExcel.ExcelData, which the two import buttons hand to the active
 * paint document before closing. IsEXEIng stops a load, sheet switch or import from starting while
 * another one is running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ExcelDataReader;
using NLog;
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.Forms;
using VelnoTix.Global;
using Vellevia.LibCore;
using Vellevia.LibCore.Enums;
using VelnoTix.LansaVio;
using Vellevia.LibCore.CloudModels;
using VelnoTix.Properties;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.MultiLanguage;

namespace VelnoTix.LansaVio
{
    public partial class ImportExcel : FrmBase
    {
        /// <summary>
        /// Runs InitializeComponent before anything that touches controls. Language loading comes
        /// before headerName is translated, so the row-number caption used later by
        /// AddSeriNumToDataTable is already in the current language.
        /// </summary>
        public ImportExcel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            InitializeComponent();

            FontSizUtil fsu = new FontSizUtil();
            fsu.FontSizeFormStyle(this);

            this.btnPageBottom.MouseEffecting += BtnPage_MouseEffecting;
            this.btnPageBottom.MouseEffected += BtnPage_MouseEffected;
            this.btnPageFirst.MouseEffecting += BtnPage_MouseEffecting;
            this.btnPageFirst.MouseEffected += BtnPage_MouseEffected;
            this.btnPageLast.MouseEffecting += BtnPage_MouseEffecting;
            this.btnPageLast.MouseEffected += BtnPage_MouseEffected;
            this.btnPageTop.MouseEffecting += BtnPage_MouseEffecting;
            this.btnPageTop.MouseEffected += BtnPage_MouseEffected;

            Vellevia.LibCore.Lansavio.MultiLanguage.LoadLanguage(this, Vellevia.LibCore.Lansavio.MultiLanguage.DefaultLanguage, out _);
            headerName = Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText(headerName);
            // These icon lists are in the same order as the designer's Btns entries: bar-code
            // image first, QR-code image second.
            btnImportCode.Icons = new List<Image>() { Resources.ktBarCodeIcon, Resources.ktQRCodeIcon };
            btnImportCode.IconSelects = new List<Image>() { Resources.ktBarCodeIconSelect, Resources.ktQRCodeIconSelect };

            // Sizes the file button to its measured caption plus 20 px. For example, a caption 79
            // px wide gives a 99 px button. The Graphics object is disposed right after measuring.
            Graphics g = this.btnFilePath.CreateGraphics();
            int w = ControlHelper.GetStringWidth(btnFilePath.BtnText, g, btnFilePath.BtnFont);
            this.btnFilePath.Width = w + 20;
            g.Dispose();
            this.InitFormMove(this.labelTop);
            IsEXEIng = false;
            // Keeps the most recently constructed form for the static Instance property.
            _instance = this;
        }
        #region field
        /// <summary>
        /// 解析到的Table
        /// </summary>
        public DataTable mainDataTable;

        /// <summary>
        /// Set to true and then false around the DataBounding call in ExcelForm_Load.
        /// </summary>
        private bool IsPostBack = true;

        /// <summary>
        /// 是否已经上传过文件。
        /// </summary>
        public bool IsSaveExcel = false;
        /// <summary>
        /// Busy flag. The file button, the sheet switch and both import buttons return at once
        /// while it is true, and each of them sets it for the length of its own work.
        /// </summary>
        public bool IsEXEIng = false;

        // 行号前头文字
        private string headerName = "行号";
        /// <summary>
        /// Paging state. PageIndex is 1-based, PageSize is reset to 10 by every paging handler, and
        /// TotalCount holds the page count last computed by LayPage.
        /// </summary>
        int PageIndex = 1;
        int PageSize = 10;
        int TotalCount = 0;
        /// <summary>
        /// Assigned in the constructor, so Instance returns the last form created, even after that
        /// form is closed.
        /// </summary>
        private static ImportExcel _instance;
        #endregion

        #region 自定义事件
        /// <summary>
        /// Carries a header tick box's new state and its column index. Both default to unchecked
        /// and -1.
        /// </summary>
        public class DatagridviewCheckboxHeaderEventArgs : EventArgs
        {
            public DatagridviewCheckboxHeaderEventArgs()
            {
                CheckedState = false;
                CellIndex = -1;
            }

            public bool CheckedState { get; set; }
            public int CellIndex { get; set; }
        }
        /// <summary>
        /// Column header cell that draws a tick box to the left of the header text. Its checked
        /// state is read from, and written to, the shared ShareMemery.PrintExcel.ColumnName list of
        /// header texts. UpdateCellType installs a new instance on every rebind, so the list, not
        /// the cell, holds the selection across pages.
        /// </summary>
        private class DatagridviewCheckboxHeaderCell : DataGridViewColumnHeaderCell
        {
            public event DatagridviewcheckboxHeaderEventHander OnCheckBoxClicked;
            private Boolean _checked = false;
            private Point _cellLocation = new Point();
            private Point checkBoxLocation;
            private Size checkBoxSize;
            private DocumentFormat.OpenXml.Office2013.PowerPoint.Roaming.Value _value = new DocumentFormat.OpenXml.Office2013.PowerPoint.Roaming.Value();
            private CheckBoxState _cbState = CheckBoxState.UncheckedNormal;

            protected override void Paint(Graphics graphics,
                                Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                                DataGridViewElementStates dataGridViewElementState, object value,
                                object formattedValue, string errorText,
                                DataGridViewCellStyle cellStyle,
                                DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                DataGridViewPaintParts paintParts)
            {
                // Call the base class method to paint the default cell appearance.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                    dataGridViewElementState, value,
                    formattedValue, errorText, cellStyle,
                    advancedBorderStyle, paintParts);
                // Places the glyph 4 px from the cell's left edge and centres it vertically. For
                // example, a 25 px header with a 13 px glyph gives a top of 12 - 6 = 6 px below
                // the cell top. UpdateCellType adds 13 px of left padding so the header text
                // clears it.
                Point p = new Point();
                Size s = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
                p.X = cellBounds.Location.X + 4;
                p.Y = cellBounds.Location.Y + (cellBounds.Height / 2) - (s.Height / 2);
                _cellLocation = cellBounds.Location;
                checkBoxLocation = p;
                checkBoxSize = s;
                // Paint can only set _checked to true when this header's text is in the shared
                // list. Clearing it happens only in OnMouseClick.
                if (ShareMemery.PrintExcel.ColumnName != null && ShareMemery.PrintExcel.ColumnName.Count > 0)
                {
                    for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++)
                    {
                        if (ShareMemery.PrintExcel.ColumnName[i] == value.ToString())
                        {
                            _checked = true;
                        }
                    }
                }
                if (_checked) _cbState = CheckBoxState.CheckedNormal; else _cbState = CheckBoxState.UncheckedNormal;
                // A column headed with the literal 打印份数 gets no tick box drawn, although clicking
                // it still toggles the state.
                if (value.ToString() != "打印份数")
                {
                    CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, _cbState);
                }
            }
            /// <summary>
            /// Flips the local state, then makes the shared list match it. When checked, the header
            /// text is added. When unchecked, it is removed if present.
            /// </summary>
            protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
            {
                _checked = !_checked;
                DatagridviewCheckboxHeaderEventArgs ea = new DatagridviewCheckboxHeaderEventArgs()
                {
                    CheckedState = _checked,
                    CellIndex = e.ColumnIndex
                };
                // The shared list can be null, for example after a sheet switch nulls it, so it is
                // created on first use.
                if (ShareMemery.PrintExcel.ColumnName == null) ShareMemery.PrintExcel.ColumnName = new List<string>();
                if (_checked)
                {
                    ShareMemery.PrintExcel.ColumnName.Add(DataGridView.Columns[e.ColumnIndex].HeaderCell.Value.ToString());
                }
                else
                {
                    if (ShareMemery.PrintExcel.ColumnName.Contains(DataGridView.Columns[e.ColumnIndex].HeaderCell.Value.ToString()))
                    {
                        ShareMemery.PrintExcel.ColumnName.Remove(DataGridView.Columns[e.ColumnIndex].HeaderCell.Value.ToString());
                    }
                    else
                    {
                        ea.CheckedState = false;
                        ea.CellIndex = e.ColumnIndex;
                    }
                }
                object o = new object();
                // The event is raised, and the cell invalidated, only when a handler is attached.
                // The sender passed is a fresh object, not this cell.
                if (this.OnCheckBoxClicked != null)
                {
                    this.OnCheckBoxClicked(o, ea);
                    this.DataGridView.InvalidateCell(this);
                }
            }
        }

        public delegate void DatagridviewcheckboxHeaderEventHander(object sender, DatagridviewCheckboxHeaderEventArgs e); //定义事件代理函数类型 
        #endregion
        #region Excel"导入"
        /// <summary>
        ///  设置表格
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="isConnect"></param>
        internal void SetData(DataTable dataTable, bool isConnect)
        {
            // Any exception here is swallowed, so a failed bind leaves the grid as it was. Null
            // input and tables without rows return before anything changes.
            try
            {
                if (dataTable == null) return;
                if (dataTable.Rows.Count < 1) return;
                // Prefixes the table with the numbered serialNumber column. The result is the
                // whole dataset that LayPage slices into pages.
                mainDataTable = AddSeriNumToDataTable(dataTable);
                this.dataGridViewList.DataSource = LayPage();
                // Must run after DataSource is set. Binding rebuilds every row from the column
                // templates, which are tick-box cells.
                UpdateCellType();
                // Turns off header-click sorting on every column except one named CheckBoxColumn
                // at index 0. A sort click would reorder only the current page.
                for (int i = 0; i < dataGridViewList.Columns.Count; i++)
                {
                    if (dataGridViewList.Columns[i].Name == "CheckBoxColumn" && dataGridViewList.Columns[i].Index == 0)
                    { }
                    else
                        dataGridViewList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // Publishes the full numbered table, row-number column included, as the shared
                // import data.
                Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData = mainDataTable;
                RefreshMain();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Turns each data column's header into a tick-box header and each of its body cells into a
        /// text cell that keeps its value. The columns start at index 1 so the serialNumber column
        /// at 0 is left alone. The first column that is not a DataGridViewCheckBoxColumn ends the
        /// whole pass, not just that column. Exceptions are swallowed.
        /// </summary>
        private void UpdateCellType()
        {
            try
            {
                for (int i = 1; i < dataGridViewList.Columns.Count; i++)
                {
                    DatagridviewCheckboxHeaderCell ch = new DatagridviewCheckboxHeaderCell();
                    DataGridViewCheckBoxColumn col = dataGridViewList.Columns[i] as DataGridViewCheckBoxColumn;
                    if (col == null) return;
                    col.HeaderCell = (DataGridViewColumnHeaderCell)ch;
                    // Adds 21 to the column's fill weight and gives the header 13 px of left
                    // padding to make room for the glyph drawn by DatagridviewCheckboxHeaderCell.
                    dataGridViewList.Columns[i].FillWeight = 21f + dataGridViewList.Columns[i].FillWeight;
                    Padding padding = new Padding();
                    padding.Left = 13;
                    dataGridViewList.Columns[i].HeaderCell.Style = new DataGridViewCellStyle() { Padding = padding };

                    // Each tick-box cell is replaced in place by a DataGridViewTextBoxCell. The
                    // cell value is saved first and put back afterwards, so the text shows as
                    // plain text rather than as a tick box.
                    for (int j = 0; j < dataGridViewList.Rows.Count; j++)
                    {
                        if (dataGridViewList.Rows[j].Cells[i] is DataGridViewCheckBoxCell)
                        {
                            object value = dataGridViewList.Rows[j].Cells[i].Value;
                            dataGridViewList.Rows[j].Cells[i].ValueType = typeof(object);
                            dataGridViewList.Rows[j].Cells[i].Value = "";
                            dataGridViewList.Rows[j].Cells[i] = new DataGridViewTextBoxCell();
                            dataGridViewList.Rows[j].Cells[i].Value = value;
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 选择Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFilePath_BtnClick(object sender, EventArgs e)
        {
            // Ignored while another load or import is running.
            if (IsEXEIng) return;
            OpenFileDialog fi = new OpenFileDialog();
            string strExt = "";
            fi.Multiselect = false;
            fi.Title = MultiLanguage.GetContorlText("请选择Excel");
            // The dialog offers xls, xlsx, xlsm, csv and et files, matching the cases DataBounding
            // can read.
            fi.Filter = "Excel" + MultiLanguage.GetContorlText("文件") + "(*.xls;*.xlsx;*.xlsm;*.csv;*.et)|*.xls;*.xlsx;*.xlsm;*.csv;*.et";
            if (fi.ShowDialog() == DialogResult.OK)
            {
                IsEXEIng = true;
                // The chosen path goes into GlobalParam.ConnectionString, which ExcelForm_Load and
                // later sheet switches read the file from.
                GlobalParam.ConnectionString = fi.FileName;
                PageIndex = 1;
                textPageNum.InputText = "1";
                // Resets paging to page 1 and reruns the Load handler to clear the old columns and
                // read the new file. IsEXEIng stays set until that has finished.
                ExcelForm_Load(sender, e);
                Application.DoEvents();
                IsEXEIng = false;
            }
        }
        /// <summary>
        /// 解析要打印Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExcelForm_Load(object sender, EventArgs e)
        {
            // DataGridView.DoubleBuffered is protected, so reflection is used to switch it on for
            // this grid.
            Type doubleType = dataGridViewList.GetType();
            System.Reflection.PropertyInfo filedDouble = doubleType.GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            filedDouble.SetValue(dataGridViewList, true, null);

            textPath.Text = GlobalParam.ConnectionString;

            // With no stored path, only the path label is updated and the grid stays empty.
            if (!string.IsNullOrEmpty(GlobalParam.ConnectionString))
            {
                if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel == null) Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel = new PrintExcelModel();
                IsPostBack = true;
                // Removes every column after index 0, keeping the designer's serialNumber column.
                // Columns from a previous file or sheet are gone before DataBounding adds the new
                // set.
                if (this.dataGridViewList.Columns.Count > 1)
                {
                    var columnname = new string[this.dataGridViewList.Columns.Count - 1];
                    for (int i = 0; i < columnname.Length; i++)
                    {
                        if (this.dataGridViewList.Columns[i + 1].Name != "serialNumber")
                        {
                            columnname[i] = this.dataGridViewList.Columns[i + 1].Name;
                        }
                    }

                    for (int i = 0; i < columnname.Length; i++)
                    {
                        this.dataGridViewList.Columns.Remove(columnname[i]);//移除第i个元素的单元格
                    }
                }

                if (IsPostBack)
                {
                    // Always reads with FirstIsTitle true, using the stored category, path and
                    // sheet name. RefreshPrintData is then called with false, so it returns at
                    // once.
                    DataBounding(GlobalParam.Category, GlobalParam.ConnectionString, GlobalParam.TableName, true);
                    RefreshPrintData(false);
                }
                IsPostBack = false;
            }
        }

        // 刷新打印数据
        private void RefreshPrintData(bool isOpen = true)
        {
            // Does work only when isOpen is true and no shared data exists yet. It then publishes
            // a copy of mainDataTable with column 0, the row-number column, removed. If
            // mainDataTable is null, the shared data stays an empty table.
            if (!isOpen) return;
            if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData == null)
            {
                Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData = new DataTable();
                if (mainDataTable == null) return;
                DataTable dt = mainDataTable.Copy();
                Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData = dt;
                Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.RemoveAt(0);
            }
        }

        /// <summary>
        /// Makes each column unsortable and trims its name. With no rows it returns after the first
        /// column, so only column 0 is handled.
        /// </summary>
        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            for (int i = 0; i < dataGridViewList.Columns.Count; i++)
            {
                dataGridViewList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridViewList.Columns[i].Name = dataGridViewList.Columns[i].Name.Trim();
                if (dataGridViewList.Rows.Count < 1)
                {
                    return;
                }
            }
        }
        /// <summary>
        /// 读取Excel数据
        /// </summary>
        public void DataBounding(DBCategory category, String ConnectionString, String TableName, Boolean FirstIsTitle)
        {
            // Reads the file at ConnectionString, rebuilds the sheet list and picks TableName if
            // the file has such a sheet, otherwise its first sheet. It then adds one tick-box grid
            // column per data column and hands the table to SetData. The category argument is not
            // read here.
            DataTable ResultDt = new DataTable();
            OleDbCommand objCmdSelect = new OleDbCommand();

            // FileShare.ReadWrite lets the file be opened while another process still holds it
            // open for writing.
            FileStream stream = File.Open(ConnectionString, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            IExcelDataReader excelReader = null;
            var extension = Path.GetExtension(ConnectionString);
            // The reader is chosen by extension, with .et handed to the general CreateReader
            // factory. Any other extension leaves excelReader null. ReadFromExcelStream then
            // catches the failure and returns an empty DataSet, and this method returns at the row
            // check below.
            switch (extension.ToLower())
            {
                case ".xls":
                    excelReader = ExcelDataReader.ExcelReaderFactory.CreateBinaryReader(stream);
                    break;
                case ".xlsm":
                case ".xlsx":
                    excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                    break;
                case ".et":
                    excelReader = ExcelReaderFactory.CreateReader(stream);
                    break;
                case ".csv":
                    excelReader = ExcelReaderFactory.CreateCsvReader(stream);
                    break;
            }
            DataSet ResultSet = ReadFromExcelStream(excelReader, ConnectionString);
            // The sheet handler is removed before the list is rebuilt and added back after the
            // selection is set. The handler stays attached exactly once across repeated calls, and
            // the changes made here run with no handler attached.
            sheetList.SelectedItemEvent -= new EventHandler(cmbSheet_SelectedIndexChanged);
            sheetList.DataSource = null;
            List<string> items = new List<string>();
            if (GlobalParam.Sheets == null)
                GlobalParam.Sheets = new List<string>();
            else
                GlobalParam.Sheets.Clear();
            // Sheet names go both into the list control and into GlobalParam.Sheets. The first
            // sheet is preselected.
            for (int i = 0; i < ResultSet.Tables.Count; i++)
            {
                if (i == 0)
                {
                    sheetList.SelectedSource = ResultSet.Tables[i].TableName;
                }
                GlobalParam.Sheets.Add(ResultSet.Tables[i].TableName);
                items.Add(ResultSet.Tables[i].TableName);
            }
            sheetList.DataSource = items;
            stream.Close();

            // A requested sheet that is missing from the file falls back to the first sheet read.
            // An empty ResultSet leaves ResultDt as an empty new table.
            if (!string.IsNullOrEmpty(TableName) && ResultSet.Tables.Contains(TableName))
            {
                ResultDt = ResultSet.Tables[TableName];
                sheetList.SelectedSource = ResultDt.TableName;
            }
            else if (ResultSet.Tables.Count > 0)
            {
                ResultDt = ResultSet.Tables[0];
            }
            sheetList.SelectedItemEvent += new EventHandler(cmbSheet_SelectedIndexChanged);
            // Remembers the shown sheet so the next Load reopens the same one.
            GlobalParam.TableName = sheetList.SelectedSource;
            if (ResultDt.Rows.Count == 0) return;
            if (ResultDt.Columns.Count == 0) return;
            int rowsCount = ResultDt.Rows.Count;
            // Trims the table to 100 rows and 20 columns by removing index 100 (or 20) repeatedly.
            // For example, 130 rows means 30 removals at index 100, leaving rows 0 to 99.
            if (rowsCount > 100)
            {
                for (int i = 0; i < rowsCount - 100; i++)
                {
                    ResultDt.Rows.RemoveAt(100);
                }
            }
            int colsCount = ResultDt.Columns.Count;
            if (colsCount > 20)
            {
                for (int i = 0; i < colsCount - 20; i++)
                {
                    ResultDt.Columns.RemoveAt(20);
                }
            }
            // dr is the first data row. The header row read by ReadFromExcelStream has already
            // become the column names.
            if (FirstIsTitle)
            {
                DataRow dr = ResultDt.Rows[0];
                if (ResultDt.Columns.Count > 0)
                {
                    for (int i = 0; i < ResultDt.Columns.Count; i++)
                    {
                        DataGridViewCheckBoxColumn dataColumn = new DataGridViewCheckBoxColumn();
                        // With IsSaveExcel set, each column is renamed to the trimmed text of the
                        // first data row, and that row still stays in the data. Otherwise the
                        // existing name is kept. The name becomes the grid column's Name,
                        // HeaderText and DataPropertyName, so binding fills the column.
                        if (IsSaveExcel)
                        {
                            string colName = dr[i].ToString().Trim();
                            ResultDt.Columns[i].ColumnName = colName;
                            dataColumn.DataPropertyName = colName;
                            dataColumn.Name = colName;
                            dataColumn.HeaderText = colName;
                        }
                        else
                        {
                            string colName = ResultDt.Columns[i].ColumnName;
                            ResultDt.Columns[i].ColumnName = colName;
                            dataColumn.DataPropertyName = colName;
                            dataColumn.Name = colName;
                            dataColumn.HeaderText = colName;
                        }
                        dataColumn.Resizable = DataGridViewTriState.True;
                        dataGridViewList.Columns.Add(dataColumn);
                        // The grid has serialNumber at index 0, so the data column just added sits
                        // at i + 1. Its Name is set again there.
                        if (dataGridViewList.Columns.Count > i + 1)
                        {
                            dataGridViewList.Columns[i + 1].Name = dataColumn.Name;
                        }
                        else
                        {
                            dataGridViewList.Columns[i].Name = dataColumn.Name;
                        }
                    }
                    if (ResultDt.Rows.Count > 1)
                    {
                    }
                }
            }
            // Binds the trimmed sheet. mainDataTable and the shared ExcelData are replaced only if
            // the sheet has rows.
            SetData(ResultDt, true);
        }



        /// <summary>
        /// 读取EXCEL数据
        /// </summary>
        /// <param name="excelReader"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public DataSet ReadFromExcelStream(IExcelDataReader excelReader, string fileName)
        {
            // Copies at most 3 sheets into a DataSet of string tables. Each table is named after
            // its sheet, its columns come from the sheet's first row, and it holds at most 100
            // data rows. Any exception ends reading, and the tables added up to then are returned.
            DataSet resultSet = new DataSet();
            try
            {
                var readRowNum = 100;
                var readColNum = 20;
                var readSheetNum = 3;
                // An empty current sheet, or a reader reporting no results, returns an empty
                // DataSet without reading further.
                if (excelReader.RowCount <= 0) return resultSet;
                if (excelReader.FieldCount <= 0) return resultSet;
                if (excelReader.ResultsCount <= 0) return resultSet;
                for (int k = 0; k < excelReader.ResultsCount && k < readSheetNum; k++)
                {
                    DataTable resultDt = new DataTable();
                    // If a sheet has no readable first row, no table is added for it, and the loop
                    // moves on to the next sheet.
                    if (excelReader.Read())
                    {
                        resultDt.TableName = excelReader.Name;
                        List<string> headList = new List<string>();
                        // Header names are read left to right, up to 20 cells, and stop at the
                        // first empty cell. Columns to the right of a blank header cell are
                        // dropped.
                        for (int c = 0; c < excelReader.FieldCount && c < readColNum; c++)
                        {
                            var data = excelReader.GetValue(c);
                            if (data == null || string.IsNullOrEmpty(data.ToString())) break;
                            var temp = data.ToString();
                            // Repeated names get a numeric suffix by rescanning the list. For
                            // example, headers A, A, A become A, A1 and A2. The third A turns into
                            // A1 at j=0, which is taken, so it turns into A2 at j=1.
                            for (int j = 0; j < headList.Count; j++)
                            {
                                //相同列名时候,改名
                                if (headList.Exists(x => x.Equals(data.ToString())))
                                    data = temp.ToString() + (j + 1).ToString();
                            }
                            headList.Add(data.ToString());
                            resultDt.Columns.Add(data.ToString());
                        }

                        var dr = resultDt.NewRow();
                        for (var c = 0; c < headList.Count; c++)
                        {
                            dr[c] = headList[c];
                        }
                        for (int r = 0; r < excelReader.RowCount && r < readRowNum; r++)
                        {
                            if (!excelReader.Read()) break;
                            // Reads only as many cells as there are header names, turning null
                            // into an empty string. The first row whose cells are all empty ends
                            // this sheet, and so does a row whose cells hold only commas, since
                            // commas are stripped before the check.
                            var tmpvalueList = new List<string>();
                            for (int c = 0; c < headList.Count; c++)
                            {
                                var tmpdata = excelReader.GetValue(c);
                                tmpvalueList.Add(tmpdata == null ? "" : tmpdata.ToString());
                            }
                            //空行，跳出;
                            if (string.IsNullOrEmpty(string.Join(",", tmpvalueList.ToArray()).Replace(",", ""))) break;
                            dr = resultDt.NewRow();
                            for (var c = 0; c < headList.Count; c++)
                            {
                                dr[c] = tmpvalueList[c];
                            }
                            resultDt.Rows.Add(dr);
                        }
                        // After the table is added, a false from NextResult means there are no
                        // more sheets and the loop stops.
                        resultSet.Tables.Add(resultDt);
                    }
                    //如果没有sheet；
                    if (!excelReader.NextResult()) break;
                }
            }
            catch (Exception)
            {
            }
            return resultSet;
        }
        //添加序号到DataTable
        private DataTable AddSeriNumToDataTable(DataTable dt)
        {
            // Builds a table whose column 0 holds 1-based row numbers, followed by a copy of every
            // source column as text. Rows are built column by column, with each DataRow created
            // when it is first needed.
            var resdt = new DataTable();
            int rowLength = dt.Rows.Count;
            int colLength = dt.Columns.Count;
            DataRow[] drs = new DataRow[rowLength];
            resdt = new DataTable();
            resdt.Columns.Add(headerName);
            for (int colindex = 0; colindex < colLength; colindex++)
            {
                // A source column already named headerName gets "0" appended, so the new
                // row-number column does not clash with it. This renames the column in the
                // caller's table too.
                if (dt.Columns[colindex].ColumnName.Equals(headerName))
                {
                    //行号如果冲突,改名;
                    dt.Columns[colindex].ColumnName = dt.Columns[colindex].ColumnName + "0";
                }
                resdt.Columns.Add(dt.Columns[colindex].ColumnName);
                for (int rowIndex = 0; rowIndex < rowLength; rowIndex++)
                {
                    if (drs[rowIndex] == null) drs[rowIndex] = resdt.NewRow();
                    drs[rowIndex][colindex + 1] = dt.Rows[rowIndex][colindex];
                }
            }
            foreach (var item in drs)
            {
                resdt.Rows.Add(item);
            }
            //reset rowindex
            for (int rowindex = 0; rowindex < dt.Rows.Count; rowindex++)
            {
                // Writes the row numbers 1 to n, so a 3-row sheet gets 1, 2 and 3.
                resdt.Rows[rowindex][headerName] = rowindex + 1;
            }

            resdt.Columns[0].Caption = headerName;
            // Column 0 keeps headerName as its caption but is renamed serialNumber, matching the
            // designer column's DataPropertyName so the numbers bind to it.
            resdt.Columns[0].ColumnName = "serialNumber";

            return resdt;
        }

        #endregion
        #region private function

        private void RefreshMain(int rowIndex = 0)
        {
        }
        #endregion
        #region Sheet
        private void ch_OnCheckBoxClicked(object sender, DatagridviewCheckboxHeaderEventArgs e)
        {
        }
        /// <summary>
        /// 选中Sheet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is expected to be the clicked list item, whose DataSource is the sheet
            // name.
            if (IsEXEIng) return;
            IsEXEIng = true;
            BtnListViewItem item = sender as BtnListViewItem;
            // Clears the ticked header names, since they belong to the previous sheet's columns.
            Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ColumnName = null;
            // Same column clearing as in ExcelForm_Load. DataBounding adds columns without
            // removing any, so the old ones must go first.
            if (this.dataGridViewList.Columns.Count > 1)
            {
                var columnname = new string[this.dataGridViewList.Columns.Count - 1];
                for (int i = 0; i < columnname.Length; i++)
                {
                    if (this.dataGridViewList.Columns[i + 1].Name != "serialNumber")
                    {
                        columnname[i] = this.dataGridViewList.Columns[i + 1].Name;
                    }
                }

                for (int i = 0; i < columnname.Length; i++)
                {
                    this.dataGridViewList.Columns.Remove(columnname[i]);//移除第i个元素的单元格
                }
            }

            sheetList.SelectedSource = item.DataSource.ToString();
            PageIndex = 1;
            textPageNum.InputText = "1";
            // Rereads the whole file for the chosen sheet, starting from page 1.
            DataBounding(GlobalParam.Category, GlobalParam.ConnectionString, item.DataSource.ToString(), true);

            Application.DoEvents();
            IsEXEIng = false;
        }
        /// <summary>
        /// 选中单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                RefreshMain(e.RowIndex);
            }
        }
        #endregion

        private void labClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        #region 关闭
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labClose_Click(object sender, EventArgs e)
        {
            // Closes and then disposes the dialog.
            Close();
            Dispose();
        }
        #endregion
        private System.Data.DataTable LayPage()
        {

            // PageIndex 0 returns the whole table unpaged. A null table gives an empty one with no
            // page label update.
            if (PageIndex == 0)
                return this.mainDataTable;
            if (this.mainDataTable == null)
            {
                DataTable dt = new DataTable();


                return dt;
            }
            //数据总页数
            var totalPage = this.mainDataTable.Rows.Count / PageSize + (this.mainDataTable.Rows.Count % PageSize == 0 ? 0 : 1);

            // The page count is the row count divided by PageSize, rounded up. For example, 23
            // rows at 10 per page gives 2 + 1 = 3, shown as "/3" and kept in TotalCount.
            labelTotalPage.Visible = true;
            labelTotalPage.Text = "/" + totalPage.ToString();

            TotalCount = totalPage;
            // Copy followed by Clear gives an empty table with the same columns, which is then
            // filled with this page's rows.
            DataTable data = this.mainDataTable.Copy();
            data.Clear();
            //起始项
            var start = (PageIndex - 1) * PageSize;
            //结束项
            var end = PageIndex * PageSize;
            // A page past the end, for example page 5 of 23 rows (start 40), returns the empty
            // table. Otherwise end is clamped, so page 3 copies rows 20 to 22.
            if (start >= mainDataTable.Rows.Count)
            {
                return data;
            }
            if (end > mainDataTable.Rows.Count) end = mainDataTable.Rows.Count;
            for (int i = start; i <= end - 1; i++)
            {
                DataRow pageRow = data.NewRow();
                DataRow sourceRow = mainDataTable.Rows[i];
                foreach (DataColumn col in mainDataTable.Columns)
                {
                    pageRow[col.ColumnName] = sourceRow[col.ColumnName];
                }
                data.Rows.Add(pageRow);
            }
            return data;
        }

        /// <summary>
        /// Returns the form stored by the latest constructor call. It can be null before any form
        /// is built.
        /// </summary>
        public static ImportExcel Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Each paging handler sets PageIndex, resets PageSize to 10, rebinds the grid through
        /// LayPage and reruns UpdateCellType. Rebinding restores the tick-box cells.
        /// </summary>
        private void btnPageFrist_Click(object sender, EventArgs e)
        {
            textPageNum.InputText = "1";
            PageIndex = 1;
            PageSize = 10;
            DataTable dataTable = LayPage();
            dataGridViewList.DataSource = dataTable;
            UpdateCellType();
        }

        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // Steps back by one but never below 1. For example, page 3 becomes 2, and page 1 stays
            // 1.
            PageIndex = PageIndex - 1 > 0 ? --PageIndex : 1;
            textPageNum.InputText = PageIndex + "";
            PageSize = 10;
            DataTable dataTable = LayPage();
            dataGridViewList.DataSource = dataTable;
            UpdateCellType();
        }

        private void btnPageDown_Click(object sender, EventArgs e)
        {
            // Steps forward but not past TotalCount. With 3 pages, page 1 becomes 2, page 2 jumps
            // to 3 because 2 < 2 is false, and page 3 stays 3. While TotalCount is still 0,
            // PageIndex becomes 0 and LayPage returns the whole table.
            PageIndex = PageIndex < (TotalCount - 1) ? ++PageIndex : TotalCount;
            textPageNum.InputText = PageIndex + "";
            PageSize = 10;
            DataTable dataTable = LayPage();
            dataGridViewList.DataSource = dataTable;
            UpdateCellType();
        }

        private void btnPageLast_Click(object sender, EventArgs e)
        {
            // Jumps to TotalCount, the page count from the last LayPage run.
            PageIndex = TotalCount;
            textPageNum.InputText = PageIndex + "";
            PageSize = 10;
            DataTable dataTable = LayPage();
            dataGridViewList.DataSource = dataTable;
            UpdateCellType();
        }
        /// <summary>
        /// Restores a paging button's plain look: WhiteSmoke fill, no border and the "No" variant
        /// of its icon, chosen by the control's designer Name.
        /// </summary>
        private void BtnPage_MouseEffected(object sender, EventArgs e)
        {
            BtnImg img = sender as BtnImg;
            if (img == null)
            {
                return;
            }
            img.FillColor = Color.WhiteSmoke; ;
            img.RectColor = Color.Transparent;
            if (img.Name.Equals("btnPageFirst"))
            {
                img.Image = Resources.ktPageFirstNo;
            }
            else if (img.Name.Equals("btnPageTop"))
            {
                img.Image = Resources.ktPageTopNo;
            }
            else if (img.Name.Equals("btnPageBottom"))
            {
                img.Image = Resources.ktPageBottomNo;
            }
            else if (img.Name.Equals("btnPageLast"))
            {
                img.Image = Resources.ktPageLastNo;
            }
        }
        /// <summary>
        /// Gives a paging button its highlighted look: white fill, blue border and the normal icon,
        /// chosen by the control's designer Name.
        /// </summary>
        private void BtnPage_MouseEffecting(object sender, EventArgs e)
        {
            BtnImg img = sender as BtnImg;
            if (img == null)
            {
                return;
            }
            img.FillColor = Color.White;
            img.RectColor = Color.FromArgb(8, 102, 222);
            if (img.Name.Equals("btnPageFirst"))
            {
                img.Image = Resources.ktPageFirst;
            }
            else if (img.Name.Equals("btnPageTop"))
            {
                img.Image = Resources.ktPageTop;
            }
            else if (img.Name.Equals("btnPageBottom"))
            {
                img.Image = Resources.ktPageBottom;
            }
            else if (img.Name.Equals("btnPageLast"))
            {
                img.Image = Resources.ktPageLast;
            }
        }

        private void textPageNum_KeyDown(object sender, EventArgs e)
        {
            // The control raises KeyboardClick with plain EventArgs, and only key events carrying
            // KeyEventArgs are handled. The page loads on Enter.
            KeyEventArgs kp = e as KeyEventArgs;
            if (kp.KeyCode == Keys.Enter)
            {
                if (string.IsNullOrEmpty(this.textPageNum.InputText)) return;
                // The typed number is used as it is, without a range check. A page past the end
                // shows an empty grid, and 0 shows every row unpaged. Text that is not a number
                // clears the box.
                if (int.TryParse(this.textPageNum.InputText, out int pageIndex))
                {
                    this.PageIndex = pageIndex;
                    PageSize = 10;
                    DataTable dataTable = LayPage();
                    dataGridViewList.DataSource = dataTable;
                    UpdateCellType();
                }
                else
                {
                    this.textPageNum.InputText = "";
                }
            }
        }
        private void btnImportText_BtnClick(object sender, EventArgs e)
        {
            if (IsEXEIng) return;
            // Nothing happens unless at least one column header is ticked.
            if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel == null || Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ColumnName == null || Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ColumnName.Count <= 0)
            {
                return;
            }
            IsEXEIng = true;
            // Hands the shared data to the active paint document as text items, resets its preview
            // to page 0, then closes the dialog.
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument?.ExcelDataToLayoutByText();
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.pageIndex = 0;
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.InitDrawItemsPreview();
            Close();
            Application.DoEvents();
            IsEXEIng = false;
        }

        private void btnImportCode_BtnClick(object sender, EventArgs e)
        {
            if (IsEXEIng) return;
            if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel == null || Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ColumnName == null || Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ColumnName.Count <= 0)
            {
                return;
            }
            IsEXEIng = true;
            // If no shared data was published yet, it falls back to a copy of mainDataTable
            // without its row-number column.
            if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData == null)
            {
                Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData = new DataTable();
                DataTable dt = this.mainDataTable.Copy();
                Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData = dt;
                Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.RemoveAt(0);
            }
            // A sender equal to the string "0" selects CODE128. Any other sender, including the
            // button itself, selects "QR CODE".
            string codeType = "QR CODE";
            if (sender.Equals("0"))
            {
                //条形码
                codeType = "CODE128";
            }
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument?.ExcelDataToLayoutByBarCode(format: codeType);
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.InitDrawItemsPreview();
            Close();
            Application.DoEvents();
            IsEXEIng = false;
        }
    }
}
