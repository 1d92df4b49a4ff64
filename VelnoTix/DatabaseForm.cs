/*
 * Shows a data source in a grid window so the user can browse, search, filter, sort and tick
 * records, then merge chosen columns into the active PaintDocument as text, barcodes, field titles
 * or images. Source settings live in GlobalParam: DatabaseBounding, or the connect and change
 * dialogs, lead to DataBounding, which builds a DataTable from an OleDb query, an Excel workbook
 * or a comma-separated file. SetData then binds that table, copies its visible rows to
 * ShareMemery.PrintExcel and asks the document to rebuild its binding. Grid column 0 is an unbound
 * check-box column holding the strings "1" and "0", and the merge code treats DataTable column n
 * as grid column n + 1. Searches keep their position in FindedRowIndex and FindedColumnIndex
 * across calls until the find dialog closes, and closing the window disconnects and hides it
 * rather than disposing it.
 */
using ExcelDataReader;
using VelnoTix.DialogForms;
using VelnoTix.Events;
using VelnoTix.Global;
using Vellevia.EventBus;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OleDbConnection = System.Data.OleDb.OleDbConnection;
using OleDbCommand = System.Data.OleDb.OleDbCommand;
using OleDbDataAdapter = System.Data.OleDb.OleDbDataAdapter;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Enums;

namespace VelnoTix
{
    public partial class DatabaseForm : Form
    {
        /// <summary>
        /// Holds the token of the language-switch subscription made in the constructor.
        /// </summary>
        private SubscriptionToken _token;
        /// <summary>
        /// Raw row count of the last table SetData bound, with no title-row adjustment;
        /// DbViewSelectChanged falls back to it for the "0/n" label when the grid has no current
        /// row.
        /// </summary>
        private int _tablecount { get; set; }

        private Point _location { get; set; }

        /// <summary>
        /// 记录查找到的行索引
        /// </summary>
        private int FindedRowIndex = 0;

        /// <summary>
        /// 记录查找到的列索引
        /// </summary>
        private int FindedColumnIndex = 0;

        /// <summary>
        /// 是否标识粘贴框已经弹出
        /// </summary>
        private bool IsContinue = false;

        //记录开始行和结束行
        private int StartRow { get; set; } = -1;

        /// <summary>
        /// 表头全选复选框
        /// </summary>
        private CheckBox userEnabled = new CheckBox();

        public DatabaseForm()
        {
            InitializeComponent();

            // Whenever a SwitchLanguageEvent is published on the main bus, OnSwitchLanguageEvent
            // re-localizes the form and rebinds the current table.
            this._token = Buses.MainBus.Subscribe<SwitchLanguageEvent>(this.OnSwitchLanguageEvent);
        }

        /// <summary>
        /// Runs on the first Show; DatabaseBounding and TsmConnect_Click call Show only after
        /// DataBounding, so rows may already be bound here and the check-box column is then
        /// inserted in front of the bound columns.
        /// </summary>
        private void DatabaseForm_Load(object sender, EventArgs e)
        {
            // The header check box's handler is hooked after the column exists, because that
            // handler writes to Cells[0] of every row.
            AddDbViewCheckBoxColumn();
            this.userEnabled.CheckedChanged += userEnabled_CheckedChanged;

            this.MinimumSize = new Size(350, 250);
            // Navigation, search, filter and sort start enabled only when rows exist; First and
            // Prev start disabled because the grid starts on row 0.
            if (dbView.Rows.Count > 0)
            {
                this.tsbPrev.Enabled = false;
                this.tsbFirst.Enabled = false;
                this.tsbNext.Enabled = true;
                this.tsbLast.Enabled = true;
                this.tsb_search.Enabled = true;
                this.tsbFilter.Enabled = true;
                this.tsbSortasc.Enabled = true;
                this.tsbSortdesc.Enabled = true;
            }
            else
            {
                this.tsbPrev.Enabled = false;
                this.tsbFirst.Enabled = false;
                this.tsbNext.Enabled = false;
                this.tsbLast.Enabled = false;
                this.tsb_search.Enabled = false;
                this.tsbFilter.Enabled = false;
                this.tsbSortasc.Enabled = false;
                this.tsbSortdesc.Enabled = false;
            }
            // The header height is pinned at 30 with resizing off; DatabaseForm_SizeChanged later
            // turns resizing back on, and dbView_ColumnHeadersHeightChanged keeps the height at 30
            // or more.
            dbView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dbView.ColumnHeadersHeight = 30;
            string strReasult;
            MultiLanguage.LoadLeftAndRight(this, MainForm.OldLanguage, out strReasult);
        }

        /// <summary>
        /// 给dbview中添加复选框列
        /// </summary>
        private void AddDbViewCheckBoxColumn()
        {
            // The check column's cell values are the strings "1" and "0", not booleans; every test
            // elsewhere compares against "1", so a bool written into Cells[0] would count as
            // unchecked.
            DataGridViewCheckBoxColumn cbox = new DataGridViewCheckBoxColumn();
            cbox.Name = "CheckBoxColumn";
            cbox.HeaderText = MultiLanguage.GetContorlText("全选");
            cbox.HeaderText = MultiLanguage.GetContorlText(cbox.HeaderText);
            cbox.Width = 80;
            //设置true、false分别对应的内容
            cbox.TrueValue = "1";
            cbox.FalseValue = "0";
            cbox.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            cbox.MinimumWidth = 80;
            // Inserted at index 0, so every bound column sits one place to the right of its
            // DataTable index; DonePaste depends on this offset.
            this.dbView.Columns.Insert(0, cbox);
            // The select-all check box is a child of the form, not of the grid, so
            // dbView_CellPainting has to place it in form coordinates over the header cell.
            Controls.Add(this.userEnabled);
            // Rows already present are set to unchecked and given a minimum height of 30 pixels.
            for (var i = 0; i < dbView.Rows.Count; i++)
            {
                dbView.Rows[i].Cells[0].Value = "0";
                dbView.Rows[i].MinimumHeight = 30;
            }
        }

        /// <summary>
        /// The bound table is read before Localize so the same DataTable can be rebound afterwards;
        /// SetData with isConnect true refreshes the toolbar, the shared print data and the
        /// document's binding.
        /// </summary>
        private void OnSwitchLanguageEvent(SwitchLanguageEvent ev)
        {
            var table = (DataTable)this.dbView.DataSource;
            this.Localize(ev.Language);
            this.SetData(table, true);
        }

        /// <summary>
        /// Switches the current thread's UI culture and reapplies only the "$this" resources, i.e.
        /// the form's own properties; child controls are not passed to ApplyResources here.
        /// </summary>
        private void Localize(string language)
        {
            //加载程序集资源文件（.resources）
            System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);
            //创建资源管理器，加载当前窗体的资源配置
            var rm = new System.ComponentModel.ComponentResourceManager(this.GetType());
            //将资源应用于窗体及所有语言缺省值
            rm.ApplyResources(this, "$this");
        }

        /// <summary>
        /// 指向数据表的第一条记录
        /// </summary>
        private void tsbFirst_Click(object sender, EventArgs e)
        {
            // With one row or none nothing moves, but the position label is still recomputed at
            // the end.
            if (this.dbView.Rows.Count > 1)
            {
                var currentCell = this.dbView.CurrentCell;
                // Every row is deselected and row 0 selected, while the current column is kept, so
                // the cursor lands on the same field of the first record.
                foreach (DataGridViewRow r in this.dbView.Rows)
                {
                    r.Selected = false;
                }

                dbView.Rows[0].Selected = true;
                dbView.CurrentCell = dbView.Rows[0].Cells[currentCell.ColumnIndex];
                this.tsbLast.Enabled = true;
                this.tsbNext.Enabled = true;
                this.tsbFirst.Enabled = false;
                this.tsbPrev.Enabled = false;
            }

            // Rewrites the "current/total" label from the new CurrentRow.
            DbViewSelectChanged();
        }

