/*
 * Edits a terminal-strip drawing object through a dialog. Load copies the object's border, split
 * style, orientation and widths into the controls, and copies its row data into
 * dataTerminalStrips, which the grid displays. The user can refill that list from the first sheet
 * of an Excel file, or insert and remove rows. Every change to the list is followed by
 * RefreshDataGridView. Only when the dialog closes with OK does FormClosing rebuild the object's
 * lists from the grid, multiplying the width text by the document's DPI, and then call
 * ComputeBounds.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ExcelDataReader;
using VelnoTix;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using VelnoTix;

namespace VelnoTix.DrawObjectPropertyForms
{
    public partial class TerminalStripForm : Form
    {
        private Button btnOK;
        private Button btnCancel;
        private Label lblimage;
        private TextBox txtPath;
        private Button btnOpenImagePath;
        private GroupBox grbCol;
        private RadioButton radV;
        private RadioButton radH;
        private Label lblpro;
        private DataGridView dataGridView1;
        private Label lblspilt;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private ComboBox cmbsplitline;
        private Label lblsplitline;
        private CheckBox chkbolder;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// Backing list for the grid. A plain List raises no change events, so each method that
        /// changes it rebinds the grid afterwards.
        /// </summary>
        private List<DataTerminalStrip> dataTerminalStrips = new List<DataTerminalStrip>();
        public DrawTerminalStrip DrawObject { get; set; }
        private Button btnInsert;
        private Button btnRemove;
        private PictureBox pictureBox1;
        private NumericUpDown numwidthA;
        private DataGridViewTextBoxColumn Sn;
        private DataGridViewTextBoxColumn Content;
        private DataGridViewTextBoxColumn BlockWidthBContent;
        private DataTable SheetData { get; set; }
        string filePath { get; set; }
        /// <summary>
        /// With this constructor DrawObject is still unset here, so a default strip is built for
        /// Load to read.
        /// </summary>
        public TerminalStripForm()
        {
            InitializeComponent();
            if (DrawObject == null)
                DrawObject = CreateDefaultDrawObject();
        }

        /// <summary>
        /// Tape width and DPI come from the active document's page model when it is reachable.
        /// Otherwise, on any exception or on a non-positive value, they fall back to 12 and 96.
        /// With those fallbacks BlockWidthA becomes (int)(12 * 96) = 1152, with three default rows
        /// A001 to A003.
        /// </summary>
        private static DrawTerminalStrip CreateDefaultDrawObject()
        {
            float tapeWidth = 12f;
            float dpi = 96f;
            try
            {
                PaintDocument doc = MainForm.Instance != null ? MainForm.Instance.CurrentActivatedPaintDocument : null;
                if (doc != null && doc.DrawArea != null && doc.DrawArea.PageBackground != null && doc.DrawArea.PageBackground.Model != null)
                {
                    tapeWidth = doc.DrawArea.PageBackground.Model.TapeWidth;
                    if (doc.DrawArea.DPI > 0) dpi = doc.DrawArea.DPI;
                }
            }
            catch (Exception ex) { Debug.WriteLine("TerminalStripForm.CreateDefaultDrawObject: " + ex.Message); }
            if (tapeWidth <= 0) tapeWidth = 12f;
            if (dpi <= 0) dpi = 96f;
            return new DrawTerminalStrip
            {
                BlockWidthAContent = tapeWidth.ToString(),
                BlockWidthA = (int)(tapeWidth * dpi),
                BlockWidthB = new List<int>(new int[] { 96, 96, 96 }),
                BlockWidthBContent = new List<string>(new string[] { "8", "8", "8" }),
                Contents = new List<string>(new string[] { "A001", "A002", "A003" })
            };
        }

        public TerminalStripForm(DrawTerminalStrip terminalStrip)
        {
            InitializeComponent();
            DrawObject = terminalStrip;
        }
        private void TerminalStripForm_Load(object sender, EventArgs e)
        {
            // Any positive BolerLineStyle counts as a border; FormClosing writes back only 1 or 0.
            chkbolder.Checked = DrawObject.BolerLineStyle > 0 ? true : false;
            decimal blockwidthA = 4m;
            // The stored text is preferred. If it fails to parse, the width is derived from
            // BlockWidthA / DPI (576 with DPI 96 gives 6). If that also fails, TryParse leaves 0,
            // which the clamp below raises to 4.
            if (!Decimal.TryParse(DrawObject.BlockWidthAContent, out blockwidthA))
            {
                Decimal.TryParse((DrawObject.BlockWidthA / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI).ToString(), out blockwidthA);
            }           
            // Clamps into the spinner's 4 to 12 range, because assigning an out-of-range Value
            // would throw. For example, "15" shows as 12.
            numwidthA.Value = blockwidthA < numwidthA.Minimum ? numwidthA.Minimum : blockwidthA > numwidthA.Maximum ? numwidthA.Maximum : blockwidthA;
            radH.Checked = DrawObject.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
            radV.Checked = DrawObject.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical;
            // The enum's integer value is used directly as the item index, so the four combo items
            // must stay in SplitStyle order.
            cmbsplitline.SelectedIndex = (int)DrawObject.SplitStyle;
            this.dataTerminalStrips.Clear();
            // Rows are built only when Contents and BlockWidthB have equal counts. On a mismatch
            // the grid starts empty.
            if (DrawObject != null && DrawObject.Contents != null && DrawObject.Contents.Count == DrawObject.BlockWidthB.Count)
            {
                for (int i = 0; i < DrawObject.Contents.Count; i++)
                {
                    string widthB = "8.0";
                    // A row's width text comes from BlockWidthBContent when present and non-empty.
                    // Otherwise it is derived by dividing the pixel width by the DPI.
                    if (DrawObject.BlockWidthBContent != null && DrawObject.BlockWidthBContent.Count > i && !string.IsNullOrEmpty(DrawObject.BlockWidthBContent[i]))
                    {
                        widthB = DrawObject.BlockWidthBContent[i];
                    }
                    else
                    {
                        widthB = (DrawObject.BlockWidthB[i] / MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI).ToString();
                    }
                    this.dataTerminalStrips.Add(new DataTerminalStrip
                    {
                        BlockWidthB = widthB,
                        Content = DrawObject.Contents[i],
                        Sn = (i + 1).ToString()
                    });
                }
            }
            this.RefreshDataGridView();
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Title = MultiLanguage.GetContorlText("请选择Excel");
            openFileDialog.Filter = "Excel" + MultiLanguage.GetContorlText("文件") + "(*.xls;*.xlsx;*.xlsm)|*.xls;*.xlsx;*.xlsm";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // InitFileData clears and refills the list, and the refresh then shows the
                // imported rows in place of the previous ones.
                this.filePath = openFileDialog.FileName.Trim();
                this.InitFileData();
                this.RefreshDataGridView();
            }
        }

        private void TerminalStripForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel or closing by the window frame leaves DrawObject untouched.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.DrawObject.BolerLineStyle = chkbolder.Checked ? 1 : 0;
                DrawObject.SplitStyle = (SplitStyle)(cmbsplitline.SelectedIndex != -1 ? cmbsplitline.SelectedIndex : 0);
                this.DrawObject.Orientation = radH.Checked ? Vellevia.LibCore.DrawObjects.Orientation.Horizontal : Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                this.DrawObject.Contents.Clear();
                this.DrawObject.BlockWidthB.Clear();
                this.DrawObject.BlockWidthBContent.Clear();
                // Truncates to whole units. For example, 4.5 at DPI 96 gives 432.
                DrawObject.BlockWidthA = (int)((float)numwidthA.Value * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI);
                DrawObject.BlockWidthAContent = numwidthA.Value.ToString();
                // Cells are read by position: index 1 is the content and index 2 is the width. The
                // grid's column order must therefore stay Sn, Content, width.
                for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                {
                    string content = "";
                    if (dataGridView1.Rows[i].Cells[1].Value != null)
                    {
                        content = dataGridView1.Rows[i].Cells[1].Value.ToString();
                    }
                    this.DrawObject.Contents.Add(content);
                    string widthB = "3.5f";
                    if (dataGridView1.Rows[i].Cells[2].Value != null)
                    {
                        widthB = dataGridView1.Rows[i].Cells[2].Value.ToString();
                    }
                    float fwidthB = 3.5f;
                    // Width text that is unparseable, missing, or outside 1 to 2000 becomes 3.5.
                    // For example, "5.2" at DPI 96 stores 499 and the text "5.2", while "0.5" is
                    // replaced by 3.5.
                    if (!float.TryParse(widthB, out fwidthB))
                    {
                        fwidthB = 3.5f;
                    }
                    if (fwidthB < 1 || fwidthB > 2000)
                    {
                        fwidthB = 3.5f;
                    }
                    this.DrawObject.BlockWidthB.Add((int)(fwidthB * MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI));
                    this.DrawObject.BlockWidthBContent.Add(fwidthB.ToString());
                }
                // Runs after all lists are rebuilt, so the bounds reflect the new rows and widths.
                this.DrawObject.ComputeBounds();
            }
        }

        private void InitFileData()
        {
            // The list is cleared before the path is checked, so an empty path leaves the grid
            // empty.
            this.dataTerminalStrips.Clear();
            if (!string.IsNullOrEmpty(filePath))
            {
                this.txtPath.Text = filePath;
                // The ReadWrite share mode lets the file be read even while another program has it
                // open for writing.
                FileStream excelStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                IExcelDataReader excelReader = null;
                string type = Path.GetExtension(filePath);
                switch (type.ToLowerInvariant())
                {
                    case ".xls":
                        excelReader = ExcelReaderFactory.CreateBinaryReader(excelStream);
                        break;
                    case ".xlsx":
                    case ".xlsm":
                        excelReader = ExcelReaderFactory.CreateOpenXmlReader(excelStream);
                        break;
                }
                // Only the first sheet is used.
                DataSet ds = excelReader.AsDataSet();
                if (ds.Tables.Count > 0)
                {
                    this.SheetData = ds.Tables[0];
                    int sn = 0;
                    // Row 0 is skipped as a header, and the sheet row index becomes the serial
                    // number. Column 1 is the content and column 2 is the width. A sheet row of
                    // ["1", "A001", "5.20"] gives Sn "1", Content "A001" and width "5.2".
                    for (int row = 1; row < this.SheetData.Rows.Count; row++)
                    {
                        DataRow dr = this.SheetData.Rows[row];
                        sn = row;
                        object[] contents = dr.ItemArray;
                        string content = contents.Length >= 2 ?
                            contents[1].ToString() : string.Empty;
                        float widthB = 3.5f;
                        // The width needs at least three columns. With fewer, or with text that
                        // does not parse, it defaults to 3.5.
                        if (contents.Length <= 2 || !float.TryParse(dr[2].ToString(), out widthB))
                        {
                            widthB = 3.5f;
                        }
                        this.dataTerminalStrips.Add(new DataTerminalStrip
                        {
                            Sn = sn.ToString(),
                            BlockWidthB = widthB.ToString(),
                            Content = content
                        });
                    }
                }
            }
        }

        private void RefreshDataGridView()
        {
            // Clearing DataSource first forces a full rebind. Reassigning the same list reference
            // alone would not show the changes.
            this.dataGridView1.DataSource = null;
            this.dataGridView1.DataSource = this.dataTerminalStrips;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // Headers are matched by column Name. The third branch only affects a column
                // actually named BlockWidthB, not the designer column named BlockWidthBContent.
                if (this.dataGridView1.Columns[i].Name == "Sn")
                    this.dataGridView1.Columns[i].HeaderText = "序号";
                else if (this.dataGridView1.Columns[i].Name == "Content")
                    this.dataGridView1.Columns[i].HeaderText = "内容";
                else if (this.dataGridView1.Columns[i].Name == "BlockWidthB")
                    this.dataGridView1.Columns[i].HeaderText = "端子宽度B";
            }
        }

        /// <summary>
        /// All three fields are strings, so the grid accepts any text. Widths are parsed only when
        /// the dialog closes with OK.
        /// </summary>
        public class DataTerminalStrip
        {
            public string Sn { get; set; }
            public string Content { get; set; }
            public string BlockWidthB { get; set; }
        }

        /// <summary>
        /// Handling the event with an empty body suppresses the grid's default error dialog when a
        /// cell value fails conversion.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }


        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removal is refused at one row, so at least one row always remains.
            if (this.dataTerminalStrips.Count > 1)
            {
                int rowindex = this.dataTerminalStrips.Count - 1;
                if (rowindex < 0) return;
                // The current row is removed, or the last row when no cell is current. For
                // example, with 3 rows and the current row at index 1, the second row goes and the
                // others are renumbered 1 and 2.
                if (this.dataGridView1.CurrentCell != null && !(this.dataGridView1.CurrentCell.RowIndex == -1))
                {
                    rowindex = this.dataGridView1.CurrentCell.RowIndex;
                }
                if (rowindex > -1)
                {
                    this.dataTerminalStrips.RemoveAt(rowindex);
                }

                //重设序号
                for (int i = 0; i < this.dataTerminalStrips.Count; i++)
                {
                    this.dataTerminalStrips[i].Sn = (i + 1).ToString();
                }
                //重绑DataGridView
                this.RefreshDataGridView();
            }
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            int rowindex = this.dataTerminalStrips.Count;
            if (this.dataGridView1.CurrentCell != null && !(this.dataGridView1.CurrentCell.RowIndex == -1))
            {
                rowindex = this.dataGridView1.CurrentCell.RowIndex;
            }
            // A new row goes directly after the current row. When the last row is current or no
            // cell is current, it is appended instead. For example, with 3 rows, current index 0
            // inserts at index 1, while current index 2 appends.
            if (rowindex > -1 && rowindex < this.dataTerminalStrips.Count - 1) //新插入项
            {
                this.dataTerminalStrips.Insert(rowindex + 1, new DataTerminalStrip { BlockWidthB = "3.5", Content = "" });
            }
            else//新增项
            {
                this.dataTerminalStrips.Add(new DataTerminalStrip { BlockWidthB = "3.5", Content = "" });
            }

            //重设序号
            for (int i = 0; i < this.dataTerminalStrips.Count; i++)
            {
                // Serial numbers are recomputed for every row so they stay 1-based and contiguous
                // after the insert.
                this.dataTerminalStrips[i].Sn = (i + 1).ToString();
            }

            //重绑DataGridView
            this.RefreshDataGridView();
        }
    }
}
