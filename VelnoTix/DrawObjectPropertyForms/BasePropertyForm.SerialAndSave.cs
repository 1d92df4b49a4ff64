/*
 * Serial-number and save logic for the new-data-source tab of the object property dialog. Static
 * helpers count a serial range and build the value at a given index for each SNStyle. Instance
 * helpers read the serial text boxes, turn full-width input into ASCII, and preview and validate
 * the result. NdsFormClosing runs only when the dialog closes with OK, and cancels the close if
 * the name or the data-source choice conflicts with other objects on the canvas.
 * SaveNewDataSourceState writes the chosen source onto DrawObject and clears the fields that
 * source does not use. It stores serial settings on NdsHost or pushes Excel data into shared
 * globals, then raises the modified event and refreshes the data-source tree.
 */
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace VelnoTix.DrawObjectPropertyForms
{
    //欲弹窗的属性框
    public partial class BasePropertyForm : Form
    {
        /// <summary>
        /// Static, so one value is shared by every BasePropertyForm instance and outlives any
        /// single dialog.
        /// </summary>
        public static bool isRotate = true;

        #region Serial number helpers (NDS 前缀)
        /// <summary>
        /// Builds prefix + formatted start value + suffix from the current text boxes. If the start
        /// box is empty (after full-width conversion), only prefix + suffix is returned.
        /// </summary>
        private string NdsGetSerialPreviewText()
        {
            string prefix = ndsTxtSerialPrefix.Text;
            string suffix = ndsTxtSerialSuffix.Text;
            // Full-width digits typed with an IME are first mapped to ASCII, so IntParse and the
            // Convert calls below see plain characters.
            string start = NdsConvertoDBC(ndsTxtSerialStart.Text);
            if (string.IsNullOrEmpty(start))
                return prefix + suffix;
            SNStyle style = NdsGetCurrentSerialStyle();
            string val = start;
            // Styles without a case here (hex, octal, UpperCase) show the converted start text
            // unchanged. Examples: Two with "7" gives "07", TimeMinute_Second with "45" gives
            // "0045", English with "b" gives "B".
            switch (style)
            {
                case SNStyle.Number: val = CommonUtil.IntParse(start).ToString(); break;
                case SNStyle.Two: val = CommonUtil.IntParse(start).ToString("00"); break;
                case SNStyle.Three: val = CommonUtil.IntParse(start).ToString("000"); break;
                case SNStyle.TimeHour_Minute: val = CommonUtil.IntParse(start).ToString(); break;
                case SNStyle.TimeMinute_Second: val = CommonUtil.IntParse(start).ToString("0000"); break;
                case SNStyle.English: val = start.ToUpper(); break;
            }
            return prefix + val + suffix;
        }

        /// <summary>校验 NDS 序号输入是否合法，返回 false 时 errmsg 为错误提示</summary>
        private bool NdsIsValidSerial(out string errmsg)
        {
            errmsg = "";
            // Each style has its own range check below, and only the block for the current style
            // runs.
            SNStyle style = NdsGetCurrentSerialStyle();
            string start = NdsConvertoDBC(ndsTxtSerialStart.Text);
            string end = NdsConvertoDBC(ndsTxtSerialEnd.Text);

            // Checks return at the first failure, so only one message is shown. Letter styles pass
            // once both values are a single character.
            if (string.IsNullOrEmpty(start)) { errmsg = MultiLanguage.GetContorlText("起始值不能为空"); return false; }
            if (string.IsNullOrEmpty(end)) { errmsg = MultiLanguage.GetContorlText("结束值不能为空"); return false; }

            // The time styles accept 0 to 9999 and need start ≤ end. Start above end is reported
            // before the range check.
            if (style == SNStyle.TimeHour_Minute || style == SNStyle.TimeMinute_Second)
            {
                if (CommonUtil.IntParse(start) > CommonUtil.IntParse(end)) { errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值"); return false; }
                if (CommonUtil.IntParse(start) < 0 || CommonUtil.IntParse(end) > 9999) { errmsg = MultiLanguage.GetContorlText("起始值不在范围内"); return false; }
            }
            // Letter styles take exactly one character in each box. Their order is not compared
            // here.
            if ((style == SNStyle.UpperCase || style == SNStyle.English) && (start.Length != 1 || end.Length != 1))
            {
                errmsg = MultiLanguage.GetContorlText("起始值不在范围内"); return false;
            }
            // Number, Two and Three all share the decimal range 0–999, whatever their padding
            // width.
            if (style == SNStyle.Number || style == SNStyle.Two || style == SNStyle.Three)
            {
                int s = CommonUtil.IntParse(start), e = CommonUtil.IntParse(end);
                if (s < 0 || s > 999) { errmsg = MultiLanguage.GetContorlText("起始值不在范围内(0 - 999)"); return false; }
                if (e < 0 || e > 999) { errmsg = MultiLanguage.GetContorlText("结束值不在范围内(0 - 999)"); return false; }
                if (s > e) { errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值"); return false; }
            }
            // The octal styles parse base 8, so "77" is 63 (0x3f) and passes, while "100" is 64
            // and fails. Any digit 8 or 9 makes Convert throw, and the catch reports that as out
            // of range.
            if (style == SNStyle.Octet3 || style == SNStyle.Octet2)
            {
                try
                {
                    int s = System.Convert.ToInt32(start, 8), e = System.Convert.ToInt32(end, 8);
                    if (s < 0 || s > 0x3f) { errmsg = MultiLanguage.GetContorlText("起始值不在范围内(00 - 77)"); return false; }
                    if (e < 0 || e > 0x3f) { errmsg = MultiLanguage.GetContorlText("结束值不在范围内(00 - 77)"); return false; }
                    if (s > e) { errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值"); return false; }
                }
                catch { errmsg = MultiLanguage.GetContorlText("起始值不在范围内"); return false; }
            }
            if (style == SNStyle.HEX2 || style == SNStyle.HEX3)
            {
                try
                {
                    // Every "0x"/"0X" in the text is removed before the base-16 parse, so "0x1F"
                    // and "1F" both give 31. The limit 0xff allows at most two hex digits of
                    // value.
                    int s = System.Convert.ToInt32(start.Replace("0x", "").Replace("0X", ""), 16);
                    int e = System.Convert.ToInt32(end.Replace("0x", "").Replace("0X", ""), 16);
                    if (s < 0 || s > 0xff) { errmsg = MultiLanguage.GetContorlText("起始值不在范围内(00 - FF)"); return false; }
                    if (e < 0 || e > 0xff) { errmsg = MultiLanguage.GetContorlText("结束值不在范围内(00 - FF)"); return false; }
                    if (s > e) { errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值"); return false; }
                }
                catch { errmsg = MultiLanguage.GetContorlText("起始值不在范围内"); return false; }
            }
            // Styles not named above get no content check beyond the two empty-value tests.
            return true;
        }

        /// <summary>
        /// Instance wrapper so form code can call the same count logic that objects use statically.
        /// </summary>
        private int NdsCalcSerialCount(SNStyle style, string startValue, string endValue, int interval)
        {
            return NdsCalcSerialCountStatic(style, startValue, endValue, interval);
        }

        /// <summary>计算序号数量（供对象内部等静态调用）</summary>
        public static int NdsCalcSerialCountStatic(SNStyle style, string startValue, string endValue, int interval)
        {
            // The count always uses the size of the interval, and 0 counts as 1, so the division
            // below can never divide by zero.
            int intervalAbs = Math.Abs(interval);
            if (intervalAbs == 0) intervalAbs = 1;
            if (style == SNStyle.Number || style == SNStyle.Two || style == SNStyle.Three || style == SNStyle.TimeHour_Minute || style == SNStyle.TimeMinute_Second)
            {
                // Count is |end − start| / interval + 1 with integer division. Example: start 1,
                // end 10, interval 3 gives 9/3+1 = 4 values (1, 4, 7, 10). Start 1, end 9,
                // interval 3 also gives 4, because the remainder is dropped.
                return Math.Abs(CommonUtil.IntParse(endValue) - CommonUtil.IntParse(startValue)) / intervalAbs + 1;
            }
            else if (style == SNStyle.UpperCase || style == SNStyle.English)
            {
                // char.Parse throws unless the string is exactly one character, so the values must
                // have passed the single-character check first. 'A' to 'E' gives 4+1 = 5.
                return Math.Abs((int)char.Parse(endValue) - (int)char.Parse(startValue)) / intervalAbs + 1;
            }
            else if (style == SNStyle.Octet3 || style == SNStyle.Octet2)
            {
                // The values are read as octal, so "10" to "17" is 8 to 15, giving 7+1 = 8 values
                // at interval 1.
                return Math.Abs(System.Convert.ToInt32(endValue, 8) - System.Convert.ToInt32(startValue, 8)) / intervalAbs + 1;
            }
            else if (style == SNStyle.HEX2 || style == SNStyle.HEX3)
            {
                int s = System.Convert.ToInt32(startValue.Replace("0x", "").Replace("0X", ""), 16);
                int e = System.Convert.ToInt32(endValue.Replace("0x", "").Replace("0X", ""), 16);
                // "0A" to "1F" at interval 2 is |31 − 10| / 2 + 1 = 11.
                return Math.Abs(e - s) / intervalAbs + 1;
            }
            // Any other style counts as a single value.
            return 1;
        }

        /// <summary>按索引计算 NDS 序号当前值（含前缀/后缀）</summary>
        public static string NdsBuildSerialValueAt(SNStyle style, string startValue, int interval, string prefix, string suffix, int idx)
        {
            // The value at index idx is start + idx × interval. Here the interval keeps its sign,
            // so a negative interval counts down. Unlike the count, this method does not turn 0
            // into 1.
            string current = startValue;
            // Examples: Three with start "5", interval 2, idx 3 gives 11, formatted "011". Octet3
            // with start "07", interval 1, idx 1 gives 8, written in octal as "10" and padded to
            // "010". HEX2 with start "0x0A", idx 2 gives "0X0C".
            if (style == SNStyle.Three)
                current = (CommonUtil.IntParse(startValue) + idx * interval).ToString("000");
            else if (style == SNStyle.Number || style == SNStyle.TimeHour_Minute)
                current = (CommonUtil.IntParse(startValue) + idx * interval).ToString();
            else if (style == SNStyle.Two)
                current = (CommonUtil.IntParse(startValue) + idx * interval).ToString("00");
            else if (style == SNStyle.TimeMinute_Second)
                current = (CommonUtil.IntParse(startValue) + idx * interval).ToString("0000");
            else if (style == SNStyle.UpperCase || style == SNStyle.English)
                current = System.Convert.ToChar((int)char.Parse(startValue) + idx * interval).ToString();
            else if (style == SNStyle.Octet3)
                current = System.Convert.ToString(System.Convert.ToInt32(startValue, 8) + idx * interval, 8).PadLeft(3, '0');
            else if (style == SNStyle.Octet2)
                current = System.Convert.ToString(System.Convert.ToInt32(startValue, 8) + idx * interval, 8).PadLeft(2, '0');
            else if (style == SNStyle.HEX2)
                current = "0X" + (NdsParseSerialHex(startValue) + idx * interval).ToString("X2");
            else if (style == SNStyle.HEX3)
                current = (NdsParseSerialHex(startValue) + idx * interval).ToString("X2");
            // A style with no branch returns the start text unchanged, wrapped in prefix and
            // suffix.
            return prefix + current + suffix;
        }

        /// <summary>
        /// Unlike the Replace-based parsing above, only a leading 0x prefix (any case) is stripped,
        /// and surrounding spaces are trimmed first.
        /// </summary>
        private static int NdsParseSerialHex(string s)
        {
            // Blank or null input gives 0 instead of an exception. Other non-hex text still throws
            // from Convert.ToInt32.
            if (string.IsNullOrWhiteSpace(s)) return 0;
            s = s.Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) s = s.Substring(2);
            return System.Convert.ToInt32(s, 16);
        }

        /// <summary>
        /// Copies the string character by character and rewrites full-width forms. Every other
        /// character is kept as is.
        /// </summary>
        private string NdsConvertoDBC(string fullWidthStr)
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            char[] c = fullWidthStr.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // U+FF01–U+FF5E are the full-width forms of ASCII '!'–'~'. Subtracting 0xFEE0 maps
                // them back, so '１' (65297) becomes '1' (49).
                if (c[i] >= 65281 && c[i] <= 65374)
                    strBuilder.Append((char)(c[i] - 65248));
                else if (c[i] >= 12288 && c[i] <= 12351)
                    strBuilder.Append((char)(c[i] - 65072));
                else
                    strBuilder.Append(c[i]);
            }
            return strBuilder.ToString();
        }
        #endregion

        /// <summary>
        /// Pushes the content box text into the object, but only for source types whose content is
        /// typed by hand.
        /// </summary>
        private void NdsTbContent_TextChanged(object sender, EventArgs e)
        {
            if (ndsCmbType == null) return;
            var idx = ndsCmbType.SelectedIndex;
            // _ndsTypeValues is read by the combo's selected index, so its order must match the
            // combo items. An index outside the list, or no selection, does nothing.
            if (idx < 0 || idx >= _ndsTypeValues.Count) return;
            var val = _ndsTypeValues[idx];
            if (val == DataSourceType.Fill || val == DataSourceType.VariableElement || val == DataSourceType.SN)
                NdsWriteContentIfChanged(ndsTbContent.Text);
        }

        private void NdsChkSharedVariable_CheckedChanged(object sender, EventArgs e)
        {
            // The null check covers events raised before the controls exist.
            if (ndsCmbSharedVariable == null) return;
            ndsCmbSharedVariable.Enabled = ndsChkSharedVariable.Checked;
            // Checking the box with nothing selected picks the first entry, so the save step
            // always has a shared-variable type to read.
            if (ndsChkSharedVariable.Checked && ndsCmbSharedVariable.SelectedIndex < 0)
                ndsCmbSharedVariable.SelectedIndex = 0;
        }

        /// <summary>关闭前校验</summary>
        private void NdsFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes by Cancel or other results skip every check, so only confirmed edits are
            // validated.
            if (!ShowNewDataSourceTab || ndsCmbType == null) return;
            if (DialogResult != DialogResult.OK) return;

            if (ndsTbName != null)
            {
                // The name is trimmed before it is checked, so a name of only spaces counts as
                // empty.
                var newName = (ndsTbName.Text ?? "").Trim();
                if (string.IsNullOrEmpty(newName))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("名称不能为空"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
                // Names must be unique among the other objects on the active canvas. Only the
                // object being edited is skipped, and the match is case-sensitive.
                var drawArea = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
                if (drawArea != null && drawArea.items != null)
                {
                    for (int i = 0; i < drawArea.items.Count; i++)
                    {
                        var other = drawArea.items[i];
                        if (other == null || other == DrawObject) continue;
                        if (other.Name == newName)
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("名称已存在，请使用其他名称"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }

            var type = NdsCurrentType;
            // A range serial cannot coexist with another object already bound to Excel. After that
            // check the serial fields are validated, and the first error is shown.
            if (type == DataSourceType.Serial_number)
            {
                var curPaint = MainForm.Instance.CurrentActivatedPaintDocument;
                if (curPaint != null && curPaint.DrawArea != null && curPaint.DrawArea.items != null)
                {
                    foreach (var obj in curPaint.DrawArea.items)
                    {
                        if (obj == DrawObject) continue;
                        // Any other object with IsBdExcel set blocks the save, whatever its own
                        // type.
                        if (obj.IsBdExcel == true)
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("已存在Excel序号对象，不可重复使用"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // A failed check cancels the close, so the dialog stays open for the user to
                // correct the values.
                if (!NdsIsValidSerial(out string errmsg))
                {
                    MessageBox.Show(this, errmsg, MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                }
            }
            else if (ndsCmbType.SelectedItem?.ToString() == "Excel 导入")
            {
                // 批次/条码被动态链接时，禁止再新建 Excel 表对象
                var docForLink = MainForm.Instance.CurrentActivatedPaintDocument;
                // The Excel choice is found by the combo item's display text, not by
                // _ndsTypeValues. Any DrawSerialNumber, or a DrawBarCode with Count above 1,
                // blocks it.
                if (docForLink != null && docForLink.DrawArea != null && docForLink.DrawArea.items != null)
                {
                    foreach (var obj in docForLink.DrawArea.items)
                    {
                        if (obj is DrawSerialNumber || (obj is DrawBarCode bc && bc.Count > 1))
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("已存在条码、序号对象，不可重复使用"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>保存数据源状态到 DrawObject</summary>
        protected virtual void SaveNewDataSourceState()
        {
            // Without the tab, its controls or a target object there is nothing to write, and the
            // method returns with DrawObject untouched.
            if (!ShowNewDataSourceTab || tpNewDataSource == null || DrawObject == null) return;
            if (ndsCmbType == null) return;

            if (ndsTbName != null)
            {
                var newName = (ndsTbName.Text ?? "").Trim();
                // An empty or unchanged name keeps the current one. Otherwise the old name is
                // taken from DrawObject.Name and other objects' references are rewritten before
                // that name is replaced.
                if (!string.IsNullOrEmpty(newName) && newName != DrawObject.Name)
                {
                    NdsPropagateRename(DrawObject.Name, newName);
                    DrawObject.Name = newName;
                }
            }
            if (ndsChkSharedVariable != null)
            {
                DrawObject.IsSharedVariable = ndsChkSharedVariable.Checked;
                // SharedVariableType is cast straight from the combo index, so the combo's item
                // order must follow the enum. Unchecking the box leaves the stored type as it was.
                if (ndsChkSharedVariable.Checked && ndsCmbSharedVariable.SelectedIndex >= 0)
                    DrawObject.SharedVariableType = (SharedVariableType)ndsCmbSharedVariable.SelectedIndex;
            }

            var type = NdsCurrentType;
            // For RFID objects the serial flag follows the type on every save, so choosing any
            // non-SN type turns it off.
            if (DrawObject as Vellevia.LibCore.DrawObjects.DrawRfid is Vellevia.LibCore.DrawObjects.DrawRfid rfidForSn)
                rfidForSn.IsSerialNumber = type == DataSourceType.SN;

            // Each branch below sets DataSourceType and blanks the reference fields the chosen
            // source does not use, so stale links from an earlier type do not stay on the object.
            if (type == DataSourceType.Compound)
            {
                DrawObject.DataSourceType = DataSourceType.Compound;
                string compoundName = ndsCbSelectedObject.SelectedItem?.ToString();
                // With no selection, the existing reference is kept only if that name is still in
                // the list. Otherwise the reference becomes an empty string.
                if (compoundName == null && !string.IsNullOrEmpty(DrawObject.ReferencedObjectName)
                    && ndsCbSelectedObject.Items.Contains(DrawObject.ReferencedObjectName))
                {
                    compoundName = DrawObject.ReferencedObjectName;
                }
                DrawObject.ReferencedObjectName = compoundName ?? "";
                DrawObject.ReferencedVariableName = "";
                DrawObject.IsBdExcel = false;
                DrawObject.VarElement = "";
            }
            else if (type == DataSourceType.Variable)
            {
                // An unselected variable is stored as "".
                DrawObject.DataSourceType = DataSourceType.Variable;
                DrawObject.ReferencedVariableName = ndsCbSelectedVariable.SelectedItem?.ToString() ?? "";
                DrawObject.ReferencedObjectName = "";
                DrawObject.IsBdExcel = false;
                DrawObject.VarElement = "";
            }
            else if (type == DataSourceType.VariableElement)
            {
                // The element comes from the combo's selected text, and "" is stored if nothing is
                // selected.
                DrawObject.DataSourceType = DataSourceType.VariableElement;
                DrawObject.VarElement = ndsCmbVarName.SelectedItem?.ToString() ?? "";
                DrawObject.ReferencedObjectName = "";
                DrawObject.ReferencedVariableName = "";
                DrawObject.IsBdExcel = false;
            }
            else if (type == DataSourceType.SN)
            {
                DrawObject.DataSourceType = DataSourceType.SN;
                DrawObject.ReferencedObjectName = "";
                DrawObject.ReferencedVariableName = "";
                DrawObject.IsBdExcel = false;
                DrawObject.VarElement = "";
                if (DrawObject as Vellevia.LibCore.DrawObjects.DrawRfid is Vellevia.LibCore.DrawObjects.DrawRfid rfid)
                {
                rfid.IsSerialNumber = true;
                // With no increment type selected (index −1), 0 is stored.
                rfid.IncType = Math.Max(0, ndsCmbIncType.SelectedIndex);
                }
            }
            else if (type == DataSourceType.Serial_number)
            {
                DrawObject.DataSourceType = DataSourceType.Serial_number;
                DrawObject.ReferencedObjectName = "";
                DrawObject.ReferencedVariableName = "";
                DrawObject.IsBdExcel = false;
                DrawObject.VarElement = "";
                // The range settings go to NdsHost rather than to DrawObject's own fields.
                NdsSaveSerialState();
            }
            else if (type == DataSourceType.Excel_Input)
            {
                // A loaded sheet with a chosen column binds the column. A merged binding keeps its
                // existing binding and only resets the type fields. Anything else falls back to
                // Fill.
                if (_ndsExcelData != null && _ndsExcelSelectedColumnIndex >= 0)
                {
                    DrawObject.DataSourceType = DataSourceType.Excel_Input;
                    DrawObject.ReferencedObjectName = "";
                    DrawObject.ReferencedVariableName = "";
                    DrawObject.VarElement = "";
                    // For a merged binding NdsSaveExcelBinding is skipped, so the shared Excel
                    // globals are not overwritten.
                    if (!_ndsIsMergedExcelBinding) NdsSaveExcelBinding();
                }
                else if (_ndsIsMergedExcelBinding)
                {
                    DrawObject.DataSourceType = DataSourceType.Excel_Input;
                    DrawObject.ReferencedObjectName = "";
                    DrawObject.ReferencedVariableName = "";
                    DrawObject.VarElement = "";
                }
                else
                {
                    // Choosing Excel without loaded data or a selected column saves the object as
                    // Fill.
                    DrawObject.DataSourceType = DataSourceType.Fill;
                    DrawObject.ReferencedObjectName = "";
                    DrawObject.ReferencedVariableName = "";
                    DrawObject.IsBdExcel = false;
                    DrawObject.VarElement = "";
                }
            }
            else
            {
                DrawObject.DataSourceType = DataSourceType.Fill;
                DrawObject.ReferencedObjectName = "";
                DrawObject.ReferencedVariableName = "";
                DrawObject.IsBdExcel = false;
                DrawObject.VarElement = "";
            }

            // The modified event is raised after all fields are set, so listeners see the final
            // state.
            DrawObject.DispatchModifiedEvent();

            // Reference propagation and the tree refresh run after every type branch, the Fill
            // fallback included.
            PropagateNewDataSourceReferences();
            RightSideToolForm.RequestRefreshDataSourceTree();
        }

        /// <summary>改名后遍历画布其他对象，同步引用了旧名的对象到新名</summary>
        private void NdsPropagateRename(string oldName, string newName)
        {
            // Empty or unchanged names are ignored. Otherwise every other object on the active
            // canvas that points at the old name is redirected to the new one.
            if (string.IsNullOrEmpty(oldName) || oldName == newName) return;
            var drawArea = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
            if (drawArea == null || drawArea.items == null) return;
            for (int i = 0; i < drawArea.items.Count; i++)
            {
                var obj = drawArea.items[i];
                if (obj == null || obj == DrawObject) continue;
                if (obj.ReferencedObjectName == oldName)
                    obj.ReferencedObjectName = newName;
                // Barcodes keep a second reference in SelectedObjectName, and it is renamed along
                // with ReferencedObjectName.
                if (obj is DrawBarCode dbc && dbc.SelectedObjectName == oldName)
                    dbc.SelectedObjectName = newName;
            }
        }

        /// <summary>
        /// Normalises the start and end text for the chosen style and stores them, with interval,
        /// prefix, suffix and count, on NdsHost. If there is no host, nothing is saved.
        /// </summary>
        private void NdsSaveSerialState()
        {
            var h = NdsHost; if (h == null) return;
            string startValue = NdsConvertoDBC(ndsTxtSerialStart.Text);
            string endValue = NdsConvertoDBC(ndsTxtSerialEnd.Text);
            SNStyle style = NdsGetCurrentSerialStyle();
            // Padding is done with a decimal parse, so octal text keeps its digits: Octet2 "7"
            // becomes "07" and Three "5" becomes "005". Hex and letter styles are stored as typed
            // (after full-width conversion).
            switch (style)
            {
                case SNStyle.Two: startValue = CommonUtil.IntParse(startValue).ToString("00"); endValue = CommonUtil.IntParse(endValue).ToString("00"); break;
                case SNStyle.Octet2: startValue = CommonUtil.IntParse(startValue).ToString("00"); endValue = CommonUtil.IntParse(endValue).ToString("00"); break;
                case SNStyle.Octet3: startValue = CommonUtil.IntParse(startValue).ToString("000"); endValue = CommonUtil.IntParse(endValue).ToString("000"); break;
                case SNStyle.Three: startValue = CommonUtil.IntParse(startValue).ToString("000"); endValue = CommonUtil.IntParse(endValue).ToString("000"); break;
                case SNStyle.TimeHour_Minute: startValue = CommonUtil.IntParse(startValue).ToString(); endValue = CommonUtil.IntParse(endValue).ToString(); break;
                case SNStyle.TimeMinute_Second: startValue = CommonUtil.IntParse(startValue).ToString("0000"); endValue = CommonUtil.IntParse(endValue).ToString("0000"); break;
            }
            h.NewSerialStyle = style;
            h.NewSerialStartValue = startValue;
            h.NewSerialEndValue = endValue;
            h.NewSerialInterval = (int)ndsNudSerialInterval.Value;
            h.NewSerialPrefix = ndsTxtSerialPrefix.Text;
            h.NewSerialSuffix = ndsTxtSerialSuffix.Text;
            // The count is computed from the normalised values and held between 1 and 10000, so a
            // wide range such as 0–9999 at interval 1 (10000 values) is the most that gets stored.
            h.NewSerialCount = Math.Max(1, Math.Min(10000, NdsCalcSerialCount(style, startValue, endValue, (int)ndsNudSerialInterval.Value)));
        }

        /// <summary>
        /// Binds the chosen Excel column to this object. It also updates shared application state:
        /// the print model, the global data-source parameters, the current page and the open Excel
        /// form.
        /// </summary>
        private void NdsSaveExcelBinding()
        {
            DrawObject.IsBdExcel = true;

            var h = NdsHost;
            if (h != null)
            {
                // Replaces any earlier list, so only the single selected column stays bound on the
                // host.
                h.NewExcelColumnIndexList = new System.Collections.Generic.List<int> { _ndsExcelSelectedColumnIndex };
            }
            // The shared print model is created on first use, and afterwards its data and column
            // list are overwritten.
            if (ShareMemery.PrintExcel == null)
            {
                ShareMemery.PrintExcel = new PrintExcelModel();
            }
            ShareMemery.PrintExcel.ExcelData = _ndsExcelData;
            ShareMemery.PrintExcel.ColumnName = new System.Collections.Generic.List<string> { _ndsExcelSelectedColumnName };

            // The global source is switched to Excel, with the file path used as the connection
            // string and no table name.
            VelnoTix.Global.GlobalParam.Category = DBCategory.EXCEL;
            VelnoTix.Global.GlobalParam.ConnectionString = _ndsExcelFilePath;
            VelnoTix.Global.GlobalParam.TableName = null;

            var paintDoc = MainForm.Instance.CurrentActivatedPaintDocument;
            if (paintDoc != null)
            {
                // The page is switched to multi-stage printing, and the sheet's title row is no
                // longer counted.
                if (paintDoc.CurrentPageVO != null)
                {
                    paintDoc.CurrentPageVO.IsMultiStage = true;
                    paintDoc.CurrentPageVO.IncludeTitle = false;
                }
            }

            // Only an already-open Excel form receives the new table.
            if (MainForm.Instance.m_excelForm != null)
            {
                MainForm.Instance.m_excelForm.mainDataTable = _ndsExcelData;
            }
        }

        /// <summary>
        /// Nine fixed choices, the strings "1" through "9".
        /// </summary>
        public static readonly string[] VarElementOptions = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" };
    }
}
