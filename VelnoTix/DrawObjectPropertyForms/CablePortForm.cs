using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.DialogForms;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// Cable port (terminal strip) settings: layout, layers and cores per layer, sizes (mm), frame / inner lines,
    /// blank block, fill order and the number of copies to insert. Edits DrawObject (a new one when none is given).
    /// </summary>
    public class CablePortForm : Form
    {
        private ComboBox cbOrientation, cbOrder, cbOutline, cbInline, cbSpace;
        private NumericUpDown nudRows, nudCopies;
        private TextBox tbColumns, tbMinWidth, tbRowHeight, tbOutlineWidth, tbInlineWidth, tbSpaceWidth;

        public DrawCablePort DrawObject { get; private set; }

        public int CopyNum { get { return (int)nudCopies.Value; } }

        public CablePortForm(DrawCablePort drawObject)
        {
            // A new strip takes the canvas's DPI, as CableForm gives its cables, so its sizes in mm are the label's mm.
            DrawObject = drawObject ?? new DrawCablePort { ColumnNum = new List<int> { 10 }, DPI = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI };
            SimpleDialog.Setup(this, "出线端子", 360);
            cbOrientation = SimpleDialog.Row(this, "布局方式", SimpleDialog.Combo("横向", "纵向"));
            nudRows = SimpleDialog.Row(this, "每层行数", SimpleDialog.Number(1, 50, DrawObject.RowNum));
            tbColumns = SimpleDialog.Row(this, "每层线芯数(逗号分隔)", new TextBox());
            tbMinWidth = SimpleDialog.Row(this, "线芯最小宽度(mm)", new TextBox());
            tbRowHeight = SimpleDialog.Row(this, "总行宽(mm)", new TextBox());
            cbOutline = SimpleDialog.Row(this, "外框线", SimpleDialog.Combo("无线", "实线"));
            tbOutlineWidth = SimpleDialog.Row(this, "外框线宽(mm)", new TextBox());
            cbInline = SimpleDialog.Row(this, "内框线", SimpleDialog.Combo("无线", "细点", "稀点", "极稀点"));
            tbInlineWidth = SimpleDialog.Row(this, "内框线宽(mm)", new TextBox());
            cbSpace = SimpleDialog.Row(this, "空白方块", SimpleDialog.Combo("无空白方块", "左上角方块", "右下角方块"));
            tbSpaceWidth = SimpleDialog.Row(this, "空白方块尺寸(mm)", new TextBox());
            cbOrder = SimpleDialog.Row(this, "装填顺序", SimpleDialog.Combo("顺序", "行优先", "列优先", "自上而下 自右向左", "自下而上 自左向右", "自下而上 自右向左"));
            nudCopies = SimpleDialog.Row(this, "份数", SimpleDialog.Number(1, 100, 1));
            nudCopies.Enabled = drawObject == null;
            cbOrientation.SelectedIndex = Clamp(DrawObject.Orientation, cbOrientation);
            tbColumns.Text = string.Join(",", DrawObject.ColumnNum ?? new List<int>());
            tbMinWidth.Text = DrawObject.MinColumnWidth;
            tbRowHeight.Text = DrawObject.TotalRowHeight;
            cbOutline.SelectedIndex = Clamp(DrawObject.OutlineStyle, cbOutline);
            tbOutlineWidth.Text = DrawObject.OutlineWidth;
            cbInline.SelectedIndex = Clamp(DrawObject.InlineStyle, cbInline);
            tbInlineWidth.Text = DrawObject.InlineWidth;
            cbSpace.SelectedIndex = Clamp(DrawObject.SpaceStyle, cbSpace);
            tbSpaceWidth.Text = DrawObject.SpaceWidth;
            cbOrder.SelectedIndex = Clamp(DrawObject.OrderStyle, cbOrder);
            SimpleDialog.OkCancel(this).Click += Ok_Click;
        }

        private static int Clamp(int value, ComboBox cb)
        {
            return Math.Max(0, Math.Min(cb.Items.Count - 1, value));
        }

        private static bool IsSize(string s)
        {
            float f;
            return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f) && f >= 0;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            List<int> columns = new List<int>();
            foreach (string part in tbColumns.Text.Split(new[] { ',', '，', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int n;
                if (!int.TryParse(part, out n) || n <= 0) { columns = null; break; }
                columns.Add(n);
            }
            // One core count per layer; a single count is used for every layer.
            if (columns != null && columns.Count == 1) columns = Enumerable.Repeat(columns[0], (int)nudRows.Value).ToList();
            if (columns == null || columns.Count != (int)nudRows.Value
                || !new[] { tbMinWidth, tbRowHeight, tbOutlineWidth, tbInlineWidth, tbSpaceWidth }.All(t => IsSize(t.Text.Trim())))
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("参数错误"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }
            DrawObject.Orientation = cbOrientation.SelectedIndex;
            DrawObject.RowNum = (int)nudRows.Value;
            DrawObject.ColumnNum = columns;
            DrawObject.MinColumnWidth = tbMinWidth.Text.Trim();
            DrawObject.TotalRowHeight = tbRowHeight.Text.Trim();
            DrawObject.OutlineStyle = cbOutline.SelectedIndex;
            DrawObject.OutlineWidth = tbOutlineWidth.Text.Trim();
            DrawObject.InlineStyle = cbInline.SelectedIndex;
            DrawObject.InlineWidth = tbInlineWidth.Text.Trim();
            DrawObject.SpaceStyle = cbSpace.SelectedIndex;
            DrawObject.SpaceWidth = tbSpaceWidth.Text.Trim();
            DrawObject.OrderStyle = cbOrder.SelectedIndex;
        }
    }
}
