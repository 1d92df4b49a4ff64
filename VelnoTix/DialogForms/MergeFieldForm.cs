using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Paste dialog of the data panel: the columns to put on the label, as text or barcode, optionally with their titles.
    /// </summary>
    public class MergeFieldForm : Form
    {
        public ListBox lbDbColumns;
        private ComboBox cbMergeType;
        private CheckBox chkAddField;

        /// <summary>0: text, 1: barcode (preselects the type).</summary>
        public int MergeTypeIndex
        {
            get { return cbMergeType.SelectedIndex; }
            set { cbMergeType.SelectedIndex = value >= 0 && value < cbMergeType.Items.Count ? value : 0; }
        }

        /// <summary>Data row whose values are pasted.</summary>
        public int RowIndex { get; set; }

        /// <summary>"文本" or "条形码".</summary>
        public string MergeType
        {
            get { return MergeTypeIndex == 1 ? "条形码" : "文本"; }
        }

        /// <summary>Whether the column titles are put on the label as well.</summary>
        public bool IsAddtoField
        {
            get { return chkAddField.Checked; }
        }

        public MergeFieldForm(List<string> columns)
        {
            Text = "粘贴数据";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 300);
            lbDbColumns = new ListBox { Location = new Point(20, 35), Size = new Size(260, 160), SelectionMode = SelectionMode.MultiExtended };
            if (columns != null) foreach (string c in columns) lbDbColumns.Items.Add(c);
            if (lbDbColumns.Items.Count > 0) lbDbColumns.SelectedIndex = 0;
            cbMergeType = new ComboBox { Location = new Point(100, 205), Width = 180, DropDownStyle = ComboBoxStyle.DropDownList };
            cbMergeType.Items.AddRange(new object[] { "文本", "条形码" });
            cbMergeType.SelectedIndex = 0;
            chkAddField = new CheckBox { Text = "添加字段名", Location = new Point(20, 235), AutoSize = true };
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(100, 265), Width = 85 };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(195, 265), Width = 85 };
            ok.Click += (s, e) => { if (lbDbColumns.SelectedIndices.Count == 0) DialogResult = DialogResult.None; };
            Controls.AddRange(new Control[] { new Label { Text = "数据列", Location = new Point(20, 12), AutoSize = true }, lbDbColumns,
                new Label { Text = "粘贴为", Location = new Point(20, 208), AutoSize = true }, cbMergeType, chkAddField, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
