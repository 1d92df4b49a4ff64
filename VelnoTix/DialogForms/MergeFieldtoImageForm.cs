using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Puts an image on the label from a data column that holds image file paths (value of the first data row); the image keeps the column name.
    /// </summary>
    public class MergeFieldtoImageForm : Form
    {
        private readonly DataTable _table;
        private ListBox lbColumns;

        public MergeFieldtoImageForm(DataTable table)
        {
            _table = table;
            Text = "粘贴为图片";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 260);
            lbColumns = new ListBox { Location = new Point(20, 35), Size = new Size(260, 180) };
            if (table != null) foreach (DataColumn dc in table.Columns) lbColumns.Items.Add(dc.ColumnName);
            if (lbColumns.Items.Count > 0) lbColumns.SelectedIndex = 0;
            Button ok = new Button { Text = "确定", Location = new Point(100, 225), Width = 85 };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(195, 225), Width = 85 };
            ok.Click += Ok_Click;
            Controls.AddRange(new Control[] { new Label { Text = "图片路径列", Location = new Point(20, 12), AutoSize = true }, lbColumns, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            PaintDocument pd = MainForm.Instance?.CurrentActivatedPaintDocument;
            if (pd == null || _table == null || lbColumns.SelectedIndex < 0) return;
            string path = null;
            foreach (DataRow row in _table.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                path = Convert.ToString(row[lbColumns.SelectedIndex]).Trim();
                break;
            }
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                MessageBox.Show(MultiLanguage.GetContorlText("图片文件不存在") + ": " + path, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                DrawImage image = new DrawImage(File.ReadAllBytes(path));
                image.DataColumnName = lbColumns.SelectedItem.ToString();
                pd.DrawArea.AddNewObject(image, false, true);
                pd.DrawArea.Invalidate();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
