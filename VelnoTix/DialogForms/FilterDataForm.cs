using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Filter dialog of the data panel: builds a DataView RowFilter expression (column, operator, value).
    /// </summary>
    public class FilterDataForm : Form
    {
        private ComboBox cbColumn, cbOperator;
        private TextBox tbValue;

        /// <summary>The RowFilter expression chosen, set when the dialog closes with OK.</summary>
        public string FilterExpression { get; private set; } = "";

        public FilterDataForm(DataGridView dbView)
        {
            Text = "过滤";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 150);
            cbColumn = new ComboBox { Location = new Point(90, 15), Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
            cbOperator = new ComboBox { Location = new Point(90, 45), Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
            cbOperator.Items.AddRange(new object[] { "=", "<>", ">", ">=", "<", "<=", "包含", "不包含" });
            cbOperator.SelectedIndex = 0;
            tbValue = new TextBox { Location = new Point(90, 75), Width = 250 };
            DataTable table = dbView?.DataSource as DataTable;
            if (table != null)
            {
                foreach (DataColumn dc in table.Columns) cbColumn.Items.Add(dc.ColumnName);
            }
            if (cbColumn.Items.Count > 0) cbColumn.SelectedIndex = 0;
            Button ok = new Button { Text = "确定", Location = new Point(150, 112), Width = 90 };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(250, 112), Width = 90 };
            ok.Click += (s, e) =>
            {
                // If the table has no columns, nothing is selected and the dialog stays open.
                if (cbColumn.SelectedItem == null) return;
                // The column name is bracketed for RowFilter, and backslash and "]" are escaped
                // with a backslash so names with spaces or brackets still parse.
                string column = "[" + cbColumn.SelectedItem.ToString().Replace("\\", "\\\\").Replace("]", "\\]") + "]";
                // Single quotes are doubled inside the quoted literal, so O'Neil becomes O''Neil.
                string value = tbValue.Text.Replace("'", "''");
                string op = cbOperator.SelectedItem.ToString();
                if (op == "包含" || op == "不包含")
                {
                    string like = "";
                    // "*", "%", "[" and "]" are wrapped in brackets so LIKE matches them
                    // literally. The surrounding "%" turns the pattern into a contains test.
                    foreach (char c in value) like += (c == '*' || c == '%' || c == '[' || c == ']') ? "[" + c + "]" : c.ToString();
                    FilterExpression = string.Format("Convert({0}, 'System.String') {1} '%{2}%'", column, op == "包含" ? "LIKE" : "NOT LIKE", like);
                }
                else
                {
                    // The column is converted to string, so the comparison is textual and "10"
                    // sorts before "9".
                    FilterExpression = string.Format("Convert({0}, 'System.String') {1} '{2}'", column, op, value);
                }
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { new Label { Text = "列", Location = new Point(20, 18), AutoSize = true }, cbColumn,
                new Label { Text = "条件", Location = new Point(20, 48), AutoSize = true }, cbOperator,
                new Label { Text = "值", Location = new Point(20, 78), AutoSize = true }, tbValue, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