        /// <summary>
        /// 指向数据表的上一条记录
        /// </summary>
        private void tsbPrev_Click(object sender, EventArgs e)
        {
            // Moves up one row in the same column and re-enables Next and Last, since a row below
            // now exists; reaching row 0, or already being at the top or having fewer than two
            // rows, disables First and Prev.
            if (this.dbView.Rows.Count > 1 && dbView.CurrentRow.Index > 0)
            {
                this.tsbLast.Enabled = true;
                this.tsbNext.Enabled = true;
                var currentCell = this.dbView.CurrentCell;
                var index = this.dbView.CurrentRow.Index - 1;
                this.dbView.Rows[index].Selected = true;
                this.dbView.CurrentCell = dbView.Rows[index].Cells[currentCell.ColumnIndex];
                if (index == 0)
                {
                    this.tsbFirst.Enabled = false;
                    this.tsbPrev.Enabled = false;
                }
            }
            else
            {
                this.tsbFirst.Enabled = false;
                this.tsbPrev.Enabled = false;
            }

            DbViewSelectChanged();
        }

        /// <summary>
        /// 指向数据表的下一条记录
        /// </summary>
        private void tsbNext_Click(object sender, EventArgs e)
        {
            // Mirror of tsbPrev_Click going down; for example with 5 rows, moving from row 3 to
            // row 4 reaches Rows.Count - 1, so Next and Last are disabled.
            if (this.dbView.Rows.Count > 1 && dbView.CurrentRow.Index < dbView.Rows.Count - 1)
            {
                this.tsbFirst.Enabled = true;
                this.tsbPrev.Enabled = true;
                var currentCell = this.dbView.CurrentCell;
                var index = this.dbView.CurrentRow.Index + 1;
                this.dbView.Rows[index].Selected = true;
                this.dbView.CurrentCell = dbView.Rows[index].Cells[currentCell.ColumnIndex];
                if (index == dbView.Rows.Count - 1)
                {
                    this.tsbLast.Enabled = false;
                    this.tsbNext.Enabled = false;
                }
            }
            else
            {
                this.tsbLast.Enabled = false;
                this.tsbNext.Enabled = false;
            }

            DbViewSelectChanged();
        }

        /// <summary>
        /// 指向数据表的最后一条记录
        /// </summary>
        private void tsbLast_Click(object sender, EventArgs e)
        {
            // Mirror of tsbFirst_Click: all rows are deselected and the last row becomes current
            // in the same column.
            if (this.dbView.Rows.Count > 1)
            {
                this.tsbFirst.Enabled = true;
                this.tsbPrev.Enabled = true;
                this.tsbLast.Enabled = false;
                this.tsbNext.Enabled = false;
                var currentCell = this.dbView.CurrentCell;

                foreach (DataGridViewRow r in this.dbView.Rows)
                {
                    r.Selected = false;
                }

                dbView.Rows[dbView.Rows.Count - 1].Selected = true;
                dbView.CurrentCell = dbView.Rows[dbView.Rows.Count - 1].Cells[currentCell.ColumnIndex];
            }

            DbViewSelectChanged();
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        private void tsb_search_Click(object sender, EventArgs e)
        {
            // The dialog's FindEvent goes to FindDataForm_Find, and its FormClosed resets the
            // search cursor; TopMost is off for the life of the modal dialog.
            FindDataForm fd = new FindDataForm();
            fd.FindEvent += FindDataForm_Find;
            fd.FormClosed += FindDataForm_FormClosed;
            TopMost = false;
            fd.ShowDialog();
            TopMost = true;
        }

        /// <summary>
        /// Resetting the cursor to (0,0) marks "no search yet", so the next search starts again
        /// from the current cell; the black selection colour left by a match is set back to
        /// Highlight.
        /// </summary>
        private void FindDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            FindedRowIndex = 0;
            FindedColumnIndex = 0;
            dbView.CurrentCell.Style.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        }

        /// <summary>
        /// Walks the grid cell by cell from the stored cursor with the same start and step rules as
        /// FindAll, but a match only moves the current cell and does not recolour it.
        /// </summary>
        private void FindDataForm_FindEvent(object sender, FindEventArgs args)
        {
            var state = false;
            //第一次查找时当前指针的行索引和列索引都为零所以这里进行判断如果为零则指针不变
            if (FindedRowIndex == 0 && FindedColumnIndex == 0)
            {
                if (!(FindedRowIndex == dbView.CurrentCell.RowIndex))
                {
                    FindedRowIndex = dbView.CurrentCell.RowIndex;
                }

                if (!(FindedColumnIndex == dbView.CurrentCell.ColumnIndex))
                {
                    FindedColumnIndex = dbView.CurrentCell.ColumnIndex;
                }
            }

            var strCount = dbView.CurrentCell.Value.ToString();

            var MatchVal = Regex.Escape(args.val);

            MatchCollection rs = null;

            if (args.isFullCharacter)
            {
                MatchVal = "^" + Regex.Escape(args.val) + "$";
            }

            if (!args.isCase)
            {
                rs = Regex.Matches(strCount, MatchVal, RegexOptions.IgnoreCase);
            }
            else
            {
                rs = Regex.Matches(strCount, MatchVal);
            }

            //根据查询方向进行查询操作（direction=0是向上查询
            if (args.direction == 0)
            {
                // A matching current cell moves the start one cell back, wrapping from column 0 to
                // the last column of the row above.
                if (rs.Count > 0)
                {
                    if (dbView.CurrentCell.ColumnIndex == 0)
                    {
                        FindedRowIndex = dbView.CurrentCell.RowIndex - 1;
                        if (FindedRowIndex == -1)
                        {
                            //当最上面一行最左边一个没找到时，由于不能从最后一个列索引0前面进行查询，所以要加1使得它为第一行
                            FindedColumnIndex = -1;
                        }
                        else
                        {
                            //当前单元格不是第一个时将FindedColumnIndex设置为dbview总列数，使得查询从dbview的最后一个单元格开始
                            FindedColumnIndex = dbView.Columns.Count - 1;
                        }
                    }
                    else
                    {
                        FindedColumnIndex = dbView.CurrentCell.ColumnIndex - 1;
                    }
                }

                //当前单元格如果是最后一行最后一个时，设置FindedRowIndex和FindedColumnIndex使得查询从dbview的最后一个单元格开始
                if (FindedRowIndex == dbView.Rows.Count)
                {
                    FindedRowIndex--;
                }

                if (FindedColumnIndex == dbView.Columns.Count)
                {
                    FindedColumnIndex--;
                }

                while (FindedRowIndex > -1)
                {
                    while (FindedColumnIndex > -1)
                    {
                        //dbview循环查找，当查到时进行跳出
                        strCount = dbView.Rows[FindedRowIndex].Cells[FindedColumnIndex].Value.ToString();
                        MatchVal = Regex.Escape(args.val);
                        rs = null;
                        if (args.isFullCharacter)
                        {
                            MatchVal = "^" + Regex.Escape(args.val) + "$";
                        }

                        if (!args.isCase)
                        {
                            rs = Regex.Matches(strCount, MatchVal, RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            rs = Regex.Matches(strCount, MatchVal);
                        }

                        if (rs.Count > 0)
                        {
                            dbView.CurrentCell = dbView.Rows[FindedRowIndex].Cells[FindedColumnIndex];
                            state = true;
                        }

                        if (FindedColumnIndex == 0)
                        {
                            FindedRowIndex--;
                            if (FindedRowIndex > -1)
                            {
                                FindedColumnIndex = dbView.Columns.Count;
                            }
                        }

                        FindedColumnIndex--;
                        if (state)
                        {
                            break;
                        }
                    }

                    if (state)
                    {
                        break;
                    }
                }
            }

            else
            {
                // A matching current cell moves the start one cell forward, wrapping from the last
                // column to column 0 of the next row.
                if (rs.Count > 0)
                {
                    if (dbView.CurrentCell.ColumnIndex == dbView.Columns.Count - 1)
                    {
                        FindedRowIndex = dbView.CurrentCell.RowIndex + 1;
                        if (FindedRowIndex == dbView.Rows.Count)
                        {
                            FindedColumnIndex = dbView.CurrentCell.ColumnIndex + 1;
                        }
                        else
                        {
                            FindedColumnIndex = 0;
                        }
                    }
                    else
                    {
                        FindedColumnIndex = dbView.CurrentCell.ColumnIndex + 1;
                    }
                }

                if (FindedRowIndex == -1)
                {
                    FindedRowIndex++;
                }

                if (FindedColumnIndex == -1)
                {
                    FindedColumnIndex++;
                }

                while (FindedRowIndex < dbView.Rows.Count)
                {
                    if (FindedRowIndex == dbView.Rows.Count && FindedColumnIndex == dbView.Columns.Count)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("没有更多记录可供查询。"));
                        break;
                    }

                    while (FindedColumnIndex < dbView.Columns.Count)
                    {
                        strCount = dbView.Rows[FindedRowIndex].Cells[FindedColumnIndex].Value.ToString();
                        MatchVal = Regex.Escape(args.val);
                        rs = null;
                        if (args.isFullCharacter)
                        {
                            MatchVal = "^" + Regex.Escape(args.val) + "$";
                        }

                        if (!args.isCase)
                        {
                            rs = Regex.Matches(strCount, MatchVal, RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            rs = Regex.Matches(strCount, MatchVal);
                        }

                        if (rs.Count > 0)
                        {
                            dbView.CurrentCell = dbView.Rows[FindedRowIndex].Cells[FindedColumnIndex];

                            state = true;
                        }

                        FindedColumnIndex++;
                        if (FindedColumnIndex == dbView.Columns.Count)
                        {
                            FindedRowIndex++;
                            if (FindedRowIndex < dbView.Rows.Count)
                            {
                                FindedColumnIndex = 0;
                            }
                        }

                        if (state)
                        {
                            break;
                        }
                    }

                    if (state)
                    {
                        break;
                    }
                }
            }

            if (!state)
            {
                MessageBox.Show(MultiLanguage.GetContorlText("未能找到更多结果。"));
            }
        }

