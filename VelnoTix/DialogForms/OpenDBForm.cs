/*
 * Runs a three-page wizard that picks a data source and, for most kinds of source, one table in
 * it, leaving the choice in GlobalParam for the rest of the program. The pages are the panels
 * nav_layer1 (source kind and file), nav_dbConfig (SQL Server login and database) and
 * nav_dbFileChoice (table tree), and the handlers move between them only by toggling Visible, with
 * prevPanle recording which page led to the table tree. Access and Excel files go from the first
 * page straight to the tree, SQL Server goes through the login page first, and .csv and .txt files
 * close the dialog at once. Category, ConnectionString, FirstIsTitle and TableName are written as
 * steps succeed, and isCancel decides in FormClosed whether the caller sees OK or Cancel.
 * ConnectionString holds an OLE DB string for Access and SQL Server, but the bare file path for
 * Excel and text files.
 */
using Newtonsoft.Json;
using VelnoTix.Global;
using VelnoTix.Properties;
using Vellevia.LibCore.CloudModels;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Vellevia.LibCore;
using ExcelDataReader;
using Vellevia.LibCore.Enums;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// 窗体显示时跳转到具体的下一个窗体
    /// </summary>
    public partial class OpenDBForm : Form
    {
        /// <summary>
        /// 可用的 SQL Server 实例
        /// </summary>
        private DataTable DBServerTable;
        /// <summary>
        /// 当前的连接字符串
        /// </summary>
        private string constr;
        /// <summary>
        /// 上次使用的数据库连接信息
        /// </summary>
        private DbMessage dbMessage = new DbMessage();

        /// <summary>
        /// The order of the three steps matters: the tree node fix needs the resource node that
        /// InitializeComponent loads, and Localize runs after both, so the texts it applies are the
        /// ones that remain.
        /// </summary>
        public OpenDBForm()
        {
            InitializeComponent();
            // Mono drops the child nodes of a TreeNode read from resources; the table list needs the root's group node.
            if (treeView_tableSelect.Nodes.Count > 0 && treeView_tableSelect.Nodes[0].Nodes.Count == 0) treeView_tableSelect.Nodes[0].Nodes.Add(new TreeNode());
            Localize();
        }
        /// <summary>
        /// 多语言函数
        /// </summary>
        private void Localize()
        {
            // Sets the UI culture of the calling thread to the current culture so that the
            // ComponentResourceManager below picks resources for that culture; the setting stays
            // on that thread after this form is gone.
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(GetType());
            resources.ApplyResources(this, Name);
            // Only the form's direct children are walked, which here is flowLayoutPanel1 alone;
            // the nested controls are not passed to ApplyResources in this loop.
            foreach (Control control in Controls)
                resources.ApplyResources(control, control.Name);
            string errMsg;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out errMsg);
        }
        /// <summary>
        /// 该变量测定是选择并连接了数据源退出的窗口还是单纯的退出
        /// </summary>
        private bool isCancel = true;
        /// <summary>
        /// 关闭窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenDBForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // isCancel starts true and is set false only just before Close on a successful pick.
            // Every other way out, including the title bar, ends with Cancel. Callers of
            // ShowDialog read this value.
            if (!isCancel)
            {
                this.DialogResult = DialogResult.OK;//数据库选择成功
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;//没有选择任何数据源
            }
        }
        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both radio handlers run when the choice changes, one for the button losing its check and
        /// one for the button gaining it, and each acts only when its own sender is checked.
        /// Choosing SQL Server forces read-only mode and greys out every file-only control, while
        /// Next is enabled at once because the server details are entered on the next page.
        /// </summary>
        private void radioButton_sql_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtn = (RadioButton)sender;//得到sender来源
            if (rbtn.Checked)//如果该按钮被选中
            {
                this.btnNext.Enabled = true;//下一步的按钮可用
                this.radioButton_readonly.Enabled = true;
                this.radioButton_readonly.Checked = true;
                this.textBox_dbFileName.Enabled = false;
                this.radioButton_edSource.Enabled = false;
                this.btnOpenFile.Enabled = false;
                this.checkBox_tcn.Enabled = false;
                this.checkBox_cc.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the first page's state from whatever path is already in the read-only file box,
        /// using the same extension table as openFileDialog1_FileOk, so a change to one table has
        /// to be made in both. With no path Next and the read-only option are turned off; an
        /// unrecognised extension leaves every control as the previous state had it.
        /// </summary>
        private void radioButton_dbfile_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtn = (RadioButton)sender;
            if (rbtn.Checked)
            {
                this.textBox_dbFileName.Enabled = true;
                this.btnOpenFile.Enabled = true;
                if (string.IsNullOrEmpty(this.textBox_dbFileName.Text))//如果文件名的长度为0
                {
                    this.btnNext.Enabled = false;//下一步的按钮禁止
                    this.radioButton_readonly.Enabled = false;//只读的按钮禁止
                    this.radioButton_readonly.Checked = false;
                }
                else
                {
                    // The extension is lower-cased before matching, so "Book.XLSX" lands in the
                    // .xlsx case; a path with no extension yields an empty string and falls to
                    // default.
                    string extension = System.IO.Path.GetExtension(textBox_dbFileName.Text.Trim());
                    switch (extension.ToLower())
                    {
                        // Access files are the only kind for which radioButton_edSource is
                        // enabled; neither checkBox_tcn, which Done later copies into
                        // FirstIsTitle, nor checkBox_cc applies to them.
                        case ".accdb":
                            {
                                this.btnNext.Enabled = true;
                                this.radioButton_readonly.Enabled = true;
                                this.radioButton_edSource.Enabled = true;
                                this.radioButton_readonly.Checked = true;
                                this.checkBox_tcn.Enabled = false;
                                this.checkBox_cc.Enabled = false;
                            }
                            break;
                        case ".mdb":
                            {
                                this.btnNext.Enabled = true;
                                this.radioButton_readonly.Enabled = true;
                                this.radioButton_edSource.Enabled = true;
                                this.radioButton_readonly.Checked = true;
                                this.checkBox_tcn.Enabled = false;
                                this.checkBox_cc.Enabled = false;
                            }
                            break;
                        // Workbooks are offered read-only and get checkBox_tcn enabled and ticked,
                        // so unless the user unticks it Done records FirstIsTitle as true.
                        case ".xls":
                            {
                                this.btnNext.Enabled = true;
                                this.radioButton_readonly.Enabled = true;
                                this.radioButton_edSource.Enabled = false;
                                this.radioButton_readonly.Checked = true;
                                this.checkBox_tcn.Enabled = true;
                                this.checkBox_tcn.Checked = true;
                                this.checkBox_cc.Enabled = false;
                            }
                            break;
                        case ".xlsm":
                            {
                                this.btnNext.Enabled = true;
                                this.radioButton_readonly.Enabled = true;
                                this.radioButton_edSource.Enabled = false;
                                this.radioButton_readonly.Checked = true;
                                this.checkBox_tcn.Enabled = true;
                                this.checkBox_tcn.Checked = true;
                                this.checkBox_cc.Enabled = false;
                            }
                            break;
                        case ".xlsx":
                            {
                                this.btnNext.Enabled = true;
                                this.radioButton_readonly.Enabled = true;
                                this.radioButton_edSource.Enabled = false;
                                this.radioButton_readonly.Checked = true;
                                this.checkBox_tcn.Enabled = true;
                                this.checkBox_tcn.Checked = true;
                                this.checkBox_cc.Enabled = false;
                            }
                            break;
                        // The .csv and .txt cases are the only ones that enable checkBox_cc as
                        // well as checkBox_tcn.
                        case ".csv":
                            {
                                this.btnNext.Enabled = true;
                                this.radioButton_readonly.Enabled = true;
                                this.radioButton_edSource.Enabled = false;
                                this.radioButton_readonly.Checked = true;
                                this.checkBox_tcn.Enabled = true;
                                this.checkBox_tcn.Checked = true;
                                this.checkBox_cc.Enabled = true;
                            }
                            break;
                        case ".txt":
                            {
                                this.btnNext.Enabled = true;
                                this.radioButton_readonly.Enabled = true;
                                this.radioButton_edSource.Enabled = false;
                                this.radioButton_readonly.Checked = true;
                                this.checkBox_tcn.Enabled = true;
                                this.checkBox_tcn.Checked = true;
                                this.checkBox_cc.Enabled = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The dialog's return value is not looked at here; the path is taken in
        /// openFileDialog1_FileOk, which runs only when the user confirms a file, so cancelling the
        /// dialog leaves the textbox and buttons unchanged.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog(this);
        }

        /// <summary>
        /// e.Cancel is left false, so the dialog closes with the chosen file. The textbox is
        /// written first because the extension is read back from it, and the switch mirrors the one
        /// in radioButton_dbfile_CheckedChanged, which replays it when the user returns to the file
        /// option.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            this.textBox_dbFileName.Text = ((OpenFileDialog)sender).FileName;
            string extension = System.IO.Path.GetExtension(textBox_dbFileName.Text.Trim());
            switch (extension.ToLower())
            {
                case ".accdb":
                    {
                        this.btnNext.Enabled = true;
                        this.radioButton_readonly.Enabled = true;
                        this.radioButton_edSource.Enabled = true;
                        this.radioButton_readonly.Checked = true;
                        this.checkBox_tcn.Enabled = false;
                        this.checkBox_cc.Enabled = false;
                    }
                    break;
                case ".mdb":
                    {
                        this.btnNext.Enabled = true;
                        this.radioButton_readonly.Enabled = true;
                        this.radioButton_edSource.Enabled = true;
                        this.radioButton_readonly.Checked = true;
                        this.checkBox_tcn.Enabled = false;
                        this.checkBox_cc.Enabled = false;
                    }
                    break;
                case ".xls":
                    {
                        this.btnNext.Enabled = true;
                        this.radioButton_readonly.Enabled = true;
                        this.radioButton_edSource.Enabled = false;
                        this.radioButton_readonly.Checked = true;
                        this.checkBox_tcn.Enabled = true;
                        this.checkBox_tcn.Checked = true;
                        this.checkBox_cc.Enabled = false;
                    }
                    break;
                case ".xlsm":
                    {
                        this.btnNext.Enabled = true;
                        this.radioButton_readonly.Enabled = true;
                        this.radioButton_edSource.Enabled = false;
                        this.radioButton_readonly.Checked = true;
                        this.checkBox_tcn.Enabled = true;
                        this.checkBox_tcn.Checked = true;
                        this.checkBox_cc.Enabled = false;
                    }
                    break;
                case ".xlsx":
                    {
                        this.btnNext.Enabled = true;
                        this.radioButton_readonly.Enabled = true;
                        this.radioButton_edSource.Enabled = false;
                        this.radioButton_readonly.Checked = true;
                        this.checkBox_tcn.Enabled = true;
                        this.checkBox_tcn.Checked = true;
                        this.checkBox_cc.Enabled = false;
                    }
                    break;
                case ".csv":
                    {
                        this.btnNext.Enabled = true;
                        this.radioButton_readonly.Enabled = true;
                        this.radioButton_edSource.Enabled = false;
                        this.radioButton_readonly.Checked = true;
                        this.checkBox_tcn.Enabled = true;
                        this.checkBox_tcn.Checked = true;
                        this.checkBox_cc.Enabled = true;
                    }
                    break;
                case ".txt":
                    {
                        this.btnNext.Enabled = true;
                        this.radioButton_readonly.Enabled = true;
                        this.radioButton_edSource.Enabled = false;
                        this.radioButton_readonly.Checked = true;
                        this.checkBox_tcn.Enabled = true;
                        this.checkBox_tcn.Checked = true;
                        this.checkBox_cc.Enabled = true;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Tag is set only when Done returns without throwing. For .csv and .txt Done has already
        /// closed the form by then, and on the SQL path Tag receives whatever text the file box
        /// holds, not the server name. Whatever Done throws, such as a failure opening a workbook,
        /// is shown over this form.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                Done();//核心业务
                //给工作区赋值
                MainForm.Instance.m_databaseWindow.Tag = textBox_dbFileName.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this,ex.Message);
            }
        }
        /// <summary>
        /// 核心业务
        /// </summary>
        private void Done()
        {
            // The first page is hidden before the branch and recorded in prevPanle, so Back on the
            // table page returns here; only the default case shows it again, which keeps the user
            // on the first page when the extension is not recognised.
            prevPanle = nav_layer1;
            prevPanle.Visible = false;

            // The SQL path only opens the login page and pre-fills it; constr, Category and
            // ConnectionString are set later, in BtnGetDBNames_Click and btn_db_next_Click.
            if (radioButton_sql.Checked)
            {
                nav_dbConfig.Visible = true;
                // Saved details are read from dbmessage.json beside the executable, which
                // btn_db_next_Click writes after a successful table listing. Any error while
                // reading or parsing is swallowed: dbMessage keeps its previous value if
                // deserialization throws, and fields filled before a failure keep what they got.
                // ServerName fills the user name box, and the stored password is passed through
                // frmNetWorkPrintDialog.UnprotectPwd before display.
                if (File.Exists(Application.StartupPath + "\\dbmessage.json"))
                {
                    try
                    {
                        dbMessage = JsonConvert.DeserializeObject<DbMessage>(File.ReadAllText(Application.StartupPath + "\\dbmessage.json"));
                        this.txtServerName.Text = dbMessage.ServerIP;
                        this.textBox_db_UserName.Text = dbMessage.ServerName;
                        this.textBox_db_Pwd.Text = frmNetWorkPrintDialog.UnprotectPwd(dbMessage.ServerPwd);
                        this.checkBox_w.Checked = dbMessage.ServerWindows;
                    }
                    catch (Exception)
                    { }
                }
            }
            else
            {
                string extension = System.IO.Path.GetExtension(textBox_dbFileName.Text.Trim());
                switch (extension.ToLower())
                {
                    // For Access the connection string and Category are published before the
                    // connection is tried, and the table page is made visible even if opening
                    // fails. Only an OleDbException is caught and shown; other exception types go
                    // up to btnNext_Click. The .mdb case below does the same with the same
                    // provider string.
                    case ".accdb":
                        {
                            GlobalParam.Category = DBCategory.Access;
                            constr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + textBox_dbFileName.Text.Trim();
                            GlobalParam.ConnectionString = constr;
                            this.nav_dbFileChoice.Visible = true;
                            OleDbSupport.Check();
                            OleDbConnection con = new OleDbConnection(constr);
                            try
                            {
                                con.Open();
                                // The fourth restriction is TABLE_TYPE, so only rows of type
                                // "TABLE" come back and views and system tables are left out of
                                // the tree.
                                DataTable dt = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                                this.treeView_tableSelect.Nodes[0].Text = this.textBox_dbFileName.Text.Trim();
                                // Nodes[0] is the root and Nodes[0].Nodes[0] the group node the
                                // constructor guarantees. The group is cleared first so a second
                                // visit does not stack old names, and each table becomes a child
                                // with image index 2 for both normal and selected states, which is
                                // the test treeView_tableSelect_AfterSelect uses to tell a table
                                // from the upper levels.
                                this.treeView_tableSelect.Nodes[0].Nodes[0].Text = MultiLanguage.GetContorlText("表名");
                                this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Clear();
                                foreach (DataRow row in dt.Rows)
                                {
                                    this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Add(new TreeNode(row["TABLE_NAME"].ToString(), 2, 2));
                                }
                                this.treeView_tableSelect.ExpandAll();
                            }
                            catch (OleDbException ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            finally
                            {
                                // The finally block closes the connection whether or not listing
                                // the tables succeeded.
                                con.Close();
                            }
                        }
                        break;
                    case ".mdb":
                        {
                            GlobalParam.Category = DBCategory.Access;
                            constr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + textBox_dbFileName.Text.Trim();
                            GlobalParam.ConnectionString = constr;
                            this.nav_dbFileChoice.Visible = true;
                            OleDbSupport.Check();
                            OleDbConnection con = new OleDbConnection(constr);
                            try
                            {
                                con.Open();
                                DataTable dt = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                                this.treeView_tableSelect.Nodes[0].Text = this.textBox_dbFileName.Text.Trim();
                                this.treeView_tableSelect.Nodes[0].Nodes[0].Text = MultiLanguage.GetContorlText("表名");
                                this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Clear();
                                foreach (DataRow row in dt.Rows)
                                {
                                    this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Add(new TreeNode(row["TABLE_NAME"].ToString(), 2, 2));
                                }
                                this.treeView_tableSelect.ExpandAll();
                            }

                            catch (OleDbException ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            finally
                            {
                                con.Close();
                            }
                        }
                        break;
                    // For workbooks ConnectionString receives the trimmed file path itself. The
                    // .xls case reads through the binary reader, while .xlsm and .xlsx use
                    // CreateOpenXmlReader.
                    case ".xls":
                        {
                            GlobalParam.Category = DBCategory.Excel;
                            GlobalParam.ConnectionString = textBox_dbFileName.Text.Trim();
                            this.nav_dbFileChoice.Visible = true;

                            // FileShare.Read makes File.Open fail while another process holds the
                            // file open for writing.
                            FileStream stream = File.Open(GlobalParam.ConnectionString, FileMode.Open, FileAccess.Read, FileShare.Read);
                            IExcelDataReader excelReader = ExcelReaderFactory.CreateBinaryReader(stream);
                            // AsDataSet loads every sheet as a DataTable; only their TableName
                            // values are used here, each becoming a table leaf.
                            DataSet dataSet = excelReader.AsDataSet();

                            this.treeView_tableSelect.Nodes[0].Text = this.textBox_dbFileName.Text.Trim();
                            this.treeView_tableSelect.Nodes[0].Nodes[0].Text = MultiLanguage.GetContorlText("表名");
                            this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Clear();
                            foreach (DataTable dt in dataSet.Tables)
                            {
                                this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Add(new TreeNode(dt.TableName, 2, 2));
                            }

                            this.treeView_tableSelect.ExpandAll();

                            excelReader.Close();
                            stream.Close();

                            // FirstIsTitle is recorded after the tree is built, from the checkbox
                            // state at the moment Next was pressed; choosing a workbook ticked it
                            // by default.
                            if (this.checkBox_tcn.Checked)
                            {
                                GlobalParam.FirstIsTitle = true;
                            }
                            else
                            {
                                GlobalParam.FirstIsTitle = false;
                            }
                        }
                        break;
                    case ".xlsm":
                        {
                            GlobalParam.Category = DBCategory.Excel;
                            GlobalParam.ConnectionString = textBox_dbFileName.Text.Trim();
                            this.nav_dbFileChoice.Visible = true;

                            // File.Open with only an access argument shares nothing, so this open
                            // fails if any other process has the workbook open.
                            FileStream stream = File.Open(GlobalParam.ConnectionString, FileMode.Open, FileAccess.Read);
                            IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                            DataSet dataSet = excelReader.AsDataSet();

                            this.treeView_tableSelect.Nodes[0].Text = this.textBox_dbFileName.Text.Trim();
                            this.treeView_tableSelect.Nodes[0].Nodes[0].Text = MultiLanguage.GetContorlText("表名");
                            this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Clear();
                            foreach (DataTable dt in dataSet.Tables)
                            {
                                this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Add(new TreeNode(dt.TableName, 2, 2));
                            }

                            this.treeView_tableSelect.ExpandAll();

                            excelReader.Close();
                            stream.Close();

                            if (this.checkBox_tcn.Checked)
                            {
                                GlobalParam.FirstIsTitle = true;
                            }
                            else
                            {
                                GlobalParam.FirstIsTitle = false;
                            }
                        }
                        break;
                    case ".xlsx":
                        {
                            GlobalParam.Category = DBCategory.Excel;
                            GlobalParam.ConnectionString = textBox_dbFileName.Text.Trim();
                            this.nav_dbFileChoice.Visible = true;

                            // FileShare.ReadWrite lets the workbook be read even while another
                            // process has it open for writing.
                            FileStream stream = File.Open(GlobalParam.ConnectionString, FileMode.Open, FileAccess.Read,FileShare.ReadWrite);
                            IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                            DataSet dataSet = excelReader.AsDataSet();

                            this.treeView_tableSelect.Nodes[0].Text = this.textBox_dbFileName.Text.Trim();
                            this.treeView_tableSelect.Nodes[0].Nodes[0].Text = MultiLanguage.GetContorlText("表名");
                            this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Clear();
                            foreach (DataTable dt in dataSet.Tables)
                            {
                                this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Add(new TreeNode(dt.TableName, 2, 2));
                            }

                            this.treeView_tableSelect.ExpandAll();

                            excelReader.Close();
                            stream.Close();

                            if (this.checkBox_tcn.Checked)
                            {
                                GlobalParam.FirstIsTitle = true;
                            }
                            else
                            {
                                GlobalParam.FirstIsTitle = false;
                            }
                        }
                        break;
                    // Text files skip the table step: isCancel is cleared before Close so
                    // FormClosed reports OK, Category File carries the bare path, and TableName is
                    // not touched on this path.
                    case ".csv":
                        {
                            this.isCancel = false;

                            GlobalParam.Category = DBCategory.File;
                            GlobalParam.ConnectionString = textBox_dbFileName.Text.Trim();
                            if (this.checkBox_tcn.Checked)
                            {
                                GlobalParam.FirstIsTitle = true;
                            }
                            else
                            {
                                GlobalParam.FirstIsTitle = false;
                            }


                            Close();
                        }
                        break;
                    // Handled exactly like .csv.
                    case ".txt":
                        {
                            this.isCancel = false;

                            GlobalParam.Category = DBCategory.File;
                            GlobalParam.ConnectionString = textBox_dbFileName.Text.Trim();
                            if (this.checkBox_tcn.Checked)
                            {
                                GlobalParam.FirstIsTitle = true;
                            }
                            else
                            {
                                GlobalParam.FirstIsTitle = false;
                            }

                            Close();
                        }
                        break;
                    // An unknown extension sets nothing in GlobalParam and brings the first page
                    // back, undoing the hide at the top of Done.
                    default:
                        nav_layer1.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Needs constr to have been built by BtnGetDBNames_Click, because the chosen database is
        /// spliced into it here. The loop replaces the value of the first segment whose key is
        /// "Initial Catalog" and leaves every other segment as it was. Example:
        /// "Provider=sqloledb;Data Source=srv;Initial Catalog=master;integrated security=SSPI" with
        /// "Sales" chosen becomes "Provider=sqloledb;Data Source=srv;Initial
        /// Catalog=Sales;integrated security=SSPI;", the trailing semicolon coming from the join
        /// below.
        /// </summary>
        private void btn_db_next_Click(object sender, EventArgs e)
        {
            string[] tt = constr.Split(';');
            for (int i = 0; i < tt.Length; i++)
            {
                string[] _tt = tt[i].Split('=');
                // The key comparison is exact and case-sensitive on the text before the first '=',
                // which matches the spelling BtnGetDBNames_Click writes.
                if (_tt[0] == "Initial Catalog")
                {
                    StringBuilder _sb = new StringBuilder();
                    _sb.Append(_tt[0]);
                    _sb.Append("=");
                    _sb.Append(comboBox_dbName.Text);
                    tt[i] = _sb.ToString();
                    break;
                }
            }
            StringBuilder sb = new StringBuilder();
            foreach (string item in tt)
            {
                sb.Append(item);
                sb.Append(";");
            }

            constr = sb.ToString();

            GlobalParam.Category = DBCategory.SQL;
            GlobalParam.ConnectionString = constr;

            // The login page becomes prevPanle and the table page is shown before the query runs,
            // so Back from the tree returns to the login page even when listing fails.
            prevPanle = nav_dbConfig;
            prevPanle.Visible = false;
            nav_dbFileChoice.Visible = true;

            DataTable dt = new DataTable();
            try
            {
                OleDbSupport.Check();
                // Lists user tables (type 'U') as schema.[table], ordered by schema name, for
                // example dbo.[Orders]; that text becomes the node label and, once selected,
                // GlobalParam.TableName, brackets included.
                OleDbDataAdapter adp = new OleDbDataAdapter("select sys.schemas.name + '.['+ sys.objects.name + ']' as name from sys.objects left join sys.schemas on sys.objects.schema_id = sys.schemas.schema_id where sys.objects.type='U' ORDER BY sys.schemas.name", constr);
                lock (adp)
                {
                    adp.Fill(dt);
                }

                // For SQL Server the root shows the server text and the group node the database
                // name, where file sources show the path and the localized caption.
                this.treeView_tableSelect.Nodes[0].Text = this.txtServerName.Text;
                this.treeView_tableSelect.Nodes[0].Nodes[0].Text = comboBox_dbName.Text;
                this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    this.treeView_tableSelect.Nodes[0].Nodes[0].Nodes.Add(new TreeNode(row["name"].ToString(), 2, 2));
                }

                this.treeView_tableSelect.ExpandAll();

                // Login details are saved only after the table query succeeds, so a failed attempt
                // leaves the previous dbmessage.json as it was; the password is stored as returned
                // by frmNetWorkPrintDialog.ProtectPwd, and Done passes it back through
                // UnprotectPwd.
                this.dbMessage.ServerIP = txtServerName.Text;
                this.dbMessage.ServerName = textBox_db_UserName.Text;
                this.dbMessage.ServerPwd = frmNetWorkPrintDialog.ProtectPwd(textBox_db_Pwd.Text);
                this.dbMessage.ServerWindows = this.checkBox_w.Checked;

                File.WriteAllText(Application.StartupPath + "\\dbmessage.json", JsonConvert.SerializeObject(this.dbMessage));

                nav_dbFileChoice.Visible = true;
            }
            catch (Exception ex)
            {
                // A failed login or query ends here, with GlobalParam already holding the SQL
                // Category and the new connection string set above.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Back from the login page always leads to the first page; prevPanle is not consulted
        /// here.
        /// </summary>
        private void btn_db_prev_Click(object sender, EventArgs e)
        {
            nav_layer1.Visible = true;
            nav_dbConfig.Visible = false;
        }

        private void btn_db_cancle_Click(object sender, EventArgs e)
        {
            // Closing with isCancel true makes FormClosed return Cancel.
            this.isCancel = true;
            this.Close();
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only for changes the user makes, so the SelectedIndex
        /// = 0 assignment in BtnGetDBNames_Click does not enable Next by itself.
        /// </summary>
        private void comboBox_dbName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            btn_db_next.Enabled = true;
        }

        /// <summary>
        /// A ticked box means Windows authentication, for which BtnGetDBNames_Click ignores the
        /// user name and password, so the two boxes are disabled to match.
        /// </summary>
        private void checkBox_w_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            if (!checkBox.Checked)
            {
                this.textBox_db_UserName.Enabled = true;
                this.textBox_db_Pwd.Enabled = true;
            }
            else
            {
                this.textBox_db_UserName.Enabled = false;
                this.textBox_db_Pwd.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the marquee bar and starts backgroundWorker1, whose DoWork fills DBServerTable;
        /// RunWorkerAsync throws InvalidOperationException if the worker is still busy.
        /// </summary>
        private void btnFindDbInstance_Click(object sender, EventArgs e)
        {
            this.progressBar1.Visible = true;
            this.backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Empties the database list so names fetched from one server are not offered for another.
        /// </summary>
        private void comboBox_ServerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBox_dbName.Items.Clear();
        }

        /// <summary>
        /// Starts from a Windows-authentication string against the master database and swaps in uid
        /// and pwd when the Windows box is unticked. An empty user name stops with a message,
        /// though constr already holds the Windows-authentication string by then; whatever constr
        /// ends up as is what btn_db_next_Click later edits.
        /// </summary>
        private void BtnGetDBNames_Click(object sender, EventArgs e)
        {
            constr = "Provider=sqloledb;Data Source=" + txtServerName.Text + ";Initial Catalog=master;integrated security=SSPI";
            if (!checkBox_w.Checked)
            {
                string user = textBox_db_UserName.Text;
                if (string.IsNullOrEmpty(user))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("用户名不能为空。"));
                    return;
                }
                string pwd = textBox_db_Pwd.Text;
                constr = "Provider=sqloledb;Data Source=" + txtServerName.Text + ";Initial Catalog=master;uid=" + user + ";pwd=" + pwd;
            }
            DataTable dt = new DataTable();
            try
            {
                OleDbSupport.Check();
                // Fills the combo box with every database name on the server, replacing any
                // earlier list. With zero rows, setting SelectedIndex to 0 throws
                // ArgumentOutOfRangeException, which the catch below shows as a message.
                OleDbDataAdapter adp = new OleDbDataAdapter("select name from master..sysdatabases", constr);
                lock (adp)
                {
                    adp.Fill(dt);
                }
                this.comboBox_dbName.Items.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    comboBox_dbName.Items.Add(row["name"]);
                }
                comboBox_dbName.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Runs on a thread-pool thread, so it only stores the enumerator's result in DBServerTable
        /// and touches no control; GetDataSources returns one row per SQL Server instance it finds
        /// on the network.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            //枚举可用的 SQL Server 实例
            SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
            //包含有关可用的 SQL Server 实例的信息
            this.DBServerTable = instance.GetDataSources();
        }

        /// <summary>
        /// Cancelling on the table page reports Cancel, but the GlobalParam values that earlier
        /// steps wrote are not cleared.
        /// </summary>
        private void butTableSelect_cancle_Click(object sender, EventArgs e)
        {
            this.isCancel = true;
            Close();
        }
        /// <summary>
        /// 该变量存储上一个容器的容器变量
        /// </summary>
        Panel prevPanle = null;
        /// <summary>
        /// prevPanle is set by Done (first page) or by btn_db_next_Click (login page) before the
        /// table page is shown, so Back returns to whichever page led here.
        /// </summary>
        private void btnTableSelect_prev_Click(object sender, EventArgs e)
        {
            prevPanle.Visible = true;
            nav_dbFileChoice.Visible = false;
        }

        /// <summary>
        /// AfterSelect enables this button only while a table leaf is selected and disables it
        /// otherwise, so reaching this handler through the button means TableName names a table.
        /// </summary>
        private void btnTableSelect_next_Click(object sender, EventArgs e)
        {
            this.isCancel = false;
            Close();
        }

        private void treeView_tableSelect_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Table leaves are added with ImageIndex 2, and that value is the whole test; any
            // other node, including the placeholder group node added in the constructor, clears
            // TableName and disables Next.
            if (e.Node.ImageIndex == 2)//如果点的是表名
            {
                GlobalParam.TableName = e.Node.Text;
                this.btnTableSelect_next.Enabled = true;
            }
            else
            {
                GlobalParam.TableName = "";
                this.btnTableSelect_next.Enabled = false; ;
            }
        }
    }
}
