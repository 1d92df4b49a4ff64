/*
 * Rescales the fonts of WinForms controls by the screen DPI held in ShareMemery.DPIX and collects
 * the names of nested controls that share their container's font size. EditControlFont finds the
 * control's type and replaces its font with one of the same family and style, whose size is
 * divided by DpiX / defaultDpix. For GroupBox, TabPage and TabControl, when the old font was in
 * points, it then walks their children through GroupBoxOpt, TabPageOpt or TabControlOpt. Those
 * walkers recurse through nested containers and add each matching control name once to
 * fieldInfoNameList, but only when that list exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Vellevia.Forms.LansaVioUI;
using Vellevia.LibCore.CloudModels;

namespace VelnoTix.Utils
{
    public class ControlDpiHelper
    {

        /// <summary>
        /// Win32 imports for reading device capabilities from a screen device context. A DC
        /// obtained with GetDC must be given back with ReleaseDC.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr ptr);

        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("user32.dll")]
        static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

        /// <summary>
        /// GDI index for the vertical logical pixels per inch of a device context.
        /// </summary>
        const int LOGPIXELSY = 90;

        /// <summary>
        /// Both fields are readonly and set only by the constructor.
        /// </summary>
        private readonly Control.ControlCollection Controls = null;
        private readonly FieldInfo[] FieldInfos = null;
        /// <summary>
        /// Read from ShareMemery.DPIX when the helper is constructed. Later changes to DPIX do not
        /// reach an existing instance.
        /// </summary>
        private int DpiX = ShareMemery.DPIX;

        /// <summary>
        /// xml中配置的control.Name
        /// </summary>
        private List<string> fieldInfoNameList = null;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_Control"></param>
        /// <param name="_FieldInfos"></param>
        public ControlDpiHelper(Control.ControlCollection _Control, FieldInfo[] _FieldInfos)
        {
            this.Controls = _Control;
            this.FieldInfos = _FieldInfos;
        }

        /// <summary>
        /// 调整表格中对应的字体大小
        /// </summary>
        /// <param name="control"></param>
        private void EditControlFont(Control control)
        {
            // 96 is the baseline DPI for point fonts. At DpiX 144 the divisor is 144 / 96 = 1.5,
            // so a 9 pt font becomes 6 pt; at 96 sizes are unchanged. DpiX must be positive,
            // because at zero the divisor is zero and the new size would be infinite.
            int defaultDpix = 96;
            if (control.Font.Unit == GraphicsUnit.Pixel)
            {
                // For pixel fonts the baseline comes from DpiX. At DpiX 144,
                // Convert.ToInt32(91.72) rounds to 92, giving a divisor of about 1.565.
                defaultDpix = Convert.ToInt32(DpiX / 1.57);
            }

            // Only the first matching type branch runs, so a subclass takes the branch of any base
            // class listed before it; LinkLabel, for one, derives from Label.
            if (control is Label)
            {
                Label label = (Label)control;
                // This three-argument Font constructor uses GraphicsUnit.Point, so every replaced
                // font comes back in points, whatever its old unit was.
                label.Font = new Font(label.Font.FontFamily, label.Font.Size / ((float)DpiX / defaultDpix), label.Font.Style);
            }
            else if (control is LinkLabel)
            {
                LinkLabel label = (LinkLabel)control;
                label.Font = new Font(label.Font.FontFamily, label.Font.Size / ((float)DpiX / defaultDpix), label.Font.Style);
            }
            else if (control is TextBox)
            {
                TextBox textBox = (TextBox)control;
                textBox.Font = new Font(textBox.Font.FontFamily, textBox.Font.Size / ((float)DpiX / defaultDpix), textBox.Font.Style);
            }
            else if (control is Button)
            {
                Button button = (Button)control;
                button.Font = new Font(button.Font.FontFamily, button.Font.Size / ((float)DpiX / defaultDpix), button.Font.Style);
            }
            else if (control is BtnExt)
            {
                BtnExt button = (BtnExt)control;
                // BtnExt is rescaled through its BtnFont property rather than Font.
                button.BtnFont = new Font(button.BtnFont.FontFamily, button.BtnFont.Size / ((float)DpiX / defaultDpix), button.BtnFont.Style);
            }
            else if (control is DataGridView)
            {
                DataGridView dataGridView = (DataGridView)control;
                // Only the row and row-header default cell styles are rescaled, and only when each
                // already carries a font. The grid's own Font and its column headers are left as
                // they are.
                if (dataGridView.RowsDefaultCellStyle != null && dataGridView.RowsDefaultCellStyle.Font != null)
                {
                    dataGridView.RowsDefaultCellStyle.Font = new Font(dataGridView.RowsDefaultCellStyle.Font.FontFamily, dataGridView.RowsDefaultCellStyle.Font.Size / ((float)DpiX / defaultDpix), dataGridView.RowsDefaultCellStyle.Font.Style);
                }
                if (dataGridView.RowHeadersDefaultCellStyle != null && dataGridView.RowHeadersDefaultCellStyle.Font != null)
                {
                    dataGridView.RowHeadersDefaultCellStyle.Font = new Font(dataGridView.RowHeadersDefaultCellStyle.Font.FontFamily, dataGridView.RowHeadersDefaultCellStyle.Font.Size / ((float)DpiX / defaultDpix), dataGridView.RowHeadersDefaultCellStyle.Font.Style);
                }
            }
            else if (control is NumericUpDown)
            {
                NumericUpDown numericUpDown = (NumericUpDown)control;
                numericUpDown.Font = new Font(numericUpDown.Font.FontFamily, numericUpDown.Font.Size / ((float)DpiX / defaultDpix), numericUpDown.Font.Style);
            }
            else if (control is ComboBox)
            {
                ComboBox comboBox = (ComboBox)control;
                comboBox.Font = new Font(comboBox.Font.FontFamily, comboBox.Font.Size / ((float)DpiX / defaultDpix), comboBox.Font.Style);
            }
            else if (control is System.Windows.Forms.RadioButton)
            {
                System.Windows.Forms.RadioButton radioButton = (System.Windows.Forms.RadioButton)control;
                radioButton.Font = new Font(radioButton.Font.FontFamily, radioButton.Font.Size / ((float)DpiX / defaultDpix), radioButton.Font.Style);
            }
            else if (control is CheckBox)
            {
                CheckBox checkBox = (CheckBox)control;
                checkBox.Font = new Font(checkBox.Font.FontFamily, checkBox.Font.Size / ((float)DpiX / defaultDpix), checkBox.Font.Style);
            }
            else if (control is ListView)
            {
                ListView listView = (ListView)control;
                listView.Font = new Font(listView.Font.FontFamily, listView.Font.Size / ((float)DpiX / defaultDpix), listView.Font.Style);
                // Items are given the list's new font after it is replaced. An empty list skips
                // the loop.
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    listView.Items[i].Font = listView.Font;
                }
            }
            else if (control is NumTextBox)
            {
                NumTextBox textBox = (NumTextBox)control;
                textBox.Font = new Font(textBox.Font.FontFamily, textBox.Font.Size / ((float)DpiX / defaultDpix), textBox.Font.Style);
            }
            else if (control is Vellevia.Forms.LansaVioUI.RadioButton)
            {
                Vellevia.Forms.LansaVioUI.RadioButton radioButton = (Vellevia.Forms.LansaVioUI.RadioButton)control;
                radioButton.Font = new Font(radioButton.Font.FontFamily, radioButton.Font.Size / ((float)DpiX / defaultDpix), radioButton.Font.Style);
            }
            else if (control is MaskedTextBox)
            {
                MaskedTextBox textBox = (MaskedTextBox)control;
                textBox.Font = new Font(textBox.Font.FontFamily, textBox.Font.Size / ((float)DpiX / defaultDpix), textBox.Font.Style);
            }
            else if (control is GroupBox)
            {
                //https://docs.microsoft.com/zh-cn/dotnet/api/system.windows.forms.control.font?view=net-5.0#系统_Windows_Forms_Control_Font
                GroupBox groupBox = (GroupBox)control;
                // The old unit is read before the replacement, because the new font is always in
                // points. Children are walked only when the original font was in points.
                var oldFonrUnit = groupBox.Font.Unit;
                groupBox.Font = new Font(groupBox.Font.FontFamily, groupBox.Font.Size / ((float)DpiX / defaultDpix), groupBox.Font.Style);
                if (oldFonrUnit == GraphicsUnit.Point)
                {
                    if (groupBox.Controls != null)
                    {
                        foreach (Control controlPro in groupBox.Controls)
                        {
                            GroupBoxOpt(controlPro, groupBox);
                        }
                    }
                }
            }
            else if (control is TabPage)
            {
                TabPage tabPage = (TabPage)control;
                var oldFonrUnit = tabPage.Font.Unit;
                tabPage.Font = new Font(tabPage.Font.FontFamily, tabPage.Font.Size / ((float)DpiX / defaultDpix), tabPage.Font.Style);
                if (oldFonrUnit == GraphicsUnit.Point)
                {
                    if (tabPage.Controls != null)
                    {
                        foreach (Control controlPro in tabPage.Controls)
                        {
                            TabPageOpt(controlPro, tabPage);
                        }
                    }
                }
            }
            else if (control is TabControl)
            {
                TabControl tabPage = (TabControl)control;
                var oldFonrUnit = tabPage.Font.Unit;
                tabPage.Font = new Font(tabPage.Font.FontFamily, tabPage.Font.Size / ((float)DpiX / defaultDpix), tabPage.Font.Style);
                if (oldFonrUnit == GraphicsUnit.Point)
                {
                    if (tabPage.Controls != null)
                    {
                        foreach (Control controlPro in tabPage.Controls)
                        {
                            TabControlOpt(controlPro, tabPage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// TabControl处理
        /// </summary>
        /// <param name="control"></param>
        /// <param name="tabControl"></param>
        private void TabControlOpt(Control control, TabControl tabControl)
        {
            // Nested group boxes, tab pages and tab controls are recursed into first; the control
            // itself is then checked as well.
            if (control is GroupBox)
            {
                foreach (Control controlPn in control.Controls)
                {
                    TabControlOpt(controlPn, tabControl);
                }
            }

            if (control is TabPage)
            {
                foreach (Control controlPn in control.Controls)
                {
                    TabControlOpt(controlPn, tabControl);
                }
            }

            if (control is TabControl)
            {
                foreach (Control controlPn in control.Controls.Cast<Control>())
                {
                    TabControlOpt(controlPn, tabControl);
                }
            }

            // The comparison uses the tab control's already-replaced font. Children that do not
            // set their own Font inherit their container's, so they normally report the new size
            // and match. The float sizes must be exactly equal.
            if (control.Font.Size == tabControl.Font.Size)
            {
                // Exists keeps names unique, so controls with the same Name, including several
                // empty names, add only one entry.
                if (fieldInfoNameList != null && !fieldInfoNameList.Exists(x => x == control.Name))
                {
                    fieldInfoNameList.Add(control.Name);
                }
            }
        }

        /// <summary>
        /// GroupBox遍历
        /// </summary>
        /// <param name="control"></param>
        /// <param name="topGroupBox"></param>
        private void GroupBoxOpt(Control control, GroupBox topGroupBox)
        {
            // Every level of the recursion compares against the outermost group box passed in, not
            // the nested container being walked.
            if (control is GroupBox)
            {
                foreach (Control controlPn in control.Controls)
                {
                    GroupBoxOpt(controlPn, topGroupBox);
                }
            }

            if (control is TabPage)
            {
                foreach (Control controlPn in control.Controls)
                {
                    GroupBoxOpt(controlPn, topGroupBox);
                }
            }

            if (control is TabControl)
            {
                foreach (Control controlPn in control.Controls)
                {
                    GroupBoxOpt(controlPn, topGroupBox);
                }
            }

            // Compared with the outer group box's font after it was rescaled. Only exact float
            // equality counts as a match.
            if (control.Font.Size == topGroupBox.Font.Size)
            {
                if (fieldInfoNameList != null && !fieldInfoNameList.Exists(x => x == control.Name))
                {
                    fieldInfoNameList.Add(control.Name);
                }
            }
        }

        /// <summary>
        /// TabPage处理
        /// </summary>
        /// <param name="control"></param>
        /// <param name="topTab"></param>
        private void TabPageOpt(Control control, TabPage topTab)
        {
            // Same walk as GroupBoxOpt, but anchored on the top-level tab page.
            if (control is GroupBox)
            {
                foreach (Control controlPn in control.Controls)
                {
                    TabPageOpt(controlPn, topTab);
                }
            }

            if (control is TabPage)
            {
                foreach (Control controlPn in control.Controls)
                {
                    TabPageOpt(controlPn, topTab);
                }
            }

            if (control is TabControl)
            {
                foreach (Control controlPn in control.Controls)
                {
                    TabPageOpt(controlPn, topTab);
                }
            }

            // A match means the control's size equals the tab page's new size. Its name is added
            // at most once, and only if the list has been created.
            if (control.Font.Size == topTab.Font.Size)
            {
                if (fieldInfoNameList != null && !fieldInfoNameList.Exists(x => x == control.Name))
                {
                    fieldInfoNameList.Add(control.Name);
                }
            }
        }
    }
}
