/*
 * Shrinks the fonts of a form's controls for the current screen DPI in two passes. The first pass
 * walks the given control collection and one level of children. The second reads the given fields
 * from the collection's owner by reflection to reach controls nested deeper. GroupBox, TabPage and
 * TabControl containers are walked recursively to collect the names of descendants whose font
 * matches the container's, so controls that inherit an already shrunk font are not shrunk twice.
 * Each call divides the current sizes again, so a second call shrinks fonts a second time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Vellevia.Forms.LansaVioUI;
using ListView = System.Windows.Forms.ListView;
using Vellevia.LibCore.CloudModels;

namespace VelnoTix.Utils
{
    /// <summary>
    /// Shrinks fonts that were enlarged by a high screen DPI. Each new size is the old size divided
    /// by DpiX/baseDpi. For example, with DpiX 144 a 9pt font becomes 9 / (144/96) = 6pt.
    /// </summary>
    public class ControlDpiHelper
    {
        private const int LOGPIXELSY = 90;

        [DllImport("user32.dll", EntryPoint = "GetDC")]
        private static extern IntPtr GetDC(IntPtr ptr);

        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

        /// <summary>
        /// Read once when the helper is built. At 96 the ratio for point-unit fonts is 96/96 = 1,
        /// so sizes stay the same.
        /// </summary>
        private int DpiX = ShareMemery.DPIX;
        /// <summary>
        /// Names of controls a container already covers. The list exists only during the field pass
        /// of EditControl and is null otherwise, so Opt calls reached from the first pass record
        /// nothing.
        /// </summary>
        private List<string> fieldInfoNameList = null;
        private readonly Control.ControlCollection Controls = null;
        /// <summary>
        /// Values are read from Controls.Owner, so FieldInfos can only be used together with a
        /// non-null Controls; with a null Controls the field pass throws.
        /// </summary>
        private readonly System.Reflection.FieldInfo[] FieldInfos = null;

        /// <summary>
        /// Either argument may be null, which skips the pass that uses it.
        /// </summary>
        public ControlDpiHelper(Control.ControlCollection _Control, System.Reflection.FieldInfo[] _FieldInfos)
        {
            Controls = _Control;
            FieldInfos = _FieldInfos;
        }

        //窗口下的所有控件都进行修改
        public void EditControl()
        {
            if (Controls != null)
            {
                // Only top-level controls and their direct children are reached here; deeper
                // controls depend on the field pass.
                foreach (Control control in Controls)
                {
                    // Kept so that after EditControlFont the code can tell whether this control
                    // received a new Font object.
                    System.Drawing.Font oldFont = control.Font;
                    EditControlFont(control);
                    if (control.Controls != null)
                    {
                        foreach (Control subControl in control.Controls)
                        {
                            // A child that inherits the font of a container changed just above
                            // (the same Font object) has already shrunk with it.
                            if (ReferenceEquals(control.Font, oldFont) || !ReferenceEquals(subControl.Font, control.Font))
                            {
                                // For a parent such as a Panel, which EditControlFont leaves
                                // alone, oldFont is still its Font, so every child is shrunk here.
                                EditControlFont(subControl);
                            }
                        }
                    }
                }
            }

            if (FieldInfos != null)
            {
                // Started fresh on each call so names from an earlier call do not carry over.
                fieldInfoNameList = new List<string> { };
                foreach (System.Reflection.FieldInfo fieldInfo in FieldInfos)
                {
                    // Fields whose value is null or not a Control are passed over.
                    var fieldObj = fieldInfo.GetValue(Controls.Owner);
                    if (fieldObj != null)
                    {
                        Control fieldControl = fieldObj as Control;
                        if (fieldControl != null)
                        {
                            // These checks run before the container itself is shrunk, so the names
                            // recorded here are those of descendants whose size equals the
                            // container's unscaled size.
                            if (fieldControl is GroupBox)
                            {
                                foreach (Control control in fieldControl.Controls)
                                {
                                    GroupBoxOpt(control, (GroupBox)fieldControl);
                                }
                            }
                            if (fieldControl is TabPage)
                            {
                                foreach (Control control in fieldControl.Controls)
                                {
                                    TabPageOpt(control, (TabPage)fieldControl);
                                }
                            }
                            if (fieldControl is TabControl)
                            {
                                foreach (Control control in fieldControl.Controls)
                                {
                                    TabControlOpt(control, (TabControl)fieldControl);
                                }
                            }

                            // A field is skipped when a container handled earlier has already
                            // listed its name, or when the Controls pass above has reached it (a
                            // top-level control or a child of one). A field visited before its
                            // container is still scaled. The match relies on the control's Name
                            // being the same as its field name.
                            if (!fieldInfoNameList.Exists(x => x == fieldInfo.Name) && !Controls.Contains(fieldControl) && !Controls.Contains(fieldControl.Parent))
                            {
                                EditControlFont(fieldControl);
                            }
                        }
                    }
                }

                // Reset so that later Opt calls from EditControlFont record nothing.
                fieldInfoNameList = null;
            }
        }

        //设置控件文字
        private void EditControlFont(Control control)
        {
            // For a point-unit font at DpiX 120 the ratio is 120/96 = 1.25, so a 10pt font becomes
            // 8pt.
            int baseDpi = 96;
            // Pixel-unit fonts use a smaller divisor. With DpiX 144: baseDpi = (int)(144 / 1.57) = 91,
            // and 9 / (144/91) ≈ 5.69.
            if (control.Font.Unit == System.Drawing.GraphicsUnit.Pixel)
                baseDpi = (int)(DpiX / 1.57);

            // Only the listed types change, and the first matching branch wins. Any other control,
            // such as a Panel, keeps its font.
            if (control is Label)
            {
                Label o = (Label)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
            }
            else if (control is LinkLabel)
            {
                LinkLabel o = (LinkLabel)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
            }
            else if (control is TextBox)
            {
                TextBox o = (TextBox)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
            }
            else if (control is Button)
            {
                Button o = (Button)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
            }
            else if (control is BtnExt)
            {
                // BtnExt is scaled through its BtnFont property; its Font is left as it is.
                BtnExt o = (BtnExt)control;
                o.BtnFont = new System.Drawing.Font(o.BtnFont.FontFamily, o.BtnFont.Size / ((float)DpiX / baseDpi), o.BtnFont.Style);
            }
            else if (control is DataGridView)
            {
                // Only the row and row-header default styles are scaled, and only when they carry
                // their own Font. Other cell styles keep their sizes.
                DataGridView o = (DataGridView)control;
                if (o.RowsDefaultCellStyle != null && o.RowsDefaultCellStyle.Font != null)
                    o.RowsDefaultCellStyle.Font = new System.Drawing.Font(o.RowsDefaultCellStyle.Font.FontFamily, o.RowsDefaultCellStyle.Font.Size / ((float)DpiX / baseDpi), o.RowsDefaultCellStyle.Font.Style);
                if (o.RowHeadersDefaultCellStyle != null && o.RowHeadersDefaultCellStyle.Font != null)
                    o.RowHeadersDefaultCellStyle.Font = new System.Drawing.Font(o.RowHeadersDefaultCellStyle.Font.FontFamily, o.RowHeadersDefaultCellStyle.Font.Size / ((float)DpiX / baseDpi), o.RowHeadersDefaultCellStyle.Font.Style);
            }
            else if (control is NumericUpDown)
            {
                NumericUpDown o = (NumericUpDown)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
            }
            else if (control is ComboBox)
            {
                ComboBox o = (ComboBox)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
            }
            else if (control is System.Windows.Forms.RadioButton)
            {
                System.Windows.Forms.RadioButton o = (System.Windows.Forms.RadioButton)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
            }
            else if (control is CheckBox)
            {
                CheckBox o = (CheckBox)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
            }
            else if (control is ListView)
            {
                ListView o = (ListView)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
                //item单独
                for (int i = 0; i < o.Items.Count; i++)
                {
                    // Every item receives the list's new Font object, so an item font that was set
                    // separately is replaced by the list's size and style.
                    o.Items[i].Font = o.Font;
                }
            }
            else if (control is NumTextBox)
            {
                NumTextBox o = (NumTextBox)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
            }
            else if (control is Vellevia.Forms.LansaVioUI.RadioButton)
            {
                Vellevia.Forms.LansaVioUI.RadioButton o = (Vellevia.Forms.LansaVioUI.RadioButton)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
            }
            else if (control is MaskedTextBox)
            {
                MaskedTextBox o = (MaskedTextBox)control;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
            }
            else if (control is GroupBox)
            {
                GroupBox o = (GroupBox)control;
                // The unit is read before the font is replaced. Children are only recorded for
                // point-unit fonts; with a pixel-unit font the children are left unrecorded.
                var unit = o.Font.Unit;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
                if (unit == System.Drawing.GraphicsUnit.Point)
                {
                    if (o.Controls != null)
                    {
                        foreach (Control child in o.Controls)
                        {
                            // This runs after the GroupBox has shrunk, so children that inherit
                            // its new size get their names recorded and the field pass skips them.
                            GroupBoxOpt(child, o);
                        }
                    }
                }
            }
            else if (control is TabPage)
            {
                TabPage o = (TabPage)control;
                // Same as the GroupBox case: the unit is taken before the font is replaced.
                var unit = o.Font.Unit;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
                if (unit == System.Drawing.GraphicsUnit.Point)
                {
                    if (o.Controls != null)
                    {
                        foreach (Control child in o.Controls)
                        {
                            TabPageOpt(child, o);
                        }
                    }
                }
            }
            else if (control is TabControl)
            {
                // Same handling as GroupBox, with TabControlOpt recording the tab pages and their
                // descendants.
                TabControl o = (TabControl)control;
                var unit = o.Font.Unit;
                o.Font = new System.Drawing.Font(o.Font.FontFamily, o.Font.Size / ((float)DpiX / baseDpi), o.Font.Style);
                if (unit == System.Drawing.GraphicsUnit.Point)
                {
                    if (o.Controls != null)
                    {
                        foreach (Control child in o.Controls)
                        {
                            TabControlOpt(child, o);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks nested GroupBox, TabPage and TabControl containers depth first, then tests the
        /// control itself. Other containers, such as a Panel, are not entered.
        /// </summary>
        private void TabControlOpt(Control control, TabControl tabControl)
        {
            if (control is GroupBox)
            {
                foreach (Control child in control.Controls)
                {
                    TabControlOpt(child, tabControl);
                }
            }

            if (control is TabPage)
            {
                foreach (Control child in control.Controls)
                {
                    TabControlOpt(child, tabControl);
                }
            }

            if (control is TabControl)
            {
                foreach (Control child in control.Controls)
                {
                    TabControlOpt(child, tabControl);
                }
            }

            // The float sizes are compared exactly, so a child with its own font of the same size
            // is recorded too and then skipped by the field pass.
            if (control.Font.Size == tabControl.Font.Size)
            {
                // Null outside EditControl's field pass, so nothing is recorded then; each name is
                // added once.
                if (fieldInfoNameList != null && !fieldInfoNameList.Exists(x => x == control.Name))
                {
                    fieldInfoNameList.Add(control.Name);
                }
            }
        }

        /// <summary>
        /// Same walk as TabControlOpt, with sizes compared against the outermost GroupBox.
        /// </summary>
        private void GroupBoxOpt(Control control, GroupBox topGroupBox)
        {
            if (control is GroupBox)
            {
                foreach (Control child in control.Controls)
                {
                    GroupBoxOpt(child, topGroupBox);
                }
            }

            if (control is TabPage)
            {
                foreach (Control child in control.Controls)
                {
                    GroupBoxOpt(child, topGroupBox);
                }
            }

            if (control is TabControl)
            {
                foreach (Control child in control.Controls)
                {
                    GroupBoxOpt(child, topGroupBox);
                }
            }

            if (control.Font.Size == topGroupBox.Font.Size)
            {
                if (fieldInfoNameList != null && !fieldInfoNameList.Exists(x => x == control.Name))
                {
                    fieldInfoNameList.Add(control.Name);
                }
            }
        }

        /// <summary>
        /// Same walk as TabControlOpt, with sizes compared against the outermost TabPage.
        /// </summary>
        private void TabPageOpt(Control control, TabPage topTab)
        {
            if (control is GroupBox)
            {
                foreach (Control child in control.Controls)
                {
                    TabPageOpt(child, topTab);
                }
            }

            if (control is TabPage)
            {
                foreach (Control child in control.Controls)
                {
                    TabPageOpt(child, topTab);
                }
            }

            if (control is TabControl)
            {
                foreach (Control child in control.Controls)
                {
                    TabPageOpt(child, topTab);
                }
            }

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
