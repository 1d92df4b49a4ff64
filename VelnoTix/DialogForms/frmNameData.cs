/*
 * Collects portrait image paths from a folder and name strings from typed text and from chosen
 * columns of an Excel sheet, for the caller to read back from the public properties. The
 * constructor only stores the two paths. Load, and each browse button, run InitImageFile and
 * InitNameFile, which fill ImagePaths, SheetData, the column checklist and the row-range spinners.
 * FormClosing reads that state on an OK close: it rebuilds Names from the text box and then from
 * the sheet, and sets ProOrder. The browse handlers and the closing handler share SheetData and
 * ImagePaths, so the sheet must be loaded before its columns can contribute names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelDataReader;
using VelnoTix.DialogForms;
using VelnoTix.Utils;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Dialog that collects portrait image paths and name strings for name labels, plus which one
    /// prints first; it will not close with OK until both lists are non-empty.
    /// </summary>
    public class frmNameData : Form
    {
        private Label lblname;
        private TextBox txtNameFile;
        private Button btnOpenNameFile;
        private Button btnOK;
        private Button btnCancel;
        private Label lblimage;
        private TextBox txtImagesPath;
        private Button btnOpenImagePath;
        private GroupBox grblimit;
        private Label lblspilt;
        private NumericUpDown numend;
        private NumericUpDown numstart;
        private Label label3;
        private Label lblStart;
        private GroupBox grbCol;
        private CheckedListBox chklstCol;
        private ComboBox cmbsplit;
        private RadioButton radImage;
        private RadioButton radname;
        private Label lblpro;
        private TextBox txtName;
        private Label label1;
        private Label label2;
        /// <summary>
        /// 姓名文件
        /// </summary>
        public string NameFilePath { get; set; }
        /// <summary>
        /// 图片文件
        /// </summary>
        public string ImageFilePath { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        public List<string> ImagePaths { get; set; } = new List<string>();
        /// <summary>
        /// 姓名
        /// </summary>
        public List<string> Names { get; set; } = new List<string>();
        /// <summary>
        /// 打印优先顺序
        /// </summary>
        public int ProOrder { get; set; } = 1;

        /// <summary>
        /// First worksheet of the chosen workbook. Row 0 holds the column headers, so data rows
        /// start at index 1.
        /// </summary>
        private DataTable SheetData { get; set; }

        private IContainer components = null;

        /// <summary>
        /// Both paths stay null here, so Load loads nothing and the user must pick the folder and
        /// the workbook with the browse buttons.
        /// </summary>
        public frmNameData()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Paths given here are only loaded when the form's Load event runs.
        /// </summary>
        public frmNameData(string nameFilePath,string imageFilePath)
        {
            InitializeComponent();
            NameFilePath = nameFilePath;
            ImageFilePath = imageFilePath;
        }
        private void frmNameDataForm_Load(object sender, EventArgs e)
        {
            // Images load before the workbook, so if reading the workbook throws, ImagePaths is
            // already filled and the DPI adjustment below does not run.
            InitImageFile();
            InitNameFile();
            // Runs after InitializeComponent, so every private control field it finds through
            // reflection already exists.
            ControlDpiHelper dpiHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
            dpiHelper.EditControl();
        }
        private void btnOpenImagePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "请选择文件夹";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Picking a folder replaces ImagePaths completely rather than adding to it.
                ImageFilePath = dlg.SelectedPath;
                InitImageFile();
            }
        }
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofDialog = new OpenFileDialog();
            ofDialog.Multiselect = false;
            ofDialog.Title = MultiLanguage.GetContorlText("请选择Excel");
            ofDialog.Filter = "Excel" + MultiLanguage.GetContorlText("文件") + "(*.xls;*.xlsx;*.xlsm)|*.xls;*.xlsx;*.xlsm";
            if (ofDialog.ShowDialog() == DialogResult.OK)
            {
                NameFilePath = ofDialog.FileName.Trim();
                // A new workbook rebuilds the column checklist and the row range, so earlier
                // column checks are lost.
                InitNameFile();
            }
        }
        private void frmNameDataForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is checked and gathers data. Cancel closes without touching Names.
            if (DialogResult == DialogResult.OK)
            {
                // Names is rebuilt on every OK attempt, so an OK that was cancelled and then
                // retried does not duplicate entries.
                Names.Clear();
                if (!string.IsNullOrEmpty(txtName.Text))
                {
                    List<string> names = new List<string>();
                    // If the text has any ASCII comma, only ASCII commas split it and full-width
                    // commas stay inside names. Full-width commas split only when no ASCII comma
                    // is present.
                    if (txtName.Text.Contains(',') || txtName.Text.Contains('，'))
                    {
                        if (txtName.Text.Contains(','))
                        {
                            names = txtName.Text.Split(',').ToList();
                        }
                        else
                        {
                            names = txtName.Text.Split('，').ToList();
                        }
                    }
                    else
                    {
                        // Text with no comma becomes one name, line breaks included: "Ann" and
                        // "Bo" typed on two lines give a single name containing the break.
                        names.Add(txtName.Text);
                    }
                    // Empty pieces are dropped, so "Ann,,Bo," gives Ann and Bo. Whitespace-only
                    // pieces are kept.
                    for (int i = 0; i < names.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(names[i]))
                        {
                            Names.Add(names[i]);
                        }
                    }
                }
                // A reversed range is swapped, so start 8 and end 3 reads rows 3 to 8 inclusive.
                int start = Math.Min((int)numstart.Value, (int)numend.Value);
                int end = Math.Max((int)numstart.Value, (int)numend.Value);
                string split = "";
                // The index follows the item order in cmbsplit. No selection (-1) joins with
                // nothing.
                if (cmbsplit.SelectedIndex == 0) split = "";
                else if (cmbsplit.SelectedIndex == 1) split = ".";
                else if (cmbsplit.SelectedIndex == 2) split = "-";
                else if (cmbsplit.SelectedIndex == 3) split = " ";
                else if (cmbsplit.SelectedIndex == 4) split = "\n";
                // With no workbook loaded the checklist is empty, so cols stays empty and the row
                // loop, which reads SheetData, never runs.
                List<string> cols = new List<string>();
                foreach (var item in chklstCol.CheckedItems)
                {
                    cols.Add(item.ToString());
                }
                // Sheet names are appended after any typed names.
                if (cols.Count > 0)
                {
                    for (int i = start; i <= end; i++)
                    {
                        string nameItem = "";
                        foreach (var item in cols)
                        {
                            // Checked items were added one per column in column order, so an
                            // item's list position is its column index.
                            int index = chklstCol.Items.IndexOf(item);
                            // An empty cell reads as DBNull, whose text is empty, so only the
                            // separator is added. Empty A and "Lee" with "-" give "-Lee-".
                            nameItem += SheetData.Rows[i][index]?.ToString() + split;
                        }
                        // Strips the one trailing separator. Columns Ann and Lee with "-" give
                        // "Ann-Lee-", which becomes "Ann-Lee". An empty separator removes nothing.
                        nameItem = nameItem.Remove(nameItem.Length - split.Length, split.Length);
                        // Sheet names are added even when every chosen cell is empty, unlike typed
                        // pieces, which drop empty strings.
                        Names.Add(nameItem);
                    }
                }
                // 1 means names first and 2 means images first. radImage starts checked, so the
                // default is 2.
                ProOrder = radname.Checked ? 1 : 2;
                // Both checks run, so both messages can appear before the close is cancelled.
                if (Names.Count == 0)
                {
                    MessageBox.Show("无姓名数据");
                    e.Cancel = true;
                }
                if (ImagePaths.Count == 0)
                {
                    MessageBox.Show("无图片数据");
                    e.Cancel = true;
                }
            }

        }
        private void InitImageFile()
        {
            // An empty path leaves ImagePaths and the text box as they were.
            if (!string.IsNullOrEmpty(ImageFilePath))
            {
                string folderPath = ImageFilePath;//文件夹路径
                // Directory.GetFiles throws if the folder no longer exists.
                ImagePaths = Directory.GetFiles(folderPath).ToList();
                // Keeps top-level files only, by their extension in any case: "A.JPG" is kept,
                // "notes.txt" is not.
                ImagePaths = ImagePaths.Where(g => new[] { ".jpg", ".png", ".bmp", ".jpeg" }.Contains(Path.GetExtension(g).ToLowerInvariant())).ToList();
                txtImagesPath.Text = folderPath;
            }
        }
        private void InitNameFile()
        {
            // An empty path leaves SheetData and the checklist as they were.
            if (!string.IsNullOrEmpty(NameFilePath))
            {
                string path = NameFilePath;
                txtNameFile.Text = path;
                // ReadWrite sharing lets the workbook be read while another program has it open
                // for writing.
                FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                IExcelDataReader excelReader = null;
                string extension = Path.GetExtension(path).ToLowerInvariant();
                // The reader is chosen by extension, not file contents: .xls gets the
                // binary-format reader, and .xlsx and .xlsm the Open XML one.
                switch (extension)
                {
                    case ".xls":
                        excelReader =  ExcelReaderFactory.CreateBinaryReader(stream);
                        break;
                    case ".xlsx":
                        excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                        break;
                    case ".xlsm":
                        excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                        break;
                }
                // With no configuration every worksheet becomes a table in sheet order, and the
                // first row is read as data, which is why row 0 holds the header texts.
                DataSet result = excelReader.AsDataSet();

                if (result.Tables.Count > 0)
                {
                    SheetData = result.Tables[0];
                    chklstCol.Items.Clear();
                    // A sheet with only a header row, or none, leaves the checklist empty after
                    // the Clear above, so it yields no sheet names.
                    if (SheetData.Rows.Count > 1)
                    {
                        // Header texts become the column choices. Only the first column starts
                        // checked.
                        var row = SheetData.Rows[0];
                        for (int i = 0; i < SheetData.Columns.Count; i++)
                        {
                            chklstCol.Items.Add(row[i].ToString(), chklstCol.Items.Count == 0);
                        }
                        // The range covers data rows only. A sheet with 11 rows gives 1 to 10.
                        numend.Maximum = numstart.Maximum = SheetData.Rows.Count-1;
                        numend.Minimum = numstart.Minimum = 1;
                        // The bounds are set first, so any earlier value is clamped into range
                        // before both spinners are reset. For 11 rows this gives start 1 and end
                        // 10.
                        numstart.Value = 1;
                        numend.Value = SheetData.Rows.Count-1;
                    }
                }
                


            }



        }
        /// <summary>
        /// btnOK's DialogResult closes the form after this handler returns, and FormClosing then
        /// gathers the data and can cancel the close.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
        }
        private void btnSnapExport_Click(object sender, EventArgs e)
        {
            frmNameDataSnap ns = new frmNameDataSnap();
            if (ns.ShowDialog() == DialogResult.OK)
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load and FormClosing handlers wired at the end drive all the data work. AcceptButton
        /// and CancelButton make Enter and Esc act as OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblname = new Label();
            this.txtNameFile = new TextBox();
            this.btnOpenNameFile = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblimage = new Label();
            this.txtImagesPath = new TextBox();
            this.btnOpenImagePath = new Button();
            this.grblimit = new GroupBox();
            this.radImage = new RadioButton();
            this.radname = new RadioButton();
            this.lblpro = new Label();
            this.cmbsplit = new ComboBox();
            this.lblspilt = new Label();
            this.numend = new NumericUpDown();
            this.numstart = new NumericUpDown();
            this.label3 = new Label();
            this.lblStart = new Label();
            this.grbCol = new GroupBox();
            this.chklstCol = new CheckedListBox();
            this.txtName = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.grblimit.SuspendLayout();
            ((ISupportInitialize)(this.numend)).BeginInit();
            ((ISupportInitialize)(this.numstart)).BeginInit();
            this.grbCol.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblname
            // 
            this.lblname.AccessibleName = "导入姓名:";
            this.lblname.AutoSize = true;
            this.lblname.Location = new Point(22, 175);
            this.lblname.Margin = new Padding(2, 0, 2, 0);
            this.lblname.Name = "lblname";
            this.lblname.Size = new Size(59, 12);
            this.lblname.TabIndex = 0;
            this.lblname.Text = "导入姓名:";
            // 
            // txtNameFile
            // 
            this.txtNameFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNameFile.Font = new Font("微软雅黑", 10F);
            this.txtNameFile.Location = new Point(85, 167);
            this.txtNameFile.Margin = new Padding(2);
            this.txtNameFile.Name = "txtNameFile";
            this.txtNameFile.ReadOnly = true;
            this.txtNameFile.Size = new Size(371, 25);
            this.txtNameFile.TabIndex = 1;
            // 
            // btnOpenNameFile
            // 
            this.btnOpenNameFile.AccessibleName = "选择文件(&S)";
            this.btnOpenNameFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOpenNameFile.Location = new Point(462, 169);
            this.btnOpenNameFile.Margin = new Padding(2);
            this.btnOpenNameFile.Name = "btnOpenNameFile";
            this.btnOpenNameFile.Size = new Size(90, 24);
            this.btnOpenNameFile.TabIndex = 2;
            this.btnOpenNameFile.Text = "选择文件(&S)";
            this.btnOpenNameFile.UseVisualStyleBackColor = true;
            this.btnOpenNameFile.Click += new EventHandler(this.btnSelectFile_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "确定";
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(412, 406);
            this.btnOK.Margin = new Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(68, 24);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(491, 406);
            this.btnCancel.Margin = new Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(68, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblimage
            // 
            this.lblimage.AccessibleName = "头像文件夹:";
            this.lblimage.AutoSize = true;
            this.lblimage.Location = new Point(22, 31);
            this.lblimage.Margin = new Padding(2, 0, 2, 0);
            this.lblimage.Name = "lblimage";
            this.lblimage.Size = new Size(59, 12);
            this.lblimage.TabIndex = 11;
            this.lblimage.Text = "头像目录:";
            // 
            // txtImagesPath
            // 
            this.txtImagesPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtImagesPath.Font = new Font("微软雅黑", 10F);
            this.txtImagesPath.Location = new Point(86, 23);
            this.txtImagesPath.Margin = new Padding(2);
            this.txtImagesPath.Name = "txtImagesPath";
            this.txtImagesPath.ReadOnly = true;
            this.txtImagesPath.Size = new Size(371, 25);
            this.txtImagesPath.TabIndex = 12;
            // 
            // btnOpenImagePath
            // 
            this.btnOpenImagePath.AccessibleName = "选择文件(&S)";
            this.btnOpenImagePath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOpenImagePath.Location = new Point(463, 24);
            this.btnOpenImagePath.Margin = new Padding(2);
            this.btnOpenImagePath.Name = "btnOpenImagePath";
            this.btnOpenImagePath.Size = new Size(90, 24);
            this.btnOpenImagePath.TabIndex = 13;
            this.btnOpenImagePath.Text = "选择文件夹(&S)";
            this.btnOpenImagePath.UseVisualStyleBackColor = true;
            this.btnOpenImagePath.Click += new EventHandler(this.btnOpenImagePath_Click);
            // 
            // grblimit
            // 
            this.grblimit.AccessibleName = "设置";
            this.grblimit.Controls.Add(this.radImage);
            this.grblimit.Controls.Add(this.radname);
            this.grblimit.Controls.Add(this.lblpro);
            this.grblimit.Controls.Add(this.cmbsplit);
            this.grblimit.Controls.Add(this.lblspilt);
            this.grblimit.Controls.Add(this.numend);
            this.grblimit.Controls.Add(this.numstart);
            this.grblimit.Controls.Add(this.label3);
            this.grblimit.Controls.Add(this.lblStart);
            this.grblimit.Location = new Point(292, 209);
            this.grblimit.Name = "grblimit";
            this.grblimit.Size = new Size(260, 171);
            this.grblimit.TabIndex = 14;
            this.grblimit.TabStop = false;
            this.grblimit.Text = "设置";
            // 
            // radImage
            // 
            this.radImage.AutoSize = true;
            this.radImage.Checked = true;
            this.radImage.Location = new Point(169, 131);
            this.radImage.Name = "radImage";
            this.radImage.Size = new Size(71, 16);
            this.radImage.TabIndex = 10;
            this.radImage.TabStop = true;
            this.radImage.Text = "头像优先";
            this.radImage.UseVisualStyleBackColor = true;
            // 
            // radname
            // 
            this.radname.AutoSize = true;
            this.radname.Location = new Point(92, 131);
            this.radname.Name = "radname";
            this.radname.Size = new Size(71, 16);
            this.radname.TabIndex = 9;
            this.radname.Text = "姓名优先";
            this.radname.UseVisualStyleBackColor = true;
            // 
            // lblpro
            // 
            this.lblpro.AccessibleName = "优先顺序";
            this.lblpro.AutoSize = true;
            this.lblpro.Location = new Point(21, 135);
            this.lblpro.Name = "lblpro";
            this.lblpro.Size = new Size(53, 12);
            this.lblpro.TabIndex = 8;
            this.lblpro.Text = "优先顺序";
            // 
            // cmbsplit
            // 
            this.cmbsplit.BackColor = SystemColors.Window;
            this.cmbsplit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbsplit.FormattingEnabled = true;
            this.cmbsplit.Items.AddRange(new object[] {
            "无",
            "点“.”",
            "横“-”",
            "空格“ ”",
            "换行"});
            this.cmbsplit.Location = new Point(92, 96);
            this.cmbsplit.Name = "cmbsplit";
            this.cmbsplit.Size = new Size(120, 20);
            this.cmbsplit.TabIndex = 6;
            // 
            // lblspilt
            // 
            this.lblspilt.AccessibleName = "拼接字符";
            this.lblspilt.AutoSize = true;
            this.lblspilt.Location = new Point(21, 96);
            this.lblspilt.Name = "lblspilt";
            this.lblspilt.Size = new Size(53, 12);
            this.lblspilt.TabIndex = 4;
            this.lblspilt.Text = "拼接字符";
            // 
            // numend
            // 
            this.numend.Location = new Point(92, 57);
            this.numend.Name = "numend";
            this.numend.Size = new Size(118, 21);
            this.numend.TabIndex = 3;
            // 
            // numstart
            // 
            this.numstart.Location = new Point(92, 20);
            this.numstart.Name = "numstart";
            this.numstart.Size = new Size(118, 21);
            this.numstart.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AccessibleName = "结束段";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(21, 66);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "结束段";
            // 
            // lblStart
            // 
            this.lblStart.AccessibleName = "起始段";
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new Point(21, 29);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new Size(41, 12);
            this.lblStart.TabIndex = 0;
            this.lblStart.Text = "起始段";
            // 
            // grbCol
            // 
            this.grbCol.AccessibleName = "选择列";
            this.grbCol.Controls.Add(this.chklstCol);
            this.grbCol.Location = new Point(12, 209);
            this.grbCol.Name = "grbCol";
            this.grbCol.Size = new Size(261, 171);
            this.grbCol.TabIndex = 15;
            this.grbCol.TabStop = false;
            this.grbCol.Text = "选择列";
            // 
            // chklstCol
            // 
            this.chklstCol.CheckOnClick = true;
            this.chklstCol.FormattingEnabled = true;
            this.chklstCol.Location = new Point(6, 20);
            this.chklstCol.Name = "chklstCol";
            this.chklstCol.Size = new Size(249, 148);
            this.chklstCol.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new Point(86, 62);
            this.txtName.Multiline = true;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(370, 90);
            this.txtName.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AccessibleName = "输入姓名:";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(22, 65);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "输入姓名:";
            // 
            // label2
            // 
            this.label2.AccessibleName = "导入姓名:";
            this.label2.ForeColor = SystemColors.ControlDark;
            this.label2.Location = new Point(461, 99);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(92, 53);
            this.label2.TabIndex = 18;
            this.label2.Text = "多个名字用英文逗号','隔开";
            // 
            // frmNameData
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleName = "导入";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(582, 435);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.grbCol);
            this.Controls.Add(this.grblimit);
            this.Controls.Add(this.btnOpenImagePath);
            this.Controls.Add(this.txtImagesPath);
            this.Controls.Add(this.lblimage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOpenNameFile);
            this.Controls.Add(this.txtNameFile);
            this.Controls.Add(this.lblname);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(2);
            this.Name = "frmNameData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "姓名贴";
            this.FormClosing += new FormClosingEventHandler(this.frmNameDataForm_FormClosing);
            this.Load += new EventHandler(this.frmNameDataForm_Load);
            this.grblimit.ResumeLayout(false);
            this.grblimit.PerformLayout();
            ((ISupportInitialize)(this.numend)).EndInit();
            ((ISupportInitialize)(this.numstart)).EndInit();
            this.grbCol.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
