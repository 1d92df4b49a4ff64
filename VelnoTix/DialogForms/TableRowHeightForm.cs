using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Asks for the row height (mm) of the table cell being edited.
    /// </summary>
    public class TableRowHeightForm : Form
    {
        private NumericUpDown nud;

        public float RowHeight { get { return (float)nud.Value; } }

        public TableRowHeightForm(float rowHeight)
        {
            SimpleDialog.Setup(this, "行高", 300);
            nud = SimpleDialog.Row(this, "行高(mm)", SimpleDialog.Number(0.1m, 10000, (decimal)rowHeight, 2));
            SimpleDialog.OkCancel(this);
        }
    }

    /// <summary>
    /// Asks for the column width (mm) of the table cell being edited.
    /// </summary>
    public class TableColumnWidthForm : Form
    {
        private NumericUpDown nud;

        public float ColumnWidth { get { return (float)nud.Value; } }

        public TableColumnWidthForm(float columnWidth)
        {
            SimpleDialog.Setup(this, "列宽", 300);
            nud = SimpleDialog.Row(this, "列宽(mm)", SimpleDialog.Number(0.1m, 10000, (decimal)columnWidth, 2));
            SimpleDialog.OkCancel(this);
        }
    }
}
