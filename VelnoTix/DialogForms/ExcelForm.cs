/*
 * Loads a spreadsheet or delimited text file through ExcelDataReader and turns the chosen sheet
 * into an all-string table whose first column numbers the rows. It publishes that table in
 * ShareMemery.PrintExcel. ExcelForm_Load either rereads the file named in GlobalParam or reuses
 * the last table. DataBounding does the reading, writes the file, sheet and header choice back
 * into GlobalParam, and passes the table to SetData. Header clicks toggle names in
 * ShareMemery.PrintExcel.ColumnName, which the import buttons hand to the active document. In
 * single column mode the grid works as a modal picker whose answer is SelectedColumnName and
 * SelectedColumnIndex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ExcelDataReader;
using VelnoTix.Global;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Enums;

namespace VelnoTix
{
    /// <summary>
    /// Excel / TXT data panel: reads the file named by GlobalParam into mainDataTable (column 0 "serialNumber"),
    /// shares it as ShareMemery.PrintExcel.ExcelData; a click on a column header ticks/unticks that column for printing
    /// (ShareMemery.PrintExcel.ColumnName); "导入文本" / "导入其他形式" lay the ticked columns onto the label as text or as
    /// bar code. In single column mode it is a dialog that returns one chosen column.
    /// </summary>
    public class ExcelForm : Form
    {
        public static ExcelForm CurrentInstance { get; set; }

        /// <summary>
        /// After DataBounding, this field and originalDataTable refer to the same table object.
        /// </summary>
        public DataTable mainDataTable;
        public DataTable originalDataTable;
        /// <summary>
        /// Set true once a file has been bound; ExcelForm_Load then shows the kept table again
        /// instead of rereading the file.
        /// </summary>
        public bool IsSaveExcel = false;
        /// <summary>
        /// Set on every bind and every column tick; within this class, only ResetExcelBindingState
        /// clears it.
        /// </summary>
        public bool IsChange = false;
        public bool IsSingleColumnMode { get; set; }
        public string SelectedColumnName { get; private set; }
        /// <summary>
        /// -1 means no column chosen; while it stays -1, the OK button refuses to close the single
        /// column dialog.
        /// </summary>
        public int SelectedColumnIndex { get; private set; } = -1;

        private DataGridView dgv;
        private ComboBox cbSheet;
        private CheckBox chkFirstIsTitle;
        private Label lblInfo;
        private Button btnOk, btnCancel, btnImportText, btnImportCode;
        /// <summary>
        /// True while DataBounding refills the sheet box and the header checkbox. Without it,
        /// setting SelectedItem or Checked would fire their handlers and call Reload, and so
        /// DataBounding again.
        /// </summary>
        private bool _binding;

        public ExcelForm()
        {
            Name = "ExcelForm";
            Text = "数据";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(720, 460);
            ShowInTaskbar = false;
            Panel top = new Panel { Dock = DockStyle.Top, Height = 34 };
            cbSheet = new ComboBox { Location = new Point(60, 6), Width = 180, DropDownStyle = ComboBoxStyle.DropDownList };
            chkFirstIsTitle = new CheckBox { Text = "首行为标题", Location = new Point(260, 8), AutoSize = true };
            lblInfo = new Label { Location = new Point(380, 10), AutoSize = true };
            // OK/Cancel and the two import buttons share the same spot; SetData makes only one
            // pair visible, depending on the mode.
            btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Visible = false, Location = new Point(540, 5), Width = 75 };
            btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Visible = false, Location = new Point(625, 5), Width = 75 };
            btnImportText = new Button { Text = "导入文本", Location = new Point(540, 5), Width = 75 };
            btnImportCode = new Button { Text = "导入其他形式", Location = new Point(620, 5), Width = 95, ContextMenuStrip = new ContextMenuStrip() };
            btnImportCode.ContextMenuStrip.Items.Add("条形码", null, (s, e) => ImportToLabel("CODE128"));
            btnImportCode.ContextMenuStrip.Items.Add("二维码", null, (s, e) => ImportToLabel("QR CODE"));
            top.Controls.AddRange(new Control[] { new Label { Text = "工作表", Location = new Point(10, 10), AutoSize = true }, cbSheet, chkFirstIsTitle, lblInfo, btnOk, btnCancel, btnImportText, btnImportCode });
            dgv = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect, MultiSelect = false, BackgroundColor = SystemColors.Control
            };
            // The top panel is added last, so it is docked first and the Fill grid takes the space
            // left below it.
            Controls.Add(dgv);
            Controls.Add(top);
            cbSheet.SelectedIndexChanged += (s, e) => { if (!_binding && cbSheet.SelectedItem != null) Reload(cbSheet.SelectedItem.ToString()); };
            // The header choice is stored globally and the current sheet is read again with the
            // new setting.
            chkFirstIsTitle.CheckedChanged += (s, e) => { if (!_binding) { GlobalParam.FirstIsTitle = chkFirstIsTitle.Checked; Reload(GlobalParam.TableName); } };
            dgv.ColumnHeaderMouseClick += Dgv_ColumnHeaderMouseClick;
            dgv.CellClick += (s, e) => { if (IsSingleColumnMode && e.ColumnIndex >= 0) SelectColumn(e.ColumnIndex); };
            // The grid rebuilds its columns after each binding and loses the tick marks, so they
            // are applied again here.
            dgv.DataBindingComplete += (s, e) => SyncRowSelectColumn();
            btnOk.Click += (s, e) => { if (IsSingleColumnMode && SelectedColumnIndex < 0) DialogResult = DialogResult.None; };
            btnImportText.Click += (s, e) => ImportToLabel(null);
            btnImportCode.Click += (s, e) => btnImportCode.ContextMenuStrip.Show(btnImportCode, 0, btnImportCode.Height);
            // A user close of the modeless panel only hides it, so the form and its table survive
            // for the next ExcelForm_Load; a modal dialog closes normally.
            FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing && !Modal) { e.Cancel = true; Hide(); } };
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }

        /// <summary>Loads (or shows again) the data source set in GlobalParam.</summary>
        public void ExcelForm_Load(object sender, EventArgs e)
        {
            if (ShareMemery.PrintExcel == null) ShareMemery.PrintExcel = new PrintExcelModel();
            // The file is read when nothing is bound yet or nothing has been saved; otherwise the
            // kept table is shown again.
            if (mainDataTable == null || !IsSaveExcel)
            {
                // With no path or a missing file, nothing is read and mainDataTable keeps its old
                // value, possibly null.
                if (!string.IsNullOrEmpty(GlobalParam.ConnectionString) && File.Exists(GlobalParam.ConnectionString))
                {
                    DataBounding(GlobalParam.Category, GlobalParam.ConnectionString, GlobalParam.TableName, GlobalParam.FirstIsTitle);
                }
            }
            else
            {
                SetData(mainDataTable);
            }
            // The panel is not shown while no table exists, after disposal, or in single column
            // mode.
            if (!IsSingleColumnMode && mainDataTable != null && !IsDisposed)
            {
                Show();
                if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>Reads a sheet of an Excel / CSV / TXT file (category Excel, EXCEL, File, 开放EXCEL) into mainDataTable.</summary>
        public void DataBounding(DBCategory category, string ConnectionString, string TableName, bool FirstIsTitle)
        {
            DataSet set;
            try
            {
                set = ReadFile(ConnectionString);
            }
            catch (Exception ex)
            {
                // On a read failure the earlier binding and GlobalParam stay as they were.
                MessageBox.Show(MultiLanguage.GetContorlText("文件读取失败") + ": " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (set.Tables.Count == 0) return;
            GlobalParam.ConnectionString = ConnectionString;
            GlobalParam.Category = category;
            GlobalParam.FirstIsTitle = FirstIsTitle;
            if (GlobalParam.Sheets == null) GlobalParam.Sheets = new List<string>(); else GlobalParam.Sheets.Clear();
            foreach (DataTable t in set.Tables) GlobalParam.Sheets.Add(t.TableName);
            // Falls back to the first sheet when the requested name is empty or not found, for
            // example a sheet name left over from another file.
            DataTable table = !string.IsNullOrEmpty(TableName) && set.Tables.Contains(TableName) ? set.Tables[TableName] : set.Tables[0];
            GlobalParam.TableName = table.TableName;
            _binding = true;
            cbSheet.Items.Clear();
            cbSheet.Items.AddRange(GlobalParam.Sheets.ToArray());
            cbSheet.SelectedItem = table.TableName;
            chkFirstIsTitle.Checked = FirstIsTitle;
            _binding = false;

            // Header names are made unique and kept away from "serialNumber". For a first row of
            // "Name", "", "Name", "serialNumber", the columns become "Name", the translated 列 plus
            // "2", "Name1" and "serialNumber1".
            if (FirstIsTitle && table.Rows.Count > 0)
            {
                List<string> names = new List<string>();
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    string name = Convert.ToString(table.Rows[0][i]).Trim();
                    if (name.Length == 0) name = MultiLanguage.GetContorlText("列") + (i + 1);
                    string unique = name;
                    for (int n = 1; names.Contains(unique) || unique == "serialNumber"; n++) unique = name + n;
                    names.Add(unique);
                }
                for (int i = 0; i < names.Count; i++) table.Columns[i].ColumnName = names[i];
                // The header row is removed only after its values have become column names.
                table.Rows.RemoveAt(0);
            }
            // Column 0 is the row number "serialNumber" (1-based), the data columns follow.
            DataTable result = new DataTable(table.TableName);
            // Every column is typed string, and Convert.ToString turns DBNull cells into "".
            result.Columns.Add("serialNumber", typeof(string));
            foreach (DataColumn dc in table.Columns) result.Columns.Add(dc.ColumnName, typeof(string));
            for (int r = 0; r < table.Rows.Count; r++)
            {
                DataRow row = result.NewRow();
                // The row number is 1-based and counts only the rows kept after the header and
                // empty rows are removed.
                row[0] = (r + 1).ToString();
                for (int c = 0; c < table.Columns.Count; c++) row[c + 1] = Convert.ToString(table.Rows[r][c]);
                result.Rows.Add(row);
            }
            mainDataTable = result;
            originalDataTable = result;
            IsSaveExcel = true;
            IsChange = true;
            if (ShareMemery.PrintExcel == null) ShareMemery.PrintExcel = new PrintExcelModel();
            // A new binding clears the ticked columns, since the old names may not exist in the
            // new table.
            ShareMemery.PrintExcel.ColumnName = new List<string>();
            SetData(result);
        }

        private void SetData(DataTable table)
        {
            if (ShareMemery.PrintExcel == null) ShareMemery.PrintExcel = new PrintExcelModel();
            ShareMemery.PrintExcel.ExcelData = table;
            dgv.DataSource = table;
            // Sorting is turned off, so a header click only ticks a column and rows keep the order
            // of their serialNumber.
            foreach (DataGridViewColumn col in dgv.Columns) col.SortMode = DataGridViewColumnSortMode.NotSortable;
            // A null table shows a count of 0.
            lblInfo.Text = (table?.Rows.Count ?? 0) + " " + MultiLanguage.GetContorlText("行");
            btnOk.Visible = btnCancel.Visible = IsSingleColumnMode;
            btnImportText.Visible = btnImportCode.Visible = !IsSingleColumnMode;
            AcceptButton = IsSingleColumnMode ? btnOk : null;
            SyncRowSelectColumn();
        }

        private void Reload(string sheet)
        {
            // Does nothing unless the bound file still exists.
            if (string.IsNullOrEmpty(GlobalParam.ConnectionString) || !File.Exists(GlobalParam.ConnectionString)) return;
            DataBounding(GlobalParam.Category, GlobalParam.ConnectionString, sheet, chkFirstIsTitle.Checked);
        }

        private static DataSet ReadFile(string path)
        {
            DataSet set = new DataSet();
            string ext = Path.GetExtension(path).ToLower();
            // FileShare.ReadWrite lets the file be read while another program holds it open for
            // writing.
            using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                IExcelDataReader reader;
                // Text files go to the CSV reader, which picks comma, tab, semicolon or pipe as
                // the separator and falls back to the system default encoding. Every other
                // extension goes to CreateReader, which detects the workbook format from the
                // stream.
                if (ext == ".csv" || ext == ".txt")
                    reader = ExcelReaderFactory.CreateCsvReader(stream, new ExcelReaderConfiguration { FallbackEncoding = Encoding.Default, AutodetectSeparators = new[] { ',', '\t', ';', '|' } });
                else
                    reader = ExcelReaderFactory.CreateReader(stream);
                using (reader)
                {
                    do
                    {
                        // CSV readers have no sheet name, so the file name is used instead; a
                        // repeated name gets the table count appended, for example a second "Data"
                        // becomes "Data1".
                        DataTable table = new DataTable(string.IsNullOrEmpty(reader.Name) ? Path.GetFileNameWithoutExtension(path) : reader.Name);
                        if (set.Tables.Contains(table.TableName)) table.TableName += set.Tables.Count;
                        // Columns grow as wider rows appear: after rows of 2 and then 4 fields the
                        // table has 4 columns, and the earlier rows hold DBNull in the extra
                        // cells.
                        while (reader.Read())
                        {
                            while (table.Columns.Count < reader.FieldCount) table.Columns.Add(MultiLanguage.GetContorlText("列") + (table.Columns.Count + 1));
                            DataRow row = table.NewRow();
                            bool empty = true;
                            for (int c = 0; c < reader.FieldCount; c++)
                            {
                                object v = reader.GetValue(c);
                                row[c] = v == null ? "" : v.ToString();
                                if (v != null && v.ToString().Length > 0) empty = false;
                            }
                            // Rows whose cells are all null or empty are dropped.
                            if (!empty) table.Rows.Add(row);
                        }
                        // One table is added per sheet, including sheets left empty.
                        set.Tables.Add(table);
                    } while (reader.NextResult());
                }
            }
            return set;
        }

        private void Dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= dgv.Columns.Count) return;
            if (IsSingleColumnMode)
            {
                SelectColumn(e.ColumnIndex);
                return;
            }
            // DataPropertyName is the bound column name; HeaderText may carry the tick mark.
            string name = dgv.Columns[e.ColumnIndex].DataPropertyName;
            if (name == "serialNumber") return;
            if (ShareMemery.PrintExcel == null) ShareMemery.PrintExcel = new PrintExcelModel();
            if (ShareMemery.PrintExcel.ColumnName == null) ShareMemery.PrintExcel.ColumnName = new List<string>();
            // List.Remove returns false when the name is absent, which turns this line into a
            // toggle: a first click adds "Name" and a second click removes it.
            if (!ShareMemery.PrintExcel.ColumnName.Remove(name)) ShareMemery.PrintExcel.ColumnName.Add(name);
            IsChange = true;
            SyncRowSelectColumn();
        }

        /// <summary>Lays the ticked columns onto the current label, one page per row: as text (format null) or as bar code of that format.</summary>
        private void ImportToLabel(string format)
        {
            PaintDocument document = MainForm.Instance?.CurrentActivatedPaintDocument;
            // Nothing happens without an active document or at least one ticked column.
            if (document == null || ShareMemery.PrintExcel?.ColumnName == null || ShareMemery.PrintExcel.ColumnName.Count <= 0) return;
            if (format == null) document.ExcelDataToLayoutByText();
            else document.ExcelDataToLayoutByBarCode(format: format);
            Hide();
        }

        private void SelectColumn(int index)
        {
            string name = dgv.Columns[index].DataPropertyName;
            if (name == "serialNumber") return;
            SelectedColumnName = name;
            // The index is looked up by name in mainDataTable, where column 0 is serialNumber; the
            // grid index is used only when no table is bound.
            SelectedColumnIndex = mainDataTable != null ? mainDataTable.Columns.IndexOf(name) : index;
            SyncRowSelectColumn();
        }

        /// <summary>Marks the header of every column ticked for printing (or the chosen one in single column mode).</summary>
        public void SyncRowSelectColumn()
        {
            List<string> ticked = ShareMemery.PrintExcel?.ColumnName;
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                string name = col.DataPropertyName;
                bool on = IsSingleColumnMode ? name == SelectedColumnName : ticked != null && ticked.Contains(name);
                // The header is rebuilt from DataPropertyName each time, so repeated calls never
                // stack marks.
                col.HeaderText = (on ? "✔ " : "") + name;
                // Color.Empty falls back to the grid's default cell colour.
                col.DefaultCellStyle.BackColor = on ? Color.LightSteelBlue : Color.Empty;
            }
        }

        /// <summary>Forgets the bound data (the source was removed from the page).</summary>
        public void ResetExcelBindingState()
        {
            mainDataTable = null;
            originalDataTable = null;
            IsSaveExcel = false;
            IsChange = false;
            SelectedColumnName = null;
            SelectedColumnIndex = -1;
            // ShareMemery.PrintExcel is left as it is; only this form's own state and display are
            // cleared.
            dgv.DataSource = null;
            cbSheet.Items.Clear();
            lblInfo.Text = "";
        }
    }
}