        /// <summary>
        /// With isSelected set, only a single selected cell is tested: if the cursor already points
        /// at it the no-more message appears, and if it matches the cursor is set to it and the
        /// current cell is painted black; no selection, several selected cells or no match do
        /// nothing. Without isSelected the whole grid is searched by FindAll.
        /// </summary>
        private void FindDataForm_Find(object sender, FindEventArgs args)
        {
            MatchCollection rs = null;

            var MatchVal = Regex.Escape(args.val);
            if (args.isSelected)
            {
                var selectedCount = dbView.GetCellCount(DataGridViewElementStates.Selected);
                if (selectedCount == 0)
                {
                    return;
                }

                if (selectedCount == 1)
                {
                    // A cursor equal to the selected cell means that cell was already reported by
                    // an earlier call.
                    if (FindedRowIndex == dbView.SelectedCells[0].RowIndex && FindedColumnIndex == dbView.SelectedCells[0].ColumnIndex)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("没有更多记录可供查询。"));
                    }
                    else
                    {
                        var strName = dbView.SelectedCells[0].Value.ToString();
                        MatchVal = Regex.Escape(args.val);
                        rs = null;
                        if (args.isFullCharacter)
                        {
                            MatchVal = "^" + Regex.Escape(args.val) + "$";
                        }

                        if (!args.isCase)
                        {
                            rs = Regex.Matches(strName, MatchVal, RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            rs = Regex.Matches(strName, MatchVal);
                        }

                        if (rs.Count > 0)
                        {
                            FindedRowIndex = dbView.SelectedCells[0].RowIndex;
                            FindedColumnIndex = dbView.SelectedCells[0].ColumnIndex;
                            dbView.CurrentCell.Style.SelectionBackColor = System.Drawing.Color.Black;
                        }
                    }
                }
            }
            else
            {
                FindAll(args);
            }
        }

        /// <summary>
        /// Finds the next matching cell from the current cell in the chosen direction, scanning
        /// every grid column including column 0, whose check-box values are "0" and "1". The
        /// position is kept in FindedRowIndex and FindedColumnIndex between calls; a match becomes
        /// the current cell with a black selection colour and the previous current cell gets
        /// Highlight back.
        /// </summary>
        private void FindAll(FindEventArgs args)
        {
            var state = false;
            //第一次查找时当前指针的行索引和列索引都为零所以这里进行判断如果为零则指针不变
            if (FindedRowIndex == 0 && FindedColumnIndex == 0)
            {
                // A cursor that really stands on cell (0,0) is reseeded here from the current cell
                // as well.
                if (!(FindedRowIndex == dbView.CurrentCell.RowIndex))
                {
                    FindedRowIndex = dbView.CurrentCell.RowIndex;
                }

                if (!(FindedColumnIndex == dbView.CurrentCell.ColumnIndex))
                {
                    FindedColumnIndex = dbView.CurrentCell.ColumnIndex;
                }
            }

            // A null cell value is read as an empty string, so an empty cell matches only when the
            // search text is empty.
            var strCount = dbView.CurrentCell.Value?.ToString() ?? "";

            var MatchVal = Regex.Escape(args.val);
            MatchCollection rs = null;
            // The search text is matched as it is written (escaped), so "(1" finds "(1)". isFullCharacter
            // anchors it so the whole cell must match; for example, "1" then finds "1" but not "10".
            if (args.isFullCharacter)
            {
                MatchVal = "^" + Regex.Escape(args.val) + "$";
            }

            // isCase true means a case-sensitive match; otherwise IgnoreCase applies, so "abc"
            // also finds "ABC".
            if (!args.isCase)
            {
                rs = Regex.Matches(strCount, MatchVal, RegexOptions.IgnoreCase);
            }
            else
            {
                rs = Regex.Matches(strCount, MatchVal);
            }
            //根据查询方向进行查询操作（direction=0是向上查询
            if (args.direction == 0)
            {
                // When the current cell itself matches, the scan must start one cell before it, or
                // it would report the same cell again: from column 3 of row 2 it starts at column
                // 2, and from column 0 of row 2 it starts at the last column of row 1.
                if (rs.Count > 0)
                {
                    if (dbView.CurrentCell.ColumnIndex == 0)
                    {
                        // From row 0, column 0 both indices become -1, the loops below do not run
                        // and the not-found message appears.
                        FindedRowIndex = dbView.CurrentCell.RowIndex - 1;
                        if (FindedRowIndex == -1)
                        {
                            //当最上面一行最左边一个没找到时，由于不能从最后一个列索引0前面进行查询，所以要加1使得它为第一行
                            FindedColumnIndex = -1;
                        }
                        else
                        {
                            //当前单元格不是第一个时将FindedColumnIndex设置为dbview总列数，使得查询从dbview的最后一个单元格开始
                            FindedColumnIndex = dbView.Columns.Count - 1;
                        }
                    }
                    else
                    {
                        FindedColumnIndex = dbView.CurrentCell.ColumnIndex - 1;
                    }
                }
                //当前单元格如果是最后一行最后一个时，设置FindedRowIndex和FindedColumnIndex使得查询从dbview的最后一个单元格开始
                if (FindedRowIndex == dbView.Rows.Count)
                {
                    // A forward search that ran off the end leaves the cursor at (Rows.Count,
                    // Columns.Count); these two steps pull it back to the last cell so a backward
                    // search can resume there.
                    FindedRowIndex--;
                }

                if (FindedColumnIndex == dbView.Columns.Count)
                {
                    FindedColumnIndex--;
                }

                // Rows are walked upward and, within each row, columns from right to left.
                while (FindedRowIndex > -1)
                {
                    while (FindedColumnIndex > -1)
                    {
                        //dbview循环查找，当查到时进行跳出
                        strCount = dbView.Rows[FindedRowIndex].Cells[FindedColumnIndex].Value?.ToString() ?? "";
                        MatchVal = Regex.Escape(args.val);
                        rs = null;
                        if (args.isFullCharacter)
                        {
                            MatchVal = "^" + Regex.Escape(args.val) + "$";
                        }

                        if (!args.isCase)
                        {
                            rs = Regex.Matches(strCount, MatchVal, RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            rs = Regex.Matches(strCount, MatchVal);
                        }

                        if (rs.Count > 0)
                        {
                            // The old current cell's colour is restored before the move, so the
                            // black marker travels with the match.
                            dbView.CurrentCell.Style.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                            dbView.CurrentCell = dbView.Rows[FindedRowIndex].Cells[FindedColumnIndex];
                            dbView.CurrentCell.Style.SelectionBackColor = System.Drawing.Color.Black;
                            state = true;
                        }

                        // The cursor steps back one cell even after a match, wrapping from column
                        // 0 to the last column of the row above; stepping back from row 0, column
                        // 0 leaves it at (-1, -1).
                        if (FindedColumnIndex == 0)
                        {
                            FindedRowIndex--;
                            if (FindedRowIndex > -1)
                            {
                                FindedColumnIndex = dbView.Columns.Count;
                            }
                        }

                        FindedColumnIndex--;
                        if (state)
                        {
                            break;
                        }
                    }

                    if (state)
                    {
                        break;
                    }
                }
            }
            else
            {
                // A matching current cell makes the scan start one cell after it: from the last
                // column of row 2 it moves to column 0 of row 3, and from the very last cell it
                // goes to (Rows.Count, Columns.Count), so the loop does not run and the not-found
                // message appears.
                if (rs.Count > 0)
                {
                    if (dbView.CurrentCell.ColumnIndex == dbView.Columns.Count - 1)
                    {
                        FindedRowIndex = dbView.CurrentCell.RowIndex + 1;
                        if (FindedRowIndex == dbView.Rows.Count)
                        {
                            FindedColumnIndex = dbView.CurrentCell.ColumnIndex + 1;
                        }
                        else
                        {
                            FindedColumnIndex = 0;
                        }
                    }
                    else
                    {
                        FindedColumnIndex = dbView.CurrentCell.ColumnIndex + 1;
                    }
                }

                // A cursor left at (-1, -1) by a backward search that reached the top is moved to
                // (0, 0) so the forward scan can begin.
                if (FindedRowIndex == -1)
                {
                    FindedRowIndex++;
                }

                if (FindedColumnIndex == -1)
                {
                    FindedColumnIndex++;
                }

                // Columns are walked left to right and rows downward.
                while (FindedRowIndex < dbView.Rows.Count)
                {
                    if (FindedRowIndex == dbView.Rows.Count && FindedColumnIndex == dbView.Columns.Count)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("没有更多记录可供查询。"));
                        break;
                    }

                    while (FindedColumnIndex < dbView.Columns.Count)
                    {
                        strCount = dbView.Rows[FindedRowIndex].Cells[FindedColumnIndex].Value?.ToString() ?? "";
                        MatchVal = Regex.Escape(args.val);
                        rs = null;
                        if (args.isFullCharacter)
                        {
                            MatchVal = "^" + Regex.Escape(args.val) + "$";
                        }

                        if (!args.isCase)
                        {
                            rs = Regex.Matches(strCount, MatchVal, RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            rs = Regex.Matches(strCount, MatchVal);
                        }

                        if (rs.Count > 0)
                        {
                            dbView.CurrentCell.Style.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                            dbView.CurrentCell = dbView.Rows[FindedRowIndex].Cells[FindedColumnIndex];
                            dbView.CurrentCell.Style.SelectionBackColor = System.Drawing.Color.Black;
                            state = true;
                        }

                        // After each cell the cursor steps forward; past the last column it wraps
                        // to column 0 of the next row, except after the last row, where it stays
                        // at (Rows.Count, Columns.Count).
                        FindedColumnIndex++;
                        if (FindedColumnIndex == dbView.Columns.Count)
                        {
                            FindedRowIndex++;
                            if (FindedRowIndex < dbView.Rows.Count)
                            {
                                FindedColumnIndex = 0;
                            }
                        }

                        if (state)
                        {
                            break;
                        }
                    }

                    if (state)
                    {
                        break;
                    }
                }
            }

            // No match remains in that direction; the search does not wrap around to the other end
            // of the grid.
            if (!state)
            {
                MessageBox.Show(MultiLanguage.GetContorlText("未能找到更多结果。"));
            }
        }

        /// <summary>
        /// 过滤状态改变，1选中2不选中
        /// </summary>
        private void tsbFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Filtering works through the bound table's DefaultView, so filtered-out rows leave
            // the grid but stay in the DataTable; an empty RowFilter shows every row again.
            var table = (DataTable)this.dbView.DataSource;
            if (!this.tsbFilter.Checked)
            {
                table.DefaultView.RowFilter = "";
            }
            else
            {
                TopMost = false;
                // FilterDataForm is given the grid itself and returns the expression text in
                // FilterExpression.
                var form = new FilterDataForm(this.dbView);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // An expression the DataView cannot parse or evaluate throws here, and
                        // only its message is shown.
                        table.DefaultView.RowFilter = form.FilterExpression;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Cancelling unchecks the button, which raises CheckedChanged again and runs
                    // the branch above, clearing any filter.
                    this.tsbFilter.Checked = false;
                }

                TopMost = true;
            }
        }

        /// <summary>
        /// Escapes text for use in a DataColumn or RowFilter expression: a single quote is doubled
        /// and every other matched character is wrapped in brackets, so "a'b(c" becomes "a''b[(]c".
        /// The class holds [ + \ | ( ) ^ * " ] ' % ~ and the range #-&amp;, which covers #, $, %
        /// and &amp;. Null or empty input gives an empty string.
        /// </summary>
        public static string ReplaceDataTableColumnName(string oldStr)
        {
            if (string.IsNullOrEmpty(oldStr))
            {
                return "";
            }

            var newStr = Regex.Replace(oldStr, "[\\[\\+\\\\\\|\\(\\)\\^\\*\\\"\\]'%~#-&]", match =>
            {
                if (match.Value == "'")
                {
                    return "''";
                }
                else
                {
                    return "[" + match.Value + "]";
                }
            });

            return newStr;
        }

        /// <summary>
        /// 升序排列
        /// </summary>
        private void tsbSortasc_Click(object sender, EventArgs e)
        {
            // Sorts through the bound view by the current cell's column; the NotSortable mode set
            // in SetData only blocks header-click sorting, not this programmatic Sort. With fewer
            // than two rows nothing happens.
            if (this.dbView.Rows.Count > 1)
            {
                var currentCell = dbView.CurrentCell;
                this.dbView.Sort(this.dbView.Columns[currentCell.ColumnIndex], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// 降序排列
        /// </summary>
        private void tsbSortdesc_Click(object sender, EventArgs e)
        {
            // Same as tsbSortasc_Click with descending order.
            if (this.dbView.Rows.Count > 1)
            {
                var currentCell = dbView.CurrentCell;
                this.dbView.Sort(this.dbView.Columns[currentCell.ColumnIndex], ListSortDirection.Descending);
            }
        }

        /// <summary>
        /// 设置数据表的名称
        /// </summary>
        public void SetDBName(string text)
        {
            this.tsbTableName.Text = text;
        }

        /// <summary>
        /// 设置数据角的总记录条数
        /// </summary>
        public void SetCount(int count)
        {
            // The position part starts at 0; DbViewSelectChanged later replaces everything before
            // the '/'.
            this.tsb_totileCount.Text = "0" + "/" + count.ToString();
        }

        /// <summary>
        /// For example SetCount(10, 3) shows "3/10"; when the selection moves, only the "/10" part
        /// is kept.
        /// </summary>
        public void SetCount(int count, int current)
        {
            this.tsb_totileCount.Text = current + "/" + count.ToString();
        }

        /// <summary>
        /// dataview与datatable绑定
        /// </summary>
        internal void SetData(DataTable dataTable, bool isConnect)
        {

            try
            {
                // Only a table with at least two rows is bound; a null or one-row table takes the
                // else branch, which disables the toolbar and leaves dbView.DataSource as it was.
                if (dataTable != null && dataTable.Rows.Count > 1)
                {
                    dbView.DataSource = dataTable;
                    // 合并到标签的元素（BindDbData）按表格行号从 ShareMemery.PrintExcel 读当前数据表：只放表格显示的行（已删除的标题行不在内）
                    if (Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel == null) Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel = new Vellevia.LibCore.CloudModels.PrintExcelModel();
                    Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel.ExcelData = dataTable.DefaultView.ToTable();
                    tsbTableName.Text = dataTable.TableName;
                     // With GlobalParam.FirstIsTitle the total shown is Rows.Count - 1, so 11 rows
                     // show "0/10", while _tablecount below keeps the unadjusted 11.
                     if (GlobalParam.FirstIsTitle) 	 tsb_totileCount.Text = "0" + "/" + (dataTable.Rows.Count-1).ToString();
                    else 	 tsb_totileCount.Text = "0" + "/" + dataTable.Rows.Count.ToString();
                    _tablecount = dataTable.Rows.Count;

                    // A freshly bound grid starts on row 0, so First and Prev begin disabled;
                    // Disconnect and Change become usable only once data is bound.
                    tsbFirst.Enabled = false;
                    tsbPrev.Enabled = false;
                    tsbNext.Enabled = true;
                    tsbLast.Enabled = true;
                    tsb_search.Enabled = true;
                    tsbFilter.Enabled = true;
                    tsbSortasc.Enabled = true;
                    tsbSortdesc.Enabled = true;
                    tsmDisconnect.Enabled = true;
                    tsmChange.Enabled = true;
                    // Every column except the leading check-box column is made NotSortable and set
                    // to fill the width; the check-box column keeps its fixed 80 pixels.
                    for (var i = 0; i < dbView.Columns.Count; i++)
                    {
                        //解决：修改数据源后，表头复选项会消失
                        if (dbView.Columns[i].Name == "CheckBoxColumn" && dbView.Columns[i].Index == 0)
                            continue;

                        dbView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        dbView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                }
                else
                {
                    this.tsbFirst.Enabled = false;
                    this.tsbPrev.Enabled = false;
                    this.tsbNext.Enabled = false;
                    this.tsbLast.Enabled = false;
                    this.tsb_search.Enabled = false;
                    this.tsbFilter.Enabled = false;
                    this.tsbSortasc.Enabled = false;
                    this.tsbSortdesc.Enabled = false;
                    this.tsmDisconnect.Enabled = false;
                    this.tsmChange.Enabled = false;
                }


                // The active document's data binding is rebuilt in both branches, with isConnect
                // passed through (false on disconnect).
                MainForm.Instance.CurrentActivatedPaintDocument?.BuildDbBind(dbView, isConnect);
            }
            catch
            {
              
            }
        }

        /// <summary>
        /// 为表名加上方括号
        /// </summary>
        private static string QuoteTableName(string tableName)
        {
            // Null or empty names come back unchanged; anything else is wrapped in brackets with
            // each closing bracket doubled.
            if (string.IsNullOrEmpty(tableName))
            {
                return tableName;
            }

            // For example "a]b" becomes "[a]]b]".
            return "[" + tableName.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// 绑定数据表
        /// </summary>
        public void DataBounding(DBCategory category, string ConnectionString, string TableName, bool FirstIsTitle)
        {
            // ConnectionString means different things per category: an OleDb connection string for
            // Access and SQL, a file path for Excel and File. Each branch that loads data ends in
            // SetData; MySql and ORACLE load nothing and leave the grid as it was.
            var table = new DataTable();
            switch (category)
            {
                case DBCategory.Access:
                    // OleDbSupport.Check is called before any OleDb object is created.
                    OleDbSupport.Check();
                    var oleconn = new OleDbConnection(ConnectionString);

                    var Command = new OleDbCommand();
                    Command.Connection = oleconn;
                    // The table name is bracket-quoted by QuoteTableName before it is placed in
                    // the SELECT text.
                    Command.CommandText = string.Format("select * from {0}", QuoteTableName(TableName));
                    Command.CommandType = CommandType.Text;
                    var Adapter = new OleDbDataAdapter(Command);
                    // Fill opens the connection itself when it is closed and closes it again once
                    // the rows are loaded.
                    Adapter.Fill(table);
                    // Naming the table after its source makes SetData show that name in
                    // tsbTableName.
                    table.TableName = TableName;
                    SetData(table, true);
                    break;
                case DBCategory.Excel:

                    // FileShare.ReadWrite lets the workbook be read even while another program
                    // holds it open for writing.
                    FileStream stream = File.Open(ConnectionString, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    IExcelDataReader reader = null;
                    string fileType = Path.GetExtension(ConnectionString);
                    // The reader is chosen by extension: binary for .xls and Open XML for .xlsx
                    // and .xlsm; any other extension closes the stream and returns without binding
                    // anything.
                    switch (fileType.ToLowerInvariant())
                    {
                        case ".xls":
                            reader = ExcelReaderFactory.CreateBinaryReader(stream);
                            break;
                        case ".xlsx":
                            reader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                            break;
                        case ".xlsm":
                            reader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                            break;
                        default:
                            stream.Close();
                            return;
                    }
                    // AsDataSet loads every sheet as a DataTable; the reader and stream are closed
                    // right after, so the data lives only in dataSet.
                    var dataSet = reader.AsDataSet();
                    reader.Close();
                    stream.Close();
                    // An empty TableName picks the first sheet; otherwise the sheet is looked up
                    // by name.
                    if (string.IsNullOrEmpty(TableName))
                    {
                        table = dataSet.Tables[0];
                    }
                    else
                    {
                        table = dataSet.Tables[TableName];
                    }
                    // An empty sheet returns before SetData, so the previously bound data stays in
                    // the grid.
                    if(table.Rows.Count==0) return;

                    // With a title row, each non-null cell of row 0 renames its column. A rename
                    // that throws, such as a duplicate of an earlier column name, is retried with
                    // i trailing spaces, so a second "Name" in column 2 becomes "Name" plus two
                    // spaces; null cells keep the names the reader gave.
                    if (FirstIsTitle)
                    {
                        var titleRow = table.Rows[0];
                        for (var i = 0; i < table.Columns.Count; i++)
                        {
                            if (titleRow[i] is DBNull)
                            {
                                continue;
                            }
                            else
                            {
                                try
                                {
                                    table.Columns[i].ColumnName = titleRow[i].ToString();
                                }
                                catch
                                {
                                    var padding = new StringBuilder();
                                    for (var j = 0; j < i; j++)
                                    {
                                        padding.Append(" ");
                                    }
                                    table.Columns[i].ColumnName = titleRow[i].ToString() + padding;
                                }
                            }
                        }
                        // The title row is deleted rather than skipped, so it drops out of
                        // DefaultView, which both the grid and ShareMemery.PrintExcel read.
                        table.Rows[0].Delete();
                    }
                    SetData(table, true);
                    break;
                case DBCategory.File:
                    // The encoding comes from CommonUtil.GetType on the file path and is handed to
                    // the StreamReader.
                    var encoding = CommonUtil.GetType(ConnectionString);
                    var fileTable = new DataTable();
                    // The full file path becomes the table name shown in the toolbar.
                    fileTable.TableName = ConnectionString;
                    var fs = new FileStream(ConnectionString, FileMode.Open, FileAccess.Read);
                    var streamReader = new StreamReader(fs, encoding);
                    var line = "";
                    string[] fields = null;
                    string[] titleFields = null;
                    var isTitle = FirstIsTitle;
                    var isFirst = true;
                    var arrLen = 0;
                    // Each line is split at every comma.
                    while ((line = streamReader.ReadLine()) != null)
                    {
                        // With a title line, the first line names the columns and is not added as
                        // data; isFirst is cleared so no generated columns are added later.
                        if (isTitle)
                        {
                            isFirst = false;
                            titleFields = line.Split(',');
                            isTitle = false;
                            arrLen = titleFields.Length;
                            for (var i = 0; i < arrLen; i++)
                            {
                                var column = new DataColumn(titleFields[i]);
                                fileTable.Columns.Add(column);
                            }
                            continue;
                        }
                        fields = line.Split(',');
                        arrLen = fields.Length;
                        // Without a title, the first data line fixes the column count, and columns
                        // are named with GetContorlText("列") followed by 1, 2, 3 and so on.
                        if (isFirst)
                        {
                            for (var i = 0; i < arrLen; i++)
                            {
                                var column = new DataColumn(MultiLanguage.GetContorlText("列") + (i + 1));
                                fileTable.Columns.Add(column);
                            }

                            isFirst = false;
                        }

                        var dr = fileTable.NewRow();
                        // Values are copied up to the smaller of field count and column count:
                        // with three columns, "a,b" leaves the third cell DBNull and "a,b,c,d"
                        // drops d.
                        for (var i = 0; i < arrLen && i < fileTable.Columns.Count; i++)
                        {
                            dr[i] = fields[i];
                        }
                        fileTable.Rows.Add(dr);
                    }
                    streamReader.Close();
                    fs.Close();
                    SetData(fileTable, true);
                    break;
                case DBCategory.MySql:
                    break;
                case DBCategory.ORACLE:
                    break;
                case DBCategory.SQL:
                    OleDbSupport.Check();
                    // Same steps as the Access branch, run on the given OleDb connection string.
                    var sqlconn = new OleDbConnection(ConnectionString);
                    var cmd = new OleDbCommand();
                    cmd.Connection = sqlconn;
                    cmd.CommandText = string.Format("select * from {0}", QuoteTableName(TableName));
                    cmd.CommandType = CommandType.Text;
                    var adapter = new OleDbDataAdapter(cmd);
                    adapter.Fill(table);
                    table.TableName = TableName;
                    SetData(table, true);
                    break;

            }
        }

        /// <summary>
        /// 粘贴数据列为文本对象
        /// </summary>
        private void MergeDataToLayoutByText(int rowIndex, List<int> columnIndexList)
        {
            // Each merge helper passes the grid to the active PaintDocument and does nothing when
            // no document is active.
            PaintDocument pd = MainForm.Instance.CurrentActivatedPaintDocument;
            pd?.MergeDataToLayoutByText(dbView, rowIndex, columnIndexList);
        }

        /// <summary>
        /// 数据列转换成条码
        /// </summary>
        private void MergeDataToLayoutByBarcode(int rowIndex, List<int> columnIndexList)
        {
            PaintDocument pd = MainForm.Instance.CurrentActivatedPaintDocument;
            pd?.MergeDataToLayoutByBarcode(dbView, rowIndex, columnIndexList);
        }

        /// <summary>
        /// 数据库列名合并到模版
        /// </summary>
        private void MergeDataToLayoutByTitle(List<int> columnIndexList)
        {
            // columnIndexList holds DataTable column indices, as built in DonePaste.
            PaintDocument pd = MainForm.Instance.CurrentActivatedPaintDocument;
            pd?.MergeDataToLayoutByTitle(dbView, columnIndexList);
        }

        private void tsmMergeAsText_Click(object sender, EventArgs e)
        {
            // ValidatedSerialNumber returns true when the paste must be refused; IsContinue keeps
            // that result and the merge dialog opens only when it is false.
            IsContinue = ValidatedSerialNumber(0);
            if (!IsContinue)
                DonePaste(0);
        }

        private void tsmMergeAsBarcode_Click(object sender, EventArgs e)
        {
            IsContinue = ValidatedSerialNumber(1);
            if (!IsContinue)
                DonePaste(1);
        }

        /// <summary>
        /// 获取DbView列标题
        /// </summary>
        public List<string> GetColumnName()
        {
            // Names come from the DataTable, so the grid-only check-box column is not included;
            // null is returned when no table is bound.
            var table = (DataTable)dbView.DataSource;
            if (table == null)
                return null;
            var collec = new List<string>();
            foreach (DataColumn dc in table.Columns)
            {
                collec.Add(dc.ColumnName);
            }
            return collec;
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="mergeTypeIndex">0：文本，1：条码</param>
        private void DonePaste(int mergeTypeIndex)
        {
            // The dialog lists the DataTable's columns, so list index i is DataTable column i and
            // grid column i + 1, past the check-box column.
            var table = (DataTable)dbView.DataSource;
            var collec = new List<string>();
            foreach (DataColumn dc in table.Columns)
            {
                collec.Add(dc.ColumnName);
            }


            TopMost = false;
            MergeFieldForm mergeForm = new MergeFieldForm(collec);
            mergeForm.MergeTypeIndex = mergeTypeIndex;
            // The starting row is that of the first selected cell; -1, a header cell, falls back
            // to row 0.
            mergeForm.RowIndex = dbView.SelectedCells[0].RowIndex;
            if (mergeForm.RowIndex == -1)
                mergeForm.RowIndex = 0;
            if (mergeForm.ShowDialog() == DialogResult.OK)
            {
                var columnIndex = 0;
                var columnIndexList = new List<int>();
                // columnIndex ends as the grid index of the last selected list entry, while
                // columnIndexList collects the DataTable indices that the merge methods receive.
                foreach (int i in mergeForm.lbDbColumns.SelectedIndices)
                {
                    columnIndex = i + 1;
                    columnIndexList.Add(i);
                }

                var maxRowIndex = mergeForm.RowIndex;
                var maxStrLen = 0;
                //如果只选择一列，则选择选择列最长的数据
                if (columnIndexList.Count == 1)
                {
                    // Among ticked rows (Cells[0] equal to "1"), the row with the longest text in
                    // the chosen column wins; ties keep the earlier row, and with no ticked row
                    // the dialog's row stays. Example: ticked rows 2 with "ab" and 5 with "abcd"
                    // give row 5.
                    for (var i = 0; i < dbView.Rows.Count; i++)
                    {
                        var check = dbView.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
                        if (check.Value != null && check.Value.Equals("1"))
                        {
                            // A maxStrLen of 0 stands for "no candidate yet", so a ticked row with
                            // empty text is replaced by the next ticked row.
                            if (maxStrLen == 0)
                            {
                                maxRowIndex = i;
                                maxStrLen = dbView.Rows[i].Cells[columnIndex].Value.ToString().Length;
                            }
                            else
                            {
                                if (maxStrLen < dbView.Rows[i].Cells[columnIndex].Value.ToString().Length)
                                {
                                    maxStrLen = dbView.Rows[i].Cells[columnIndex].Value.ToString().Length;
                                    maxRowIndex = i;
                                }
                            }
                        }
                    }
                }
                mergeForm.RowIndex = maxRowIndex;
                // MergeType is compared with the literal strings "文本" and "条形码"; any other value
                // merges no data cells, though titles may still be added below.
                switch (mergeForm.MergeType)
                {
                    case "文本":
                        MergeDataToLayoutByText(mergeForm.RowIndex, columnIndexList);
                        break;
                    case "条形码":
                        MergeDataToLayoutByBarcode(mergeForm.RowIndex, columnIndexList);
                        break;
                }

                // IsAddtoField also adds the chosen columns' titles to the layout.
                if (mergeForm.IsAddtoField)
                {
                    MergeDataToLayoutByTitle(columnIndexList);
                }
            }
            TopMost = true;
        }

        /// <summary>
        /// 判断是否存在条码和序号
        /// </summary>
        /// <param name="type">质量合并类型 0：文本 1：条码</param>
        /// <returns></returns>
        private bool ValidatedSerialNumber(int type)
        {
            // Returns true to block the paste: silently when no document is active, otherwise
            // after a warning on the first barcode item (only when pasting barcodes) or the first
            // serial-number item (for either type).
            if (MainForm.Instance.CurrentActivatedPaintDocument == null)
                return true;
            foreach (var item in MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.items)
            {
                if (item is DrawBarCode && type == 1)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("已存在条码，不可粘贴"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
                if (item is DrawSerialNumber)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("已存在序号，不可粘贴"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The image merge dialog receives the bound DataTable directly and does not go through
        /// ValidatedSerialNumber.
        /// </summary>
        private void tsMenuItemMergeImage_Click(object sender, EventArgs e)
        {
            TopMost = false;
            var table = (DataTable)dbView.DataSource;
            var form = new MergeFieldtoImageForm(table);
            form.ShowDialog();
            TopMost = true;
        }

        /// <summary>
        /// After OpenDBForm returns OK, the source is read from GlobalParam and bound, the
        /// check-box header is refreshed and the form is shown on top.
        /// </summary>
        internal void TsmConnect_Click(object sender, EventArgs e)
        {
            this.TopMost = false;
            var dlg = new OpenDBForm();
            var varResult = dlg.ShowDialog();
            if (varResult == DialogResult.OK)
            {
                this.DataBounding(GlobalParam.Category, GlobalParam.ConnectionString, GlobalParam.TableName, GlobalParam.FirstIsTitle);
                RefreshChecked();
                TopMost = true;
                this.Show();
            }
        }

        internal void TsmDisconnect_Click(object sender, EventArgs e)
        {
            // Resets GlobalParam to an empty File source; the null ConnectionString makes
            // contextMenuStrip1_Opening cancel the menu and stops the corner drag in
            // dbView_CellMouseMove.
            GlobalParam.Category = DBCategory.File;
            GlobalParam.ConnectionString = null;
            GlobalParam.TableName = null;
            GlobalParam.FirstIsTitle = false;
            this.Tag = null;
            // An empty table takes SetData's else branch, which disables the toolbar and calls
            // BuildDbBind with isConnect false.
            this.SetData(new DataTable(), false);
            this.Hide();
            RefreshChecked();
            // The document drops its database binding last, after the grid and toolbar are reset.
            MainForm.Instance.CurrentActivatedPaintDocument?.ReleaseDbBind();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void RefreshChecked()
        {
            // Acts only when column 0 is the check-box column: it retranslates the header text,
            // and if the filter button was checked, unchecking it clears the row filter through
            // tsbFilter_CheckedChanged.
            var classification = dbView.Columns[0].Name;
            if (!classification.Equals("CheckBoxColumn"))
                return;
            classification = "CheckBoxColumn";
            dbView.Columns[0].HeaderText = MultiLanguage.GetContorlText("全选");
            dbView.Columns[0].HeaderText = MultiLanguage.GetContorlText(dbView.Columns[0].HeaderText);
            dbView.Columns[0].Name = classification;
            if (dbView.Columns[0].Index != 0)
            {
                var clickCount = 0;
                for (var i = 0; i < dbView.Rows.Count; i++)
                {
                    dbView.Rows[i].Cells[0].Value = clickCount;
                }
            }
            tsbFilter.Checked = false;
        }

        /// <summary>
        /// Same as TsmConnect_Click, except that Show is not called and TopMost is restored even
        /// when the dialog is cancelled.
        /// </summary>
        internal void TsmChange_Click(object sender, EventArgs e)
        {
            this.TopMost = false;

            var dlg = new OpenDBForm();
            var varResult = dlg.ShowDialog();
            if (varResult == DialogResult.OK)
            {
                this.DataBounding(GlobalParam.Category, GlobalParam.ConnectionString, GlobalParam.TableName, GlobalParam.FirstIsTitle);
                RefreshChecked();
            }
            TopMost = true;
        }

        /// <summary>
        /// Only clicks in column 0 act: the header toggles every row and a row cell toggles its own
        /// row. Values are the strings "1" and "0"; anything else, such as null, counts as
        /// unchecked and becomes "1".
        /// </summary>
        private void dbView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (e.RowIndex == -1)
                {
                    var classification = dbView.Columns[0].HeaderCell.Value;
                    // In Chinese the header alternates between the two labels; in any other
                    // language it is always set to "All".
                    if (MultiLanguage.DefaultLanguage == "Chinese")
                    {
                        classification = "全选".Equals(classification) ? "全不选" : "全选";
                    }
                    else
                    {
                        classification = "All".Equals(classification) ? "All" : "All";
                    }
                    dbView.Columns[0].HeaderCell.Value = classification;
                    // Rows become "0" when the header now shows the translated select-all label
                    // and "1" otherwise; setting userEnabled.Checked then fires
                    // userEnabled_CheckedChanged, which writes the rows and header text again.
                    dynamic clickedValue = MultiLanguage.GetContorlText("全选").Equals(classification) ? "0" : "1";
                    for (var i = 0; i < dbView.Rows.Count; i++)
                    {
                        dbView.Rows[i].Cells[0].Value = clickedValue;
                    }

                    userEnabled.Checked = clickedValue == "1" ? true : false;
                }

                else
                {
                    // The first shift-click records StartRow and toggles that row; each later
                    // shift-click toggles every row from StartRow + 1 to the clicked row. Example:
                    // StartRow 2 and a shift-click on row 5 toggle rows 3, 4 and 5; a row above
                    // StartRow toggles nothing.
                    if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        if (StartRow == -1)
                        {
                            StartRow = e.RowIndex;
                            dynamic isblaze = dbView.Rows[e.RowIndex].Cells[0].Value;
                            isblaze = "1".Equals(isblaze) ? "0" :"1";
                            dbView.Rows[e.RowIndex].Cells[0].Value = isblaze;
                        }
                        else if (StartRow > -1)
                        {
                            for (int i = StartRow + 1; i <= e.RowIndex; i++)
                            {
                                dynamic isblaze = dbView.Rows[i].Cells[0].Value;
                                isblaze = "1".Equals(isblaze) ? "0" : "1";
                                dbView.Rows[i].Cells[0].Value = isblaze;
                            }
                        }
                    }
                    else
                    {
                        dynamic isblaze = dbView.Rows[e.RowIndex].Cells[0].Value;
                        isblaze = "1".Equals(isblaze) ? "0" : "1";
                        dbView.Rows[e.RowIndex].Cells[0].Value = isblaze;
                    }
                }
            }
        }

        private void dbView_SelectionChanged(object sender, EventArgs e)
        {
            // The active document's drawing area is repainted on every selection change, then the
            // position label is updated.
            var pd = MainForm.Instance.CurrentActivatedPaintDocument;
            pd?.DrawArea.Invalidate();
            DbViewSelectChanged();
        }

        private void DbViewSelectChanged()
        {
            // The part after the last '/' (the total) is kept and only the position is replaced:
            // "0/10" with current row index 4 becomes "5/10".
            string str = tsb_totileCount.Text;
            int index = str.LastIndexOf('/');
            if (dbView.CurrentRow != null)
                tsb_totileCount.Text = (dbView.CurrentRow.Index + 1) + str.Substring(index);
            else
                tsb_totileCount.Text = "0/" + _tablecount.ToString();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Item texts pass through GetContorlText each time the menu opens; the menu is
            // cancelled when there is no active document, no connection string or no selected
            // cell.
            var pd = MainForm.Instance.CurrentActivatedPaintDocument;

            for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
            {
                contextMenuStrip1.Items[i].Text = MultiLanguage.GetContorlText(contextMenuStrip1.Items[i].Text);
            }

            if (pd == null//当前没有具体模版
                || GlobalParam.ConnectionString == null  //没有数据库
                || dbView.SelectedCells.Count == 0)
            {
                e.Cancel = true;
            }
        }

        public DataGridView GetDataGridView()
        {
            return dbView;
        }

        /// <summary>
        /// Dragging with the left button over the top-left corner cell (row and column -1) opens
        /// the text-merge dialog when a document and a connection exist.
        /// </summary>
        private void dbView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.ColumnIndex == -1 && e.RowIndex == -1)
                {
                    if (MainForm.Instance.CurrentActivatedPaintDocument != null 
                        && GlobalParam.ConnectionString != null)
                    {
                        // The handler is detached while the modal DonePaste runs, so mouse moves
                        // during that drag cannot open it again, and is reattached afterwards.
                        dbView.CellMouseMove -= dbView_CellMouseMove;
                        this.DonePaste(0);
                        dbView.CellMouseMove += dbView_CellMouseMove;
                    }
                }
            }
        }

        /// <summary>
        /// Each resize turns header-height resizing back on and resets the height to 30.
        /// </summary>
        private void DatabaseForm_SizeChanged(object sender, EventArgs e)
        {
            dbView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dbView.ColumnHeadersHeight = 30;
        }

        private void DatabaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing disconnects and then cancels the close, so the window is only hidden and
            // keeps its state and bus subscription for the next connection.
            TsmDisconnect_Click(sender, e);
            e.Cancel = true;
        }

        /// <summary>
        /// Stores the settings in GlobalParam first, so Refresh, Connect and Change later read the
        /// same values, then binds the data and shows the form on top.
        /// </summary>
        public void DatabaseBounding(DBCategory dBCategory, string connectionString, string tableName, bool firstIsTitle)
        {
            GlobalParam.Category = dBCategory;
            GlobalParam.ConnectionString = connectionString;
            GlobalParam.TableName = tableName;
            GlobalParam.FirstIsTitle = firstIsTitle;
            this.DataBounding(dBCategory, connectionString, tableName, firstIsTitle);
            TopMost = true;
            this.Show();
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the source from the settings in GlobalParam, giving fresh data for the same
            // source.
            DataBounding(GlobalParam.Category, GlobalParam.ConnectionString, GlobalParam.TableName, GlobalParam.FirstIsTitle);
            TopMost = true;
        }

        /// <summary>
        /// The panel buttons repeat the context-menu merge actions: barcode here, text below.
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e)
        {
            IsContinue = ValidatedSerialNumber(1);
            if (!IsContinue)
                DonePaste(1);
        }

        private void btnText_Click(object sender, EventArgs e)
        {
            IsContinue = ValidatedSerialNumber(0);
            if (!IsContinue)
                DonePaste(0);
        }

        private void dbView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Each repaint of column 0's header moves userEnabled, a form child, to the header
            // cell's position offset by the grid's own position plus 50 and 10 pixels; a header
            // cell at (0, 0) in a grid at (0, 25) puts the box at (50, 35).
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                Point ptCell = this.dbView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                ptCell.Offset(dbView.Left + 50, dbView.Top + 10);
                userEnabled.Location = ptCell;
                userEnabled.Size = new Size(15, 15);
                userEnabled.Visible = true;
                userEnabled.BringToFront();
            }
        }

        private void dbView_ColumnDividerWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Keeps the check-box column at 80 pixels whenever its divider width changes.
            if (e.Column.HeaderCell.ColumnIndex == 0)
            {
                e.Column.Width = 80;
            }
        }

        /// <summary>
        /// Sets every row's check cell to "1" or "0" to match userEnabled and updates the header:
        /// in Chinese it shows the clear-all label when checked and the select-all label when not;
        /// otherwise the current header text is passed through GetContorlText.
        /// </summary>
        private void userEnabled_CheckedChanged(object send, EventArgs e)
        {
            if (dbView.Rows.Count > 0)
                dbView.Rows[0].Cells[0].Value = userEnabled.Checked == true ? "1" : "0";
            if (MultiLanguage.DefaultLanguage == "Chinese")
            {
                dbView.Columns[0].HeaderText = userEnabled.Checked == true ? "全不选" : "全选";
            }
            else
            {
                dbView.Columns[0].HeaderText = MultiLanguage.GetContorlText(dbView.Columns[0].HeaderText);
            }
            for (var i = 0; i <= dbView.RowCount - 1; i++)
            {
                dbView.Rows[i].Cells[0].Value = userEnabled.Checked == true ? "1" : "0";
            }
        }

        private void dbView_ColumnHeadersHeightChanged(object sender, EventArgs e)
        {
            // Keeps the header row at least 30 pixels high, the height Load and
            // DatabaseForm_SizeChanged set.
            if (dbView.ColumnHeadersHeight < 30)
            {
                dbView.ColumnHeadersHeight = 30;
            }
        }
    }
}
